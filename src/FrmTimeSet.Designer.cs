namespace MyMemo
{
  partial class FrmTimeSet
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
      this.NudHour = new System.Windows.Forms.NumericUpDown();
      this.NudMinute = new System.Windows.Forms.NumericUpDown();
      this.BtnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.LblDate = new System.Windows.Forms.Label();
      this.NudTermTime = new System.Windows.Forms.NumericUpDown();
      this.LblTerm = new System.Windows.Forms.Label();
      this.CmbTimeFormat = new System.Windows.Forms.ComboBox();
      this.LblTimeFormat = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.NudHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NudMinute)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NudTermTime)).BeginInit();
      this.SuspendLayout();
      // 
      // NudHour
      // 
      this.NudHour.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.NudHour.Location = new System.Drawing.Point(47, 40);
      this.NudHour.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
      this.NudHour.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
      this.NudHour.Name = "NudHour";
      this.NudHour.Size = new System.Drawing.Size(42, 23);
      this.NudHour.TabIndex = 0;
      this.NudHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.toolTip1.SetToolTip(this.NudHour, "時");
      this.NudHour.ValueChanged += new System.EventHandler(this.NudHour_ValueChanged);
      // 
      // NudMinute
      // 
      this.NudMinute.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.NudMinute.Location = new System.Drawing.Point(116, 40);
      this.NudMinute.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
      this.NudMinute.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
      this.NudMinute.Name = "NudMinute";
      this.NudMinute.Size = new System.Drawing.Size(42, 23);
      this.NudMinute.TabIndex = 1;
      this.NudMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.toolTip1.SetToolTip(this.NudMinute, "分");
      this.NudMinute.ValueChanged += new System.EventHandler(this.NudMinute_ValueChanged);
      // 
      // BtnOK
      // 
      this.BtnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.BtnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.BtnOK.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.BtnOK.Location = new System.Drawing.Point(25, 150);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new System.Drawing.Size(64, 28);
      this.BtnOK.TabIndex = 2;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = false;
      this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnCancel.Location = new System.Drawing.Point(116, 150);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(64, 28);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "ｷｬﾝｾﾙ";
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label1.Location = new System.Drawing.Point(93, 44);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(19, 15);
      this.label1.TabIndex = 5;
      this.label1.Text = "：";
      // 
      // LblDate
      // 
      this.LblDate.AutoSize = true;
      this.LblDate.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.LblDate.Location = new System.Drawing.Point(46, 9);
      this.LblDate.Name = "LblDate";
      this.LblDate.Size = new System.Drawing.Size(114, 15);
      this.LblDate.TabIndex = 6;
      this.LblDate.Text = "yyyymmdd(week)";
      this.toolTip1.SetToolTip(this.LblDate, "選択日");
      // 
      // NudTermTime
      // 
      this.NudTermTime.DecimalPlaces = 2;
      this.NudTermTime.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.NudTermTime.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
      this.NudTermTime.Location = new System.Drawing.Point(98, 79);
      this.NudTermTime.Maximum = new decimal(new int[] {
            1025,
            0,
            0,
            131072});
      this.NudTermTime.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147352576});
      this.NudTermTime.Name = "NudTermTime";
      this.NudTermTime.Size = new System.Drawing.Size(60, 23);
      this.NudTermTime.TabIndex = 7;
      this.NudTermTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.toolTip1.SetToolTip(this.NudTermTime, "作業時間を、0.25単位で選択可能\r\n範囲：0.00～10.00");
      this.NudTermTime.ValueChanged += new System.EventHandler(this.NudTermTime_ValueChanged);
      // 
      // LblTerm
      // 
      this.LblTerm.AutoSize = true;
      this.LblTerm.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.LblTerm.Location = new System.Drawing.Point(49, 81);
      this.LblTerm.Name = "LblTerm";
      this.LblTerm.Size = new System.Drawing.Size(31, 15);
      this.LblTerm.TabIndex = 9;
      this.LblTerm.Text = "時間";
      // 
      // CmbTimeFormat
      // 
      this.CmbTimeFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.CmbTimeFormat.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.CmbTimeFormat.FormattingEnabled = true;
      this.CmbTimeFormat.Items.AddRange(new object[] {
            "標準形式",
            "和文形式",
            "年月標準",
            "年月和文",
            "時間のみ"});
      this.CmbTimeFormat.Location = new System.Drawing.Point(96, 112);
      this.CmbTimeFormat.Name = "CmbTimeFormat";
      this.CmbTimeFormat.Size = new System.Drawing.Size(81, 23);
      this.CmbTimeFormat.TabIndex = 11;
      this.CmbTimeFormat.SelectedIndexChanged += new System.EventHandler(this.CmbTimeFormat_SelectedIndexChanged);
      // 
      // LblTimeFormat
      // 
      this.LblTimeFormat.AutoSize = true;
      this.LblTimeFormat.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.LblTimeFormat.Location = new System.Drawing.Point(25, 115);
      this.LblTimeFormat.Name = "LblTimeFormat";
      this.LblTimeFormat.Size = new System.Drawing.Size(55, 15);
      this.LblTimeFormat.TabIndex = 14;
      this.LblTimeFormat.Text = "表示形式";
      this.toolTip1.SetToolTip(this.LblTimeFormat, "時間の表示形式を選択\r\n(時間 ＞ 0.00で選択可能)");
      // 
      // FrmTimeSet
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(209, 190);
      this.Controls.Add(this.LblTimeFormat);
      this.Controls.Add(this.CmbTimeFormat);
      this.Controls.Add(this.LblTerm);
      this.Controls.Add(this.NudTermTime);
      this.Controls.Add(this.LblDate);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.BtnOK);
      this.Controls.Add(this.NudMinute);
      this.Controls.Add(this.NudHour);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmTimeSet";
      this.Text = "日時指定メモ追加";
      this.Load += new System.EventHandler(this.FrmTimeSet_Load);
      ((System.ComponentModel.ISupportInitialize)(this.NudHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NudMinute)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NudTermTime)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.NumericUpDown NudHour;
    private System.Windows.Forms.NumericUpDown NudMinute;
    private System.Windows.Forms.Button BtnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label LblDate;
    private System.Windows.Forms.NumericUpDown NudTermTime;
    private System.Windows.Forms.Label LblTerm;
    private System.Windows.Forms.ComboBox CmbTimeFormat;
    private System.Windows.Forms.Label LblTimeFormat;
    private System.Windows.Forms.ToolTip toolTip1;
  }
}
