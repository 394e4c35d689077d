namespace MyMemo
{
    /// <summary>
    /// One edit-history entry. mode takes the values of the CommonApp HIST_ constants, which match
    /// the codes listed beside it.
    /// </summary>
    public class HistData
    {
        public byte mode { get; set; }               // 0:未使用 1:上書 2:追加 3:削除
        public string priority { get; set; }         // 優先度
        public string group { get; set; }            // メモグループ
        public string title { get; set; }            // タイトル
        public string content { get; set; }          // メモの内容
        public string attribute { get; set; }          // 属性（[M]モーダルメモ）
        public string findgroup { get; set; }        // 検索時のグループ
        public string findtitle { get; set; }        // 検索時のタイトル

    }
}
