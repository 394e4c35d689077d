/*
 * Shows a month calendar beside a list of the memos for one chosen day, both read from the parent
 * form's memo table. Days that have memos are bolded once, when the form is built. Picking a day
 * stores its date in the shared configuration and refills the list. Clicking a memo row sends that
 * memo to the parent's input window. Clicking the trailing blank row, or the Add button, opens a
 * time dialog and starts a new memo dated on the chosen day. The months combo box resizes the
 * calendar and moves the list beside it, and size, position, column widths and colours are saved
 * back to appConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace MyMemo
{
    public partial class FrmCalendar : Form
    {
        //  px
        public const int LIST_POS_X1 = 250;
        public const int LIST_POS_X2 = 474;
        public const int LIST_POS_X3 = 698;

        /// <summary>
        /// Used instead of the LIST_POS values when the OS is NT version 6.2 or later; the
        /// constructor picks one set and scales it by DPI.
        /// </summary>
        public const int W10_LIST_POS_X1 = 230;
        public const int W10_LIST_POS_X2 = 434;
        public const int W10_LIST_POS_X3 = 638;
        /// <summary>
        /// Static and shared by every instance; it stays null until the first constructor assigns
        /// it, which is why the size, move and width handlers check for null.
        /// </summary>
        private static AppConfig appConfig;
        private FrmMyMemo mParent;
        /// <summary>
        /// X positions of the list for the one-month layout (1), the middle layouts (2) and the
        /// twelve-month layout (3), already scaled to the screen DPI.
        /// </summary>
        private int mListPosX1;
        private int mListPosX2;
        private int mListPosX3;
        // ﾀｲﾄﾙ列を画面幅に合わせている間
        private bool mFittingTitle;

        /// <summary>
        /// mParent must be assigned before UpdateRegistDay, because that method reads the parent's
        /// memo table.
        /// </summary>
        public FrmCalendar(FrmMyMemo parent)
        {
            InitializeComponent();
            OperatingSystem os = Environment.OSVersion;

            // W10かどうかで列位置を変える
            if ((os.Platform == PlatformID.Win32NT) &&
                (os.Version >= new Version(6, 2)))
            {
                mListPosX1 = W10_LIST_POS_X1;
                mListPosX2 = W10_LIST_POS_X2;
                mListPosX3 = W10_LIST_POS_X3;
            }
            else
            {
                mListPosX1 = LIST_POS_X1;
                mListPosX2 = LIST_POS_X2;
                mListPosX3 = LIST_POS_X3;
            }
            
            // スケールファクター = DpiX / 96
            float scl;
            // A throwaway form supplies a Graphics object only to read the screen's horizontal
            // DPI; 96 DPI gives a factor of 1.
            using (Form form = new Form()) using (Graphics g = form.CreateGraphics()) scl = g.DpiX / 96;
            // Rounds to the nearest pixel; at 144 DPI the factor is 1.5, so 230 becomes (int)(345
            // + 0.5) = 345.
            mListPosX1 = (int)(mListPosX1 * scl + 0.5);
            mListPosX2 = (int)(mListPosX2 * scl + 0.5);
            mListPosX3 = (int)(mListPosX3 * scl + 0.5);

            appConfig = CommonApp.appConfig;
            this.mParent = parent;

            UpdateRegistDay();
        }

        //
        //  ロード
        //
        private void FrmCalendar_Load(object sender, EventArgs e)
        {
            SetMonthTable();
            
            // Restores the saved window width; the combo box change below then recomputes the
            // layout from it.
            Width = appConfig.MyLayout.CalendarSize.width;

            // Setting the index raises CmbDisplayMonth_SelectedIndexChanged, which sizes the
            // calendar, the list and the window for the saved month count.
            CmbDispMonth.SelectedIndex = appConfig.MyData.CalendarDisplayIndex;
            DgvMonth.Columns[2].Width = appConfig.MyLayout.CalendarClmnSize.Group;
            DgvMonth.Columns[3].Width = appConfig.MyLayout.CalendarClmnSize.Title;

            // The handler is attached only after the saved group and title widths are applied, so
            // loading them does not write them straight back or trigger a refit.
            DgvMonth.ColumnWidthChanged += new DataGridViewColumnEventHandler(DgvMonth_ColumnWidthChanged);
            DgvMonth.AllowUserToAddRows = false;
            SetTitleWidth(DgvMonth);

            // カレンダーの背景色
            // time priority group title の順
            // 1111   bit
            SetCellBackColor(0x0f);

            DgvMonth.BackgroundColor = ColorTranslator.FromHtml(appConfig.MyData.CalendarBackColor.List);
            BackColor = ColorTranslator.FromHtml(appConfig.MyData.CalendarBackColor.Window);

        }

        /// <summary>
        /// Each bit of msk selects one column whose back colour is reloaded from the configuration:
        /// 0x01 time, 0x02 priority, 0x04 group, 0x08 title. For example, 0x05 updates only time
        /// and group, and 0x0f updates all four.
        /// </summary>
        public void  SetCellBackColor(byte msk)
        {
            //time priority group title の順
            if ((msk & 0x01) > 0)
            {
                DgvMonth.Columns["ClmTime"].DefaultCellStyle.BackColor
                    = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.time);
            }
            if ((msk & 0x02) > 0)
            {
                DgvMonth.Columns["ClmPriority"].DefaultCellStyle.BackColor
                    = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.priority);
            }
            if ((msk & 0x04) > 0)
            {
                DgvMonth.Columns["ClmGroup"].DefaultCellStyle.BackColor
                    = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.group);
            }
            if ((msk & 0x08) > 0)
            {
                DgvMonth.Columns["ClmTitle"].DefaultCellStyle.BackColor
                    = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.title);
            }

        }

        public void SetFont(Font font)
        {

            // 最低うちはメモリストにフォント設定を反映
            DgvMonth.Font = font;

        }

        public void SetBackColorList()
        {
            // カレンダーの背景色
            DgvMonth.BackgroundColor = ColorTranslator.FromHtml(appConfig.MyData.CalendarBackColor.List);
        }

        public void SetBackColorWindow()
        {
            // カレンダーの背景色
            BackColor = ColorTranslator.FromHtml(appConfig.MyData.CalendarBackColor.Window);
        }
        
        //
        //  メモリスト設定
        //
        public void SetMonthTable()
        {
            DgvMonth.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DgvMonth.AllowUserToAddRows = false;
            DgvMonth.RowHeadersVisible = false;
            
            string startDate = appConfig.MyData.CalendarDsgntDate;
            ShowDayList(startDate);

            DgvMonth.AutoResizeColumnHeadersHeight();

            this.DgvMonth.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DgvMonth.Columns[0].Width = 80;
            DgvMonth.Columns[1].Width = 40;
            DgvMonth.Columns["ClmTime"].DefaultCellStyle.Format = "t";

            //　カレンダーサイズ初期化
            Size sz = new Size();
            sz.Width = 1;
            sz.Height = 1;
            // Dimensions are first set to one month and then to 2 by 2, so the final value is
            // always assigned as a change from a different size.
            MocCalendar.CalendarDimensions = sz;    // １列１行

            sz.Width = 2;
            sz.Height = 2;
            MocCalendar.CalendarDimensions = sz;    // ２列２行にする



        }
        //
        //　登録数のある日付をボールド表示する
        private void UpdateRegistDay()
        {
            // Only the first ten characters of column 0 of each row are parsed, so only the date
            // part of the update timestamp is used.
            DataTable dt = mParent.myDatatable;

            List<DateTime> dateList = new List<DateTime>();
            
            for(int i = 0; i < dt.Rows.Count; i++)
            {
                DateTime dateValue;
                DateTime.TryParse(dt.Rows[i].ItemArray[0].ToString().Substring(0, 10) , out dateValue);
                dateList.Add(dateValue);
            }
            // Distinct keeps each day once, however many memos share it.
            foreach(DateTime d in (dateList.Distinct()).ToArray())
            {
                //　日付をボールド表示
                MocCalendar.AddBoldedDate(d);
            }
        }

        private void ShowDayList(string date)
        {

            DataTable dt = mParent.myDatatable;

            DataGridView dgv = DgvMonth;

            // An empty saved date falls back to the calendar's today date, whose string form
            // carries a midnight time that the next line strips off.
            if (date == "") date = MocCalendar.TodayDate.ToString();
            date = date.Replace(" 0:00:00", "");
            ShowDate(date);

            // Empties the list so that it holds only the rows for the new date.
            while (dgv.Rows.Count > 0)
            {
                dgv.Rows.RemoveAt(0);
            }

            string filterStr;
            DataRow[] foundRows;
            int targetRows;

            // Matches every memo whose 更新日時 text starts with the date text, and the next line
            // sorts the matches by that column.
            filterStr = "更新日時 LIKE '" + date + "%'";

            foundRows = dt.Select(filterStr, "更新日時");

            targetRows = foundRows.Count();

            for (int i = 0; i < targetRows; i++)
            {
                // Because the list was emptied above, this check holds on each pass and adds
                // exactly one row for memo i.
                if (dgv.Rows.Count < targetRows + 1)
                {
                    dgv.Rows.Add();
                }
                
                DateTime dt0;
                // A timestamp that does not parse is shown as the current time; the time column
                // formats it with "t", so only the time is visible.
                dgv.Rows[i].Cells[0].Value = (DateTime.TryParse(foundRows[i][0].ToString(), out dt0) ? dt0 : DateTime.Now);
                dgv.Rows[i].Cells[1].Value =    foundRows[i][1].ToString();
                dgv.Rows[i].Cells[2].Value =    foundRows[i][2].ToString();
                dgv.Rows[i].Cells[3].Value =    foundRows[i][3].ToString();
            }
            // The row past the memos, where a click starts AddNewMemo.
            dgv.Rows.Add();
            int rows = dgv.Rows.Count;
            for (int i=targetRows+1;i < rows;i++)
            {
                dgv.Rows.RemoveAt(i);    
            }
         
        }

        //
        //  編集日表示
        //
        private void ShowDate(string date)
        {

            DateTime dt;

            DateTime.TryParse(date, out dt);

            // The weekday is appended in short form, using the current culture's abbreviated day
            // name.
            LblDate.Text = date + " (" + dt.ToString("ddd") + ")";
        }

        //  
        //  カレンダー側での日、月の選択
        //  日を選択
        //
        private void MocCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {

            string dt;
            MonthCalendar mc = (MonthCalendar)sender;
            // Only the first day of the selected range is used, with its time part dropped.
            DateTime firstDate = mc.SelectionRange.Start.Date;
            dt = firstDate.ToShortDateString();
            // The saved short date string is read back by SetMonthTable on the next load and by
            // AddNewMemo as the date of a new memo.
            appConfig.MyData.CalendarDsgntDate = dt;

            ShowDayList(dt);
        }

        //
        //  ３月表示時　↔　１月表示
        //
        private void CmbDisplayMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            int index = cb.SelectedIndex;

            Size sz = new Size(), sz2 = new Size();
            Point p = new Point();

            p.X = mListPosX2;
            p.Y = 37;

            // 表示月数は選択肢通りの
            //１，２，４，６，１２月
            switch (index)
            {
                // Index 0 shows one month, and the list moves to the narrower first position.
                case 0:
                    sz.Width = 1;
                    sz.Height = 1;
                    p.X = mListPosX1;
                    break;
                case 1:
                    sz.Width = 2;
                    sz.Height = 1;
                    break;
                case 2:
                    sz.Width = 2;
                    sz.Height = 2;
                    break;
                case 3:
                    sz.Width = 2;
                    sz.Height = 3;
                    break;
                // Index 4 and any other index, including the blank last item, give 3 by 4 months
                // with the list at the widest position.
                default:
                    sz.Width = 3;
                    sz.Height = 4;
                    p.X = mListPosX3;
                    break;
            }
            // Dimensions are set in columns by rows, so index 3 gives 2 by 3, which is six months.
            MocCalendar.CalendarDimensions = sz;    // カレンダー列行を設定
            // Mono's MonthCalendar does not resize itself to new dimensions; a new size makes it.
            MocCalendar.Size = Size.Empty;
            // The list positions suit Windows' month size; Mono's months are narrower, so there the
            // list sits beside the calendar at the calendar's own margin.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // The list starts one left margin past the calendar's right edge, so the gap to
                // the list matches the calendar's own margin.
                p.X = MocCalendar.Right + MocCalendar.Left;
            }

            // スケールファクター = DpiX / 96
            float scl;
            using (Form form = new Form()) using (Graphics g = form.CreateGraphics()) scl = g.DpiX / 96;

            // カレンダーサイズ設定
            Height = MocCalendar.Height + (int)(100 * scl + 0.5);
            sz2.Height = MocCalendar.Height;
            // The time and priority columns as SetMonthTable sets them, the saved group and title
            // widths and the 3 pixels SetTitleWidth leaves, then scaled.
            int x = DgvMonth.Columns[0].Width + DgvMonth.Columns[1].Width + appConfig.MyLayout.CalendarClmnSize.Group 
                + appConfig.MyLayout.CalendarClmnSize.Title + 3;
            // With the widths 80 and 40 and saved widths of 200 and 200, x is 523; at 96 DPI the
            // list is 523 pixels wide.
            sz2.Width = (int)(x * scl + 0.5);
            // The window reaches 30 pixels past the list, as SetTitleWidth measures it, so the list
            // shows the saved title width.
            Width = p.X + sz2.Width + 30;

            // One scroll click moves by as many months as are shown, for example 6 in the 2 by 3
            // layout.
            MocCalendar.ScrollChange = sz.Width * sz.Height;

            // リスト位置補正
            p.Y = (int)(p.Y * scl + 0.5);
            DgvMonth.Location = p;
            DgvMonth.Size = sz2;

            p.Y = 2;
            // The selected-day panel keeps the list's X, so it sits directly above the list.
            PnlSelectDay.Location = p;
            // カレンダー表示月数コンボボックスの内容を保存
            appConfig.MyData.CalendarDisplayIndex = cb.SelectedIndex;

            SetTitleWidth(DgvMonth);

        }

        //
        //　メモをクリックで、メモ欄にメモ表示
        //
        private void DgvMonth_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            ShowClickRow(e.RowIndex);
            // Turning TopMost on and then off brings the parent window to the front without
            // leaving it pinned on top.
            mParent.TopMost = true;
            mParent.TopMost = false;
        }

        private void ShowClickRow(int rowIdx)
        {
            // A negative row index comes from a click on the column header, which is ignored.
            if(rowIdx < 0)
            {
                return;
            }
            DataTable dt = mParent.myDatatable;
            DataGridView dgv = DgvMonth;

            // Every row except the last holds a memo; a click on the last, blank row falls through
            // to AddNewMemo.
            if (rowIdx < (dgv.Rows.Count - 1))
            {
                DataRow[] foundRows;
                string grp = dgv.Rows[rowIdx].Cells[2].Value.ToString();
                string ttl = dgv.Rows[rowIdx].Cells[3].Value.ToString();
                string filterStr;
                // Single quotes are doubled for the DataTable filter syntax, so a title O'Brien
                // becomes 'O''Brien'. If several memos share the same group and title, the first
                // one in table order is taken.
                filterStr = "分類 = '" + grp.Replace("'", "''") + "' and ﾀｲﾄﾙ = '" + ttl.Replace("'", "''") + "'";
                foundRows = dt.Select(filterStr);

                if (foundRows.Count() > 0)
                {
                    int index = dt.Rows.IndexOf(foundRows[0]);

                    //DataGridViewからエディット画面に対象データのインデックスを渡す
                    mParent.dataItemIndex = index;

                    if (dt.Rows[index]["ﾀｲﾄﾙ"]  != null)
                    {
                        string priority, group, title, content, attribute;
                        priority = dt.Rows[index]["★"].ToString();
                        group = dt.Rows[index]["分類"].ToString();
                        title =  dt.Rows[index]["ﾀｲﾄﾙ"].ToString();
                        content =dt.Rows[index]["本文"].ToString();
                        attribute =dt.Rows[index]["修飾"].ToString();

                        mParent.UpdateInputWindow(priority, group, title, content , attribute);

                        FrmMemoList frmML;
                        frmML = mParent.frmMemoList;
                        if (frmML != null)
                        {
                            // Row-enter events on the memo list are switched off while the list is
                            // rebuilt and switched back on after it.
                            frmML.SetRowEnterEvent(false);
                            frmML.UpdateMemoList();
                            frmML.SetRowEnterEvent(true);
                        }
                    }
                    else
                    {
                        mParent.UpdateInputWindow("", "", "", "","");
                    }
                    return;
                }
            }
            // Reached for the blank last row and also when no table row matches the clicked group
            // and title.
            AddNewMemo();
        }
        // 
        //  追加ボタンが押されたら
        //
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            AddNewMemo();
        }
        //
        //  指定日にて新規メモを登録
        //
        private void AddNewMemo()
        {
            string startDate = appConfig.MyData.CalendarDsgntDate;

            // The dialog is seeded with the designated date and opened at the calendar's top-left
            // corner.
            FrmTimeSet frmTimeSet = new FrmTimeSet(startDate);
            frmTimeSet.Left = this.Left;
            frmTimeSet.Top = this.Top;
            frmTimeSet.StartPosition = FormStartPosition.Manual;
            if (frmTimeSet.ShowDialog() == DialogResult.OK)
            {

                string stime = frmTimeSet.GetStartTime();
                float etime = frmTimeSet.GetTermTime();
                byte tmask = frmTimeSet.GetTimeFormat();

                // The date text, the start time from the dialog and ":00 " are joined into one
                // string; if that does not parse, the current time is used.
                stime = startDate + " " + stime + ":00 ";
                DateTime dt0, dt1;
                if (!(DateTime.TryParse(stime, out dt0)))
                {
                    dt0 = DateTime.Now;
                }
                string cmt = "";
                // etime is a duration in hours; a start of 18:50 with 1.5 gives an end of 20:20.
                if (etime > 0)
                {
                    //  「5 : 6月23日(火) 18:50 ～ 3月23日(金) 18:50」
                    dt1 = dt0.AddHours(etime);
                    string st0 = "";
                    string st1 = "";
                    // The dialog's format value is 1-based, so 1 gives the long date, 2 gives M/d,
                    // 3 the month-day pattern, 4 time only, and any other value the short date.
                    switch(tmask - 1)
                    {
                        case 0x00:
                            st0 = dt0.ToLongDateString() + " " + dt0.ToShortTimeString();
                            st1 = dt1.ToLongDateString() + " " + dt1.ToShortTimeString();
                            break;
                        case 0x01:
                            st0 = dt0.ToString("M/d") + " " + dt0.ToShortTimeString();
                            st1 = dt1.ToString("M/d") + " " + dt1.ToShortTimeString();
                            break;
                        case 0x02:
                            st0 = dt0.ToString("M") + " " + dt0.ToShortTimeString();
                            st1 = dt1.ToString("M") + " " + dt1.ToShortTimeString();
                            break;
                        case 0x03:
                            st0 = dt0.ToShortTimeString();
                            st1 = dt1.ToShortTimeString();
                            break;
                        default:
                            st0 = dt0.ToShortDateString() + " " + dt0.ToShortTimeString();
                            st1 = dt1.ToShortDateString() + " " + dt1.ToShortTimeString();
                            break;
                    }
                    cmt = "【" + st0 + " ～ " + st1 + "】" + "\r\n";
                }

                // The new memo starts with empty fields and, when a duration was given, a body
                // holding the bracketed time range.
                mParent.UpdateInputWindow("", "", "", cmt, "");

                // The parent receives the same joined date-time string, including its trailing
                // space.
                mParent.SetDateTime(stime);
                mParent.TopMost = true;
                mParent.TopMost = false;
            }

        }

        //
        //  サイズ変更時、ウィンドウサイズを保存
        //
        private void FrmCalendar_SizeChanged(object sender, System.EventArgs e)
        {
            Control c = (Control)sender;

            // Minimized and maximized sizes are not saved, so the stored size stays the normal
            // window size.
            if(WindowState == FormWindowState.Minimized)
            {
                return;
            }
            if(WindowState == FormWindowState.Maximized)
            {
                return;
            }

            int w = c.Width;
            int h = c.Height;

            if (appConfig == null)
            {
                return;
            }
            // SetTitleWidth reads this stored width rather than the current Width, so it has to be
            // saved first.
            appConfig.MyLayout.CalendarSize.width  = w;
            appConfig.MyLayout.CalendarSize.height = h;

            SetTitleWidth(DgvMonth);
        }

        //  
        //　ユーザーがメモリストの列幅変更に対応。
        //  メモの文字列途中で設定されるように
        private void DgvMonth_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The title width that SetTitleWidth fits to the window is not the user's own.
            if (mFittingTitle)
            {
                return;
            }

            if (appConfig != null)
            {

                // The width of group or title that the user dragged is saved so the next load
                // restores it.
                if (e.Column.Index == 2)
                {
                    // Column indexes 2 and 3 are group and title; the time and priority widths are
                    // fixed by SetMonthTable and are not saved.
                    appConfig.MyLayout.CalendarClmnSize.Group = dgv.Columns[2].Width;
                }

                if (e.Column.Index == 3)
                {
                    appConfig.MyLayout.CalendarClmnSize.Title = dgv.Columns[3].Width;
                }
            }
            // A changed column width alters the space left over, so the title column is refitted.
            SetTitleWidth(dgv);
        }

        // フォーム移動
        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);

            // As in the memo list, the normal position is kept, not a maximized one.
            if ((appConfig == null) || (this.WindowState == FormWindowState.Maximized))
            {
                return;
            }

            appConfig.MyLayout.CalendarLoc.xPnt = this.Location.X;
            appConfig.MyLayout.CalendarLoc.yPnt = this.Location.Y;
        }

        // 
        // リストの某項目の幅を、画面幅にあわせて設定する
        //
        private void SetTitleWidth(DataGridView dgv)
        {
            if (appConfig == null)
            {
                return;
            }
            // The stored width is used, so when called from CmbDisplayMonth_SelectedIndexChanged
            // the value comes from the preceding SizeChanged.
            int x = appConfig.MyLayout.CalendarSize.width;

            // With a width of 987 and the list at 434, the list becomes 523 pixels wide.
            dgv.Width = x - dgv.Location.X - 30;

            // 　形式、分類項目の表示幅を差っ引いたサイズ
            // Clamped to the minimum, as .NET Framework does and Mono does not.
            mFittingTitle = true;
            // Continuing the example, 523 - 80 - 40 - 200 - 3 = 200; a negative remainder is
            // raised to the column's minimum width.
            dgv.Columns[3].Width = Math.Max(dgv.Columns[3].MinimumWidth, dgv.Width
                - dgv.Columns[0].Width
                - dgv.Columns[1].Width
                - dgv.Columns[2].Width-3);
            mFittingTitle = false;

        }

        // 
        //  メニュー
        //　月間メモリストの　時間の列の背景色設定
        //
        private void TsmMonthBColorTime_Click(object sender, EventArgs e)
        {
            
        }

        // 
        //  メニュー
        //　月間メモリストの　★の列の背景色設定
        //
        private void TsmMonthBColorPriority_Click(object sender, EventArgs e)
        {
            
        }

        // 
        //  メニュー
        //　月間メモリストの　分類の列の背景色設定
        //
        private void TsmMonthBColorGroup_Click(object sender, EventArgs e)
        {
            
        }
        // 
        //  メニュー
        //　月間メモリストの　ﾀｲﾄﾙ列の背景色設定
        //
        private void TsmMonthBColorTitle_Click(object sender, EventArgs e)
        {
            
        }
        // 
        //  メニュ―
        //　月間メモリストの　背景色設定
        //
        private void TsmMonthBColorList_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            // The dialog opens on the saved list colour, which is stored as an HTML colour string.
            cd.Color = ColorTranslator.FromHtml(appConfig.MyData.CalendarBackColor.List);
            cd.AllowFullOpen = true;
            cd.SolidColorOnly = false;
            cd.CustomColors = new int[] {
                        0x33, 0x66, 0x99, 0xcc,
                        0x3300, 0x3333, 0x3366, 0x3399,
                        0x33cc, 0x6600, 0x6633, 0x6666,
                        0x6699, 0x66cc, 0x9900, 0x9933
                    };
            if (cd.ShowDialog() == DialogResult.OK)
            {
                // The chosen colour is both saved and applied at once, so SetBackColorList and the
                // next load show the same colour.
                appConfig.MyData.CalendarBackColor.List = ColorTranslator.ToHtml(cd.Color);
                DgvMonth.BackgroundColor = cd.Color;
            }
        }
        //
        //  メニュー
        //　月間メモリストのメニュー
        //　ｷﾞｬﾗﾘｰ（カレンダーウィンドウ中の空白）の色
        //
        private void TsmMonthBColorWindow_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = ColorTranslator.FromHtml(appConfig.MyData.CalendarBackColor.Window);
            cd.AllowFullOpen = true;
            cd.SolidColorOnly = false;
            cd.CustomColors = new int[] {
                        0x33, 0x66, 0x99, 0xcc,
                        0x3300, 0x3333, 0x3366, 0x3399,
                        0x33cc, 0x6600, 0x6633, 0x6666,
                        0x6699, 0x66cc, 0x9900, 0x9933
                    };
            if (cd.ShowDialog() == DialogResult.OK)
            {
                // Sets the window background behind the calendar and the list; it is saved in HTML
                // form like the list colour.
                appConfig.MyData.CalendarBackColor.Window = ColorTranslator.ToHtml(cd.Color);
                BackColor = cd.Color;
            }
        }
    }
}
