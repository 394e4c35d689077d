namespace MyMemo
{
  partial class FormHomeSet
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
      this.BtnOK = new System.Windows.Forms.Button();
      this.BtnCancel = new System.Windows.Forms.Button();
      this.PropertyGridHome = new System.Windows.Forms.PropertyGrid();
      this.SuspendLayout();
      // 
      // BtnOK
      // 
      this.BtnOK.Location = new System.Drawing.Point(18, 16);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new System.Drawing.Size(90, 31);
      this.BtnOK.TabIndex = 0;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = true;
      this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
      // 
      // BtnCancel
      // 
      this.BtnCancel.Location = new System.Drawing.Point(114, 16);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new System.Drawing.Size(90, 31);
      this.BtnCancel.TabIndex = 1;
      this.BtnCancel.Text = "キャンセル";
      this.BtnCancel.UseVisualStyleBackColor = true;
      this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
      // 
      // PropertyGridHome
      // 
      this.PropertyGridHome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PropertyGridHome.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.PropertyGridHome.Location = new System.Drawing.Point(18, 55);
      this.PropertyGridHome.Name = "PropertyGridHome";
      this.PropertyGridHome.Size = new System.Drawing.Size(770, 372);
      this.PropertyGridHome.TabIndex = 2;
      // 
      // FormHomeSet
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(800, 450);
      this.Controls.Add(this.PropertyGridHome);
      this.Controls.Add(this.BtnCancel);
      this.Controls.Add(this.BtnOK);
      this.Name = "FormHomeSet";
      this.Text = "スタートの設定";
      this.Load += new System.EventHandler(this.FormHomeSet_Load);
      this.SizeChanged += new System.EventHandler(this.FormHomeSet_SizeChanged);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button BtnOK;
    private System.Windows.Forms.Button BtnCancel;
    private System.Windows.Forms.PropertyGrid PropertyGridHome;
  }
}
