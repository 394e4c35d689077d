/*
 * Drives the memo window through its menu handlers, key shortcuts and dialogs, then checks the
 * memo table, the three input boxes and the stored settings. Each test gets a new window from the
 * field initializer and Dispose closes it. xUnit builds a new class instance per test, so no two
 * tests share a window. Dialogs are answered by actions handed to App.Answer before the click that
 * opens them, and the texts of the messages shown are read back from App.Seen. Memo rows are read
 * through App.Table by their column names.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyMemo.Tests
{
    public class MainTests : IDisposable
    {
        readonly FrmMyMemo frm = App.Start();

        public void Dispose()
        {
            App.Close(frm);
        }

        ComboBox Group => App.Get<ComboBox>(frm, "cmbGroup");
        TextBox Title => App.Get<TextBox>(frm, "txbTitle");
        RichTextBox Body => App.Get<RichTextBox>(frm, "txbContent");
        /// <summary>
        /// Titles come back in row order, which is the list order the add-position and undo tests
        /// compare against.
        /// </summary>
        string[] Titles() => App.Table(frm).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["ﾀｲﾄﾙ"]).ToArray();

        /// <summary>
        /// Leaves the list as 議題, 買い物, 掃除 with 掃除 added last; later tests rely on 掃除 (row 2) being
        /// the current memo afterwards.
        /// </summary>
        void ThreeMemos()
        {
            App.Add(frm, "会議", "(1) 議題", "(1) 議題\n予算");
            App.Add(frm, "家", "買い物", "牛乳");
            App.Add(frm, "家", "掃除", "台所");
        }

        /// <summary>
        /// Builds a dialog answer that checks the named radio button and presses btnAdd, choosing
        /// where the next Add inserts the memo.
        /// </summary>
        static Action<Form> Position(string radio) => f =>
        {
            App.Get<RadioButton>(f, radio).Checked = true;
            App.Get<Button>(f, "btnAdd").PerformClick();
        };

        [Fact]
        public void AddPutsTheMemoWhereFrmCommitSays()
        {
            // Trace: top insert puts 先頭 first, bottom add puts 末尾 last, Previous steps back to 掃除,
            // and the pre-insert puts 直前 just before it.
            ThreeMemos();
            Group.Text = "新"; Title.Text = "先頭";
            App.Answer(Position("rbtTopInsert"));
            App.Click(frm, "ToolStripMenuItemAdd_Click");
            Title.Text = "末尾";
            App.Answer(Position("rbtBottomAdd"));
            App.Click(frm, "ToolStripMenuItemAdd_Click");
            App.Click(frm, "PreviousDataToolStripMenuItem_Click");
            Title.Text = "直前"; Group.Text = "新";
            App.Answer(Position("rbtPreInsert"));
            App.Click(frm, "ToolStripMenuItemAdd_Click");
            Assert.Equal(new[] { "先頭", "(1) 議題", "買い物", "直前", "掃除", "末尾" }, Titles());
            // The last position chosen is kept in the settings, and the pre-insert choice is
            // expected to store 2.
            Assert.Equal(2, CommonApp.appConfig.MyData.InputAddPos);
        }

        [Fact]
        public void AddOfAnExistingCategoryAndTitleAsksToOverwrite()
        {
            ThreeMemos();
            Group.Text = "家"; Title.Text = "買い物"; Body.Text = "卵";
            // Yes to the overwrite question replaces the body of 家/買い物 (row 1) instead of adding a
            // fourth row.
            App.Answer(App.Yes);
            App.Click(frm, "ToolStripMenuItemAdd_Click");
            Assert.Equal("確認:分類とﾀｲﾄﾙが共に同じメモがあります。\nメモを上書きしますか。", App.Seen.Last());
            Assert.Equal(3, App.Table(frm).Rows.Count);
            Assert.Equal("卵", App.Table(frm).Rows[1]["本文"]);
        }

        [Theory]
        [InlineData("", "題", "警告:分類が空欄です。値を入力してください。")]
        [InlineData("家", "", "警告:ﾀｲﾄﾙが空欄です。値を入力してください。")]
        public void AddWithAnEmptyFieldIsRefused(string group, string title, string warning)
        {
            Group.Text = group; Title.Text = title;
            // OK dismisses the warning; Single requires the warning to be the only message shown,
            // and the table stays empty.
            App.Answer(App.OK);
            App.Click(frm, "ToolStripMenuItemAdd_Click");
            Assert.Equal(warning, App.Seen.Single());
            Assert.Empty(App.Table(frm).Rows);
        }

        [Fact]
        public void OverwriteChangesTheCurrentMemoAndAsksWhenTheTitleChanged()
        {
            ThreeMemos();
            // Category and title still match the current memo 掃除, so the write replaces its body
            // without a question.
            Body.Text = "台所と風呂";
            App.Click(frm, "ToolStripMenuItemWrite_Click");
            Assert.Equal("台所と風呂", App.Table(frm).Rows[2]["本文"]);
            // A changed title makes the write ask first; Yes renames the memo in place, so the
            // count stays at three.
            Title.Text = "大掃除";
            App.Answer(App.Yes);
            App.Click(frm, "ToolStripMenuItemWrite_Click");
            Assert.StartsWith("確認:分類かﾀｲﾄﾙのどちらかが変更されました。", App.Seen.Last());
            Assert.Equal(new[] { "(1) 議題", "買い物", "大掃除" }, Titles());
        }

        [Fact]
        public void ClearAsksAboutUnregisteredEdits()
        {
            ThreeMemos();
            Body.Text = "未登録";
            // No to the question keeps the unregistered body text in the box.
            App.Answer(App.No);
            App.Click(frm, "ToolStripMenuItemDataClear_Click");
            Assert.Equal("未登録", Body.Text);
            // Yes clears body, title and category together.
            App.Answer(App.Yes);
            App.Click(frm, "ToolStripMenuItemDataClear_Click");
            Assert.Equal("", Body.Text + Title.Text + Group.Text);
        }

        [Fact]
        public void UndoAndRedoOfAddOverwriteAndDelete()
        {
            ThreeMemos();
            App.Click(frm, "TsmMemoList_Click");
            Body.Text = "台所と風呂";
            App.Click(frm, "ToolStripMenuItemWrite_Click");
            // Deletes 家/買い物 directly, giving the history five steps: three adds, the overwrite and
            // this delete.
            frm.RemoveDataTable("家", "買い物");
            Assert.Equal(new[] { "(1) 議題", "掃除" }, Titles());
            App.Click(frm, "ToolStripMenuItemUndo_Click");
            // OrderBy moves 掃除 to the end, so the check holds whether the restored row comes back
            // in its old place or last.
            Assert.Equal(new[] { "(1) 議題", "買い物", "掃除" }, Titles().OrderBy(t => t == "掃除").ToArray());
            App.Click(frm, "ToolStripMenuItemUndo_Click");
            // The second undo reverts the overwrite, returning the body of 掃除 to 台所.
            Assert.Equal("台所", App.Table(frm).Select("ﾀｲﾄﾙ = '掃除'")[0]["本文"]);
            App.Click(frm, "ToolStripMenuItemRedo_Click");
            Assert.Equal("台所と風呂", App.Table(frm).Select("ﾀｲﾄﾙ = '掃除'")[0]["本文"]);
            // After the redo four steps remain: the overwrite and the three adds. The fifth undo
            // runs on an empty history, and the last assertion checks that this raises no warning.
            App.Click(frm, "ToolStripMenuItemUndo_Click");
            App.Click(frm, "ToolStripMenuItemUndo_Click");
            App.Click(frm, "ToolStripMenuItemUndo_Click");
            App.Click(frm, "ToolStripMenuItemUndo_Click");
            App.Click(frm, "ToolStripMenuItemUndo_Click");
            Assert.Empty(App.Table(frm).Rows);
            // Redo after undoing everything restores only the first add, 議題.
            App.Click(frm, "ToolStripMenuItemRedo_Click");
            Assert.Equal(new[] { "(1) 議題" }, Titles());
            Assert.DoesNotContain(App.Seen, s => s.Contains("警告"));
        }

        [Fact]
        public void PreviousAndNextWrapAndShowTheStoredBody()
        {
            ThreeMemos();
            // Next from the last memo 掃除 wraps to the first and loads its stored two-line body.
            App.Click(frm, "NextDataToolStripMenuItem_Click");
            Assert.Equal("(1) 議題", Title.Text);
            Assert.Equal("(1) 議題\n予算", Body.Text);
            // Previous from the first memo wraps to the last.
            App.Click(frm, "PreviousDataToolStripMenuItem_Click");
            Assert.Equal("掃除", Title.Text);
            Body.Text = "未登録";
            // The edited body triggers a warning before moving; No cancels the move and keeps 掃除
            // on screen.
            App.Answer(App.No);
            App.Click(frm, "PreviousDataToolStripMenuItem_Click");
            Assert.Equal("掃除", Title.Text);
            Assert.Single(App.Seen.Where(s => s.StartsWith("警告")));
            // いいえ leaves the index on the memo shown, so F8 overwrites that one.
            Title.Text = "Milk";
            // Yes confirms the changed title, so 掃除 is renamed to Milk rather than added.
            App.Answer(App.Yes);
            App.Click(frm, "ToolStripMenuItemWrite_Click");
            Assert.Equal(new[] { "(1) 議題", "買い物", "Milk" }, Titles());
        }

        [Fact]
        public void EditMenusOfBodyTitleAndCategory()
        {
            Body.Text = "本文です";
            // Each group of edit calls focuses its own box first, since the handlers are expected
            // to act on the box in use.
            Body.Focus();
            Body.Select(0, 2);
            App.Call(frm, "CutToolStripMenuItem_Click", App.Get<ToolStripMenuItem>(frm, "CutToolStripMenuItem"), EventArgs.Empty);
            Assert.Equal("です", Body.Text);
            // After the cut the caret sits at 0, so pasting 本文 restores the original text.
            App.Call(frm, "PasteToolStripMenuItem_Click", App.Get<ToolStripMenuItem>(frm, "PasteToolStripMenuItem"), EventArgs.Empty);
            Assert.Equal("本文です", Body.Text);
            App.Call(frm, "SelectAllToolStripMenuItem_Click", App.Get<ToolStripMenuItem>(frm, "SelectAllToolStripMenuItem"), EventArgs.Empty);
            // Select all covers all four characters of です's restored text 本文です.
            Assert.Equal(4, Body.SelectionLength);
            App.Call(frm, "ClearToolStripMenuItem_Click", App.Get<ToolStripMenuItem>(frm, "ClearToolStripMenuItem"), EventArgs.Empty);
            Assert.Equal("", Body.Text);

            Title.Text = "題名";
            Title.Focus();
            Title.SelectAll();
            App.Call(frm, "CopyToolStripMenuItem_Click", App.Get<ToolStripMenuItem>(frm, "CopyToolStripMenuItemTitle"), EventArgs.Empty);
            App.Call(frm, "DelToolStripMenuItem_Click", App.Get<ToolStripMenuItem>(frm, "DelToolStripMenuItemTitle"), EventArgs.Empty);
            Assert.Equal("", Title.Text);

            frm.ActiveControl = Group;
            // Cut and copy with nothing selected change nothing.
            Group.Text = "仕事";
            // Caret at index 2, the end of 仕事, with an empty selection.
            Group.Select(2, 0);
            App.Call(frm, "CopyToolStripMenuItem_Click", App.Get<ToolStripMenuItem>(frm, "CopyToolStripMenuItemGroup"), EventArgs.Empty);
            App.Key(frm, Group, Keys.Control | Keys.X);
            Assert.Equal("仕事", Group.Text);
            Group.Text = "仕事AB-AB";
            // Index 5 with length 2 selects the second AB of 仕事AB-AB (仕0 事1 A2 B3 -4 A5 B6), so
            // the cut leaves 仕事AB-.
            Group.Select(5, 2);
            App.Key(frm, Group, Keys.Control | Keys.X);
            Assert.Equal("仕事AB-", Group.Text);

            // Picks from the open list, where Mono's box already shows the pick when it is committed.
            Group.Items.AddRange(new object[] { "買物", "趣味" });
            Group.Text = "Q";
            // Commits 買物 and then 趣味 from the open list, so the two Ctrl+Z presses step back
            // through 買物 to the typed Q.
            foreach (int pick in new[] { 0, 1 })
            {
                Group.DroppedDown = true;
                Group.SelectedIndex = pick;
                App.Call(frm, "cmbGroup_SelectionChangeCommitted", Group, EventArgs.Empty);
                Group.DroppedDown = false;
            }
            App.Key(frm, Group, Keys.Control | Keys.Z);
            Assert.Equal("買物", Group.Text);
            App.Key(frm, Group, Keys.Control | Keys.Z);
            Assert.Equal("Q", Group.Text);
        }

        [Fact]
        public void FindDownUpAndAllThenClose()
        {
            Body.Text = "abc abc abc";
            Body.Select(0, 0);
            App.Key(frm, Body, Keys.Control | Keys.F);
            var find = App.Get<FrmContentFind>(frm, "frmContentFind");
            // An empty search finds nothing and changes nothing.
            foreach (string button in new[] { "btnDown_Click", "btnUp_Click", "btnAllFind_Click" }) App.Click(find, button);
            Assert.Equal("abc abc abc", Body.Text);
            App.Get<TextBox>(find, "txbFindText").Text = "abc";
            // From the caret at 0 the first Down finds the match at 0 and the second finds the one
            // at 4.
            App.Click(find, "btnDown_Click");
            App.Click(find, "btnDown_Click");
            Assert.Equal(4, Body.SelectionStart);
            // Up from the match found going down gives the one before it.
            App.Click(find, "btnUp_Click");
            Assert.Equal(0, Body.SelectionStart);
            // Marks every match; selecting 8..11 then looks at the third abc.
            App.Click(find, "btnAllFind_Click");
            Body.Select(8, 3);
            // Mono paints no SelectionBackColor: a match stays readable on the box's own background
            // and is marked apart from the text.
            Assert.NotEqual(Body.BackColor.ToArgb(), Body.SelectionColor.ToArgb());
            Assert.NotEqual(Body.ForeColor.ToArgb(), Body.SelectionColor.ToArgb());
            // DoEvents lets the close run, after which the marks are removed: white back colour
            // and the box's own text colour return.
            find.Close();
            Application.DoEvents();
            Body.Select(8, 3);
            Assert.Equal(Color.White.ToArgb(), Body.SelectionBackColor.ToArgb());
            Assert.Equal(Body.ForeColor.ToArgb(), Body.SelectionColor.ToArgb());
        }

        [Fact]
        public void ReplaceAndReplaceAll()
        {
            Body.Text = "犬と犬と犬";
            Body.Select(0, 0);
            App.Key(frm, Body, Keys.Control | Keys.R);
            var rep = App.Get<FrmContentReplace>(frm, "frmContentReplace");
            App.Get<TextBox>(rep, "txbOldText").Text = "犬";
            App.Get<TextBox>(rep, "txbNewText").Text = "猫";
            // Down selects the first 犬, and Replace swaps only that selection.
            App.Click(rep, "btnDown_Click");
            App.Click(rep, "btnReplace_Click");
            Assert.Equal("猫と犬と犬", Body.Text);
            App.Click(rep, "btnAllReplace_Click");
            Assert.Equal("猫と猫と猫", Body.Text);
            // Up with no 犬 left is only exercised here; nothing is checked after it.
            App.Click(rep, "btnUp_Click");

            // Without 大文字小文字の区別 every match is replaced whatever its case; with it, only "fox".
            const string foxes = "red fox, blue fox\n\"quick\" Fox jumps\n日本語の行 fox\nlast FOX";
            App.Get<TextBox>(rep, "txbOldText").Text = "fox";
            App.Get<TextBox>(rep, "txbNewText").Text = "cat";
            Body.Text = foxes;
            // The selection covers "red", which is no match, so Replace changes nothing.
            Body.Select(0, 3);
            App.Click(rep, "btnReplace_Click");
            Assert.Equal(foxes, Body.Text);
            App.Click(rep, "btnAllReplace_Click");
            Assert.Equal("red cat, blue cat\n\"quick\" cat jumps\n日本語の行 cat\nlast cat", Body.Text);
            App.Get<CheckBox>(rep, "chbMatchCase").Checked = true;
            Body.Text = foxes;
            App.Click(rep, "btnAllReplace_Click");
            Assert.Equal("red cat, blue cat\n\"quick\" Fox jumps\n日本語の行 cat\nlast FOX", Body.Text);
            rep.Close();
        }

        [Fact]
        public void CopyLineBelowItself()
        {
            Body.Text = "一行目\n二行目";
            // The caret is inside the first line, and Ctrl+L copies that whole line below it
            // whatever the caret column.
            Body.Select(1, 0);
            App.Key(frm, Body, Keys.Control | Keys.L);
            Assert.Equal("一行目\n一行目\n二行目", Body.Text);
        }

        [Theory]
        [InlineData("(3) 議題", "(3) 議題\n(4)")]
        [InlineData("a. 項目", "a. 項目\nb.")]
        [InlineData("① 最初", "① 最初\n② ")]
        [InlineData("（３）全角", "（３）全角\n（４）")]
        [InlineData("普通の行", "普通の行\n普")]
        public void ListMarkerContinuesOnTheNextLine(string line, string expected)
        {
            // Ctrl+M at the line's end adds the next marker: (3)→(4), a.→b., ①→②, full-width
            // （３）→（４); a plain line is expected to carry its first character over.
            Body.Text = line;
            Body.Select(line.Length, 0);
            App.Key(frm, Body, Keys.Control | Keys.M);
            Assert.Equal(expected, Body.Text);
        }

        [Fact]
        public void HighlighterAndTextColourButtons()
        {
            var hpen = App.Get<Button>(frm, "btnHpen");
            // Reaches the ColorDialog through the form's owner field, picks pure green and closes
            // with OK.
            App.Answer(f => { ((ColorDialog)App.Get<object>(f, "owner")).Color = Color.FromArgb(0, 255, 0); f.DialogResult = DialogResult.OK; });
            App.Call(frm, "btnHpen_MouseDown", hpen, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            // A right press opens the dialog and stores the chosen highlighter colour as a hex
            // string.
            Assert.Equal("#00FF00", CommonApp.appConfig.MyData.InputHpenColor);
            Body.Text = "色を付ける";
            Body.Select(0, 2);
            // The test expects a body selection to show the highlighter colour once it is chosen.
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), Body.SelectionBackColor.ToArgb());
            App.Call(frm, "btnHpen_Click", hpen, EventArgs.Empty);
            // A left click on the button turns it back to the system control colour.
            Assert.Equal(SystemColors.Control, hpen.BackColor);

            var text = App.Get<Button>(frm, "btnTextColor");
            App.Answer(f => { ((ColorDialog)App.Get<object>(f, "owner")).Color = Color.Blue; f.DialogResult = DialogResult.OK; });
            App.Call(frm, "btnTextColor_MouseDown", text, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Body.Select(2, 2);
            Assert.Equal(Color.Blue.ToArgb(), Body.SelectionColor.ToArgb());
            // OK without a new colour keeps blue as the stored text colour.
            App.Answer(App.OK);
            App.Call(frm, "btnTextColor_MouseDown", text, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.Equal(Color.Blue.ToArgb(), ColorTranslator.FromHtml(CommonApp.appConfig.MyData.InputTextColor).ToArgb());
            App.Call(frm, "btnTextColor_Click", text, EventArgs.Empty);
            Assert.Equal(SystemColors.Control, text.BackColor);
        }

        [Fact]
        public void FontDialogAndZoom()
        {
            Body.Text = "文字";
            Body.Select(0, 2);
            // Picks a 20-point font in the dialog, which the content-font button applies to the
            // selection.
            App.Answer(f => { ((FontDialog)App.Get<object>(f, "owner")).Font = new Font("IPAGothic", 20F); f.DialogResult = DialogResult.OK; });
            App.Click(frm, "btnContentFont_Click");
            Body.Select(0, 2);
            Assert.Equal(20F, Body.SelectionFont.Size);
            // Each zoom step is 0.1: 1.0→1.1, down twice to 0.9, and btnZoom1 resets it to 1.
            App.Click(frm, "btnZoomUp_Click");
            Assert.Equal(1.1F, Body.ZoomFactor, 2);
            App.Click(frm, "btnZoomDown_Click");
            App.Click(frm, "btnZoomDown_Click");
            Assert.Equal(0.9F, Body.ZoomFactor, 2);
            App.Click(frm, "btnZoom1_Click");
            Assert.Equal(1F, Body.ZoomFactor);
        }

        [Theory]
        [InlineData("ToolStripMenuItemHomeSet_Click", "本文背景色", "BtnOK_Click", "#FAFAFA")]
        [InlineData("ToolStripMenuItemHomeSet_Click", "本文背景色", "BtnCancel_Click", "#FFFFFF")]
        [InlineData("ToolStripMenuItemMemoList_Click", "本文列幅", "BtnOK_Click", "300")]
        [InlineData("ToolStripMenuItemCalendarSet_Click", "リスト色", "BtnOK_Click", "#FAFAFA")]
        public void SettingsDialogsStoreOnOkOnly(string menu, string property, string button, string stored)
        {
            // Sets the named property on the dialog's objSet: 300 for int properties, otherwise
            // RGB 250,250,250 (#FAFAFA); then presses OK or Cancel.
            App.Answer(f =>
            {
                object set = App.Get<object>(f, "objSet");
                var prop = set.GetType().GetProperty(property);
                prop.SetValue(set, prop.PropertyType == typeof(int) ? (object)300 : Color.FromArgb(250, 250, 250));
                App.Click(f, button);
            });
            App.Click(frm, menu);
            var data = CommonApp.appConfig.MyData;
            // Reads back the setting that belongs to the property; after Cancel the default
            // #FFFFFF is expected.
            string now = property == "本文背景色" ? data.textBackColor.content
                : property == "リスト色" ? data.CalendarBackColor.List : CommonApp.appConfig.MyLayout.ListClmnSize.content.ToString();
            Assert.Equal(stored, now);
        }

        [Fact]
        public void StartSettingsFontReachesTheBody()
        {
            App.Answer(f =>
            {
                object set = App.Get<object>(f, "objSet");
                set.GetType().GetProperty("フォント").SetValue(set, new Font("IPAGothic", 20F));
                App.Click(f, "BtnOK_Click");
            });
            App.Click(frm, "ToolStripMenuItemHomeSet_Click");
            // The font from the start settings reaches the body only, and the title keeps 14
            // points.
            Assert.Equal(20F, Body.Font.Size);
            Assert.Equal(14F, Title.Font.Size);
        }

        [Fact]
        public void VersionDialogOpens()
        {
            App.Answer(f => App.Click(f, "btnOK_Click"));
            App.Click(frm, "ToolStripMenuItemVersion_Click");
            // StartsWith("") always passes; Single is what checks that exactly one message was
            // recorded.
            Assert.StartsWith("", App.Seen.Single());
        }

        [Fact]
        public void EscapeHeldShowsTheFullPath()
        {
            App.Add(frm, "家", "題", "本文");
            string path = System.IO.Path.Combine(App.Dir, "esc.csv");
            // Answers the Save As dialog with esc.csv in the test folder, so the window title
            // follows that file.
            App.Answer(App.FileName(path));
            App.Click(frm, "ToolStripMenuItemFileSaveName_Click");
            // While Escape is held the title shows the full path; releasing it returns to the file
            // name alone.
            App.Call(frm, "FrmMyMemo_KeyDown", frm, new KeyEventArgs(Keys.Escape));
            Assert.Equal(path, frm.Text);
            App.Call(frm, "FrmMyMemo_KeyUp", frm, new KeyEventArgs(Keys.Escape));
            Assert.Equal("esc.csv", frm.Text);
        }
    }
}
