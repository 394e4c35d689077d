// FrmMyMemo.cs

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Web;

namespace MyMemo
{
  /// <summary>
  /// Main memo entry window. It keeps every memo as a row of a six-column DataTable, which
  /// LoadDataFile fills from a Shift_JIS CSV file through the Jet text driver and SaveDataFile
  /// writes back. The row at dataItemIndex is shown in the priority, group, title and rich-text
  /// body controls. Add and overwrite commands copy the controls into the table through
  /// UpdateDataTable, which first pushes an undo record onto mMemento; UpdateHistData replays those
  /// records in both directions. SetPrvEditText takes a snapshot that CheckEditDiff uses to warn
  /// about unregistered edits, while CommonApp.fileSaved tracks table changes not yet written to
  /// the file.
  /// </summary>
  public class FrmMyMemo : Form
  {
    /// <summary>
    /// Used only by the help menu, to bring the window of the help process that is already running
    /// to the front.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(IntPtr hWnd);

    /// <summary>
    /// Used only with WM_SETREDRAW, through BeginControlUpdate and EndControlUpdate.
    /// </summary>
    [DllImport("user32.dll")]
    public extern static IntPtr SendMessage(
      HandleRef hWnd,    // handle to destination window 
      Int32 msg,         // message 
      IntPtr wParam,     // first message parameter 
      IntPtr lParam      // second message parameter 
    );
    /// <summary>
    /// Index of the table row shown in the inputs. It starts at -1. After ClearEditingData it
    /// equals Rows.Count, meaning a new memo placed after the last row; several methods rely on
    /// that value, so it is not always a valid row index.
    /// </summary>
    public int dataItemIndex { get; set; } = -1;

    public const int MAX_GROUP = 16;
    public const int MAX_TITLE = 24;
    public const int TAB_LEN = 4;

    /// <summary>
    /// Compared with appConfig.MyData.InputAddPos in UpdateDataTable: 0 inserts a new memo at the
    /// top, 1 appends it, and any other value inserts it before the current row.
    /// </summary>
    public const byte POS_TOP_INSERT = 0;
    public const byte POS_BOTTOM_ADD = 1;
    public const byte POS_PRE_INSERT = 2;

    /// <summary>
    /// Compared with AlignPos.List and AlignPos.Calendar when placing the list and calendar
    /// windows: 0 puts them to the right of this window, 1 below it, and any other value uses their
    /// saved locations.
    /// </summary>
    public const byte POS_ALIGN_RIGHT = 0;
    public const byte POS_ALIGN_BOTTOM = 1;
    public const byte POS_ALIGN_PRVPOS = 2;

    public const string DEFAULT_FONT_TYPE = "メイリオ";
    /// <summary>
    /// Group and title fonts are capped at MAX_GT_FONT_SIZE in SetFont; MIN_FONT_SIZE and
    /// MAX_FONT_SIZE bound the body font dialog.
    /// </summary>
    public const byte MAX_GT_FONT_SIZE = 14;
    public const byte MAX_FONT_SIZE = 72;
    public const byte MIN_FONT_SIZE = 8;

    /// <summary>
    /// Commit modes chosen by AddMemoList and WriteMemoList and consumed by UpdateDataTable. CANCEL
    /// changes nothing, ADD inserts a row, and WRSAME and WRDIFF overwrite the row at
    /// dataItemIndex; WRDIFF always records an undo entry.
    /// </summary>
    const byte COMMIT_CANCEL = 0x00;
    const byte COMMIT_WRSAME = 0x01;
    const byte COMMIT_WRDIFF = 0x02;
    const byte COMMIT_ADD = 0x03;

    /// <summary>
    /// Undo and redo stacks for table commits, not for keystrokes, which the text controls handle
    /// themselves.
    /// </summary>
    Memento mMemento;
    /// <summary>
    /// Stack of earlier group-box texts, pushed by cmbGroup_SelectionChangeCommitted and popped by
    /// the group menu's Undo. It is static, so all instances of this form share it.
    /// </summary>
    static List<string> cmbUndoTexts = new List<string>();
    // 分類の項目リストを開いたときの入力
    string mDropDownGroupText = "";

    public DataTable myDatatable;
    static AppConfig appConfig;
    static Utility utility;
    static CommonApp cmnApp;

    public FrmMemoList frmMemoList;
    public FrmCalendar frmCalendar;
    static FrmContentFind frmContentFind;
    static FrmContentReplace frmContentReplace;
    static PrintMemo mPrintMemo;
    static HtmlMemo mHtmlMemo;

    /// <summary>
    /// Baseline taken by SetPrvEditText. CheckEditDiff compares the four text fields with the
    /// inputs; the stored RTF is not part of that comparison.
    /// </summary>
    private string mPrvPriorityText;
    private string mPrvGroupText;
    private string mPrvTitleText;
    private string mPrvContentText;
    private string mPrvContentRtf;

    /// <summary>
    /// True from a successful help Start until Help_Exited runs; it decides between starting help
    /// and raising its window.
    /// </summary>
    bool mHelpStatus = false;
    Process mHelpProcess;

    private ToolTip mToolTipRuby;

    /// <summary>
    /// Marker pairs and prefix characters used by GetItemNo and FindMarkOn to continue a numbered
    /// or bulleted list.
    /// </summary>
    private List<Marker> mMarkers;
    private List<string> mMarkOns;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox txbTitle;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblContent;
    private System.Windows.Forms.ComboBox cmbGroup;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemShow;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEdit;
    private System.Windows.Forms.ToolStrip toolStripUpdate;
    private System.Windows.Forms.ToolStripButton TsBtnOpenFile;
    private System.Windows.Forms.ToolStripButton TsBtnSaveFileName;
    private System.Windows.Forms.ToolStripButton TsBtnNewFile;
    private System.Windows.Forms.ToolStripButton TsBtnMemoList;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFinish;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPrint;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelp;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemVersion;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFileOpen;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFileSaveName;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNewFile;
    private System.Windows.Forms.ToolStripMenuItem TsmMemoList;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPrintPreview;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHtmlOut;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemParagraph;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTable;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAdd;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDataClear;
    private System.Windows.Forms.ToolStripButton TsBtnAdd;
    private System.Windows.Forms.ToolStripButton TsBtnClear;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSet;
    private System.Windows.Forms.Label lblGroup;
    private System.Windows.Forms.ToolStripButton TsBtnPrev;
    private System.Windows.Forms.ToolStripButton TsBtnNext;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenHistory;
    private System.Windows.Forms.ToolStripButton TsBtnOverWrite;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWrite;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripContent;
    private System.Windows.Forms.ToolStripMenuItem UndoToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem DelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem SelectAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem PreviousDataToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem NextDataToolStripMenuItem;
    private System.ComponentModel.BackgroundWorker backgroundWorker1;
    private System.Windows.Forms.ToolStripMenuItem ClearToolStripMenuItem;
    private System.Windows.Forms.RichTextBox txbContent;
    private System.Windows.Forms.ToolStripMenuItem FindToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem ReplaceToolStripMenuItem;
    private System.Windows.Forms.ToolStripButton TsBtnUndo;
    private System.Windows.Forms.ToolStripButton TsBtnRedo;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUndo;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRedo;
    private System.Windows.Forms.ComboBox CmbPriority;
    private System.Windows.Forms.Label lblPriority;
    private System.Windows.Forms.Button btnHpen;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button btnContentFont;
    private System.Windows.Forms.Button btnTextColor;
    private System.Windows.Forms.Button BtnRuby;
    private System.Windows.Forms.ToolStripMenuItem RedoToolStripMenuItem;
    private System.Windows.Forms.Button BtnSearch;
    private System.Windows.Forms.ToolStripButton TsBtnCalendar;
    private System.Windows.Forms.StatusStrip StsBottombar;
    private System.Windows.Forms.ToolStripStatusLabel TssLblDateTime;
    private System.Windows.Forms.ToolStripMenuItem TsmCalendar;
    private System.Windows.Forms.ToolStripMenuItem RowCopyInsertToolStripMenuItem;
    private System.Windows.Forms.Panel PnlSearch;
    private System.Windows.Forms.Button btnZoomDown;
    private System.Windows.Forms.Button btnZoom1;
    private System.Windows.Forms.Button btnZoomUp;
    private System.Windows.Forms.Panel PnlRuby;
    private System.Windows.Forms.ToolStripMenuItem ListMarkerToolStripMenuItem;
    private System.Windows.Forms.ToolStripButton TsBtnSaveFileOver;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveOver;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripGroup;
    private System.Windows.Forms.ToolStripMenuItem UndoToolStripMenuItemGroup;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripTitle;
    private System.Windows.Forms.ToolStripMenuItem UndoToolStripMenuItemTitle;
    private System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItemGroup;
    private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItemGroup;
    private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItemGroup;
    private System.Windows.Forms.ToolStripMenuItem DelToolStripMenuItemGroup;
    private System.Windows.Forms.ToolStripMenuItem SelectAllToolStripMenuItemGroup;
    private System.Windows.Forms.ToolStripMenuItem ClearToolStripMenuItemGroup;
    private System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItemTitle;
    private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItemTitle;
    private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItemTitle;
    private System.Windows.Forms.ToolStripMenuItem DelToolStripMenuItemTitle;
    private System.Windows.Forms.ToolStripMenuItem SelectAllToolStripMenuItemTitle;
    private System.Windows.Forms.ToolStripMenuItem ClearToolStripMenuItemTitle;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClearOpenFiles;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMemoList;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHomeSet;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCalendarSet;

    public FrmMyMemo()
    {
      // Must run first, because every line below touches controls created here.
      InitializeComponent();
      // OS判定
      var os = System.Environment.OSVersion;
      // The body box is moved to X = 0 when the platform is NT with a major version below 6, or on
      // any platform when the minor version is below 2; otherwise the designer location stays.
      if (((os.Platform == System.PlatformID.Win32NT) && (os.Version.Major < 6)) || (os.Version.Minor < 2))
      {
        Point loc = new Point();
        loc.X = 0;
        loc.Y = txbContent.Location.Y;
        txbContent.Location = loc;
      }

      // These fields are static, so every instance shares them; appConfig must be assigned before
      // dataItemIndex is read from it below.
      appConfig = CommonApp.appConfig;
      utility = CommonApp.utility;
      cmnApp = CommonApp.cmnApp;

      // 各メモリストフォームの作成
      frmMemoList = null;
      frmCalendar = null;
      frmContentFind = null;
      frmContentReplace = null;

      // データセットとデータテーブル作成
      DataSet myDataset = new DataSet("MySet");
      // Column order matters. Other code reads rows by ItemArray position (0 time, 1 priority, 2
      // group, 3 title, 4 body, 5 RTF formatting). The CSV header comes from these names.
      // SaveDataFile drops the formatting column by trimming the last one.
      myDatatable = new DataTable("MyTable");
      myDatatable.Columns.Add("更新日時");
      myDatatable.Columns.Add("★");
      myDatatable.Columns.Add("分類");
      myDatatable.Columns.Add("ﾀｲﾄﾙ");
      myDatatable.Columns.Add("本文");
      myDatatable.Columns.Add("修飾");
      myDataset.Tables.Add(myDatatable);

      // データテーブルの現在行インデックス登録
      dataItemIndex = appConfig.MyData.itemIndex;

      // Undo・Redoクラスインスタンスを生成します。
      mMemento = new Memento();

      // Undo and redo stay disabled until a commit pushes a record; EnableHistControl keeps them
      // in step from then on.
      TsBtnUndo.Enabled = false;
      TsBtnRedo.Enabled = false;

      txbContent.LanguageOption = RichTextBoxLanguageOptions.UIFonts;

      mPrintMemo = new PrintMemo();
      mHtmlMemo = new HtmlMemo();

      // [前][後]ボタンの活性制御
      EnableMoveButton();
    }

    private void FrmMyMemo_Load(object sender, EventArgs e)
    {
      // 入力ウィンドウサイズ、位置をコンフィグにより設定
      int width = appConfig.MyLayout.InputSize.width;
      int height = appConfig.MyLayout.InputSize.height;
      this.Width = width;
      this.Height = height;
      // With margin 40, the saved top-left corner is used only when it lies more than 40 pixels
      // inside the right and bottom edges of the working area; otherwise the window is centred.
      SetFormStartPos(this, appConfig.MyLayout.InputLoc.xPnt, appConfig.MyLayout.InputLoc.yPnt, 40);

      cmbGroup.ContextMenuStrip = contextMenuStripGroup;
      txbTitle.ContextMenuStrip = contextMenuStripTitle;
      // Mono's TextBox shows its own menu where one is set instead of the ContextMenuStrip.
      txbTitle.ContextMenu = null;
      txbContent.ContextMenuStrip = contextMenuStripContent;
      // A new, empty ContextMenuStrip replaces any menu on the priority box.
      CmbPriority.ContextMenuStrip = new ContextMenuStrip();

      // Each history entry's text is the full file path, which OpenHistoryFile_Click reads back to
      // open that file.
      foreach (string file in appConfig.MyFile.OpenFiles)
      {
        ToolStripMenuItemOpenHistory.DropDownItems.Add(file);
        int index = ToolStripMenuItemOpenHistory.DropDownItems.Count;
        ToolStripMenuItemOpenHistory.DropDownItems[index - 1].Click += OpenHistoryFile_Click;
      }

      // フォントを設定する
      SetFont(Util.GetInstance().ConvTextToFont(appConfig.MyData.InputTextFont));
      txbContent.WordWrap = CommonApp.appConfig.MyData.InputContentWrap;

      this.Move += new EventHandler(FrmMyMemo_Move);

      // 内容領域の初期倍率
      txbContent.ZoomFactor = 1.0F;
      btnHpen.BackColor = System.Drawing.SystemColors.Control;

      // 各初期化
      txbTitle.SelectionStart = 0;
      txbContent.SelectionStart = 0;
      txbContent.SelectionLength = 0;
      txbContent.HideSelection = false;

      // データファイルオープン
      UpdateAllData(appConfig.MyFile.DataFilePath);

      // Undo・Redoクリア
      mMemento.clearUndo();
      mMemento.clearRedo();
      EnableHistControl();

      // コンフィグを読み込み
      CmbPriority.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.priority);
      cmbGroup.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.group);
      txbTitle.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.title);
      txbContent.BackColor = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.content);

      SetInfoButtonEnable();

      // With auto-save on, FrmMyMemo_FormClosing writes the file on exit, and the overwrite-save
      // button and menu entry are hidden.
      if (appConfig.MyData.SaveMode.AutoSave)
      {
        TsBtnSaveFileOver.Visible = false;
        ToolStripMenuItemSaveOver.Visible = false;
      }
      else
      {
        TsBtnSaveFileOver.Visible = true;
        ToolStripMenuItemSaveOver.Visible = true;
      }

      SetContentTabWidth(appConfig.MyData.InputContentTab.width);

      // ツールチップ作成
      InitToolTip();

      // 前編集情報
      SetPrvEditText();

      // コンボボックスのマウスホイールを無効化
      cmbGroup.MouseWheel += new MouseEventHandler(cmbGroup_MouseWheel);

      // リストマーカーの区切り文字
      mMarkers = new List<Marker>()
      {
        new Marker() { markon = "(", markoff = ")" },
        new Marker() { markon = "（", markoff = "）" },
        new Marker() { markon = "<", markoff = ">" },
        new Marker() { markon = "＜", markoff = "＞" },
        new Marker() { markon = "[", markoff = "]" },
        new Marker() { markon = "〔", markoff = "〕" },
        new Marker() { markon = "【", markoff = "】" },
        new Marker() { markon = "《", markoff = "》" },
        new Marker() { markon = "", markoff = "." },
        new Marker() { markon = "", markoff = "．" },
        new Marker() { markon = "", markoff = " " },
        new Marker() { markon = "", markoff = "　" }
      };
      // Prefix characters that FindMarkOn looks for when a marker has no opening part, as the "#"
      // in "#3 x".
      mMarkOns = new List<string>() { "#", "*", "$", "＃", "＊", "§", "※", "★", "☆", "第" };

      // 入力領域の元に戻す情報をクリア
      while (txbTitle.CanUndo)
      {
        txbTitle.ClearUndo();
      }
      while (txbContent.CanUndo)
      {
        txbContent.ClearUndo();
      }

      // A freshly loaded file has no unsaved changes, so the flag checked on closing starts true.
      SetFileSaved(true);
    }

    // コンボボックスのマウスホイール無効化
    private void cmbGroup_MouseWheel(object sender, MouseEventArgs e)
    {
      // イベントの中止
      ((HandledMouseEventArgs)e).Handled = true;
    }

    // ツールチップ作成
    private void InitToolTip()
    {
      // Appears 500 ms after hover, reappears within 100 ms and stays up to 50 s. Its text is
      // filled in by btnRuby_MouseHover and read back by btnRuby_Click, so it starts empty.
      mToolTipRuby = new ToolTip(components);
      mToolTipRuby.InitialDelay = 500;
      mToolTipRuby.ReshowDelay = 100;
      mToolTipRuby.AutoPopDelay = 50000;
      mToolTipRuby.SetToolTip(BtnRuby, "");
    }

    /// <summary>
    /// Builds a white checkbox with the given caption in 9-point Arial and wraps it in a
    /// ToolStripControlHost; the caller gets the checkbox, not the host.
    /// </summary>
    private CheckBox AddCheckBoxMenuRowCopy(string title)
    {
      CheckBox chkBox = new CheckBox();
      chkBox.Font = new System.Drawing.Font("Arial", 9F);
      chkBox.Text = title;
      chkBox.BackColor = Color.White;

      new ToolStripControlHost(chkBox);
      return chkBox;
    }

    /// <summary>
    /// Copies the checkbox state straight into the config; ContentItemNo_CheckedChanged does the
    /// same for the item-number flag.
    /// </summary>
    private void ContentItemMark_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox checkBox = (CheckBox)sender;
      appConfig.MyData.InputItemMark.enable = checkBox.Checked;
    }

    private void ContentItemNo_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox checkBox = (CheckBox)sender;
      appConfig.MyData.InputItemNo.enable = checkBox.Checked;
    }

    /// <summary>
    /// The byte cast drops the fraction and the cap holds group and title at 14 points: 9.75
    /// becomes 9 and 20 becomes 14, while the body keeps the full size. Open list and calendar
    /// windows reload their own fonts from the config, not from the font passed in.
    /// </summary>
    private void SetFont(Font font)
    {
      // コンボボックス・テキストボックスの文字サイズを制限する
      byte byGroupTitleSize = (byte)font.Size;
      if (byGroupTitleSize > MAX_GT_FONT_SIZE) byGroupTitleSize = MAX_GT_FONT_SIZE;
      Font fontGroupTitle = new Font(font.Name, byGroupTitleSize, font.Style);

      // コンボボックス・テキストボックスのフォント指定
      cmbGroup.Font = fontGroupTitle;
      txbTitle.Font = fontGroupTitle;

      // メモリストのフォント指定
      if (frmMemoList != null)
      {
        frmMemoList.SetFont(Util.GetInstance().ConvTextToFont(CommonApp.appConfig.MyData.ListTextFont));
      }

      // カレンダーのフォント指定
      if (frmCalendar != null)
      {
        frmCalendar.SetFont(Util.GetInstance().ConvTextToFont(CommonApp.appConfig.MyData.CalendarTextFont));
      }

      // The body takes the font, and re-applying the content redraws it with the new font settings.
      txbContent.Font = font;
      SetContent(txbContent.Text, txbContent.Rtf);
    }

    // DataTableの現在行の登録情報更新
    private void UpdateInputMemo()
    {
      // Shows the row at dataItemIndex. It clears the inputs when the table is empty. An index out
      // of range, such as -1 or Rows.Count, is reset to 0 and stored. Column 0, the update time,
      // is not passed; SetPrvEditText shows it.
      int count = myDatatable.Rows.Count;

      if (count < 1)
      {
        // 空のとき
        SetInputMemo("", "", "", "", "");
        return;
      }
      // データテーブルの現在行インデックスの補正
      int item = dataItemIndex;
      if ((item >= count) || (item < 0))
      {
        item = 0;
        dataItemIndex = item;
      }
      // 値設定
      SetInputMemo(myDatatable.Rows[item].ItemArray[1].ToString(), myDatatable.Rows[item].ItemArray[2].ToString(), myDatatable.Rows[item].ItemArray[3].ToString(), myDatatable.Rows[item].ItemArray[4].ToString(), myDatatable.Rows[item].ItemArray[5].ToString());
    }

    // DataTableのグループ行情報更新
    public void UpdateGroupList()
    {
      // コンボボックスをクリアする
      string text = cmbGroup.Text;
      // The current text is kept across the rebuild, so what the user typed survives a refresh of
      // the item list.
      while (cmbGroup.Items.Count > 0)
      {
        cmbGroup.Items.RemoveAt(0);
      }

      List<string> groups = new List<string>();
      GetGroupList(groups);
      int groupcount = groups.Count;
      for (int i = 0; i < groupcount; i++)
      {
        cmbGroup.Items.Add(groups[i]);
      }

      cmbGroup.Text = text;
    }

    // DataTableのグループ行情報取得
    private void GetGroupList(List<string> groups)
    {
      // グループ名を抽出して追加
      int count = myDatatable.Rows.Count;
      for (int i = 0; i < count; i++)
      {
        string group = myDatatable.Rows[i].ItemArray[2].ToString();
        if (!groups.Contains(group))
        {
          groups.Add(group);
        }
      }
    }

    private void FrmMemoList_Closing(object sender, FormClosingEventArgs e)
    {
      // Clearing the reference makes ShowMemoList build a new list window next time;
      // FrmCalendar_Closed does the same for the calendar.
      frmMemoList = null;
    }

    private void FrmCalendar_Closed(object sender, FormClosingEventArgs e)
    {
      frmCalendar = null;
    }

    // 新規に保存させたメモリストインデックスをコンフィグより取得し入力領域設定
    public void SetSaveItemIndex()
    {
      // Takes the row index that was stored in the config, shows that row and makes it the edit
      // baseline.
      dataItemIndex = appConfig.MyData.itemIndex;
      UpdateInputMemo();
      SetPrvEditText();
    }

    // メモリストで選択した情報を入力ウィンドウに反映
    public void UpdateInputWindow(string priority, string group, string title, string content, string attribute)
    {
      // Nothing changes when the user declines to drop unregistered edits. Otherwise the row is
      // looked up by group and title, and the first match wins.
      if (UpdateInputMemo(priority, group, title, content, attribute))
      {
        // 一覧の行から値を反映した場合は、現在行位置を変える
        this.dataItemIndex = GetDataTableIndex(group, title);
        // 該当するメモが無ければ、入力クリア後と同じく最終行の次
        if (this.dataItemIndex < 0) this.dataItemIndex = myDatatable.Rows.Count;
        SetPrvEditText();
      }
    }

    /// <summary>
    /// Returns false only when unregistered edits exist, the incoming title is non-empty and the
    /// user answers No, the default button; an empty incoming title skips the prompt. On true the
    /// inputs are replaced and tab stops re-applied to the newly loaded body.
    /// </summary>
    private bool UpdateInputMemo(string priority, string group, string title, string content, string attribute)
    {
      // メモ変更時の編集内容チェック
      if (title != "" && CheckEditDiff())
      {
        string msg = "入力内容が変更されています。\n登録せずに他のメモに移動してよいですか。";
        if (MessageBox.Show(msg, "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
        {
          return false;
        }
      }

      SetInputMemo(priority, group, title, content, attribute);
      SetContentTabWidth(appConfig.MyData.InputContentTab.width);
      return true;
    }

    private void SetInputMemo(string priority, string group, string title, string content, string attribute)
    {
      // Priority, group and title are plain text; the body goes through SetContent so that stored
      // RTF formatting is restored.
      CmbPriority.Text = priority;
      cmbGroup.Text = group;
      txbTitle.Text = title;
      SetContent(content, attribute);
    }

    /// <summary>
    /// With stored RTF, the plain text is set first and then overlaid by the RTF; RTF the control
    /// rejects is caught and followed by an empty Rtf assignment. With no RTF, formatting is
    /// cleared before the text is set, so nothing carries over from the previous memo.
    /// </summary>
    private void SetContent(string content, string attribute)
    {
      txbContent.SelectionLength = 0;
      if (attribute != "")
      {
        // 本文領域の登録
        txbContent.Text = content;
        // 本文属性領域の登録：RTFデータダウンロード
        try
        {
          txbContent.Rtf = attribute;
          // RTF that does not give back the stored text (Mono's RichTextBox misreads non-ASCII RTF)
          // gives way to the stored text.
          if (txbContent.Text != content) txbContent.Text = content;
        }
        catch (Exception)
        {
          txbContent.Rtf = "";
        }
      }
      else
      {
        txbContent.Rtf = "";
        txbContent.Text = content;
      }
    }

    /// <summary>
    /// Returns true when the input is invalid, after warning. The group is checked before the
    /// title, so only the first empty field is reported. Priority is not checked.
    /// </summary>
    private bool CheckInputData()
    {
      if (cmbGroup.Text == "")
      {
        MessageBox.Show("分類が空欄です。値を入力してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return true;
      }
      if (txbTitle.Text == "")
      {
        MessageBox.Show("ﾀｲﾄﾙが空欄です。値を入力してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return true;
      }
      return false;
    }

    // データファイルの作成
    public void SaveDataFile(string filepath, bool bAttri)
    {
      // Quietly skips a null path or an untitled window, and reports a missing file, so the target
      // must already exist; SaveDataFileWithName creates it first. When bAttri is false, the last
      // column, the RTF formatting, is left out of both header and rows.
      if (filepath == null) return;

      if (this.Text == "無題") return;

      DataTable datatable = this.myDatatable;
      if (datatable == null) return;

      if (!File.Exists(filepath))
      {
        MessageBox.Show("メモリストを保存するファイルが存在しません。\nファイル：" + filepath, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // Writes Shift_JIS CSV with CRLF line ends, the format that CheckDataFileFormat and the Jet
      // driver read back.
      Encoding encode = Encoding.GetEncoding("Shift_JIS");
      StreamWriter sw = new StreamWriter(filepath, false, encode);

      int clmn = datatable.Columns.Count;
      // With 6 columns and bAttri false, clmn is 5 and lastClmn 4, so a comma follows fields 0 to
      // 3 but not field 4.
      if (!bAttri) clmn = clmn - 1;
      int lastClmn = clmn - 1;

      // ヘッダー行を出力
      for (int c = 0; c < clmn; c++)
      {
        // Caption falls back to the column name, so the header carries the names
        // CheckDataFileFormat expects.
        string field = datatable.Columns[c].Caption;
        field = EncloseDoubleQuotesIfNeed(field);
        sw.Write(field);
        if (lastClmn > c)
        {
          sw.Write(',');
        }
      }
      sw.Write("\r\n");

      // 各データ行を出力
      foreach (DataRow dtrow in datatable.Rows)
      {
        for (int c = 0; c < clmn; c++)
        {
          string field = dtrow[c].ToString();
          field = EncloseDoubleQuotesIfNeed(field);
          sw.Write(field);
          if (lastClmn > c)
          {
            sw.Write(',');
          }
        }
        sw.Write("\r\n");
      }

      sw.Close();

      // Stores the current row for the next start and clears the unsaved flag checked on closing.
      appConfig.MyData.itemIndex = dataItemIndex;
      SetFileSaved(true);
    }

    /// <summary>
    /// Quotes a field only when NeedEncloseDoubleQuotes asks for it, leaving plain fields
    /// untouched.
    /// </summary>
    private string EncloseDoubleQuotesIfNeed(string field)
    {
      if (NeedEncloseDoubleQuotes(field))
      {
        return EncloseDoubleQuotes(field);
      }
      return field;
    }

    /// <summary>
    /// Doubles every inner quote and then wraps the field: a,"b becomes "a,""b".
    /// </summary>
    private string EncloseDoubleQuotes(string field)
    {
      if (field.IndexOf('"') > -1)
      {
        field = field.Replace("\"", "\"\"");
      }
      return "\"" + field + "\"";
    }

    /// <summary>
    /// A field needs quotes when it holds a quote, comma, CR or LF, or starts or ends with a space
    /// or tab, which a CSV reader could otherwise split or trim.
    /// </summary>
    private bool NeedEncloseDoubleQuotes(string field)
    {
      return field.IndexOf('"') > -1 || field.IndexOf(',') > -1 || field.IndexOf('\r') > -1 || field.IndexOf('\n') > -1 || field.StartsWith(" ") || field.StartsWith("\t") || field.EndsWith(" ") || field.EndsWith("\t");
    }


    /// <summary>
    /// Returns false without touching the table when the file is missing. Past that check the table
    /// is emptied first, so a bad header or a failed read leaves it empty. dataItemIndex becomes 0
    /// only when rows were removed.
    /// </summary>
    private bool LoadDataFile(string filepath)
    {
      DataTable datatable = myDatatable;

      if (!File.Exists(filepath)) return false;

      // メモリクリア
      while (datatable.Rows.Count > 0)
      {
        datatable.Rows.RemoveAt(0);
        this.dataItemIndex = 0;
      }

      if (filepath == null) return false;

      // データ形式チェックとデータベースドライバ制御データ作成
      if (!CheckDataFileFormat(filepath))
      {
        MessageBox.Show("ファイルのデータ形式が不正です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      // Jet データベースドライバを使用したファイル接続を確立
      string folderName = Path.GetDirectoryName(filepath);
      string fileName = Path.GetFileName(filepath);
      OleDbConnectionStringBuilder connBuilder = new OleDbConnectionStringBuilder();
      connBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
      connBuilder.DataSource = folderName;
      connBuilder["Extended Properties"] = "text;HDR=Yes;FMT=Delimited";
      OleDbConnection oleconnection = new OleDbConnection(connBuilder.ConnectionString);
      // The Jet text driver treats the folder as the database and the file as a table. A ] in the
      // file name is doubled to stay inside the bracketed identifier. HDR=Yes makes the first line
      // supply the column names.
      OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + fileName.Replace("]", "]]") + "]", oleconnection);
      try
      {
        // Start and maximum record 0 read every row. Columns are matched by name, so a file saved
        // without 修飾 leaves that field DBNull, whose ToString is empty, and SetContent then shows
        // plain text.
        adapter.Fill(0, 0, new DataTable[] { datatable });
      }
      catch (SystemException)
      {
        MessageBox.Show("オープンしたファイルが不正です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      // 現在行関連
      int rows = datatable.Rows.Count;
      int item = dataItemIndex;
      if (rows > 0)
      {
        // A stale index from the config is reset to 0 when it lies outside the loaded rows; with
        // no rows it is left unchanged.
        if ((item <= -1) || (item >= rows))
        {
          this.dataItemIndex = 0;
        }
      }

      EnableMoveButton();

      // DataFilePath changes only after a successful load, so a failed open leaves the previous
      // path in the config.
      appConfig.MyFile.DataFilePath = filepath;
      return true;
    }

    // データファイルのフォーマットチェック
    private bool CheckDataFileFormat(string filepath)
    {
      // Accepts a file whose first line, with half- and full-width spaces removed, starts with the
      // current header. Older names are mapped first: 標題 anywhere after the start becomes ﾀｲﾄﾙ,
      // and a leading 日時 becomes 更新日時. A header that needed mapping and then matches is written
      // back before the Jet driver reads the file, since the driver takes column names from it.
      StreamReader reader = new StreamReader(filepath, Encoding.GetEncoding("Shift_JIS"));
      string line;
      bool bFormat = true;
      bool bOldFormat = false;
      // A file saved without the 修飾 column ends its header at 本文.
      string title = "更新日時,★,分類,ﾀｲﾄﾙ,本文";
      // 先頭行の取得
      if ((line = reader.ReadLine()) != null)
      {
        // 空白・スペースを削除
        line = line.Replace(" ", "");
        line = line.Replace("　", "");
        // 旧データフォーマットを補正
        if ((line.IndexOf("標題")) > 0)
        {
          line = line.Replace("標題", "ﾀｲﾄﾙ");
          bOldFormat = true;
        }
        if ((line.IndexOf("日時") == 0))
        {
          line = line.Replace("日時", "更新日時");
          bOldFormat = true;
        }
        // IndexOf must return 0, so the header has to begin with these five names; a 修飾 column
        // after them is allowed.
        if (line.IndexOf(title) != 0)
        {
          bFormat = false;
        }
        bool bFirstRecord = true;
        // Only a header that is right once corrected is written back.
        if (bOldFormat && bFormat)
        {
          // The corrected header goes into a .tmp file beside the data file. Each later pass of
          // the loop reads and writes the next line while Peek shows more input. The temp file
          // then takes the data file's place.
          string TmpFilePath = filepath + ".tmp";
          if (!File.Exists(TmpFilePath))
          {
            File.Delete(TmpFilePath);
          }
          using (StreamWriter sw = new StreamWriter(TmpFilePath, false, Encoding.GetEncoding("Shift_JIS")))
          {
            while (reader.Peek() > -1)
            {
              if (!bFirstRecord)
              {
                line = reader.ReadLine();
              }
              else
              {
                bFirstRecord = false;
              }
              sw.WriteLine(line);
            }
            sw.Close();
          }
          reader.Close();
          File.Delete(filepath);
          File.Move(TmpFilePath, filepath);
          // Returns true straight away, because the rewritten header is the one that matched.
          return true;
        }
      }
      reader.Close();
      return bFormat;
    }


    // このフォームが閉じたとき
    private void FrmMyMemo_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Runs once FormClosing has let the close go ahead. The row index is saved to the config, an
      // untitled window holding memos offers Save As, then the app is finished and a running help
      // viewer is killed.
      appConfig.MyData.itemIndex = dataItemIndex;

      if ((this.Text == "無題") && CheckDataExist())
      {
        if (MessageBox.Show("メモリストをファイルに保存しますか。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          SaveDataFileWithName();
        }
      }

      // アプリケーション終了
      cmnApp.FinishApp();

      // ヘルプが存在すれば終了
      if ((mHelpProcess != null) && (mHelpStatus) )
      {
        mHelpProcess.Kill();
        mHelpProcess.Close();
        mHelpProcess.Dispose();
      }
    }

    private void FrmMyMemo_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Auto-save writes the file before any prompt, so the file is saved even if the user then
      // cancels the close. A completed save sets fileSaved, so the last prompt stays quiet unless
      // the save was skipped.
      if (appConfig.MyData.SaveMode.AutoSave)
      {
        SaveDataFile(appConfig.MyFile.DataFilePath, true);
      }

      // 入力データが未登録状態であれば確認する
      if (CheckEditDiff())
      {
        string msg = "入力内容が変更されています。\n登録せずに終了してもよろしいですか。";
        if (MessageBox.Show(msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
        {
          // Cancelling keeps the window open; answering Yes moves on to the unsaved-file check.
          e.Cancel = true;
          return;
        }
      }
      // 一覧画面でのデータファイルの未保存状態チェック
      if (!CommonApp.fileSaved)
      {
        if (MessageBox.Show("メモの登録またはメモリストの編集がファイルに保存されていません。\nファイルに保存せずに終了してもよろしいですか。\n(保存する場合は「上書き保存」を実行)", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
        {
          e.Cancel = true;
          return;
        }
      }
    }

    private void toolStripBtnFileOpen_Click(object sender, EventArgs e)
    {
      OpenDataFile();
    }

    private void OpenDataFile()
    {
      // The dialog opens in the folder of the current data file; on OK the chosen file replaces
      // the table through UpdateDataInFile.
      OpenFileDialog openFileDialog1 = new OpenFileDialog();

      // デフォルトファイル名
      openFileDialog1.FileName = "*.csv";
      openFileDialog1.InitialDirectory = Path.GetDirectoryName(appConfig.MyFile.DataFilePath);
      openFileDialog1.Filter =
          "CSVファイル(*.csv;*.CSV)|*.csv;*.CSV";
      openFileDialog1.FilterIndex = 2;
      openFileDialog1.Title = "開くファイルを選択してください";
      openFileDialog1.RestoreDirectory = true;
      openFileDialog1.CheckFileExists = true;
      openFileDialog1.CheckPathExists = true;

      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        UpdateDataInFile(openFileDialog1.FileName);
      }
    }

    private void UpdateDataInFile(string filepath)
    {
      // Only a file that loads and is not yet in the history is added, to both the config list and
      // the menu. Whatever the outcome, the baseline is taken again and both undo stacks are
      // emptied, because their records refer to rows of the previous table.
      if (UpdateAllData(filepath))
      {
        if (!appConfig.MyFile.OpenFiles.Exists(x => x == filepath))
        {
          appConfig.MyFile.OpenFiles.Add(filepath);

          // タイトル表示
          SetFileOnFormBar(filepath, true);

          // メニューの最後に追加
          ToolStripMenuItemOpenHistory.DropDownItems.Add(filepath);

          int index = ToolStripMenuItemOpenHistory.DropDownItems.Count - 1;
          if (index >= 0)
          {
            ToolStripMenuItemOpenHistory.DropDownItems[index].Click += OpenHistoryFile_Click;
          }
        }
      }

      SetPrvEditText();
      mMemento.clearUndo();
      mMemento.clearRedo();
      EnableHistControl();
    }

    // タイトルファイル設定
    private void SetFileOnFormBar(string filepath, bool onlyname)
    {
      // The window text doubles as the untitled marker: SaveDataFile and FrmMyMemo_FormClosed test
      // it for 無題. onlyname false shows the full path, used while Escape is held. A null path also
      // disables overwrite-save.
      this.Text = "";
      if (filepath != null)
      {
        if (onlyname)
        {
          string fn = Path.GetFileName(filepath);
          this.Text += fn;
        }
        else
        {
          this.Text += filepath;
        }
        TsBtnSaveFileOver.Enabled = true;
        ToolStripMenuItemSaveOver.Enabled = true;
      }
      else
      {
        this.Text += "無題";
        TsBtnSaveFileOver.Enabled = false;
        ToolStripMenuItemSaveOver.Enabled = false;
      }
    }

    // サブメニュー「開いたファイル」からの選択
    private void OpenHistoryFile_Click(object sender, EventArgs e)
    {
      // オープンするファイル
      string filepath = ((ToolStripDropDownItem)sender).Text;
      UpdateDataInFile(filepath);
    }

    /// <summary>
    /// Loads the file, then refreshes the group items, inputs and baseline even on failure. When
    /// the file does not exist, LoadDataFile returns before clearing, so the old rows stay under a
    /// 無題 title; other failures leave an empty table. On success the file counts as saved, and an
    /// open list is rebuilt with row-enter handling off.
    /// </summary>
    bool UpdateAllData(string filepath)
    {
      // 選択したメモリストファイルのデータを読み込む
      if (!LoadDataFile(filepath))
      {
        filepath = null;
      }

      // フォームタイトルのファイル名表示
      SetFileOnFormBar(filepath, true);

      UpdateGroupList();
      UpdateInputMemo();
      SetPrvEditText();

      if (filepath == null) return false;
      // 読み込んだファイルは保存済み
      SetFileSaved(true);

      // メモリストテーブル更新
      if (frmMemoList != null)
      {
        frmMemoList.SetRowEnterEvent(false);
        frmMemoList.UpdateMemoList();
        frmMemoList.SetRowEnterEvent(true);
      }
      // カレンダーテーブル更新指示はメモリスト側から呼び出される

      return true;
    }

    // 同名上書き保存ボタン
    private void toolStripBtnFileSaveOver_Click(object sender, EventArgs e)
    {
      // メモリストを指定のファイル名で保存する
      SaveDataFile(appConfig.MyFile.DataFilePath, true);
    }

    private void toolStripBtnFileSaveName_Click(object sender, EventArgs e)
    {
      SaveDataFileWithName();
    }

    /// <summary>
    /// The dialog comes first and the empty-table check after it. An existing file is deleted and
    /// an empty one created, so that the existence check in SaveDataFile passes. Filter 1 keeps the
    /// formatting column and filter 2 drops it. The new path becomes DataFilePath but is not added
    /// to the open history.
    /// </summary>
    private void SaveDataFileWithName()
    {
      SaveFileDialog saveFileDialog1 = new SaveFileDialog();

      // デフォルトファイル名
      saveFileDialog1.FileName = "MyMemo.csv";
      // デフォルトパス
      saveFileDialog1.InitialDirectory = appConfig.MyFile.DataFilePath;
      // [ファイルの種類] に表示される選択肢を指定
      saveFileDialog1.Filter =
          "CSVファイル(*.csv;*.CSV)|*.csv;*.CSV|本文修飾なしCSVファイル(*.csv;*.CSV)|*.csv;*.CSV";
      // [ファイルの種類] ボックスの初期値を "CSVファイル" にする
      saveFileDialog1.FilterIndex = 1;
      // タイトルを設定する
      saveFileDialog1.Title = "保存先のファイルを選択してください";
      // ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
      saveFileDialog1.RestoreDirectory = true;
      // 既に存在するファイル名を指定したとき警告する。デフォルトでTrueなので指定する必要はない
      saveFileDialog1.OverwritePrompt = true;
      // 存在しないパスが指定されたとき警告を表示する
      saveFileDialog1.CheckPathExists = true;

      if (saveFileDialog1.ShowDialog() == DialogResult.OK)
      {
        // まずは指定したファイル名で保存

        // メモリストを指定のファイル名で保存する
        if (myDatatable.Rows.Count < 1)
        {
          MessageBox.Show("保存するメモが存在しません。\nファイルへの保存を中止します。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }

        string filepath = saveFileDialog1.FileName;

        if (File.Exists(filepath))
        {
          File.Delete(filepath);
        }

        using (FileStream fs = File.Create(filepath))
        {
          if (fs == null)
          {
            MessageBox.Show("メモリストを保存するファイルを生成できません。\nファイル：" + filepath, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          fs.Close();
        }

        bool bAttri = false;
        if (saveFileDialog1.FilterIndex == 1) bAttri = true;

        // タイトル表示 (SaveDataFile writes nothing while the title is 無題)
        SetFileOnFormBar(filepath, true);

        SaveDataFile(filepath, bAttri);
        appConfig.MyFile.DataFilePath = filepath;
      }
    }

    private void toolStripBtnOpenNew_Click(object sender, EventArgs e)
    {
      MakeNewDataFile();
    }

    /// <summary>
    /// Asks only when rows exist. It then saves to the current path, which SaveDataFile skips
    /// quietly when untitled or null, and empties the table. Open list and calendar windows are
    /// closed; their closing handlers clear the references. DataFilePath becomes null, so
    /// overwrite-save does nothing until Save As supplies a path.
    /// </summary>
    private void MakeNewDataFile()
    {
      DialogResult res = DialogResult.Yes;
      if (CheckDataExist())
      {
        res = MessageBox.Show("メモリリストをファイルに保存後、クリアします。\r\nよろしいですか。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
      }

      if (res == DialogResult.Yes)
      {
        SaveDataFile(appConfig.MyFile.DataFilePath, true);

        // 登録データのクリア
        while (myDatatable.Rows.Count > 0)
        {
          myDatatable.Rows.RemoveAt(0);
        }

        // 「前」「後」ボタンの活性制御
        EnableMoveButton();

        // もしメモリリストが開いていればクリア
        if (frmMemoList != null) { frmMemoList.Close(); }
        if (frmCalendar != null) { frmCalendar.Close(); }

        // 各初期化
        UpdateGroupList();
        SetInputMemo("", "", "", "", "");
        SetPrvEditText();

        // ファイルを未指定に
        SetFileOnFormBar(null, true);
        appConfig.MyFile.DataFilePath = null;

        // Undo・Redoクリア
        mMemento.clearUndo();
        mMemento.clearRedo();
        EnableHistControl();
      }
    }

    private bool CheckDataExist()
    {
      if (myDatatable.Rows.Count > 0)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Copies the data file to the same name with a .bak extension, overwriting any earlier backup;
    /// I/O errors are caught and ignored.
    /// </summary>
    private void MakeBackupFile()
    {
      string dataFilePath = appConfig.MyFile.DataFilePath;
      string backFilePath = Path.ChangeExtension(dataFilePath, "bak");

      try
      {
        File.Copy(dataFilePath, backFilePath, true);
      }
      catch (System.IO.IOException)
      {
      }
    }

    // メモ一覧ボタン
    private void toolStripBtnMemoList_Click(object sender, EventArgs e)
    {
      // オーナ取得
      ToolStripButton btn = (ToolStripButton)sender;
      // ボタンの色表示
      btn.CheckState = System.Windows.Forms.CheckState.Checked;
      // The toolbar button shows as checked while ShowMemoList runs and is unchecked once it
      // returns; the calendar, add and overwrite buttons do the same.
      ShowMemoList();
      btn.CheckState = System.Windows.Forms.CheckState.Unchecked;
    }

    private void ShowMemoList()
    {
      // A missing or disposed list window is rebuilt, given the list font and placed before Show;
      // an existing one is only brought forward and moved.
      if ((frmMemoList == null) || frmMemoList.IsDisposed)
      {
        FrmMemoList frm = new FrmMemoList(this);
        frmMemoList = frm;
        EnableHistControl();

        frm.SetFont(Util.GetInstance().ConvTextToFont(appConfig.MyData.ListTextFont));
        SetMemoListPos(frm);
        frm.Show();
        frm.FormClosing += new FormClosingEventHandler(FrmMemoList_Closing);
      }
      else
      {
        SetMemoListPos(frmMemoList);
      }
    }

    private void SetMemoListPos(FrmMemoList frm)
    {
      if (frm != null)
      {
        // Switching TopMost on and off raises the window above the others without leaving it
        // always on top.
        frm.TopMost = true;
        frm.TopMost = false;

        // メモリストの表示位置を入力画面からの位置で指定する
        int lPos = appConfig.MyLayout.ListLoc.xPnt;
        int tPos = appConfig.MyLayout.ListLoc.yPnt;
        int posx, posy;
        // With POS_ALIGN_RIGHT the list's top-left corner goes to this window's right edge and
        // top; POS_ALIGN_BOTTOM puts it at this window's left edge and bottom; any other value
        // uses the saved ListLoc.
        switch (appConfig.MyLayout.AlignPos.List)
        {
          case POS_ALIGN_RIGHT:
            posx = this.Right;
            posy = this.Top;
            break;
          case POS_ALIGN_BOTTOM:
            posx = this.Left;
            posy = this.Bottom;
            break;
          default:
            posx = lPos;
            posy = tPos;
            break;
        }
        // Margin 100 requires the corner to lie at least 100 pixels inside the right and bottom
        // edges of the working area.
        SetFormStartPos(frm, posx, posy, 100);
      }
    }

    private void TsBtnCalendar_Click(object sender, EventArgs e)
    {
      // オーナ取得
      ToolStripButton btn = (ToolStripButton)sender;
      // ボタンの色表示
      btn.CheckState = System.Windows.Forms.CheckState.Checked;
      ShowCalendar();
      btn.CheckState = System.Windows.Forms.CheckState.Unchecked;
    }

    private void TsmCalendar_Click(object sender, EventArgs e)
    {
      ShowCalendar();
    }

    private void ShowCalendar()
    {
      if ((frmCalendar == null) || frmCalendar.IsDisposed)
      {
        FrmCalendar frm = new FrmCalendar(this);
        frmCalendar = frm;
        EnableHistControl();

        frm.SetFont(Util.GetInstance().ConvTextToFont(appConfig.MyData.CalendarTextFont));
        SetCalendarPos(frm);
        frm.Show();
        frm.FormClosing += new FormClosingEventHandler(FrmCalendar_Closed);
      }
      else
      {
        SetCalendarPos(frmCalendar);
      }
    }

    /// <summary>
    /// Same placement rules as SetMemoListPos, driven by AlignPos.Calendar and CalendarLoc.
    /// </summary>
    private void SetCalendarPos(FrmCalendar frm)
    {
      if (frm != null)
      {
        frm.TopMost = true;
        frm.TopMost = false;

        // カレンダーの表示位置を入力画面からの位置で指定する
        int lPos = appConfig.MyLayout.CalendarLoc.xPnt;
        int tPos = appConfig.MyLayout.CalendarLoc.yPnt;
        int posx, posy;
        switch (appConfig.MyLayout.AlignPos.Calendar)
        {
          case POS_ALIGN_RIGHT:
            posx = this.Right;
            posy = this.Top;
            break;
          case POS_ALIGN_BOTTOM:
            posx = this.Left;
            posy = this.Bottom;
            break;
          default:
            posx = lPos;
            posy = tPos;
            break;
        }
        SetFormStartPos(frm, posx, posy, 100);
      }
    }

    private void SetFormStartPos(Form frm, int xPos, int yPos, int margin)
    {
      // Uses the working area of the screen holding this window, even when placing another form.
      // The bounds are strict: with a working area of 0..1920 by 0..1040 and margin 100, x must be
      // 1..1819 and y 1..939; a point at x = 0 falls back to CenterScreen.
      int wL = Screen.GetWorkingArea(this).Left;
      int wT = Screen.GetWorkingArea(this).Top;
      int wR = Screen.GetWorkingArea(this).Right - margin;
      int wB = Screen.GetWorkingArea(this).Bottom - margin;

      // クライアントの位置が作業エリアにあり、ウインドウが見える範囲にあれば、自動ではなく位置を設定する
      if ((xPos < wR) && (xPos > wL) && (yPos < wB) && (yPos > wT))
      {
        frm.Left = xPos;
        frm.Top = yPos;
        // For a form not yet shown, Manual keeps these coordinates; for one already on screen,
        // setting Left and Top moves it directly.
        frm.StartPosition = FormStartPosition.Manual;
      }
      else
      {
        frm.StartPosition = FormStartPosition.CenterScreen;
      }
    }

    // 直前保存データの展開
    private void toolStripBtnUndo_Click(object sender, EventArgs e)
    {
      // 最終ファイルに更新（保存済み扱い：戻るボタンは無効）
      UpdateAllData(appConfig.MyFile.DataFilePath);
    }

    // ファイルメニュー「終了」
    private void ToolStripMenuItemFinish_Click(object sender, EventArgs e)
    {
      Close();
    }

    // ファイルメニュー「印刷」
    private void ToolStripMenuItemPrint_Click(object sender, EventArgs e)
    {
      // Printing and preview both use the input font from the config, not the list font.
      mPrintMemo.PrintExec(myDatatable, Util.GetInstance().ConvTextToFont(appConfig.MyData.InputTextFont));
    }

    // ファイルメニュー「印刷プレビュー」
    private void ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
    {
      mPrintMemo.PrintPreviewExec(myDatatable, Util.GetInstance().ConvTextToFont(appConfig.MyData.InputTextFont));
    }

    // ヘルプメニュー「バージョン情報」
    private void ToolStripMenuItemVersion_Click(object sender, EventArgs e)
    {
      FrmVersion frm = new FrmVersion();
      frm.Left = this.Left;
      frm.Top = this.Top;
      frm.StartPosition = FormStartPosition.Manual;

      frm.ShowDialog();
    }

    // メモ一覧メニュー
    private void TsmMemoList_Click(object sender, EventArgs e)
    {
      ShowMemoList();
    }

    // ファイルメニュー「開く」
    private void ToolStripMenuItemFileOpen_Click(object sender, EventArgs e)
    {
      OpenDataFile();
    }

    // ファイルメニュー「上書き保存」
    private void ToolStripMenuItemFileSaveOver_Click(object sender, EventArgs e)
    {
      // メモリストを指定のファイル名で保存する
      SaveDataFile(appConfig.MyFile.DataFilePath, true);
    }

    // ファイルメニュー「名前を付けて保存」
    private void ToolStripMenuItemFileSaveName_Click(object sender, EventArgs e)
    {
      SaveDataFileWithName();
    }

    // ファイルメニュー「新規作成」
    private void ToolStripMenuItemNewFile_Click(object sender, EventArgs e)
    {
      MakeNewDataFile();
    }

    // ファイルメニュー「HTML段落形式出力」
    private void ToolStripMenuItemParagraph_Click(object sender, EventArgs e)
    {
      mHtmlMemo.OutputHtml(0, myDatatable);
    }

    // ファイルメニュー「HTML表形式出力」
    private void ToolStripMenuItemTable_Click(object sender, EventArgs e)
    {
      mHtmlMemo.OutputHtml(1, myDatatable);
    }

    // メニュー「編集」
    private void ToolStripMenuItemDataClear_Click(object sender, EventArgs e)
    {
      ClearEditingData();
    }

    // 入力クリア
    private void toolStripButtonClear_Click(object sender, EventArgs e)
    {
      ClearEditingData();
    }

    // 入力クリア
    private void ClearEditingData()
    {
      // 入力クリア前に変更があれば確認する
      if (CheckEditDiff())
      {
        if (MessageBox.Show("入力内容が変更されています。\n登録せずにクリアしますか。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
        {
          return;
        }
      }
      // Priority resets to 1 rather than to empty, and the index moves past the last row, so the
      // cleared inputs stand for a new memo.
      CmbPriority.Text = "1";
      cmbGroup.Text = "";
      txbTitle.Clear();
      txbContent.Clear();
      // メモ一覧画面の現在行を次メモのインデックスをセット
      SetItemIndexLast();
      SetPrvEditText();
    }

    // 入力クリア後のインデックス設定　最終行
    private void SetItemIndexLast()
    {
      // With 5 rows the index becomes 5, one past the last row; the open list is told the old and
      // new index before the field changes. A later add with POS_PRE_INSERT then inserts at 5,
      // which appends.
      int count = myDatatable.Rows.Count;
      if (count < 0) count = 0;

      // メモリストテーブルのインデックス指定
      if (frmMemoList != null)
      {
        frmMemoList.UpdateMemoListSelectRow(this.dataItemIndex, count);
      }
      // データテーブルのインデックス指定
      this.dataItemIndex = count;
    }

    private void TSMenuItemListPos_Click(object sender, EventArgs e)
    {
    }

    private void TSMenuItemCalendar_Click(object sender, EventArgs e)
    {
    }

    // 前情報への移動
    private void toolStripButtonPrev_Click(object sender, EventArgs e)
    {
      MovePreviousData();
    }

    // 次情報への移動
    private void toolStripButtonNext_Click(object sender, EventArgs e)
    {
      MoveNextData();
    }

    // メニュー「ブラウズ」サブメニュー「前メモ」
    private void PreviousDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
      MovePreviousData();
    }

    // メニュー「ブラウズ」サブメニュー「後メモ」
    private void NextDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
      MoveNextData();
    }

    // 前情報への移動
    private void MovePreviousData()
    {
      // データテーブルの行数カウント
      int count = myDatatable.Rows.Count;
      // Needs at least one row. The index wraps: from 0 with 4 rows it goes to 3, and from 4, the
      // slot after a clear, it also goes to 3.
      if (count < 1) return;

      // 現在行
      int indexOrg = dataItemIndex;

      // メモリスト表示していれば前回から移動分だけ表示を戻す
      if (frmMemoList != null) frmMemoList.SetAllList();

      // 現在行インデックスのデクリメント
      int indexNew = indexOrg;
      indexNew--;
      if (indexNew < 0)
      {
        indexNew = count - 1;
      }

      // 値設定
      if (!UpdateInputMemo(myDatatable.Rows[indexNew].ItemArray[1].ToString(), myDatatable.Rows[indexNew].ItemArray[2].ToString(), myDatatable.Rows[indexNew].ItemArray[3].ToString(), myDatatable.Rows[indexNew].ItemArray[4].ToString(), myDatatable.Rows[indexNew].ItemArray[5].ToString())) return;

      // 現在行位置を設定
      this.dataItemIndex = indexNew;

      // The index, baseline and list selection change only when UpdateInputMemo returns true; if
      // the user keeps the unregistered edits, SetAllList has still run on the list.
      SetPrvEditText();

      // メモ一覧テーブルに変更を指示
      if (frmMemoList != null) frmMemoList.UpdateMemoListSelectRow(indexOrg, indexNew);
    }

    // 後情報への移動
    private void MoveNextData()
    {
      // データテーブルの行数カウント
      int count = myDatatable.Rows.Count;
      // From the last row, or from the slot after it, the index wraps to 0: with 4 rows, both 3
      // and 4 go to 0.
      if (count < 1) return;

      // 現在行
      int indexOrg = dataItemIndex;

      // メモリスト表示していれば前回から移動分だけ表示を戻す
      if (frmMemoList != null) frmMemoList.SetAllList();

      // 現在行インデックスのインクリメント
      int indexNew = indexOrg;
      indexNew++;
      if (indexNew >= count)
      {
        indexNew = 0;
      }

      // 値設定
      if (!UpdateInputMemo(myDatatable.Rows[indexNew].ItemArray[1].ToString(), myDatatable.Rows[indexNew].ItemArray[2].ToString(), myDatatable.Rows[indexNew].ItemArray[3].ToString(), myDatatable.Rows[indexNew].ItemArray[4].ToString(), myDatatable.Rows[indexNew].ItemArray[5].ToString())) return;

      // 現在行位置を設定
      this.dataItemIndex = indexNew;

      SetPrvEditText();

      // メモ一覧テーブルに変更を指示
      if (frmMemoList != null) frmMemoList.UpdateMemoListSelectRow(indexOrg, indexNew);
    }

    // 登録前と比較して編集差あり
    public bool CheckEditDiff()
    {
      // Compares plain text only, so a body change limited to colours or fonts does not count as
      // an edit, and the stored RTF baseline plays no part.
      if ((mPrvPriorityText != CmbPriority.Text) ||
          (mPrvGroupText != cmbGroup.Text) ||
          (mPrvTitleText != txbTitle.Text) ||
          (mPrvContentText != txbContent.Text))
      {
        return true;
      }
      return false;
    }

    // 登録前の編集内容更新
    private void SetPrvEditText()
    {
      // Called after each load, commit, move and clear, so the current inputs become the baseline.
      // The status-bar time is refreshed only when the index names a row; after a clear, where the
      // index equals Rows.Count, the previous time stays.
      mPrvPriorityText = CmbPriority.Text;
      mPrvGroupText = cmbGroup.Text;
      mPrvTitleText = txbTitle.Text;
      mPrvContentText = txbContent.Text;
      mPrvContentRtf = txbContent.Rtf;
      // 編集日時
      if (dataItemIndex > -1 && dataItemIndex < myDatatable.Rows.Count)
      {
        SetDateTime(myDatatable.Rows[dataItemIndex].ItemArray[0].ToString());
      }
    }

    public void SetDateTime(string dtm)
    {
      TssLblDateTime.Text = "更新日時：" + dtm;
    }

    private bool GetDateTime(out DateTime dtm)
    {
      // Reads the time back from the status bar. It returns true only when the text after the
      // prefix is longer than 19 characters, and then parses the first 19; a failed parse gives
      // the current time. Callers use the parsed time only on true, so a plain 19-character stamp
      // is replaced by now.
      bool IsEdited = false;
      string str = TssLblDateTime.Text.Replace("更新日時：", "");
      if (str.Length > 19)
      {
        IsEdited = true;
        str = str.Substring(0, 19);
      }
      dtm = DateTime.TryParse(str, out dtm) ? dtm : DateTime.Now;
      return IsEdited;
    }

    private void toolStripUpdate_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {

    }

    private void gbxData_Enter(object sender, EventArgs e)
    {

    }

    // ヘルプメニュー「目次」
    private void ToolStripMenuItemContent_Click(object sender, EventArgs e)
    {
      // The help path is relative, so the file is looked up in the current directory, and a
      // missing file does nothing. SynchronizingObject makes Exited run on this form's thread,
      // where Help_Exited clears mHelpStatus. While help runs, another request raises its window
      // instead of starting a second one.
      if (!mHelpStatus)
      {
        Process help = new Process();

        string path = @".\MyMemo.chm";

        if (!File.Exists(path)) return;

        help.StartInfo.FileName = path;
        // 実行ファイルが終了するのを同期
        help.SynchronizingObject = this;
        help.Exited += new EventHandler(Help_Exited);
        help.EnableRaisingEvents = true;
        mHelpStatus = help.Start();
        mHelpProcess = help;
      }
      else
      {
        if (mHelpProcess != null)
        {
          SetForegroundWindow(mHelpProcess.MainWindowHandle);
        }
      }
    }

    private void Help_Exited(object sender, EventArgs e)
    {
      mHelpStatus = false;
    }

    private void ToolStripMenuItemAdd_Click(object sender, EventArgs e)
    {
      AddMemoList();
    }

    private void toolStripButtonAdd_Click(object sender, EventArgs e)
    {
      // オーナ取得
      ToolStripButton btn = (ToolStripButton)sender;
      // ボタンの色表示
      btn.CheckState = System.Windows.Forms.CheckState.Checked;
      AddMemoList();
      btn.CheckState = System.Windows.Forms.CheckState.Unchecked;
    }

    private void ToolStripMenuItemWrite_Click(object sender, EventArgs e)
    {
      WriteMemoList();
    }

    private void toolStripButtonWrite_Click(object sender, EventArgs e)
    {
      // オーナ取得
      ToolStripButton btn = (ToolStripButton)sender;
      // ボタンの色表示
      btn.CheckState = System.Windows.Forms.CheckState.Checked;
      WriteMemoList();
      btn.CheckState = System.Windows.Forms.CheckState.Unchecked;
    }

    // 「追加登録」
    private void AddMemoList()
    {
      // データ整合性チェック
      if (CheckInputData()) return;

      // 追加時の登録方法選択
      byte bMode = COMMIT_CANCEL;
      // A match on both group and title turns the add into a confirmed overwrite;
      // CheckSameGroupTitle has already moved dataItemIndex to that row, whatever the answer.
      // Otherwise FrmCommit decides: Yes adds, and any other result leaves COMMIT_CANCEL, so
      // UpdateDataTable does nothing.
      if (CheckSameGroupTitle())
      {
        string msg = "分類とﾀｲﾄﾙが共に同じメモがあります。\nメモを上書きしますか。";
        if (MessageBox.Show(msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          bMode = COMMIT_WRSAME;
        }
      }
      else
      {
        // 登録方法選択ダイアログ
        FrmCommit frm = new FrmCommit();
        frm.Left = this.Left;
        frm.Top = this.Top;
        frm.StartPosition = FormStartPosition.Manual;
        DialogResult ret = frm.ShowDialog();

        if (ret == DialogResult.Yes)
        {
          bMode = COMMIT_ADD;
        }
        else if (ret == DialogResult.Cancel)
        {
          bMode = COMMIT_CANCEL;
        }
      }

      // データテーブルの更新
      UpdateDataTable(bMode);
    }

    // 「上書き登録」
    private void WriteMemoList()
    {
      // データ整合性チェック
      if (CheckInputData()) return;

      // 上書き時の登録方法選択
      byte bMode = COMMIT_CANCEL;
      // When the current group and title both match an existing row, that row is overwritten
      // without a prompt. Otherwise the current row takes the new group or title after
      // confirmation. When the index is past the last row, as after a clear, the user is sent to
      // the add command instead.
      if (CheckSameGroupTitle())
      {
        bMode = COMMIT_WRSAME;
      }
      else
      {
        if (this.dataItemIndex >= 0)
        {
          // メモリストデータテーブルの行数カウント
          if (dataItemIndex < myDatatable.Rows.Count)
          {
            string msg = "分類かﾀｲﾄﾙのどちらかが変更されました。\nメモを上書きしてもよろしいですか。\n(追加する場合は[メモ追加登録]を選択してください)";
            if (MessageBox.Show(msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
              bMode = COMMIT_WRDIFF;
            }
          }
          else
          {
            MessageBox.Show("メモリストに上書きに対応するメモがありません。\n[メモ追加登録]を選択してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
        }
      }

      // メモリストテーブルの更新
      UpdateDataTable(bMode);
    }

    // 検索条件式の文字列値のエスケープ
    private string EscapeFilter(string value)
    {
      // Doubles single quotes so that a value fits inside a quoted DataTable.Select literal: it's
      // becomes it''s. null stays null and then joins the filter as an empty string.
      if (value == null) return null;
      return value.Replace("'", "''");
    }

    // 入力された情報の同一メモ情報の抽出
    private bool CheckSameGroupTitle()
    {
      // Select matches the title under the table's CaseSensitive setting, false unless changed,
      // while the group is compared with ==, which is case-sensitive. The first match in Select
      // order becomes dataItemIndex before true is returned; with no match the index is left
      // alone.
      DataRow[] dtrows;
      DataTable dataTable = myDatatable;
      int row = -1;
      // 分類、ﾀｲﾄﾙの対象
      string title = txbTitle.Text;
      string condition = "ﾀｲﾄﾙ = '" + EscapeFilter(title) + "'";
      dtrows = dataTable.Select(condition);
      int length = dtrows.Length;
      for (int i = 0; i < length; i++)
      {
        row = dataTable.Rows.IndexOf(dtrows[i]);
        if (myDatatable.Rows[row]["分類"].ToString() == cmbGroup.Text)
        {
          this.dataItemIndex = row;
          return true;
        }
      }
      return false;
    }

    // DataTableのメモ行情報更新と、メモリストテーブルの行追加
    private void UpdateDataTable(byte bMode)
    {
      // COMMIT_CANCEL changes nothing. COMMIT_ADD builds a new row, and every other mode
      // overwrites the row at dataItemIndex, which the callers have checked or set.
      if (bMode == COMMIT_CANCEL) return;

      if (bMode == COMMIT_ADD)
      {
        // Undo用退避
        AddUndoData(null, 0, cmbGroup.Text, txbTitle.Text, CommonApp.HIST_ADD);

        // For an add, the undo record holds only the group and title to find the new row by,
        // because undoing an add removes that row.
        DataRow newMemoRow = myDatatable.NewRow();
        // 編集日時（現在日時）
        DateTime dtm;
        // The update time comes from the status bar only when GetDateTime reports an edited stamp;
        // otherwise it is the current time.
        newMemoRow["更新日時"] = (GetDateTime(out dtm) ? dtm : DateTime.Now);
        newMemoRow["★"] = CmbPriority.Text;
        newMemoRow["分類"] = cmbGroup.Text;
        newMemoRow["ﾀｲﾄﾙ"] = txbTitle.Text;
        newMemoRow["本文"] = txbContent.Text;
        // 本文属性：文字フォント、色指定の保存
        newMemoRow["修飾"] = txbContent.Rtf;

        // 新規メモ行の挿入位置
        if (appConfig.MyData.InputAddPos == POS_TOP_INSERT)
        {
          myDatatable.Rows.InsertAt(newMemoRow, 0);
          this.dataItemIndex = 0;
        }
        else if (appConfig.MyData.InputAddPos == POS_BOTTOM_ADD)
        {
          myDatatable.Rows.Add(newMemoRow);
          this.dataItemIndex = myDatatable.Rows.Count - 1;
        }
        else
        {
          // POS_PRE_INSERT, or any unknown setting, inserts before the current row and pushes it
          // down, so dataItemIndex now names the new row; after a clear it equals Rows.Count, and
          // the row is appended.
          myDatatable.Rows.InsertAt(newMemoRow, this.dataItemIndex);
        }

        // An open list is rebuilt with row-enter handling switched off during the rebuild, and an
        // open calendar reloads its month.
        if (frmMemoList != null)
        {
          frmMemoList.SetRowEnterEvent(false);
          frmMemoList.UpdateMemoList();
          frmMemoList.SetRowEnterEvent(true);
        }
        if (frmCalendar != null)
        {
          frmCalendar.SetMonthTable();
        }
      }
      else
      {
        // Redo・Undo用バックアップ
        if (
        (myDatatable.Rows[this.dataItemIndex]["本文"].ToString() != txbContent.Text) ||
        (myDatatable.Rows[this.dataItemIndex]["★"].ToString() != CmbPriority.Text) ||
        (bMode == COMMIT_WRDIFF)
        )
        {
          // An overwrite is recorded only when the body text or priority differs, or the group or
          // title changed. The record keeps the row's old values and the new group and title to
          // find it by, so a change limited to formatting cannot be undone.
          AddUndoData(myDatatable, dataItemIndex, cmbGroup.Text, txbTitle.Text, CommonApp.HIST_OWR);
        }

        DateTime dtm;
        myDatatable.Rows[this.dataItemIndex]["更新日時"] = (GetDateTime(out dtm) ? dtm : DateTime.Now);
        myDatatable.Rows[this.dataItemIndex]["★"] = CmbPriority.Text;
        myDatatable.Rows[this.dataItemIndex]["分類"] = cmbGroup.Text;
        myDatatable.Rows[this.dataItemIndex]["ﾀｲﾄﾙ"] = txbTitle.Text;
        myDatatable.Rows[this.dataItemIndex]["本文"] = txbContent.Text;
        myDatatable.Rows[this.dataItemIndex]["修飾"] = txbContent.Rtf;

        if (frmMemoList != null)
        {
          // メモリストテーブルの行更新
          frmMemoList.UpdateMemoListRow(dataItemIndex);
        }
        if (frmCalendar != null)
        {
          frmCalendar.SetMonthTable();
        }
      }

      // The group items, baseline, file flag and navigation buttons then follow the new table;
      // with auto-save on, the unsaved flag is left as it is.
      UpdateGroupList();
      SetPrvEditText();

      if (!appConfig.MyData.SaveMode.AutoSave)
      {
        SetFileSaved(false);
      }
      EnableMoveButton();
    }

    // 行削除
    private void RemoveDataTable(int index)
    {
      // The whole row is recorded before removal, so undo can add it back at the end of the table,
      // as UpdateHistData does.
      AddUndoData(myDatatable, index, CommonApp.HIST_RMV);  // Undo用退避
      myDatatable.Rows.RemoveAt(index);
      EnableMoveButton();
    }

    // 指定した分類・ﾀｲﾄﾙの行削除
    public void RemoveDataTable(string group, string title)
    {
      // Removes the first row matching both group and title; with no match it does nothing.
      int index = GetDataTableIndex(group, title);
      if (index != -1)
      {
        RemoveDataTable(index);
      }
    }

    private int GetDataTableIndex(string group, string title)
    {
      // 分類・ﾀｲﾄﾙの行検索
      DataRow[] dtrows = myDatatable.Select("分類 = '" + EscapeFilter(group) + "' and ﾀｲﾄﾙ = '" + EscapeFilter(title) + "'");
      // Returns the position of the first row whose group and title both match under the filter's
      // comparison rules, or -1 when none does.
      if (dtrows.Length != 0)
      {
        return myDatatable.Rows.IndexOf(dtrows[0]);
      }
      return -1;
    }

    // 「前」「次」ボタンの活性制御
    private void EnableMoveButton()
    {
      // Previous and next need at least two rows; with zero or one row both are disabled.
      bool bEnable = myDatatable.Rows.Count > 1;
      TsBtnPrev.Enabled = bEnable;
      TsBtnNext.Enabled = bEnable;
    }

    // Undo情報の間接保管
    private void AddUndoData(DataTable dt, int index, string findgroup, string findtitle, byte mode)
    {
      // With a table, the record stores the row's current values, taken before the caller
      // overwrites them, plus the keys the row will carry afterwards. Without a table, as for an
      // add, it stores only the keys. Each new record empties the redo stack.
      HistData undoData = new HistData();

      // テーブル指定がない場合は検索キーのみ保管
      if (dt != null)
      {
        undoData.priority = dt.Rows[index]["★"].ToString();
        undoData.group = dt.Rows[index]["分類"].ToString();
        undoData.title = dt.Rows[index]["ﾀｲﾄﾙ"].ToString();
        undoData.content = dt.Rows[index]["本文"].ToString();
        undoData.attribute = dt.Rows[index]["修飾"].ToString();
        undoData.findgroup = findgroup;
        undoData.findtitle = findtitle;
      }
      else
      {
        undoData.priority = "";
        undoData.group = findgroup;
        undoData.title = findtitle;
        undoData.content = null;
        undoData.attribute = null;
        undoData.findgroup = findgroup;
        undoData.findtitle = findtitle;
      }
      undoData.mode = mode;
      mMemento.addUndo(undoData);
      mMemento.clearRedo();
      EnableHistControl();
    }

    private void AddUndoData(DataTable dt, int index, byte mode)       // 行情報をUndo用に保管
    {
      // Removal record: the full row and no search keys, because undoing it adds the row back
      // rather than looking one up.
      HistData undoData = new HistData();
      undoData.priority = dt.Rows[index]["★"].ToString();
      undoData.group = dt.Rows[index]["分類"].ToString();
      undoData.title = dt.Rows[index]["ﾀｲﾄﾙ"].ToString();
      undoData.content = dt.Rows[index]["本文"].ToString();
      undoData.attribute = dt.Rows[index]["修飾"].ToString();
      undoData.findgroup = null;
      undoData.findtitle = null;
      undoData.mode = mode;
      mMemento.addUndo(undoData);
      mMemento.clearRedo();
      EnableHistControl();
    }

    private void FrmMyMemo_DragEnter(object sender, DragEventArgs e)
    {
      // Only a file drop is accepted, and it is shown as a copy.
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        e.Effect = DragDropEffects.Copy;
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }

    private void FrmMyMemo_DragDrop(object sender, DragEventArgs e)
    {
      // Only the first dropped file counts, and only with an extension spelled exactly .csv or
      // .CSV, so .Csv is ignored.
      string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);

      if (fileNames.Count() > 0)
      {
        string filepath = fileNames[0];
        string ext = Path.GetExtension(filepath);
        if ((ext == ".csv") || (ext == ".CSV"))
        {
          UpdateDataInFile(filepath);
        }
      }
    }

    private void UndoToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TextBox txb;
      RichTextBox rtb;
      ComboBox cmb;
      // The title box undoes one step and then clears its undo buffer, so a second Undo does not
      // bring the change back. The body uses the RichTextBox's own multi-level undo. The group box
      // pops the last text pushed by cmbGroup_SelectionChangeCommitted.
      GetMenuItemControl((ToolStripMenuItem)sender, out txb, out rtb, out cmb);
      if (txb != null)            // タイトル
      {
        if (txb.CanUndo)
        {
          txb.Undo();
          txb.ClearUndo();
        }
      }
      else if (rtb != null)       // 内容
      {
        if (rtb.CanUndo)
        {
          rtb.Undo();
        }
      }
      else if (cmb != null)       // 分類
      {
        int CurPoint = cmbUndoTexts.Count;
        if (CurPoint > 0)
        {
          cmb.Text = cmbUndoTexts[CurPoint - 1];
          cmbUndoTexts.RemoveAt(CurPoint - 1);
        }
      }
    }

    private void RedoToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TextBox txb;
      RichTextBox rtb;
      ComboBox cmb;
      // Only the body supports redo; the Redo item exists only in the body's menu.
      GetMenuItemControl((ToolStripMenuItem)sender, out txb, out rtb, out cmb);
      if ((rtb != null) && (rtb.CanRedo))
      {
        rtb.Redo();
      }
    }

    private void CutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TextBox txb;
      RichTextBox rtb;
      ComboBox cmb;
      // The text boxes use their own Cut. For the group box the selection is copied and removed
      // from the text by hand, and nothing happens when nothing is selected.
      GetMenuItemControl((ToolStripMenuItem)sender, out txb, out rtb, out cmb);
      if (txb != null)
      {
        txb.Cut();
      }
      else if (rtb != null)
      {
        rtb.Cut();
      }
      else if ((cmb != null) && (cmb.SelectedText != ""))
      {
        Clipboard.SetText(cmb.SelectedText);
        cmb.Text = cmb.Text.Remove(cmb.SelectionStart, cmb.SelectionLength);
      }
    }

    private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TextBox txb;
      RichTextBox rtb;
      ComboBox cmb;
      GetMenuItemControl((ToolStripMenuItem)sender, out txb, out rtb, out cmb);
      if (txb != null)
      {
        txb.Copy();
      }
      else if (rtb != null)
      {
        rtb.Copy();
      }
      else if ((cmb != null) && (cmb.SelectedText != ""))
      {
        Clipboard.SetText(cmb.SelectedText);
      }
    }

    private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TextBox txb;
      RichTextBox rtb;
      ComboBox cmb;
      // For the group box, the clipboard text is inserted at the caret without replacing the
      // selection, and the caret is put back where the insertion began.
      GetMenuItemControl((ToolStripMenuItem)sender, out txb, out rtb, out cmb);
      if (txb != null)
      {
        txb.Paste();
      }
      else if (rtb != null)
      {
        // Mono's RichTextBox garbles non-ASCII RTF, so there the clipboard's plain text is pasted.
        if (Type.GetType("Mono.Runtime") == null) rtb.Paste();
        else rtb.Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
      }
      else if (cmb != null)
      {
        int index = cmb.SelectionStart;
        cmb.Text = cmb.Text.Insert(index, Clipboard.GetText());
        cmb.SelectionStart = index;
      }
    }

    private void DelToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TextBox txb;
      RichTextBox rtb;
      ComboBox cmb;
      // In the title box, Delete cuts and then empties the clipboard, so whatever the clipboard
      // held before is lost too; the body and group box remove the selection without touching the
      // clipboard.
      GetMenuItemControl((ToolStripMenuItem)sender, out txb, out rtb, out cmb);
      if ((txb != null) && (txb.SelectedText != ""))
      {
        txb.Cut();
        Clipboard.Clear();
      }
      else if ((rtb != null) && (rtb.SelectedText != ""))
      {
        // An undoable edit that leaves the clipboard as it is
        rtb.SelectedText = "";
      }
      else if ((cmb != null) && (cmb.SelectedText != ""))
      {
        int index = cmb.SelectionStart;
        string text = cmb.Text;
        cmb.Text = text.Remove(index, cmb.SelectionLength);
        cmb.SelectionStart = index;
      }
    }

    private void SelectAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TextBox txb;
      RichTextBox rtb;
      ComboBox cmb;
      GetMenuItemControl((ToolStripMenuItem)sender, out txb, out rtb, out cmb);
      if (txb != null)
      {
        txb.SelectAll();
      }
      else if (rtb != null)
      {
        rtb.SelectAll();
      }
      else if (cmb != null)
      {
        cmb.SelectAll();
      }
    }

    private void ClearToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TextBox txb;
      RichTextBox rtb;
      ComboBox cmb;
      // Clear empties the whole field, whether or not anything is selected.
      GetMenuItemControl((ToolStripMenuItem)sender, out txb, out rtb, out cmb);
      if (txb != null)
      {
        txb.Clear();
      }
      else if (rtb != null)
      {
        rtb.Clear();
      }
      else if (cmb != null)
      {
        cmb.Text = "";
      }
    }

    private void GetMenuItemControl(ToolStripMenuItem item, out TextBox txb, out RichTextBox rtb, out ComboBox cmb)
    {
      // The three menus share these handlers, so the target is found at run time: the form's
      // active control first, then the control that opened the menu. Types must match exactly, so
      // a subclass would not be found. At most one out value is set, and all stay null when
      // nothing matches.
      ContextMenuStrip cm = (ContextMenuStrip)item.GetCurrentParent();
      txb = null;
      rtb = null;
      cmb = null;
      object objCtrl = this.ActiveControl;
      if (objCtrl == null)
      {
        objCtrl = cm.SourceControl;
      }
      if (objCtrl == null)
      {
        return;
      }
      if (objCtrl.GetType().Equals(typeof(TextBox)))
      {
        txb = (TextBox)objCtrl;
      }
      else if (objCtrl.GetType().Equals(typeof(RichTextBox)))
      {
        rtb = (RichTextBox)objCtrl;
      }
      else if (objCtrl.GetType().Equals(typeof(ComboBox)))
      {
        cmb = (ComboBox)objCtrl;
      }
    }

    /// <summary>
    /// Minimized and maximized sizes are not stored, so the config keeps the normal window size.
    /// The null check covers a SizeChanged raised before the constructor assigns appConfig.
    /// </summary>
    private void FrmMyMemo_SizeChanged(object sender, EventArgs e)
    {
      // 最大化されたときは、コンフィグに保存せず、元に戻ったときの位置とする
      if ((this.WindowState == FormWindowState.Minimized) ||
        (this.WindowState == FormWindowState.Maximized)) return;
      Control frm = (Control)sender;
      // サイズ時のみ
      if (appConfig != null)
      {
        appConfig.MyLayout.InputSize.width = frm.Width;
        appConfig.MyLayout.InputSize.height = frm.Height;
      }
    }

    private void ToolStripMenuItemBack_Click(object sender, EventArgs e)
    {
    }

    private void FrmMyMemo_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        e.Handled = true;
        string filepath = appConfig.MyFile.DataFilePath;
        SetFileOnFormBar(filepath, true);
      }
    }

    /// <summary>
    /// KeyPreview is on, so Escape reaches the form whichever control has focus: pressing it shows
    /// the full path in the title, and releasing it in FrmMyMemo_KeyUp returns to the file name.
    /// </summary>
    private void FrmMyMemo_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        e.Handled = true;
        string filepath = appConfig.MyFile.DataFilePath;
        SetFileOnFormBar(filepath, false);
      }
    }

    // 二重になるので
    private void FrmMyMemo_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Marking the Escape character handled keeps it from also reaching the focused control.
      if (e.KeyChar == (char)Keys.Escape)
      {
        e.Handled = true;
      }
    }

    private void txbContent_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      // Hands the clicked link text to the shell, which opens it with the program registered for
      // it.
      Process.Start(e.LinkText);
    }

    // コンボボックスのクリック
    private void cmbGroup_MouseDown(object sender, MouseEventArgs e)
    {
      ((ComboBox)sender).Select();
    }

    // テキストボックスのクリック
    private void txbTitle_MouseDown(object sender, MouseEventArgs e)
    {
      ((TextBox)sender).Select();
    }

    // リッチテキストボックスのクリック
    private void txbContent_MouseDown(object sender, MouseEventArgs e)
    {
      ((RichTextBox)sender).Select();
    }

    // コンテキストメニューのペイントイベント
    private void contextMenuStripGroup_Paint(object sender, PaintEventArgs e)
    {
      // Runs while the menu paints. Paste is enabled when the clipboard holds text. Undo follows
      // the group text stack only when the group box is the control found; otherwise it keeps its
      // last state.
      ContextMenuStrip cm = (ContextMenuStrip)sender;
      // ペースト活性制御
      PasteToolStripMenuItemGroup.Enabled = Clipboard.ContainsText();
      string controlType = "";
      object objCtrl = this.ActiveControl;
      if (objCtrl == null)
      {
        objCtrl = cm.SourceControl;
      }
      if (objCtrl != null)
      {
        controlType = objCtrl.GetType().ToString();
      }

      // 元に戻す活性制御：コンボ
      if (controlType == "System.Windows.Forms.ComboBox")
      {
        if (cmbUndoTexts.Count > 0)
        {
          this.UndoToolStripMenuItemGroup.Enabled = true;
        }
        else
        {
          this.UndoToolStripMenuItemGroup.Enabled = false;
        }
      }
    }

    // コンテキストメニューのペイントイベント
    private void contextMenuStripTitle_Paint(object sender, PaintEventArgs e)
    {
      // Undo follows the title box's CanUndo, which the one-step undo in
      // UndoToolStripMenuItem_Click clears after use.
      ContextMenuStrip cm = (ContextMenuStrip)sender;
      // ペースト活性制御
      PasteToolStripMenuItemTitle.Enabled = Clipboard.ContainsText();
      string controlType = "";
      object objCtrl = this.ActiveControl;
      if (objCtrl == null)
      {
        objCtrl = cm.SourceControl;
      }
      if (objCtrl != null)
      {
        controlType = objCtrl.GetType().ToString();
      }

      // 元に戻す活性制御：テキスト
      if (controlType == "System.Windows.Forms.TextBox")
      {
        TextBox txb = (TextBox)objCtrl;
        this.UndoToolStripMenuItemTitle.Enabled = txb.CanUndo;
      }
    }

    // コンテキストメニューのペイントイベント
    private void contextMenuStripContent_Paint(object sender, PaintEventArgs e)
    {
      // Undo and redo follow the body's own CanUndo and CanRedo.
      ContextMenuStrip cm = (ContextMenuStrip)sender;
      // ペースト活性制御
      PasteToolStripMenuItem.Enabled = Clipboard.ContainsText();
      string controlType = "";
      object objCtrl = this.ActiveControl;
      if (objCtrl == null)
      {
        objCtrl = cm.SourceControl;
      }
      if (objCtrl != null)
      {
        controlType = objCtrl.GetType().ToString();
      }
      // 元に戻す、やり直し活性制御
      if (controlType == "System.Windows.Forms.RichTextBox")
      {
        RichTextBox rtb = (RichTextBox)objCtrl;
        this.UndoToolStripMenuItem.Enabled = rtb.CanUndo;
        this.RedoToolStripMenuItem.Enabled = rtb.CanRedo;
      }
    }

    // 項目選択確定時イベント
    private void cmbGroup_SelectionChangeCommitted(object sender, EventArgs e)
    {
      ComboBox cmb = (ComboBox)sender;
      // A pick from the open list stores the text the box held when it opened: Mono has put the
      // picked item in the box by now, where .NET Framework still shows the old text.
      cmbUndoTexts.Add(cmb.DroppedDown ? mDropDownGroupText : cmb.Text);
    }

    // 項目リスト表示時イベント
    private void cmbGroup_DropDown(object sender, EventArgs e)
    {
      mDropDownGroupText = ((ComboBox)sender).Text;
    }

    // 検索メニュー
    private void FindToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Find and replace exclude each other: opening one closes the other. The find window is
      // rebuilt once disposed and raised to the front either way. frmContentFind is static, so
      // instances of this form share it.
      if (frmContentReplace != null)
      {
        frmContentReplace.Close();
      }
      if ((frmContentFind == null) || frmContentFind.IsDisposed)
      {
        FrmContentFind frm = new FrmContentFind(this, txbContent);
        frmContentFind = frm;
        frm.Left = this.Left;
        frm.Top = this.Top;
        frm.StartPosition = FormStartPosition.Manual;
        frm.Show();
      }
      frmContentFind.TopMost = true;
      frmContentFind.TopMost = false;
    }

    // 置換メニュー
    private void ReplaceToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Mirror of FindToolStripMenuItem_Click, except that a closing handler clears
      // frmContentReplace.
      if (frmContentFind != null)
      {
        frmContentFind.Close();
      }
      if ((frmContentReplace == null) || frmContentReplace.IsDisposed)
      {
        FrmContentReplace frm = new FrmContentReplace(this, txbContent);
        frmContentReplace = frm;
        frm.Left = this.Left;
        frm.Top = this.Top;
        frm.StartPosition = FormStartPosition.Manual;
        frm.FormClosing += new FormClosingEventHandler(frmContentReplace_Closed);
        frm.Show();
      }
      frmContentReplace.TopMost = true;
      frmContentReplace.TopMost = false;
    }

    private void RowCopyInsertToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // In "ab\ncd" with the caret in cd, GetRowStartNext gives 3..5, and "\ncd" is inserted at 5
      // to give "ab\ncd\ncd". The search from 6 finds no newline, so the caret goes to 8, the end
      // of the copy. The line itself is left untouched.
      RichTextBox rtb = this.txbContent;
      string preRow = rtb.Text;
      int sta = 0;
      int end = 0;
      GetRowStartNext(preRow, rtb.SelectionStart, ref sta, ref end);
      int len = end - sta;
      string curRow = preRow.Substring(sta, len);
      rtb.Select(end, 0);
      rtb.SelectedText = rtb.SelectedText.Insert(0, "\n" + curRow);

      string newRow = rtb.Text;
      // end + 1 skips the inserted newline; the next newline after it, or the end of the text,
      // marks the end of the copied line.
      end = end + 1;
      len = newRow.Length;
      if (end < len)
      {
        end = newRow.IndexOf('\n', end);
        if (end < 0) end = len;
      }
      rtb.Select(end, 0);
    }

    // リストマーカー+番号挿入
    private void ListMarkerToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // For the line "  (1) abc" the trimmed text is "(1) abc" and GetItemNo returns "(2)". The
      // first "(" lies 2 after the line start, so len is 3, and because an item came back it drops
      // to 2, keeping just the indent. "\n  (2)" is inserted after the line; text after the marker
      // is not copied.
      RichTextBox rtb = this.txbContent;
      string preRow = rtb.Text;
      int sta = 0;
      int end = 0;
      GetRowStartNext(preRow, rtb.SelectionStart, ref sta, ref end);
      string curRow;
      string itemNo = "";

      int len = 0;
      int indMark = sta;
      string lineTmp = preRow.Substring(sta, end - sta);
      lineTmp = lineTmp.TrimStart();
      // A blank line leaves len at 0, so only a newline is inserted.
      if (lineTmp.Length > 0)
      {
        itemNo = GetItemNo(lineTmp);
        string typeTmp = lineTmp.Substring(0, 1);
        // マーカーの途中の数字から始まるとき
        int cindMark = preRow.IndexOf(typeTmp, sta) + 1;
        if (cindMark > 0)
        {
          len = cindMark - sta;
        }
        // マーカー途中一桁からの数値の場合（一桁でマーカー必須）
        if (itemNo != "")
        {
          // When no next item is found, len still covers the indent plus the first character, so
          // that character is repeated as a plain bullet.
          len = len - 1;
        }
      }
      curRow = preRow.Substring(sta, len) + itemNo;
      rtb.Select(end, 0);
      rtb.SelectedText = rtb.SelectedText.Insert(0, "\n" + curRow);

      string newRow = rtb.Text;
      end = end + 1;
      len = newRow.Length;
      if (end < len)
      {
        end = newRow.IndexOf('\n', end);
        if (end < 0) end = len;
      }
      rtb.Select(end, 0);
    }

    /// <summary>
    /// Finds the line around selPos: sta is its first character, and end is the newline after it or
    /// the text length. Stepping back one when a newline follows keeps a caret sitting on that
    /// newline from being read as the start of the next line. In "ab\ncd" with selPos 2, end is 2,
    /// selPos becomes 1 and no earlier newline exists, so sta is 0 and the line is ab.
    /// </summary>
    private void GetRowStartNext(string strText, int selPos, ref int sta, ref int end)
    {
      // A position at or past the end is pulled back to the last character; position 0 is left as
      // it is.
      if ((selPos != 0) && (selPos >= strText.Length)) selPos = strText.Length - 1;
      end = strText.IndexOf('\n', selPos);
      if ((end >= 0) && (selPos > 0)) selPos--;
      sta = strText.LastIndexOf('\n', selPos);
      if (sta < 0)
      {
        sta = 0;
      }
      else if (sta != end)
      {
        sta += 1;
      }
      if (end < 0)
      {
        end = strText.IndexOf('\n', sta);
        if (end < 0)
        {
          end = strText.Length;
        }
      }
    }

    // リストマーカーを押した時の挿入文字列取得
    private string GetItemNo(string line)
    {
      // Works out the marker for the next list line from the start of this one. The closing marker
      // is the first mMarkers entry whose markoff occurs in the line. FindMarkOn then looks for an
      // opening marker before it, and indItem and lenItem end up framing the item. A number is
      // incremented, a single letter or numeral symbol steps to the next code, and anything else
      // gives an empty item.
      string strMarkOff = "";
      string strItem = "";
      int lenItem = line.Length;
      int indItem = 0;
      int ind = 0;
      int numItem = 0;
      bool bWide = false;
      bool bMarker = false;


      // "1. x" finds "." at 1 with no opening marker, so the item is "1" and the result "2.". "#3
      // x" finds the space at 2 and the prefix "#" from mMarkOns, giving "#4 ". "（１）" gives "（２）"
      // through the narrow-then-wide conversion.
      foreach (Marker marker in mMarkers)                         // 区切りマーカーの抽出
      {
        ind = line.IndexOf(marker.markoff);
        if (ind > -1)
        {
          strMarkOff = marker.markoff;
          lenItem = ind;
          if (FindMarkOn(line, marker.markon, ref indItem, ref lenItem))
          {
            bMarker = true;
          }
          break;
        }
      }
      // Without an opening marker, the prefix characters are tried over the same span; when none
      // is found lenItem becomes 1, so only the first character is taken as the item.
      if (!bMarker)
      {
        if (!FindMarkOn(line, "", ref indItem, ref lenItem))
        {
          lenItem = 1;							            // １文字
        }
      }
      strItem = line.Substring(indItem, lenItem);	// 数値・文字の位置、長さ

      if(strMarkOff != "")                          // 範囲マーカーが存在するとき
      {
        // Numbers are parsed only when a closing marker exists. When TryParse fails, StrConv
        // narrows the item and it is parsed again; success there sets bWide. A parsed 0 counts as
        // no number.
        numItem = int.TryParse(strItem, out numItem) ? numItem : 0;
        if (numItem == 0)
        {
          numItem = int.TryParse(Microsoft.VisualBasic.Strings.StrConv(strItem, Microsoft.VisualBasic.VbStrConv.Narrow, 1041), out numItem) ? numItem : 0;// 全角を半角
          if (numItem > 0)
          {
            bWide = true;
          }
        }
      }
      if (numItem > 0)                             // 数値のとき
      {
        numItem = numItem + 1;
        strItem = numItem.ToString();
      }
      else
      {
        // Characters step only when the item is one character at the line start or right after an
        // opening marker. The one- and two-byte Shift_JIS ranges named inline are incremented in
        // place. Circled numbers step even without a closing marker, while the other ranges need
        // one; any other character gives an empty item.
        if ((lenItem == 1) && ((indItem == 0) || bMarker))   // 文字(１文字)：先頭にあるとき、拡張マーカー直後にあるとき
        {
          bool bAlpha = false;
          byte[] bytes = Encoding.GetEncoding(932).GetBytes(strItem);
          if (bytes.Length == 1)                             // １バイト文字
          {
            if ((strMarkOff != "") && 								// 範囲開始マーカーが必要
            (((bytes[0] >= 65) && (bytes[0] <=  89)) ||			// A～Z
             ((bytes[0] >= 97) && (bytes[0] <= 121)) ||			// a～z
             ((bytes[0] >= 177) && (bytes[0] <= 220))))  	// ｱ～ﾝ
            {
              bytes[0] = (byte)(bytes[0] + 1);								// 次のアルファベット
              bAlpha = true;
            }
          }
          else if (bytes.Length == 2)            					// ２バイト文字
          {
            if((bytes[0] == 0x87) && (bytes[1] >= 0x40) && (bytes[1] <= 0x53))// 丸数字：①～⑳
            {
              bytes[1] = (byte)(bytes[1] + 1);								// 次の丸数字
              bAlpha = true;
            }
            else if (strMarkOff != "")							// 範囲終了マーカーがあるとき
            {
              if (((bytes[0] == 0x82) && (bytes[1] >= 0xa0) && (bytes[1] <= 0xf0)) ||// あ～ん
                  ((bytes[0] == 0x83) && (bytes[1] >= 0x40) && (bytes[1] <= 0x95)))  // ァ～ヶ
              {
                bytes[1] = (byte)(bytes[1] + 2);								// 次の仮名
                bAlpha = true;
              }
              else if (((bytes[0] == 0x82) && (bytes[1] >= 0x60) && (bytes[1] <= 0x78)) ||// Ａ～Ｚ
                       ((bytes[0] == 0x82) && (bytes[1] >= 0x81) && (bytes[1] <= 0x99)) ||// ａ～ｚ
                       ((bytes[0] == 0x87) && (bytes[1] >= 0x54) && (bytes[1] <= 0x5c)) ||// Ⅰ～Ⅸ
                       ((bytes[0] == 0xfa) && (bytes[1] >= 0x40) && (bytes[1] <= 0x49)))  // ⅰ～ⅹ
              {
                bytes[1] = (byte)(bytes[1] + 1);								// 次のアルファベット
                bAlpha = true;
              }
            }
          }
          if (bAlpha)
          {
            strItem = Encoding.GetEncoding(932).GetString(bytes);  // 次の文字
          }
          else
          {
            strItem = "";
          }
        }
        else if (indItem == 0)
        {
          strItem = line.Substring(0, 1);
        }
        else
        {
          strItem = "";
        }
      }

      // Full-width input gives full-width output: ９ becomes 9, then 10, then １０.
      if (bWide)
      {
        strItem = Microsoft.VisualBasic.Strings.StrConv(strItem, Microsoft.VisualBasic.VbStrConv.Wide, 1041);	// 半角から全角
      }
      // The item is put back between the text before it and the closing marker: for "(1) abc" that
      // is "(" + "2" + ")".
      strItem = line.Substring(0, indItem) + strItem + strMarkOff;

      return strItem;
    }

    /// <summary>
    /// Searches only the first len characters, the part before the closing marker. On a hit, ind
    /// moves just past the opening marker and len becomes the count up to the closing one: for "(1)
    /// abc" with len 2, "(" is at 0, so ind is 1 and len 1. An empty strMarkOn tries each mMarkOns
    /// prefix in list order. On a miss, ind and len are unchanged.
    /// </summary>
    private bool FindMarkOn(string line, string strMarkOn, ref int ind, ref int len)
    {
      int end = len;
      int indTmp = 0;
      if (strMarkOn != "")
      {
        indTmp = line.IndexOf(strMarkOn, 0, len);
        if (indTmp > -1)
        {
          ind = indTmp;
          ind++;
          len = end - ind;
          return true;
        }
      }
      else
      {
        foreach (string markon in mMarkOns)
        {
          indTmp = line.IndexOf(markon, 0, len);
          if (indTmp > -1)
          {
            ind = indTmp;
            ind++;
            len = end - ind;
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// One opening and closing marker pair; an empty markon means the marker only closes the item,
    /// as the "." in "1.".
    /// </summary>
    public class Marker
    {
      public string markon;
      public string markoff;
    }

    /// <summary>
    /// Clearing the reference lets ReplaceToolStripMenuItem_Click build a fresh replace window next
    /// time.
    /// </summary>
    private void frmContentReplace_Closed(object sender, FormClosingEventArgs e)
    {
      frmContentReplace = null;
    }

    private void toolStripButtonUndo_Click(object sender, EventArgs e)
    {
      UpdateHistData(true);
    }

    private void toolStripButtonRedo_Click(object sender, EventArgs e)
    {
      UpdateHistData(false);
    }

    private void ToolStripMenuItemUndo_Click(object sender, EventArgs e)
    {
      UpdateHistData(true);
    }

    private void ToolStripMenuItemRedo_Click(object sender, EventArgs e)
    {
      UpdateHistData(false);
    }

    /// <summary>
    /// true undoes and false redoes. A record is read with getUndo or getRedo and removed only
    /// after it has been applied, so a record whose row can no longer be found by group and title
    /// stays where it is. Each applied record pushes its inverse onto the other stack: an overwrite
    /// swaps the stored values with the row's, an add becomes a removal, and a removal becomes an
    /// add.
    /// </summary>
    private void UpdateHistData(bool type)
    {
      HistData histData;
      if (type)
      {
        histData = mMemento.getUndo();
      }
      else
      {
        histData = mMemento.getRedo();
      }

      if (histData == null) return;

      DataTable dataTable = myDatatable;
      DataRow[] dtrows;
      switch (histData.mode)
      {
        case CommonApp.HIST_OWR:
          // 変更前の値に戻し、現在の値をUndo・Redo用に保管

          dtrows = dataTable.Select("分類 = '" + EscapeFilter(histData.findgroup) + "' and ﾀｲﾄﾙ = '" + EscapeFilter(histData.findtitle) + "'");
          if (dtrows.Count() > 0)
          {
            // The row's current values are kept for the inverse record before the stored ones are
            // written back. The inverse is keyed by the restored group and title, which the row
            // carries afterwards.
            int row = dataTable.Rows.IndexOf(dtrows[0]);
            string priority = dataTable.Rows[row]["★"].ToString();
            string group = dataTable.Rows[row]["分類"].ToString();
            string title = dataTable.Rows[row]["ﾀｲﾄﾙ"].ToString();
            string content = dataTable.Rows[row]["本文"].ToString();
            string attribute = dataTable.Rows[row]["修飾"].ToString();

            // Restoring counts as an update, so the row's time becomes now rather than its earlier
            // value.
            dataTable.Rows[row]["更新日時"] = DateTime.Now;
            dataTable.Rows[row]["★"] = histData.priority;
            dataTable.Rows[row]["分類"] = histData.group;
            dataTable.Rows[row]["ﾀｲﾄﾙ"] = histData.title;
            dataTable.Rows[row]["本文"] = histData.content;
            dataTable.Rows[row]["修飾"] = histData.attribute;

            HistData undoData = new HistData();
            undoData.mode = CommonApp.HIST_OWR;                 // 変更
            undoData.findgroup = histData.group;
            undoData.findtitle = histData.title;
            undoData.priority = priority;       // 変更前の値
            undoData.group = group;             // 同左
            undoData.title = title;             // 同左
            undoData.content = content;         // 同左
            undoData.attribute = attribute;     // 同左

            // Undo,Redo行き先入れ替え
            if (type)
            {
              mMemento.addRedo(undoData);
            }
            else
            {
              mMemento.addUndo(undoData);
            }

            SetInputMemo(dataTable.Rows[row]["★"].ToString(), dataTable.Rows[row]["分類"].ToString(), dataTable.Rows[row]["ﾀｲﾄﾙ"].ToString(), dataTable.Rows[row]["本文"].ToString(), dataTable.Rows[row]["修飾"].ToString());
            this.dataItemIndex = row;
            // メモリストテーブルの行更新
            if (frmMemoList != null)
            {
              frmMemoList.SetRowEnterEvent(false);
              frmMemoList.UpdateMemoListRow(row);
              frmMemoList.SetRowEnterEvent(true);
            }

            // Undo,Redo消去
            if (type)
            {
              mMemento.removeUndo();
            }
            else
            {
              mMemento.removeRedo();
            }
          }
          break;
        case CommonApp.HIST_ADD:
          dtrows = dataTable.Select("分類 = '" + EscapeFilter(histData.findgroup) + "' and ﾀｲﾄﾙ = '" + EscapeFilter(histData.findtitle) + "'");
          if (dtrows.Count() > 0)
          {
            int row = dataTable.Rows.IndexOf(dtrows[0]);
            string priority = dataTable.Rows[row]["★"].ToString();
            string group = dataTable.Rows[row]["分類"].ToString();
            string title = dataTable.Rows[row]["ﾀｲﾄﾙ"].ToString();
            string content = dataTable.Rows[row]["本文"].ToString();
            string attribute = dataTable.Rows[row]["修飾"].ToString();

            // Undoing an add removes the row; the removal record keeps the full row, so a redo can
            // add it back.
            dataTable.Rows.RemoveAt(row);
            HistData undoData = new HistData();
            undoData.mode = CommonApp.HIST_RMV;
            undoData.priority = priority;
            undoData.group = group;
            undoData.title = title;
            undoData.content = content;
            undoData.attribute = attribute;
            undoData.findgroup = null;
            undoData.findtitle = null;

            if (type)
            {
              mMemento.addRedo(undoData);
            }
            else
            {
              mMemento.addUndo(undoData);
            }

            int rows = dataTable.Rows.Count;
            if (rows > 0)
            {
              // The shown row keeps its position, clamped to the new last row: removing index 2 of
              // 3 rows shows index 1. With no rows left, the inputs are cleared and the index set
              // to 0.
              row = (row >= rows) ? rows - 1 : row;
              SetInputMemo(dataTable.Rows[row]["★"].ToString(), dataTable.Rows[row]["分類"].ToString(), dataTable.Rows[row]["ﾀｲﾄﾙ"].ToString(), dataTable.Rows[row]["本文"].ToString(), dataTable.Rows[row]["修飾"].ToString());
            }
            else
            {
              row = 0;
              SetInputMemo("", "", "", "", "");
            }
            
            this.dataItemIndex = row;
            if (frmMemoList != null)
            {
              // メモリストテーブル再編集
              frmMemoList.SetRowEnterEvent(false);
              frmMemoList.UpdateMemoList();
              frmMemoList.SetRowEnterEvent(true);
            }

            // Undo,Redo消去
            if (type)
            {
              mMemento.removeUndo();
            }
            else
            {
              mMemento.removeRedo();
            }
          }
          break;
        case CommonApp.HIST_RMV:
          // Undoing a removal adds the row back at the end of the table with the current time, not
          // at its old position; the inverse add record is keyed by its group and title.
          DataRow row1 = dataTable.NewRow();
          row1["更新日時"] = DateTime.Now;
          row1["★"] = histData.priority;
          row1["分類"] = histData.group;
          row1["ﾀｲﾄﾙ"] = histData.title;
          row1["本文"] = histData.content;
          row1["修飾"] = histData.attribute;
          dataTable.Rows.Add(row1);
          HistData undoData1 = new HistData();
          undoData1.mode = CommonApp.HIST_ADD;
          undoData1.content = null;
          undoData1.group = null;
          undoData1.title = null;
          undoData1.findgroup = histData.group;
          undoData1.findtitle = histData.title;

          if (type)
          {
            mMemento.addRedo(undoData1);
          }
          else
          {
            mMemento.addUndo(undoData1);
          }

          SetInputMemo(row1["★"].ToString(), row1["分類"].ToString(), row1["ﾀｲﾄﾙ"].ToString(), row1["本文"].ToString(), row1["修飾"].ToString());
          this.dataItemIndex = dataTable.Rows.Count - 1;
          if (frmMemoList != null)
          {
            // メモリストテーブル再編集
            frmMemoList.SetRowEnterEvent(false);
            frmMemoList.UpdateMemoList();
            frmMemoList.SetRowEnterEvent(true);
          }

          // Undo,Redo消去
          if (type)
          {
            mMemento.removeUndo();
          }
          else
          {
            mMemento.removeRedo();
          }
          break;
        default:
          break;
      }

      // In every case the group items and buttons are refreshed and the shown row becomes the edit
      // baseline; with auto-save off, the file is marked unsaved.
      UpdateGroupList();

      if (!appConfig.MyData.SaveMode.AutoSave)
      {
        SetFileSaved(false);
      }

      EnableHistControl();
      SetPrvEditText();
    }

    private void EnableHistControl()
    {
      // Menu and toolbar undo and redo follow the stack counts; this runs after each push, pop or
      // clear.
      bool bEnable = mMemento.getUndoCount() > 0;
      ToolStripMenuItemUndo.Enabled = bEnable;
      TsBtnUndo.Enabled = bEnable;
      bEnable = mMemento.getRedoCount() > 0;
      ToolStripMenuItemRedo.Enabled = bEnable;
      TsBtnRedo.Enabled = bEnable;
    }

    /// <summary>
    /// The location is stored on each move unless the window is maximized, so the next start opens
    /// where the window was left.
    /// </summary>
    private void FrmMyMemo_Move(object sender, EventArgs e)
    {
      // 最大化のときコンフィグに保存しない（元に戻すときにサイズが異常になる）
      if (this.WindowState == FormWindowState.Maximized) return;
      appConfig.MyLayout.InputLoc.xPnt = this.Location.X;
      appConfig.MyLayout.InputLoc.yPnt = this.Location.Y;
    }

    private void txbContent_SelectionChanged(object sender, EventArgs e)
    {
      ContentTextChange((RichTextBox)sender);
    }

    private void ContentTextChange(RichTextBox rtb)
    {
      // Applies the active pens on each selection change and key press. A highlighter coloured
      // neither as system Control (off) nor as the body background paints the selection with the
      // configured pen colour; coloured as the body background it paints that colour, which erases
      // highlighting. The text-colour button works the same way, with black as its erasing colour.
      Color htmlcol = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.content);

      if ((btnHpen.BackColor != System.Drawing.SystemColors.Control) && (btnHpen.BackColor != htmlcol))
      {
        rtb.SelectionBackColor = ColorTranslator.FromHtml(appConfig.MyData.InputHpenColor);
      }
      else if (btnHpen.BackColor == htmlcol)
      {
        rtb.SelectionBackColor = htmlcol;
      }
      if ((btnTextColor.BackColor != System.Drawing.SystemColors.Control) && (btnTextColor.BackColor != Color.Black))
      {
        rtb.SelectionColor = ColorTranslator.FromHtml(appConfig.MyData.InputTextColor);
      }
      else if (btnTextColor.BackColor == Color.Black)
      {
        rtb.SelectionColor = Color.Black;
      }
    }

    private void btnHpen_MouseDown(object sender, MouseEventArgs e)
    {
      // マウスの右ボタン
      if (e.Button == MouseButtons.Right)
      {
        // 色選択ダイアログ
        ColorDialog colDlg = new ColorDialog();
        colDlg.Color = ColorTranslator.FromHtml(appConfig.MyData.InputHpenColor);
        colDlg.AllowFullOpen = true;
        colDlg.SolidColorOnly = false;
        colDlg.CustomColors = new int[] { 0x33, 0x66, 0x99, 0xCC, 0x3300, 0x3333, 0x3366, 0x3399, 0x33CC, 0x6600, 0x6633, 0x6666, 0x6699, 0x66CC, 0x9900, 0x9933 };
        if (colDlg.ShowDialog() == DialogResult.OK)
        {
          appConfig.MyData.InputHpenColor = ColorTranslator.ToHtml(colDlg.Color);
          btnHpen.BackColor = colDlg.Color;
          // The caption colour is the RGB inverse of the button colour so it stays readable: (255,
          // 255, 0) gives (0, 0, 255).
          btnHpen.ForeColor = Color.FromArgb(255 - btnHpen.BackColor.R, 255 - btnHpen.BackColor.G, 255 - btnHpen.BackColor.B);
        }
      }
    }

    /// <summary>
    /// A left click turns the pen off by returning the button to the system Control colour, which
    /// ContentTextChange reads as off; btnTextColor_Click does the same for text colour.
    /// </summary>
    private void btnHpen_Click(object sender, EventArgs e)
    {
      Button button = (Button)sender;
      if (button != null)
      {
        button.BackColor = System.Drawing.SystemColors.Control;
        button.ForeColor = Color.Black;
      }
    }

    private void btnTextColor_MouseDown(object sender, MouseEventArgs e)
    {
      // マウスの右ボタン
      if (e.Button == MouseButtons.Right)
      {
        // 色選択ダイアログ
        ColorDialog colDlg = new ColorDialog();
        colDlg.Color = ColorTranslator.FromHtml(appConfig.MyData.InputTextColor);
        colDlg.AllowFullOpen = true;
        colDlg.SolidColorOnly = false;
        colDlg.CustomColors = new int[] { 0x33, 0x66, 0x99, 0xCC, 0x3300, 0x3333, 0x3366, 0x3399, 0x33CC, 0x6600, 0x6633, 0x6666, 0x6699, 0x66CC, 0x9900, 0x9933 };
        if (colDlg.ShowDialog() == DialogResult.OK)
        {
          appConfig.MyData.InputTextColor = ColorTranslator.ToHtml(colDlg.Color);
          btnTextColor.BackColor = colDlg.Color;
          btnTextColor.ForeColor = Color.FromArgb(255 - btnTextColor.BackColor.R, 255 - btnTextColor.BackColor.G, 255 - btnTextColor.BackColor.B);
        }
      }
    }

    private void btnTextColor_Click(object sender, EventArgs e)
    {
      Button button = (Button)sender;
      if (button != null)
      {
        button.BackColor = System.Drawing.SystemColors.Control;
        button.ForeColor = Color.Black;
      }
    }

    private void btnZoomUp_Click(object sender, EventArgs e)
    {
      // 内容の文字拡大
      float ZoomFactor = txbContent.ZoomFactor;
      // Steps of 0.1 up to 4.0: 3.95 becomes 4.05 and is held at 4.0.
      ZoomFactor = ZoomFactor + 0.1F;
      if (ZoomFactor > 4.0F)
      {
        ZoomFactor = 4.0F;
      }
      txbContent.ZoomFactor = ZoomFactor;
    }

    private void btnZoomDown_Click(object sender, EventArgs e)
    {
      // 内容の文字縮小
      float ZoomFactor = txbContent.ZoomFactor;
      // Steps of 0.1 down to 0.1: 0.15 becomes 0.05 and is raised to 0.1.
      ZoomFactor = ZoomFactor - 0.1F;
      if (ZoomFactor < 0.1)
      {
        ZoomFactor = 0.1F;
      }
      txbContent.ZoomFactor = ZoomFactor;
    }

    private void btnZoom1_Click(object sender, EventArgs e)
    {
      // 内容の文字等倍
      txbContent.ZoomFactor = 1.0F;
    }

    /// <summary>
    /// Win32 message that switches a window's redrawing off (wParam 0) or on (wParam 1).
    /// </summary>
    private const int WM_SETREDRAW = 0x0B;

    /// <summary>
    /// Begins the update, the control will not be drawn until you call EndControlUpdate
    /// </summary>
    /// <param name="control">The control to start a redraw update on</param>
    public static void BeginControlUpdate(System.Windows.Forms.Control control)
    {
      SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
    }

    /// <summary>
    /// Ends the update, calling this will cause the control to be redrawn
    /// </summary>
    /// <param name="control">The control to end the update on</param>
    public static void EndControlUpdate(System.Windows.Forms.Control control)
    {
      SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
      control.Invalidate();			// 画面の更新
    }

    private void btnContentFont_Click(object sender, EventArgs e)
    {
      FontDialog FontDlg = new FontDialog();

      // Redrawing is switched off and straight back on before the dialog opens, which leaves the
      // body invalidated and repainted.
      BeginControlUpdate(this.txbContent);		// 画面の描画を止める
      EndControlUpdate(this.txbContent);			  // 画面の描画を再開する

      // The dialog starts from the selection's font and is limited to 8 to 72 points. Any result
      // except Cancel applies to the selection, which is then collapsed to its start.
      FontDlg.Font = this.txbContent.SelectionFont;
      FontDlg.MaxSize = MAX_FONT_SIZE;
      FontDlg.MinSize = MIN_FONT_SIZE;
      FontDlg.FontMustExist = true;
      FontDlg.AllowVerticalFonts = false;
      FontDlg.ShowColor = false;
      FontDlg.ShowEffects = true;
      FontDlg.FixedPitchOnly = false;
      FontDlg.AllowVectorFonts = true;

      if (FontDlg.ShowDialog() != DialogResult.Cancel)
      {
        this.txbContent.SelectionFont = FontDlg.Font;
      }
      // 文字選択領域を非選択状態にする
      this.txbContent.Select(this.txbContent.SelectionStart, 0);
    }

    private void txbContent_TextChanged(object sender, EventArgs e)
    {
      // Keeps an open find window in step with the body text; txbContent_KeyDown notifies it the
      // same way.
      if (frmContentFind != null && !frmContentFind.IsDisposed)
      {
        frmContentFind.ChangeContentText();
      }
    }

    private void btnBold_Click(object sender, EventArgs e)
    {
    }

    private void btnItalic_Click(object sender, EventArgs e)
    {
    }

    private void btnBold1_Click(object sender, EventArgs e)
    {
    }

    private void btnItalic1_Click(object sender, EventArgs e)
    {
    }

    private void btnRuby_MouseHover(object sender, EventArgs e)
    {
      string strInput = txbContent.SelectedText;
      IFELanguage pIFE = null;
      try
      {
        // Asks the Japanese IME, through its COM language interface, for the reading of the
        // selected text and shows the reading as the ruby button's tooltip. A non-zero HRESULT
        // from Open or GetPhonetic is raised as an exception. A COMException is caught, the IME is
        // closed if it was created, and the tooltip keeps its previous text.
        pIFE = Activator.CreateInstance(Type.GetTypeFromProgID("MSIME.Japan")) as IFELanguage;
        int nRet = pIFE.Open();
        if (nRet != 0)
          throw Marshal.GetExceptionForHR(nRet);
        string strRet;
        nRet = pIFE.GetPhonetic(strInput, 1, -1, out strRet);
        if (nRet != 0)
          throw Marshal.GetExceptionForHR(nRet);
        mToolTipRuby.SetToolTip(BtnRuby, strRet);
        pIFE.Close();
      }
      catch (COMException)
      {
        if (pIFE != null)
          pIFE.Close();
      }
    }

    private void btnRuby_Click(object sender, EventArgs e)
    {
      // Copies the reading shown in the tooltip; nothing is copied until a hover has produced one.
      string strInput = mToolTipRuby.GetToolTip(BtnRuby);
      if (strInput != "")
      {
        Clipboard.SetText(strInput);
      }
    }

    private void txbContent_KeyDown(object sender, KeyEventArgs e)
    {
      if (frmContentFind != null && !frmContentFind.IsDisposed)
      {
        frmContentFind.KeydownContentText();
      }
      ContentTextChange((RichTextBox)sender);
    }

    // メモリスト、カレンダーフォームから呼ばれ
    public void SetBackColorCalendarTime()
    {
      // Only an open calendar is repainted, with its time colours.
      if (frmCalendar != null)
      {
        frmCalendar.SetCellBackColor(1);
      }
    }

    // メニュー優先度背景色
    private void TSMenuItemBackColorPriority_Click(object sender, EventArgs e)
    {
      // 色選択ダイアログ
      ColorDialog colDlg = new ColorDialog();
      // Each of the four background-colour handlers stores the chosen colour as an HTML string in
      // the config, paints its own input, and passes its own value to SetCellBackColor on the open
      // list and calendar windows.
      colDlg.Color = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.priority);
      colDlg.AllowFullOpen = true;
      colDlg.SolidColorOnly = false;
      colDlg.CustomColors = new int[] { 0x33, 0x66, 0x99, 0xCC, 0x3300, 0x3333, 0x3366, 0x3399, 0x33CC, 0x6600, 0x6633, 0x6666, 0x6699, 0x66CC, 0x9900, 0x9933 };
      if (colDlg.ShowDialog() == DialogResult.OK)
      {
        appConfig.MyData.textBackColor.priority = ColorTranslator.ToHtml(colDlg.Color);
        CmbPriority.BackColor = colDlg.Color;
        if (frmMemoList != null)
        {
          // メモリストテーブル背景色
          frmMemoList.SetCellBackColor(1);
        }
        if (frmCalendar != null)
        {
          // カレンダー優先度色
          frmCalendar.SetCellBackColor(2);
        }
      }
    }

    // メニュー分類背景色
    private void TSMenuItemBackColorGroup_Click(object sender, EventArgs e)
    {
      // 色選択ダイアログ
      ColorDialog colDlg = new ColorDialog();
      colDlg.Color = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.group);
      colDlg.AllowFullOpen = true;
      colDlg.SolidColorOnly = false;
      colDlg.CustomColors = new int[] { 0x33, 0x66, 0x99, 0xCC, 0x3300, 0x3333, 0x3366, 0x3399, 0x33CC, 0x6600, 0x6633, 0x6666, 0x6699, 0x66CC, 0x9900, 0x9933 };
      if (colDlg.ShowDialog() == DialogResult.OK)
      {
        appConfig.MyData.textBackColor.group = ColorTranslator.ToHtml(colDlg.Color);
        cmbGroup.BackColor = colDlg.Color;
        if (frmMemoList != null)
        {
          // メモリストテーブル背景色
          frmMemoList.SetCellBackColor(2);
        }
        if (frmCalendar != null)
        {
          // カレンダー分類色
          frmCalendar.SetCellBackColor(4);
        }
      }
    }

    // メニューﾀｲﾄﾙ背景色
    private void TSMenuItemBackColorTitle_Click(object sender, EventArgs e)
    {
      // 色選択ダイアログ
      ColorDialog colDlg = new ColorDialog();
      colDlg.Color = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.title);
      colDlg.AllowFullOpen = true;
      colDlg.SolidColorOnly = false;
      colDlg.CustomColors = new int[] { 0x33, 0x66, 0x99, 0xCC, 0x3300, 0x3333, 0x3366, 0x3399, 0x33CC, 0x6600, 0x6633, 0x6666, 0x6699, 0x66CC, 0x9900, 0x9933 };
      if (colDlg.ShowDialog() == DialogResult.OK)
      {
        appConfig.MyData.textBackColor.title = ColorTranslator.ToHtml(colDlg.Color);
        txbTitle.BackColor = colDlg.Color;
        if (frmMemoList != null)
        {
          // メモリストテーブル背景色
          frmMemoList.SetCellBackColor(4);
        }
        if (frmCalendar != null)
        {
          // カレンダーﾀｲﾄﾙ色
          frmCalendar.SetCellBackColor(8);
        }
      }
    }

    // メニュー本文背景色
    private void TSMenuItemBackColorContent_Click(object sender, EventArgs e)
    {
      // 色選択ダイアログ
      ColorDialog colDlg = new ColorDialog();
      colDlg.Color = ColorTranslator.FromHtml(appConfig.MyData.textBackColor.content);
      colDlg.AllowFullOpen = true;
      colDlg.SolidColorOnly = false;
      colDlg.CustomColors = new int[] { 0x33, 0x66, 0x99, 0xCC, 0x3300, 0x3333, 0x3366, 0x3399, 0x33CC, 0x6600, 0x6633, 0x6666, 0x6699, 0x66CC, 0x9900, 0x9933 };
      if (colDlg.ShowDialog() == DialogResult.OK)
      {
        // A highlighter set to the old body colour, which acts as the eraser, moves to the new
        // body colour so that it still erases.
        if (btnHpen.BackColor == ColorTranslator.FromHtml(appConfig.MyData.textBackColor.content))
        {
          btnHpen.BackColor = colDlg.Color;
        }
        appConfig.MyData.textBackColor.content = ColorTranslator.ToHtml(colDlg.Color);
        txbContent.BackColor = colDlg.Color;
        if (frmMemoList != null)
        {
          // メモリストテーブル背景色
          frmMemoList.SetCellBackColor(8);
        }
      }
    }

    private void TSComboBoxSite_SelectedIndexChanged(object sender, EventArgs e)
    {
      // 選択されたアイテムのインデックスを取得します。
      ToolStripComboBox cmb = (ToolStripComboBox)sender;
      // When nothing is selected, SelectedIndex -1 cast to byte is 255, which BtnSearch_Click
      // handles with its default case, like 0.
      appConfig.MyData.InputSearch.index = (byte)cmb.SelectedIndex;
    }

    // 情報取得ボタン表示制御
    private void SetInfoButtonEnable()
    {
      // Visible panels are packed left to right from a fixed start, scaled by the screen DPI read
      // from a temporary form. At 96 DPI the factor is 1: start 195, step 50, top 130, so ruby
      // alone sits at 195, with search after it at 245. At 144 DPI the factor is 1.5: start 293,
      // step 75, top 195.
      bool bRuby = appConfig.MyData.InputRuby.enable;
      bool bSearch = appConfig.MyData.InputSearch.enable;
      PnlRuby.Visible = bRuby;
      PnlSearch.Visible = bSearch;

      byte posRuby = 0;
      byte posSearch = 0;
      byte posCnt = 0;
      if (bRuby)
      {
        // posCnt counts the visible panels, and each one takes the next slot number starting at 1;
        // 0 means hidden.
        posCnt = posRuby = ++posCnt;
      }
      if (bSearch)
      {
        posCnt = posSearch = ++posCnt;
      }
      // OS依存問題：6pt→6.25pt
      float dpi;
      using (Form form = new Form()) using (Graphics g = form.CreateGraphics()) dpi = g.DpiX / 96f;
      int wid = (int)(((50f * dpi)) + 0.5);
      int strpos = (int)(((195f * dpi)) + 0.5);
      int pos = (int)(((130f * dpi)) + 0.5);
      if(posRuby > 0)
      {
        Point loc = new Point();
        loc.X = strpos + ((posRuby - 1) * wid);
        loc.Y = pos;
        PnlRuby.Location = loc;
      }
      if (posSearch > 0)
      {
        Point loc = new Point();
        loc.X = strpos + ((posSearch - 1) * wid);
        loc.Y = pos;
        PnlSearch.Location = loc;
      }
    }

    private void BtnSearch_Click(object sender, EventArgs e)
    {
      string strInput = txbContent.SelectedText;
      // A selection made only of half- or full-width spaces is ignored. The query is URL-encoded
      // in UTF-8 or EUC-JP depending on the index; indexes 1 to 4 each pick one site, and any
      // other index the default one.
      string strOut = strInput.Replace(" ", "").Replace("　", "");
      if (strOut != "")
      {
        string url = "";
        switch (appConfig.MyData.InputSearch.index)
        {
          default:
            strInput = HttpUtility.UrlEncode(strInput, Encoding.GetEncoding("UTF-8"));
            url = "https://www.google.co.jp/search?source=hp&ei=eXL_WpKsEsW80gTk_LvgAw&q=" + strInput + "&oq=" + strInput;
            break;
          case 1:
            strInput = HttpUtility.UrlEncode(strInput, Encoding.GetEncoding("EUC-JP"));
            url = "https://search.yahoo.co.jp/search?p=" + strInput + "&ei=EUC-JP";
            break;
          case 2:
            strInput = HttpUtility.UrlEncode(strInput, Encoding.GetEncoding("UTF-8"));
            url = "https://websearch.excite.co.jp/?q=" + strInput;
            break;
          case 3:
            strInput = HttpUtility.UrlEncode(strInput, Encoding.GetEncoding("EUC-JP"));
            url = "https://search.goo.ne.jp/web.jsp?MT=" + strInput;
            break;
          case 4:
            strInput = HttpUtility.UrlEncode(strInput, Encoding.GetEncoding("UTF-8"));
            url = "https://websearch.rakuten.co.jp/?qt=" + strInput;
            break;
      }

        // Process.Start on a URL hands it to the shell, which opens it in the default browser.
        Process.Start(url);
      }
    }

    // 段落幅の設定
    private void SetContentTabWidth(byte width)
    {
      // Stores the width and sets 32 tab stops, each width times fontsize apart, where fontsize is
      // half the font's pixel height at 96 DPI. For example, 9.75 points is 13 pixels, which
      // halves and truncates to 6, so width 4 gives stops at 24, 48, up to 768. Width 0 removes
      // the custom stops. The stops apply to the current selection, which is restored afterwards.
      int sta = txbContent.SelectionStart;
      int len = txbContent.SelectionLength;
      appConfig.MyData.InputContentTab.width = width;
      if (width > 0)
      {
        int fontsize = (int)((txbContent.Font.Size * 96 / 72) / 2);
        int[] Tabs = new int[32];
        for (int i = 0; i < 32; i++)
        {
          Tabs[i] = fontsize * (i + 1) * width;
        }
        txbContent.SelectionTabs = Tabs;
      }
      else
      {
        txbContent.SelectionTabs = null;
      }
      txbContent.Select(sta, len);
    }

    // 段落幅金のｽﾍﾟｰｽ字下げ文字
    private void ContentTabSpace_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox checkBox = (CheckBox)sender;
      appConfig.MyData.InputContentTab.space = checkBox.Checked;
    }

    private void TSCmbContentWrap_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    // データファイル保存タイプ選択
    private void TSComboBoxFileSave_SelectedIndexChanged(object sender, EventArgs e)
    {
      // 選択されたアイテムのインデックスを取得します。
      ToolStripComboBox cmb = (ToolStripComboBox)sender;
      int index = cmb.SelectedIndex;
      // Index 0 means auto-save; every other index means manual saving, with the overwrite-save
      // button shown.
      if (index == 0)     // 自動保存
      {
        appConfig.MyData.SaveMode.AutoSave = true;
        TsBtnSaveFileOver.Visible = false;
        ToolStripMenuItemSaveOver.Visible = false;
      }
      else
      {
        appConfig.MyData.SaveMode.AutoSave = false;
        TsBtnSaveFileOver.Visible = true;
        ToolStripMenuItemSaveOver.Visible = true;
      }
    }

    // ファイルメニュー「上書き保存」
    private void ToolStripMenuItemSaveOver_Click(object sender, EventArgs e)
    {
      // メモリストを指定のファイル名で保存する
      SaveDataFile(appConfig.MyFile.DataFilePath, true);
    }

    // ファイル保存状態の設定
    public void SetFileSaved(bool enable)
    {
      // The flag lives in CommonApp, so other windows see the same saved state.
      CommonApp.fileSaved = enable;
    }

    // ファイルメニュー「最近開いたファイルのクリア」
    private void ToolStripMenuItemClearOpenFiles_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("最近開いたファイルの履歴をクリアします。\nよろしいですか。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
      {
        // Empties both the config list and the menu, which Load and UpdateDataInFile fill in the
        // same order.
        while (appConfig.MyFile.OpenFiles.Count > 0)
        {
          appConfig.MyFile.OpenFiles.RemoveAt(0);
        }
        while (ToolStripMenuItemOpenHistory.DropDownItems.Count > 0)
        {
          ToolStripMenuItemOpenHistory.DropDownItems.RemoveAt(0);
        }
      }
    }

    private void ToolStripMenuItemClearOpenFiles_Paint(object sender, PaintEventArgs e)
    {
      ToolStripMenuItem item = (ToolStripMenuItem)sender;
      // Checked on each paint: the item is disabled while the history menu is empty.
      if (ToolStripMenuItemOpenHistory.DropDownItems.Count < 1)
      {
        item.Enabled = false;
      }
      else
      {
        item.Enabled = true;
      }
    }

    // 設定メニュー「スタート」
    private void ToolStripMenuItemHomeSet_Click(object sender, EventArgs e)
    {
      // The settings dialog is modal, and its Closing handler applies the new settings only when
      // it closes with OK.
      FormHomeSet frm = new FormHomeSet();
      frm.FormClosing += new FormClosingEventHandler(FormHomeSet_Closing);
      frm.ShowDialog();
    }

    private void FormHomeSet_Closing(object sender, FormClosingEventArgs e)
    {
      if (((FormHomeSet)sender).DialogResult == DialogResult.OK)
      {
        // Re-applies everything the start settings can change: save-button visibility, fonts
        // (which also redraw the body), wrapping, tab stops and the ruby and search panels.
        TsBtnSaveFileOver.Visible = !CommonApp.appConfig.MyData.SaveMode.AutoSave;
        ToolStripMenuItemSaveOver.Visible = !CommonApp.appConfig.MyData.SaveMode.AutoSave;
        SetFont(Util.GetInstance().ConvTextToFont(appConfig.MyData.InputTextFont));
        txbContent.WordWrap = CommonApp.appConfig.MyData.InputContentWrap;
        SetContentTabWidth(appConfig.MyData.InputContentTab.width);
        SetInfoButtonEnable();
      }
    }

    // 設定メニュー「メモリスト」
    private void ToolStripMenuItemMemoList_Click(object sender, EventArgs e)
    {
      FormMemoListSet frm = new FormMemoListSet();
      frm.FormClosing += new FormClosingEventHandler(FormMemoListSet_Closing);
      frm.ShowDialog();
    }

    private void FormMemoListSet_Closing(object sender, FormClosingEventArgs e)
    {
      // Pushes the list settings to an open list window, then refreshes the calendar's time
      // colours.
      if (((FormMemoListSet)sender).DialogResult == DialogResult.OK)
      {
        if (frmMemoList != null)
        {
          frmMemoList.SetContentWrapMode(appConfig.MyData.ListContentWrap);
          frmMemoList.SetContentWidth(appConfig.MyLayout.ListClmnSize.content);
          frmMemoList.SetFont(Util.GetInstance().ConvTextToFont(appConfig.MyData.ListTextFont));
          frmMemoList.SetDateFormat(appConfig.MyData.ListDateFormat);
          frmMemoList.SetBackColorListNo();
          frmMemoList.SetBackColorListTime();
        }
        SetBackColorCalendarTime();
      }
    }

    // 設定メニュー「カレンダー」
    private void ToolStripMenuItemCalendarSet_Click(object sender, EventArgs e)
    {
      FormCalendarSet frm = new FormCalendarSet();
      frm.FormClosing += new FormClosingEventHandler(FormCalendarSet_Closing);
      frm.ShowDialog();
    }

    private void FormCalendarSet_Closing(object sender, FormClosingEventArgs e)
    {
      // Calendar settings are applied only when the dialog closed with OK and a calendar window is
      // open.
      if ((((FormCalendarSet)sender).DialogResult == DialogResult.OK) && (frmCalendar != null))
      {
        frmCalendar.SetFont(Util.GetInstance().ConvTextToFont(appConfig.MyData.CalendarTextFont));
        frmCalendar.SetBackColorList();
        frmCalendar.SetBackColorWindow();
      }
    }

    // コンテキストメニューのショートカットキー
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // ProcessContextMenuKey gets the first chance at each command key; the standard handling
      // runs when it returns false.
      return this.ProcessContextMenuKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer components, which include the context menus and tooltips created
      // with this container.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-built layout and event wiring. The group and title context menus reuse the body
    /// menu's Undo, Cut, Copy, Paste, Delete, Select All and Clear handlers, which is why those
    /// handlers find their target at run time. KeyPreview routes keys through the form first, and
    /// AllowDrop enables the CSV drop handlers.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMyMemo));
      this.txbTitle = new System.Windows.Forms.TextBox();
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblContent = new System.Windows.Forms.Label();
      this.cmbGroup = new System.Windows.Forms.ComboBox();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.ToolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemNewFile = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemOpenHistory = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemClearOpenFiles = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemSaveOver = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemFileSaveName = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemHtmlOut = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemParagraph = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemTable = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemFinish = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemShow = new System.Windows.Forms.ToolStripMenuItem();
      this.PreviousDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.NextDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.TsmMemoList = new System.Windows.Forms.ToolStripMenuItem();
      this.TsmCalendar = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemWrite = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemDataClear = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemSet = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemHomeSet = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemMemoList = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemCalendarSet = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripUpdate = new System.Windows.Forms.ToolStrip();
      this.TsBtnNewFile = new System.Windows.Forms.ToolStripButton();
      this.TsBtnOpenFile = new System.Windows.Forms.ToolStripButton();
      this.TsBtnSaveFileOver = new System.Windows.Forms.ToolStripButton();
      this.TsBtnSaveFileName = new System.Windows.Forms.ToolStripButton();
      this.TsBtnPrev = new System.Windows.Forms.ToolStripButton();
      this.TsBtnNext = new System.Windows.Forms.ToolStripButton();
      this.TsBtnMemoList = new System.Windows.Forms.ToolStripButton();
      this.TsBtnCalendar = new System.Windows.Forms.ToolStripButton();
      this.TsBtnAdd = new System.Windows.Forms.ToolStripButton();
      this.TsBtnOverWrite = new System.Windows.Forms.ToolStripButton();
      this.TsBtnClear = new System.Windows.Forms.ToolStripButton();
      this.TsBtnUndo = new System.Windows.Forms.ToolStripButton();
      this.TsBtnRedo = new System.Windows.Forms.ToolStripButton();
      this.lblGroup = new System.Windows.Forms.Label();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.contextMenuStripContent = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.UndoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.RedoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.DelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.SelectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.FindToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ReplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.RowCopyInsertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ListMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
      this.txbContent = new System.Windows.Forms.RichTextBox();
      this.CmbPriority = new System.Windows.Forms.ComboBox();
      this.lblPriority = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.PnlSearch = new System.Windows.Forms.Panel();
      this.BtnSearch = new System.Windows.Forms.Button();
      this.btnZoomDown = new System.Windows.Forms.Button();
      this.btnZoom1 = new System.Windows.Forms.Button();
      this.btnZoomUp = new System.Windows.Forms.Button();
      this.PnlRuby = new System.Windows.Forms.Panel();
      this.BtnRuby = new System.Windows.Forms.Button();
      this.btnTextColor = new System.Windows.Forms.Button();
      this.btnContentFont = new System.Windows.Forms.Button();
      this.btnHpen = new System.Windows.Forms.Button();
      this.StsBottombar = new System.Windows.Forms.StatusStrip();
      this.TssLblDateTime = new System.Windows.Forms.ToolStripStatusLabel();
      this.contextMenuStripGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.UndoToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.CutToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.CopyToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.PasteToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.DelToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.SelectAllToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.ClearToolStripMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStripTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.UndoToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
      this.CutToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
      this.CopyToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
      this.PasteToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
      this.DelToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
      this.SelectAllToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
      this.ClearToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
      this.menuStrip1.SuspendLayout();
      this.toolStripUpdate.SuspendLayout();
      this.contextMenuStripContent.SuspendLayout();
      this.PnlSearch.SuspendLayout();
      this.PnlRuby.SuspendLayout();
      this.StsBottombar.SuspendLayout();
      this.contextMenuStripGroup.SuspendLayout();
      this.contextMenuStripTitle.SuspendLayout();
      this.SuspendLayout();
      // 
      // txbTitle
      // 
      this.txbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txbTitle.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.txbTitle.Location = new System.Drawing.Point(44, 94);
      this.txbTitle.Name = "txbTitle";
      this.txbTitle.ShortcutsEnabled = false;
      this.txbTitle.Size = new System.Drawing.Size(368, 27);
      this.txbTitle.TabIndex = 3;
      this.txbTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txbTitle_MouseDown);
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lblTitle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.lblTitle.Location = new System.Drawing.Point(5, 98);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(36, 17);
      this.lblTitle.TabIndex = 3;
      this.lblTitle.Text = "ﾀｲﾄﾙ";
      // 
      // lblContent
      // 
      this.lblContent.AutoSize = true;
      this.lblContent.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lblContent.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.lblContent.Location = new System.Drawing.Point(6, 135);
      this.lblContent.Name = "lblContent";
      this.lblContent.Size = new System.Drawing.Size(34, 17);
      this.lblContent.TabIndex = 5;
      this.lblContent.Text = "本文";
      // 
      // cmbGroup
      // 
      this.cmbGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbGroup.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.cmbGroup.FormattingEnabled = true;
      this.cmbGroup.Location = new System.Drawing.Point(44, 56);
      this.cmbGroup.Name = "cmbGroup";
      this.cmbGroup.Size = new System.Drawing.Size(368, 28);
      this.cmbGroup.TabIndex = 2;
      this.cmbGroup.SelectionChangeCommitted += new System.EventHandler(this.cmbGroup_SelectionChangeCommitted);
      this.cmbGroup.DropDown += new System.EventHandler(this.cmbGroup_DropDown);
      this.cmbGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbGroup_MouseDown);
      // 
      // menuStrip1
      // 
      this.menuStrip1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFile,
            this.ToolStripMenuItemShow,
            this.ToolStripMenuItemEdit,
            this.ToolStripMenuItemSet,
            this.ToolStripMenuItemHelp});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(424, 24);
      this.menuStrip1.TabIndex = 0;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // ToolStripMenuItemFile
      // 
      this.ToolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemNewFile,
            this.ToolStripMenuItemFileOpen,
            this.ToolStripMenuItemOpenHistory,
            this.ToolStripMenuItemClearOpenFiles,
            this.ToolStripMenuItemSaveOver,
            this.ToolStripMenuItemFileSaveName,
            this.toolStripSeparator1,
            this.ToolStripMenuItemPrint,
            this.ToolStripMenuItemPrintPreview,
            this.ToolStripMenuItemHtmlOut,
            this.ToolStripMenuItemFinish});
      this.ToolStripMenuItemFile.Name = "ToolStripMenuItemFile";
      this.ToolStripMenuItemFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
      this.ToolStripMenuItemFile.Size = new System.Drawing.Size(70, 20);
      this.ToolStripMenuItemFile.Text = "ファイル(&F)";
      // 
      // ToolStripMenuItemNewFile
      // 
      this.ToolStripMenuItemNewFile.Name = "ToolStripMenuItemNewFile";
      this.ToolStripMenuItemNewFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
      this.ToolStripMenuItemNewFile.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemNewFile.Text = "新規作成";
      this.ToolStripMenuItemNewFile.Click += new System.EventHandler(this.ToolStripMenuItemNewFile_Click);
      // 
      // ToolStripMenuItemFileOpen
      // 
      this.ToolStripMenuItemFileOpen.Name = "ToolStripMenuItemFileOpen";
      this.ToolStripMenuItemFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
      this.ToolStripMenuItemFileOpen.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemFileOpen.Text = "開く";
      this.ToolStripMenuItemFileOpen.Click += new System.EventHandler(this.ToolStripMenuItemFileOpen_Click);
      // 
      // ToolStripMenuItemOpenHistory
      // 
      this.ToolStripMenuItemOpenHistory.Name = "ToolStripMenuItemOpenHistory";
      this.ToolStripMenuItemOpenHistory.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemOpenHistory.Text = "最近開いたファイル";
      // 
      // ToolStripMenuItemClearOpenFiles
      // 
      this.ToolStripMenuItemClearOpenFiles.Name = "ToolStripMenuItemClearOpenFiles";
      this.ToolStripMenuItemClearOpenFiles.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemClearOpenFiles.Text = "最近開いたファイルのクリア";
      this.ToolStripMenuItemClearOpenFiles.Click += new System.EventHandler(this.ToolStripMenuItemClearOpenFiles_Click);
      this.ToolStripMenuItemClearOpenFiles.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStripMenuItemClearOpenFiles_Paint);
      // 
      // ToolStripMenuItemSaveOver
      // 
      this.ToolStripMenuItemSaveOver.Name = "ToolStripMenuItemSaveOver";
      this.ToolStripMenuItemSaveOver.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
      this.ToolStripMenuItemSaveOver.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemSaveOver.Text = "上書き保存";
      this.ToolStripMenuItemSaveOver.Click += new System.EventHandler(this.ToolStripMenuItemSaveOver_Click);
      // 
      // ToolStripMenuItemFileSaveName
      // 
      this.ToolStripMenuItemFileSaveName.Name = "ToolStripMenuItemFileSaveName";
      this.ToolStripMenuItemFileSaveName.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
      this.ToolStripMenuItemFileSaveName.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemFileSaveName.Text = "名前を付けて保存";
      this.ToolStripMenuItemFileSaveName.Click += new System.EventHandler(this.ToolStripMenuItemFileSaveName_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(242, 6);
      // 
      // ToolStripMenuItemPrint
      // 
      this.ToolStripMenuItemPrint.Name = "ToolStripMenuItemPrint";
      this.ToolStripMenuItemPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
      this.ToolStripMenuItemPrint.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemPrint.Text = "印刷";
      this.ToolStripMenuItemPrint.Click += new System.EventHandler(this.ToolStripMenuItemPrint_Click);
      // 
      // ToolStripMenuItemPrintPreview
      // 
      this.ToolStripMenuItemPrintPreview.Name = "ToolStripMenuItemPrintPreview";
      this.ToolStripMenuItemPrintPreview.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.P)));
      this.ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemPrintPreview.Text = "印刷プレビュー";
      this.ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.ToolStripMenuItemPrintPreview_Click);
      // 
      // ToolStripMenuItemHtmlOut
      // 
      this.ToolStripMenuItemHtmlOut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemParagraph,
            this.ToolStripMenuItemTable});
      this.ToolStripMenuItemHtmlOut.Name = "ToolStripMenuItemHtmlOut";
      this.ToolStripMenuItemHtmlOut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
      this.ToolStripMenuItemHtmlOut.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemHtmlOut.Text = "HTML出力";
      // 
      // ToolStripMenuItemParagraph
      // 
      this.ToolStripMenuItemParagraph.Name = "ToolStripMenuItemParagraph";
      this.ToolStripMenuItemParagraph.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.P)));
      this.ToolStripMenuItemParagraph.Size = new System.Drawing.Size(193, 22);
      this.ToolStripMenuItemParagraph.Text = "段落形式";
      this.ToolStripMenuItemParagraph.Click += new System.EventHandler(this.ToolStripMenuItemParagraph_Click);
      // 
      // ToolStripMenuItemTable
      // 
      this.ToolStripMenuItemTable.Name = "ToolStripMenuItemTable";
      this.ToolStripMenuItemTable.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.T)));
      this.ToolStripMenuItemTable.Size = new System.Drawing.Size(193, 22);
      this.ToolStripMenuItemTable.Text = "表形式";
      this.ToolStripMenuItemTable.Click += new System.EventHandler(this.ToolStripMenuItemTable_Click);
      // 
      // ToolStripMenuItemFinish
      // 
      this.ToolStripMenuItemFinish.Name = "ToolStripMenuItemFinish";
      this.ToolStripMenuItemFinish.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.E)));
      this.ToolStripMenuItemFinish.Size = new System.Drawing.Size(245, 22);
      this.ToolStripMenuItemFinish.Text = "終了";
      this.ToolStripMenuItemFinish.Click += new System.EventHandler(this.ToolStripMenuItemFinish_Click);
      // 
      // ToolStripMenuItemShow
      // 
      this.ToolStripMenuItemShow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PreviousDataToolStripMenuItem,
            this.NextDataToolStripMenuItem,
            this.TsmMemoList,
            this.TsmCalendar});
      this.ToolStripMenuItemShow.Name = "ToolStripMenuItemShow";
      this.ToolStripMenuItemShow.Size = new System.Drawing.Size(62, 20);
      this.ToolStripMenuItemShow.Text = "表示(&D)";
      // 
      // PreviousDataToolStripMenuItem
      // 
      this.PreviousDataToolStripMenuItem.Name = "PreviousDataToolStripMenuItem";
      this.PreviousDataToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
      this.PreviousDataToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
      this.PreviousDataToolStripMenuItem.Text = "前のメモ";
      this.PreviousDataToolStripMenuItem.Click += new System.EventHandler(this.PreviousDataToolStripMenuItem_Click);
      // 
      // NextDataToolStripMenuItem
      // 
      this.NextDataToolStripMenuItem.Name = "NextDataToolStripMenuItem";
      this.NextDataToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
      this.NextDataToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
      this.NextDataToolStripMenuItem.Text = "後のメモ";
      this.NextDataToolStripMenuItem.Click += new System.EventHandler(this.NextDataToolStripMenuItem_Click);
      // 
      // TsmMemoList
      // 
      this.TsmMemoList.Name = "TsmMemoList";
      this.TsmMemoList.ShortcutKeys = System.Windows.Forms.Keys.F5;
      this.TsmMemoList.Size = new System.Drawing.Size(141, 22);
      this.TsmMemoList.Text = "メモリスト";
      this.TsmMemoList.Click += new System.EventHandler(this.TsmMemoList_Click);
      // 
      // TsmCalendar
      // 
      this.TsmCalendar.Name = "TsmCalendar";
      this.TsmCalendar.ShortcutKeys = System.Windows.Forms.Keys.F6;
      this.TsmCalendar.Size = new System.Drawing.Size(141, 22);
      this.TsmCalendar.Text = "カレンダー";
      this.TsmCalendar.Click += new System.EventHandler(this.TsmCalendar_Click);
      // 
      // ToolStripMenuItemEdit
      // 
      this.ToolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAdd,
            this.ToolStripMenuItemWrite,
            this.ToolStripMenuItemDataClear,
            this.ToolStripMenuItemUndo,
            this.ToolStripMenuItemRedo});
      this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
      this.ToolStripMenuItemEdit.Size = new System.Drawing.Size(60, 20);
      this.ToolStripMenuItemEdit.Text = "編集(&E)";
      // 
      // ToolStripMenuItemAdd
      // 
      this.ToolStripMenuItemAdd.Name = "ToolStripMenuItemAdd";
      this.ToolStripMenuItemAdd.ShortcutKeys = System.Windows.Forms.Keys.F7;
      this.ToolStripMenuItemAdd.Size = new System.Drawing.Size(182, 22);
      this.ToolStripMenuItemAdd.Text = "メモ追加登録";
      this.ToolStripMenuItemAdd.Click += new System.EventHandler(this.ToolStripMenuItemAdd_Click);
      // 
      // ToolStripMenuItemWrite
      // 
      this.ToolStripMenuItemWrite.Name = "ToolStripMenuItemWrite";
      this.ToolStripMenuItemWrite.ShortcutKeys = System.Windows.Forms.Keys.F8;
      this.ToolStripMenuItemWrite.Size = new System.Drawing.Size(182, 22);
      this.ToolStripMenuItemWrite.Text = "メモ上書き登録";
      this.ToolStripMenuItemWrite.Click += new System.EventHandler(this.ToolStripMenuItemWrite_Click);
      // 
      // ToolStripMenuItemDataClear
      // 
      this.ToolStripMenuItemDataClear.Name = "ToolStripMenuItemDataClear";
      this.ToolStripMenuItemDataClear.ShortcutKeys = System.Windows.Forms.Keys.F9;
      this.ToolStripMenuItemDataClear.Size = new System.Drawing.Size(182, 22);
      this.ToolStripMenuItemDataClear.Text = "編集中メモのクリア";
      this.ToolStripMenuItemDataClear.Click += new System.EventHandler(this.ToolStripMenuItemDataClear_Click);
      // 
      // ToolStripMenuItemUndo
      // 
      this.ToolStripMenuItemUndo.Name = "ToolStripMenuItemUndo";
      this.ToolStripMenuItemUndo.ShortcutKeys = System.Windows.Forms.Keys.F10;
      this.ToolStripMenuItemUndo.Size = new System.Drawing.Size(182, 22);
      this.ToolStripMenuItemUndo.Text = "登録を元に戻す";
      this.ToolStripMenuItemUndo.Click += new System.EventHandler(this.ToolStripMenuItemUndo_Click);
      // 
      // ToolStripMenuItemRedo
      // 
      this.ToolStripMenuItemRedo.Name = "ToolStripMenuItemRedo";
      this.ToolStripMenuItemRedo.ShortcutKeys = System.Windows.Forms.Keys.F11;
      this.ToolStripMenuItemRedo.Size = new System.Drawing.Size(182, 22);
      this.ToolStripMenuItemRedo.Text = "登録をやり直す";
      this.ToolStripMenuItemRedo.Click += new System.EventHandler(this.ToolStripMenuItemRedo_Click);
      // 
      // ToolStripMenuItemSet
      // 
      this.ToolStripMenuItemSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemHomeSet,
            this.ToolStripMenuItemMemoList,
            this.ToolStripMenuItemCalendarSet});
      this.ToolStripMenuItemSet.Name = "ToolStripMenuItemSet";
      this.ToolStripMenuItemSet.Size = new System.Drawing.Size(62, 20);
      this.ToolStripMenuItemSet.Text = "設定(&O)";
      // 
      // ToolStripMenuItemHomeSet
      // 
      this.ToolStripMenuItemHomeSet.Name = "ToolStripMenuItemHomeSet";
      this.ToolStripMenuItemHomeSet.Size = new System.Drawing.Size(120, 22);
      this.ToolStripMenuItemHomeSet.Text = "スタート";
      this.ToolStripMenuItemHomeSet.Click += new System.EventHandler(this.ToolStripMenuItemHomeSet_Click);
      // 
      // ToolStripMenuItemMemoList
      // 
      this.ToolStripMenuItemMemoList.Name = "ToolStripMenuItemMemoList";
      this.ToolStripMenuItemMemoList.Size = new System.Drawing.Size(120, 22);
      this.ToolStripMenuItemMemoList.Text = "メモリスト";
      this.ToolStripMenuItemMemoList.Click += new System.EventHandler(this.ToolStripMenuItemMemoList_Click);
      // 
      // ToolStripMenuItemCalendarSet
      // 
      this.ToolStripMenuItemCalendarSet.Name = "ToolStripMenuItemCalendarSet";
      this.ToolStripMenuItemCalendarSet.Size = new System.Drawing.Size(120, 22);
      this.ToolStripMenuItemCalendarSet.Text = "カレンダー";
      this.ToolStripMenuItemCalendarSet.Click += new System.EventHandler(this.ToolStripMenuItemCalendarSet_Click);
      // 
      // ToolStripMenuItemHelp
      // 
      this.ToolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemVersion});
      this.ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
      this.ToolStripMenuItemHelp.Size = new System.Drawing.Size(67, 20);
      this.ToolStripMenuItemHelp.Text = "ヘルプ(&H)";
      // 
      // ToolStripMenuItemVersion
      // 
      this.ToolStripMenuItemVersion.Name = "ToolStripMenuItemVersion";
      this.ToolStripMenuItemVersion.Size = new System.Drawing.Size(143, 22);
      this.ToolStripMenuItemVersion.Text = "バージョン情報";
      this.ToolStripMenuItemVersion.Click += new System.EventHandler(this.ToolStripMenuItemVersion_Click);
      // 
      // toolStripUpdate
      // 
      this.toolStripUpdate.AutoSize = false;
      this.toolStripUpdate.BackColor = System.Drawing.SystemColors.Control;
      this.toolStripUpdate.Dock = System.Windows.Forms.DockStyle.None;
      this.toolStripUpdate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripUpdate.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.toolStripUpdate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsBtnNewFile,
            this.TsBtnOpenFile,
            this.TsBtnSaveFileOver,
            this.TsBtnSaveFileName,
            this.TsBtnPrev,
            this.TsBtnNext,
            this.TsBtnMemoList,
            this.TsBtnCalendar,
            this.TsBtnAdd,
            this.TsBtnOverWrite,
            this.TsBtnClear,
            this.TsBtnUndo,
            this.TsBtnRedo});
      this.toolStripUpdate.Location = new System.Drawing.Point(95, 26);
      this.toolStripUpdate.Name = "toolStripUpdate";
      this.toolStripUpdate.Padding = new System.Windows.Forms.Padding(0);
      this.toolStripUpdate.Size = new System.Drawing.Size(315, 27);
      this.toolStripUpdate.TabIndex = 1;
      this.toolStripUpdate.Text = "toolStrip1";
      this.toolStripUpdate.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripUpdate_ItemClicked);
      // 
      // TsBtnNewFile
      // 
      this.TsBtnNewFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnNewFile.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnNewFile.Image")));
      this.TsBtnNewFile.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnNewFile.Name = "TsBtnNewFile";
      this.TsBtnNewFile.Size = new System.Drawing.Size(24, 24);
      this.TsBtnNewFile.Text = "新規作成";
      this.TsBtnNewFile.Click += new System.EventHandler(this.toolStripBtnOpenNew_Click);
      // 
      // TsBtnOpenFile
      // 
      this.TsBtnOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnOpenFile.Image")));
      this.TsBtnOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnOpenFile.Name = "TsBtnOpenFile";
      this.TsBtnOpenFile.Size = new System.Drawing.Size(24, 24);
      this.TsBtnOpenFile.Text = "開く";
      this.TsBtnOpenFile.Click += new System.EventHandler(this.toolStripBtnFileOpen_Click);
      // 
      // TsBtnSaveFileOver
      // 
      this.TsBtnSaveFileOver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnSaveFileOver.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnSaveFileOver.Image")));
      this.TsBtnSaveFileOver.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnSaveFileOver.Name = "TsBtnSaveFileOver";
      this.TsBtnSaveFileOver.Size = new System.Drawing.Size(24, 24);
      this.TsBtnSaveFileOver.Text = "上書き保存";
      this.TsBtnSaveFileOver.ToolTipText = "上書き保存";
      this.TsBtnSaveFileOver.Click += new System.EventHandler(this.toolStripBtnFileSaveOver_Click);
      // 
      // TsBtnSaveFileName
      // 
      this.TsBtnSaveFileName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnSaveFileName.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnSaveFileName.Image")));
      this.TsBtnSaveFileName.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnSaveFileName.Name = "TsBtnSaveFileName";
      this.TsBtnSaveFileName.Size = new System.Drawing.Size(24, 24);
      this.TsBtnSaveFileName.Text = "名前を付けて保存";
      this.TsBtnSaveFileName.Click += new System.EventHandler(this.toolStripBtnFileSaveName_Click);
      // 
      // TsBtnPrev
      // 
      this.TsBtnPrev.AutoSize = false;
      this.TsBtnPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnPrev.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnPrev.Image")));
      this.TsBtnPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnPrev.Name = "TsBtnPrev";
      this.TsBtnPrev.Size = new System.Drawing.Size(20, 20);
      this.TsBtnPrev.Text = "前のメモ";
      this.TsBtnPrev.Click += new System.EventHandler(this.toolStripButtonPrev_Click);
      // 
      // TsBtnNext
      // 
      this.TsBtnNext.AutoSize = false;
      this.TsBtnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnNext.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnNext.Image")));
      this.TsBtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnNext.Name = "TsBtnNext";
      this.TsBtnNext.Size = new System.Drawing.Size(20, 20);
      this.TsBtnNext.Text = "後のメモ";
      this.TsBtnNext.Click += new System.EventHandler(this.toolStripButtonNext_Click);
      // 
      // TsBtnMemoList
      // 
      this.TsBtnMemoList.AutoSize = false;
      this.TsBtnMemoList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnMemoList.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnMemoList.Image")));
      this.TsBtnMemoList.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnMemoList.Name = "TsBtnMemoList";
      this.TsBtnMemoList.Size = new System.Drawing.Size(23, 23);
      this.TsBtnMemoList.Text = "メモリスト";
      this.TsBtnMemoList.Click += new System.EventHandler(this.toolStripBtnMemoList_Click);
      // 
      // TsBtnCalendar
      // 
      this.TsBtnCalendar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnCalendar.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnCalendar.Image")));
      this.TsBtnCalendar.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnCalendar.Name = "TsBtnCalendar";
      this.TsBtnCalendar.Size = new System.Drawing.Size(24, 24);
      this.TsBtnCalendar.Text = "toolStripButton1";
      this.TsBtnCalendar.ToolTipText = "カレンダー";
      this.TsBtnCalendar.Click += new System.EventHandler(this.TsBtnCalendar_Click);
      // 
      // TsBtnAdd
      // 
      this.TsBtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnAdd.Image")));
      this.TsBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnAdd.Name = "TsBtnAdd";
      this.TsBtnAdd.Size = new System.Drawing.Size(24, 24);
      this.TsBtnAdd.Text = "メモ追加登録";
      this.TsBtnAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
      // 
      // TsBtnOverWrite
      // 
      this.TsBtnOverWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnOverWrite.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnOverWrite.Image")));
      this.TsBtnOverWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnOverWrite.Name = "TsBtnOverWrite";
      this.TsBtnOverWrite.Size = new System.Drawing.Size(24, 24);
      this.TsBtnOverWrite.Text = "メモ上書き登録";
      this.TsBtnOverWrite.Click += new System.EventHandler(this.toolStripButtonWrite_Click);
      // 
      // TsBtnClear
      // 
      this.TsBtnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnClear.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnClear.Image")));
      this.TsBtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnClear.Name = "TsBtnClear";
      this.TsBtnClear.Size = new System.Drawing.Size(24, 24);
      this.TsBtnClear.Text = "編集中メモのクリア";
      this.TsBtnClear.Click += new System.EventHandler(this.toolStripButtonClear_Click);
      // 
      // TsBtnUndo
      // 
      this.TsBtnUndo.AutoSize = false;
      this.TsBtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnUndo.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnUndo.Image")));
      this.TsBtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnUndo.Name = "TsBtnUndo";
      this.TsBtnUndo.Size = new System.Drawing.Size(23, 23);
      this.TsBtnUndo.Text = "登録を元に戻す";
      this.TsBtnUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);
      // 
      // TsBtnRedo
      // 
      this.TsBtnRedo.AutoSize = false;
      this.TsBtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsBtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("TsBtnRedo.Image")));
      this.TsBtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsBtnRedo.Name = "TsBtnRedo";
      this.TsBtnRedo.Size = new System.Drawing.Size(23, 23);
      this.TsBtnRedo.Text = "登録をやり直す";
      this.TsBtnRedo.Click += new System.EventHandler(this.toolStripButtonRedo_Click);
      // 
      // lblGroup
      // 
      this.lblGroup.AutoSize = true;
      this.lblGroup.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lblGroup.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.lblGroup.Location = new System.Drawing.Point(5, 59);
      this.lblGroup.Name = "lblGroup";
      this.lblGroup.Size = new System.Drawing.Size(34, 17);
      this.lblGroup.TabIndex = 7;
      this.lblGroup.Text = "分類";
      // 
      // contextMenuStripContent
      // 
      this.contextMenuStripContent.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.contextMenuStripContent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoToolStripMenuItem,
            this.RedoToolStripMenuItem,
            this.CutToolStripMenuItem,
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.DelToolStripMenuItem,
            this.SelectAllToolStripMenuItem,
            this.ClearToolStripMenuItem,
            this.FindToolStripMenuItem,
            this.ReplaceToolStripMenuItem,
            this.RowCopyInsertToolStripMenuItem,
            this.ListMarkerToolStripMenuItem});
      this.contextMenuStripContent.Name = "contextMenuStripContent";
      this.contextMenuStripContent.Size = new System.Drawing.Size(202, 268);
      this.contextMenuStripContent.Paint += new System.Windows.Forms.PaintEventHandler(this.contextMenuStripContent_Paint);
      // 
      // UndoToolStripMenuItem
      // 
      this.UndoToolStripMenuItem.Name = "UndoToolStripMenuItem";
      this.UndoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
      this.UndoToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.UndoToolStripMenuItem.Text = "元に戻す";
      this.UndoToolStripMenuItem.Click += new System.EventHandler(this.UndoToolStripMenuItem_Click);
      // 
      // RedoToolStripMenuItem
      // 
      this.RedoToolStripMenuItem.Name = "RedoToolStripMenuItem";
      this.RedoToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Y";
      this.RedoToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.RedoToolStripMenuItem.Text = "やり直し";
      this.RedoToolStripMenuItem.Click += new System.EventHandler(this.RedoToolStripMenuItem_Click);
      // 
      // CutToolStripMenuItem
      // 
      this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
      this.CutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
      this.CutToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.CutToolStripMenuItem.Text = "切り取り";
      this.CutToolStripMenuItem.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
      // 
      // CopyToolStripMenuItem
      // 
      this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
      this.CopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
      this.CopyToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.CopyToolStripMenuItem.Text = "コピー";
      this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
      // 
      // PasteToolStripMenuItem
      // 
      this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
      this.PasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
      this.PasteToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.PasteToolStripMenuItem.Text = "貼り付け";
      this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
      // 
      // DelToolStripMenuItem
      // 
      this.DelToolStripMenuItem.Name = "DelToolStripMenuItem";
      this.DelToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.DelToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.DelToolStripMenuItem.Text = "削除";
      this.DelToolStripMenuItem.Click += new System.EventHandler(this.DelToolStripMenuItem_Click);
      // 
      // SelectAllToolStripMenuItem
      // 
      this.SelectAllToolStripMenuItem.Name = "SelectAllToolStripMenuItem";
      this.SelectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
      this.SelectAllToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.SelectAllToolStripMenuItem.Text = "すべて選択";
      this.SelectAllToolStripMenuItem.Click += new System.EventHandler(this.SelectAllToolStripMenuItem_Click);
      // 
      // ClearToolStripMenuItem
      // 
      this.ClearToolStripMenuItem.Name = "ClearToolStripMenuItem";
      this.ClearToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
      this.ClearToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.ClearToolStripMenuItem.Text = "クリア";
      this.ClearToolStripMenuItem.Click += new System.EventHandler(this.ClearToolStripMenuItem_Click);
      // 
      // FindToolStripMenuItem
      // 
      this.FindToolStripMenuItem.Name = "FindToolStripMenuItem";
      this.FindToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
      this.FindToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.FindToolStripMenuItem.Text = "検索";
      this.FindToolStripMenuItem.Click += new System.EventHandler(this.FindToolStripMenuItem_Click);
      // 
      // ReplaceToolStripMenuItem
      // 
      this.ReplaceToolStripMenuItem.Name = "ReplaceToolStripMenuItem";
      this.ReplaceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
      this.ReplaceToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.ReplaceToolStripMenuItem.Text = "置換";
      this.ReplaceToolStripMenuItem.Click += new System.EventHandler(this.ReplaceToolStripMenuItem_Click);
      // 
      // RowCopyInsertToolStripMenuItem
      // 
      this.RowCopyInsertToolStripMenuItem.Name = "RowCopyInsertToolStripMenuItem";
      this.RowCopyInsertToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
      this.RowCopyInsertToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.RowCopyInsertToolStripMenuItem.Text = "行コピー挿入";
      this.RowCopyInsertToolStripMenuItem.ToolTipText = "カーソル行をコピーし次の行に挿入します。";
      this.RowCopyInsertToolStripMenuItem.Click += new System.EventHandler(this.RowCopyInsertToolStripMenuItem_Click);
      // 
      // ListMarkerToolStripMenuItem
      // 
      this.ListMarkerToolStripMenuItem.Name = "ListMarkerToolStripMenuItem";
      this.ListMarkerToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
      this.ListMarkerToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
      this.ListMarkerToolStripMenuItem.Text = "リストマーカー挿入";
      this.ListMarkerToolStripMenuItem.ToolTipText = "カーソル行のリストマーカーをコピーし次の行に挿入します。";
      this.ListMarkerToolStripMenuItem.Click += new System.EventHandler(this.ListMarkerToolStripMenuItem_Click);
      // 
      // txbContent
      // 
      this.txbContent.AcceptsTab = true;
      this.txbContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txbContent.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.txbContent.Location = new System.Drawing.Point(8, 164);
      this.txbContent.Name = "txbContent";
      this.txbContent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
      this.txbContent.Size = new System.Drawing.Size(422, 291);
      this.txbContent.TabIndex = 8;
      this.txbContent.Text = "";
      this.txbContent.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txbContent_LinkClicked);
      this.txbContent.SelectionChanged += new System.EventHandler(this.txbContent_SelectionChanged);
      this.txbContent.TextChanged += new System.EventHandler(this.txbContent_TextChanged);
      this.txbContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbContent_KeyDown);
      this.txbContent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txbContent_MouseDown);
      // 
      // CmbPriority
      // 
      this.CmbPriority.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.CmbPriority.FormattingEnabled = true;
      this.CmbPriority.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
      this.CmbPriority.Location = new System.Drawing.Point(44, 26);
      this.CmbPriority.Name = "CmbPriority";
      this.CmbPriority.Size = new System.Drawing.Size(32, 26);
      this.CmbPriority.TabIndex = 9;
      this.toolTip1.SetToolTip(this.CmbPriority, "５段階で指定");
      // 
      // lblPriority
      // 
      this.lblPriority.AutoSize = true;
      this.lblPriority.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lblPriority.ForeColor = System.Drawing.Color.Orange;
      this.lblPriority.Location = new System.Drawing.Point(10, 29);
      this.lblPriority.Name = "lblPriority";
      this.lblPriority.Size = new System.Drawing.Size(29, 19);
      this.lblPriority.TabIndex = 10;
      this.lblPriority.Text = "★";
      this.toolTip1.SetToolTip(this.lblPriority, "重要度");
      // 
      // PnlSearch
      // 
      this.PnlSearch.Controls.Add(this.BtnSearch);
      this.PnlSearch.Location = new System.Drawing.Point(239, 130);
      this.PnlSearch.Name = "PnlSearch";
      this.PnlSearch.Size = new System.Drawing.Size(48, 28);
      this.PnlSearch.TabIndex = 24;
      this.toolTip1.SetToolTip(this.PnlSearch, "ネット検索\r\nテキストを選択しボタンを左クリック");
      // 
      // BtnSearch
      // 
      this.BtnSearch.BackColor = System.Drawing.SystemColors.Control;
      this.BtnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.BtnSearch.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.BtnSearch.ForeColor = System.Drawing.Color.Black;
      this.BtnSearch.Location = new System.Drawing.Point(0, 0);
      this.BtnSearch.Name = "BtnSearch";
      this.BtnSearch.Size = new System.Drawing.Size(37, 28);
      this.BtnSearch.TabIndex = 21;
      this.BtnSearch.Tag = "";
      this.BtnSearch.Text = "検索";
      this.BtnSearch.UseVisualStyleBackColor = false;
      this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
      // 
      // btnZoomDown
      // 
      this.btnZoomDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnZoomDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnZoomDown.ForeColor = System.Drawing.Color.Black;
      this.btnZoomDown.Location = new System.Drawing.Point(386, 130);
      this.btnZoomDown.Name = "btnZoomDown";
      this.btnZoomDown.Size = new System.Drawing.Size(20, 28);
      this.btnZoomDown.TabIndex = 15;
      this.btnZoomDown.Text = "-";
      this.toolTip1.SetToolTip(this.btnZoomDown, "縮小\r\n0.1ずつ減算され最小0.1倍");
      this.btnZoomDown.UseVisualStyleBackColor = true;
      this.btnZoomDown.Click += new System.EventHandler(this.btnZoomDown_Click);
      // 
      // btnZoom1
      // 
      this.btnZoom1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnZoom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnZoom1.ForeColor = System.Drawing.Color.Black;
      this.btnZoom1.Location = new System.Drawing.Point(348, 130);
      this.btnZoom1.Name = "btnZoom1";
      this.btnZoom1.Size = new System.Drawing.Size(20, 28);
      this.btnZoom1.TabIndex = 16;
      this.btnZoom1.Text = "1";
      this.toolTip1.SetToolTip(this.btnZoom1, "等倍");
      this.btnZoom1.UseVisualStyleBackColor = true;
      this.btnZoom1.Click += new System.EventHandler(this.btnZoom1_Click);
      // 
      // btnZoomUp
      // 
      this.btnZoomUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnZoomUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnZoomUp.ForeColor = System.Drawing.Color.Black;
      this.btnZoomUp.Location = new System.Drawing.Point(367, 130);
      this.btnZoomUp.Name = "btnZoomUp";
      this.btnZoomUp.Size = new System.Drawing.Size(20, 28);
      this.btnZoomUp.TabIndex = 14;
      this.btnZoomUp.Text = "+";
      this.toolTip1.SetToolTip(this.btnZoomUp, "拡大\r\n0.1ずつ加算され最大4倍");
      this.btnZoomUp.UseVisualStyleBackColor = true;
      this.btnZoomUp.Click += new System.EventHandler(this.btnZoomUp_Click);
      // 
      // PnlRuby
      // 
      this.PnlRuby.Controls.Add(this.BtnRuby);
      this.PnlRuby.Location = new System.Drawing.Point(183, 130);
      this.PnlRuby.Name = "PnlRuby";
      this.PnlRuby.Size = new System.Drawing.Size(50, 28);
      this.PnlRuby.TabIndex = 22;
      this.toolTip1.SetToolTip(this.PnlRuby, "読み仮名\r\n①仮名表示：テキストを選択しボタンにポインタをかざす\r\n②仮名コピー：テキストを選択しボタンを左クック");
      // 
      // BtnRuby
      // 
      this.BtnRuby.BackColor = System.Drawing.SystemColors.Control;
      this.BtnRuby.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.BtnRuby.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.BtnRuby.ForeColor = System.Drawing.Color.Black;
      this.BtnRuby.Location = new System.Drawing.Point(0, 0);
      this.BtnRuby.Name = "BtnRuby";
      this.BtnRuby.Size = new System.Drawing.Size(37, 28);
      this.BtnRuby.TabIndex = 21;
      this.BtnRuby.Tag = "";
      this.BtnRuby.Text = "仮名";
      this.BtnRuby.UseVisualStyleBackColor = false;
      this.BtnRuby.Click += new System.EventHandler(this.btnRuby_Click);
      this.BtnRuby.MouseHover += new System.EventHandler(this.btnRuby_MouseHover);
      // 
      // btnTextColor
      // 
      this.btnTextColor.BackColor = System.Drawing.SystemColors.Control;
      this.btnTextColor.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnTextColor.ForeColor = System.Drawing.Color.Black;
      this.btnTextColor.Location = new System.Drawing.Point(87, 127);
      this.btnTextColor.Name = "btnTextColor";
      this.btnTextColor.Size = new System.Drawing.Size(40, 32);
      this.btnTextColor.TabIndex = 19;
      this.btnTextColor.Text = "文字色";
      this.toolTip1.SetToolTip(this.btnTextColor, "文字色\r\n①右クリック：色選択\r\n②左クリック：文字色解除");
      this.btnTextColor.UseVisualStyleBackColor = false;
      this.btnTextColor.Click += new System.EventHandler(this.btnTextColor_Click);
      this.btnTextColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTextColor_MouseDown);
      // 
      // btnContentFont
      // 
      this.btnContentFont.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnContentFont.ForeColor = System.Drawing.SystemColors.MenuText;
      this.btnContentFont.Location = new System.Drawing.Point(130, 127);
      this.btnContentFont.Name = "btnContentFont";
      this.btnContentFont.Size = new System.Drawing.Size(40, 32);
      this.btnContentFont.TabIndex = 18;
      this.btnContentFont.Text = "ﾌｫﾝﾄ";
      this.toolTip1.SetToolTip(this.btnContentFont, "フォント\r\nテキストを選択して左クリック");
      this.btnContentFont.UseVisualStyleBackColor = true;
      this.btnContentFont.Click += new System.EventHandler(this.btnContentFont_Click);
      // 
      // btnHpen
      // 
      this.btnHpen.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnHpen.ForeColor = System.Drawing.Color.Black;
      this.btnHpen.Location = new System.Drawing.Point(44, 127);
      this.btnHpen.Name = "btnHpen";
      this.btnHpen.Size = new System.Drawing.Size(40, 32);
      this.btnHpen.TabIndex = 13;
      this.btnHpen.Text = "蛍光\r\nペン";
      this.toolTip1.SetToolTip(this.btnHpen, "蛍光ペン\r\n①右クリック：色選択\r\n②左クリック：蛍光解除");
      this.btnHpen.UseVisualStyleBackColor = false;
      this.btnHpen.Click += new System.EventHandler(this.btnHpen_Click);
      this.btnHpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHpen_MouseDown);
      // 
      // StsBottombar
      // 
      this.StsBottombar.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.StsBottombar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TssLblDateTime});
      this.StsBottombar.Location = new System.Drawing.Point(0, 459);
      this.StsBottombar.Name = "StsBottombar";
      this.StsBottombar.Size = new System.Drawing.Size(424, 22);
      this.StsBottombar.TabIndex = 25;
      this.StsBottombar.Text = "statusStrip1";
      // 
      // TssLblDateTime
      // 
      this.TssLblDateTime.Name = "TssLblDateTime";
      this.TssLblDateTime.Size = new System.Drawing.Size(56, 17);
      this.TssLblDateTime.Text = "DateTime";
      // 
      // contextMenuStripGroup
      // 
      this.contextMenuStripGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoToolStripMenuItemGroup,
            this.CutToolStripMenuItemGroup,
            this.CopyToolStripMenuItemGroup,
            this.PasteToolStripMenuItemGroup,
            this.DelToolStripMenuItemGroup,
            this.SelectAllToolStripMenuItemGroup,
            this.ClearToolStripMenuItemGroup});
      this.contextMenuStripGroup.Name = "contextMenuStripGroup";
      this.contextMenuStripGroup.Size = new System.Drawing.Size(169, 158);
      this.contextMenuStripGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.contextMenuStripGroup_Paint);
      // 
      // UndoToolStripMenuItemGroup
      // 
      this.UndoToolStripMenuItemGroup.Name = "UndoToolStripMenuItemGroup";
      this.UndoToolStripMenuItemGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
      this.UndoToolStripMenuItemGroup.Size = new System.Drawing.Size(168, 22);
      this.UndoToolStripMenuItemGroup.Text = "元に戻す";
      this.UndoToolStripMenuItemGroup.Click += new System.EventHandler(this.UndoToolStripMenuItem_Click);
      // 
      // CutToolStripMenuItemGroup
      // 
      this.CutToolStripMenuItemGroup.Name = "CutToolStripMenuItemGroup";
      this.CutToolStripMenuItemGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
      this.CutToolStripMenuItemGroup.Size = new System.Drawing.Size(168, 22);
      this.CutToolStripMenuItemGroup.Text = "切り取り";
      this.CutToolStripMenuItemGroup.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
      // 
      // CopyToolStripMenuItemGroup
      // 
      this.CopyToolStripMenuItemGroup.Name = "CopyToolStripMenuItemGroup";
      this.CopyToolStripMenuItemGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
      this.CopyToolStripMenuItemGroup.Size = new System.Drawing.Size(168, 22);
      this.CopyToolStripMenuItemGroup.Text = "コピー";
      this.CopyToolStripMenuItemGroup.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
      // 
      // PasteToolStripMenuItemGroup
      // 
      this.PasteToolStripMenuItemGroup.Name = "PasteToolStripMenuItemGroup";
      this.PasteToolStripMenuItemGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
      this.PasteToolStripMenuItemGroup.Size = new System.Drawing.Size(168, 22);
      this.PasteToolStripMenuItemGroup.Text = "貼り付け";
      this.PasteToolStripMenuItemGroup.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
      // 
      // DelToolStripMenuItemGroup
      // 
      this.DelToolStripMenuItemGroup.Name = "DelToolStripMenuItemGroup";
      this.DelToolStripMenuItemGroup.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.DelToolStripMenuItemGroup.Size = new System.Drawing.Size(168, 22);
      this.DelToolStripMenuItemGroup.Text = "削除";
      this.DelToolStripMenuItemGroup.Click += new System.EventHandler(this.DelToolStripMenuItem_Click);
      // 
      // SelectAllToolStripMenuItemGroup
      // 
      this.SelectAllToolStripMenuItemGroup.Name = "SelectAllToolStripMenuItemGroup";
      this.SelectAllToolStripMenuItemGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
      this.SelectAllToolStripMenuItemGroup.Size = new System.Drawing.Size(168, 22);
      this.SelectAllToolStripMenuItemGroup.Text = "すべて選択";
      this.SelectAllToolStripMenuItemGroup.Click += new System.EventHandler(this.SelectAllToolStripMenuItem_Click);
      // 
      // ClearToolStripMenuItemGroup
      // 
      this.ClearToolStripMenuItemGroup.Name = "ClearToolStripMenuItemGroup";
      this.ClearToolStripMenuItemGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
      this.ClearToolStripMenuItemGroup.Size = new System.Drawing.Size(168, 22);
      this.ClearToolStripMenuItemGroup.Text = "クリア";
      this.ClearToolStripMenuItemGroup.Click += new System.EventHandler(this.ClearToolStripMenuItem_Click);
      // 
      // contextMenuStripTitle
      // 
      this.contextMenuStripTitle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoToolStripMenuItemTitle,
            this.CutToolStripMenuItemTitle,
            this.CopyToolStripMenuItemTitle,
            this.PasteToolStripMenuItemTitle,
            this.DelToolStripMenuItemTitle,
            this.SelectAllToolStripMenuItemTitle,
            this.ClearToolStripMenuItemTitle});
      this.contextMenuStripTitle.Name = "contextMenuStripTitle";
      this.contextMenuStripTitle.Size = new System.Drawing.Size(169, 158);
      this.contextMenuStripTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.contextMenuStripTitle_Paint);
      // 
      // UndoToolStripMenuItemTitle
      // 
      this.UndoToolStripMenuItemTitle.Name = "UndoToolStripMenuItemTitle";
      this.UndoToolStripMenuItemTitle.Size = new System.Drawing.Size(168, 22);
      this.UndoToolStripMenuItemTitle.Text = "元に戻す";
      this.UndoToolStripMenuItemTitle.Click += new System.EventHandler(this.UndoToolStripMenuItem_Click);
      // 
      // CutToolStripMenuItemTitle
      // 
      this.CutToolStripMenuItemTitle.Name = "CutToolStripMenuItemTitle";
      this.CutToolStripMenuItemTitle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
      this.CutToolStripMenuItemTitle.Size = new System.Drawing.Size(168, 22);
      this.CutToolStripMenuItemTitle.Text = "切り取り";
      this.CutToolStripMenuItemTitle.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
      // 
      // CopyToolStripMenuItemTitle
      // 
      this.CopyToolStripMenuItemTitle.Name = "CopyToolStripMenuItemTitle";
      this.CopyToolStripMenuItemTitle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
      this.CopyToolStripMenuItemTitle.Size = new System.Drawing.Size(168, 22);
      this.CopyToolStripMenuItemTitle.Text = "コピー";
      this.CopyToolStripMenuItemTitle.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
      // 
      // PasteToolStripMenuItemTitle
      // 
      this.PasteToolStripMenuItemTitle.Name = "PasteToolStripMenuItemTitle";
      this.PasteToolStripMenuItemTitle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
      this.PasteToolStripMenuItemTitle.Size = new System.Drawing.Size(168, 22);
      this.PasteToolStripMenuItemTitle.Text = "貼り付け";
      this.PasteToolStripMenuItemTitle.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
      // 
      // DelToolStripMenuItemTitle
      // 
      this.DelToolStripMenuItemTitle.Name = "DelToolStripMenuItemTitle";
      this.DelToolStripMenuItemTitle.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.DelToolStripMenuItemTitle.Size = new System.Drawing.Size(168, 22);
      this.DelToolStripMenuItemTitle.Text = "削除";
      this.DelToolStripMenuItemTitle.Click += new System.EventHandler(this.DelToolStripMenuItem_Click);
      // 
      // SelectAllToolStripMenuItemTitle
      // 
      this.SelectAllToolStripMenuItemTitle.Name = "SelectAllToolStripMenuItemTitle";
      this.SelectAllToolStripMenuItemTitle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
      this.SelectAllToolStripMenuItemTitle.Size = new System.Drawing.Size(168, 22);
      this.SelectAllToolStripMenuItemTitle.Text = "すべて選択";
      this.SelectAllToolStripMenuItemTitle.Click += new System.EventHandler(this.SelectAllToolStripMenuItem_Click);
      // 
      // ClearToolStripMenuItemTitle
      // 
      this.ClearToolStripMenuItemTitle.Name = "ClearToolStripMenuItemTitle";
      this.ClearToolStripMenuItemTitle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
      this.ClearToolStripMenuItemTitle.Size = new System.Drawing.Size(168, 22);
      this.ClearToolStripMenuItemTitle.Text = "クリア";
      this.ClearToolStripMenuItemTitle.Click += new System.EventHandler(this.ClearToolStripMenuItem_Click);
      // 
      // FrmMyMemo
      // 
      this.AllowDrop = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(424, 481);
      this.Controls.Add(this.btnZoomDown);
      this.Controls.Add(this.btnZoomUp);
      this.Controls.Add(this.btnZoom1);
      this.Controls.Add(this.StsBottombar);
      this.Controls.Add(this.PnlSearch);
      this.Controls.Add(this.PnlRuby);
      this.Controls.Add(this.btnTextColor);
      this.Controls.Add(this.btnContentFont);
      this.Controls.Add(this.btnHpen);
      this.Controls.Add(this.lblPriority);
      this.Controls.Add(this.CmbPriority);
      this.Controls.Add(this.txbContent);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.cmbGroup);
      this.Controls.Add(this.txbTitle);
      this.Controls.Add(this.lblGroup);
      this.Controls.Add(this.lblContent);
      this.Controls.Add(this.toolStripUpdate);
      this.Controls.Add(this.menuStrip1);
      this.ForeColor = System.Drawing.SystemColors.ButtonShadow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "FrmMyMemo";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMyMemo_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMyMemo_FormClosed);
      this.Load += new System.EventHandler(this.FrmMyMemo_Load);
      this.SizeChanged += new System.EventHandler(this.FrmMyMemo_SizeChanged);
      this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmMyMemo_DragDrop);
      this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmMyMemo_DragEnter);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMyMemo_KeyDown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmMyMemo_KeyPress);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmMyMemo_KeyUp);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.toolStripUpdate.ResumeLayout(false);
      this.toolStripUpdate.PerformLayout();
      this.contextMenuStripContent.ResumeLayout(false);
      this.PnlSearch.ResumeLayout(false);
      this.PnlRuby.ResumeLayout(false);
      this.StsBottombar.ResumeLayout(false);
      this.StsBottombar.PerformLayout();
      this.contextMenuStripGroup.ResumeLayout(false);
      this.contextMenuStripTitle.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
