/*
 * Orders file names in natural order through the shell's StrCmpLogicalW, so runs of digits compare
 * by their value, with an optional descending mode. An instance can be passed wherever an
 * IComparer<string> is taken, such as List.Sort.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MyClipBoard
{
    class FileSortCompare : IComparer<string>
    {
        /// <summary>
        /// 指定された2つの文字列が、「自然な」順序で並び替えます。
        /// 文字列に数値が含まれている場合、その数値の全体で比較を行います。
        /// </summary>
        /// <param name="psz1">比較する1つ目の文字列。</param>
        /// <param name="psz2">比較する2つ目の文字列</param>
        /// <returns>ソートの結果</returns>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int StrCmpLogicalW(string psz1, string psz2);

        /// <summary>
        /// 比較のsign
        /// </summary>
        private readonly int modifier = 1;

        /// <summary>
        /// 昇順ソート.
        /// </summary>
        public FileSortCompare()
        {
            
        }

        /// <summary>
        /// 降順ソート.
        /// </summary>
        /// <param name="descending"></param>
        public FileSortCompare(bool descending)
        {
            // Descending flips the sign: "file2" against "file10" compares negative in ascending
            // order and positive here.
            if(descending)
            {
                //降順の場合は、マイナスにしてソート
                this.modifier = -1;
            }
        }

        public int Compare(string x, string y)
        {
            // Null strings compare as empty, so the native call never receives null.
            return StrCmpLogicalW(x ?? "", y ?? "") * this.modifier;
        }
    }
}
