/*
 * Keeps two stacks of HistData in lists whose last element is the top. The getters only peek and
 * return null when empty; popping is a separate remove call, also a no-op when empty, so callers
 * peek and then remove.
 */
using System.Collections.Generic;

namespace MyMemo
{
  public class Memento
  {
    private List<HistData> mUndoBuffer;
    private List<HistData> mRedoBuffer;

    public Memento()
    {
      mUndoBuffer = new List<HistData>();
      mRedoBuffer = new List<HistData>();
    }

    public void addUndo(HistData hd)
    {
      mUndoBuffer.Add(hd);
    }
    public void addRedo(HistData hd)
    {
      mRedoBuffer.Add(hd);
    }
    /// <summary>
    /// Removes from the front one at a time until empty, reaching the same end state as List.Clear.
    /// </summary>
    public void clearUndo()
    {
      while (mUndoBuffer.Count > 0)
      {
        mUndoBuffer.RemoveAt(0);
      }
    }
    public void clearRedo()
    {
      while (mRedoBuffer.Count > 0)
      {
        mRedoBuffer.RemoveAt(0);
      }
    }
    public void removeUndo()
    {
      if (mUndoBuffer.Count > 0)
      {
        mUndoBuffer.RemoveAt(mUndoBuffer.Count - 1);
      }
    }
    public void removeRedo()
    {
      if (mRedoBuffer.Count > 0)
      {
        mRedoBuffer.RemoveAt(mRedoBuffer.Count - 1);
      }
    }

    /// <summary>
    /// Returns the newest entry without removing it; call removeUndo afterwards to pop it.
    /// </summary>
    public HistData getUndo()
    {
      if (mUndoBuffer.Count > 0)
      {
        return mUndoBuffer[mUndoBuffer.Count - 1];
      }

      return null;
    }

    public HistData getRedo()
    {
      if (mRedoBuffer.Count > 0)
      {
        return mRedoBuffer[mRedoBuffer.Count - 1];
      }

      return null;
    }

    public int getUndoCount()
    {
      return mUndoBuffer.Count;
    }

    public int getRedoCount()
    {
      return mRedoBuffer.Count;
    }
  }
}
