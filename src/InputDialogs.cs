/*
 * Three Windows Forms dialogs that work on a RichTextBox handed in by the main form, all sharing
 * the settings object CommonApp.appConfig, which must be loaded before any of them is constructed.
 * FrmCommit confirms adding a memo and writes the chosen insert position into the settings as soon
 * as a radio button changes. FrmContentFind steps up and down through matches from a remembered
 * position, mFindPos, and can colour every match at once; ClearFindColor removes that colouring
 * before the form closes or when KeydownContentText is called. FrmContentReplace steps the same
 * way and replaces the selected match, or every match, with case handling taken from the search
 * options.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Web;
using System.Drawing;
using System.Text.RegularExpressions;

namespace MyMemo
{
    public class FrmCommit : Form
    {
        /// <summary>
        /// Shared by all instances and reassigned from CommonApp.appConfig in each constructor, so
        /// CommonApp.InitApp must have run first.
        /// </summary>
        static AppConfig appConfig;
        private System.ComponentModel.IContainer components;
        private Button btnAdd;
        private Button btnCancel;
        private RadioButton rbtTopInsert;
        private RadioButton rbtBottomAdd;
        private RadioButton rbtPreInsert;
        private GroupBox gbxAddPos;

        public FrmCommit()
        {
            InitializeComponent();
            appConfig = CommonApp.appConfig;
            // Starting as Cancel means closing through the title bar also reports Cancel; only
            // btnAdd yields Yes.
            this.DialogResult = DialogResult.Cancel;
        }

        private void FrmCommit_Load(object sender, EventArgs e)
        {
            // Any stored value other than top or bottom selects the pre-insert option. Setting
            // Checked here also fires that button's CheckedChanged handler, which writes a value
            // back into the settings.
            if (appConfig.MyData.InputAddPos == FrmMyMemo.POS_TOP_INSERT)
            {
                rbtTopInsert.Checked = true;
            }
            else if (appConfig.MyData.InputAddPos == FrmMyMemo.POS_BOTTOM_ADD)
            {
                rbtBottomAdd.Checked = true;
            }
            else
            {
                rbtPreInsert.Checked = true;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void rbtTopInsert_CheckedChanged(object sender, EventArgs e)
        {
            // The position goes into the shared settings the moment a radio button changes,
            // whether the dialog then ends with Add or Cancel.
            appConfig.MyData.InputAddPos = FrmMyMemo.POS_TOP_INSERT;
        }

        private void rbtBottomAdd_CheckedChanged(object sender, EventArgs e)
        {
            appConfig.MyData.InputAddPos = FrmMyMemo.POS_BOTTOM_ADD;
        }

        private void rbtPreInsert_CheckedChanged(object sender, EventArgs e)
        {
            appConfig.MyData.InputAddPos = FrmMyMemo.POS_PRE_INSERT;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCommit));
            this.btnAdd = new Button();
            this.btnCancel = new Button();
            this.rbtTopInsert = new RadioButton();
            this.rbtBottomAdd = new RadioButton();
            this.rbtPreInsert = new RadioButton();
            this.gbxAddPos = new GroupBox();
            this.gbxAddPos.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new Font("MS UI Gothic", 11F);
            this.btnAdd.Location = new Point(28, 17);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 38);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("MS UI Gothic", 11F);
            this.btnCancel.Location = new Point(28, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 40);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // rbtTopInsert
            // 
            this.rbtTopInsert.AutoSize = true;
            this.rbtTopInsert.Location = new Point(19, 18);
            this.rbtTopInsert.Name = "rbtTopInsert";
            this.rbtTopInsert.Size = new Size(80, 16);
            this.rbtTopInsert.TabIndex = 5;
            this.rbtTopInsert.TabStop = true;
            this.rbtTopInsert.Text = "先頭に挿入";
            this.rbtTopInsert.UseVisualStyleBackColor = true;
            this.rbtTopInsert.CheckedChanged += new EventHandler(this.rbtTopInsert_CheckedChanged);
            // 
            // rbtBottomAdd
            // 
            this.rbtBottomAdd.AutoSize = true;
            this.rbtBottomAdd.Location = new Point(19, 40);
            this.rbtBottomAdd.Name = "rbtBottomAdd";
            this.rbtBottomAdd.Size = new Size(80, 16);
            this.rbtBottomAdd.TabIndex = 6;
            this.rbtBottomAdd.TabStop = true;
            this.rbtBottomAdd.Text = "最後に追加";
            this.rbtBottomAdd.UseVisualStyleBackColor = true;
            this.rbtBottomAdd.CheckedChanged += new EventHandler(this.rbtBottomAdd_CheckedChanged);
            // 
            // rbtPreInsert
            // 
            this.rbtPreInsert.AutoSize = true;
            this.rbtPreInsert.Location = new Point(19, 62);
            this.rbtPreInsert.Name = "rbtPreInsert";
            this.rbtPreInsert.Size = new Size(80, 16);
            this.rbtPreInsert.TabIndex = 7;
            this.rbtPreInsert.TabStop = true;
            this.rbtPreInsert.Text = "直前に挿入";
            this.rbtPreInsert.UseVisualStyleBackColor = true;
            this.rbtPreInsert.CheckedChanged += new EventHandler(this.rbtPreInsert_CheckedChanged);
            // 
            // gbxAddPos
            // 
            this.gbxAddPos.Controls.Add(this.rbtPreInsert);
            this.gbxAddPos.Controls.Add(this.rbtTopInsert);
            this.gbxAddPos.Controls.Add(this.rbtBottomAdd);
            this.gbxAddPos.Location = new Point(126, 12);
            this.gbxAddPos.Name = "gbxAddPos";
            this.gbxAddPos.Size = new Size(118, 100);
            this.gbxAddPos.TabIndex = 8;
            this.gbxAddPos.TabStop = false;
            this.gbxAddPos.Text = "追加位置";
            // 
            // FrmCommit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(265, 126);
            this.Controls.Add(this.gbxAddPos);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCommit";
            this.Text = "メモ追加";
            this.Load += new EventHandler(this.FrmCommit_Load);
            this.gbxAddPos.ResumeLayout(false);
            this.gbxAddPos.PerformLayout();
            this.ResumeLayout(false);
        }
    }


    public class FrmContentFind : Form
    {
        FrmMyMemo mFrmParent;
        RichTextBox mContent;
        /// <summary>
        /// True while FindAllContent's colouring is applied; ClearFindColor reverts only when it is
        /// set.
        /// </summary>
        bool mAllFinding;
        /// <summary>
        /// Keyword last coloured by FindAllContent, used to skip a repeat run and to find the
        /// matches again when clearing.
        /// </summary>
        string mFindText;
        int mFindPos;  //下検索の開始位置
        public RichTextBoxFinds mFindOption;
        static AppConfig appConfig;
        private System.ComponentModel.IContainer components;
        private CheckBox chbMatchCase;
        private CheckBox chbWordMatch;
        private Button btnAllFind;
        private Button btnCancel;
        private TextBox txbFindText;
        private Label lblFindText;
        private Button btnDown;
        private Button btnUp;

        public FrmContentFind(FrmMyMemo parent, RichTextBox rtb)
        {
            InitializeComponent();
            mFrmParent = parent;
            mContent = rtb;
            // Starts at None; the checkbox assignments in the Load handler add the saved flags
            // through the CheckedChanged handlers.
            mFindOption = RichTextBoxFinds.None;
            appConfig = CommonApp.appConfig;
            mAllFinding = false;
            mFindText = "";
            txbFindText.Text = rtb.SelectedText;
        }

        private void FrmContentFind_Load(object sender, EventArgs e)
        {
            chbMatchCase.Checked = appConfig.MyData.InputContentFind.matchCase;
            chbWordMatch.Checked = appConfig.MyData.InputContentFind.wordMatch;
            // Puts the caret at the start without leaving the prefilled text selected; mFindPos 0
            // makes the first downward search begin at the top of the text, not at the caret.
            txbFindText.Select(0, 0);
            mFindPos = 0;
        }

        //文字列の色を反転
        private void InvertSelectColor(RichTextBox rtb)
        {
            // Each RGB channel is flipped, so a white background with black text becomes black
            // with white text. Running it twice on the same range restores the original colors.
            // Mono's RichTextBox does not paint SelectionBackColor, so there the match is marked
            // by the highlight colour on the box's own background.
            if (Type.GetType("Mono.Runtime") != null)
            {
                rtb.SelectionColor = SystemColors.Highlight;
                return;
            }
            // Example: a grey of 200 on each channel becomes 55.
            rtb.SelectionBackColor = Color.FromArgb(255 - rtb.SelectionBackColor.R, 255 - rtb.SelectionBackColor.G, 255 - rtb.SelectionBackColor.B);
            rtb.SelectionColor = Color.FromArgb(255 - rtb.SelectionColor.R, 255 - rtb.SelectionColor.G, 255 - rtb.SelectionColor.B);
        }

        public void ClearFindColor()
        {
            // The caret is saved because the searches and undos below move the selection; it is
            // put back as an empty selection at the end.
            int op = mContent.SelectionStart;
            if (mAllFinding)
            {
                // Mono's RichTextBox keeps no undo of colour changes, so there the matches get the
                // box's own colours back.
                for (int pos = 0; Type.GetType("Mono.Runtime") != null && pos < mContent.TextLength; pos += mFindText.Length)
                {
                    // pos becomes the match start, and the loop step adds mFindText.Length to move
                    // past it.
                    if ((pos = mContent.FindSelect(mFindText, pos, mFindOption)) < 0) break;
                    mContent.SelectionBackColor = mContent.BackColor;
                    mContent.SelectionColor = mContent.ForeColor;
                }
                // Entries named 不明 or Unknown, the name checked in either UI language, are undone
                // until another kind of entry is on top, so earlier entries of other kinds are
                // kept.
                while (mContent.CanUndo && (mContent.UndoActionName.Equals("不明") || mContent.UndoActionName.Equals("Unknown")))
                {
                    mContent.Undo();
                }
                mAllFinding = false;
            }
            mContent.Select(op, 0);
        }
        public void ChangeContentText()
        {
        }
        public void KeydownContentText()
        {
            ClearFindColor();
        }

        //全文検索
        private void btnAllFind_Click(object sender, EventArgs e)
        {
            FindAllContent();
        }

        //全文検索
        private void FindAllContent()
        {
            // Inverting twice restores the colours, so running again for the same keyword would
            // clear the highlight; the same keyword returns early, and a new one first clears the
            // old colouring.
            if (mAllFinding)
            {
                if (mFindText == txbFindText.Text)
                {
                    return;
                }
                ClearFindColor();
            }

            // 検索する文字列を入力
            string keyWord = txbFindText.Text;
            mFindText = keyWord;
            // 検索開始位置を指定
            txbFindText.SelectionStart = 0;

            int start = mContent.SelectionStart;
            // The caret's colours are saved and set again on the empty selection after the loop,
            // so text typed at the caret does not take inverted colours.
            Color backColor = mContent.SelectionBackColor;
            Color foreColor = mContent.SelectionColor;

            mAllFinding = true;
            int pos = 0;
            int txtLength = mContent.TextLength;
            while (pos < txtLength)
            {
                pos = mContent.FindSelect(keyWord, pos, mFindOption);
                if (pos < 0)
                {
                    break;
                }
                InvertSelectColor(mContent);
                // Advancing by the match length keeps the same match from being found and inverted
                // again. Example: in "abab" with "ab", 0..2 is coloured, the search continues from
                // 2, 2..4 is coloured, and the loop stops at 4.
                pos += mContent.SelectionLength;
            }
            mContent.Select(start, 0);
            mContent.SelectionBackColor = backColor;
            mContent.SelectionColor = foreColor;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chbMatchCase_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles one flag bit and leaves the other option as it is.
            if (((CheckBox)sender).Checked)
            {
                mFindOption |= RichTextBoxFinds.MatchCase;
            }
            else
            {
                mFindOption &= ~RichTextBoxFinds.MatchCase;
            }
        }

        private void chbWordMatch_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                mFindOption |= RichTextBoxFinds.WholeWord;
            }
            else
            {
                mFindOption &= ~RichTextBoxFinds.WholeWord;
            }
        }

        private void FrmContentFind_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stored only in the shared settings; the file is written when CommonApp.FinishApp
            // runs.
            appConfig.MyData.InputContentFind.matchCase = chbMatchCase.Checked;
            appConfig.MyData.InputContentFind.wordMatch = chbWordMatch.Checked;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // 検索する文字列を入力
            string keyWord = txbFindText.Text;
            // 検索開始位置を指定
            txbFindText.SelectionStart = 0;

            // Example with text "abcabc" and keyword "bc": mFindPos 0 finds 1 and stores 3, the
            // next click finds 4 and stores 6, and the one after wraps and finds 1 again.
            int pos = mFindPos;
            // Once the last match has been reached, the search wraps back to the top of the text; so
            // does the -1 that an upward search leaves in an empty text.
            if (pos >= mContent.TextLength || pos < 0)
            {
                pos = 0;
            }
            pos = mContent.FindSelect(keyWord, pos, mFindOption);
            if (pos < 0)
            {
                // When nothing lies after pos, the search restarts from the top.
                pos = mContent.FindSelect(keyWord, 0, mFindOption);
                if (pos < 0)
                {
                    pos = 0;
                }
            }
            // mFindPos ends past the match, so the next downward search starts after it.
            pos += mContent.SelectionLength;
            mFindPos = pos;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // 検索する文字列を入力
            string keyWord = txbFindText.Text;
            // 検索開始位置を指定
            txbFindText.SelectionStart = 0;

            // The reverse search looks only at text before mFindPos and before the match selected,
            // which a downward search leaves in front of mFindPos.
            int pos = Math.Min(mFindPos, mContent.SelectionStart);
            // The keyword, 0 and pos are passed with Reverse added, selecting the nearest match
            // before pos. Example: in "abcabc" with "bc", after a downward hit at 4, pos is min(6,
            // 4) = 4 and the hit at 1 is chosen.
            pos = mContent.FindSelect(keyWord, 0, pos, mFindOption | RichTextBoxFinds.Reverse);
            if (pos < 0)
            {
                int posLast = mContent.TextLength - 1;
                // With no match before pos, the whole text is searched backwards, which wraps to
                // the last match.
                pos = mContent.FindSelect(keyWord, 0, posLast + 1, mFindOption | RichTextBoxFinds.Reverse);
                if (pos < 0)
                {
                    // With no match anywhere, mFindPos is set to the last character, or -1 in an
                    // empty text.
                    pos = posLast;
                }
            }
            // Storing the match start, not its end, lets the next upward search stop before this
            // match.
            mFindPos = pos;
        }

        private void FrmContentFind_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Colouring is removed while the form still holds mContent, so the editor is not left
            // highlighted after the dialog closes.
            ClearFindColor();
        }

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
            this.chbMatchCase = new CheckBox();
            this.chbWordMatch = new CheckBox();
            this.btnAllFind = new Button();
            this.btnCancel = new Button();
            this.txbFindText = new TextBox();
            this.lblFindText = new Label();
            this.btnDown = new Button();
            this.btnUp = new Button();
            this.SuspendLayout();
            // 
            // chbMatchCase
            // 
            this.chbMatchCase.AutoSize = true;
            this.chbMatchCase.Location = new Point(14, 88);
            this.chbMatchCase.Name = "chbMatchCase";
            this.chbMatchCase.Size = new Size(146, 16);
            this.chbMatchCase.TabIndex = 1;
            this.chbMatchCase.Text = "大文字小文字の区別(&C)";
            this.chbMatchCase.UseVisualStyleBackColor = true;
            this.chbMatchCase.CheckedChanged += new EventHandler(this.chbMatchCase_CheckedChanged);
            // 
            // chbWordMatch
            // 
            this.chbWordMatch.AutoSize = true;
            this.chbWordMatch.Location = new Point(162, 88);
            this.chbWordMatch.Name = "chbWordMatch";
            this.chbWordMatch.Size = new Size(89, 16);
            this.chbWordMatch.TabIndex = 2;
            this.chbWordMatch.Text = "単語単位(&W)";
            this.chbWordMatch.UseVisualStyleBackColor = true;
            this.chbWordMatch.CheckedChanged += new EventHandler(this.chbWordMatch_CheckedChanged);
            // 
            // btnAllFind
            // 
            this.btnAllFind.Location = new Point(178, 48);
            this.btnAllFind.Name = "btnAllFind";
            this.btnAllFind.Size = new Size(75, 24);
            this.btnAllFind.TabIndex = 3;
            this.btnAllFind.Text = "全検索(&F)";
            this.btnAllFind.UseVisualStyleBackColor = true;
            this.btnAllFind.Click += new EventHandler(this.btnAllFind_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(262, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル(&X)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txbFindText
            // 
            this.txbFindText.Location = new Point(99, 12);
            this.txbFindText.Name = "txbFindText";
            this.txbFindText.Size = new Size(240, 19);
            this.txbFindText.TabIndex = 0;
            // 
            // lblFindText
            // 
            this.lblFindText.AutoSize = true;
            this.lblFindText.Location = new Point(12, 15);
            this.lblFindText.Name = "lblFindText";
            this.lblFindText.Size = new Size(81, 12);
            this.lblFindText.TabIndex = 5;
            this.lblFindText.Text = "検索文字列(&N)";
            // 
            // btnDown
            // 
            this.btnDown.Location = new Point(12, 48);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(75, 23);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "下検索(D)";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new Point(95, 48);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(75, 23);
            this.btnUp.TabIndex = 7;
            this.btnUp.Text = "上検索(U)";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            // 
            // FrmContentFind
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(354, 114);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.lblFindText);
            this.Controls.Add(this.txbFindText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAllFind);
            this.Controls.Add(this.chbWordMatch);
            this.Controls.Add(this.chbMatchCase);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmContentFind";
            this.Text = "検索";
            this.FormClosing += new FormClosingEventHandler(this.FrmContentFind_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmContentFind_FormClosed);
            this.Load += new EventHandler(this.FrmContentFind_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class FindInfo
    {
        public int sta { get; set; }
        public int len { get; set; }
    }

    public class FrmContentReplace : Form
    {
        RichTextBox mContent;
        public RichTextBoxFinds mFindOption;
        static AppConfig appConfig;
        int mFindPos;  //下検索の開始位置
        bool mFindDown;  //下検索かどうか
        FrmMyMemo frmParent;
        private System.ComponentModel.IContainer components;
        private Label lblPrvText;
        private TextBox txbOldText;
        private Button btnCancel;
        private Button btnAllReplace;
        private CheckBox chbMatchCase;
        private TextBox txbNewText;
        private Label lblNxtText;
        private CheckBox chbWordMatch;
        private Button btnUp;
        private Button btnDown;
        private Button btnReplace;

        public FrmContentReplace(FrmMyMemo parent, RichTextBox rtb)
        {
            InitializeComponent();
            frmParent = parent;
            mContent = rtb;
            txbOldText.Text = rtb.SelectedText;
            mFindOption = RichTextBoxFinds.None;
            appConfig = CommonApp.appConfig;
        }

        private void FrmContentReplace_Load(object sender, EventArgs e)
        {
            chbMatchCase.Checked = appConfig.MyData.InputContentReplace.matchCase;
            chbWordMatch.Checked = appConfig.MyData.InputContentReplace.wordMatch;

            mFindPos = 0;
            // A Replace pressed before any search button moves on downward.
            mFindDown = true;
        }

        //全文置換
        private void btnAllReplace_Click(object sender, EventArgs e)
        {
            string oldStr = txbOldText.Text;
            string newStr = txbNewText.Text;
            int start = mContent.SelectionStart;
            int len = mContent.SelectionLength;
            int pos = 0;
            while (oldStr.Length > 0 && pos <= mContent.TextLength)
            {
                pos = mContent.FindSelect(oldStr, pos, mFindOption);
                if (pos < 0)
                {
                    break;
                }
                //検索された文字列を置換する
                mContent.SelectedText = ReplaceSelectedText(oldStr, newStr);
                // After SelectedText is set the caret sits after the inserted text, so the next
                // search starts there and a replacement that contains the old text is not matched
                // again. Example: "aaa" with "a" to "aa" gives "aaaaaa" in three passes; an empty
                // search text skips the loop.
                pos = mContent.SelectionStart;
            }
            // The saved start and length are restored as numbers, without adjusting for text the
            // replacements added or removed.
            mContent.Select(start, len);
        }

        // 選択中の文字列の置換：大文字小文字の区別は検索と同じ指定に従う
        private string ReplaceSelectedText(string oldStr, string newStr)
        {
            // With MatchCase off the search can select text in any case, so the regex ignores case
            // too and still matches it.
            RegexOptions options = (mFindOption & RichTextBoxFinds.MatchCase) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase;
            // Escape makes the search text literal, and doubling each $ keeps the new text
            // literal, so "$1" is inserted as "$1" rather than as a group reference. Every
            // occurrence inside the selection is replaced; a selection without one comes back
            // unchanged.
            return Regex.Replace(mContent.SelectedText, Regex.Escape(oldStr), newStr.Replace("$", "$$"), options);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            string oldStr = txbOldText.Text;
            if (oldStr.Length > 0)
            {
                //検索された文字列を置換する
                mContent.SelectedText = ReplaceSelectedText(oldStr, txbNewText.Text);
                // After replacing, the next match is sought in the direction of the last search
                // button pressed.
                if (mFindDown)
                {
                    FindDown();
                }
                else
                {
                    FindUp();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chbMatchCase_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                mFindOption |= RichTextBoxFinds.MatchCase;
            }
            else
            {
                mFindOption &= ~RichTextBoxFinds.MatchCase;
            }
        }

        private void chbWordMatch_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                mFindOption |= RichTextBoxFinds.WholeWord;
            }
            else
            {
                mFindOption &= ~RichTextBoxFinds.WholeWord;
            }
        }

        private void FrmContentReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            appConfig.MyData.InputContentReplace.matchCase = chbMatchCase.Checked;
            appConfig.MyData.InputContentReplace.wordMatch = chbWordMatch.Checked;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            mFindDown = true;
            FindDown();
        }

        private void FindDown()
        {
            // 検索する文字列を入力
            string keyWord = txbOldText.Text;
            // 検索開始位置を指定
            txbOldText.SelectionStart = 0;

            int pos = mFindPos;
            // pos is kept within 0..TextLength-1 before the search; in an empty text both checks
            // apply and it ends at 0.
            if (pos >= mContent.TextLength)
            {
                pos = mContent.TextLength - 1;
            }
            if (pos < 0)
            {
                pos = 0;
            }
            pos = mContent.FindSelect(keyWord, pos, mFindOption);
            if (pos < 0)
            {
                // With nothing after pos the search restarts at the top; mFindPos then keeps that
                // match's start, since the length is added only in the else branch.
                pos = mContent.FindSelect(keyWord, 0, mFindOption);
                if (pos < 0)
                {
                    pos = 0;
                }
            }
            else
            {
                pos += mContent.SelectionLength;
            }
            mFindPos = pos;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            mFindDown = false;
            FindUp();
        }

        private void FindUp()
        {
            // 検索する文字列を入力
            string keyWord = txbOldText.Text;
            // 検索開始位置を指定
            txbOldText.SelectionStart = 0;

            // The range ends before the match selected, which a downward search leaves in front of
            // mFindPos.
            int pos = Math.Min(mFindPos, mContent.SelectionStart);
            pos = mContent.FindSelect(keyWord, 0, pos, mFindOption | RichTextBoxFinds.Reverse);
            if (pos < 0)
            {
                // With no match before pos, the whole text is searched backwards; with none at
                // all, mFindPos is set to the last character, or -1 in an empty text.
                pos = mContent.FindSelect(keyWord, 0, mContent.TextLength, mFindOption | RichTextBoxFinds.Reverse);
                if (pos < 0)
                {
                    pos = mContent.TextLength - 1;
                }
            }
            mFindPos = pos;
        }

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
            this.lblPrvText = new Label();
            this.txbOldText = new TextBox();
            this.btnCancel = new Button();
            this.btnAllReplace = new Button();
            this.chbMatchCase = new CheckBox();
            this.txbNewText = new TextBox();
            this.lblNxtText = new Label();
            this.chbWordMatch = new CheckBox();
            this.btnUp = new Button();
            this.btnDown = new Button();
            this.btnReplace = new Button();
            this.SuspendLayout();
            // 
            // lblPrvText
            // 
            this.lblPrvText.AutoSize = true;
            this.lblPrvText.Location = new Point(12, 15);
            this.lblPrvText.Name = "lblPrvText";
            this.lblPrvText.Size = new Size(92, 12);
            this.lblPrvText.TabIndex = 11;
            this.lblPrvText.Text = "置換前文字列(&P)";
            // 
            // txbOldText
            // 
            this.txbOldText.Location = new Point(110, 12);
            this.txbOldText.Name = "txbOldText";
            this.txbOldText.Size = new Size(230, 19);
            this.txbOldText.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(265, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル(&X)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnAllReplace
            // 
            this.btnAllReplace.Location = new Point(263, 78);
            this.btnAllReplace.Name = "btnAllReplace";
            this.btnAllReplace.Size = new Size(75, 23);
            this.btnAllReplace.TabIndex = 8;
            this.btnAllReplace.Text = "全置換(&A)";
            this.btnAllReplace.UseVisualStyleBackColor = true;
            this.btnAllReplace.Click += new EventHandler(this.btnAllReplace_Click);
            // 
            // chbMatchCase
            // 
            this.chbMatchCase.AutoSize = true;
            this.chbMatchCase.Location = new Point(14, 114);
            this.chbMatchCase.Name = "chbMatchCase";
            this.chbMatchCase.Size = new Size(146, 16);
            this.chbMatchCase.TabIndex = 7;
            this.chbMatchCase.Text = "大文字小文字の区別(&C)";
            this.chbMatchCase.UseVisualStyleBackColor = true;
            this.chbMatchCase.CheckedChanged += new EventHandler(this.chbMatchCase_CheckedChanged);
            // 
            // txbNewText
            // 
            this.txbNewText.Location = new Point(110, 45);
            this.txbNewText.Name = "txbNewText";
            this.txbNewText.Size = new Size(230, 19);
            this.txbNewText.TabIndex = 1;
            // 
            // lblNxtText
            // 
            this.lblNxtText.AutoSize = true;
            this.lblNxtText.Location = new Point(12, 48);
            this.lblNxtText.Name = "lblNxtText";
            this.lblNxtText.Size = new Size(93, 12);
            this.lblNxtText.TabIndex = 13;
            this.lblNxtText.Text = "置換後文字列(&N)";
            // 
            // chbWordMatch
            // 
            this.chbWordMatch.AutoSize = true;
            this.chbWordMatch.Location = new Point(168, 114);
            this.chbWordMatch.Name = "chbWordMatch";
            this.chbWordMatch.Size = new Size(89, 16);
            this.chbWordMatch.TabIndex = 14;
            this.chbWordMatch.Text = "単語単位(&W)";
            this.chbWordMatch.UseVisualStyleBackColor = true;
            this.chbWordMatch.CheckedChanged += new EventHandler(this.chbWordMatch_CheckedChanged);
            // 
            // btnUp
            // 
            this.btnUp.Location = new Point(94, 78);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(75, 23);
            this.btnUp.TabIndex = 16;
            this.btnUp.Text = "上検索(U)";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new Point(12, 78);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(75, 23);
            this.btnDown.TabIndex = 15;
            this.btnDown.Text = "下検索(D)";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new Point(178, 78);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new Size(75, 23);
            this.btnReplace.TabIndex = 17;
            this.btnReplace.Text = "置換(&R)";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new EventHandler(this.btnReplace_Click);
            // 
            // FrmContentReplace
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(354, 143);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.chbWordMatch);
            this.Controls.Add(this.lblNxtText);
            this.Controls.Add(this.txbNewText);
            this.Controls.Add(this.lblPrvText);
            this.Controls.Add(this.txbOldText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAllReplace);
            this.Controls.Add(this.chbMatchCase);
            this.Name = "FrmContentReplace";
            this.Text = "置換";
            this.FormClosed += new FormClosedEventHandler(this.FrmContentReplace_FormClosed);
            this.Load += new EventHandler(this.FrmContentReplace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
