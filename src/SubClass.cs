/*
 * Defines the small records nested inside the configuration elements. Their properties serialize
 * as XML attributes, so each record is a single element with its values inline. The file uses the
 * attribute name, not the property name, as with SaveMode.AutoSave, which is stored as Enable.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MyMemo
{
  public class HomeBackColor
  {
    [XmlAttribute("Priority")]
    public string Priority
    {
      get; set;
    }

    [XmlAttribute("Group")]
    public string Group
    {
      get; set;
    }

    [XmlAttribute("Title")]
    public string Title
    {
      get; set;
    }

    [XmlAttribute("Content")]
    public string Content
    {
      get; set;
    }
  }

  public class HomeInfo
  {
    [XmlElement("Ruby")]
    public Ruby Ruby
    {
      get; set;
    }

    [XmlElement("Search")]
    public Search Search
    {
      get; set;
    }
  }

  public class HomeWindowPosition
  {
    [XmlAttribute("MemoList")]
    public byte MemoList
    {
      get; set;
    }

    [XmlAttribute("Calendar")]
    public byte Calendar
    {
      get; set;
    }
  }

  /// <summary>
  /// These are int indexes into the home dialog's window position list: 0 is right, 1 is bottom and
  /// 2 is previous.
  /// </summary>
  public class FormAlign
  {
    [XmlAttribute("List")]
    public int List
    {
      get; set;
    }

    [XmlAttribute("Calendar")]
    public int Calendar
    {
      get; set;
    }
  }

  public class FormLoc
  {
    [XmlAttribute("XPnt")]
    public int xPnt
    {
      get; set;
    }

    [XmlAttribute("YPnt")]
    public int yPnt
    {
      get; set;
    }
  }

  /// <summary>
  /// Width and height in pixels; for the settings dialogs these hold the outer form size taken from
  /// Form.Width and Height.
  /// </summary>
  public class FormSize
  {
    [XmlAttribute("Width")]
    public int width
    {
      get; set;
    }

    [XmlAttribute("Height")]
    public int height
    {
      get; set;
    }
  }

  public class ClmnSize
  {
    [XmlAttribute("No")]
    public int no
    {
      get; set;
    }

    [XmlAttribute("UpTime")]
    public int upTime
    {
      get; set;
    }

    [XmlAttribute("Priority")]
    public int priority
    {
      get; set;
    }

    [XmlAttribute("Group")]
    public int group
    {
      get; set;
    }

    [XmlAttribute("Title")]
    public int title
    {
      get; set;
    }

    [XmlAttribute("Content")]
    public int content
    {
      get; set;
    }
  }

  public class MoveClmnSize
  {
    [XmlAttribute("Group")]
    public int group
    {
      get; set;
    }

    [XmlAttribute("Title")]
    public int title
    {
      get; set;
    }

    [XmlAttribute("Content")]
    public int content
    {
      get; set;
    }
  }

  public class CalendarClmnSize
  {
    [XmlAttribute("Group")]
    public int Group
    {
      get; set;
    }

    [XmlAttribute("Title")]
    public int Title
    {
      get; set;
    }
  }

  public class FindOption
  {
    [XmlAttribute("MatchCase")]
    public bool matchCase
    {
      get; set;
    }

    [XmlAttribute("WordMatch")]
    public bool wordMatch
    {
      get; set;
    }
  }

  /// <summary>
  /// Each color is a string from ColorTranslator.ToHtml, either a color name or #RRGGBB.
  /// </summary>
  public class TextBackColor
  {
    [XmlAttribute("Priority")]
    public string priority
    {
      get; set;
    }

    [XmlAttribute("Group")]
    public string group
    {
      get; set;
    }

    [XmlAttribute("Title")]
    public string title
    {
      get; set;
    }


    [XmlAttribute("Content")]
    public string content
    {
      get; set;
    }

    [XmlAttribute("No")]
    public string no
    {
      get; set;
    }

    [XmlAttribute("Time")]
    public string time
    {
      get; set;
    }
  }

  /// <summary>
  /// The calendar list and window colors, in the same HTML string form that the calendar dialog
  /// reads with FromHtml.
  /// </summary>
  public class CalendarBackColor
  {
    [XmlAttribute("List")]
    public string List
    {
      get; set;
    }

    [XmlAttribute("Window")]
    public string Window
    {
      get; set;
    }
  }

  /// <summary>
  /// Util converts this to and from a Font, and because size is a byte, only whole sizes up to 255
  /// fit.
  /// </summary>
  public class TextFont
  {
    [XmlAttribute("Name")]
    public string name
    {
      get; set;
    }

    [XmlAttribute("Style")]
    public string style
    {
      get; set;
    }

    [XmlAttribute("Size")]
    public byte size
    {
      get; set;
    }
  }

  /// <summary>
  /// width is the home dialog's tab width, copied directly between the two byte properties with no
  /// conversion.
  /// </summary>
  public class ContentTab
  {
    [XmlAttribute("Width")]
    public byte width
    {
      get; set;
    }

    [XmlAttribute("Space")]
    public bool space
    {
      get; set;
    }
  }

  public class Ruby
  {
    [XmlAttribute("Enable")]
    public bool enable
    {
      get; set;
    }
  }

  public class Search
  {
    [XmlAttribute("Enable")]
    public bool enable
    {
      get; set;
    }

    /// <summary>
    /// This is a position in the home dialog's site list, from Google at 0 to Rakuten at 4, and
    /// larger values make that dialog throw on load.
    /// </summary>
    [XmlAttribute("Index")]
    public byte index
    {
      get; set;
    }
  }

  public class Item
  {
    [XmlAttribute("Enable")]
    public bool enable
    {
      get; set;
    }
  }

  public class SaveMode
  {
    /// <summary>
    /// Stored as the Enable attribute; in the home dialog, true selects automatic saving and false
    /// selects manual saving.
    /// </summary>
    [XmlAttribute("Enable")]
    public bool AutoSave
    {
      get; set;
    }
  }
}
