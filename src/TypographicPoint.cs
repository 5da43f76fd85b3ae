using System;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace quavono
{
    // ******************************************************************************
    // TypographicPoint

    /// <summary>
    /// Represents a measurement in typographic points.
    /// </summary>
    [Serializable]
    public class TypographicPoint : NativeMeasurement, ISerializable
    {

        // ==============================================================================
        // Constants

        /// <summary>
        /// The internal rate of expansion.
        /// </summary>
        /// <remarks>
        /// All measurements are expressed internally as an Int32. Multiplying a real
        /// number by this value preserves the fractional portion of the number.
        /// </remarks>
        public const int Multiplier = 100;

        /// <summary>
        /// The precision used when this object creates a formatted string.
        /// </summary>
        public const int Precision = 2;

        /// <summary>
        /// The increment used when one of this class's Increment() or Decrement()
        /// methods are called during design time.
        /// </summary>
        public const int PointIncrement = 25;



        // ==============================================================================
        // Fields

        private int _Points;
        /// <summary>
        /// Used only by the printer-pixel conversions; it is not included in GetObjectData.
        /// </summary>
        private int _PrinterPixelsPerInch;
        /// <summary>
        /// Also not serialized. A deserialized instance always starts with false, so it shows the
        /// ".00" decimals.
        /// </summary>
        private bool _HideZeroDecimals;



        // ==============================================================================
        // Creators

        /// <summary>
        /// Initializes a new instance of the Point class.
        /// </summary>
        public TypographicPoint()
        {
            _HideZeroDecimals = false;
        }

        /// <summary>
        /// Initializes a new instance of the Point class.
        /// </summary>
        /// <param name="aFormattedValue">
        /// A measurement expressed as a string in typographic points.
        /// </param>
        public TypographicPoint(string aFormattedValue)
        {
            // The flag keeps its default of false here.
            FromFormattedString(aFormattedValue);
        }

        /// <summary>
        /// Initializes a new instance of the Point class.
        /// </summary>
        /// <param name="aPoints">
        /// A measurement expressed in typographic points.
        /// </param>
        public TypographicPoint(double aPoints)
        {
            _HideZeroDecimals = false;
            // Goes through the InPoints setter, so the value is scaled to hundredths and rounded:
            // 10.5 becomes 1050.
            InPoints = aPoints;
        }

        /// <summary>
        /// Initializes a new instance of the Point class.
        /// </summary>
        /// <param name="aPoints">
        /// A measurement expressed in typographic points.
        /// </param>
        public TypographicPoint(double aPoints, bool aHideZeroDecimals)
        {
            // The order does not matter, because the InPoints setter never reads the flag.
            InPoints = aPoints;
            _HideZeroDecimals = aHideZeroDecimals;
        }



        // ==============================================================================
        // Methods

        //       *** Overrides ***

        /// <summary>
        /// Assigns a value to this object for a measurement expressed as a string in typographic
        /// points.
        /// </summary>
        public override void FromFormattedString(string aFormattedValue)
        {
            // The parsed value passes through the InPoints setter, so digits beyond two decimals
            // are rounded away.
            InPoints = TypographicPointConverter.StringToValue(aFormattedValue);
        }

        /// <summary>
        /// Returns a string representation of this object's value in typographic points.
        /// Trailing ".00" decimals are removed when <see cref="HideZeroDecimals" /> is set
        /// to true.
        /// </summary>
        public override string ToFormattedString()
        {
            string aResult = TypographicPointConverter.ValueToString(InPoints);
            // Only an exact ".00" suffix is removed. "12.00" becomes "12", while "12.50" is left
            // as it is.
            if (_HideZeroDecimals && aResult.EndsWith(".00"))
            {
                aResult = aResult.Substring(0, aResult.Length - 3);
            }
            return aResult;
        }

        /// <summary>
        /// Returns a string representation of this object's value in typographic points.
        /// Trailing ".00" decimals are removed when <see cref="HideZeroDecimals" /> is set
        /// to true.
        /// </summary>
        public override string ToString()
        {
            return ToFormattedString();
        }

        /// <summary>
        /// Returns true if this object's value is nonZero.
        /// </summary>
        public override bool IsNotZero()
        {
            return _Points != 0;
        }

        /// <summary>
        /// Returns true if this object's value is zero.
        /// </summary>
        public override bool IsZero()
        {
            return _Points == 0;
        }

        /// <summary>
        /// Sets this object's value to zero.
        /// </summary>
        public override void Clear()
        {
            _Points = 0;
        }

        /// <summary>
        /// Returns a NativeMeasurement object that is a copy of this object.
        /// </summary>
        public override NativeMeasurement Clone()
        {
            TypographicPoint aCopy = new TypographicPoint();
            // Copied field by field so the raw hundredths carry over exactly, without a round trip
            // through InPoints.
            aCopy._Points = _Points;
            aCopy._HideZeroDecimals = _HideZeroDecimals;
            aCopy._PrinterPixelsPerInch = _PrinterPixelsPerInch;
            return aCopy;
        }

        /// <summary>
        /// Interprets the passed object as a TypographicPoint and returns whether this object's value
        /// is </<)/><(/> to the passed object's value.
        /// </summary>
        public override int CompareTo(object aObject)
        {
            if (!(aObject is TypographicPoint))
            {
                throw new System.Exception(GetType().FullName 
                    + string.Format(".CompareTo(): {0} is not a TypographicPoint.", aObject.GetType().Name));
            }
            TypographicPoint aNativeMeasurement = (TypographicPoint)aObject;
            // Compares hundredths of a point; the resolution and the display flag are ignored.
            return _Points.CompareTo(aNativeMeasurement._Points);
        }

        /// <summary>
        /// Decrements the value of this object by <see cref="TypographicPoint.PointIncrement" />.
        /// </summary>
        public override void Decrement()
        {
            // PointIncrement is in hundredths, so each step is 0.25 pt. There is no lower bound.
            _Points -= PointIncrement;
        }

        /// <summary>
        /// Interprets the passed object as a TypographicPoint and returns whether this object's
        /// value is the same.
        /// </summary>
        public override bool Equals(NativeMeasurement aNativeMeasurement)
        {
            if (!(aNativeMeasurement is TypographicPoint))
            {
                throw new System.Exception(GetType().FullName 
                    + string.Format(".Equals(): {0} is not a Point.", aNativeMeasurement.GetType().Name));
            }
            TypographicPoint aPoint = (TypographicPoint)aNativeMeasurement;
            // Compares hundredths only; the display flag and the resolution do not affect
            // equality.
            return aPoint._Points == _Points;
        }

        /// <summary>
        /// Increments the value of this object by <see cref="TypographicPoint.PointIncrement" />.
        /// </summary>
        public override void Increment()
        {
            _Points += PointIncrement; 
        }

        /// <summary>
        /// Multiplies this object's value by the passed zoom percentage and divides
        /// the result by 100. The result is rounded to the nearest whole number and assigned
        /// to this object's internal value.
        /// </summary>
        public override void Scale(int aZoomPercentage)
        {
            // Works on hundredths. 12.50 pt (1250) at 150% gives 1875, which is 18.75 pt. Exact
            // halves round to even.
            _Points = (int)Math.Round(_Points * (aZoomPercentage / 100f), 0);
        }



        //       *** Member functions ***

        /// <summary>
        /// Returns or sets whether trailing zero decimals are removed when formatting
        /// a string.
        /// </summary>
        public bool HideZeroDecimals
        {
            get
            {
                return _HideZeroDecimals;
            }

            set
            {
                _HideZeroDecimals = value;
            }
        }



        //      *** Overrides ***

        /// <summary>
        /// Returns this object's value in typographic points.
        /// </summary>
        public override double InPoints
        {
            get
            {
                // Cast to double before dividing. Otherwise, an int is returned.
                return Math.Round(_Points / (double)Multiplier, Precision);
            }

            set
            {
                // Stores hundredths of a point. For example, 0.125 becomes 12.5, which rounds to
                // 12 under the default to-even rule.
                _Points = (int)System.Math.Round(value * Multiplier, 0);
            }
        }

        /// <summary>
        /// Returns this object's value in microns.
        /// </summary>
        public override int InMicrons
        {
            get
            {
                // Every conversion reads the rounded InPoints value, so it sees at most two
                // decimals.
                return TypographicPointConverter.ToMicrons(InPoints);
            }

            set
            {
                // A value set in another unit is converted to points and then rounded to
                // hundredths, so finer precision is lost.
                InPoints = MicronConverter.ToPoints(value);
            }
        }

        /// <summary>
        /// Returns this object's value in millimeters.
        /// </summary>
        public override double InMillimeters
        {
            get
            {
                return TypographicPointConverter.ToMillimeters(InPoints);
            }

            set
            {
                InPoints = MillimeterConverter.ToPoints(value);
            }
        }

        /// <summary>
        /// Returns this object's value in inches.
        /// </summary>
        public override double InInches
        {
            get
            {
                return TypographicPointConverter.ToInches(InPoints);
            }

            set
            {
                InPoints = InchConverter.ToPoints(value);
            }
        }

        /// <summary>
        /// Returns this object's value in precise screen pixels.
        /// </summary>
        public override double InPreciseScreenPixels
        {
            get
            {
                return TypographicPointConverter.ToPreciseScreenPixels(InPoints);
            }

            set
            {
                InPoints = PreciseScreenPixelConverter.ToPoints(value);
            }
        }

        /// <summary>
        /// Returns this object's value in printer pixels.
        /// </summary>
        public override int InPrinterPixels
        {
            get
            {
                // Depends on _PrinterPixelsPerInch, so the resolution must be set before this
                // property is read or written.
                return TypographicPointConverter.ToPrinterPixels(InPoints, _PrinterPixelsPerInch);
            }

            set
            {
                InPoints = PrinterPixelConverter.ToPoints(value, _PrinterPixelsPerInch);
            }
        }

        /// <summary>
        /// Returns this object's value in screen pixels.
        /// </summary>
        public override int InScreenPixels
        {
            get
            {
                return TypographicPointConverter.ToScreenPixels(InPoints);
            }

            set
            {
                InPoints = ScreenPixelConverter.ToPoints(value);
            }
        }

        /// <summary>
        /// Returns or sets the resolution, in printer pixels per inch, used by this object.
        /// </summary>
        public override int PrinterPixelsPerInch
        {
            get
            {
                return _PrinterPixelsPerInch;
            }

            set
            {
                _PrinterPixelsPerInch = value;
            }
        }



        // ==============================================================================
        // Operator overloads

        public static TypographicPoint operator +(TypographicPoint aOperand1, TypographicPoint aOperand2)
        {
            TypographicPoint aResult = new TypographicPoint();
            // Results of every operator here have HideZeroDecimals false and a zero resolution,
            // whatever the operands hold.
            aResult._Points = aOperand1._Points + aOperand2._Points;
            return aResult;
        }

        public static TypographicPoint operator -(TypographicPoint aOperand1, TypographicPoint aOperand2)
        {
            TypographicPoint aResult = new TypographicPoint();
            aResult._Points = aOperand1._Points - aOperand2._Points;
            return aResult;
        }

        public static TypographicPoint operator *(TypographicPoint aOperand1, TypographicPoint aOperand2)
        {
            TypographicPoint aResult = new TypographicPoint();
            // Both operands are in hundredths, so the product is divided by Multiplier to stay in
            // hundredths. 2.00 × 3.00 gives 200 × 300 / 100 = 600, which is 6.00. The intermediate
            // product is computed in Int32.
            aResult._Points = aOperand1._Points * aOperand2._Points / Multiplier;
            return aResult;
        }

        public static TypographicPoint operator *(TypographicPoint aOperand, int aMultiplier)
        {
            TypographicPoint aResult = new TypographicPoint();
            // Scales the hundredths directly: 1.50 pt × 3 gives 450, which is 4.50 pt.
            aResult._Points = aOperand._Points * aMultiplier;
            return aResult;
        }

        public static TypographicPoint operator /(TypographicPoint aOperand1, TypographicPoint aOperand2)
        {
            TypographicPoint aResult = new TypographicPoint();
            // Multiplying before dividing keeps two decimals: 3.00 / 2.00 gives 300 × 100 / 200 =
            // 150, which is 1.50. A zero right operand throws DivideByZeroException.
            aResult._Points = aOperand1._Points * Multiplier / aOperand2._Points;
            return aResult;
        }

        public static TypographicPoint operator /(TypographicPoint aOperand, int aDivisor)
        {
            TypographicPoint aResult = new TypographicPoint();
            // Truncates the hundredths: 1.00 / 3 gives 33, which is 0.33. A zero divisor throws
            // DivideByZeroException.
            aResult._Points = aOperand._Points / aDivisor;
            return aResult;
        }

        public static bool operator >(TypographicPoint aOperand1, TypographicPoint aOperand2)
        {
            return (aOperand1._Points > aOperand2._Points);
        }

        public static bool operator >(TypographicPoint aOperand1, int aValue)
        {
            // The int is compared against raw hundredths, not points, so "p > 12" means above 0.12
            // pt.
            return (aOperand1._Points > aValue);
        }

        public static bool operator <(TypographicPoint aOperand1, TypographicPoint aOperand2)
        {
            return (aOperand1._Points < aOperand2._Points);
        }

        public static bool operator <(TypographicPoint aOperand1, int aValue)
        {
            // Also in hundredths: "p < 100" means below 1.00 pt.
            return (aOperand1._Points < aValue);
        }

        public static bool operator <=(TypographicPoint aOperand1, TypographicPoint aOperand2)
        {
            return (aOperand1._Points <= aOperand2._Points);
        }

        public static bool operator >=(TypographicPoint aOperand1, TypographicPoint aOperand2)
        {
            return (aOperand1._Points >= aOperand2._Points);
        }



        // ==============================================================================
        // Serialization support

        /// <summary>
        /// Initializes a new instance of the TypographicPoint class using serialization.
        /// </summary>
        protected TypographicPoint(SerializationInfo aInfo, StreamingContext aContext)
            : base(aInfo, aContext)
        {
            // Only the hundredths are read; the display flag and the resolution keep their
            // defaults.
            _Points = (int)aInfo.GetValue("_Points", typeof(Int32));
        }

        /// <summary>
        /// Serializes the current TypographicPoint object into the passed SerializationInfo.
        /// </summary>
        public override void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
        {
            base.GetObjectData(aInfo, aContext);
            // The key "_Points" must match the name read in the serialization constructor. The
            // stored value is in hundredths, not points.
            aInfo.AddValue("_Points", _Points);
        }

    } // class

} // namespace
