/*
 * Paints the area exposed by scrolling into the offscreen bitmap and then copies it to the form,
 * or queues it while CacheMode is on. Paint takes the lock; InternalPaintChildren runs the scroll
 * paint for the given controls, a foreground pass for the pan's last control and, unless the
 * controls' parent belongs to a popup, the popup overlay jig, all limited to the exposed
 * rectangle.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace quavono
{
    public class ScrollBlaster : Blaster
    {
        public ScrollBlaster(Bitmap aOffscreen,
                             BooleanStateCounter aLocked,
                             CacheMode aCacheMode)
            : base(aOffscreen,
                   aLocked,
                   aCacheMode)
        {
        } //Constructor

        private Rectangle InternalPaintChildren(Rectangle aFormBounds, Pan aPan, ControlCollection aControls)
        {
            // aControls must hold at least one control with a parent; otherwise this line throws.
            Control lControl = aControls[0].Parent;

            // The exposed area is returned unchanged as the rectangle to copy.
            Rectangle lBlast = aFormBounds;

            using (Graphics lGraphics = Graphics.FromImage(Offscreen))
            {
                ScrollPaintTube lTube = new ScrollPaintTube();
                lTube.Paint(lGraphics, aPan, aControls);

                //painting the last control seems to have
                //fixed the backgrounding issues with the labels.
                Control lScrollingControl = aPan.Controls.Last;

                // The foreground pass uses the pan's last control and is limited to the exposed
                // area.
                ForegroundPaintTube lForegroundPaintTube = new ForegroundPaintTube(lScrollingControl);
                lForegroundPaintTube.PaintForeground(lGraphics, lBlast);

                // The popup overlay jig is painted only when the parent is not inside a popup.
                if (lControl.PopupParent == null)
                {
                    JigPaintTube lJigPaintTube = new JigPaintTube(Form.PopupOverlay);
                    lJigPaintTube.PaintJig(lGraphics, lBlast);
                } //if
            }//using

            return lBlast;
        } //InternalPaintChildren

        /// <summary>
        /// Draws the area exposed by scrolling and 
        /// updates the display.
        /// </summary>
        /// <param name="aExposedScrollArea"></param>
        /// <param name="aPan"></param>
        /// <param name="aControls"></param>
        public void Paint(Rectangle aExposedScrollArea,
                          Pan aPan,
                          ControlCollection aControls)
        {
            // While locked, the scroll paint is skipped and nothing is queued.
            if (!Locked)
            {
                Locked = true;
                try
                {
                    PaintLog.PaintChildren(aPan);

                    Rectangle lBlast = InternalPaintChildren(aExposedScrollArea,
                                                             aPan,
                                                             aControls);

                    // In cache mode the rectangle is queued instead of copied now.
                    if (CacheMode.On)
                    {
                        CacheMode.Add(lBlast);
                    }
                    else
                    {
                        BlastOffscreenToForm(lBlast);
                    } //if
                }// try
                finally
                {
                    Locked = false;
                } //try
            } // if
        } //Paint
    } //ScrollBlaster
} //quavono
