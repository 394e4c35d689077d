/*
 * Holds file paths for the XML configuration, with OpenFiles written as an OpenPaths element that
 * has one OpenPath child per string, in list order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MyMemo
{
  // MyFile
  public class MyFile
  {
    /// <summary>
    /// メモデータファイルのパス
    /// </summary>
    [XmlElement("DataFilePath")]
    public string DataFilePath
    {
      get; set;
    }

    /// <summary>
    /// HTMLファイルのパス
    /// </summary>
    [XmlElement("HtmlFilePath")]
    public string HtmlFilePath
    {
      get; set;
    }

    /// <summary>
    /// オープンファイルのパス（Xml形式用）
    /// </summary>
    [XmlArray("OpenPaths")]
    [XmlArrayItem("OpenPath", typeof(string))]
    public List<string> OpenFiles
    {
      get; set;
    }
  }
}
