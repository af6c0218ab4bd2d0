/*
 * Wraps the Win32 clipboard viewer chain. SetClipBrdViewer registers a window and keeps the handle
 * of the next viewer that it returns, SendMsg forwards a message to that next viewer, and
 * ChangeClipBrdChain removes a window while handing over the stored successor. The stored handle
 * is the only state, so registration must come before forwarding or removal.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace MyClipBoard
{
    public class ClipBoardViewer
    {
        /// <summary>
        /// Message codes for a change of clipboard contents and for a viewer leaving the chain.
        /// </summary>
        public const int WM_DRAWCLIPBOARD = 0x308;
        public const int WM_CHANGECBCHAIN = 0x030D;
        private IntPtr _nextHandle;
        [DllImport("user32", EntryPoint = "SetClipboardViewer", CharSet = CharSet.Auto)]
        private static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);
        [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32", EntryPoint = "ChangeClipboardChain", CharSet = CharSet.Auto)]
        private static extern IntPtr ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        // ***********************************
        // プロパティ.

        public IntPtr NextHandle
        {
            get { return this._nextHandle; }
            // The setter lets the owner replace the successor, as needed when the next viewer
            // leaves the chain.
            set { this._nextHandle = value; }
        }

        // ***********************************
        // メソッド.

        /// <summary>
        /// クリップボードビュアー設定.
        /// </summary>
        public void SetClipBrdViewer(IntPtr hWnd)
        {
            this._nextHandle = SetClipboardViewer(hWnd);
        }

        /// <summary>
        /// クリップボードビュアー送信.
        /// </summary>
        public void SendMsg(int Msg, IntPtr wParam, IntPtr lParam)
        {
            SendMessage(this._nextHandle, Msg, wParam, lParam);
        }

        /// <summary>
        /// クリップボードビュアー削除.
        /// </summary>
        public void ChangeClipBrdChain(IntPtr hWndRemove)
        {
            ChangeClipboardChain(hWndRemove, this._nextHandle);
        }

    }
}
