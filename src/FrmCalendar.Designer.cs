namespace MyMemo
{
    partial class FrmCalendar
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle timeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle priorityCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.DgvMonth = new System.Windows.Forms.DataGridView();
            this.ClmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MocCalendar = new System.Windows.Forms.MonthCalendar();
            this.CmbDispMonth = new System.Windows.Forms.ComboBox();
            this.LblDispMonthT = new System.Windows.Forms.Label();
            this.LblDate = new System.Windows.Forms.Label();
            this.LblDateT = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BtnAdd = new System.Windows.Forms.Button();
            this.PnlSelectDay = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMonth)).BeginInit();
            this.PnlSelectDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // DgvMonth
            // 
            this.DgvMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DgvMonth.BackgroundColor = System.Drawing.Color.DeepSkyBlue;
            this.DgvMonth.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvMonth.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmTime,
            this.ClmPriority,
            this.ClmGroup,
            this.ClmTitle});
            this.DgvMonth.Location = new System.Drawing.Point(470, 37);
            this.DgvMonth.Name = "DgvMonth";
            this.DgvMonth.ReadOnly = true;
            this.DgvMonth.RowHeadersVisible = false;
            this.DgvMonth.RowTemplate.Height = 21;
            this.DgvMonth.Size = new System.Drawing.Size(490, 366);
            this.DgvMonth.TabIndex = 0;
            this.DgvMonth.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvMonth_CellClick);
            // 
            // ClmTime
            // 
            timeCellStyle.Format = "t";
            timeCellStyle.NullValue = null;
            this.ClmTime.DefaultCellStyle = timeCellStyle;
            this.ClmTime.HeaderText = "時間";
            this.ClmTime.Name = "ClmTime";
            this.ClmTime.ReadOnly = true;
            this.ClmTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmTime.Width = 60;
            // 
            // ClmPriority
            // 
            priorityCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClmPriority.DefaultCellStyle = priorityCellStyle;
            this.ClmPriority.HeaderText = "★";
            this.ClmPriority.Name = "ClmPriority";
            this.ClmPriority.ReadOnly = true;
            this.ClmPriority.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmPriority.Width = 40;
            // 
            // ClmGroup
            // 
            this.ClmGroup.HeaderText = "分類";
            this.ClmGroup.Name = "ClmGroup";
            this.ClmGroup.ReadOnly = true;
            this.ClmGroup.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmGroup.Width = 200;
            // 
            // ClmTitle
            // 
            this.ClmTitle.HeaderText = "ﾀｲﾄﾙ";
            this.ClmTitle.Name = "ClmTitle";
            this.ClmTitle.ReadOnly = true;
            this.ClmTitle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmTitle.Width = 200;
            // 
            // MocCalendar
            // 
            this.MocCalendar.BackColor = System.Drawing.Color.Gray;
            this.MocCalendar.CalendarDimensions = new System.Drawing.Size(2, 2);
            this.MocCalendar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MocCalendar.Location = new System.Drawing.Point(14, 34);
            this.MocCalendar.Name = "MocCalendar";
            this.MocCalendar.ScrollChange = 1;
            this.MocCalendar.TabIndex = 4;
            this.MocCalendar.TitleBackColor = System.Drawing.Color.LightSkyBlue;
            this.toolTip1.SetToolTip(this.MocCalendar, "ボールド表示の日は、メモ登録あり");
            this.MocCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.MocCalendar_DateSelected);
            // 
            // CmbDispMonth
            // 
            this.CmbDispMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbDispMonth.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmbDispMonth.FormattingEnabled = true;
            this.CmbDispMonth.Items.AddRange(new object[] {
            "1ヶ月",
            "2ヶ月",
            "4ヶ月",
            "6ヶ月",
            "12ヶ月",
            ""});
            this.CmbDispMonth.Location = new System.Drawing.Point(77, 7);
            this.CmbDispMonth.Name = "CmbDispMonth";
            this.CmbDispMonth.Size = new System.Drawing.Size(60, 23);
            this.CmbDispMonth.TabIndex = 9;
            this.CmbDispMonth.SelectedIndexChanged += new System.EventHandler(this.CmbDisplayMonth_SelectedIndexChanged);
            // 
            // LblDispMonthT
            // 
            this.LblDispMonthT.AutoSize = true;
            this.LblDispMonthT.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblDispMonthT.Location = new System.Drawing.Point(16, 10);
            this.LblDispMonthT.Name = "LblDispMonthT";
            this.LblDispMonthT.Size = new System.Drawing.Size(55, 15);
            this.LblDispMonthT.TabIndex = 10;
            this.LblDispMonthT.Text = "表示月数";
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.LblDate.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblDate.Location = new System.Drawing.Point(52, 10);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(114, 15);
            this.LblDate.TabIndex = 11;
            this.LblDate.Text = "yyyymmdd(week)";
            // 
            // LblDateT
            // 
            this.LblDateT.AutoSize = true;
            this.LblDateT.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblDateT.Location = new System.Drawing.Point(3, 12);
            this.LblDateT.Name = "LblDateT";
            this.LblDateT.Size = new System.Drawing.Size(43, 15);
            this.LblDateT.TabIndex = 12;
            this.LblDateT.Text = "選択日";
            // 
            // BtnAdd
            // 
            this.BtnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.BtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BtnAdd.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnAdd.Location = new System.Drawing.Point(187, 5);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(42, 26);
            this.BtnAdd.TabIndex = 13;
            this.BtnAdd.Text = "追加";
            this.toolTip1.SetToolTip(this.BtnAdd, "更新日時指定でメモ追加\r\n(リストのラスト空行クリックも同じ)");
            this.BtnAdd.UseVisualStyleBackColor = false;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // PnlSelectDay
            // 
            this.PnlSelectDay.Controls.Add(this.BtnAdd);
            this.PnlSelectDay.Controls.Add(this.LblDate);
            this.PnlSelectDay.Controls.Add(this.LblDateT);
            this.PnlSelectDay.Location = new System.Drawing.Point(470, 2);
            this.PnlSelectDay.Name = "PnlSelectDay";
            this.PnlSelectDay.Size = new System.Drawing.Size(235, 34);
            this.PnlSelectDay.TabIndex = 14;
            // 
            // FrmCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(976, 410);
            this.Controls.Add(this.PnlSelectDay);
            this.Controls.Add(this.LblDispMonthT);
            this.Controls.Add(this.CmbDispMonth);
            this.Controls.Add(this.MocCalendar);
            this.Controls.Add(this.DgvMonth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmCalendar";
            this.Text = "カレンダー";
            this.toolTip1.SetToolTip(this, "右クリックで、背景色設定");
            this.Load += new System.EventHandler(this.FrmCalendar_Load);
            this.SizeChanged += new System.EventHandler(this.FrmCalendar_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.DgvMonth)).EndInit();
            this.PnlSelectDay.ResumeLayout(false);
            this.PnlSelectDay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView DgvMonth;
        private System.Windows.Forms.MonthCalendar MocCalendar;
        private System.Windows.Forms.ComboBox CmbDispMonth;
        private System.Windows.Forms.Label LblDispMonthT;
        private System.Windows.Forms.Label LblDate;
        private System.Windows.Forms.Label LblDateT;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Panel PnlSelectDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmTitle;
    }
}
