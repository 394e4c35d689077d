using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Data;

namespace MyMemo
{
  public class PrintMemo
  {
    static private AppConfig appConfig;

    //印刷するテキスト
    private string printText;

    //印刷位置
    private int printPosition;

    //フォント
    private Font printFont;

    public PrintMemo()
    {
      appConfig = CommonApp.appConfig;
    }

    //印刷の初期化
    private void InitPrint(PrintDocument pd, DataTable dt, Font font)
    {
      int rcnt = dt.Rows.Count;
      int line_cnt = 1;

      // U+3000 is the full-width space.
      printText = "◆◇◆\u3000" + Path.GetFileNameWithoutExtension(appConfig.MyFile.DataFilePath) + "\u3000◆◇◆\r\n\r\n";

      for (int i = 0; i < rcnt; ++i)
      {
        string text = "******** 〔" + line_cnt.ToString() + "〕 ********\r\n";

        line_cnt++;

        DateTime dtm;
        // A row whose column 0 does not parse is printed with the current time.
        if (!DateTime.TryParse(dt.Rows[i].ItemArray[0].ToString(), out dtm))
        {
          dtm = DateTime.Now;
        }

        text += "【更新日時】 " + dtm.ToString() + "\r\n";
        text += "  ★ " + dt.Rows[i].ItemArray[1] + "\r\n";
        text += "【分類】 " + dt.Rows[i].ItemArray[2] + "\r\n";
        text += "【ﾀｲﾄﾙ】 " + dt.Rows[i].ItemArray[3] + "\r\n";
        text += "【本文】 " + dt.Rows[i].ItemArray[4] + "\r\n";

        printText += text + "\r\n";
      }

      printPosition = 0;
      printFont = font;

      //イベントハンドラ追加
      pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);

      //印刷時のドキュメント名を設定
      pd.DocumentName = Path.GetFileName(appConfig.MyFile.DataFilePath);
    }

    //印刷の実行
    public void PrintExec(DataTable dt, Font font)
    {
      //印刷ドキュメント作成
      PrintDocument pd = new PrintDocument();

      //テキストの初期化
      InitPrint(pd, dt, font);

      //印刷ダイアログ作成
      PrintDialog pdlg = new PrintDialog();
      // The printer and copies chosen in the dialog go to the document.
      pdlg.Document = pd;

      //ダイアログを表示する
      if (pdlg.ShowDialog() == DialogResult.OK)
      {
        //印刷実行
        pd.Print();
      }
      pdlg.Dispose();
    }

    //印刷プレビューの実行
    public void PrintPreviewExec(DataTable dt, Font font)
    {
      //印刷ドキュメント作成
      PrintDocument pd = new PrintDocument();

      //テキストの初期化
      InitPrint(pd, dt, font);

      //印刷プレビューダイアログ作成
      PrintPreviewDialog ppvd = new PrintPreviewDialog();
      //大きさを800 x 800とする
      ppvd.StartPosition = FormStartPosition.Manual;
      // Fixes the preview window at 800 x 800 from the top-left of the screen, with zoom 1 meaning
      // 100%.
      ppvd.SetBounds(0, 0, 800, 800);
      ppvd.PrintPreviewControl.Zoom = 1;

      ppvd.Document = pd;

      //ダイアログを表示する
      ppvd.ShowDialog();
      ppvd.Dispose();
    }

    //表示ページのレンダリング
    private void pd_PrintPage(object sender, PrintPageEventArgs e)
    {
      // Mono's printer page takes coordinates and font sizes in points, while its measures and
      // MarginBounds are in hundredths of an inch, the unit of .NET Framework and of the preview.
      // Its pages share one Graphics, so the scale is set anew on each.
      if (Type.GetType("Mono.Runtime") != null && !((PrintDocument)sender).PrintController.IsPreview)
      {
        e.Graphics.ResetTransform();
        e.Graphics.ScaleTransform(72f / 100, 72f / 100);
      }
      //マージン領域内にテキストを表示
      int left = e.MarginBounds.Left;
      int top = e.MarginBounds.Top;
      int bottom = e.MarginBounds.Bottom;

      // Lays out lines until the next one would pass the bottom margin. printPosition carries over
      // between pages, so each page resumes where the last one stopped.
      for (; bottom > top + printFont.Height && printPosition < printText.Length; top += (int)printFont.GetHeight(e.Graphics))
      {
        string strBff = "";
        for (; ; )
        {
          // A line break ends the line and is skipped. The '\r' before it is kept in the line
          // text.
          if (printPosition >= printText.Length || printText[printPosition] == '\n')
          {
            printPosition++;
            break;
          }
          strBff += printText[printPosition];
          // If the line is too wide, the last character is dropped and printPosition is not
          // advanced, so that character starts the next line. A character wider than the whole
          // margin would stop any progress.
          if (e.Graphics.MeasureString(strBff, printFont).Width > e.MarginBounds.Width)
          {
            strBff = strBff.Substring(0, strBff.Length - 1);
            break;
          }
          printPosition++;
        }
        e.Graphics.DrawString(strBff, printFont, Brushes.Black, left, top);
      }
      //すべてのテキストを印刷したか
      if (printPosition >= printText.Length)
      {
        e.HasMorePages = false;
        // The position is reset so the same document can be rendered again, for example when
        // printing from the preview.
        printPosition = 0;
      }
      else
      {
        e.HasMorePages = true;
      }
    }
  }
}
