/*
 * Tests opening, saving, recent files, drag and drop and HTML export of memo files in Shift_JIS.
 * Most tests start from StartWithMemos, which adds three memos through the Add menu. Saving,
 * opening and export show a modal file dialog, so App.FileName is queued with App.Answer before
 * the menu handler is clicked, and other prompts are answered Yes or OK the same way. Each test
 * closes its own form at the end.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MyMemo.Tests
{
    public class FileTests
    {
        static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
        /// <summary>
        /// The body holds a comma, a CRLF line break and double quotes, so a round trip needs
        /// quoted fields with doubled quotes to come back unchanged.
        /// </summary>
        const string Body = "一行目, カンマ\r\n\"引用\"の行";

        static FrmMyMemo StartWithMemos()
        {
            FrmMyMemo frm = App.Start();
            // The first memo carries the ★ priority; the last has an empty body.
            App.Add(frm, "仕事", "会議", Body, "★");
            App.Add(frm, "家", "買い物", "牛乳");
            App.Add(frm, "家", "掃除", "");
            return frm;
        }

        static string[] Titles(FrmMyMemo frm) => App.Table(frm).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["ﾀｲﾄﾙ"]).ToArray();

        [Fact]
        public void SaveAsThenOpenBringsBackTheSameMemos()
        {
            FrmMyMemo frm = StartWithMemos();
            string path = Path.Combine(App.Dir, "memo.csv");
            App.Answer(App.FileName(path));
            App.Click(frm, "ToolStripMenuItemFileSaveName_Click");
            // After Save As, the caption shows only the file name, without its folder.
            Assert.Equal("memo.csv", frm.Text);
            Assert.StartsWith("更新日時,★,分類,ﾀｲﾄﾙ,本文,修飾\r\n", File.ReadAllText(path, Sjis));

            App.Answer(App.Yes);
            // New File, answered Yes, leaves an empty list captioned 無題.
            App.Click(frm, "ToolStripMenuItemNewFile_Click");
            Assert.Equal("無題", frm.Text);
            Assert.Empty(App.Table(frm).Rows);

            App.Answer(App.FileName(path));
            App.Click(frm, "ToolStripMenuItemFileOpen_Click");
            Assert.Equal(new[] { "会議", "買い物", "掃除" }, Titles(frm));
            // The body comes back with its comma, line break and quotes intact.
            Assert.Equal(Body, App.Table(frm).Rows[0]["本文"]);
            Assert.Equal("★", App.Table(frm).Rows[0]["★"]);
            App.Close(frm);
        }

        static string SaveAs(FrmMyMemo frm, string name, int type = 0)
        {
            string path = Path.Combine(App.Dir, name);
            // type picks the entry of the dialog's file-type list by 0-based index; index 1 writes
            // files without the 修飾 column, as the test below shows.
            App.Answer(App.FileName(path, type));
            App.Click(frm, "ToolStripMenuItemFileSaveName_Click");
            return path;
        }

        [Fact]
        public void RecentFilesMenuOpensEachFileOnceAndCanBeCleared()
        {
            FrmMyMemo frm = StartWithMemos();
            string path = SaveAs(frm, "a.csv");
            App.Answer(App.Yes);
            App.Click(frm, "ToolStripMenuItemNewFile_Click");
            App.Call(frm, "UpdateDataInFile", path);
            // Opening the same path twice must leave a single entry in the recent-files menu.
            App.Call(frm, "UpdateDataInFile", path);
            var history = App.Get<ToolStripMenuItem>(frm, "ToolStripMenuItemOpenHistory");
            Assert.Single(history.DropDownItems);
            App.Answer(App.Yes);
            App.Click(frm, "ToolStripMenuItemNewFile_Click");
            App.Add(frm, "家", "買い物", "卵");
            // The handler is called with the menu item as its sender, and the item is what names
            // the file to open.
            App.Call(frm, "OpenHistoryFile_Click", history.DropDownItems[0], System.EventArgs.Empty);
            Assert.Equal(new[] { "会議", "買い物", "掃除" }, Titles(frm));
            // The undo of the last list's add does not reach the file opened.
            App.Click(frm, "ToolStripMenuItemUndo_Click");
            Assert.Equal(new[] { "会議", "買い物", "掃除" }, Titles(frm));
            App.Answer(App.Yes);
            // Clearing the history asks for confirmation, which is answered Yes.
            App.Click(frm, "ToolStripMenuItemClearOpenFiles_Click");
            Assert.Empty(history.DropDownItems);
            App.Close(frm);
        }

        [Fact]
        public void DroppedFileIsOpened()
        {
            FrmMyMemo frm = StartWithMemos();
            string path = SaveAs(frm, "drop.csv");
            App.Answer(App.Yes);
            App.Click(frm, "ToolStripMenuItemNewFile_Click");
            App.Add(frm, "家", "料理", "カレー");
            var data = new DataObject(DataFormats.FileDrop, new[] { path });
            // The drop offers a single path in the FileDrop format, with Copy as both the allowed
            // effect and the chosen effect.
            App.Call(frm, "FrmMyMemo_DragDrop", frm, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal("drop.csv", frm.Text);
            // Three rows means the dropped file replaced the list, including the 料理 memo added
            // after New.
            Assert.Equal(3, App.Table(frm).Rows.Count);
            // The file just opened holds no change, so closing asks nothing.
            App.Close(frm);
            // An unexpected entry would mean that a prompt appeared, such as a question about
            // saving changes.
            Assert.DoesNotContain(App.Seen, s => s.StartsWith("unexpected"));
        }

        [Fact]
        public void NextStartLoadsTheFileNamedInTheSettings()
        {
            FrmMyMemo frm = StartWithMemos();
            string path = SaveAs(frm, "next.csv");
            App.Close(frm);
            // Passing the path makes App.Start write it into DataFilePath of the copied settings
            // before the form is built.
            frm = App.Start(path);
            Assert.Equal("next.csv", frm.Text);
            Assert.Equal(new[] { "会議", "買い物", "掃除" }, Titles(frm));
            App.Close(frm);
        }

        [Fact]
        public void SaveOverWritesTheChanges()
        {
            FrmMyMemo frm = StartWithMemos();
            string path = SaveAs(frm, "over.csv");
            App.Add(frm, "家", "料理", "カレー");
            // No answer is queued, so a file dialog here would be cancelled after a second and the
            // file would lack 料理.
            App.Click(frm, "ToolStripMenuItemFileSaveOver_Click");
            Assert.Contains("料理", File.ReadAllText(path, Sjis));
            App.Close(frm);
        }

        [Fact]
        public void SaveAsWithoutDecorationOmitsTheColumnAndStillOpens()
        {
            FrmMyMemo frm = StartWithMemos();
            string path = SaveAs(frm, "plain.csv", 1);
            Assert.StartsWith("更新日時,★,分類,ﾀｲﾄﾙ,本文\r\n", File.ReadAllText(path, Sjis));
            App.Call(frm, "UpdateDataInFile", path);
            Assert.Equal(Body, App.Table(frm).Rows[0]["本文"]);
            // A file without 修飾 still gives the table that column, empty on each row.
            Assert.Equal("", App.Table(frm).Rows[0]["修飾"].ToString());
            App.Close(frm);
        }

        [Fact]
        public void FileWithAnotherHeaderIsRefused()
        {
            FrmMyMemo frm = App.Start();
            App.Answer(App.OK);
            // The OK answer goes to the error box; Seen.Single proves that it was the only dialog
            // and that no file was loaded.
            App.Open(frm, "other.csv", "名前,住所\r\n山田,東京\r\n");
            Assert.Equal("エラー:ファイルのデータ形式が不正です。", App.Seen.Single());
            Assert.Equal("無題", frm.Text);
            App.Close(frm);
        }

        [Fact]
        public void OldHeaderIsRewrittenAndOpened()
        {
            FrmMyMemo frm = App.Start();
            // 日時 and 標題 are the older header names; the file itself is rewritten with the current
            // header once it is opened.
            string path = App.Open(frm, "old.csv", "日時,★,分類,標題,本文,修飾\r\n2026/01/02 10:00:00,,家,古い,本文,\r\n");
            Assert.Equal(new[] { "古い" }, Titles(frm));
            Assert.StartsWith("更新日時,★,分類,ﾀｲﾄﾙ,本文,修飾", File.ReadAllText(path, Sjis));
            App.Close(frm);
        }

        [Theory]
        [InlineData("ToolStripMenuItemParagraph_Click")]
        [InlineData("ToolStripMenuItemTable_Click")]
        public void HtmlExportHoldsEveryMemo(string menu)
        {
            FrmMyMemo frm = StartWithMemos();
            // Markup characters in the group, title and body must appear escaped in the HTML.
            App.Add(frm, "<家>", "a & b", "<script>x</script>");
            string path = Path.Combine(App.Dir, "memo.html");
            App.Answer(App.FileName(path));
            App.Click(frm, menu);
            string html = File.ReadAllText(path, Sjis);
            foreach (string text in new[] { "仕事", "会議", "カンマ", "買い物", "牛乳", "掃除" }) Assert.Contains(text, html);
            // Markup in a memo shows as its text.
            foreach (string text in new[] { "&lt;家&gt;", "a &amp; b", "&lt;script&gt;x&lt;/script&gt;" }) Assert.Contains(text, html);
            Assert.DoesNotContain("<script>", html);
            App.Close(frm);
        }
    }
}
