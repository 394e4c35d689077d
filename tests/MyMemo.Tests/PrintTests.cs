/*
 * Three tests start the program on a fresh settings copy, add memos through the input area, then
 * call a print menu handler while App answers each modal dialog from its queue. The first saves
 * the memos as print.csv, prints to the default PDF printer, then waits for the PDF, reads its
 * text back with pdftotext and checks content, order and page count. The second redirects output
 * to a file through the print dialog's settings. The third closes the preview and checks that no
 * error box was noted.
 */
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
            // Ten more memos of four lines each, one line longer than the page is wide, take the
            // list past the first page.
            string[] bodies = Enumerable.Range(1, 10).Select(i => string.Join("\r\n", Enumerable.Range(1, 4).Select(j =>
                "memo" + i + "line" + j + (i == 3 && j == 2 ? string.Concat(Enumerable.Range(1, 40).Select(k => " word" + k)) : "")))).ToArray();
            for (int i = 0; i < bodies.Length; i++) App.Add(frm, "家", "t" + i, bodies[i]);
            // The check for "print" in the printed text below depends on this file name.
            App.Answer(App.FileName(Path.Combine(App.Dir, "print.csv")));
            App.Click(frm, "ToolStripMenuItemFileSaveName_Click");
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Taken a second early so a PDF stamped within the same second still counts; older
            // PDFs already in the folder are skipped.
            DateTime start = DateTime.Now.AddSeconds(-1);
            App.Answer(App.OK);
            App.Click(frm, "ToolStripMenuItemPrint_Click");
            App.Close(frm);
            string pdf = null;
            // Polls up to 120 times at 500 ms each, about a minute, for the printer to write the
            // file.
            for (int i = 0; i < 120 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start) : null;
            }
            Assert.NotNull(pdf);
            Thread.Sleep(1000);
            // -raw keeps the text in content-stream order, and "-" sends it to standard output.
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-raw \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            foreach (string s in new[] { "print", "家", "会議", "予算の確認", "買い物", "牛乳" }) Assert.Contains(s, text);
            // Every line of every body is there once and in order, the long one wrapped inside the page.
            string all = string.Concat(text.Where(c => !char.IsWhiteSpace(c)));
            int at = 0;
            foreach (string line in bodies.SelectMany(b => b.Split('\n')))
            {
                // Splitting on '\n' leaves '\r' at each line's end; Trim removes it, e.g.
                // "memo1line1\r" becomes "memo1line1".
                string expected = line.Replace(" ", "").Trim();
                int found = all.IndexOf(expected, at, StringComparison.Ordinal);
                Assert.True(found >= 0, expected + " missing in order from:\n" + text);
                // No second match after this one, so a line printed twice fails.
                Assert.Equal(-1, all.IndexOf(expected, found + expected.Length, StringComparison.Ordinal));
                at = found + expected.Length;
            }
            // pdftotext ends each page with a form feed, so one page splits into two pieces and
            // more means at least two pages.
            Assert.True(text.Split('\f').Length > 2, "a single page:\n" + text);
        }

        [Fact]
        public void PrintDialogChoiceReachesTheDocument()
        {
            FrmMyMemo frm = App.Start();
            App.Add(frm, "家", "買い物", "牛乳");
            string file = Path.Combine(App.Dir, "print.ps");
            App.Answer(f =>
            {
                // The answered form's owner field holds the PrintDialog; its settings are changed
                // before OK so printing goes to the file.
                var settings = ((PrintDialog)App.Get<object>(f, "owner")).PrinterSettings;
                settings.PrintToFile = true;
                settings.PrintFileName = file;
                f.DialogResult = DialogResult.OK;
            });
            App.Click(frm, "ToolStripMenuItemPrint_Click");
            App.Close(frm);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void PreviewOpensWithoutAnErrorBox()
        {
            FrmMyMemo frm = App.Start();
            App.Add(frm, "家", "買い物", "牛乳");
            // The preview is noted by its type name and closed rather than given a DialogResult.
            App.Answer(f => { App.Seen.Add(f.GetType().Name); f.Close(); });
            App.Click(frm, "ToolStripMenuItemPrintPreview_Click");
            App.Close(frm);
            Assert.Contains("PrintPreviewDialog", App.Seen);
            // An error box would be in Seen with its caption and message, where these words would
            // show.
            Assert.DoesNotContain(App.Seen, s => s.Contains("エラー") || s.Contains("Error"));
        }
    }
}
