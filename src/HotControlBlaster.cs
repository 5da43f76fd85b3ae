using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace quavono
{
    /// <summary>
    /// Draws hover highlights by saving the pixels under a control or its hot lense, painting the
    /// jigs over them, and restoring the pixels when the control cools.
    /// </summary>
    public class HotControlBlaster : Blaster, IAfterFormPaint
    {
        private SnapShotCollection _SnapShots;

        public HotControlBlaster(Bitmap aOffscreen,
                                 BooleanStateCounter aLocked,
                                 CacheMode aCacheMode)
            : base(aOffscreen,
                   aLocked,
                   aCacheMode)
        {
            _SnapShots = new SnapShotCollection();
        } //Constructor

        protected virtual Rectangle InternalPaintHot(Graphics aGraphics, Control aHotControl)
        {
            // The snapshot must be taken before the jigs are painted, otherwise the cold state
            // could not be restored.
            Rectangle lBox = OffscreenToSnapShot(aHotControl);

            JigPaintTube lBackJigPaintTube = new JigPaintTube(Form.ControlOverlay);
            lBackJigPaintTube.PaintJig(aGraphics, lBox);

            #region Comments

            //Even though there are BackShadows, it's not necessary
            //to run the background for shadows. The reason is
            //that BackPaints are run at the end of control
            //paint strategies.

            #endregion

            lBackJigPaintTube = new JigPaintTube(Form.PopupOverlay);
            lBackJigPaintTube.PaintJig(aGraphics, lBox);

            return lBox;
        } //InternalPaintHot

        protected virtual Rectangle InternalPaintCold(Graphics aGraphics, Control aColdControl)
        {
            SnapShot lSnapShot = SnapShotToOffscreen(aColdControl);
            Rectangle lBox = lSnapShot.Bounds;

            // An invalid snapshot is not restored; the overlay jigs are repainted over the
            // control's current area instead.
            if (!lSnapShot.Valid)
            {
                lBox = aColdControl.CalculatedBounds.FormScrolledClipped.AsRectangle;

                using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                {

                    JigPaintTube lBackJigPaintTube = new JigPaintTube(Form.ControlOverlay);
                    // Painting goes through aGraphics; the lGraphics opened above is not used.
                    lBackJigPaintTube.PaintJig(aGraphics, lBox);

                    lBackJigPaintTube = new JigPaintTube(Form.PopupOverlay);
                    lBackJigPaintTube.PaintJig(aGraphics, lBox);
                }//using
            }//if

            return lBox;
        } //InternalPaintCold

        /// <summary>
        /// Uses the bounds of the hot lense when the control has one,
        /// otherwise the bounds of the control.
        /// </summary>
        protected Rectangle CalculateBlastRectangle(Control aControl)
        {
            // The hot lense, when present, defines the area that changes, and it may be larger
            // than the control.
            Rectangle lBox = aControl.CalculatedBounds.FormScrolledClipped.AsRectangle;

            if (aControl.HotLense != null)
            {
                lBox = aControl.HotLense.CalculatedBounds.FormScrolledClipped.AsRectangle;
            } //if

            return lBox;
        } //CalculateBlastRectangle

        protected Rectangle OffscreenToSnapShot(Control aControl)
        {
            Rectangle lBox = CalculateBlastRectangle(aControl);
            SnapShot lSnapShot = TakeSnapShot(aControl, lBox);

            // The jig sensor is switched on with both overlays for this box, and its state decides
            // whether the snapshot is still Valid when restored.
            lSnapShot.JigSensor.On(aControl.Form.ControlOverlay,
                                   aControl.Form.PopupOverlay,
                                   lBox);
            _SnapShots.Add(lSnapShot);
            return lBox;
        } //OffscreenToSnapShot

        protected Rectangle OffscreenToSnapShot(ControlCollection aControls)
        {
            // An empty collection is not handled; aControls[0] throws after the loop.
            Rectangle lBox = Rectangle.Empty;

            foreach (Control lControl in aControls)
            {
                Rectangle lControlBox = CalculateBlastRectangle(lControl);
                // Starting from Empty avoids a union with (0,0,0,0), which would stretch the box
                // to the origin.
                if (lBox == Rectangle.Empty)
                {
                    lBox = lControlBox;
                }
                else
                {
                    lBox = Rectangle.Union(lControlBox, lBox);
                } //if
            } //foreach

            // One snapshot keyed by the first control covers the whole group, so PaintCold for the
            // group must be called with the same first control.
            SnapShot lSnapShot = TakeSnapShot(aControls[0], lBox);

            lSnapShot.JigSensor.On(aControls[0].Form.ControlOverlay,
                                   aControls[0].Form.PopupOverlay,
                                   lBox);
            _SnapShots.Add(lSnapShot);
            return lBox;
        } //OffscreenToSnapShot

        /// <summary>
        /// Restore the hot cold picture to the offscreen memory.
        /// </summary>
        /// <param name="aControl"></param>
        /// <returns></returns>
        protected SnapShot SnapShotToOffscreen(Control aControl)
        {
            SnapShot lSnapShot = _SnapShots[aControl];

            if (lSnapShot == null)
            {
                throw new Exception(this.GetType().FullName +
                  String.Format(".SnapShotToOffscreen(): no snapshot found for {0}",
                                aControl.GetType().Name));
            } //if

            // The snapshot is removed before the restore, so a second cold paint for the same
            // control throws.
            _SnapShots.Remove(lSnapShot);

            if (lSnapShot.Valid)
            {
                RestoreSnapShot(lSnapShot);
            } //if

            return lSnapShot;
        } //SnapShotToOffscreen

        protected SnapShot TakeSnapShot(Control aControl, Rectangle aCopyRectangle)
        {
            Bitmap lBitmap = null;

            if (aCopyRectangle.Width > 0 && aCopyRectangle.Height > 0)
            {
                lBitmap = new Bitmap(aCopyRectangle.Width, aCopyRectangle.Height,
                                     PixelFormat.Format32bppPArgb);
                BlastOffscreenToBitmap(lBitmap, aCopyRectangle);

            } //if

            SnapShot lSnapShot = new SnapShot(lBitmap,
                                              aCopyRectangle,
                                              aControl);
            return lSnapShot;
        } //TakeSnapShot

        /// <summary>
        /// Restore to the offscreen memory.
        /// </summary>
        /// <param name="aSnapShot"></param>
        protected void RestoreSnapShot(SnapShot aSnapShot)
        {
            using (Graphics lGraphics = Graphics.FromImage(Offscreen))
            {
                lGraphics.DrawImage(aSnapShot.Bitmap, aSnapShot.Bounds,
                                    0, 0, aSnapShot.Bounds.Width, aSnapShot.Bounds.Height,
                                    GraphicsUnit.Pixel);
            }//using
        } //RestoreSnapShot

        /// <summary>
        /// Form paints overwrite the offscreen bitmap, so the hot control is snapshotted and
        /// painted again; only controls with a hot lense are repainted.
        /// </summary>
        protected virtual void AfterFormPaint()
        {
            #region Comment
            // The hot control has to be painted again after the offscreen
            // memory is filled with the graphical content.
            #endregion

            Control lHotControl = Form.ControlSystem.HotControlSelector.HotControl;
            if (lHotControl != null)
            {
                if (lHotControl.HotLense != null)
                {
                    using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                    {
                        InternalPaintHot(lGraphics, lHotControl);
                    } //using
                } //if
            } //if
        } //AfterFormPaint

        public virtual void PaintHot(Control aControl)
        {
            #region Comments
            //Determine if the last control selector has been
            //chosen to be actually painted into the form,
            //before attempting to do so.
            #endregion

            HotControlBlaster lHotControlBlaster = aControl.HotControlBlaster;
            // Each control names the blaster that owns its snapshots; calls are forwarded there,
            // so the snapshot is restored by the same blaster that took it.
            if(lHotControlBlaster != this)
            {
                lHotControlBlaster.PaintHot(aControl);
                return;
            } //if

            if (!Locked)
            {
                if (aControl.Visible)
                {
                    Locked = true;
                    try
                    {
                        PaintLog.PaintControl(aControl);
                        Rectangle lBlast;

                        using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                        {
                            lBlast = InternalPaintHot(lGraphics, aControl);
                        } //using

                        BlastOffscreenToForm(lBlast);
                    }
                    finally
                    {
                        Locked = false;
                    }
                } //if
            } //if
        } //PaintHot

        public virtual void PaintHot(ControlCollection aControls)
        {
            if (!Locked)
            {
                Locked = true;
                try
                {
                    foreach (Control lControl in aControls)
                    {
                        PaintLog.PaintControl(lControl);
                    }//foreach

                    Rectangle lBlast = OffscreenToSnapShot(aControls);

                    using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                    {

                        JigPaintTube lTube = new JigPaintTube(Form.ControlOverlay);
                        lTube.PaintJig(lGraphics, lBlast);

                        #region Comments

                        //Even though there are BackShadows, it's not necessary
                        //to run the background for shadows. The reason is
                        //that BackPaints are run at the end of control
                        //paint strategies.

                        #endregion

                        lTube = new JigPaintTube(Form.PopupOverlay);
                        lTube.PaintJig(lGraphics, lBlast);
                    } //using
                    BlastOffscreenToForm(lBlast);
                }
                finally
                {
                    Locked = false;
                }
            } //if
        }//PaintHot


        /// <summary>
        /// Restores the cold picture of the control to the offscreen
        /// bitmap and updates the display.
        /// </summary>
        public virtual void PaintCold(Control aControl)
        {
            #region Comments
            //Determine if the last control selector has been
            //chosen to be actually painted into the form,
            //before attempting to do so.
            #endregion

            HotControlBlaster lHotControlBlaster = aControl.HotControlBlaster;
            if (lHotControlBlaster != this)
            {
                lHotControlBlaster.PaintCold(aControl);
                return;
            } //if

            if (!Locked)
            {
                if (aControl.Visible)
                {
                    Locked = true;
                    try
                    {
                        PaintLog.PaintControl(aControl);

                        Rectangle lBlast;

                        using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                        {
                            lBlast = InternalPaintCold(lGraphics, aControl);
                        } //using

                        BlastOffscreenToForm(lBlast);
                    }
                    finally
                    {
                        Locked = false;
                    }
                } //if
            } //if
        } //PaintCold


        /// <summary>
        /// Restores the cold picture of the controls to the offscreen
        /// bitmap and updates the display.
        /// </summary>
        public virtual void PaintCold(ControlCollection aControls)
        {
            if (!Locked)
            {
                Locked = true;
                try
                {                                   
                    foreach (Control lControl in aControls)
                    {
                        PaintLog.PaintControl(lControl);
                    }//foreach

                    // The snapshot for a group is stored under the first control, matching
                    // PaintHot for the group.
                    SnapShot lSnapShot = SnapShotToOffscreen(aControls[0]);

                    Rectangle lBlast = lSnapShot.Bounds;

                    if (!lSnapShot.Valid)
                    {
                        using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                        {
                            JigPaintTube lBackJigPaintTube = new JigPaintTube(Form.ControlOverlay);
                            lBackJigPaintTube.PaintJig(lGraphics, lBlast);

                            lBackJigPaintTube = new JigPaintTube(Form.PopupOverlay);
                            lBackJigPaintTube.PaintJig(lGraphics, lBlast);
                        }//using
                    }//if

                    BlastOffscreenToForm(lBlast);
                }
                finally
                {
                    Locked = false;
                }
            } //if
        } //PaintCold

        /// <summary>
        /// Drops all snapshots without restoring them, so the hot pixels stay in the offscreen
        /// bitmap.
        /// </summary>
        public void Clear()
        {
            _SnapShots.Clear();
        } //Clear

        #region Interface IAfterPaint
        void IAfterFormPaint.AfterFormPaint()
        {
            AfterFormPaint();
        } //IAfterPaint.AfterPaint
        #endregion

    } //HotControlBlaster
} //quavono
