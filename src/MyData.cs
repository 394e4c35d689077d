/*
 * Holds the data settings part of the XML configuration. Each property is written as a child
 * element named by its XmlElement attribute, not by the property name, so renaming a property
 * keeps existing files readable while changing an element name does not. The settings dialogs read
 * and write these values through CommonApp.appConfig.MyData.
 */
using System.Xml.Serialization;

namespace MyMemo
{
  // MyData
  public class MyData
  {
    [XmlElement("MoveDir")]
    public MemoMoveDir MoveDir
    {
      get; set;
    }

    [XmlElement("ItemIndex")]
    public int itemIndex
    {
      get; set;
    }

    /// <summary>
    /// The home dialog edits four of these colors as HTML color strings, and no and time are kept
    /// in the same element.
    /// </summary>
    [XmlElement("TextBackColor")]
    public TextBackColor textBackColor
    {
      get; set;
    }

    [XmlElement("SaveMode")]
    public SaveMode SaveMode
    {
      get; set;
    }

    [XmlElement("InputAddPos")]
    public int InputAddPos
    {
      get; set;
    }

    /// <summary>
    /// The home dialog converts this to and from a Font through Util.
    /// </summary>
    [XmlElement("InputTextFont")]
    public TextFont InputTextFont
    {
      get; set;
    }

    [XmlElement("InputContentWrap")]
    public bool InputContentWrap
    {
      get; set;
    }

    /// <summary>
    /// The width is a byte, as the home dialog edits it.
    /// </summary>
    [XmlElement("InputContentTab")]
    public ContentTab InputContentTab
    {
      get; set;
    }

    [XmlElement("InputHpenColor")]
    public string InputHpenColor
    {
      get; set;
    }

    [XmlElement("InputTextColor")]
    public string InputTextColor
    {
      get; set;
    }

    [XmlElement("InputContentFind")]
    public FindOption InputContentFind
    {
      get; set;
    }

    [XmlElement("InputContentReplace")]
    public FindOption InputContentReplace
    {
      get; set;
    }
  
    [XmlElement("InputRuby")]
    public Ruby InputRuby
    {
      get; set;
    }

    /// <summary>
    /// index is a position in the home dialog's site list; as a byte, it loads any value from 0 to
    /// 255, but only 0 to 4 name a site.
    /// </summary>
    [XmlElement("InputSearch")]
    public Search InputSearch
    {
      get; set;
    }

    [XmlElement("InputItemMark")]
    public Item InputItemMark
    {
      get; set;
    }

    [XmlElement("InputItemNo")]
    public Item InputItemNo
    {
      get; set;
    }

    [XmlElement("ListTextFont")]
    public TextFont ListTextFont
    {
      get; set;
    }

    [XmlElement("ListKeyIndex")]
    public int ListKeyIndex
    {
      get; set;
    }

    [XmlElement("ListDateFormat")]
    public byte ListDateFormat
    {
      get; set;
    }

    [XmlElement("ListContentWrap")]
    public bool ListContentWrap
    {
      get; set;
    }

    [XmlElement("CalendarDisplayIndex")]
    public int CalendarDisplayIndex
    {
      get; set;
    }

    [XmlElement("CalendarDsgntDate")]
    public string CalendarDsgntDate
    {
      get; set;
    }

    [XmlElement("CalendarTimeFormat")]
    public byte CalendarTimeFormat
    {
      get; set;
    }

    [XmlElement("CalendarBackColor")]
    public CalendarBackColor CalendarBackColor
    {
      get; set;
    }

    [XmlElement("CalendarTextFont")]
    public TextFont CalendarTextFont
    {
      get; set;
    }
  }
}
