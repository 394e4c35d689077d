/*
 * A TextBox that limits its content by Shift_JIS byte count rather than by character count.
 * WndProc intercepts WM_CHAR and WM_PASTE before the base control sees them. OnChar rejects a
 * typed character that would push the byte total over MaxByteLength. OnPaste inserts clipboard
 * text trimmed to fit the remaining bytes.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MyMemo
{
    public class MyTextBox : TextBox
    {
        public MyTextBox()
        {
            // Matches the DefaultValue attribute on the property, so the designer treats 65535 as
            // unchanged.
            this.MaxByteLength = 65535;
        }
        private int _MaxByteLength;

        /// <summary>   文字入力バイト数制限。定数『全角有効半角無効』 </summary>
        [System.ComponentModel.Category("動作"),
         System.ComponentModel.Description("エディット コントロールに入力できる最大文字バイト数を指定します。"),
         System.ComponentModel.DefaultValue(65535)]
        public virtual int MaxByteLength
        {
            get
            {
                return this._MaxByteLength;
            }
            set
            {
                // Only stores the limit: lowering it does not trim text that is already present,
                // and the limit is checked only on later input.
                if (this._MaxByteLength != value)
                {
                    this._MaxByteLength = value;
                }
            }
        }


        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case 0x0102:	// WM_CHAR
                    // The character code arrives in WParam; if OnChar marks the message handled,
                    // returning skips base.WndProc, so the character is never inserted.
                    System.Windows.Forms.KeyPressEventArgs e =
                            new System.Windows.Forms.KeyPressEventArgs((char)m.WParam.ToInt32());
                    this.OnChar(e);
                    if (e.Handled)
                        return;
                    break;

                case 0x0302:	// WM_PASTE
                    // The paste is intercepted only when MaxLength could allow more bytes than
                    // MaxByteLength, since a Shift_JIS character takes at most 2 bytes. With
                    // TextBox's default MaxLength of 32767, 32767*2 = 65534, which is not greater
                    // than 65535, so the base control pastes normally.
                    if (this.MaxLength * 2 > this.MaxByteLength)
                    {
                        this.OnPaste(new System.EventArgs());
                        return;
                    }
                    break;
            }
            base.WndProc(ref m);
        }



        /// <summary>
        /// Control characters such as Backspace always pass. The new total is the current bytes
        /// plus the typed bytes minus the selected bytes, which the keystroke replaces. For
        /// example, with a limit of 10 and 9 bytes of text, typing "あ" (2 bytes) gives 11 and is
        /// rejected; with one ASCII character selected it gives 10 and is allowed.
        /// </summary>
        protected virtual void OnChar(System.Windows.Forms.KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            int getByte = enc.GetByteCount(this.Text);              // 平仮名、漢字
            int addByte = enc.GetByteCount(e.KeyChar.ToString());
            int selByte = enc.GetByteCount(this.SelectedText);      // 選択文字
            if ((getByte + addByte) - selByte > this.MaxByteLength)  // 最大バイト数を越えたら入力させない
                e.Handled = true;
        }

        /// <summary>
        /// Because WndProc returned early, this method alone performs the paste. A non-text
        /// clipboard yields null and nothing is pasted.
        /// </summary>
        protected virtual void OnPaste(System.EventArgs e)
        {
            object v = Clipboard.GetDataObject().GetData(DataFormats.Text);
            if (v == null)
                return;

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            string paste = v.ToString();            // ペースト文字列
            int getByte = enc.GetByteCount(this.Text);
            int addByte = enc.GetByteCount(paste);
            int selByte = enc.GetByteCount(this.SelectedText);

            // The space left once the selection, which the paste replaces, has been freed.
            int length = this.MaxByteLength - (getByte - selByte);
            if (length <= 0)
                return;

            // 現在のテキストと貼り付ける値を合わせても、このコントロールの最大バイト数を超えないときは、
            // 通常の貼り付け処理を行います。
            if (length >= addByte)
            {
                this.SelectedText = paste;
                return;
            }

            // テキストの貼り付け処理
            string part = paste.Substring(0, Math.Min(length, paste.Length));
            // The cut above keeps at most length characters, since each takes at least one byte;
            // trailing characters are then dropped until the bytes fit. For example, with 5 bytes
            // of room, "あいう" (6 bytes) becomes "あい" (4 bytes).
            while (enc.GetByteCount(part) > length)
                part = part.Substring(0, part.Length - 1);
            this.SelectedText = part;
        }
    }

}
