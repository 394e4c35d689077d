/*
 * The two directions for moving between memos, serialized to XML under their member names.
 */
using System.Xml.Serialization;

namespace MyMemo
{
    public enum MemoMoveDir
    {
        [XmlEnum("Prev")] Prev,
        [XmlEnum("Next")] Next,
    }
}
