namespace MyMemo
{
    partial class FrmMemoList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemoList));
            this.dgvMemoList = new System.Windows.Forms.DataGridView();
            this.clmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnFind = new System.Windows.Forms.Button();
            this.txbKeyword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbKeyword = new System.Windows.Forms.ComboBox();
            this.contextMenuStripKeyword = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UndoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切り取りTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コピーCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.削除DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.すべて選択AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMenuItemFind = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripList = new System.Windows.Forms.StatusStrip();
            this.tsStatusLabelNo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemoList)).BeginInit();
            this.contextMenuStripKeyword.SuspendLayout();
            this.contextMenuStripList.SuspendLayout();
            this.statusStripList.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMemoList
            // 
            this.dgvMemoList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMemoList.BackgroundColor = System.Drawing.Color.Beige;
            this.dgvMemoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMemoList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmNo,
            this.clmDateTime,
            this.clmPriority,
            this.clmGroup,
            this.clmTitle,
            this.clmContent,
            this.clmAttribute});
            this.dgvMemoList.Location = new System.Drawing.Point(7, 42);
            this.dgvMemoList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvMemoList.Name = "dgvMemoList";
            this.dgvMemoList.RowTemplate.Height = 21;
            this.dgvMemoList.Size = new System.Drawing.Size(1133, 557);
            this.dgvMemoList.TabIndex = 5;
            this.dgvMemoList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMemoList_CellDoubleClick);
            this.dgvMemoList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvMemoList_SortCompare);
            this.dgvMemoList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMemoList_ColumnHeaderMouseClick);
            // 
            // clmNo
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.clmNo.HeaderText = "番号";
            this.clmNo.Name = "clmNo";
            this.clmNo.ReadOnly = true;
            this.clmNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmNo.Width = 60;
            // 
            // clmDateTime
            // 
            dataGridViewCellStyle2.Format = "f";
            dataGridViewCellStyle2.NullValue = null;
            this.clmDateTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.clmDateTime.HeaderText = "更新日時";
            this.clmDateTime.Name = "clmDateTime";
            this.clmDateTime.ReadOnly = true;
            this.clmDateTime.ToolTipText = "登録更新日時　右クリックで、更新日時形式選択";
            // 
            // clmPriority
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmPriority.DefaultCellStyle = dataGridViewCellStyle3;
            this.clmPriority.HeaderText = "★";
            this.clmPriority.Name = "clmPriority";
            this.clmPriority.ToolTipText = "重要度";
            this.clmPriority.Width = 24;
            // 
            // clmGroup
            // 
            this.clmGroup.HeaderText = "分類";
            this.clmGroup.Name = "clmGroup";
            this.clmGroup.Width = 160;
            // 
            // clmTitle
            // 
            this.clmTitle.HeaderText = "ﾀｲﾄﾙ";
            this.clmTitle.Name = "clmTitle";
            this.clmTitle.Width = 220;
            // 
            // clmContent
            // 
            this.clmContent.HeaderText = "本文";
            this.clmContent.Name = "clmContent";
            this.clmContent.ToolTipText = "右クリックで、本文欄の折り返しと幅設定";
            this.clmContent.Width = 680;
            // 
            // clmAttribute
            // 
            this.clmAttribute.HeaderText = "修飾";
            this.clmAttribute.Name = "clmAttribute";
            this.clmAttribute.Visible = false;
            this.clmAttribute.Width = 5;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFind.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFind.Location = new System.Drawing.Point(376, 7);
            this.btnFind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(66, 28);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "検索";
            this.toolTip1.SetToolTip(this.btnFind, "キーワードを含むメモを検索します");
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txbKeyword
            // 
            this.txbKeyword.Location = new System.Drawing.Point(137, 9);
            this.txbKeyword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txbKeyword.Name = "txbKeyword";
            this.txbKeyword.Size = new System.Drawing.Size(229, 25);
            this.txbKeyword.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(4, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "キーワード";
            // 
            // cmbKeyword
            // 
            this.cmbKeyword.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbKeyword.FormattingEnabled = true;
            this.cmbKeyword.Location = new System.Drawing.Point(66, 8);
            this.cmbKeyword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbKeyword.Name = "cmbKeyword";
            this.cmbKeyword.Size = new System.Drawing.Size(62, 26);
            this.cmbKeyword.TabIndex = 0;
            this.cmbKeyword.SelectedIndexChanged += new System.EventHandler(this.cmbKeyword_SelectedIndexChanged);
            // 
            // contextMenuStripKeyword
            // 
            this.contextMenuStripKeyword.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripKeyword.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoToolStripMenuItem,
            this.切り取りTToolStripMenuItem,
            this.コピーCToolStripMenuItem,
            this.貼り付けPToolStripMenuItem,
            this.削除DToolStripMenuItem,
            this.すべて選択AToolStripMenuItem});
            this.contextMenuStripKeyword.Name = "contextMenuStripKeyword";
            this.contextMenuStripKeyword.Size = new System.Drawing.Size(185, 136);
            // 
            // UndoToolStripMenuItem
            // 
            this.UndoToolStripMenuItem.Name = "UndoToolStripMenuItem";
            this.UndoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.UndoToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.UndoToolStripMenuItem.Text = "元に戻す(&U)";
            this.UndoToolStripMenuItem.Click += new System.EventHandler(this.UndoToolStripMenuItem_Click);
            // 
            // 切り取りTToolStripMenuItem
            // 
            this.切り取りTToolStripMenuItem.Name = "切り取りTToolStripMenuItem";
            this.切り取りTToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.切り取りTToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.切り取りTToolStripMenuItem.Text = "切り取り(&T)";
            this.切り取りTToolStripMenuItem.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
            // 
            // コピーCToolStripMenuItem
            // 
            this.コピーCToolStripMenuItem.Name = "コピーCToolStripMenuItem";
            this.コピーCToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.コピーCToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.コピーCToolStripMenuItem.Text = "コピー(&C)";
            this.コピーCToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // 貼り付けPToolStripMenuItem
            // 
            this.貼り付けPToolStripMenuItem.Name = "貼り付けPToolStripMenuItem";
            this.貼り付けPToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.貼り付けPToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.貼り付けPToolStripMenuItem.Text = "貼り付け(&P)";
            this.貼り付けPToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // 削除DToolStripMenuItem
            // 
            this.削除DToolStripMenuItem.Name = "削除DToolStripMenuItem";
            this.削除DToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.削除DToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.削除DToolStripMenuItem.Text = "削除(&D)";
            this.削除DToolStripMenuItem.Click += new System.EventHandler(this.DelToolStripMenuItem_Click);
            // 
            // すべて選択AToolStripMenuItem
            // 
            this.すべて選択AToolStripMenuItem.Name = "すべて選択AToolStripMenuItem";
            this.すべて選択AToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.すべて選択AToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.すべて選択AToolStripMenuItem.Text = "すべて選択(&A)";
            this.すべて選択AToolStripMenuItem.Click += new System.EventHandler(this.SelectAllToolStripMenuItem_Click);
            // 
            // contextMenuStripList
            // 
            this.contextMenuStripList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuItemFind,
            this.TSMenuItemDel,
            this.TSMenuItemCut,
            this.TSMenuItemUpdate,
            this.TSMenuItemAll});
            this.contextMenuStripList.Name = "contextMenuStripList";
            this.contextMenuStripList.Size = new System.Drawing.Size(164, 114);
            // 
            // TSMenuItemFind
            // 
            this.TSMenuItemFind.Name = "TSMenuItemFind";
            this.TSMenuItemFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.TSMenuItemFind.Size = new System.Drawing.Size(163, 22);
            this.TSMenuItemFind.Text = "検索";
            this.TSMenuItemFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // TSMenuItemDel
            // 
            this.TSMenuItemDel.Name = "TSMenuItemDel";
            this.TSMenuItemDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.TSMenuItemDel.Size = new System.Drawing.Size(163, 22);
            this.TSMenuItemDel.Text = "削除";
            this.TSMenuItemDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // TSMenuItemCut
            // 
            this.TSMenuItemCut.Name = "TSMenuItemCut";
            this.TSMenuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.TSMenuItemCut.Size = new System.Drawing.Size(163, 22);
            this.TSMenuItemCut.Text = "切り取り";
            this.TSMenuItemCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // TSMenuItemUpdate
            // 
            this.TSMenuItemUpdate.Name = "TSMenuItemUpdate";
            this.TSMenuItemUpdate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.TSMenuItemUpdate.Size = new System.Drawing.Size(163, 22);
            this.TSMenuItemUpdate.Text = "順序更新";
            this.TSMenuItemUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // TSMenuItemAll
            // 
            this.TSMenuItemAll.Name = "TSMenuItemAll";
            this.TSMenuItemAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.TSMenuItemAll.Size = new System.Drawing.Size(163, 22);
            this.TSMenuItemAll.Text = "全表示";
            this.TSMenuItemAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // statusStripList
            // 
            this.statusStripList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStatusLabelNo,
            this.tsProgressBar});
            this.statusStripList.Location = new System.Drawing.Point(0, 604);
            this.statusStripList.Name = "statusStripList";
            this.statusStripList.Size = new System.Drawing.Size(1157, 23);
            this.statusStripList.TabIndex = 15;
            this.statusStripList.Text = "statusStrip1";
            // 
            // tsStatusLabelNo
            // 
            this.tsStatusLabelNo.AutoSize = false;
            this.tsStatusLabelNo.Name = "tsStatusLabelNo";
            this.tsStatusLabelNo.Size = new System.Drawing.Size(100, 18);
            this.tsStatusLabelNo.Text = "NO";
            this.tsStatusLabelNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsProgressBar
            // 
            this.tsProgressBar.Name = "tsProgressBar";
            this.tsProgressBar.Size = new System.Drawing.Size(100, 17);
            // 
            // FrmMemoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1157, 627);
            this.Controls.Add(this.statusStripList);
            this.Controls.Add(this.cmbKeyword);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbKeyword);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.dgvMemoList);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "FrmMemoList";
            this.Text = "メモリスト";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMemoList_FormClosed);
            this.Load += new System.EventHandler(this.FrmMemoList_Load);
            this.Shown += new System.EventHandler(this.FrmMemoList_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmMemoList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemoList)).EndInit();
            this.contextMenuStripKeyword.ResumeLayout(false);
            this.contextMenuStripList.ResumeLayout(false);
            this.statusStripList.ResumeLayout(false);
            this.statusStripList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMemoList;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.TextBox txbKeyword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbKeyword;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripKeyword;
        private System.Windows.Forms.ToolStripMenuItem UndoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 切り取りTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コピーCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 貼り付けPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 削除DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem すべて選択AToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripList;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmAttribute;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemFind;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemUpdate;
        private System.Windows.Forms.StatusStrip statusStripList;
        private System.Windows.Forms.ToolStripProgressBar tsProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel tsStatusLabelNo;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemAll;
    }
}
