/*
 * Lets the user edit memo-list display settings in a PropertyGrid and writes them back to the
 * shared application configuration. On load, the form copies values from CommonApp.appConfig into
 * a new MemoListSet, converting the stored font text and HTML color strings, shows it in the grid
 * and keeps it in objSet, so grid edits change that object directly. OK copies the object's values
 * back into the configuration with the reverse conversions and closes with DialogResult.OK. Cancel
 * closes without writing, so grid edits are dropped. Resizing writes the form size into the
 * configuration at once, whatever button is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyMemo {
    /// <summary>
    /// メモリストの設定フォーム
    /// </summary>
    public partial class FormMemoListSet : Form {

        /// <summary>
        /// The same instance the grid edits, set only in Load, so BtnOK_Click reads the user's
        /// changes from here.
        /// </summary>
        MemoListSet objSet;   //メモリストの属性を設定します。

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMemoListSet() {
            InitializeComponent();
        }


        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMemoListSet_Load(
                object sender, EventArgs e
           ) {
            // The saved size is read first but applied at the end of Load; setting Width and
            // Height raises SizeChanged, which writes the same values back.
            int frmW = CommonApp.appConfig.MyLayout.ListSetSize.width;   //フォームのの幅。
            int frmH = CommonApp.appConfig.MyLayout.ListSetSize.height;  //フォームの高さ。

            // Kept in the enum's declaration order so the stored byte can index it, e.g. stored 3
            // gives 月日; a stored value outside 0–4 throws IndexOutOfRangeException.
            MemoListSet.DateTimeFormat[] formats = new MemoListSet.DateTimeFormat[] {
                MemoListSet.DateTimeFormat.年月日時秒あり,
                MemoListSet.DateTimeFormat.年月日時秒なし,
                MemoListSet.DateTimeFormat.年月日,
                MemoListSet.DateTimeFormat.月日,
                MemoListSet.DateTimeFormat.時間,
            };

            //現在の設定をプロパティグリッドに表示します。
            MemoListSet mls = new MemoListSet();
            mls.本文折り返し = CommonApp.appConfig.MyData.ListContentWrap;
            mls.フォント = Util.GetInstance().ConvTextToFont(CommonApp.appConfig.MyData.ListTextFont);
            mls.本文列幅 = CommonApp.appConfig.MyLayout.ListClmnSize.content;
            mls.更新日時形式 = formats[CommonApp.appConfig.MyData.ListDateFormat];
            mls.番号色 = ColorTranslator.FromHtml(CommonApp.appConfig.MyData.textBackColor.no);
            mls.更新日時色 = ColorTranslator.FromHtml(CommonApp.appConfig.MyData.textBackColor.time);
            PropertyGridMemoList.SelectedObject = mls;
            objSet = mls;

            //フォームのサイズを設定します。
            this.Width = frmW;
            this.Height = frmH;
        }

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e) {
            MemoListSet mls = objSet;
            CommonApp.appConfig.MyData.ListContentWrap = mls.本文折り返し;
            CommonApp.appConfig.MyData.ListTextFont = Util.GetInstance().ConvFontToText(mls.フォント);
            CommonApp.appConfig.MyLayout.ListClmnSize.content = mls.本文列幅;
            // Casting the enum stores its declaration position, the inverse of the formats lookup
            // in Load, e.g. 年月日 stores 2.
            CommonApp.appConfig.MyData.ListDateFormat =
                                                          (byte)mls.更新日時形式;
            CommonApp.appConfig.MyData.textBackColor.no    = ColorTranslator.ToHtml(mls.番号色);
            CommonApp.appConfig.MyData.textBackColor.time = ColorTranslator.ToHtml(mls.更新日時色);

            // Setting DialogResult before Close lets a ShowDialog caller tell OK from Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e) {
            // Nothing is copied to the configuration here, but a size already written by
            // SizeChanged stays.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// フォームサイズ変化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMemoListSet_SizeChanged(object sender, EventArgs e) {
            // sender is this form, because the handler is attached only to its own SizeChanged;
            // these are outer sizes, matching what Load assigns.
            Control ctrl = (Control)sender;
            CommonApp.appConfig.MyLayout.ListSetSize.width = ctrl.Width;
            CommonApp.appConfig.MyLayout.ListSetSize.height = ctrl.Height;
        }

        private void PropertyGridMemoList_Click(object sender, EventArgs e) {

        }

    }

    /// <summary>
    /// メモリストの設定項目を記述する。
    /// </summary>
    public class MemoListSet {
        /// <summary>
        /// The initial font and width are replaced by configuration values in Load before the grid
        /// shows the object.
        /// </summary>
        private bool contentWrap;
        private Font textFont = new Font("MS UI Gothic", 9);
        private int contentWidth = 600;
        private DateTimeFormat dateTimeFormat;
        private Color noBackColor;
        private Color updateBackColor;

        /// <summary>
        /// Order matters: Load indexes its formats array by position and BtnOK_Click stores the
        /// cast value, so reordering members changes how saved settings are read.
        /// </summary>
        public enum DateTimeFormat {
            年月日時秒あり,
            年月日時秒なし,
            年月日,
            月日,
            時間,
        }

        [Category("テキスト"),
            Description(
                "本文折り返しの有効／無効をを選択します。\r\n" +
                "True：有効\r\n" +
                "False：無効")
        ]
        public bool 本文折り返し {
            get {
                return contentWrap;
            }
            set {
                contentWrap = value;
            }
        }

        [Category("テキスト"),
            Description("メモリストのテキストについて、フォントを設定します。")]
        public Font フォント {
            get {
                return textFont;
            }
            set {
                textFont = value;
            }
        }

        [Category("テキスト"),
            Description("本文テキストの列幅(ピクセル単位)を設定します。")]
        public int 本文列幅 {
            get {
                return contentWidth;
            }
            set {
                contentWidth = value;
            }
        }

        [Category("テキスト"),
            Description("更新日時の形式を選択します。")]
        public DateTimeFormat 更新日時形式 {
            get {
                return dateTimeFormat;
            }
            set {
                dateTimeFormat = value;
            }
        }

        /// <summary>
        /// DefaultValue only tells the grid which value counts as default for bolding and reset;
        /// the field still starts as Color.Empty until Load sets it.
        /// </summary>
        [Category("背景色"),
            Description("番号の背景色を設定します。"),
            DefaultValue(typeof(Color), "Blue")]
        public Color 番号色 {
            get {
                return noBackColor;
            }
            set {
                noBackColor = value;
            }
        }

        [Category("背景色"),
            Description("番号の背景色を設定します。"),
            DefaultValue(typeof(Color), "Blue")]
        public Color 更新日時色 {
            get {
                return updateBackColor;
            }
            set {
                updateBackColor = value;
            }
        }


    }
}
