/*
 * Stores a captured bitmap together with its bounds and the control it was taken from. A validity
 * flag starts true only when a bitmap is supplied and turns false whenever the snapshot's
 * JigSensor reports a change. The collection finds snapshots by control with a linear search that
 * returns the first match.
 */
using System;
 using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;

namespace quavono
{
	// SnapShot
    public class SnapShot
    {
        private Bitmap _Bitmap;
        private Rectangle _Bounds;
        private Control _Control;
        private bool _Valid;
        private JigSensor _JigSensor;

        public SnapShot(Bitmap aBitmap, Rectangle aBounds, Control aControl)
        {
            _Bitmap = aBitmap;
            _Bounds = aBounds;
            _Control = aControl;

            if (_Bitmap == null)
            {
                _Valid = false;
            }
            else
            {
                _Valid = true;
            }

            _JigSensor = new JigSensor();
            // Any change the sensor reports clears Valid, and only the public setter can set it
            // back.
            _JigSensor.Changed += new JigSensorChangedDelegate(JigSensorChangedHandler);
        }

        private void JigSensorChangedHandler()
        {
            _Valid = false;
        }

        public Bitmap Bitmap
        {
            get { return _Bitmap; }
        }

        public Rectangle Bounds
        {
            get { return _Bounds; }
        }

        public Control Control
        {
            get { return _Control; }
        }

        public JigSensor JigSensor
        {
            get { return _JigSensor; }
        }

        public bool Valid
        {
            get { return _Valid; }
            set { _Valid = value; }
        }
    }

	// SnapShotCollection
	public class SnapShotCollection : System.Collections.CollectionBase
	{
        public void Add(SnapShot aSnapShot)
        {
            this.InnerList.Add(aSnapShot);
        }

        public void Remove(SnapShot aSnapShot)
        {
            this.InnerList.Remove(aSnapShot);
        }

        /// <summary>
        /// Removes only the first snapshot for the control, and does nothing when there is none.
        /// </summary>
        public void Remove(Control aControl)
        {
            SnapShot lSnapShot = this.Find(aControl);

           if (lSnapShot != null)
            {
                this.Remove(lSnapShot);
            }
        }

        public int IndexOf(Control aControl)
        {
            int lIndex = -1;
            int lStep = 0;

            // Example: with three snapshots and the control on the second, step 0 misses and
            // advances, then step 1 matches and ends the loop, returning 1. With no match the
            // result stays -1.
            while ((lIndex == -1) && (lStep < this.Count))
            {
                SnapShot lSnapShot = this[lStep];

                if (lSnapShot.Control == aControl)
                {
                    lIndex = lStep;
                }
                else
                {
                    lStep++;
                }
            }

            return lIndex;
        }

        public SnapShot Find(Control aControl)
        {
            int lIndex = this.IndexOf(aControl);

            if (lIndex != -1)
            {
                return this[lIndex];
            }

            return null;
        }

        public bool Contains(Control aControl)
        {
            return (this.Find(aControl) != null);
        }

        /// <summary>
        /// The new collection holds the same SnapShot objects, so a change to Valid made through
        /// either collection shows in both.
        /// </summary>
        public SnapShotCollection Clone()
        {
            SnapShot lSnapShot;
            SnapShotCollection lSnapShotCollection = new SnapShotCollection();

            foreach (SnapShot lTmpSnapShot in this)
            {
                lSnapShot = lTmpSnapShot;

                lSnapShotCollection.Add(lSnapShot);
            }

            return lSnapShotCollection;
        }

        public SnapShot this[int aIndex]
        {
            get { return (SnapShot)this.InnerList[aIndex]; }
        }

        /// <summary>
        /// Returns null for a control without a snapshot, as Find does.
        /// </summary>
        public SnapShot this[Control aControl]
        {
            get
            {
                SnapShot lSnapShot = this.Find(aControl);

                if (lSnapShot != null)
                {
                    return lSnapShot;
                }

                return null;
            }
        }
	}
}
