/*
 * Holds window layout values for the XML configuration: positions, sizes and column widths for
 * several forms, plus where the list and calendar windows are placed.
 */
using System.Xml.Serialization;

namespace MyMemo
{
  // MyLayout
  public class MyLayout
  {
    /// <summary>
    /// List and Calendar are indexes into Right, Bottom and Previous, in that order, and the home
    /// settings dialog reads and writes them.
    /// </summary>
    [XmlElement("AlignPos")]
    public FormAlign AlignPos
    {
      get; set;
    }
        
    [XmlElement("InputLoc")]
    public FormLoc InputLoc
    {
      get; set;
    }

    [XmlElement("InputSize")]
    public FormSize InputSize
    {
      get; set;
    }

    [XmlElement("ListLoc")]
    public FormLoc ListLoc
    {
      get; set;
    }

    [XmlElement("ListSize")]
    public FormSize ListSize
    {
      get; set;
    }

    [XmlElement("ListClmnSize")]
    public ClmnSize ListClmnSize
    {
      get; set;
    }

    [XmlElement("CalendarLoc")]
    public FormLoc CalendarLoc
    {
      get; set;
    }

    [XmlElement("CalendarSize")]
    public FormSize CalendarSize
    {
      get; set;
    }

    [XmlElement("CalendarClmnSize")]
    public CalendarClmnSize CalendarClmnSize
    {
      get; set;
    }

    [XmlElement("MoveLoc")]
    public FormLoc MoveLoc
    {
      get; set;
    }

    [XmlElement("MoveSize")]
    public FormSize MoveSize
    {
      get; set;
    }

    [XmlElement("MoveClmnSize")]
    public MoveClmnSize MoveClmnSize
    {
      get; set;
    }

    /// <summary>
    /// HomeSetSize and CalendarSetSize are rewritten on every resize of their settings dialogs and
    /// applied when those dialogs load.
    /// </summary>
    [XmlElement("HomeSetSize")]
    public FormSize HomeSetSize
    {
      get; set;
    }

    [XmlElement("ListSetSize")]
    public FormSize ListSetSize
    {
      get; set;
    }

    [XmlElement("CalendarSetSize")]
    public FormSize CalendarSetSize
    {
      get; set;
    }
  }
}
