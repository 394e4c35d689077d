/*
 * Lists the memos held in the parent window's DataTable in a grid, and lets the user search them,
 * delete them, reorder them by cutting rows into a move dialog, and write the grid order back to
 * the table. Rows flow from frmParent.myDatatable into dgvMemoList through UpdateMemoList,
 * SetAllList and ShowFoundMemoList, and return through UpdateDataTable. The No. cell holds each
 * row's 1-based position when it was loaded, so CheckListChange detects a reorder by comparing
 * that cell with the row index. Window size, location, column widths, date format, wrap mode,
 * colors and keyword index are read from the shared static appConfig and written back as the user
 * changes them. RowEnter and ColumnWidthChanged are attached only in Shown, so the selection and
 * widths set during Load neither reach the parent's input window nor overwrite saved values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MyMemo
{
    public partial class FrmMemoList : Form
    {
        // 付箋位置
        private const int ListPntX = 13;
        /// <summary>
        /// Together with ListPntX, this is the grid's top-left corner that FrmMemoList_Load sets,
        /// replacing the position given in the designer.
        /// </summary>
        private const int ListPntY = 41;
        // 最小、最大、増分
        private const int MIN_CONTENT_WIDTH = 0;
        /// <summary>
        /// Range and step of the NumericUpDown built in SetMenuContentWidth, in pixels: from 0 to
        /// 3000 in steps of 10.
        /// </summary>
        private const int MAX_CONTENT_WIDTH = 3000;
        private const int INC_CONTENT_WIDTH = 10;

        /// <summary>
        /// The owning main window. Almost every data operation reads or writes its myDatatable,
        /// dataItemIndex or input window, so it is set in the constructor before any row is filled.
        /// </summary>
        private FrmMyMemo frmParent = null;
        // 共有変数
        private static AppConfig appConfig;

        /// <summary>
        /// Holds the rows cut by btnCut_Click until the move dialog closes and InsertMemoRows
        /// drains it. The same list instance is handed to FrmMoveMemo.
        /// </summary>
        private List<MoveData> mMoveBuffer;
        private int mSaveRowsCount = 0;  // 保存時の表示件数

        /// <summary>
        /// The move dialog while it is open. btnCut_Click will not open a second one until this one
        /// is disposed, which FrmMoveMemo_Closing does.
        /// </summary>
        private FrmMoveMemo _frmMoveMemo;
        /// <summary>
        /// The row index where cut rows are put back if the move dialog closes without OK.
        /// </summary>
        private int _prevMoveRow = 0;

        // 日付表示型
        const byte DATE_FORMAT_YMDTS = 0;
        /// <summary>
        /// Codes for the date column, mapped to .NET standard format strings in SetDateFormat.
        /// DATE_FORMAT_YMDTS and any unlisted code fall to the default case there.
        /// </summary>
        const byte DATE_FORMAT_YMDT = 1;
        const byte DATE_FORMAT_YMD = 2;
        const byte DATE_FORMAT_MD = 3;
        const byte DATE_FORMAT_TIME = 4;

        // リスト画面
        public FrmMemoList(FrmMyMemo parent)
        {
            // Set before InitializeComponent, whose autoscaling may raise SizeChanged under Mono.
            appConfig = CommonApp.appConfig;
            InitializeComponent();
            frmParent = parent;
            // The keyword box gets the cut/copy/paste menu whose items call the handlers near the
            // end of this class.
            txbKeyword.ContextMenuStrip = contextMenuStripKeyword;
            // Mono's TextBox shows its own menu where one is set instead of the ContextMenuStrip.
            txbKeyword.ContextMenu = null;

            mMoveBuffer = new List<MoveData>();
            // Reading the parent's table here means the parent must have created myDatatable
            // before it constructs this form.
            mSaveRowsCount = parent.myDatatable.Rows.Count;

            // Pairs with the IsProcessing check in btnAll_Click.
            this.ActivateProcessingDetection();
        }

        // リスト画面読込
        private void FrmMemoList_Load(object sender, EventArgs e)
        {
            // The saved window size and per-column widths are read first but applied only after
            // the rows are filled and the keyword box is set up.
            int width = appConfig.MyLayout.ListSize.width;       // list画面サイズ
            int height = appConfig.MyLayout.ListSize.height;       //         

            int w0 = appConfig.MyLayout.ListClmnSize.no;        // 各列幅
            int w1 = appConfig.MyLayout.ListClmnSize.upTime;    //
            int w2 = appConfig.MyLayout.ListClmnSize.priority;  //
            int w3 = appConfig.MyLayout.ListClmnSize.group;     //
            int w4 = appConfig.MyLayout.ListClmnSize.title;     //
            int w5 = appConfig.MyLayout.ListClmnSize.content;   //
            // DataGridView設定
            dgvMemoList.ReadOnly = true;                                                // 編集不可
            dgvMemoList.AllowUserToResizeRows = false;                                  // 最大行数を制限
            dgvMemoList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;        // 行単位選択可
            dgvMemoList.RowHeadersVisible = false;                                      // 行ヘッダの非表示
            dgvMemoList.AllowUserToAddRows = false;                                     // ユーザの行追加を不許可

            dgvMemoList.Location = new Point(ListPntX, ListPntY);        // 表示位置

            // Applies the saved date format code to the date column's cell style. The cells hold
            // DateTime values, so the format decides how they are shown.
            SetDateFormat(appConfig.MyData.ListDateFormat);
            // Fills the grid and selects the parent's current memo. RowEnter is not yet attached,
            // so this selection does not call back into the parent.
            UpdateMemoList();

            // These texts double as DataTable column names, because ShowFoundMemoList puts
            // cmbKeyword.Text into its filter, and their order matters because ListKeyIndex is
            // saved by position.
            cmbKeyword.Items.Add("更新日時");
            cmbKeyword.Items.Add("★");
            cmbKeyword.Items.Add("分類");
            cmbKeyword.Items.Add("ﾀｲﾄﾙ");
            cmbKeyword.Items.Add("本文");

            // Clamps the saved index into 0..4. For example, a saved 7 becomes 4 (本文) and -1
            // becomes 0. Setting SelectedIndex raises cmbKeyword_SelectedIndexChanged, which
            // stores the clamped value back.
            int keyIdx = appConfig.MyData.ListKeyIndex;
            if (keyIdx < 0)
            {
                keyIdx = 0;
            }
            else if (keyIdx >= cmbKeyword.Items.Count)
            {
                keyIdx = cmbKeyword.Items.Count - 1;
            }
            cmbKeyword.SelectedIndex = keyIdx;

            // Widths are applied by position, 0 to 5. The hidden attribute column keeps its
            // designer width. ColumnWidthChanged is not attached yet, so these assignments are not
            // saved back.
            dgvMemoList.Columns[0].Width = w0;          // 番号（No）
            dgvMemoList.Columns[1].Width = w1;          // 更新日時
            dgvMemoList.Columns[2].Width = w2;          // ★
            dgvMemoList.Columns[3].Width = w3;          // 分類
            dgvMemoList.Columns[4].Width = w4;          // ﾀｲﾄﾙ
            dgvMemoList.Columns[5].Width = w5;          // 本文

            // Setting the size raises FrmMemoList_SizeChanged, which stores these same values and
            // reapplies the content column width.
            this.Width = width;
            this.Height = height;

            SetContentWrapMode(appConfig.MyData.ListContentWrap);

            // Keeps every visible header on one line, even when the content column wraps its
            // cells.
            dgvMemoList.Columns["clmNo"].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            dgvMemoList.Columns["clmDateTime"].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            dgvMemoList.Columns["clmPriority"].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            dgvMemoList.Columns["clmGroup"].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            dgvMemoList.Columns["clmTitle"].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            dgvMemoList.Columns["clmContent"].HeaderCell.Style.WrapMode = DataGridViewTriState.False;

            dgvMemoList.ContextMenuStrip = contextMenuStripList;
            // Mono sorts a header click with its own comparison and raises no SortCompare; there the
            // columns are sorted in dgvMemoList_ColumnHeaderMouseClick.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Programmatic mode is also the flag that dgvMemoList_ColumnHeaderMouseClick
                // tests. On other runtimes the columns keep their mode, and that handler returns
                // at once.
                foreach (DataGridViewColumn column in dgvMemoList.Columns) column.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            SetContentWidth(appConfig.MyLayout.ListClmnSize.content);

            // Colors are stored as HTML color strings. The number and date columns are colored
            // here, and the other four columns by SetCellBackColor.
            dgvMemoList.Columns["clmNo"].DefaultCellStyle.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.no);
            dgvMemoList.Columns["clmDateTime"].DefaultCellStyle.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.time);
            // 15 sets all four mask bits, so priority, group, title and content are all recolored.
            SetCellBackColor(15);

            tsProgressBar.Visible = false;
        }

        // 文字色設定
        public void SetCellBackColor(Byte msk)
        {
            // Each bit of msk selects one column: 1 priority, 2 group, 4 title, 8 content. For
            // example, msk 6 recolors only group and title and leaves the others as they are.
            if ((msk & 1) > 0)
            {
                dgvMemoList.Columns["clmPriority"].DefaultCellStyle.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.priority);
            }
            if ((msk & 2) > 0)
            {
                dgvMemoList.Columns["clmGroup"].DefaultCellStyle.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.group);
            }
            if ((msk & 4) > 0)
            {
                dgvMemoList.Columns["clmTitle"].DefaultCellStyle.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.title);
            }
            if ((msk & 8) > 0)
            {
                dgvMemoList.Columns["clmContent"].DefaultCellStyle.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.content);
            }
        }

        // メニュー表示形式変更
        private void TSMenuItemDateFormat_Click(object sender, EventArgs e)
        {
        }

        // 表示形式
        public void SetDateFormat(Byte format)
        {
            // "g" is short date with short time, "d" is short date, "M" is the month/day pattern,
            // "t" is short time, and the default "G" is short date with long time, which includes
            // seconds. Columns[1] in the default case is the same column as clmDateTime.
            switch (format)
            {
                case DATE_FORMAT_YMDT: // y/m/d h:m
                    this.dgvMemoList.Columns["clmDateTime"].DefaultCellStyle.Format = "g";
                    break;
                case DATE_FORMAT_YMD: // y/m/d
                    this.dgvMemoList.Columns["clmDateTime"].DefaultCellStyle.Format = "d";
                    break;
                case DATE_FORMAT_MD: // m/d
                    this.dgvMemoList.Columns["clmDateTime"].DefaultCellStyle.Format = "M"; // m/dで表示される
                    break;
                case DATE_FORMAT_TIME: // h:m
                    this.dgvMemoList.Columns["clmDateTime"].DefaultCellStyle.Format = "t";
                    break;
                default:
                    this.dgvMemoList.Columns[1].DefaultCellStyle.Format = "G";
                    break;
            }
        }

        // 本文列幅ダイアログ表示
        private void SetMenuContentWidth()
        {
            // Builds a NumericUpDown inside a ToolStripControlHost whose changes go through
            // TSContentWidth_ValueChanged to appConfig and the content column.
            NumericUpDown nmrContentWidth = new NumericUpDown();

            ToolStripControlHost toolStripNmrContentWidth = new ToolStripControlHost(nmrContentWidth);
            toolStripNmrContentWidth.Font = new Font("Arial", 11);

            // 本文列幅の最小、最大、増分
            nmrContentWidth.Minimum = MIN_CONTENT_WIDTH;
            nmrContentWidth.Maximum = MAX_CONTENT_WIDTH;
            nmrContentWidth.Increment = INC_CONTENT_WIDTH;

            // データの変更値を反映
            nmrContentWidth.ValueChanged += new System.EventHandler(TSContentWidth_ValueChanged);

            // A negative saved width is raised to the minimum before it is put into the control.
            int width = appConfig.MyLayout.ListClmnSize.content;
            if (width < MIN_CONTENT_WIDTH)
            {
                width = MIN_CONTENT_WIDTH;
            }

            // The value is first stepped one away from the target and then set to the target, so
            // the final assignment is always a real change and ValueChanged fires. For example,
            // with width 680 the control goes to 681 and then 680, firing twice and ending at 680.
            // At 3000 or above, the step goes down instead, so the first value stays within
            // Maximum.
            if (width < MAX_CONTENT_WIDTH)
            {
                //プログラムから+1する
                nmrContentWidth.Value = width + 1;
            }
            else
            {
                //プログラムから-1する
                nmrContentWidth.Value = width - 1;
            }

            nmrContentWidth.Value = width;
        }

        //本文列幅の値が変更された
        private void TSContentWidth_ValueChanged(object sender, EventArgs e)
        {
            // The sender is the NumericUpDown; its decimal value is truncated to int, saved as the
            // content width, and applied to the column.
            NumericUpDown nmrContentWidth = (NumericUpDown)sender;
            appConfig.MyLayout.ListClmnSize.content = (int)nmrContentWidth.Value;

            SetContentWidth(appConfig.MyLayout.ListClmnSize.content);
        }

        // ListView編集
        private void TSMenuItemWrapContent_Click(object sender, EventArgs e)
        {
        }

        // 本文折り返し表示
        public void SetContentWrapMode(bool wrap)
        {
            // AllCells grows every row to fit its wrapped content. DisplayedCells sizes only the
            // rows on screen, which keeps unwrapped lists cheap to lay out.
            if (wrap)
            {
                dgvMemoList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dgvMemoList.Columns["clmContent"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            else
            {
                this.dgvMemoList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                this.dgvMemoList.Columns["clmContent"].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            }
        }

        // フォント設定
        public void SetFont(Font font)
        {
            // Only the grid's font changes; the keyword controls and status bar keep their own.
            dgvMemoList.Font = font;
        }

        // リスト画面が表示された
        private void FrmMemoList_Shown(object sender, EventArgs e)
        {
            // Attached here rather than in the designer so that Load's row selection and width
            // assignments don't trigger them. Later detach/attach goes through SetRowEnterEvent,
            // and callers always pair false with true.
            dgvMemoList.RowEnter += new DataGridViewCellEventHandler(dgvMemoList_RowEnter);
            dgvMemoList.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgvMemoList_ColumnWidthChanged);
        }

        /// <summary>
        /// リスト画面メモ更新
        /// </summary>
        public void UpdateMemoList()
        {
            int i;  // 一時記憶時カウンタ
            string time;
            DataTable dataTable;
            DataGridViewRow dr;              // createしたrowを一時記憶
            DataGridView dataGridView = dgvMemoList;
            dataTable = frmParent.myDatatable;

            // The grid is rebuilt from scratch with one row for each table row.
            int iMax = dataTable.Rows.Count;

            // 更新前の行を削除する
            while (dataGridView.Rows.Count > 0)
            {
                // Clears the grid before the refill. btnAll_Click detaches RowEnter around this
                // call so that the passing row changes don't reach the parent.
                dataGridView.Rows.RemoveAt(0);
            }

            // Table row i becomes grid row i with No. i+1, the numbering CheckListChange later
            // compares against. ItemArray positions 0 to 5 map to date, priority, group, title,
            // content and attribute.
            for (i = 0; i < iMax; i++)
            {
                dataGridView.Rows.Add();

                dr = dataGridView.Rows[i];
                //  No.
                dr.Cells[0].Value = (i + 1).ToString();
                // Date Time
                time = dataTable.Rows[i].ItemArray[0].ToString();
                DateTime dt;
                // Text that doesn't parse as a date shows the current time instead; an empty
                // string, for example, gives DateTime.Now. The cell holds a DateTime, so the
                // column format applies and SortCompare compares it as a date.
                dr.Cells[1].Value = DateTime.TryParse(time, out dt) ? dt : DateTime.Now;
                // Priority
                dr.Cells[2].Value = dataTable.Rows[i].ItemArray[1];
                // Group
                dr.Cells[3].Value = dataTable.Rows[i].ItemArray[2];
                // Title
                dr.Cells[4].Value = dataTable.Rows[i].ItemArray[3];
                // Content
                dr.Cells[5].Value = dataTable.Rows[i].ItemArray[4];
                // Attribute
                dr.Cells[6].Value = dataTable.Rows[i].ItemArray[5];
            }

            // Reselects the parent's current memo, but only when rows exist and dataItemIndex is a
            // valid row index.
            int idx = frmParent.dataItemIndex;
            int len = dataGridView.Rows.Count;
            if ((iMax > 0) && (idx > -1) && (idx < len))
            {
                // Deselects whichever row the refill left selected before the target row is
                // selected.
                dataGridView.CurrentRow.Selected = false;
                dataGridView.Rows[idx].Selected = true;
                dataGridView.CurrentCell = dataGridView[0, idx];

                SetNoStatusBar(frmParent.dataItemIndex, dataGridView.Rows.Count, dataGridView);

                // Scrolls so the selected memo is the top visible row.
                dataGridView.FirstDisplayedScrollingRowIndex = idx;
            }
        }

        /// <summary>
        /// リスト画面メモ更新
        /// </summary>
        public void SetAllList()
        {
            // Fills the grid the same way as UpdateMemoList but leaves selection and status bar
            // alone.
            int i;  // 一時記憶時カウンタ
            string time;
            DataTable dataTable;
            DataGridViewRow dr;              // createしたrowを一時記憶
            DataGridView dataGridView = dgvMemoList;
            dataTable = frmParent.myDatatable;

            int iMax = dataTable.Rows.Count;
            int iMin = dataGridView.Rows.Count;
            // Skips the rebuild when the grid already has as many rows as the table, for example
            // after a full listing.
            if (iMax == iMin)
            {
                return;
            }

            while (dataGridView.Rows.Count > 0)
            {
                dataGridView.Rows.RemoveAt(0);
            }

            for (i = 0; i < iMax; i++)
            {
                dataGridView.Rows.Add();

                dr = dataGridView.Rows[i];
                //  No.
                dr.Cells[0].Value = (i + 1).ToString();
                // Date Time
                time = dataTable.Rows[i].ItemArray[0].ToString();
                DateTime dt;
                dr.Cells[1].Value = DateTime.TryParse(time, out dt) ? dt : DateTime.Now;
                // Priority
                dr.Cells[2].Value = dataTable.Rows[i].ItemArray[1];
                // Group
                dr.Cells[3].Value = dataTable.Rows[i].ItemArray[2];
                // Title
                dr.Cells[4].Value = dataTable.Rows[i].ItemArray[3];
                // Content
                dr.Cells[5].Value = dataTable.Rows[i].ItemArray[4];
                // Attribute
                dr.Cells[6].Value = dataTable.Rows[i].ItemArray[5];
            }
        }

        // ステータスバーNO表示
        private void SetNoStatusBar(int idx, int showcnt, DataGridView dgv)
        {
            // A number is shown only for idx below showcnt, the number of rows.
            if (idx < showcnt)
            {
                // Shows the No. cell of row idx, which after a search or a reorder can differ from
                // idx+1. For example, idx 2 with showcnt 5 shows "番号：" followed by row 2's No.
                tsStatusLabelNo.Text = "番号：" + dgv.Rows[idx].Cells[0].Value.ToString();
            }
            else
            {
                tsStatusLabelNo.Text = "番号：";
            }
        }

        /// <summary>
        /// リスト画面メモ更新
        /// </summary>
        public void UpdateDataTable()
        {
            // Writes the grid's current row order back into the parent's table, replacing all of
            // its rows.
            int i;  // 一時記憶時カウンタ
            DataTable dataTable;

            dataTable = frmParent.myDatatable;
            DataGridView dataGridView = dgvMemoList;

            // Stops when the grid shows fewer rows than the table, as after a search or while rows
            // sit in the move buffer, because rewriting the table then would drop the rows not
            // shown.
            if (dataGridView.Rows.Count < dataTable.Rows.Count)
            {
                return;     // 表示件数較少で処理を中止する
            }
            // tableをwipe outする
            while (dataTable.Rows.Count > 0)
            {
                // Empties the table; it is refilled from the grid in the loop below.
                dataTable.Rows.RemoveAt(0);
            }

            int iMax = dataGridView.Rows.Count;
            // 全メモの新データをtableに転記する
            for (i = 0; i < iMax; i++)
            {
                // Each grid row is copied into a new table row by column name, as strings; the
                // date is written with DateTime.ToString in the current culture. The No. cells are
                // renumbered, so CheckListChange returns 0 afterwards.
                dataTable.Rows.Add();
                // No.クリア
                dataGridView.Rows[i].Cells[0].Value = (i + 1).ToString();
                // Date Time
                dataTable.Rows[i]["更新日時"] = dataGridView.Rows[i].Cells[1].Value.ToString();
                // Priority
                dataTable.Rows[i]["★"] = dataGridView.Rows[i].Cells[2].Value.ToString();
                // Group
                dataTable.Rows[i]["分類"] = dataGridView.Rows[i].Cells[3].Value.ToString();
                // Title
                dataTable.Rows[i]["ﾀｲﾄﾙ"] = dataGridView.Rows[i].Cells[4].Value.ToString();
                // Content
                dataTable.Rows[i]["本文"] = dataGridView.Rows[i].Cells[5].Value.ToString();
                // Attribute
                dataTable.Rows[i]["修飾"] = dataGridView.Rows[i].Cells[6].Value.ToString();
            }
            // With autosave off, the parent is told the file now has unsaved changes.
            if (!appConfig.MyData.SaveMode.AutoSave)
            {
                frmParent.SetFileSaved(false);
            }
        }

        // 行更新リスト画面イベントの有無
        public void SetRowEnterEvent(bool enable)
        {
            // Removing with a new delegate works because delegates for the same method and target
            // compare equal. An attach that isn't paired with an earlier detach would add a second
            // handler, so callers always detach first.
            if (enable)
            {
                dgvMemoList.RowEnter += new DataGridViewCellEventHandler(dgvMemoList_RowEnter);
            }
            else
            {
                dgvMemoList.RowEnter -= new DataGridViewCellEventHandler(dgvMemoList_RowEnter);
            }
        }

        /// <summary>
        /// リスト画面メモ行更新
        /// </summary>
        public void UpdateMemoListRow(int idx)
        {
            // Refreshes cells 1 to 6 of grid row idx from table row idx and leaves the No. cell
            // untouched, so the grid and table rows are expected to line up by index, as after a
            // full listing.
            string time;
            DataTable dataTable;
            DataGridView dataGridView = dgvMemoList;

            dataTable = frmParent.myDatatable;
            int iMax = dataTable.Rows.Count;

            if (idx < iMax)
            {
                // Date Time
                time = dataTable.Rows[idx].ItemArray[0].ToString();
                DateTime dt;
                dataGridView.Rows[idx].Cells[1].Value = DateTime.TryParse(time, out dt) ? dt : DateTime.Now;
                // Priority
                dataGridView.Rows[idx].Cells[2].Value = dataTable.Rows[idx].ItemArray[1];
                // Group
                dataGridView.Rows[idx].Cells[3].Value = dataTable.Rows[idx].ItemArray[2];
                // Title
                dataGridView.Rows[idx].Cells[4].Value = dataTable.Rows[idx].ItemArray[3];
                // Content
                dataGridView.Rows[idx].Cells[5].Value = dataTable.Rows[idx].ItemArray[4];
                // Attribute
                dataGridView.Rows[idx].Cells[6].Value = dataTable.Rows[idx].ItemArray[5];
            }

            // Moves the current row to idx when it isn't there already, through
            // UpdateMemoListSelectRow.
            if (dataGridView.CurrentRow.Index != idx)
            {
                UpdateMemoListSelectRow(dataGridView.CurrentRow.Index, idx);
            }
        }

        /// <summary>
        /// リスト画面選択行更新
        /// </summary>
        public void UpdateMemoListSelectRow(int crt, int nxt)
        {
            // Does nothing if crt is out of range. Otherwise crt is deselected, unless it equals
            // nxt, and the current cell moves to column 0 of nxt. Under FullRowSelect that selects
            // the row and, if attached, raises RowEnter.
            int count = dgvMemoList.Rows.Count;

            if (crt < 0 || crt >= count)
            {
                return;
            }
            if (crt != nxt)
            {
                dgvMemoList.Rows[crt].Selected = false;
            }
            if (nxt < 0 || nxt >= count)
            {
                return;
            }
            dgvMemoList.CurrentCell = dgvMemoList[0, nxt];
        }

        // キーワードで見つけた行を表示
        private void ShowFoundMemoList()
        {
            int i, iMax;
            string kw = cmbKeyword.Text;
            string kwtxt = txbKeyword.Text;
            DataGridView dataGridView = dgvMemoList;
            DataTable dataTable = frmParent.myDatatable;

            // Spaces are removed from the search text before matching, so "a b" searches for "ab".
            kwtxt = kwtxt.Replace(" ", "");
            // Builds a DataTable.Select filter from the chosen column name in brackets and a LIKE
            // pattern with wildcards on both sides. For example, column 分類 with text "a b" gives
            // "[分類] LIKE '%ab%'".
            kwtxt = "[" + kw + "] LIKE '%" + EscapeLikeValue(kwtxt) + "%'";
            DataRow[] dr = dataTable.Select(kwtxt);
            iMax = dr.Length;

            // With no match, a message is shown and the grid keeps its current rows.
            if (iMax < 1)
            {
                MessageBox.Show("メモを見つけることができませんでした。");
                return;
            }
            // RowEnter is detached during the rebuild so the passing row changes don't reach the
            // parent.
            SetRowEnterEvent(false);
            // 更新前の行を削除する
            while (dataGridView.Rows.Count > 0)
            {
                dataGridView.Rows.RemoveAt(0);
            }

            // Matches are numbered 1..n by their position in the result, not by their position in
            // the table; CheckListChange sees this list as incomplete whenever it is shorter than
            // the table.
            for (i = 0; i < iMax; i++)
            {
                dataGridView.Rows.Add();

                // No.
                dataGridView.Rows[i].Cells[0].Value = (i + 1).ToString();
                // Date Time
                DateTime dt;
                dataGridView.Rows[i].Cells[1].Value = DateTime.TryParse(dr[i]["更新日時"].ToString(), out dt) ? dt : DateTime.Now;
                // Priority
                dataGridView.Rows[i].Cells[2].Value = dr[i]["★"].ToString();
                // Group
                dataGridView.Rows[i].Cells[3].Value = dr[i]["分類"].ToString();
                // Title
                dataGridView.Rows[i].Cells[4].Value = dr[i]["ﾀｲﾄﾙ"].ToString();
                // Content
                dataGridView.Rows[i].Cells[5].Value = dr[i]["本文"].ToString();
                // Attribute
                dataGridView.Rows[i].Cells[6].Value = dr[i]["修飾"].ToString();
            }
            SetRowEnterEvent(true);
            // Shows the first match in the parent's input window; iMax is at least 1 here, so row
            // 0 exists.
            frmParent.UpdateInputWindow(dataGridView.Rows[0].Cells[2].Value.ToString(), dataGridView.Rows[0].Cells[3].Value.ToString(), dataGridView.Rows[0].Cells[4].Value.ToString(), dataGridView.Rows[0].Cells[5].Value.ToString(), dataGridView.Rows[0].Cells[6].Value.ToString());
        }

        // LIKE検索用に特殊文字をエスケープする
        private static string EscapeLikeValue(string value)
        {
            // Wraps [, ], % and * in brackets so DataTable LIKE treats them as literal characters,
            // and doubles a single quote so it stays inside the quoted literal. For example,
            // "50%'s" becomes "50[%]''s".
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        // 選択メモを削除
        private void btnDel_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dgvMemoList;
            // The second button, Cancel, is the default, so pressing Enter does not delete
            // anything.
            if (MessageBox.Show("選択されたメモを削除します。よろしいですか。", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            // 先に選択行に影響を及ぼしそうなrowを削除する。
            foreach (DataGridViewRow dr in dgv.SelectedRows)
            {
                // Each selected row leaves the grid, and the parent removes the matching table
                // entry, identified by that row's group and title text.
                dgv.Rows.Remove(dr);
                frmParent.RemoveDataTable(dr.Cells[3].Value.ToString(), dr.Cells[4].Value.ToString());
            }

            // Whatever row is still selected after the removal fills the parent's input window;
            // with none, the window is blanked.
            var row = dgv.SelectedRows;
            if (row.Count > 0)
            {
                frmParent.UpdateInputWindow(row[0].Cells[2].Value.ToString(), row[0].Cells[3].Value.ToString(), row[0].Cells[4].Value.ToString(), row[0].Cells[5].Value.ToString(), row[0].Cells[6].Value.ToString());
            }
            else
            {
                frmParent.UpdateInputWindow("", "", "", "", "");
            }

            // The parent's group list and, if open, the calendar's month table are refreshed after
            // the deletion.
            frmParent.UpdateGroupList();
            if (frmParent.frmCalendar != null)
            {
                frmParent.frmCalendar.SetMonthTable();
            }

            // Renumbers the remaining rows 1..n, so a delete alone does not count as a reorder in
            // CheckListChange.
            int imax = dgv.Rows.Count;
            // 全表示メモのNo.を修正する。
            for (int i = 0; i < imax; i++)
            {
                dgv.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
            // With no current row, imax is passed so the status bar shows an empty number.
            SetNoStatusBar(dgv.CurrentRow == null ? imax : dgv.CurrentRow.Index, imax, dgv);
            if (!appConfig.MyData.SaveMode.AutoSave)
            {
                frmParent.SetFileSaved(false);
            }
        }

        // リスト画面閉じられた時の処理
        private void FrmMemoList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The user is asked only when the order has changed (result 1); an incomplete list
            // (result 2) or an unchanged one closes without asking.
            if (CheckListChange() == 1)
            {
                if (MessageBox.Show("リストの順序が変更されています。順序を更新しますか。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    UpdateDataTable();
                }
                // SetSaveItemIndex runs whether the user answered yes or no.
                frmParent.SetSaveItemIndex();
            }
        }

        // 行移動リスト画面
        private void dgvMemoList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            UpdateRowEnter(e.RowIndex);
        }

        // リスト画面行更新
        private void UpdateRowEnter(int idx)
        {
            // A null priority cell is taken as an empty row and blanks the input window; otherwise
            // cells 2 to 6 go to the parent as strings.
            if (dgvMemoList[2, idx].Value != null)
            {
                frmParent.UpdateInputWindow(dgvMemoList[2, idx].Value.ToString(), dgvMemoList[3, idx].Value.ToString(), dgvMemoList[4, idx].Value.ToString(), dgvMemoList[5, idx].Value.ToString(), dgvMemoList[6, idx].Value.ToString());
            }
            else
            {
                frmParent.UpdateInputWindow("", "", "", "", "");
            }
            SetNoStatusBar(idx, dgvMemoList.Rows.Count, dgvMemoList);
        }

        // メモ検索
        private void btnFind_Click(object sender, EventArgs e)
        {
            ShowFoundMemoList();
        }

        // 順序を更新
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            byte result;
            // 1 asks and then writes the order back, 2 explains that a full listing is needed
            // first, and 0 does nothing.
            result = CheckListChange();
            if (result == 1)
            {
                if (MessageBox.Show("メモ登録順を更新します。よろしいですか。\nはい：更新する、いいえ：何もしない", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    UpdateDataTable();
                }
            }
            else if (result == 2)
            {
                MessageBox.Show("表示しているメモ数が登録メモ数より少ないため更新できません。\n全表示後、実行してください。");
            }
        }

        // 全表示
        private void btnAll_Click(object sender, EventArgs e)
        {
            if (this.IsProcessing())
            {
                return;
            }

            // A grid with no current row, such as an empty one, is left as it is.
            if (dgvMemoList.CurrentRow == null)
            {
                return;
            }

            // Rebuilds with RowEnter detached and then calls UpdateRowEnter by hand, because no
            // RowEnter event reached the parent during the rebuild.
            SetRowEnterEvent(false);
            UpdateMemoList();
            SetRowEnterEvent(true);
            if (dgvMemoList.CurrentRow.Index < dgvMemoList.Rows.Count)
            {
                UpdateRowEnter(dgvMemoList.CurrentRow.Index);
            }
        }

        // 更新確認
        private byte CheckListChange()
        {
            DataGridView dgv = dgvMemoList;
            int dgvCnt = dgv.Rows.Count;
            DataTable dt = frmParent.myDatatable;
            // Fewer grid rows than table rows (a search result, or rows held in the move buffer)
            // returns 2. Otherwise the first row whose No. differs from its position returns 1;
            // for example, rows numbered "1","3","2" give 1 at i=1.
            if (dgvCnt < dt.Rows.Count)
            {
                return 2;   // 表示中はリスト不完全
            }
            for (int i = 0; i < dgvCnt; i++)
            {
                if ((i + 1).ToString() != (string)dgv.Rows[i].Cells[0].Value)
                {
                    return 1;   // 順序変更
                }
            }
            return 0;
        }

        // ソート
        private void dgvMemoList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // The No. and priority columns compare as integers, with unparsable text counting as
            // 0, so "10" sorts after "9" rather than before it as text would.
            int column = e.Column.HeaderCell.ColumnIndex;
            string s1 = e.CellValue1 == null ? "" : e.CellValue1.ToString();
            string s2 = e.CellValue2 == null ? "" : e.CellValue2.ToString();
            if (column == 0 || column == 2)
            {
                // 番号★の大小比較は数値で行う
                int i1 = 0, i2 = 0;
                int.TryParse(s1, out i1);
                int.TryParse(s2, out i2);
                e.SortResult = i1 - i2;
            }
            else
            {
                // 更新日時は日時で、残りは文字の順序で比較する
                e.SortResult = (e.CellValue1 is DateTime d1 && e.CellValue2 is DateTime d2) ? d1.CompareTo(d2) : string.CompareOrdinal(s1, s2);
            }
            // Marking the event handled makes the grid use SortResult instead of its own
            // comparison. Any sort reorders rows without renumbering, so CheckListChange then
            // reports a reorder.
            e.Handled = true;
        }

        // 列ヘッダのクリック：Mono では SortCompare の規則で昇順、降順に並べ替える
        private void dgvMemoList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = dgvMemoList.Columns[e.ColumnIndex];
            // Only columns switched to Programmatic in Load (Mono) are sorted here.
            if (column.SortMode != DataGridViewColumnSortMode.Programmatic) return;
            // An ascending glyph switches to descending; any other state gives ascending.
            SortOrder order = column.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            dgvMemoList.Sort(Comparer<DataGridViewRow>.Create((row1, row2) =>
            {
                // Each comparison goes through dgvMemoList_SortCompare, so Mono sorts by the same
                // rules. The result is negated for descending order.
                DataGridViewSortCompareEventArgs args = new DataGridViewSortCompareEventArgs(column, row1.Cells[column.Index].Value, row2.Cells[column.Index].Value, row1.Index, row2.Index);
                dgvMemoList_SortCompare(dgvMemoList, args);
                return order == SortOrder.Ascending ? args.SortResult : -args.SortResult;
            }));
            // Clears every glyph and then marks only the clicked column.
            foreach (DataGridViewColumn other in dgvMemoList.Columns) other.HeaderCell.SortGlyphDirection = SortOrder.None;
            column.HeaderCell.SortGlyphDirection = order;
        }

        // 画面のサイズが変更された
        private void FrmMemoList_SizeChanged(object sender, EventArgs e)
        {
            Control list = (Control)sender;
            // Mono raises SizeChanged inside InitializeComponent, before the window exists; the
            // designer's size is not stored over the saved one.
            if (!this.IsHandleCreated)
            {
                return;
            }
            // Minimized and maximized states return before saving, so the stored size stays the
            // last normal window size.
            if (this.WindowState == FormWindowState.Minimized)
            {
                return;
            }

            if (this.WindowState == FormWindowState.Maximized)
            {
                // 最大化されたので、フォームサイズは更新しない
                return;
            }

            // The sender is the form, so its outer size is what gets saved.
            int width = list.Width;
            int height = list.Height;

            // 設定に保存
            appConfig.MyLayout.ListSize.width = width;
            appConfig.MyLayout.ListSize.height = height;

            // ScrollBarサイズ調整
            SetContentWidth(appConfig.MyLayout.ListClmnSize.content);
        }

        // 本文のサイズ変更
        public void SetContentWidth(int width)
        {
            // Sets the width of the content column, index 5, directly; the value is not stored in
            // appConfig here.
            dgvMemoList.Columns[5].Width = width;
        }

        // コンテキストメニューのショートカットキー
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A key that ProcessContextMenuKey reports as handled stops here; otherwise normal
            // command-key processing runs.
            return this.ProcessContextMenuKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        // フォーム移動
        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);

            if (this.WindowState == FormWindowState.Maximized)
            {
                return;
            }

            // The location is saved on every move unless the window is maximized.
            appConfig.MyLayout.ListLoc.xPnt = this.Location.X;
            appConfig.MyLayout.ListLoc.yPnt = this.Location.Y;
        }

        // 列幅をドラッグで変更した
        private void dgvMemoList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Saves the widths of columns 0 to 4. Assigning the content column its saved width at
            // the end raises this event again only if that width differs; the second pass assigns
            // the same value, so it doesn't repeat.
            DataGridView dgv = (DataGridView)sender;

            // グリッド各行の幅を取得して、パラメータに記憶させる。
            int w0 = dgv.Columns[0].Width;
            int w1 = dgv.Columns[1].Width;
            int w2 = dgv.Columns[2].Width;
            int w3 = dgv.Columns[3].Width;
            int w4 = dgv.Columns[4].Width;

            if (appConfig != null)
            {
                if (dgv.Columns[0].Name != "")
                {
                    appConfig.MyLayout.ListClmnSize.no = w0;          // No.
                }
                if (dgv.Columns[1].Name != "")
                {
                    appConfig.MyLayout.ListClmnSize.upTime = w1;      // date
                }
                if (dgv.Columns[2].Name != "")
                {
                    appConfig.MyLayout.ListClmnSize.priority = w2;    // ★
                }
                if (dgv.Columns[3].Name != "")
                {
                    appConfig.MyLayout.ListClmnSize.group = w3;       // 分類
                }
                if (dgv.Columns[4].Name != "")
                {
                    appConfig.MyLayout.ListClmnSize.title = w4;       // ﾀｲﾄﾙ
                }
            }
            // Dragging the content column doesn't stick: it is set back to the saved content
            // width, which changes only through TSContentWidth_ValueChanged.
            dgvMemoList.Columns[5].Width = appConfig.MyLayout.ListClmnSize.content;
        }

        // 「元に戻す」メニューが押された
        private void UndoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Undo runs only when the box has something to undo.
            if (txbKeyword.CanUndo)
            {
                txbKeyword.Undo();
            }
        }

        // 切り取り
        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txbKeyword.Cut();
        }

        // コピー
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txbKeyword.Copy();
        }

        // 貼り付け
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txbKeyword.Paste();
        }

        // 削除
        private void DelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clear empties the whole keyword box, not just the selected text.
            txbKeyword.Clear();
        }

        // すべて選択
        private void SelectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txbKeyword.SelectAll();
        }

        // セルがダブルクリックされた
        private void dgvMemoList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // 両メモをメインとする
            frmParent.TopMost = true;
            // Turning TopMost on and straight off brings the parent window to the front without
            // leaving it on top of other windows.
            frmParent.TopMost = false;
        }

        // 切り取りメニュー
        private void btnCut_Click(object sender, EventArgs e)
        {
            // 移動ダイアログがオープン中の場合は抜ける
            if (_frmMoveMemo != null && !_frmMoveMemo.IsDisposed)
            {
                return;
            }

            DataGridView dgv = dgvMemoList;
            // _prevMoveRow starts at the row count and drops to the smallest selected index. For
            // example, selecting rows 4 and 2 of 6 leaves it at 2.
            _prevMoveRow = dgv.Rows.Count;
            if (dgv.Rows.Count < 1)
            {
                MessageBox.Show("切り取りするメモがありません。");
                return;
            }

            // Each selected row is copied into a MoveData, put at the front of the buffer and
            // removed from the grid, so the buffer holds the rows in reverse of the order
            // SelectedRows enumerates them.
            foreach (DataGridViewRow dr in dgv.SelectedRows)
            {
                // _prevMoveRow ends up as the index of the first selected row. A cancelled move puts
                // the rows back there.
                if (dr.Index < _prevMoveRow)
                {
                    _prevMoveRow = dr.Index;
                }
                MoveData moveBuf = new MoveData();
                moveBuf.No = dgv.Rows[dr.Index].Cells[0].Value.ToString();
                DateTime dt;
                // The time is parsed again from the cell's text; text that doesn't parse gives the
                // current time.
                moveBuf.Time = DateTime.TryParse(dgv.Rows[dr.Index].Cells[1].Value.ToString(), out dt) ? dt : DateTime.Now;
                moveBuf.Priority = dgv.Rows[dr.Index].Cells[2].Value.ToString();
                moveBuf.Group = dgv.Rows[dr.Index].Cells[3].Value.ToString();
                moveBuf.Title = dgv.Rows[dr.Index].Cells[4].Value.ToString();
                moveBuf.Content = dgv.Rows[dr.Index].Cells[5].Value.ToString();
                moveBuf.Attribute = dgv.Rows[dr.Index].Cells[6].Value.ToString();
                mMoveBuffer.Insert(0, moveBuf);
                dgv.Rows.Remove(dr);
            }

            // The dialog shares mMoveBuffer, opens at the parent's top-left corner, and reinserts
            // the rows through FrmMoveMemo_Closing however it closes.
            FrmMoveMemo dlg = new FrmMoveMemo(mMoveBuffer);
            _frmMoveMemo = dlg;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Left = frmParent.Left;
            dlg.Top = frmParent.Top;
            dlg.TopMost = true;
            dlg.TopMost = false;
            dlg.FormClosing += new FormClosingEventHandler(FrmMoveMemo_Closing);
            dlg.Show();
        }

        // 移動ダイアログクローズ
        private void FrmMoveMemo_Closing(object sender, FormClosingEventArgs e)
        {
            FrmMoveMemo dlg = (FrmMoveMemo)sender;
            DataGridView dgv = dgvMemoList;
            int insertRow = 0;
            MemoMoveDir insertDir = MemoMoveDir.Prev;
            // With OK, rows go next to the current row (row 0 if there is none) in the direction
            // the dialog returns. Otherwise they go back before _prevMoveRow.
            if (dlg.DialogResult == DialogResult.OK)
            {
                insertDir = dlg.GetListInsertDir();
                if (dgv.CurrentRow != null)
                {
                    insertRow = dgv.CurrentRow.Index;
                }
            }
            else
            {
                insertRow = _prevMoveRow;
            }
            InsertMemoRows(dgv, insertRow, insertDir);
            // Disposing the dialog lets btnCut_Click open a new one.
            dlg.Dispose();
        }

        private void InsertMemoRows(DataGridView dgv, int row, MemoMoveDir dir)
        {
            // Drains the buffer one row at a time. Prev takes the last item and inserts it at the
            // same index each time, so earlier items push later ones down. Next advances first and
            // takes the first item. With buffer [A,B] and row 3, Prev leaves A at 3 and B at 4,
            // while Next places A at 4 and B at 5. The old No. values are kept, so the move counts
            // as a reorder.
            while (mMoveBuffer.Count > 0)
            {
                int index;
                if (dir == MemoMoveDir.Next)
                {
                    row++;
                    index = 0;
                }
                else
                {
                    index = mMoveBuffer.Count - 1;
                }
                // An empty values array adds a blank row, which the lines below then fill.
                dgv.Rows.Insert(row, new Object[] { });
                dgv.Rows[row].Cells[0].Value = mMoveBuffer[index].No;
                dgv.Rows[row].Cells[1].Value = mMoveBuffer[index].Time;
                dgv.Rows[row].Cells[2].Value = mMoveBuffer[index].Priority;
                dgv.Rows[row].Cells[3].Value = mMoveBuffer[index].Group;
                dgv.Rows[row].Cells[4].Value = mMoveBuffer[index].Title;
                dgv.Rows[row].Cells[5].Value = mMoveBuffer[index].Content;
                dgv.Rows[row].Cells[6].Value = mMoveBuffer[index].Attribute;
                mMoveBuffer.RemoveAt(index);
            }

        }

        /// <summary>
        /// リスト№の背景色変更
        /// </summary>
        public void SetBackColorListNo()
        {
            // Reads CommonApp.appConfig, the object the constructor also stored in appConfig.
            dgvMemoList.Columns["clmNo"].DefaultCellStyle.BackColor = ColorTranslator.FromHtml(CommonApp.appConfig.MyData.textBackColor.no);
        }

        /// <summary>
        /// リスト表示時刻の背景色変更
        /// </summary>
        public void SetBackColorListTime()
        {
            dgvMemoList.Columns["clmDateTime"].DefaultCellStyle.BackColor = ColorTranslator.FromHtml(CommonApp.appConfig.MyData.textBackColor.time);
        }

        // キーワードコンボボックスが変更された
        private void cmbKeyword_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // Saves the chosen index so FrmMemoList_Load can restore it.
            appConfig.MyData.ListKeyIndex = cb.SelectedIndex;
        }
    }
}
