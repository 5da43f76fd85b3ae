/*
 * Keeps managed controls in one flat list in which each control is directly followed by all of its
 * descendants. A control's position in the list is its z-order, and later entries count as further
 * front, since BringToFront moves toward the end. Nesting is read only from LevelCount: the
 * entries after a control that have a higher LevelCount form its child range. Each move validates
 * the control, finds the relevant sibling with a Find helper, shifts the whole child range one
 * entry at a time through Move, and then fires the control's ZOrder.Changed. The collection
 * overloads first sort by current position so that the group keeps its relative order.
 */
using System;

namespace quavono
{
  //---------------------------------------------------------------------------
  public class ZOrderPool
  {
    private object          _Root;
    private ControlCollection _Controls;

    //------------------------------------
    public ZOrderPool (object aRoot)
    {
      _Root      = aRoot;
      _Controls  = new ControlCollection ();
    }
    //------------------------------------
    private void ValidateControl (Control aControl, out int aControlIndex, out int aParentIndex)
    {
      // Every move first checks that the control is not the root and has a parent, and that both
      // it and its parent are in the list. It returns both indexes; SendToBack uses the parent
      // index.
      if (aControl == _Root)
        throw new Exception (
          GetType().FullName + ".ValidateControl(): Cannot move RootControl.");

      if (aControl == null)
        throw new Exception (GetType().FullName+String.Format (
          ".ValidateControl(): aControl {0} is null.",
          aControl.GetType().Name));

      if (aControl.Parent == null)
        throw new Exception (GetType().FullName+String.Format (
          ".ValidateControl(): Parent for {0} is null.",
          aControl.GetType().Name));

      aControlIndex = _Controls.IndexOf (aControl);
      if (aControlIndex == -1)
        throw new Exception (GetType().FullName+String.Format (
          ".ValidateControl(): {0} not in ZOrder.", aControl.GetType().Name));
      aParentIndex = _Controls.IndexOf (aControl.Parent);
      if (aParentIndex == -1)
        throw new Exception (GetType().FullName+String.Format (
          ".ValidateControl(): Parent of {0} not in ZOrder.",
          aControl.GetType().Name));
    }
    /// <summary>
    /// Returns the index of the last descendant of the entry at aIndex, or aIndex itself when it
    /// has none. It scans forward while LevelCount stays higher than that entry's level. For
    /// example, with [R(1), A(2), a1(3), B(2)] and A at 1: index 2 has level 3, so the scan
    /// continues; index 3 has level 2, so the end is 2. Running off the list returns the last
    /// index.
    /// </summary>
    private int FindEndOfChildRange (Control aParent, int aIndex)
    {
      int lParentLevel = aParent.LevelCount;

      int lEndIndex = -1;
      int li        = aIndex+1;
      while (li < _Controls.Count && lEndIndex == -1)
      {
        Control  lControl = _Controls[li];
        if (lControl.LevelCount > lParentLevel)
          li++;
        else
          lEndIndex = li - 1;
      }

      if (lEndIndex == -1)
        lEndIndex = _Controls.Count - 1;

      return (lEndIndex);
    }
    /// <summary>
    /// Scans backward past deeper entries to the nearest earlier entry at the same level. It
    /// returns -1 if a shallower entry or the start of the list comes first. With [R(1), B(2),
    /// b1(3), A(2)] and A at 3, b1 is skipped and B at 1 is returned.
    /// </summary>
    private int FindPreviousSibling (Control aControl, int aIndex)
    {
      int lControlLevel   = aControl.LevelCount;
      int lPrevSibling = -1;
      int li;

      li = aIndex-1;
      while (li > -1 && lPrevSibling == -1)
      {
        Control  lControl = _Controls[li];
        if (lControl.LevelCount < lControlLevel)
          li = -1;
        else if (lControl.LevelCount == lControlLevel)
          lPrevSibling = li;
        else
          li--;
      }

      return (lPrevSibling);
    }
    /// <summary>
    /// Mirrors FindPreviousSibling going forward. A shallower entry means the parent's range has
    /// ended, so the scan stops by setting li to Count.
    /// </summary>
    private int FindNextSibling (Control aControl, int aIndex)
    {
      int lControlLevel   = aControl.LevelCount;
      int lNextSibling = -1;
      int li;

      li = aIndex+1;
      while (li < _Controls.Count && lNextSibling == -1)
      {
        Control  lControl = _Controls[li];
        if (lControl.LevelCount < lControlLevel)
          li = _Controls.Count;
        else if (lControl.LevelCount == lControlLevel)
          lNextSibling = li;
        else
          li++;
      }

      return (lNextSibling);
    }
    /// <summary>
    /// Unlike FindPreviousSibling, this keeps scanning after a match. It returns the earliest
    /// same-level entry after the parent, which is the backmost sibling, or -1 if there is none.
    /// </summary>
    private int FindFirstSibling (Control aControl, int aIndex)
    {
      int lControlLevel   = aControl.LevelCount;
      int lFirstSibling = -1;
      int li;

      li = aIndex-1;
      while (li > -1)
      {
        Control  lControl = _Controls[li];
        if (lControl.LevelCount < lControlLevel)
          li = -1;
        else if (lControl.LevelCount == lControlLevel)
          lFirstSibling = li;
        li--;
      }

      return (lFirstSibling);
    }
    /// <summary>
    /// Keeps scanning forward past matches until the parent's range ends. It returns the frontmost
    /// sibling's index, or -1 when the control is already the last sibling.
    /// </summary>
    private int FindLastSibling (Control aControl, int aIndex)
    {
      int lControlLevel = aControl.LevelCount;
      int lLastSibling  = -1;
      int li;

      li = aIndex+1;
      while (li < _Controls.Count)
      {
        Control  lControl = _Controls[li];
        if (lControl.LevelCount < lControlLevel)
          li = _Controls.Count;
        else if (lControl.LevelCount == lControlLevel)
          lLastSibling = li;
        li++;
      }

      return (lLastSibling);
    }
    /// <summary>
    /// Moves one entry so that it ends up before whatever sat at aMoveToIndex, with Count meaning
    /// the end of the list. Because removal shifts later entries down, a forward target is reduced
    /// by one. For example, moving index 1 to 4 in a list of 5 removes the entry and inserts it at
    /// 3, just before the entry that was at 4.
    /// </summary>
    private void Move (ControlCollection aControls, Control aControl, int aMoveToIndex)
    {
      int lIndex = aControls.IndexOf (aControl);
      if (lIndex == -1)
        throw new Exception (GetType().FullName+".Move() Control not found in collection");
      if (aMoveToIndex < 0 || aMoveToIndex > aControls.Count)
        throw new Exception (GetType().FullName+String.Format (
          ".Move() {0} move to index is not valid",
          aMoveToIndex));

      if (aMoveToIndex ==  aControls.Count)
      {
        aControls.RemoveAt (lIndex);
        aControls.Add (aControl);
      }
      else
      {
        aControls.RemoveAt (lIndex);
        if (aMoveToIndex > lIndex)
          aControls.Insert (aMoveToIndex-1, aControl);
        else
          aControls.Insert (aMoveToIndex, aControl);
      }
    }
    //------------------------------------
    public void Add (Control aControl)
    {
      // A child is inserted right after its parent's current child range, so it becomes the
      // frontmost of its siblings. The parent must already be in the list for its index to be
      // found.
      if (aControl.Parent != null)
      {
        Control  lParent         = aControl.Parent;
        int      lParentIndex    = _Controls.IndexOf (lParent);
        int      lEndChildIndex  = FindEndOfChildRange (lParent, lParentIndex);
        _Controls.Insert (lEndChildIndex+1, aControl);
      }
      else
        _Controls.Add (aControl);
    }
    //------------------------------------
    public void Remove (Control aControl)
    {
      _Controls.Remove (aControl);
    }
    //------------------------------------
    public void AddControls (Control aControl)
    {
      // Assigning Pool goes through the ZOrder.Pool setter, which takes the control out of any
      // previous pool and calls Add here. So each yielded control must implement IZOrder, and its
      // parent should already be placed.
      ControlIterator liter = new ControlIterator (aControl);
      while (liter.Next ()) ((IZOrder) liter.Current).ZOrder.Pool = this;
    }
    //------------------------------------
    public void AddControls (ControlCollection aControls)
    {
      foreach (Control lcontrol in aControls) AddControls (lcontrol);
    }
    //------------------------------------
    public void RemoveControls (Control aControl)
    {
      ControlIterator liter = new ControlIterator (aControl);
      while (liter.Next ()) ((IZOrder) liter.Current).ZOrder.Pool = null;
    }
    //------------------------------------
    public void RemoveControls (ControlCollection aControls)
    {
      foreach (Control lcontrol in aControls) RemoveControls (lcontrol);
    }
    //------------------------------------
    public void BringToFront (Control aControl)
    {
      int lControlIndex;
      int lParentIndex;
      ValidateControl (aControl, out lControlIndex, out lParentIndex);

      int lToIndex = FindLastSibling (aControl, lControlIndex);
      if (lToIndex != -1)
      {
        Control lToControl     = _Controls[lToIndex];
        int     lEndChildIndex = FindEndOfChildRange (lToControl, lToIndex);
        int     lEndIndex      = FindEndOfChildRange (aControl, lControlIndex);
        int     lCount         = lEndIndex - lControlIndex + 1;
        // Each pass moves the entry now at lControlIndex to the same target. After the previous
        // removal, that entry is the next item of the block, so the block keeps its order. For
        // example, moving A in [R, A, a1, B, b1]: A goes to the end, then a1 follows it, giving
        // [R, B, b1, A, a1].
        for (int li=0; li<lCount; li++)
          Move (_Controls, _Controls[lControlIndex], lEndChildIndex+1);
        ((IZOrder) aControl).ZOrder.TriggerChanged ();
      }
    }
    //------------------------------------
    public void BringToFront (ControlCollection aControls)
    {
      ControlCollection lControls = aControls.Clone ();
      // Sorting by current position and bringing the backmost control forward first lets each
      // later control land in front of the earlier ones.
      lControls.Sort (new ZOrderSorter ());

      for (int li=0; li<lControls.Count; li++)
        BringToFront (lControls[li]);
    }
    //------------------------------------
    public void BringToFront (params Control[] aControls)
    {
      ControlCollection lControls = new ControlCollection ();
      foreach (Control lcontrol in aControls) lControls.Add (lcontrol);
      BringToFront (lControls);
    }
    //------------------------------------
    public void BringForward (Control aControl)
    {
      int lControlIndex;
      int lParentIndex;
      ValidateControl (aControl, out lControlIndex, out lParentIndex);

      int lToIndex = FindNextSibling (aControl, lControlIndex);
      if (lToIndex != -1)
      {
        Control lToControl     = _Controls[lToIndex];
        int     lEndChildIndex = FindEndOfChildRange (lToControl, lToIndex);
        int     lEndIndex      = FindEndOfChildRange (aControl, lControlIndex);
        int     lCount         = lEndIndex - lControlIndex + 1;
        for (int li=0; li<lCount; li++)
          Move (_Controls, _Controls[lControlIndex], lEndChildIndex+1);
        ((IZOrder) aControl).ZOrder.TriggerChanged ();
      }
    }
    //------------------------------------
    public void BringForward (ControlCollection aControls)
    {
      ControlCollection lControls = aControls.Clone ();
      lControls.Sort (new ZOrderSorter ());

      // Works from the frontmost control down. With adjacent siblings A, B and next sibling C, B
      // passes C first and then A passes C, giving C, A, B. In ascending order, A would pass B and
      // then B would pass A again.
      for (int li=lControls.Count-1; li>-1; li--)
        BringForward (lControls[li]);
    }
    //------------------------------------
    public void BringForward (params Control[] aControls)
    {
      ControlCollection lControls = new ControlCollection ();
      foreach (Control lcontrol in aControls) lControls.Add (lcontrol);
      BringForward (lControls);
    }
    //------------------------------------
    public void MoveTo (Control aControl, int aNewIndex)
    {
      int lControlIndex;
      int lParentIndex;
      ValidateControl (aControl, out lControlIndex, out lParentIndex);

      if (aNewIndex < lControlIndex)
      {
        int lMoveRelativeTo = FindFirstSibling (aControl, lControlIndex);
        if (lMoveRelativeTo != -1 && aNewIndex >= lMoveRelativeTo)
        {
          // Snaps the target to the nearest sibling at or before aNewIndex by scanning backward
          // from aNewIndex itself. The block is then inserted before that sibling rather than
          // among its descendants.
          aNewIndex = FindPreviousSibling (aControl, aNewIndex+1);
          int lEndIndex = FindEndOfChildRange (aControl, lControlIndex);
          int lCount    = lEndIndex - lControlIndex + 1;

          for (int li=0; li<lCount; li++)
            Move (_Controls, _Controls[lControlIndex+li], aNewIndex+li);
          ((IZOrder) aControl).ZOrder.TriggerChanged ();
        }
      }
      else if (aNewIndex > lControlIndex)
      {
        int lMoveRelativeTo = FindLastSibling (aControl, lControlIndex);
        if (lMoveRelativeTo != -1 && aNewIndex <= lMoveRelativeTo)
        {
          int lEndIndex  = FindEndOfChildRange (aControl, lControlIndex);
          int lCount     = lEndIndex - lControlIndex + 1;
          int lEndChildIndex;

          // If the target lies inside the control's own range, the block is placed right after
          // itself, which leaves the list as it was while Changed still fires. Otherwise the block
          // goes after the child range of the entry at aNewIndex.
          if (aNewIndex <= lEndIndex)
            lEndChildIndex = lEndIndex;
          else
            lEndChildIndex = FindEndOfChildRange (_Controls[aNewIndex], aNewIndex);

          for (int li=0; li<lCount; li++)
            Move (_Controls, _Controls[lControlIndex], lEndChildIndex+1);
          ((IZOrder) aControl).ZOrder.TriggerChanged ();
        }
      }
    }
    //------------------------------------
    public void SendBackward (Control aControl)
    {
      int lControlIndex;
      int lParentIndex;
      ValidateControl (aControl, out lControlIndex, out lParentIndex);

      int lToIndex = FindPreviousSibling (aControl, lControlIndex);
      if (lToIndex != -1)
      {
        int lEndIndex  = FindEndOfChildRange (aControl, lControlIndex);
        int lCount     = lEndIndex - lControlIndex + 1;
        // The targets lie before the block, so no index shift applies. Item li goes to
        // lToIndex+li, which places the whole block in order just before the previous sibling.
        for (int li=0; li<lCount; li++)
          Move (_Controls, _Controls[lControlIndex+li], lToIndex+li);
        ((IZOrder) aControl).ZOrder.TriggerChanged ();
      }
    }
    //------------------------------------
    public void SendBackward (ControlCollection aControls)
    {
      ControlCollection lControls = aControls.Clone ();
      lControls.Sort (new ZOrderSorter ());

      for (int li=0; li<lControls.Count; li++)
        SendBackward (lControls[li]);
    }
    //------------------------------------
    public void SendBackward (params Control[] aControls)
    {
      ControlCollection lControls = new ControlCollection ();
      foreach (Control lcontrol in aControls) lControls.Add (lcontrol);
      SendBackward (lControls);
    }
    //------------------------------------
    public void SendToBack (Control aControl)
    {
      int lControlIndex;
      int lParentIndex;
      ValidateControl (aControl, out lControlIndex, out lParentIndex);

      // A control directly after its parent is already the backmost of its siblings, so nothing
      // moves and Changed is not fired.
      if (lControlIndex > lParentIndex+1)
      {
        int lEndIndex = FindEndOfChildRange (aControl, lControlIndex);
        int lCount    = lEndIndex - lControlIndex + 1;
        for (int li=0; li<lCount; li++)
          Move (_Controls, _Controls[lControlIndex+li], lParentIndex+1+li);
        ((IZOrder) aControl).ZOrder.TriggerChanged ();
      }
    }
    //------------------------------------
    public void SendToBack (ControlCollection aControls)
    {
      ControlCollection lControls = aControls.Clone ();
      lControls.Sort (new ZOrderSorter ());

      for (int li=lControls.Count-1; li>-1; li--)
        SendToBack (lControls[li]);
    }
    //------------------------------------
    public void SendToBack (params Control[] aControls)
    {
      ControlCollection lControls = new ControlCollection ();
      foreach (Control lcontrol in aControls) lControls.Add (lcontrol);
      SendToBack (lControls);
    }
    //------------------------------------
    public void SortByDeepCloneZOrder ()
    {
      // Reorders the list by stored DeepCloneValue instead of through moves, and fires no Changed
      // events.
      _Controls.Sort (new DeepCloneZOrderSorter ());
    }
    //------------------------------------
    public ControlCollection Controls
    {
      get {return (_Controls);}
    }
  }
  //---------------------------------------------------------------------------
}
