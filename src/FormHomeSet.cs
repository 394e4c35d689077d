/*
 * Lets the user edit the home screen options through a PropertyGrid bound to a nested HomeSet
 * object: auto-save, input font, tab width, wrapping, four field background colors, the ruby and
 * search buttons, the search site, and where the list and calendar windows open. Load copies
 * CommonApp.appConfig values into HomeSet, converting fonts, HTML color strings and stored numeric
 * indexes. OK converts each value back and writes it into the config. Cancel closes without
 * writing, so grid edits are dropped. The dialog size is written to the config on every resize,
 * whichever button is pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyMemo
{
  /// <summary>
  /// ホーム画面オプション 設定
  /// </summary>
  public partial class FormHomeSet : Form
  {
    /// <summary>
    /// Holds the HomeSet shown in the grid, so OK can read the values after the grid has changed
    /// them in place.
    /// </summary>
    private HomeSet objSet;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FormHomeSet()
    {
      InitializeComponent();
    }

    /// <summary>
    /// ホーム画面設定 読み込み時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormHomeSet_Load(object sender, EventArgs e)
    {
      // Both are captured before Width is assigned at the end of Load, since that assignment may
      // fire SizeChanged, which overwrites the stored height with the form's current one.
      int width = CommonApp.appConfig.MyLayout.HomeSetSize.width;
      int height = CommonApp.appConfig.MyLayout.HomeSetSize.height;

      HomeSet set = new HomeSet();
      // These arrays list the enum members in declaration order, so a stored index maps to the
      // member with that numeric value: site index 1 gives Yahoo, and position 2 gives Previous.
      // OK casts back to the same number, which keeps the round trip stable.
      HomeSet.InfoSearchSite[] sites = { HomeSet.InfoSearchSite.Google, HomeSet.InfoSearchSite.Yahoo, HomeSet.InfoSearchSite.Excite, HomeSet.InfoSearchSite.Goo, HomeSet.InfoSearchSite.Rakuten };
      HomeSet.WindowPosition[] windowPositions = { HomeSet.WindowPosition.Right, HomeSet.WindowPosition.Bottom, HomeSet.WindowPosition.Previous };

      // Each nested config object (SaveMode, InputContentTab, textBackColor, InputRuby,
      // InputSearch, AlignPos) is dereferenced without a check, so a config missing any of those
      // elements throws NullReferenceException during Load.
      set.自動保存 = CommonApp.appConfig.MyData.SaveMode.AutoSave;
      set.フォント = Util.GetInstance().ConvTextToFont(CommonApp.appConfig.MyData.InputTextFont);
      set.本文タブ幅 = CommonApp.appConfig.MyData.InputContentTab.width;
      set.本文折り返し = CommonApp.appConfig.MyData.InputContentWrap;
      
      // FromHtml accepts the names and #RRGGBB strings that ToHtml writes in BtnOK_Click.
      set.優先順位背景色 = System.Drawing.ColorTranslator.FromHtml(CommonApp.appConfig.MyData.textBackColor.priority);
      set.分類背景色 = System.Drawing.ColorTranslator.FromHtml(CommonApp.appConfig.MyData.textBackColor.group);
      set.タイトル背景色 = System.Drawing.ColorTranslator.FromHtml(CommonApp.appConfig.MyData.textBackColor.title);
      set.本文背景色 = System.Drawing.ColorTranslator.FromHtml(CommonApp.appConfig.MyData.textBackColor.content);

      set.ふりがな = CommonApp.appConfig.MyData.InputRuby.enable;
      set.インターネット検索 = CommonApp.appConfig.MyData.InputSearch.enable;
      // A stored index of 5 or more has no entry in sites and throws IndexOutOfRangeException,
      // ending Load before the grid is bound.
      set.サイト選択 = sites[CommonApp.appConfig.MyData.InputSearch.index];

      // AlignPos values are ints, and anything outside 0 to 2, including a negative number, throws
      // IndexOutOfRangeException.
      set.メモリスト配置位置 = windowPositions[CommonApp.appConfig.MyLayout.AlignPos.List];
      set.カレンダー配置位置 = windowPositions[CommonApp.appConfig.MyLayout.AlignPos.Calendar];

      // After binding, the grid edits set directly through its setters, and nothing is copied back
      // until OK.
      PropertyGridHome.SelectedObject = set;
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
      HomeSet set = this.objSet;

      // Writes back every field that Load read, using the reverse conversions: fonts back to
      // TextFont through Util, colors to HTML strings, and enums to their numbers.
      CommonApp.appConfig.MyData.SaveMode.AutoSave = set.自動保存;
      CommonApp.appConfig.MyData.InputTextFont = Util.GetInstance().ConvFontToText(set.フォント);
      // The grid accepts only 0 to 255, the range of the stored byte.
      CommonApp.appConfig.MyData.InputContentTab.width = set.本文タブ幅;
      CommonApp.appConfig.MyData.InputContentWrap = set.本文折り返し;
      CommonApp.appConfig.MyData.textBackColor.priority = System.Drawing.ColorTranslator.ToHtml(set.優先順位背景色);
      CommonApp.appConfig.MyData.textBackColor.group = System.Drawing.ColorTranslator.ToHtml(set.分類背景色);
      CommonApp.appConfig.MyData.textBackColor.title = System.Drawing.ColorTranslator.ToHtml(set.タイトル背景色);
      CommonApp.appConfig.MyData.textBackColor.content = System.Drawing.ColorTranslator.ToHtml(set.本文背景色);
      CommonApp.appConfig.MyData.InputRuby.enable = set.ふりがな;
      CommonApp.appConfig.MyData.InputSearch.enable = set.インターネット検索;
      // The cast yields the enum's underlying value, so Excite becomes 2, the same position it has
      // in the sites array in Load.
      CommonApp.appConfig.MyData.InputSearch.index = (byte)set.サイト選択;
      // WindowPosition values are stored as numbers, with Right as 0, Bottom as 1 and Previous as
      // 2.
      CommonApp.appConfig.MyLayout.AlignPos.List = (byte)set.メモリスト配置位置;
      CommonApp.appConfig.MyLayout.AlignPos.Calendar = (byte)set.カレンダー配置位置;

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
      // Only the dialog result is set, and appConfig is left untouched apart from the size already
      // recorded by SizeChanged.
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// サイズ 変更時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormHomeSet_SizeChanged(object sender, EventArgs e)
    {
      // sender is this form, the only object the handler is attached to, so its outer Width and
      // Height are stored, the same measures Load assigns.
      Control control = (Control)sender;

      CommonApp.appConfig.MyLayout.HomeSetSize.width = control.Width;
      CommonApp.appConfig.MyLayout.HomeSetSize.height = control.Height;
    }

    /// <summary>
    /// ホーム画面
    /// </summary>
    public class HomeSet
    {
      /// <summary>
      /// インターネット検索サイト
      /// </summary>
      public enum InfoSearchSite
      {
        /// <summary>
        /// The order here must match the sites array in FormHomeSet_Load and the numbers already
        /// stored in the config, because a stored index is both an array position and the enum
        /// value. Inserting a member in the middle would shift every saved choice.
        /// </summary>
        Google, Yahoo, Excite, Goo, Rakuten
      }

      /// <summary>
      /// ウィンドウ位置
      /// </summary>
      public enum WindowPosition
      {
        /// <summary>
        /// The same rule as InfoSearchSite applies: the order must match windowPositions in Load
        /// and the AlignPos numbers already stored.
        /// </summary>
        Right, Bottom, Previous
      }

      /// <summary>
      /// 自動保存
      /// </summary>
      private bool autoSave;

      /// <summary>
      /// 自動保存
      /// </summary>
      [Category("ファイル"), Description("登録したメモのファイル保存について、自動／手動を選択します。\r\nTrue：自動保存\r\nFalse：手動保存\r\n自動では、アプリ終了時に保存されます。\r\n手動では、上書きボタンを押したときに保存されます。")]
      public bool 自動保存 { get { return autoSave; } set { autoSave = value; } }

      /// <summary>
      /// 分類・タイトルテキストのフォント
      /// </summary>
      [Category("テキスト"), Description("分類とタイトルのテキストについて、フォントを設定します。")]
      public Font フォント { get { return textFont; } set { textFont = value; } }

      /// <summary>
      /// 本文テキストのタブ幅
      /// </summary>
      [Category("テキスト"), Description("本文テキストのタブ幅(ピクセル単位)を設定します。")]
      public byte 本文タブ幅 { get { return tabWidth; } set { tabWidth = value; } }

      /// <summary>
      /// 本文テキストに対する折り返し表示
      /// </summary>
      [Category("テキスト"), Description("本文折り返しの有効／無効をを選択します。\r\nTrue：有効\r\nFalse：無効")]
      public bool 本文折り返し { get { return contentWrap; } set { contentWrap = value; } }


      /// <summary>
      /// ★欄の背景色
      /// </summary>
      [Category("背景色")]
      [Description("★欄の背景色を設定します。")]
      [DefaultValue(typeof(Color), "Blue")]
      public Color 優先順位背景色 { get { return this.priorityBackColor; } set { this.priorityBackColor = value; } }

      /// <summary>
      /// 分類欄の背景色
      /// </summary>
      [Category("背景色")]
      [Description("分類欄の背景色を設定します。")]
      [DefaultValue(typeof(Color), "Blue")]
      public Color 分類背景色 { get { return this.groupBackColor; } set { this.groupBackColor = value; } }

      /// <summary>
      /// タイトル欄の背景色
      /// </summary>
      [Category("背景色")]
      [Description("タイトル欄の背景色を設定します。")]
      [DefaultValue(typeof(Color), "Blue")]
      public Color タイトル背景色 { get { return this.titleBackColor; } set { this.titleBackColor = value; } }

      /// <summary>
      /// 本文欄の背景色
      /// </summary>
      [Category("背景色")]
      [Description("本文欄の背景色を設定します。")]
      [DefaultValue(typeof(Color), "Blue")]
      public Color 本文背景色 { get { return this.contentBackColor; } set { this.contentBackColor = value; } }

      /// <summary>
      /// ふりがな
      /// </summary>
      private bool infoRuby = true;

      /// <summary>
      /// インターネット検索
      /// </summary>
      private bool infoSearch = true;

      /// <summary>
      /// ふりがな
      /// </summary>
      [Category("情報取得"), Description("ふりがなボタンの有効／無効を選択します。\r\nTrue：有効\r\nFalse：無効")]
      public bool ふりがな { get { return infoRuby; } set { infoRuby = value; } }

      /// <summary>
      /// インターネット検索
      /// </summary>
      [Category("情報取得"), Description("インターネット検索ボタンの有効／無効を選択します。\r\nTrue：有効\r\nFalse：無効")]
      public bool インターネット検索 { get { return infoSearch; } set { infoSearch = value; } }

      /// <summary>
      /// インターネット検索サイト選択
      /// </summary>
      [Category("情報取得"), Description("インターネット検索サイトのサイトを選択します。")]
      public HomeSet.InfoSearchSite サイト選択 { get { return infoSite; } set { infoSite = value; } }



      /// <summary>
      /// リストの配置位置
      /// </summary>
      [Category("ウィンドウ"), Description("メモリスト画面起動のホーム画面に対する配置位置を選択します。")]
      public HomeSet.WindowPosition メモリスト配置位置 { get { return posMemoList; } set { posMemoList = value; } }

      /// <summary>
      /// カレンダーウィンドウの配置位置
      /// </summary>
      [Category("ウィンドウ"), Description("カレンダー画面起動のホーム画面に対する配置位置を選択します。")]
      public HomeSet.WindowPosition カレンダー配置位置 { get { return posCalendar; } set { posCalendar = value; } }



      /// <summary>
      /// 本文タブ幅
      /// </summary>
      private byte tabWidth = 4;

      /// <summary>
      /// 本文折り返し
      /// </summary>
      private bool contentWrap;

      /// <summary>
      /// このフィールド
      /// </summary>
      private System.Drawing.Font textFont = new System.Drawing.Font("MS UI Gothic", 9);

      // 背景色 ～

      /// <summary>
      /// 優先順位の背景色
      /// </summary>
      private Color priorityBackColor;
      /// <summary>
      /// 分類の背景色
      /// </summary>
      private Color groupBackColor;
      /// <summary>
      /// タイトルの背景色
      /// </summary>
      private Color titleBackColor;
      /// <summary>
      /// 本文の背景色
      /// </summary>
      private Color contentBackColor;

      // ～ 背景色 ～

      // 情報取得 ～

      /// <summary>
      /// インターネット検索サイト選択
      /// </summary>
      private HomeSet.InfoSearchSite infoSite;

      // ～ 情報取得 ～

      // ウィンドウ ～

      /// <summary>
      /// リスト位置
      /// </summary>
      private HomeSet.WindowPosition posMemoList;

      /// <summary>
      /// カレンダー位置
      /// </summary>
      private HomeSet.WindowPosition posCalendar;

      // ～ ウィンドウ ～


      /// <summary>
      /// 初期設定
      /// </summary>
      public HomeSet()
      { }
    }
  }
}
