/*
 * Tests the memo list window that the main form opens from TsmMemoList_Click. The constructor adds
 * five memos titled 一 to 五, only 三 in the group 仕事, and then opens the list, which keeps its grid
 * in step with the main form's table. Keys are sent through the grid's ProcessCmdKey with App.Key,
 * so the list handles them as it would a real key press. Cutting rows opens a move dialog, which
 * the tests reach through the list's _frmMoveMemo field and drive by clicking its handlers
 * directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyMemo.Tests
{
    public class ListTests : IDisposable
    {
        readonly FrmMyMemo frm = App.Start();
        FrmMemoList list;

        public ListTests()
        {
            foreach (string t in new[] { "一", "二", "三", "四", "五" }) App.Add(frm, t == "三" ? "仕事" : "家", t, t + "の本文");
            App.Click(frm, "TsmMemoList_Click");
            list = frm.frmMemoList;
        }

        public void Dispose()
        {
            App.Close(frm);
        }

        DataGridView Grid => App.Get<DataGridView>(list, "dgvMemoList");
        string Status => App.Get<ToolStripStatusLabel>(list, "tsStatusLabelNo").Text;
        string Title => App.Get<TextBox>(frm, "txbTitle").Text;
        /// <summary>
        /// Cell 4 of the grid holds the title.
        /// </summary>
        string[] Rows() => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()).ToArray();
        string[] Titles() => App.Table(frm).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["ﾀｲﾄﾙ"]).ToArray();

        void Select(int row)
        {
            // Setting CurrentCell moves the selection, and DoEvents lets the selection handlers
            // update the main form and the status bar.
            Grid.CurrentCell = Grid[0, row];
            Application.DoEvents();
        }

        [Fact]
        public void ListShowsEveryMemoWithTheCurrentOneSelected()
        {
            Assert.Equal(new[] { "一", "二", "三", "四", "五" }, Rows());
            // The current row is the last memo added, 五 at index 4, while the status shows its
            // number counting from 1.
            Assert.Equal(4, Grid.CurrentRow.Index);
            Assert.Equal("番号：5", Status);
        }

        [Fact]
        public void SelectingARowShowsItsMemo()
        {
            // The time is changed in the table before selecting, so the status bar must show the
            // stored value, not the time of adding.
            App.Table(frm).Rows[1]["更新日時"] = "2026/01/02 03:04:05";
            Select(1);
            Assert.Equal("二", Title);
            Assert.Equal("番号：2", Status);
            Assert.Equal("更新日時：2026/01/02 03:04:05", App.Get<ToolStripStatusLabel>(frm, "TssLblDateTime").Text);
        }

        [Theory]
        [InlineData("分類", "仕事", new[] { "三" })]
        [InlineData("本文", "の本", new[] { "一", "二", "三", "四", "五" })]
        [InlineData("ﾀｲﾄﾙ", "[%", new string[0])]
        public void SearchFindsTheKeywordInTheChosenColumn(string column, string keyword, string[] found)
        {
            App.Get<ComboBox>(list, "cmbKeyword").Text = column;
            App.Get<TextBox>(list, "txbKeyword").Text = keyword;
            if (found.Length == 0) App.Answer(App.OK);
            App.Key(list, Grid, Keys.Control | Keys.F);
            if (found.Length == 0)
            {
                Assert.Equal(":メモを見つけることができませんでした。", App.Seen.Last());
                return;
            }
            // Found rows are ordered by their place in the expected array, so this checks which
            // rows are shown, not their order in the grid.
            Assert.Equal(found, Rows().OrderBy(t => Array.IndexOf(found, t)));
            // The first row found becomes the memo shown in the main form.
            Assert.Equal(Rows()[0], Title);
        }

        [Fact]
        public void ShowAllStaysOnTheCurrentMemo()
        {
            Select(2);
            // Ctrl+A lists every memo again, and the memo shown stays 三, the row selected before.
            App.Key(list, Grid, Keys.Control | Keys.A);
            Assert.Equal(5, Grid.Rows.Count);
            Assert.Equal("三", Title);
        }

        [Fact]
        public void DeleteSelectedRowsAndUndoInTheMainWindow()
        {
            // The grid must be the active control so that Delete reaches it rather than another
            // control.
            list.ActiveControl = Grid;
            Select(1);
            // Rows 1 and 3, 二 and 四, end up selected together.
            Grid.Rows[3].Selected = true;
            App.Answer(App.OK);
            App.Key(list, Grid, Keys.Delete);
            Assert.Equal("確認:選択されたメモを削除します。よろしいですか。", App.Seen.Last());
            Assert.Equal(new[] { "一", "三", "五" }, Titles());
            Assert.Equal(new[] { "一", "三", "五" }, Rows());
            // After 二 and 四 are gone, row index 1 holds 三, so the status shows number 2.
            Assert.Equal("番号：2", Status);
            App.Click(frm, "ToolStripMenuItemUndo_Click");
            // A single undo brings back one row: three become four.
            Assert.Equal(4, App.Table(frm).Rows.Count);
        }

        [Theory]
        [InlineData("rbtPrvInsert", true, new[] { "三", "一", "二", "四", "五" })]
        [InlineData("rbtNxtInsert", true, new[] { "三", "四", "一", "二", "五" })]
        [InlineData("rbtPrvInsert", false, new[] { "一", "二", "三", "四", "五" })]
        public void CutMoveAndStoreTheOrder(string position, bool ok, string[] order)
        {
            list.ActiveControl = Grid;
            Select(0);
            Grid.Rows[1].Selected = true;
            App.Key(list, Grid, Keys.Control | Keys.X);
            var move = App.Get<FrmMoveMemo>(list, "_frmMoveMemo");
            // The dialog at MoveSize shows its buttons with nothing scrolled.
            var moveList = App.Get<ListView>(move, "lsvMove");
            // The list in the move dialog must end within the dialog's client area, so the buttons
            // below it show without scrolling.
            Assert.True(moveList.Bottom <= move.ClientSize.Height, moveList.Bottom + " > " + move.ClientSize.Height);
            Select(1);
            App.Get<RadioButton>(move, position).Checked = true;
            if (ok) App.Click(move, "btnOK_Click"); else move.Close();
            Application.DoEvents();
            Assert.Equal(order, Rows());
            // A cancelled move leaves no change of order to store.
            if (ok) App.Answer(App.Yes);
            App.Key(list, Grid, Keys.Control | Keys.U);
            Assert.Equal(order, Titles());
            Assert.DoesNotContain(App.Seen, s => s.StartsWith("unexpected"));
        }

        [Fact]
        public void HeaderClickSortsByTheColumnAscendingThenDescending()
        {
            App.Add(frm, "趣味", "六", "");
            App.Add(frm, "買い物", "七", "");
            // Column 3 is the group, and a row index of -1 marks the header.
            var click = new DataGridViewCellMouseEventArgs(3, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            App.Call(Grid, "OnColumnHeaderMouseClick", click);
            string[] groups = Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()).ToArray();
            Assert.Equal(new[] { "仕事", "家", "家", "家", "家", "買い物", "趣味" }, groups);
            Assert.Equal(SortOrder.Ascending, Grid.Columns[3].HeaderCell.SortGlyphDirection);
            App.Call(Grid, "OnColumnHeaderMouseClick", click);
            groups = Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()).ToArray();
            Assert.Equal(new[] { "趣味", "買い物", "家", "家", "家", "家", "仕事" }, groups);
            Assert.Equal(SortOrder.Descending, Grid.Columns[3].HeaderCell.SortGlyphDirection);
            // 更新日時 sorts by date and time.
            int[] hours = { 10, 9, 23, 8, 12, 1, 20 };
            // Hours are written into column 1 as DateTime values in a mixed order; the sort must
            // compare them as times, giving 1, 8, 9, 10, 12, 20, 23.
            for (int i = 0; i < hours.Length; i++) Grid.Rows[i].Cells[1].Value = new DateTime(2026, 12, 1, hours[i], 0, 0);
            App.Call(Grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            Assert.Equal(hours.OrderBy(h => h), Grid.Rows.Cast<DataGridViewRow>().Select(r => ((DateTime)r.Cells[1].Value).Hour));
        }

        [Fact]
        public void MoveDialogSortsByTheClickedColumnAndThenMovesRows()
        {
            list.ActiveControl = Grid;
            Select(0);
            Grid.Rows[1].Selected = true;
            Grid.Rows[2].Selected = true;
            App.Key(list, Grid, Keys.Control | Keys.X);
            var move = App.Get<FrmMoveMemo>(list, "_frmMoveMemo");
            var moveList = App.Get<ListView>(move, "lsvMove");
            string[] Moved() => moveList.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray();
            // One click on the title column of the move dialog orders the three cut memos as 二, 三,
            // 一.
            App.Call(moveList, "OnColumnClick", new ColumnClickEventArgs(4));
            Assert.Equal(new[] { "二", "三", "一" }, Moved());
            moveList.Items[0].Selected = true;
            // btnDown moves the selected first item down one place, so it swaps with 三.
            App.Click(move, "btnDown_Click");
            Assert.Equal(new[] { "三", "二", "一" }, Moved());
        }

        [Fact]
        public void ListPlaceAndColumnWidthsAreKept()
        {
            list.Location = new System.Drawing.Point(70, 80);
            list.Size = new System.Drawing.Size(850, 420);
            // The group column width is stored along with the place and size of the list when the
            // list closes.
            Grid.Columns[3].Width = 120;
            list.Close();
            Application.DoEvents();
            var layout = CommonApp.appConfig.MyLayout;
            Assert.Equal(new[] { 70, 80, 850, 420, 120 }, new[] { layout.ListLoc.xPnt, layout.ListLoc.yPnt, layout.ListSize.width, layout.ListSize.height, layout.ListClmnSize.group });
            App.Click(frm, "TsmMemoList_Click");
            // The reopened list takes its size from the stored layout.
            Assert.Equal(new System.Drawing.Size(850, 420), frm.frmMemoList.Size);
        }
    }
}
