/*
 * Asks for a target file with a save dialog, then writes every row of the given DataTable as a
 * Shift_JIS HTML page, as headed paragraphs when mode is 0 and as a table for any other mode. Both
 * writers take column 0 as the update time and columns 1 to 4 as star, group, title and body, and
 * they size and colour the page from the shared settings. The chosen path is stored back in the
 * settings, so the next dialog opens in that folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Web;

namespace MyMemo
{
  public class HtmlMemo
  {
    static private AppConfig appConfig;

    public HtmlMemo()
    {
      appConfig = CommonApp.appConfig;
    }

    public void OutputHtml(byte mode, System.Data.DataTable dt)
    {
      SaveFileDialog sfd = new SaveFileDialog();

      sfd.FileName = "MyMemo.html";                                 //ファイル名 初期値
      sfd.InitialDirectory = Path.GetDirectoryName(appConfig.MyFile.HtmlFilePath); // 初期フォルダ
      sfd.Filter = "HTMLファイル(*.html;*.HTML)|*.html;*.HTML";     // ファイルフィルタ
      sfd.FilterIndex = 2;                                          // 初期表示時のファイルフィルタのインデックス
      sfd.Title = "保存先のファイルを選択してください";
      sfd.RestoreDirectory = true;                                  // 起動時のディレクトリ復旧
      sfd.OverwritePrompt = true;                                   // 存在ファイル名警告
      sfd.CheckPathExists = true;                                   // 存在パス警告

      //ダイアログを表示する
      if (sfd.ShowDialog() == DialogResult.OK)
      {
        if (mode == 0)
        {
          // パラグラフスタイル
          OutputHtmlParagraph(sfd.FileName, dt);
        }
        else
        {
          // テーブルスタイル
          OutputHtmlTable(sfd.FileName, dt);
        }

        // Stored only after the writer returns, so a failed write leaves the previous path in
        // place.
        appConfig.MyFile.HtmlFilePath = sfd.FileName;
      }
    }

    private void OutputHtmlParagraph(string filepath, System.Data.DataTable dt)
    {
      // With a font size of 10, the body text is 14px and the h1, h2 and h3 headings are 20, 18
      // and 16px.
      byte fsize = (byte)(appConfig.MyData.InputTextFont.size + 4);
      byte h1 = (byte)(fsize + 6);
      byte h2 = (byte)(fsize + 4);
      byte h3 = (byte)(fsize + 2);

      string data = string.Empty;
      data += "<!DOCTYPE html>\r\n";
      data += "<head>\r\n";
      // The declared charset must match the encoding the StreamWriter uses below, or the browser
      // misreads Japanese text.
      data += "<meta charset=\"SHIFT_JIS\">\r\n";
      data += "<title>メモリスト</title>\r\n";
      // The rules sit inside an HTML comment and are joined without line breaks.
      data += "<style type=\"text/css\">";
      data += "<!--";
      data += "body {font-family: '" + appConfig.MyData.InputTextFont.name + "';}";
      data += "h1 {font-size:" + h1.ToString() + "px;margin-top:10px;margin-bottom:20px;}";
      data += "h2 {padding:0px;font-size:" + h2.ToString() + "px;margin-top:8px;margin-bottom:0px;}";
      data += "h3 {padding:0px;font-size:" + h3.ToString() + "px;margin-top:2px;margin-bottom:0px;margin-left:30px;}";
      data += "p {padding:0px;font-size:" + fsize.ToString() + "px;margin-top:0px;margin-bottom:0px;margin-left:50px;line-height:120%;}";
      data += "--> ";
      data += "</style>";
      data += "</head>\r\n";
      data += "<body>\r\n";
      data += "<h1>" + Path.GetFileNameWithoutExtension(appConfig.MyFile.DataFilePath) + "</h1>\r\n";

      int rcnt = dt.Rows.Count;
      // Entries are numbered from 1 in row order.
      int line_cnt = 1;
      for (int i = 0; i < rcnt; ++i)
      {
        string data_tmp = "<h2>〔" + line_cnt.ToString() + "〕</h2>\r\n";
        line_cnt++;

        DateTime dtm;
        // An update time that does not parse is replaced by the export time, and the result is
        // printed in the current culture's default format.
        if (!DateTime.TryParse(dt.Rows[i].ItemArray[0].ToString(), out dtm))
        {
          dtm = DateTime.Now;
        }

        data_tmp += "<h3>更新日時</h3>\r\n<p>" + dtm.ToString() + "</p>\r\n";
        // Columns 1 to 4 are HTML-encoded, so a column's text shows as written and adds no tags.
        data_tmp += "<h3>★</h3>\r\n<p>" + HttpUtility.HtmlEncode(dt.Rows[i].ItemArray[1].ToString()) + "</p>\r\n";
        data_tmp += "<h3>分類</h3>\r\n<p>" + HttpUtility.HtmlEncode(dt.Rows[i].ItemArray[2].ToString()) + "</p>\r\n";
        data_tmp += "<h3>ﾀｲﾄﾙ</h3>\r\n<p>" + HttpUtility.HtmlEncode(dt.Rows[i].ItemArray[3].ToString()) + "</p>\r\n";
        // HtmlEncode keeps line breaks as plain characters, so a multi-line body shows as one
        // wrapped paragraph in a browser.
        data_tmp += "<h3>本文</h3>\r\n<p>" + HttpUtility.HtmlEncode(dt.Rows[i].ItemArray[4].ToString()) + "</p>\r\n";

        data += data_tmp + "\r\n";
      }

      data += "<br>\r\n";
      data += "</body>\r\n";
      data += "</html>\r\n";

      // The page is built fully in memory and written in one call, replacing any existing file.
      StreamWriter stWriter = new StreamWriter(filepath, false, System.Text.Encoding.GetEncoding("shift_jis"));
      stWriter.Write(data);
      stWriter.Close();
    }

    private void OutputHtmlTable(string filepath, System.Data.DataTable dt)
    {
      byte fsize = (byte)(appConfig.MyData.InputTextFont.size + 4);
      // With a font size of 10, body text is 10px, table rows and headers are 14px and the title
      // is 24px.
      byte h1 = (byte)(fsize + 10);

      string data = string.Empty;
      data += "<!DOCTYPE html>\r\n";
      data += "<head>\r\n";
      data += "<meta charset=\"SHIFT_JIS\">\r\n";
      data += "<title>メモリスト</title>\r\n";
      data += "<style type=\"text/css\">";
      data += "<!--";
      data += "body {font-family: '" + appConfig.MyData.InputTextFont.name + "';" + "font-size:" + appConfig.MyData.InputTextFont.size.ToString() + "px;}";
      data += "h1 {font-size:" + h1.ToString() + "px;margin-top:10px;margin-bottom:18px;}";
      data += "tr {font-size:" + fsize.ToString() + "px;}";
      data += "th {font-size:" + fsize.ToString() + "px;}";
      // Each class here names a cell written in the row loop (no, tm, pr, gp, tl, ct); renaming
      // one side drops its background colour.
      data += "td.no { background-color:" + appConfig.MyData.textBackColor.no + "; text-align:center;}";
      data += "td.tm { background-color:" + appConfig.MyData.textBackColor.time + ";}";
      data += "td.pr { background-color:" + appConfig.MyData.textBackColor.priority + "; text-align:center;}";
      data += "td.gp { background-color:" + appConfig.MyData.textBackColor.group + ";}";
      data += "td.tl { background-color:" + appConfig.MyData.textBackColor.title + ";}";
      data += "td.ct { background-color:" + appConfig.MyData.textBackColor.content + ";}";
      data += "--> ";
      data += "</style>";
      data += "</head>\r\n";
      data += "<body>\r\n";
      data += "<h1>" + Path.GetFileNameWithoutExtension(appConfig.MyFile.DataFilePath) + "</h1>\r\n";
      data += "<table border width = 96% align = \"center\" >\r\n";
      // Column widths add up to 100%, and the header order must follow the cell order written for
      // each row.
      data += "<tr align=\"center\" style=\"background-color:lightgray\"><th width=5%>番号</th><th width=10%>更新日時</th></th><th width=3%>★</th><th width=15%>分類</th><th width=20%>ﾀｲﾄﾙ</th><th width=47%>本文</th></tr>\r\n";

      int rcnt = dt.Rows.Count;
      int line_cnt = 1;
      for (int i = 0; i < rcnt; ++i)
      {
        string data_tmp = "<tr align=\"left\">" + "<td class=\"no\">" + line_cnt.ToString() + "</td>";

        DateTime dtm;
        // Same fallback to the export time as the paragraph writer.
        if (!DateTime.TryParse(dt.Rows[i].ItemArray[0].ToString(), out dtm))
        {
          dtm = DateTime.Now;
        }

        data_tmp += "<td class=\"tm\">" + dtm.ToString() + "</td>\r\n";
        data_tmp += "<td class=\"pr\">" + HttpUtility.HtmlEncode(dt.Rows[i].ItemArray[1].ToString()) + "</td>\r\n";
        data_tmp += "<td class=\"gp\">" + HttpUtility.HtmlEncode(dt.Rows[i].ItemArray[2].ToString()) + "</td>\r\n";
        data_tmp += "<td class=\"tl\">" + HttpUtility.HtmlEncode(dt.Rows[i].ItemArray[3].ToString()) + "</td>\r\n";
        data_tmp += "<td class=\"ct\">" + HttpUtility.HtmlEncode(dt.Rows[i].ItemArray[4].ToString()) + "</td>\r\n";

        data += data_tmp + "\r\n";

        // Counted at the end of the pass, unlike the paragraph writer, but numbering starts at 1
        // the same way.
        ++line_cnt;
      }

      data += "</table>\r\n";
      data += "<br>\r\n";
      data += "</body>\r\n";
      data += "</html>\r\n";

      StreamWriter stWriter = new StreamWriter(filepath, false, System.Text.Encoding.GetEncoding("shift_jis"));
      stWriter.Write(data);
      stWriter.Close();
    }
  }
}
