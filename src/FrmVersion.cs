/*
 * Shows an about dialog. InitializeComponent lays out the labels, an icon, a read-only multiline
 * text box and a link. On Load the text box is filled with the usage and no-warranty terms. The OK
 * button closes the form, and clicking the link marks it visited and opens the home page through
 * Process.Start.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace MyMemo
{
    public class FrmVersion : Form
    {
        private IContainer components;

        private Button btnOK;

        private Label lblVersion;

        private Label lblCopyright;

        private TextBox txbInfo;

        private PictureBox pictureBox1;

        private Label lblDate;

        private Label label3;

        private Label lblHP;

        private LinkLabel lnkHP;

        public FrmVersion()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        /// <summary>
        /// The terms are built here, joined with CRLF, because a multiline TextBox breaks lines
        /// only on "\r\n".
        /// </summary>
        private void FrmVersion_Load(object sender, EventArgs e)
        {
            this.txbInfo.Text =
            "本ソフトウェアは、商用・非商用を問わず無償で利用できます。" + "\r\n" +
            "著作権はすべてFenveMexにあります。" + "\r\n" +
            "本ソフトウェアを利用した事によるいかなる損害も作者は責任を負いません。" + "\r\n" +
            "このソフトウェアは無保証です。";
        }

        private void lnkHP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lnkHP.LinkVisited = true;
            Process.Start("http://fenvemex.example/soft/mymemo/");
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVersion));
            this.btnOK = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.txbInfo = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblHP = new System.Windows.Forms.Label();
            this.lnkHP = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(166, 211);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(105, 9);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(119, 12);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "MyMemo Version 4.1.0";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(105, 67);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(166, 12);
            this.lblCopyright.TabIndex = 4;
            this.lblCopyright.Text = "Copyright (C) 2023 by FenveMex";
            // 
            // txbInfo
            // 
            this.txbInfo.Location = new System.Drawing.Point(13, 123);
            this.txbInfo.Multiline = true;
            this.txbInfo.Name = "txbInfo";
            this.txbInfo.ReadOnly = true;
            this.txbInfo.Size = new System.Drawing.Size(383, 76);
            this.txbInfo.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(28, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 31);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(105, 39);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(130, 12);
            this.lblDate.TabIndex = 8;
            this.lblDate.Text = "Last Modified:2023/8/27";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 9;
            // 
            // lblHP
            // 
            this.lblHP.AutoSize = true;
            this.lblHP.Location = new System.Drawing.Point(62, 97);
            this.lblHP.Name = "lblHP";
            this.lblHP.Size = new System.Drawing.Size(52, 12);
            this.lblHP.TabIndex = 10;
            this.lblHP.Text = "MyMemo:";
            // 
            // lnkHP
            // 
            this.lnkHP.AutoSize = true;
            this.lnkHP.Location = new System.Drawing.Point(130, 97);
            this.lnkHP.Name = "lnkHP";
            this.lnkHP.Size = new System.Drawing.Size(98, 12);
            this.lnkHP.TabIndex = 11;
            this.lnkHP.TabStop = true;
            this.lnkHP.Text = "FenveMex MyMemo";
            this.lnkHP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHP_LinkClicked);
            // 
            // FrmVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 243);
            this.Controls.Add(this.lnkHP);
            this.Controls.Add(this.lblHP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txbInfo);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVersion";
            this.ShowIcon = false;
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.FrmVersion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
