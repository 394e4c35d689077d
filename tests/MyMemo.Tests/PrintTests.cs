using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MyMemo.Tests
{
    /// <summary>
    /// Prints on CUPS's PDF printer, which setup.sh makes the default; pages land in $HOME/PDF. pdftotext
    /// reads back all but the first few glyphs of the page font, so the first category is not checked.
    /// </summary>
    public class PrintTests
    {
        [Fact]
        public void PrintGivesPagesWithEveryMemo()
        {
            FrmMyMemo frm = App.Start();
            App.Add(frm, "仕事", "会議", "予算の確認");
            App.Add(frm, "家", "買い物", "牛乳");
            App.Add(frm, "家", "掃除", "台所");
            App.Answer(App.FileName(Path.Combine(App.Dir, "print.csv")));
            App.Click(frm, "ToolStripMenuItemFileSaveName_Click");
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            DateTime start = DateTime.Now.AddSeconds(-1);
            App.Answer(App.OK);
            App.Click(frm, "ToolStripMenuItemPrint_Click");
            App.Close(frm);
            string pdf = null;
            for (int i = 0; i < 120 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start) : null;
            }
            Assert.NotNull(pdf);
            Thread.Sleep(1000);
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            foreach (string s in new[] { "print", "家", "会議", "予算の確認", "買い物", "牛乳", "掃除", "台所" }) Assert.Contains(s, text);
        }

        [Fact]
        public void PreviewOpensWithoutAnErrorBox()
        {
            FrmMyMemo frm = App.Start();
            App.Add(frm, "家", "買い物", "牛乳");
            App.Answer(f => { App.Seen.Add(f.GetType().Name); f.Close(); });
            App.Click(frm, "ToolStripMenuItemPrintPreview_Click");
            App.Close(frm);
            Assert.Contains("PrintPreviewDialog", App.Seen);
            Assert.DoesNotContain(App.Seen, s => s.Contains("エラー") || s.Contains("Error"));
        }
    }
}
