using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace quavono
{
    /// <summary>
    /// Shows drag images over the offscreen bitmap, keeping a stack of snapshots of the pixels each
    /// shown control covers, in the order the controls were shown.
    /// </summary>
    public class DragBlaster : Blaster
    {
        private SnapShotCollection _SnapShots;

        public DragBlaster(Bitmap aOffscreen,
                           BooleanStateCounter aLocked,
                           CacheMode aCacheMode)
            : base(aOffscreen,
                   aLocked,
                   aCacheMode)
        {
            _SnapShots = new SnapShotCollection();
        } //Constructor

        private SnapShot OffscreenToSnapShot(Control aControl,
                                             SnapShotCollection aSnapShots)
        {
            // The snapshot is taken before the control is painted, so it holds the pixels behind
            // the control.
            SnapShot lSnapShot = TakeSnapShot(aControl);
            aSnapShots.Add(lSnapShot);
            return lSnapShot;
        } //OffscreenToSnapShot

        /// <summary>
        /// Restore the check over picture to the offscreen
        /// memory.
        /// </summary>
        /// <param name="aControl"></param>
        /// <returns></returns>
        private SnapShot SnapShotToOffscreen(Control aControl, SnapShotCollection aSnapShots)
        {
            // If no snapshot is found, the Remove call receives null and nothing is restored.
            SnapShot lSnapShot = aSnapShots.Find(aControl);

            if (lSnapShot != null && lSnapShot.Bitmap != null)
            {
                RestoreSnapShot(lSnapShot);
            }

            aSnapShots.Remove(lSnapShot);
            return lSnapShot;
        } //SnapShotToOffscreen

        /// <summary>
        /// Restores snapshots from the top of the stack down to aControl's, so the pixels under
        /// aControl are clean again, and returns the controls that were above it, in their original
        /// order, for repainting.
        /// </summary>
        private ControlCollection PeelControls(Control aControl)
        {
            ControlCollection lControls = new ControlCollection();

            #region Comments
            //Find out if we need to
            //peel away controls that where previously switched in.
            #endregion

            int lIndex = _SnapShots.IndexOf(aControl);

            if (lIndex != -1)
            {
                // A clone is iterated because SnapShotToOffscreen removes entries from _SnapShots
                // while the loop runs.
                SnapShotCollection lClone = _SnapShots.Clone();

                // Restores happen in reverse order of capture; each snapshot holds what lay under
                // its control, including controls shown earlier.
                for (int i = lClone.Count - 1; i >= lIndex; i--)
                {
                    SnapShot lSnapShot = lClone[i];
                    SnapShotToOffscreen(lSnapShot.Control, _SnapShots);

                    // aControl itself is not returned, because the caller repaints it at its new
                    // bounds.
                    if (i > lIndex)
                    {
                        // Inserting at index 0 while walking downward keeps the original
                        // bottom-to-top order.
                        lControls.Insert(0, lSnapShot.Control);
                    } //if
                } //for
            } //if

            return lControls;
        } //PeelControls

        /// <summary>
        /// Re-shows the peeled controls, snapshotting before each paint so the stack is rebuilt in
        /// the same order, and grows aUnion to cover them.
        /// </summary>
        private void ApplyControls(ControlCollection aControls, ref Rectangle aUnion)
        {
            foreach (Control lControl in aControls)
            {
                OffscreenToSnapShot(lControl, _SnapShots);
                using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                {
                    InPlacePaintTube lTube = new InPlacePaintTube(lControl);
                    lTube.Paint(lGraphics);
                } //using

                // FormClipped bounds are used here, not the scrolled bounds used by the other
                // blasters.
                aUnion = Rectangle.Union(lControl.CalculatedBounds.FormClipped.AsRectangle, aUnion);
            } //foreach
        } //ApplyControls

        /// <summary>
        /// This method is used to repaint the control at a new location.
        /// </summary>
        /// <param name="aControl"></param>
        public void ShowControl(Control aControl)
        {
            if (!Locked)
            {
                if (aControl.Visible)
                {
                    Locked = true;
                    try
                    {
                        PaintLog.ShowControl(aControl);

                        // Peeling first means the new snapshot of aControl does not capture
                        // controls that are shown above it.
                        ControlCollection lControls = PeelControls(aControl);

                        OffscreenToSnapShot(aControl, _SnapShots);

                        using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                        {
                            InPlacePaintTube lTube = new InPlacePaintTube(aControl);
                            lTube.Paint(lGraphics);
                        }//using

                        //Apply the controls that were removed earlier

                        Rectangle lBlast = aControl.CalculatedBounds.FormClipped.AsRectangle;

                        ApplyControls(lControls, ref lBlast);

                        BlastOffscreenToForm(lBlast);
                    }
                    finally
                    {
                        Locked = false;
                    }
                } //if
            } //if
        } //ShowControl

        /// <summary>
        /// Unlike ShowControl, this method does not set Locked, so paints started by the tubes it
        /// calls are not blocked.
        /// </summary>
        public void MoveControl(Control aControl)
        {
            if (!Locked)
            {
                if (aControl.Visible)
                {
                    PaintLog.MoveControl(aControl);

                    SnapShot lSnapShot = _SnapShots.Find(aControl);

                    // A move requires an earlier ShowControl; a control that was never shown
                    // causes an exception here.
                    if (lSnapShot == null)
                    {
                        throw new Exception(this.GetType().FullName +
                          String.Format(".MoveControl(): Snapshot for {0} cannot be found.",
                                        aControl.GetType().Name));
                    } //if

                    // The old snapshot bounds are kept so the area the control left is included in
                    // the copy to the form.
                    Rectangle lBlast = lSnapShot.Bounds;

                    ControlCollection lControls = PeelControls(aControl);

                    lSnapShot = OffscreenToSnapShot(aControl, _SnapShots);

                    using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                    {
                        InPlacePaintTube lTube = new InPlacePaintTube(aControl);
                        lTube.Paint(lGraphics);
                    }//using

                    //Apply the controls that were removed earlier
                    ApplyControls(lControls, ref lBlast);

                    // For example, old bounds (0,0,40,40) and new bounds (20,0,40,40) give
                    // (0,0,60,40).
                    lBlast = Rectangle.Union(aControl.CalculatedBounds.FormClipped.AsRectangle, lBlast);
                    BlastOffscreenToForm(lBlast);
                } //if
            } //if
        } //MoveControl

        public void UpdateControl(Control aControl)
        {
            if (!Locked)
            {
                if (aControl.Visible)
                {
                    PaintLog.UpdateControl(aControl);

                    // No null check is made here; a control without a snapshot throws a
                    // NullReferenceException on the next line.
                    SnapShot lSnapShot = _SnapShots.Find(aControl);

                    Rectangle lBlast = lSnapShot.Bounds;

                    ControlCollection lControls = PeelControls(aControl);

                    using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                    {
                        //draw the old control area in the jig
                        JigPaintTube lTube = new JigPaintTube(aControl.Form.ControlOverlay);
                        // The jig is painted into the control's current area before the new
                        // snapshot, so the snapshot includes the overlay at that spot.
                        lTube.PaintJig(lGraphics, aControl.CalculatedBounds.FormClipped.AsRectangle);

                        lSnapShot = OffscreenToSnapShot(aControl, _SnapShots);

                        InPlacePaintTube lInPlaceTube = new InPlacePaintTube(aControl);
                        lInPlaceTube.Paint(lGraphics);
                    }//using

                    //Apply the controls that were removed earlier
                    ApplyControls(lControls, ref lBlast);

                    lBlast = Rectangle.Union(aControl.CalculatedBounds.FormClipped.AsRectangle, lBlast);
                    BlastOffscreenToForm(lBlast);
                } //if
            } //if
        } //UpdateControl

        /// <summary>
        /// When hiding a control there are two possibilitys. Either
        /// the visible control was the only control in the 
        /// drag system, and therefore the result will be that we
        /// simply restore what was behind that control. If there
        /// are controls in front of the control, we have to
        /// actually do the hide process by literally peeling
        /// the controls.
        /// </summary>
        /// <param name="aControl"></param>
        public void HideControl(Control aControl)
        {
            if (!Locked)
            {
                if (aControl.Visible)
                {
                    PaintLog.HideControl(aControl);

                    SnapShot lSnapShot = _SnapShots.Find(aControl);
                    ControlCollection lControls = PeelControls(aControl);

                    Rectangle lBlast;
                    // A control that was never shown has no snapshot; its current bounds are
                    // copied instead, and nothing is restored.
                    if (lSnapShot != null)
                    {
                        lBlast = lSnapShot.Bounds;
                    }
                    else
                    {
                        // Controls above the hidden one are painted again, but the hidden control
                        // is not, and its snapshot is gone after PeelControls.
                        lBlast = aControl.CalculatedBounds.FormClipped.AsRectangle;
                    } //if

                    //Apply the controls that were removed earlier
                    ApplyControls(lControls, ref lBlast);

                    BlastOffscreenToForm(lBlast);
                } //if
            } //if		
        } //HideControl

        /// <summary>
        /// This does the same as ShowControl and writes the same log entry.
        /// </summary>
        public void ShowDropSite(Control aControl)
        {
            if (!Locked)
            {
                if (aControl.Visible)
                {
                    Locked = true;
                    try
                    {
                        PaintLog.ShowControl(aControl);

                        ControlCollection lControls = PeelControls(aControl);

                        OffscreenToSnapShot(aControl, _SnapShots);

                        using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                        {
                            InPlacePaintTube lTube = new InPlacePaintTube(aControl);
                            lTube.Paint(lGraphics);
                        }//using

                        //Apply the controls that were removed earlier

                        Rectangle lBlast = aControl.CalculatedBounds.FormClipped.AsRectangle;

                        ApplyControls(lControls, ref lBlast);

                        BlastOffscreenToForm(lBlast);
                    }
                    finally
                    {
                        Locked = false;
                    }
                } //if
            } //if
        } //ShowDropSite

        public void HideDropSite(Control aControl)
        {
            if (!Locked)
            {
                if (aControl.Visible)
                {
                    PaintLog.HideControl(aControl);

                    SnapShot lSnapShot = _SnapShots.Find(aControl);
                    ControlCollection lControls = PeelControls(aControl);

                    Rectangle lBlast;
                    if (lSnapShot != null)
                    {
                        lBlast = lSnapShot.Bounds;
                    }
                    else
                    {
                        lBlast = aControl.CalculatedBounds.FormClipped.AsRectangle;
                    } //if

                    //Apply the controls that were removed earlier
                    ApplyControls(lControls, ref lBlast);

                    BlastOffscreenToForm(lBlast);
                } //if
            } //if
        } //HideDropSite

        /// <summary>
        /// Takes a snapshot of the form bounds of a control.
        /// </summary>
        /// <param name="aControl"></param>
        public SnapShot TakeSnapShot(Control aControl)
        {
            Rectangle lBlast = aControl.CalculatedBounds.FormClipped.AsRectangle;

            Bitmap lBitmap = null;

            // With a zero width or height, the snapshot holds a null bitmap, and later restores
            // skip it.
            if ((lBlast.Width > 0) && (lBlast.Height > 0))
            {
                // A premultiplied ARGB format is used; copying pixels back should reproduce them
                // unchanged.
                lBitmap = new Bitmap(lBlast.Width, lBlast.Height, PixelFormat.Format32bppPArgb);
                BlastOffscreenToBitmap(lBitmap, lBlast);
            } //if

            SnapShot lSnapShot = new SnapShot(lBitmap,
                                              lBlast,
                                              aControl);

            return lSnapShot;
        } //TakeSnapShot

        /// <summary>
        /// Restore the check over picture to the offscreen
        /// memory.
        /// </summary>
        /// <param name="aSnapShot"></param>
        public void RestoreSnapShot(SnapShot aSnapShot)
        {
            using (Graphics lGraphics = Graphics.FromImage(Offscreen))
            {
                // The whole bitmap is drawn at the snapshot's bounds; a null bitmap would throw,
                // so callers check it first.
                lGraphics.DrawImage(aSnapShot.Bitmap, aSnapShot.Bounds,
                  0, 0, aSnapShot.Bounds.Width, aSnapShot.Bounds.Height,
                  GraphicsUnit.Pixel);
            }//using		
        } //RestoreSnapShot
    } //DragBlaster
} //quavono
