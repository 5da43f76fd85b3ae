/*
 * Collects before-refresh listeners and copies the offscreen bitmap to the form. Refresh and
 * RefreshOffscreen paint the form overlays onto the offscreen bitmap, run the optional after-paint
 * hook, then notify each listener; Refresh then copies the result to the form. Each of the three
 * object-taking entry points does nothing while Locked is set, sets it for its duration and clears
 * it in a finally block. The parameterless and rectangle Blast overloads take no lock and, while
 * CacheMode is on, queue their rectangle instead of drawing.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace quavono
{
    /// <summary>
    /// Typed list over CollectionBase. Add does not reject duplicates, so a listener added twice is
    /// called twice per refresh.
    /// </summary>
    public class IBeforeRefreshFormCollection : CollectionBase
    {
        //indexer
        public IBeforeRefreshForm this[int aIndex]
        {
            // The indexer has no setter, so entries change only through Add and Remove.
            get { return (IBeforeRefreshForm)InnerList[aIndex]; }
        } //indexer

        #region batch command

        //add
        public void Add(IBeforeRefreshForm aIBeforeRefreshForm)
        {
            InnerList.Add(aIBeforeRefreshForm);
        } //add

        //remove
        public void Remove(IBeforeRefreshForm aIBeforeRefreshForm)
        {
            // ArrayList.Remove drops only the first matching entry and ignores a listener that is
            // not in the list.
            InnerList.Remove(aIBeforeRefreshForm);
        } //remove

        #endregion
    } //IBeforeRefreshFormCollection


    public class FormBlaster : Blaster
    {
        /// <summary>
        /// Supplies the overlays that PaintFormOverlays paints onto the offscreen bitmap.
        /// </summary>
        private FormOverlayHub _FormOverlayHub;
        private IBeforeRefreshFormCollection _IBeforeRefreshFormListeners;
        /// <summary>
        /// Optional hook, null until set through the property; it runs after the form overlays are
        /// painted.
        /// </summary>
        private IAfterFormPaint _IAfterFormPaint;

        public FormBlaster(Bitmap aOffscreen,
                           BooleanStateCounter aLocked,
                           CacheMode aCacheMode,
                           FormOverlayHub aFormOverlayHub)
            : base(aOffscreen,
                   aLocked,
                   aCacheMode)
        {
            _FormOverlayHub = aFormOverlayHub;
            _IBeforeRefreshFormListeners = new IBeforeRefreshFormCollection();
        } //Constructor

        public void Blast()
        {
            #region Comments
            //Blast to the form
            #endregion

            if (CacheMode.On)
            {
                // The whole client rectangle is queued and nothing is drawn now.
                CacheMode.Add(Form.ClientBounds.AsRectangle);

                return;
            } //if

            Rectangle lBounds = Form.ClientBounds.AsRectangle;

            // The source starts at the offscreen origin, while the destination sits at the client
            // bounds' location. With client bounds (4,20,300,200), the source (0,0,300,200) is
            // drawn into (4,20,300,200) at the same size, so no scaling occurs.
            Rectangle lSource1 = new Rectangle(Point.Empty, lBounds.Size);

            using (Graphics lGraphics = Form.CreateGraphics())
            {
                lGraphics.DrawImage(Offscreen,
                                    lBounds,
                                    lSource1,
                                    GraphicsUnit.Pixel);
            }//using
        } //Blast

        /// <summary>
        /// Unlike the parameterless overload, this uses the same rectangle as source and
        /// destination, so offscreen pixel (x,y) lands at form pixel (x,y) with no client offset.
        /// </summary>
        public void Blast(Rectangle aTargetBounds)
        {
            if (CacheMode.On)
            {
                CacheMode.Add(aTargetBounds);
                return;
            }
            else
            {
                using (Graphics lGraphics = Form.CreateGraphics())
                {
                    lGraphics.DrawImage(Offscreen,
                                        aTargetBounds,
                                        aTargetBounds,
                                        GraphicsUnit.Pixel);
                }//using
            } //if
        } //Blast

        private void BeforeRefreshForm()
        {
            // Listeners are called in the order they were added.
            foreach (IBeforeRefreshForm lBeforeRefreshForm in _IBeforeRefreshFormListeners)
            {
                lBeforeRefreshForm.BeforeRefreshForm();
            } //foreach
        } //BeforeRefreshForm

        private void PaintFormOverlays(Graphics aGraphics)
        {
            FormOverlayPaintTube lFormOverlayPaintTube = new FormOverlayPaintTube(_FormOverlayHub.Overlays);
            lFormOverlayPaintTube.Paint(aGraphics);

            if (_IAfterFormPaint != null)
            {
                _IAfterFormPaint.AfterFormPaint();
            } //if
        } //PaintFormOverlays

        /// <summary>
        /// Paints the form overlays offscreen and blasts offscreen content to the form.
        /// </summary>
        /// <param name="aCaller"></param>
        public void Refresh(object aCaller)
        {
            // When already locked the whole refresh is skipped silently, with nothing queued for
            // later.
            if (!Locked)
            {
                Locked = true;
                try
                {
                    PaintLog.RefreshForm(aCaller, Form);
                    
                    using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                    {
                        PaintFormOverlays(lGraphics);
                    }//

                    // Listeners run after the overlays are drawn offscreen but before the bitmap
                    // reaches the form.
                    BeforeRefreshForm();
                    Blast();
                }
                finally
                {
                    Locked = false;
                } //finally
            } //if
        } //Refresh

        /// <summary>
        /// Same as Refresh without the final copy; the changes appear only after a later Blast
        /// call.
        /// </summary>
        public void RefreshOffscreen(object aCaller)
        {
            if (!Locked)
            {
                Locked = true;
                try
                {
                    PaintLog.RefreshForm(aCaller, Form);

                    using (Graphics lGraphics = Graphics.FromImage(Offscreen))
                    {
                        PaintFormOverlays(lGraphics);
                    }//

                    BeforeRefreshForm();
                }
                finally
                {
                    Locked = false;
                } //finally
            } //if
        } //RefreshOffscreen

        public void Blast(object aCaller)
        {
            if (!Locked)
            {
                Locked = true;
                try
                {
                    PaintLog.BlastForm(aCaller, Form);
                    Blast();
                }
                finally
                {
                    Locked = false;
                }//finally
            } //if
        } //Blast

        public IBeforeRefreshFormCollection IBeforeRefreshFormListeners
        {
            get { return _IBeforeRefreshFormListeners; }               
        } //IBeforeRefreshFormListeners

        public IAfterFormPaint IAfterFormPaint
        {
            get { return _IAfterFormPaint; }
            set { _IAfterFormPaint = value; }
        } //IAfterFormPaint
    } //FormBlaster
} //quavono
