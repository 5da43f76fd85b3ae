/*
 * Shows and hides popups by saving the offscreen pixels under a popup and its shadow before
 * painting it, then copying them back on hide. One snapshot per shown popup is kept in a
 * collection looked up by popup, so Show must come before Hide or Refresh for the same popup, or
 * SnapShotToOffscreen throws. When a snapshot is not valid at hide time, the area is repainted
 * from the control overlay jig, the background and the foreground instead of being restored. Each
 * public method throws on a null popup and otherwise does nothing while Locked is set.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace quavono
{
    public class PopupBlaster : Blaster
    {
        /// <summary>
        /// Entries are added by OffscreenToSnapShot and removed by SnapShotToOffscreen.
        /// </summary>
        private SnapShotCollection _SnapShots;

        public PopupBlaster(Bitmap aOffscreen,
                            BooleanStateCounter aLocked,
                            CacheMode aCacheMode)
            : base(aOffscreen,
                   aLocked,
                   aCacheMode)
        {
            _SnapShots = new SnapShotCollection();
        } //Constructor

        /// <summary>
        /// Covers the popup and its shadow. An empty shadow box is skipped because Rectangle.Union
        /// takes plain minimum and maximum edges, so union with (0,0,0,0) would stretch the box to
        /// the origin. Popup (100,50,80,40) with shadow (104,54,80,40) gives (100,50,84,44).
        /// </summary>
        private Rectangle CalculateBlastRectangle(Popup aPopup)
        {
            Rectangle lBox = aPopup.CalculatedBounds.FormScrolledClipped.AsRectangle;

            if (aPopup.Shadow != null)
            {
                Rectangle lShadowBox = aPopup.Shadow.CalculatedBounds.FormScrolledClipped.AsRectangle;

                if (lShadowBox != Rectangle.Empty)
                {
                    lBox = Rectangle.Union(lBox, lShadowBox);
                } //if
            } //if

            return lBox;
        } //CalculateBlastRectangle

        private Rectangle InternalHidePopup(Popup aPopup)
        {
            SnapShot lSnapShot = SnapShotToOffscreen(aPopup);
            // These are the bounds captured at show time, not the popup's current bounds.
            Rectangle lBlast = lSnapShot.Bounds;

            if (!lSnapShot.Valid)
            {
                using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                {
                    // The control overlay jig is drawn first, then the background, then the
                    // popup's foreground over it.
                    JigPaintTube lBackJigPaintTube = new JigPaintTube(Form.ControlSystem.ControlOverlay);
                    lBackJigPaintTube.PaintJig(lGraphics, lBlast);

                    Control lControl;
                    // The background pass is given the shadow when there is one, otherwise the
                    // popup itself.
                    if (aPopup.Shadow != null)
                    {
                        lControl = aPopup.Shadow;
                    }
                    else
                    {
                        lControl = aPopup;
                    } //if

                    BackgroundPaintTube lBackgroundPaintTube = new BackgroundPaintTube(lControl);
                    lBackgroundPaintTube.PaintBackground(lGraphics, lBlast);

                    ForegroundPaintTube lForegroundPaintTube = new ForegroundPaintTube(aPopup);
                    lForegroundPaintTube.PaintForeground(lGraphics, lBlast);
                }//using
            }//if

            return lBlast;
        } //InternalHidePopup

        private Rectangle InternalShowPopup(Popup aPopup)
        {
            // The snapshot is taken before painting so it holds the pixels under the popup.
            Rectangle lBox = OffscreenToSnapShot(aPopup);

            using (Graphics lGraphics = Graphics.FromImage(Offscreen))
            {
                // The shadow is painted before the popup, so the popup is drawn on top of it.
                if (aPopup.Shadow != null)
                {
                    InPlacePaintTube lShadowTube = new InPlacePaintTube(aPopup.Shadow);
                    lShadowTube.Paint(lGraphics);
                } //if

                InPlacePaintTube lNewTube = new InPlacePaintTube(aPopup);
                lNewTube.Paint(lGraphics);
            }//using

            return lBox;
        } //InternalShowPopup

        private Rectangle OffscreenToSnapShot(Popup aPopup)
        {
            Rectangle lBox = CalculateBlastRectangle(aPopup);
            SnapShot lSnapShot = TakeSnapShot(aPopup, lBox);
            lSnapShot.JigSensor.On(aPopup.Form.ControlOverlay,
                                   aPopup.Form.PopupOverlay,
                                   lBox);
            _SnapShots.Add(lSnapShot);
            // The returned box equals the snapshot bounds, so Show copies exactly the saved area
            // to the form.
            return lBox;
        } //OffscreenToSnapShot

        /// <summary>
        /// Restore the check over picture to the offscreen
        /// memory.
        /// </summary>
        /// <param name="aPopup"></param>
        /// <returns></returns>
        private SnapShot SnapShotToOffscreen(Popup aPopup)
        {
            SnapShot lSnapShot = _SnapShots[aPopup];
            if (lSnapShot == null)
            {
                throw new Exception(this.GetType().FullName +
                  String.Format(".SnapShotToOffscreen(): no snapshot found for {0}",
                                aPopup.GetType().Name));
            } //if

            // The entry is removed before restoring, so it is gone even if RestoreSnapShot throws.
            _SnapShots.Remove(lSnapShot);

            // Invalid snapshots are not copied back; InternalHidePopup repaints their area
            // instead.
            if (lSnapShot.Valid)
            {
                RestoreSnapShot(lSnapShot);
            } //if

            return lSnapShot;
        } //SnapShotToOffscreen

        private SnapShot TakeSnapShot(Popup aPopup, Rectangle aCopyRectangle)
        {
            Bitmap lBitmap = null;

            // A fully clipped popup yields zero width or height; the snapshot is then stored with
            // a null bitmap.
            if ((aCopyRectangle.Width > 0) && (aCopyRectangle.Height > 0))
            {
                lBitmap = new Bitmap(aCopyRectangle.Width, aCopyRectangle.Height,
                  PixelFormat.Format32bppPArgb);
                BlastOffscreenToBitmap(lBitmap, aCopyRectangle);
            } //if

            SnapShot lSnapShot = new SnapShot(lBitmap, aCopyRectangle, aPopup);

            return lSnapShot;
        } //TakeSnapShot

        /// <summary>
        /// Restore the check over picture to the offscreen
        /// memory.
        /// </summary>
        /// <param name="aSnapShot"></param>
        private void RestoreSnapShot(SnapShot aSnapShot)
        {
            using (Graphics lGraphics = Graphics.FromImage(Offscreen))
            {
                // The source rectangle (0,0,width,height) matches the bitmap size, so the pixels
                // return 1:1 to their saved place.
                lGraphics.DrawImage(aSnapShot.Bitmap, aSnapShot.Bounds,
                  0, 0, aSnapShot.Bounds.Width, aSnapShot.Bounds.Height,
                  GraphicsUnit.Pixel);
            }//using
        } //RestoreSnapShot

        /// <summary>
        /// Draws the popup screen and related jig screens,
        /// and updates the display.
        /// </summary>
        /// <param name="aPopup"></param>
        public void Show(Popup aPopup)
        {
            // The null check runs before the lock test, so a null popup throws even while locked.
            if (aPopup == null)
            {
                throw new Exception(this.GetType().FullName + ".Show(): aPopup is null.");
            } //if

            if (!Locked)
            {
                Locked = true;
                try
                {
                    PaintLog.ShowPopup(aPopup);

                    Rectangle lBlast = InternalShowPopup(aPopup);

                    BlastOffscreenToForm(lBlast);
                }
                finally
                {
                    Locked = false;
                }//finally
            } //if
        } //Show

        /// <summary>
        /// Restores the area behind the popup,
        /// and updates the display.
        /// </summary>
        /// <param name="aPopup"></param>
        public void Hide(Popup aPopup)
        {
            if (aPopup == null)
            {
                throw new Exception(this.GetType().FullName + ".Hide(): aPopup is null.");
            } //if

            if (!Locked)
            {
                Locked = true;
                try
                {
                    PaintLog.HidePopup(aPopup);

                    Rectangle lBlast = InternalHidePopup(aPopup);

                    BlastOffscreenToForm(lBlast);
                }
                finally
                {
                    Locked = false;
                }//finally
            } //if
        } //Hide

        /// <summary>
        /// Redraws a popup.
        /// </summary>
        /// <param name="aPopup"></param>
        public void Refresh(Popup aPopup)
        {
            if (aPopup == null)
            {
                throw new Exception(this.GetType().FullName + ".Refresh(): aPopup is null.");
            } //if

            if (!Locked)
            {
                Locked = true;
                try
                {
                    PaintLog.RefreshPopup(aPopup);

                    // Hiding first means the new snapshot captures the restored background rather
                    // than the old popup.
                    Rectangle lBlast1 = InternalHidePopup(aPopup);
                    Rectangle lBlast2 = InternalShowPopup(aPopup);

                    // Covers both the old and the new area. Old (100,50,84,44) and new
                    // (120,60,84,44) give (100,50,104,54).
                    Rectangle lBlast = Rectangle.Union(lBlast1, lBlast2);

                    BlastOffscreenToForm(lBlast);
                }
                finally
                {
                    Locked = false;
                }//finally

            } //if
        } //Refresh

        /// <summary>
        /// Returns the live collection, not a copy.
        /// </summary>
        public SnapShotCollection SnapShots
        {
            get { return _SnapShots; }
        } //SnapShots
    } //PopupBlaster
} //quavono
