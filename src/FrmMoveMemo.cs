/*
 * Shows a list of MoveData records in a ListView and lets the user reorder them with the up and
 * down buttons or by sorting on a column header. It also lets the user choose the insert
 * direction. On OK it writes the shown order back into the same list object the caller passed in.
 * The static appConfig is taken from CommonApp in the constructor and read in Load. Resizing and
 * column drags write sizes back into it, and the radio buttons set its MoveDir. Load, the width
 * handler and OK all rely on the same column order: number, time, priority, group, title, content,
 * attribute (indices 0 to 6).
 */
namespace MyMemo {
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 　☆　移動バッファ削除フォームクラス
    /// </summary>
    public class FrmMoveMemo:Form {
        private const byte NO_WIDTH = 48;
        private const byte PRIORITY_WIDTH = 24;
        /// <summary>
        /// A zero width keeps the update time column hidden, but its text is still read back when
        /// OK rebuilds the records.
        /// </summary>
        private const byte TIME_WIDTH = 0;
        /// <summary>
        /// A zero width hides the attribute column; like the time column it only carries data
        /// through to the OK handler.
        /// </summary>
        private const byte ATTR_WIDTH = 0;
        private System.Windows.Forms.ListView lsvMove;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.GroupBox gbxInsertPos;
        private System.Windows.Forms.RadioButton rbtPrvInsert;
        private System.Windows.Forms.RadioButton rbtNxtInsert;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblSort;
        /// <summary>
        /// Static, so every instance shares the last config assigned in a constructor; the size
        /// handler guards against it being null.
        /// </summary>
        private static AppConfig appConfig;
        /// <summary>
        /// The caller's own list; OK empties and refills this same object, so the caller sees the
        /// result without a return value.
        /// </summary>
        private List<MoveData> mMoveBuffer;                   // ☆　移動バッファ


        /// <summary>
        /// ☆　移動バッファフォームのコンストラクタ
        /// </summary>
        public FrmMoveMemo(List<MoveData> mds) {
            this.InitializeComponent();

            // Only the reference is kept here; the list is not touched until OK is clicked.
            this.mMoveBuffer = mds;

            appConfig = CommonApp.appConfig;
        }


        /// <summary>
        /// ☆　挿入方向取得
        /// </summary>
        public MemoMoveDir GetListInsertDir() {
            // Reads the config value that the radio button handlers overwrite as soon as a button
            // is checked.
            return appConfig.MyData.MoveDir;
        }


        #region  ■ イベント定義 ■

        /// <summary>
        /// ☆　Loadイベント
        /// </summary>
        private void FrmMoveMemo_Load(object sender, System.EventArgs e) {
            // These sizes were saved by the size and column-width handlers, so the form reopens at
            // its last layout.
            int w = appConfig.MyLayout.MoveSize.width;
            int h = appConfig.MyLayout.MoveSize.height;
            int wg = appConfig.MyLayout.MoveClmnSize.group;
            int wt = appConfig.MyLayout.MoveClmnSize.title;
            int wc = appConfig.MyLayout.MoveClmnSize.content;

            // Mono lays the anchored list out in the scrolled area, so the form scrolls where on .NET
            // Framework the list shrinks with it; there the form does not scroll.
            if (System.Type.GetType("Mono.Runtime") != null) {
                this.AutoScroll = false;
            }

            // 画面サイズイベント
            this.SizeChanged += new System.EventHandler(this.FrmMoveMemo_SizeChanged);

            // 移動バッファリストViewの初期化
            this.lsvMove.FullRowSelect = true;
            this.lsvMove.GridLines = true;
            this.lsvMove.Sorting = System.Windows.Forms.SortOrder.None;
            this.lsvMove.View = System.Windows.Forms.View.Details;
            // The order of these Add calls fixes the column indices used by the width handler and
            // by OK.
            this.lsvMove.Columns.Add("番号", FrmMoveMemo.NO_WIDTH);
            this.lsvMove.Columns.Add("更新日時", FrmMoveMemo.TIME_WIDTH);
            this.lsvMove.Columns.Add("★", FrmMoveMemo.PRIORITY_WIDTH);
            this.lsvMove.Columns.Add("分類", wg);
            this.lsvMove.Columns.Add("ﾀｲﾄﾙ", wt);
            this.lsvMove.Columns.Add("本文", wc);
            this.lsvMove.Columns.Add("修飾", FrmMoveMemo.ATTR_WIDTH);

            // 前回サイズを表示
            this.Width = w;
            // SizeChanged is already attached, so these assignments raise it and store the same
            // values back into the config.
            this.Height = h;
            // Keeps the list 16 pixels narrower than the form; for example, a saved width of 400
            // gives a list width of 384.
            this.lsvMove.Width = w - 16;

            // 移動バッファを表示
            foreach (MoveData m in this.mMoveBuffer){

                // One row per buffer entry, in list order, with subitems in the same order as the
                // columns.
                ListViewItem li = new ListViewItem();
                li.Text = m.No;
                // The "o" format keeps full precision and the DateTime kind, so OK can parse back
                // an equal value.
                li.SubItems.Add(m.Time.ToString("o"));
                li.SubItems.Add(m.Priority);
                li.SubItems.Add(m.Group);
                li.SubItems.Add(m.Title);
                li.SubItems.Add(m.Content);
                li.SubItems.Add(m.Attribute);

                this.lsvMove.Items.Add(li);
            }

            // 挿入位置
            if (appConfig.MyData.MoveDir == MemoMoveDir.Prev) {
                // Checking a radio button raises its CheckedChanged handler, which writes the same
                // direction back into the config.
                this.rbtPrvInsert.Checked = true;
            } else {
                this.rbtNxtInsert.Checked = true;
            }
        }


        /// <summary>
        /// ☆　lsvMoveクリックイベント
        /// </summary>
        private void lsvMove_Click(object sender, System.EventArgs e) {
        }


        /// <summary>
        /// ☆　サイズイベント
        /// </summary>
        private void FrmMoveMemo_SizeChanged(object sender, System.EventArgs e) {
            // The sender is the form itself, since only the form's SizeChanged is wired to this
            // handler.
            Control c = (Control)sender;
            if (appConfig != null) {
                appConfig.MyLayout.MoveSize.width = c.Width;
                appConfig.MyLayout.MoveSize.height = c.Height;
            }
        }


        /// <summary>
        /// ☆　移動バッファ項目の幅変更後イベント
        /// </summary>
        private void lsvMove_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e) {
            ListView lv = (ListView)sender;
            int i = e.ColumnIndex;

            // Only group, title and content widths are saved; the other columns start from the
            // constants on every load.
            switch (i) {
            case 3:
                appConfig.MyLayout.MoveClmnSize.group = lv.Columns[i].Width;
                break;
            case 4:
                appConfig.MyLayout.MoveClmnSize.title = lv.Columns[i].Width;
                break;
            case 5:
                appConfig.MyLayout.MoveClmnSize.content = lv.Columns[i].Width;
                break;
            }
        }


        /// <summary>
        /// ☆　移動バッファ項目の幅変更中イベント
        /// </summary>
        private void lsvMove_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
            ListView lv = (ListView)sender;
            int i = e.ColumnIndex;
            // Columns 0 and 1 cannot be resized: the new width is reset to the current one and the
            // change is cancelled, so the time column stays hidden at 0.
            if (i <= 1) {
                e.NewWidth = lv.Columns[i].Width;
                e.Cancel = true;
            }
        }


        /// <summary>
        /// ☆　項目クリックイベント
        /// </summary>
        private void lsvMove_ColumnClick(object sender, ColumnClickEventArgs e) {
            ListView lv = (ListView)sender;

            // From unsorted or ascending the next click gives descending, so the first click on
            // any header sorts descending.
            if (lv.Sorting == SortOrder.Ascending || lv.Sorting == SortOrder.None) {
                lv.Sorting = System.Windows.Forms.SortOrder.Descending;
            } else {
                lv.Sorting = System.Windows.Forms.SortOrder.Ascending;
            }

            // Sorting reorders the rows by the clicked column, and the OK button copies whatever order
            // is shown.
            int col = e.Column;
            // The comparer reads lv.Sorting on each comparison, so one comparer serves both
            // directions. Ordinal text comparison means number columns sort as strings; ascending
            // puts "10" before "9".
            lv.ListViewItemSorter = Comparer<ListViewItem>.Create((a, b) =>
                (lv.Sorting == SortOrder.Descending ? -1 : 1) * string.CompareOrdinal(a.SubItems[col].Text, b.SubItems[col].Text));
            lv.Sort();
        }

        #endregion

        #region  ■ 基本イベント定義 ■

        /// <summary>
        /// ☆　Moveイベント
        /// </summary>
        protected override void OnMove(System.EventArgs e) {
            // Only forwards to the base class.
            base.OnMove(e);
        }

        #endregion

        /// <summary>
        /// ☆　リスト上下移動ボタン
        /// </summary>
        private void btnUp_Click(object sender, System.EventArgs e) {
            ListView lv = this.lsvMove;
            if (lv.SelectedItems.Count < 1) {
                return;
            }

            // MultiSelect is off, so the first selected item is the only one.
            int oldloc = lv.SelectedItems[0].Index;

            int newloc = oldloc - 1;
            // A moved row keeps its new place, so a header sort ends here.
            lv.Sorting = SortOrder.None;
            // The top row cannot move further up; it stays in place and is simply reselected.
            if (newloc < 0) {
                newloc = 0;
            }
            else {
                // Removing the row and then inserting it one index lower puts it above its former
                // upper neighbour; for example, index 3 moves to 2.
                ListViewItem item = lv.Items[oldloc];
                lv.Items.RemoveAt(oldloc);
                lv.Items.Insert(newloc, item);
            }
            // Reselecting raises SelectedIndexChanged, which updates the enabled state of the two
            // buttons, and Select returns focus to the list.
            lv.Items[newloc].Selected = true;
            lv.Select();
        }


        /// <summary>
        /// ☆　リスト上下移動ボタン
        /// </summary>
        private void btnDown_Click(object sender, System.EventArgs e) {
            ListView lv = this.lsvMove;
            if (lv.SelectedItems.Count < 1) {
                return;
            }

            int oldloc = lv.SelectedItems[0].Index;
            int maxNo = lv.Items.Count;

            int newloc = oldloc + 1;
            lv.Sorting = SortOrder.None;

            // The last row has nowhere to go, so newloc is clamped back to its current index.
            if (newloc >= maxNo) {
                newloc = maxNo - 1;
            } else {
                // After the removal, later rows shift up by one, so inserting at oldloc + 1 lands
                // after the former next row. For example, A,B,C with B selected becomes A,C,B.
                ListViewItem item = lv.Items[oldloc];
                
                lv.Items.RemoveAt(oldloc);

                lv.Items.Insert(newloc, item);
            }
            lv.Items[newloc].Selected = true;
            lv.Select();
        }


        /// <summary>
        /// ☆　ＯＫボタン
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e) {
            // 移動リストを移動バッファに転送
            while (this.mMoveBuffer.Count > 0) {
                // Empties the caller's list in place rather than replacing it, keeping the
                // caller's reference valid.
                this.mMoveBuffer.RemoveAt(0);
            }

            // The rows are read in their current order, after any moves or sort.
            foreach (ListViewItem li in this.lsvMove.Items) {
                MoveData m = new MoveData();
                m.No = li.Text;
                // Reads back the round-trip text written in Load, so column 1 must keep that text
                // unchanged.
                m.Time = System.DateTime.Parse(li.SubItems[1].Text, null, System.Globalization.DateTimeStyles.RoundtripKind);
                m.Priority = li.SubItems[2].Text;
                m.Group = li.SubItems[3].Text;
                m.Title = li.SubItems[4].Text;
                m.Content = li.SubItems[5].Text;
                m.Attribute = li.SubItems[6].Text;
                this.mMoveBuffer.Add(m);
            }

            // OK as the result tells the caller the buffer was rewritten; closing the form any
            // other way leaves the list unchanged.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        
        /// <summary>
        /// ☆　前方向挿入選択時
        /// </summary>
        private void rbtPrvInsert_CheckedChanged(object sender, System.EventArgs e) {
            // Writes straight into the shared config, which GetListInsertDir and the next Load
            // both read.
            appConfig.MyData.MoveDir = MemoMoveDir.Prev;
        }


        /// <summary>
        /// ☆　後方向挿入選択時
        /// </summary>
        private void rbtNxtInsert_CheckedChanged(object sender, System.EventArgs e) {
            appConfig.MyData.MoveDir = MemoMoveDir.Next;
        }


        /// <summary>
        /// ☆　移動リスト位置選択変化
        /// </summary>
        private void lsvMove_SelectedIndexChanged(object sender, System.EventArgs e) {
            ListView lv = (ListView)sender;
            // 選択行チェック
            if (lv.SelectedItems.Count < 1) {
                return;
            }

            // 移動リスト位置
            int now = lv.SelectedItems[0].Index;
            int max = lv.Items.Count;

            // 上移動の可否
            if (now <= 0) {
                this.btnUp.Enabled = false;

            } else {
                this.btnUp.Enabled = true;
            }

            // 下移動の可否
            if (now >= (max - 1)) {
                this.btnDown.Enabled = false;
            } else {
                this.btnDown.Enabled = true;
            }
        }


        #region  ■ Windows フォーム デザイナで生成されたコード ■

        /// <summary>
        /// ☆　デザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components;        // ☆　コンテナ
        private System.Windows.Forms.ToolTip toolTip1;              // ☆　ヒントオブジェクト


        /// <summary>
        /// ☆　破棄
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only a disposing call releases the components container, which owns the tooltip.
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// ☆　デザイナのサポートに必要なメソッド
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMoveMemo));
            this.lsvMove = new System.Windows.Forms.ListView();
            this.gbxInsertPos = new System.Windows.Forms.GroupBox();
            this.rbtPrvInsert = new System.Windows.Forms.RadioButton();
            this.rbtNxtInsert = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.lblSort = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbxInsertPos.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsvMove
            // 
            this.lsvMove.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvMove.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lsvMove.HideSelection = false;
            this.lsvMove.Location = new System.Drawing.Point(0, 55);
            this.lsvMove.MultiSelect = false;
            this.lsvMove.Name = "lsvMove";
            this.lsvMove.Size = new System.Drawing.Size(303, 373);
            this.lsvMove.TabIndex = 0;
            this.lsvMove.UseCompatibleStateImageBehavior = false;
            this.lsvMove.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvMove_ColumnClick);
            this.lsvMove.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lsvMove_ColumnWidthChanged);
            this.lsvMove.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lsvMove_ColumnWidthChanging);
            this.lsvMove.SelectedIndexChanged += new System.EventHandler(this.lsvMove_SelectedIndexChanged);
            this.lsvMove.Click += new System.EventHandler(this.lsvMove_Click);
            // 
            // gbxInsertPos
            // 
            this.gbxInsertPos.Controls.Add(this.rbtPrvInsert);
            this.gbxInsertPos.Controls.Add(this.rbtNxtInsert);
            this.gbxInsertPos.Location = new System.Drawing.Point(93, 6);
            this.gbxInsertPos.Name = "gbxInsertPos";
            this.gbxInsertPos.Size = new System.Drawing.Size(93, 44);
            this.gbxInsertPos.TabIndex = 13;
            this.gbxInsertPos.TabStop = false;
            this.gbxInsertPos.Text = "リスト挿入位置";
            // 
            // rbtPrvInsert
            // 
            this.rbtPrvInsert.AutoSize = true;
            this.rbtPrvInsert.Location = new System.Drawing.Point(6, 18);
            this.rbtPrvInsert.Name = "rbtPrvInsert";
            this.rbtPrvInsert.Size = new System.Drawing.Size(35, 16);
            this.rbtPrvInsert.TabIndex = 5;
            this.rbtPrvInsert.TabStop = true;
            this.rbtPrvInsert.Text = "前";
            this.toolTip1.SetToolTip(this.rbtPrvInsert, "移動先行の前に挿入");
            this.rbtPrvInsert.UseVisualStyleBackColor = true;
            this.rbtPrvInsert.CheckedChanged += new System.EventHandler(this.rbtPrvInsert_CheckedChanged);
            // 
            // rbtNxtInsert
            // 
            this.rbtNxtInsert.AutoSize = true;
            this.rbtNxtInsert.Location = new System.Drawing.Point(47, 18);
            this.rbtNxtInsert.Name = "rbtNxtInsert";
            this.rbtNxtInsert.Size = new System.Drawing.Size(35, 16);
            this.rbtNxtInsert.TabIndex = 6;
            this.rbtNxtInsert.TabStop = true;
            this.rbtNxtInsert.Text = "後";
            this.toolTip1.SetToolTip(this.rbtNxtInsert, "移動先行の後に挿入");
            this.rbtNxtInsert.UseVisualStyleBackColor = true;
            this.rbtNxtInsert.CheckedChanged += new System.EventHandler(this.rbtNxtInsert_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(10, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 28);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "挿入";
            this.toolTip1.SetToolTip(this.btnOK, "リストをメモリストに挿入します。\r\n挿入先の行を選択後、クリックしてください。");
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDown
            // 
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new System.Drawing.Point(234, 19);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(30, 30);
            this.btnDown.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnDown, "リストから選択した一行を下へ移動します");
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUp.Image = global::MyMemo.Properties.Resources.up1;
            this.btnUp.Location = new System.Drawing.Point(199, 19);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(30, 30);
            this.btnUp.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnUp, "リストから選択した一行を上へ移動します");
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // lblSort
            // 
            this.lblSort.AutoSize = true;
            this.lblSort.Location = new System.Drawing.Point(197, 4);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(72, 12);
            this.lblSort.TabIndex = 15;
            this.lblSort.Text = "リスト並び替え";
            // 
            // FrmMoveMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(393, 428);
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.gbxInsertPos);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.lsvMove);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMoveMemo";
            this.Text = "切り取りリスト";
            this.Load += new System.EventHandler(this.FrmMoveMemo_Load);
            this.gbxInsertPos.ResumeLayout(false);
            this.gbxInsertPos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
