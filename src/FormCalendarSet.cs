/*
 * Edits the calendar list font and the list and window background colors in a PropertyGrid dialog,
 * and remembers the dialog's size. On load, the stored values are converted into a CalendarSet
 * that the grid then edits directly. OK converts them back into CommonApp.appConfig. Cancel leaves
 * the config as it was, since the grid only ever changed the CalendarSet. Every resize, whichever
 * button ends the dialog, writes the current size into the config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyMemo
{
  /// <summary>
  /// カレンダーの設定
  /// </summary>
  public partial class FormCalendarSet : Form
  {
    /// <summary>
    /// This is the same object the grid shows, so OK reads the user's edits from it.
    /// </summary>
    private CalendarSet objSet;

    // コンストラクタ
    public FormCalendarSet()
    {
      InitializeComponent();
    }

    /// <summary>
    /// カレンダーの設定 読み込み時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormCalendarSet_Load(object sender, EventArgs e)
    {
      // Both stored sizes are read before Width is set below, because that assignment can raise
      // SizeChanged, and its handler stores the form's current height over the saved one.
      int width = CommonApp.appConfig.MyLayout.CalendarSetSize.width;
      int height = CommonApp.appConfig.MyLayout.CalendarSetSize.height;

      CalendarSet set = new CalendarSet();
      set.フォント = Util.GetInstance().ConvTextToFont(CommonApp.appConfig.MyData.CalendarTextFont);
      set.リスト色 = System.Drawing.ColorTranslator.FromHtml(CommonApp.appConfig.MyData.CalendarBackColor.List);
      set.ウィンドウ色 = System.Drawing.ColorTranslator.FromHtml(CommonApp.appConfig.MyData.CalendarBackColor.Window);
     
      // From here on the grid writes straight into set through its property setters.
      PropertyGridCalendar.SelectedObject = set;
      this.objSet = set;

      this.Width = width;
      this.Height = height;
    }

    /// <summary>
    /// OK ボタン クリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnOK_Click(object sender, EventArgs e)
    {
      CalendarSet set = this.objSet;

      CommonApp.appConfig.MyData.CalendarTextFont = Util.GetInstance().ConvFontToText(set.フォント);
      // ToHtml gives a named color's name, such as "Red", and other colors as #RRGGBB, so RGB
      // 255,128,0 becomes "#FF8000"; FromHtml in Load reads either form back.
      CommonApp.appConfig.MyData.CalendarBackColor.List = System.Drawing.ColorTranslator.ToHtml(set.リスト色);
      CommonApp.appConfig.MyData.CalendarBackColor.Window = System.Drawing.ColorTranslator.ToHtml(set.ウィンドウ色);

      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// キャンセル ボタン クリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// サイズ 変更時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormCalendarSet_SizeChanged(object sender, EventArgs e)
    {

      // The handler is attached only to this form, so sender is the form and the stored size is
      // the outer window size, the same measure Load assigns to Width and Height.
      Control control = (Control)sender;

      CommonApp.appConfig.MyLayout.CalendarSetSize.width = control.Width;
      CommonApp.appConfig.MyLayout.CalendarSetSize.height = control.Height;
    }
  }

  /// <summary>
  /// カレンダー
  /// </summary>
  public class CalendarSet
  {
    /// <summary>
    /// リストのフォント
    /// </summary>
    [Category("テキスト"), Description("リストのテキストについて、フォントを設定します。")]
    public Font フォント { get { return textFont; } set { textFont = value; } }

    /// <summary>
    /// リストの背景色
    /// </summary>
    [Category("背景色")]
    [Description("リストの背景色を設定します。")]
    [DefaultValue(typeof(Color), "Blue")]
    public Color リスト色 { get { return this.listBackColor; } set { this.listBackColor = value; } }

    /// <summary>
    /// カレンダーウィンドウの背景色
    /// </summary>
    [Category("背景色")]
    [Description("ウィンドウの背景色を設定します。")]
    [DefaultValue(typeof(Color), "Blue")]
    public Color ウィンドウ色 { get { return this.windowBackColor; } set { this.windowBackColor = value; } }

    /// <summary>
    /// このフィールド
    /// </summary>
    private Font textFont = new Font("MS UI Gothic", 9);

    /// <summary>
    /// リスト
    /// </summary>
    private Color listBackColor;

    /// <summary>
    /// カレンダーウィンドウ
    /// </summary>
    private Color windowBackColor;

    /// <summary>
    /// 初期設定
    /// </summary>
    public CalendarSet()
    { }
  }
}
