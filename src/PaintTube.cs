/*
 * Paints controls onto a Graphics by moving its origin to each control's scrolled bounds, clipping
 * to the part still inside the current clip, and recursing into children. In-place and children
 * tubes first replay the offsets and clips of a control's parent graph. Background and foreground
 * tubes find controls below or above a given control in its z-order pool that cross an area in
 * form coordinates, and repaint only those. The overlay, jig and scroll tubes start from an
 * overlay's bounds, a given clip or a pan. The Graphics state is saved before each change of clip
 * or transform and restored afterwards, except inside OffsetAndClip, whose callers do the saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace quavono
{
    public class PaintTube
    {
        /// <summary>
        /// Example: bounds (100, 50, 200, 100) scrolled by (0, 30) give an offset of (100, 20), and
        /// with clip bounds (0, 0, 250, 80) the clip becomes (100, 20, 150, 60). The clip bounds
        /// are read in the current transform, so for a child they are already relative to its
        /// parent.
        /// </summary>
        protected void CalculateOffsetAndClip(Graphics aGraphics, Control aControl, ref Point aOffset, ref Rectangle aClip)
        {
            Rectangle lBounds = aControl.Bounds.AsRectangle;
            Point lScrollPosition = aControl.Scroller.ScrollPosition;

            lBounds.Offset(-lScrollPosition.X, -lScrollPosition.Y);

            aOffset = lBounds.Location;

            Rectangle lClipBounds = Rectangle.Truncate(aGraphics.ClipBounds);

            aClip = Rectangle.Intersect(lClipBounds, lBounds);
        }

        protected virtual void PaintControl(Graphics aGraphics, Control aControl)
        {
            if (aControl.Visible)
            {
                Point lOffset = Point.Empty;
                Rectangle lClip = Rectangle.Empty;

                CalculateOffsetAndClip(aGraphics, aControl, ref lOffset, ref lClip);

                // An empty clip skips the control and all its children, since none of them could
                // show.
                if ((lClip.Width > 0) && (lClip.Height > 0))
                {
                    GraphicsState lGraphicsState = aGraphics.Save();

                    try
                    {
                        // The clip is replaced rather than combined, but lClip was already cut to
                        // the old clip bounds, so it can only shrink. It is set before the
                        // translation, so it stays in the parent's coordinates.
                        aGraphics.Clip = new Region(lClip);
                        aGraphics.TranslateTransform(lOffset.X, lOffset.Y);

                        aControl.Paint(aGraphics);

                        // Children come from IVisibleChildren when the control offers it,
                        // otherwise from IChildren. They are painted after the control, inside its
                        // clip and origin, so they draw over it.
                        if (aControl is IVisibleChildren)
                        {
                            PaintControls(aGraphics, ((IVisibleChildren)aControl).Controls);
                        }
                        else
                        {
                            if (aControl is IChildren)
                            {
                                PaintControls(aGraphics, ((IChildren)aControl).Children.Controls);
                            }
                        }
                    }
                    finally
                    {
                        aGraphics.Restore(lGraphicsState);
                    }
                }
            }
        }

        protected virtual void PaintControls(Graphics aGraphics, ControlCollection aControls)
        {
            // Index order is paint order, so later controls in the collection draw over earlier
            // ones.
            for (int i = 0; i < aControls.Count; i++)
            {
                Control lControl = aControls[i];

                if (lControl.Visible)
                {
                    PaintControl(aGraphics, lControl);
                }
            }
        }

        /// <summary>
        /// Uses the same offset and clip as CalculateOffsetAndClip but applies them straight to the
        /// Graphics, with no save and no empty check. Calls stack, so callers must save and restore
        /// the state around them.
        /// </summary>
        protected void OffsetAndClip(Graphics aGraphics, Control aControl)
        {
            Rectangle lBounds = aControl.Bounds.AsRectangle;
            Point lScrollPosition = aControl.Scroller.ScrollPosition;

            lBounds.Offset(-lScrollPosition.X, -lScrollPosition.Y);

            Rectangle lClipBounds = Rectangle.Truncate(aGraphics.ClipBounds);

            Rectangle lClip = Rectangle.Intersect(lClipBounds, lBounds);

            aGraphics.Clip = new Region(lClip);
            aGraphics.TranslateTransform(lBounds.X, lBounds.Y);
        }
    }

    public class InPlacePaintTube : PaintTube
    {
        private Control _Control;

        public InPlacePaintTube(Control aControl)
        {
            _Control = aControl;
        }

        protected void ParentOffsetAndClip(Graphics aGraphics, ControlCollection aParentGraph)
        {
            foreach (Control lControl in aParentGraph)
            {
                OffsetAndClip(aGraphics, lControl);
            }
        }

        public virtual void Paint(Graphics aGraphics)
        {
            GraphicsState lSaveHandle = aGraphics.Save();
  
            try
            {
                ControlCollection lParentGraph = _Control.GetParentGraph();

                // Each parent's bounds are read in the space left by the parents before it, so the
                // order of the parent graph decides where the control's origin and clip end up.
                ParentOffsetAndClip(aGraphics, lParentGraph);
                PaintControl(aGraphics, _Control);
            }
            finally
            {
                aGraphics.Restore(lSaveHandle);
            }
        }
    }

    public class BackgroundPaintTube : InPlacePaintTube
    {
        private Control _Control;

        public BackgroundPaintTube(Control aControl)
            : base(aControl)
        {
            _Control = aControl;
        }

        /// <summary>
        /// Unlike the base, this does not skip controls with an empty clip, and it applies
        /// OffsetAndClip directly instead of the separate calculate step.
        /// </summary>
        protected override void PaintControl(Graphics aGraphics, Control aControl)
        {
            if (aControl.Visible)
            {
                GraphicsState lGraphicsState = aGraphics.Save();

                try
                {
                    OffsetAndClip(aGraphics, aControl);

                    aControl.Paint(aGraphics);

                    if (aControl is IVisibleChildren)
                    {
                        PaintControls(aGraphics, ((IVisibleChildren) aControl).Controls);
                    }
                    else
                    {
                        if (aControl is IChildren)
                        {
                            PaintControls(aGraphics, ((IChildren) aControl).Children.Controls);
                        }
                    }
                }
                finally
                {
                    aGraphics.Restore(lGraphicsState);
                }
            }
        }

        protected override void PaintControls(Graphics aGraphics, ControlCollection aControls)
        {
            for (int i = 0; i < aControls.Count; i++)
            {
                Control lControl = aControls[i];

                // Only children below this tube's control in z-order are painted; visibility is
                // checked in PaintControl.
                if (lControl.ZOrder.Value < _Control.ZOrder.Value)
                {
                    PaintControl(aGraphics, lControl);
                }
            }
        }

        /// <summary>
        /// Adds each parent's scrolled location, then the control's own, to the transform without
        /// touching the clip, which PaintControlClipped has already set in form coordinates.
        /// </summary>
        private void Offset(Graphics aGraphics, Control aControl)
        {
            ControlCollection lParentGraph = aControl.GetParentGraph();

            foreach (Control lControl in lParentGraph)
            {
                TranslateTransform(aGraphics, lControl);
            }
            TranslateTransform(aGraphics, aControl);
        }

        private void TranslateTransform(Graphics aGraphics, Control aControl)
        {
            Point lLocation = aControl.Bounds.Location;
 
            Point lScrollPosition = aControl.Scroller.ScrollPosition;

            lLocation.Offset(-lScrollPosition.X, -lScrollPosition.Y);

            aGraphics.TranslateTransform(lLocation.X, lLocation.Y);
        }

        private void PaintControlClipped(Graphics aGraphics, 
                                         Control aControl, 
                                         Rectangle aFormScrolledBounds)
        {
            if (aControl.Visible)
            {
                GraphicsState lGraphicsState = aGraphics.Save();

                try
                {
                    // The clip is worked out in form coordinates and set before the transform, so
                    // it stays in place on the form once the control's offsets are applied.
                    Rectangle lBounds = aControl.CalculatedBounds.FormScrolledClipped.AsRectangle;
                    Rectangle lClip = Rectangle.Intersect(lBounds, aFormScrolledBounds);

                    aGraphics.Clip = new Region(lClip);

                    aControl.GetParentGraph();

                    Offset(aGraphics, aControl);

                    // Only the control itself is painted here, not its children.
                    aControl.Paint(aGraphics);
                }
                finally
                {
                    aGraphics.Restore(lGraphicsState);
                }
            }
        }

        private bool ContainsAnyParent(ControlCollection aOverlaps, Control aControl)
        {
            ControlCollection lControlCollection = aControl.GetParentGraph();

            bool lIsParent = false;

            for (int i = 0; (!lIsParent && (i < aOverlaps.Count)); i++)
            {
                Control lControl = aOverlaps[i];

                lIsParent = lControlCollection.Contains(lControl);
            }

            return lIsParent;
        }

        private ControlCollection FindOverlaps(Control aControl, Rectangle aFormScrolledBounds)
        {
            ControlCollection lControlCollection = new ControlCollection();
            ZOrderPool lZOrderPool = aControl.ZOrder.Pool;
            int lControlsZOrder = aControl.ZOrder.Value;

            // Scans pool entries from 0 up to the control's own z-order value, treating pool
            // positions as z-order, so only controls beneath it are taken. A control at z-order 3
            // checks entries 0, 1 and 2.
            for (int i = 0; (i < lControlsZOrder); i++)
            {
                Control lControl = lZOrderPool.Controls[i];

                if (lControl.Visible)
                {
                    FormScrolledClippedBounds lLRTB = lControl.CalculatedBounds.FormScrolledClipped;
                    Rectangle lBounds = lLRTB.AsRectangle;

                    if (lBounds.IntersectsWith(aFormScrolledBounds))
                    {
                        lControlCollection.Add(lControl);
                    }
                }
            }

            return lControlCollection;
        }

        public void PaintBackground(Graphics aGraphics, Rectangle aFormScrolledBounds)
        {
            ControlCollection lOverlaps = FindOverlaps(_Control, aFormScrolledBounds);

            // Overlaps are painted from the bottom of the pool up, so higher ones land on top.
            foreach (Control lControl in lOverlaps)
            {
                PaintControlClipped(aGraphics, lControl, aFormScrolledBounds);
            }
        }
    }


    public class ChildrenPaintTube : PaintTube
    {
        private Control _ParentControl;
        private ControlCollection _Controls;

        public ChildrenPaintTube(Control aParentControl, ControlCollection aControls)
        {
            _ParentControl = aParentControl;
            _Controls = aControls;
        }

        protected void ParentOffsetAndClip(Graphics aGraphics, ControlCollection aParentGraph)
        {
            foreach (Control lControl in aParentGraph)
            {
                OffsetAndClip(aGraphics, lControl);
            }
        }

        public void Paint(Graphics aGraphics)
        {
            GraphicsState lSaveHandle = aGraphics.Save();

            try
            {
                // Needs at least one control, and uses the first control's parents for all of
                // them, so the collection is expected to share one parent graph.
                Control lFirstControl = _Controls[0];
                ControlCollection lParentGraph = lFirstControl.GetParentGraph();

                ParentOffsetAndClip(aGraphics, lParentGraph);

                foreach (Control lControl in _Controls)
                {
                    PaintControl(aGraphics, lControl);
                }
            }
            finally
            {
                aGraphics.Restore(lSaveHandle);
            }
        }
    }

    public class ForegroundPaintTube : InPlacePaintTube
    {
        private Control _ColdControl;

        public ForegroundPaintTube(Control aColdControl)
            : base(aColdControl)
        {
            _ColdControl = aColdControl;
        }

        private void PaintControlNonClipped(Graphics aGraphics, 
                                            Control aControl, 
                                            Rectangle aFormScrolledBounds)
        {
            if (aControl.Visible)
            {
                GraphicsState lGraphicsState = aGraphics.Save();

                try
                {
                    Rectangle lClipShedGraphics = aFormScrolledBounds;
                    Rectangle lScrolledBounds = aControl.CalculatedBounds.FormScrolledClipped.AsRectangle;

                    Rectangle lClip = Rectangle.Intersect(lScrolledBounds, lClipShedGraphics);

                    // The clip is set in form coordinates before the offsets are applied, as in
                    // PaintControlClipped; each OffsetAndClip below narrows it further.
                    aGraphics.Clip = new Region(lClip);

                    ControlCollection lParentGraph = aControl.GetParentGraph();

                    ParentOffsetAndClip(aGraphics, lParentGraph);
                    OffsetAndClip(aGraphics, aControl);

                    aControl.Paint(aGraphics);

                    if (aControl is IVisibleChildren)
                    {
                        PaintControls(aGraphics, ((IVisibleChildren)aControl).Controls);
                    }
                    else
                    {
                        if (aControl is IChildren)
                        {
                            PaintControls(aGraphics, ((IChildren)aControl).Children.Controls);
                        }
                    }
                }
                finally
                {
                    aGraphics.Restore(lGraphicsState);
                }
            }
        }

        private bool ContainsAnyParent(ControlCollection aOverlaps, Control aControl)
        {
            ControlCollection lControlCollection = aControl.GetParentGraph();

            bool lIsParent = false;

            // Stops at the first collected control found in the control's parent graph.
            for (int i = 0; (!lIsParent && (i < aOverlaps.Count)); i++)
            {
                Control lControl = aOverlaps[i];

                lIsParent = lControlCollection.Contains(lControl);
            }

            return lIsParent;
        }

        private ControlCollection FindOverlaps(Control aColdControl, Rectangle aFormScrolledBounds)
        {
            ControlCollection lControlCollection = new ControlCollection();
            ZOrderPool lZOrderPool = aColdControl.ZOrder.Pool;
            int lColdControlZOrder = aColdControl.ZOrder.Value;

            // The cold control is added only so that ContainsAnyParent skips its descendants; it
            // is removed again before returning.
            lControlCollection.Add(aColdControl);

            // Only entries above the cold control are scanned; with the cold control at 2 in a
            // pool of 5, that is entries 3 and 4. A visible control that intersects the area is
            // skipped when its parent graph holds a control already collected. Each collected
            // control is painted together with its children by PaintControlNonClipped.
            for (int i = (lColdControlZOrder + 1); (i < (lZOrderPool.Controls.Count)); i++)
            {
                Control lControl = lZOrderPool.Controls[i];

                if (lControl.Visible)
                {
                    FormScrolledClippedBounds lLRTB = lControl.CalculatedBounds.FormScrolledClipped;
                    Rectangle lBounds = lLRTB.AsRectangle;

                    if (lBounds.IntersectsWith(aFormScrolledBounds) && (!ContainsAnyParent(lControlCollection, lControl)))
                    {
                        lControlCollection.Add(lControl);
                    }
                }
            }

            lControlCollection.Remove(aColdControl);

            return lControlCollection;
        }

        public void PaintForeground(Graphics aGraphics, Rectangle aFormScrolledBounds)
        {
            ControlCollection lOverlaps = FindOverlaps(_ColdControl, aFormScrolledBounds);

            foreach (Control lControl in lOverlaps)
            {
                // Painted from the lowest z-order up, so later overlaps draw over earlier ones.
                PaintControlNonClipped(aGraphics, lControl, aFormScrolledBounds);
            }
        }
    }

    /// <summary>
    /// Paints form-level overlays with their children, each clipped to its own bounds, whose
    /// location is also the origin the overlay is drawn from.
    /// </summary>
    public class FormOverlayPaintTube : PaintTube
    {
        private ControlCollection _Overlays;

        public FormOverlayPaintTube(ControlCollection aOverlays)
        {
            _Overlays = aOverlays;
        }

        public void Paint(Graphics aGraphics)
        {
            GraphicsState lGraphicsState = aGraphics.Save();

            try
            {
                for (int i = 0; (i < _Overlays.Count); i++)
                {
                    // Every entry must be a FormOverlay, or the cast throws.
                    FormOverlay lOverlay = (FormOverlay)_Overlays[i];

                    if (lOverlay.Visible)
                    {
                        // If a paint throws, this inner state is not restored here. The outer
                        // Restore in finally still returns the Graphics to its state before the
                        // loop, because restoring a saved state also drops the states saved after
                        // it.
                        GraphicsState lOverlayState = aGraphics.Save();

                        // This replaces any clip the caller set, and is applied before the
                        // translation, so the overlay's bounds are taken in the caller's
                        // coordinates.
                        aGraphics.Clip = new Region(lOverlay.Bounds.AsRectangle);
                        aGraphics.TranslateTransform(lOverlay.Bounds.AsRectangle.X, lOverlay.Bounds.AsRectangle.Y);

                        lOverlay.Paint(aGraphics);
                        
                        // Children go through the base PaintControl, so their bounds are read
                        // relative to the overlay's origin.
                        PaintControls(aGraphics, lOverlay.Controls);

                        aGraphics.Restore(lOverlayState);
                    }
                }
            }
            finally
            {
                aGraphics.Restore(lGraphicsState);
            }
        }
    }

    public class JigPaintTube : InPlacePaintTube
    {
        private FormOverlay _FormOverlay;

        public JigPaintTube(FormOverlay aFormOverlay)
            : base(aFormOverlay)
        {
            _FormOverlay = aFormOverlay;
        }

        public void PaintJig(Graphics aGraphics, Rectangle aClipBounds)
        {
            GraphicsState lGraphicsState = aGraphics.Save();

            try
            {
                // The given clip replaces any existing clip. PaintControl then narrows it to the
                // overlay's scrolled bounds and moves the origin there, without replaying parent
                // offsets as InPlacePaintTube.Paint does.
                aGraphics.Clip = new Region(aClipBounds);

                PaintControl(aGraphics, _FormOverlay);
            }
            finally
            {
                aGraphics.Restore(lGraphicsState);
            }
        }
    }

    public class ScrollPaintTube : PaintTube
    {
        /// <summary>
        /// Same as the base PaintControl, except that children are not painted.
        /// </summary>
        protected override void PaintControl(Graphics aGraphics, Control aControl)
        {
            if (aControl.Visible)
            {
                Point lOffset = Point.Empty;
                Rectangle lClip = Rectangle.Empty;

                CalculateOffsetAndClip(aGraphics, aControl, ref lOffset, ref lClip);

                if ((lClip.Width > 0) && (lClip.Height > 0))
                {
                    GraphicsState lGraphicsState = aGraphics.Save();

                    try
                    {
                        aGraphics.Clip = new Region(lClip);
                        aGraphics.TranslateTransform(lOffset.X, lOffset.Y);

                        aControl.Paint(aGraphics);
                    }
                    finally
                    {
                        aGraphics.Restore(lGraphicsState);
                    }
                }
            }
        }

        public void Paint(Graphics aGraphics, Pan aPan, ControlCollection aControls)
        {
            GraphicsState lGraphicsState = aGraphics.Save();
            // The pan's form bounds both clip the drawing and become the origin, so the controls'
            // bounds are read relative to the pan.
            Rectangle lClip = aPan.CalculatedBounds.Form.AsRectangle;

            aGraphics.Clip = new Region(lClip);
            aGraphics.TranslateTransform(lClip.X, lClip.Y);

            try
            {
                PaintControls(aGraphics, aControls);
            }
            finally
            {
                aGraphics.Restore(lGraphicsState);
            }
        }
    }
}
