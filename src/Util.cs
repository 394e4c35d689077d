/*
 * A singleton that converts between System.Drawing.Font and TextFont, which stores the font as a
 * name, a size and a style string. Only Bold and Italic survive the round trip; Underline and
 * Strikeout are dropped in both directions.
 */
using System.Data.SqlTypes;
using System.Drawing;

namespace MyMemo
{
    class Util
    {
        /// <summary>
        /// Created eagerly when the class is first used; the private constructor prevents other
        /// instances.
        /// </summary>
        private static readonly Util singleInstance = new Util();      // シングルトン化

        // ﾌｫﾝﾄ変換
        private Util() { }
        public static Util GetInstance()
        {
            return singleInstance;
        }

        /// <summary>
        /// テキストからフォント情報作成
        /// </summary>
        /// <param name="textFont"></param>
        /// <returns></returns>
        public System.Drawing.Font ConvTextToFont(TextFont textFont)
        {
            FontStyle font_Style = FontStyle.Regular;

            string style = textFont.style;
            // This is a substring search, so a combined string such as "RegularBoldItalic" sets
            // both Bold and Italic.
            if (0 <= style.IndexOf("Bold")) font_Style |= FontStyle.Bold;
            if (0 <= style.IndexOf("Italic")) font_Style |= FontStyle.Italic;
            return new Font(textFont.name, textFont.size, font_Style);
        }
        /// <summary>
        /// フォント情報取得
        /// </summary>
        /// <returns></returns>
        public TextFont ConvFontToText(System.Drawing.Font font)
        {
            TextFont textFont = new TextFont();
            textFont.name = font.Name;
            // The cast to byte truncates fractional point sizes, for example 10.5 becomes 10.
            textFont.size = (byte)font.Size;
            var style = font.Style;
            textFont.style = "";
            // FontStyle.Regular is 0, so HasFlag always returns true here. Every style string
            // therefore starts with "Regular", for example "RegularBold"; ConvTextToFont ignores
            // that part.
            if (style.HasFlag(System.Drawing.FontStyle.Regular))
            {
                textFont.style += "Regular";
            }
            if (style.HasFlag(System.Drawing.FontStyle.Bold))
            {
                textFont.style += "Bold";
            }
            if (style.HasFlag(System.Drawing.FontStyle.Italic))
            {
                textFont.style += "Italic";
            }
            return textFont;
        }
    }
}
