/*
 * Starts its own windows without a shared fixture: one test checks the initial title and stored
 * size, the other that exiting asks three questions and writes the window place, size and current
 * memo index into the settings.
 */
using System.Windows.Forms;
using Xunit;

namespace MyMemo.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsAnUntitledWindowOfTheStoredSize()
        {
            FrmMyMemo frm = App.Start();
            try
            {
                Assert.Equal("無題", frm.Text);
                Assert.Equal(800, frm.Width);
                Assert.Equal(600, frm.Height);
            }
            finally
            {
                App.Close(frm);
            }
        }

        [Fact]
        public void ExitWritesWindowPlaceAndCurrentMemoToTheSettings()
        {
            FrmMyMemo frm = App.Start();
            App.Add(frm, "家", "一", "本文");
            App.Add(frm, "家", "二", "本文");
            // Previous moves from 二 to 一, so index 0 is expected in the saved settings.
            App.Click(frm, "PreviousDataToolStripMenuItem_Click");
            frm.Location = new System.Drawing.Point(123, 45);
            frm.Size = new System.Drawing.Size(700, 500);
            // Unregistered input and an unsaved list are each asked about, then Save As is offered.
            App.Get<RichTextBox>(frm, "txbContent").Text = "未登録";
            App.Seen.Clear();
            // Yes to the unregistered-input and unsaved-list questions, then No to the Save As
            // offer.
            App.Answer(App.Yes, App.Yes, App.No);
            App.Click(frm, "ToolStripMenuItemFinish_Click");
            Assert.Equal(3, App.Seen.Count);
            Assert.StartsWith("確認:入力内容が変更されています。", App.Seen[0]);
            Assert.StartsWith("確認:メモの登録またはメモリストの編集", App.Seen[1]);
            Assert.StartsWith("確認:メモリストをファイルに保存しますか。", App.Seen[2]);
            string xml = App.Config;
            Assert.Contains("<InputLoc XPnt=\"123\" YPnt=\"45\" />", xml);
            Assert.Contains("<InputSize Width=\"700\" Height=\"500\" />", xml);
            Assert.Contains("<ItemIndex>0</ItemIndex>", xml);
            // Exit has already run, so the window is only disposed here rather than closed through
            // App.Close.
            frm.Dispose();
        }
    }
}
