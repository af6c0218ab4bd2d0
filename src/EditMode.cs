namespace MyClipBoard
{
    /// <summary>
    /// EditForm の編集モード.
    /// </summary>
    public enum EditMode
    {
        /// <summary>
        /// 定型文.
        /// </summary>
        Fixed,
        /// <summary>
        /// クリップボード履歴のテキスト.
        /// </summary>
        Text
    }
}
