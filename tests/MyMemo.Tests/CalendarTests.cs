/*
 * Tests the calendar window that the main form opens from TsmCalendar_Click. Each test gets a new
 * main form from App.Start, loads four memos dated 1, 5 and 20 December 2026 through
 * UpdateDataInFile, opens the calendar and keeps frm.frmCalendar, and Dispose closes the main form
 * after every test. The controls and handlers are private, so the tests reach them by reflection
 * through App.Get and App.Call. Any dialog that a handler shows modally is answered by an action
 * queued with App.Answer before the call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyMemo.Tests
{
    public class CalendarTests : IDisposable
    {
        /// <summary>
        /// A field initializer runs before the constructor body, so the temporary folder and the
        /// settings file exist before the memo file is opened into this form.
        /// </summary>
        readonly FrmMyMemo frm = App.Start();
        readonly FrmCalendar cal;

        public CalendarTests()
        {
            // The 1st holds two memos (朝会 first, then 買い物), while the 5th and 20th hold one each;
            // no memo falls on the 6th, which the tests use as an empty day.
            App.Open(frm, "days.csv", "更新日時,★,分類,ﾀｲﾄﾙ,本文,修飾\r\n" +
                "2026/12/01 09:00:00,★,仕事,朝会,,\r\n2026/12/01 15:00:00,,家,買い物,,\r\n" +
                "2026/12/05 10:00:00,,家,掃除,,\r\n2026/12/20 18:00:00,,仕事,忘年会,,\r\n");
            App.Click(frm, "TsmCalendar_Click");
            cal = frm.frmCalendar;
        }

        public void Dispose()
        {
            App.Close(frm);
        }

        MonthCalendar Month => App.Get<MonthCalendar>(cal, "MocCalendar");
        DataGridView Days => App.Get<DataGridView>(cal, "DgvMonth");
        /// <summary>
        /// Column 3 is the title; rows whose title cell is null are skipped, so a blank row in the
        /// grid does not count as a listed memo.
        /// </summary>
        string[] Listed() => Days.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[3].Value != null).Select(r => r.Cells[3].Value.ToString()).ToArray();

        void Pick(int day)
        {
            Month.SetDate(new DateTime(2026, 12, day));
            // The handler is called directly with the range that SetDate produced, so the refresh
            // of the list does not depend on the control raising DateSelected itself.
            App.Call(cal, "MocCalendar_DateSelected", Month, new DateRangeEventArgs(Month.SelectionStart, Month.SelectionEnd));
        }

        [Fact]
        public void DaysWithMemosAreBold()
        {
            // Two memos on the 1st still give a single bold date, so three days are expected; they
            // are sorted because the order of BoldedDates is not relied on.
            Assert.Equal(new[] { 1, 5, 20 }, Month.BoldedDates.Select(d => d.Day).OrderBy(d => d).ToArray());
        }

        [Fact]
        public void PickingADayListsItsMemos()
        {
            Pick(1);
            Assert.Equal(new[] { "朝会", "買い物" }, Listed());
            Pick(5);
            Assert.Equal(new[] { "掃除" }, Listed());
            Pick(6);
            Assert.Empty(Listed());
        }

        [Fact]
        public void ClickingEachListedMemoShowsIt()
        {
            Pick(1);
            // Row 1 on the 1st is 買い物; clicking row 0 afterwards checks that each click replaces
            // the title shown in the main form rather than keeping the first one.
            App.Call(cal, "DgvMonth_CellClick", Days, new DataGridViewCellEventArgs(3, 1));
            Assert.Equal("買い物", App.Get<TextBox>(frm, "txbTitle").Text);
            App.Call(cal, "DgvMonth_CellClick", Days, new DataGridViewCellEventArgs(3, 0));
            Assert.Equal("朝会", App.Get<TextBox>(frm, "txbTitle").Text);
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(1, 2)]
        [InlineData(2, 4)]
        [InlineData(3, 6)]
        [InlineData(4, 12)]
        public void MonthCountChoiceShowsThatManyMonths(int index, int months)
        {
            // Index to month count: 0 gives 1, 1 gives 2, 2 gives 4, 3 gives 6 and 4 gives 12,
            // counted as width times height, so 4 months may be laid out as 2 by 2 or 4 by 1.
            App.Get<ComboBox>(cal, "CmbDispMonth").SelectedIndex = index;
            Application.DoEvents();
            Assert.Equal(months, Month.CalendarDimensions.Width * Month.CalendarDimensions.Height);
            Assert.True(Month.Width >= Month.CalendarDimensions.Width * Month.SingleMonthSize.Width);
            // The list sits beside the calendar, inside the window, with its four columns in view,
            // and the stored column widths stay the user's.
            Assert.InRange(Days.Left - Month.Right, 0, 30);
            Assert.True(Days.Right <= cal.ClientSize.Width, Days.Right + " > " + cal.ClientSize.Width);
            Assert.True(Days.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) <= Days.Width);
            // Resizing the calendar for more months must not rewrite the title column width,
            // neither in the grid nor in the stored layout.
            Assert.Equal(200, Days.Columns[3].Width);
            Assert.Equal(200, CommonApp.appConfig.MyLayout.CalendarClmnSize.Title);
        }

        [Fact]
        public void AddTakesTheTimeAndStoresTheMemoUnderThatDate()
        {
            Pick(6);
            // The time dialog is modal, so its answer is queued before BtnAdd_Click: a start of
            // 14:00 and a term of 1.5 hours.
            App.Answer(f =>
            {
                App.Get<NumericUpDown>(f, "NudHour").Value = 14;
                App.Get<NumericUpDown>(f, "NudMinute").Value = 0;
                App.Get<NumericUpDown>(f, "NudTermTime").Value = 1.5M;
                App.Click(f, "BtnOK_Click");
            });
            App.Click(cal, "BtnAdd_Click");
            var body = App.Get<RichTextBox>(frm, "txbContent").Text;
            // Worked value: 14:00 plus 1.5 hours ends at 15:30 on the picked day, 2026/12/06, and
            // both ends are written into the main form's content.
            Assert.Equal("【2026/12/06 14:00 ～ 2026/12/06 15:30】", body.TrimEnd());
            // 直前に挿入 with no memo shown stores it as after a clear.
            App.Get<ComboBox>(frm, "cmbGroup").Text = "家";
            App.Get<TextBox>(frm, "txbTitle").Text = "歯医者";
            // The commit dialog is answered with the insert-before choice; with no memo shown, the
            // row goes to index 4, after the four loaded rows.
            App.Answer(f => { App.Get<RadioButton>(f, "rbtPreInsert").Checked = true; App.Get<Button>(f, "btnAdd").PerformClick(); });
            App.Click(frm, "ToolStripMenuItemAdd_Click");
            Assert.Equal("歯医者", App.Table(frm).Rows[4]["ﾀｲﾄﾙ"]);
            // The stored update time comes from the start of the added period, not from the clock.
            Assert.Equal("2026/12/06 14:00:00", App.Table(frm).Select("ﾀｲﾄﾙ = '歯医者'")[0]["更新日時"]);
            Pick(6);
            Assert.Equal(new[] { "歯医者" }, Listed());
        }

        [Fact]
        public void CalendarFontAndColoursFromTheDialogAreUsedWhenItOpensAgain()
        {
            App.Answer(f =>
            {
                // objSet is the settings object of the calendar dialog; its Japanese-named
                // properties for font and list colour are set by reflection before OK.
                object set = App.Get<object>(f, "objSet");
                set.GetType().GetProperty("フォント").SetValue(set, new System.Drawing.Font("IPAGothic", 14F));
                set.GetType().GetProperty("リスト色").SetValue(set, System.Drawing.Color.FromArgb(250, 240, 230));
                App.Click(f, "BtnOK_Click");
            });
            App.Click(frm, "ToolStripMenuItemCalendarSet_Click");
            // Closing and reopening shows that the new window reads the font and colour from the
            // settings when it opens.
            cal.Close();
            Application.DoEvents();
            App.Click(frm, "TsmCalendar_Click");
            Assert.Equal(14F, Days.Font.Size);
            Assert.Equal(System.Drawing.Color.FromArgb(250, 240, 230).ToArgb(), Days.BackgroundColor.ToArgb());
        }

        [Fact]
        public void CalendarPlaceIsKept()
        {
            // Moving the window updates the stored location at once, before any close.
            cal.Location = new System.Drawing.Point(300, 200);
            Assert.Equal(300, CommonApp.appConfig.MyLayout.CalendarLoc.xPnt);
            Assert.Equal(200, CommonApp.appConfig.MyLayout.CalendarLoc.yPnt);
            // Reopening gives the first width; a title width the user drags is kept and widens the next one.
            int width = cal.Width;
            Days.Columns[3].Width = 260;
            Assert.Equal(260, CommonApp.appConfig.MyLayout.CalendarClmnSize.Title);
            cal.Close();
            Application.DoEvents();
            App.Click(frm, "TsmCalendar_Click");
            // Worked value: the title column grew from 200 to 260, so the reopened window is 60
            // wider than the first one.
            Assert.Equal(width + 60, frm.frmCalendar.Width);
            Assert.Equal(260, App.Get<DataGridView>(frm.frmCalendar, "DgvMonth").Columns[3].Width);
            Assert.Equal(260, CommonApp.appConfig.MyLayout.CalendarClmnSize.Title);
        }
    }
}
