using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
    /// <summary>
    /// Repaints controls into the shared offscreen bitmap and copies the changed area to the form,
    /// or queues it while CacheMode is on.
    /// </summary>
    public class ControlBlaster : Blaster, IPaintControl
    {
        public ControlBlaster(Bitmap aOffscreen,
                              BooleanStateCounter aLocked,
                              CacheMode aCacheMode)
            : base(aOffscreen,
                   aLocked,
                   aCacheMode)
        {
        } //Constructor

        /// <summary>
        /// Paints one control in place, layered as background, control, foreground, then popup jig,
        /// and returns the form-space rectangle that changed.
        /// </summary>
        private Rectangle InternalPaintControl(Control aControl)
        {
            #region User Code
            // The scrolled and clipped form bounds limit every layer, so nothing outside the
            // visible part of the control is touched.
            Rectangle lBlast = aControl.CalculatedBounds.FormScrolledClipped.AsRectangle;

            using (Graphics graphics = Graphics.FromImage(Offscreen))
            {
                // The background is painted first, so pixels left from an earlier paint under
                // transparent parts of the control are covered.
                BackgroundPaintTube lBackgroundPaintTube = new BackgroundPaintTube(aControl);
                lBackgroundPaintTube.PaintBackground(graphics, lBlast);

                InPlacePaintTube lNewTube = new InPlacePaintTube(aControl);
                lNewTube.Paint(graphics);

                ForegroundPaintTube lForegroundPaintTube = new ForegroundPaintTube(aControl);
                lForegroundPaintTube.PaintForeground(graphics, lBlast);

                // Popups are skipped here because a control with a popup parent is already drawn
                // inside the popup layer, and only plain controls need the popup jig painted back
                // over them.
                if (aControl.PopupParent == null)
                {
                    JigPaintTube lJigPaintTube = new JigPaintTube(Form.PopupOverlay);
                    lJigPaintTube.PaintJig(graphics, lBlast);
                } //if
            }//using

            // The rectangle is returned even when CacheMode is on, so callers can either copy it
            // to the form or add it to the queued regions.
            return lBlast;
            #endregion
        } //InternalPaintControl

        /// <summary>
        /// The control will be painted to the offscreen bitmap in place.
        /// </summary>
        /// <param name="aControl"></param>
        protected void PaintControlToOffscreen(Control aControl)
        {
            // Only the control itself is painted, with no background, foreground or jig pass, so
            // callers must ensure the area under it is already correct.
            using (Graphics graphics = Graphics.FromImage(Offscreen))
            {
                InPlacePaintTube lNewTube = new InPlacePaintTube(aControl);
                lNewTube.Paint(graphics);
            }//using
        } //PaintControlToOffscreen

        /// <summary>
        /// Draws a control and updates the display.
        /// </summary>
        /// <param name="aControl"></param>
        public virtual void PaintControl(Control aControl)
        {
            // Locked is shared with the other blasters through the same BooleanStateCounter, so a
            // paint requested while another blaster is painting is dropped, not deferred.
            if (!Locked)
            {
                if (aControl.Visible)
                {
                    // The finally block resets Locked even when a paint tube throws, otherwise
                    // every later paint would be skipped.
                    Locked = true;
                    try
                    {
                        PaintLog.PaintControl(aControl);

                        Rectangle lBlast = InternalPaintControl(aControl);

                        // While batching, the rectangle is only recorded; the form is updated when
                        // the batch ends.
                        if (CacheMode.On)
                        {
                            CacheMode.Add(lBlast);
                        }
                        else
                        {
                            BlastOffscreenToForm(lBlast);
                        } //if
                    }
                    finally
                    {
                        Locked = false;
                    }
                } //if
            } //if
        } //PaintControl

        /// <summary>
        /// Draws a set  of controls and updates the display.
        /// </summary>
        /// <param name="aControls"></param>
        public void PaintControls(ControlCollection aControls)
        {
            // Invisible controls are not filtered here, unlike PaintControl, so every control in
            // the collection is painted.
            if (!Locked)
            {
                Locked = true;
                try
                {
                    // Start and End wrap the loop so all rectangles are queued and copied
                    // together; End is still reached if a paint throws.
                    CacheMode.Start();
                    try
                    {
                        foreach (Control lControl in aControls)
                        {
                            PaintLog.PaintControl(lControl);
                            Rectangle lRectangle = InternalPaintControl(lControl);
                            CacheMode.Add(lRectangle);
                        } //foreach
                    }
                    finally
                    {
                        CacheMode.End();
                    }
                }
                finally
                {
                    Locked = false;
                }
            } //if
        } //PaintControls

        /// <summary>
        /// Refresh the old area occupied by the control, and paint the control.
        /// We need to perform unions due to the fact that old control bounds
        /// may be bigger than the new region. If we do not refresh the union,
        /// we may leave garbage on parts of the old control.
        /// </summary>
        /// <param name="aControl"></param>
        /// <param name="aOldBounds"></param>
        public void RefreshControl(Control aControl, Rectangle aOldBounds)
        {
            // aOldBounds may be Rectangle.Empty, and then only the current bounds are copied to
            // the form.
            if (!Locked)
            {
                if (aControl.Visible)
                {
                    Locked = true;
                    try
                    {
                        PaintLog.RefreshControl(aControl, aOldBounds);

                        using (Graphics graphics = Graphics.FromImage(Offscreen))
                        {
                            #region Comments

                            //The BackgroundPaintTube has to know the actual control 
                            //belonging to the immediate parent to determine if the 
                            //offscreen background must be used or the actual visual properties
                            //of the parent background.

                            #endregion

                            BackgroundPaintTube lBackgroundPaintTube = new BackgroundPaintTube(aControl);
                            // The old bounds are cleared first, so parts of the old area that the
                            // control no longer covers get the parent background.
                            lBackgroundPaintTube.PaintBackground(graphics, aOldBounds);

                            #region Refresh foreground jig

                            ForegroundPaintTube lForegroundPaintTube = new ForegroundPaintTube(aControl);
                            lForegroundPaintTube.PaintForeground(graphics, aOldBounds);

                            if (aControl.PopupParent == null)
                            {
                                JigPaintTube lBackJigPaintTube = new JigPaintTube(Form.PopupOverlay);
                                lBackJigPaintTube.PaintJig(graphics, aOldBounds);
                            } //if

                            #endregion

                        } //using

                        //In place paint
                        //Remember to paint the offscreen area in place

                        Rectangle lBlast = InternalPaintControl(aControl);

                        // An empty rectangle means the control could not be
                        // painted in place; in that case the union rectangle
                        // is assumed to be the old bounds of the control.

                        if (lBlast == Rectangle.Empty)
                        {
                            // For example, old bounds (10,10,50,20) and new bounds (30,10,50,20)
                            // give a union of (10,10,70,20), which covers the uncovered left
                            // strip.
                            lBlast = aOldBounds;
                        }
                        else
                        {
                            if (aOldBounds != Rectangle.Empty)
                            { lBlast = Rectangle.Union(lBlast, aOldBounds); }
                        } //if

                        // This copies to the form even while CacheMode is on, unlike PaintControl
                        // and JigRefresh.
                        BlastOffscreenToForm(lBlast);
                    }//try
                    finally
                    {
                        Locked = false;
                    }//finally

                } //if
            } //if
        } //RefreshControl

        /// <summary>
        /// Will refresh only the areas covered by the overlays.
        /// </summary>
        /// <param name="aFormRectangle"></param>
        public void JigRefresh(Rectangle aFormRectangle)
        {
            // Only the overlay jigs are repainted; controls under the rectangle are assumed to be
            // correct already in the offscreen bitmap.
            if (!Locked)
            {
                Locked = true;
                try
                {
                    PaintLog.JigRefresh(aFormRectangle);

                    using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                    {
                        // The control overlay is painted before the popup overlay, so popup jigs
                        // always end up on top.
                        JigPaintTube lBackJigPaintTube = new JigPaintTube(Form.ControlOverlay);
                        lBackJigPaintTube.PaintJig(lGraphics, aFormRectangle);

                        #region Comments

                        //Even though there are JigShadows, it's not necessary
                        //to run the background for shadows. The reason is
                        //that JigPaints are run at the end of control
                        //paint strategies.

                        #endregion

                        lBackJigPaintTube = new JigPaintTube(Form.PopupOverlay);
                        lBackJigPaintTube.PaintJig(lGraphics, aFormRectangle);
                    } //using

                    if (CacheMode.On)
                    {
                        CacheMode.Add(aFormRectangle);
                    }
                    else
                    {
                        BlastOffscreenToForm(aFormRectangle);
                    } //if

                }
                finally
                {
                    Locked = false;
                } //finally

            } //if
        } //JigRefresh

        #region Interface IPaintControl
        void IPaintControl.PaintControl(Control aControl)
        {
            PaintControl(aControl);
        } //IPaintControl.PaintControl
        #endregion

    } //ControlBlaster

} //quavono
