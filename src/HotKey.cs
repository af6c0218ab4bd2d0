using System;
using System.Runtime.InteropServices;

namespace MyClipBoard
{
    /// <summary>
    /// Registers the program's global hotkey for a window through user32; each press then reaches
    /// the window as WM_HOTKEY.
    /// </summary>
    public class HotKey : IDisposable
    {
        /// <summary>
        /// このプログラムのホットキーID.
        /// </summary>
        private const int HOTKEY_ID = 0x0001;
        private IntPtr _handle;
        private int _modifiers;
        private int _key;
        [DllImport("user32", EntryPoint = "RegisterHotKey")]
        private static extern int RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);
        [DllImport("user32", EntryPoint = "UnregisterHotKey")]
        private static extern int UnregisterHotKey(IntPtr hWnd, int id);

        // ***********************************
        // コンストラクタ.

        /// <summary>
        /// 登録用.
        /// </summary>
        public HotKey(IntPtr hWnd, int modifiers, int key)
        {
            this._handle    = hWnd;
            this._modifiers = modifiers;
            this._key       = key;
        }

        /// <summary>
        /// 解除用.
        /// </summary>
        public HotKey(IntPtr hWnd)
        { this._handle = hWnd; }

        // ***********************************
        // プロパティ.

        /// <summary>
        /// ホットキーが登録されているか.
        /// </summary>
        public static bool IsSuccess { get; private set; }

        // ***********************************
        // メソッド.

        /// <summary>
        /// ホットキー登録.
        /// </summary>
        public bool SetRegisterHotKey()
        {
            IsSuccess = RegisterHotKey(this._handle, HOTKEY_ID, this._modifiers, this._key) != 0;
            return IsSuccess;
        }

        /// <summary>
        /// ホットキー解除.
        /// </summary>
        public void DelRegisterHotKey()
        {
            UnregisterHotKey(this._handle, HOTKEY_ID);
            IsSuccess = false;
        }

        /// <summary>
        /// The registration outlives this object; only DelRegisterHotKey releases it.
        /// </summary>
        public void Dispose()
        { }
    }
}
