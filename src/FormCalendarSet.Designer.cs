namespace MyMemo
{
  partial class FormCalendarSet
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    private void InitializeComponent()
    {
      this.PropertyGridCalendar = new System.Windows.Forms.PropertyGrid();
      this.BtnCancel = new System.Windows.Forms.Button();
      this.BtnOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // PropertyGridCalendar
      // 
      this.PropertyGridCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PropertyGridCalendar.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.PropertyGridCalendar.Location = new System.Drawing.Point(30, 52);
      this.PropertyGridCalendar.Name = "PropertyGridCalendar";
      this.PropertyGridCalendar.Size = new System.Drawing.Size(755, 383);
      this.PropertyGridCalendar.TabIndex = 5;
      // 
      // BtnCancel
      // 
      this.BtnCancel.Location = new System.Drawing.Point(111, 15);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new System.Drawing.Size(90, 31);
      this.BtnCancel.TabIndex = 4;
      this.BtnCancel.Text = "キャンセル";
      this.BtnCancel.UseVisualStyleBackColor = true;
      this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
      // 
      // BtnOK
      // 
      this.BtnOK.Location = new System.Drawing.Point(15, 15);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new System.Drawing.Size(90, 31);
      this.BtnOK.TabIndex = 3;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = true;
      this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
      // 
      // FormCalendarSet
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(800, 450);
      this.Controls.Add(this.PropertyGridCalendar);
      this.Controls.Add(this.BtnCancel);
      this.Controls.Add(this.BtnOK);
      this.Name = "FormCalendarSet";
      this.Text = "カレンダーの設定";
      this.Load += new System.EventHandler(this.FormCalendarSet_Load);
      this.SizeChanged += new System.EventHandler(this.FormCalendarSet_SizeChanged);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.PropertyGrid PropertyGridCalendar;
    private System.Windows.Forms.Button BtnCancel;
    private System.Windows.Forms.Button BtnOK;
  }
}
