using System;

namespace MyMemo
{
    /// <summary>
    /// One memo held in the move buffer between the memo list and the move dialog.
    /// </summary>
    public class MoveData
    {
        public string No { get; set; }               // 番号
        public DateTime Time { get; set; }           // 更新日時
        public string Priority { get; set; }         // 優先度
        public string Group { get; set; }            // メモグループ
        public string Title { get; set; }            // タイトル
        public string Content { get; set; }          // メモの内容
        public string Attribute { get; set; }        // 属性
    }
}
