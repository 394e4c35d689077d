using System;
using System.Xml.Serialization;

namespace MyMemo
{
  // App.config
  [Serializable]
  [XmlRoot("AppConfig")]
  public class AppConfig
  {
    /// <summary>
    /// App.config のファイル項目
    /// </summary>
    [XmlElement("MyFile")]
    public MyFile MyFile
    {
      // Has no initializer, so a file without this element leaves it null, and the dialogs read
      // through it without a check.
      get;set;
    }

    /// <summary>
    /// App.config のレイアウト項目
    /// </summary>
    [XmlElement("MyLayout")]
    public MyLayout MyLayout
    {
      get; set;
    }

    /// <summary>
    /// App.config のデータ項目
    /// </summary>
    [XmlElement("MyData")]
    public MyData MyData
    {
      get; set;
    }
  }
}
