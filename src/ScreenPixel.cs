using System;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace quavono
{
    // ******************************************************************************
    // ScreenPixel

    /// <summary>
    /// Represents a measurement in screen pixels.
    /// </summary>
    [Serializable]
    public class ScreenPixel : NativeMeasurement, ISerializable
    {

        // ==============================================================================
        // Constants

        /// <summary>
        /// The increment used when one of this class's Increment() or Decrement()
        /// methods are called during design time.
        /// </summary>
        public const int ScreenPixelIncrement = 1;



        // ==============================================================================
        // Fields

        private int _ScreenPixels;
        /// <summary>
        /// Used only by the printer-pixel conversions; the other units convert from the count
        /// alone. It is not serialized.
        /// </summary>
        private int _PrinterPixelsPerInch;



        // ==============================================================================
        // Creators

        /// <summary>
        /// Initializes a new instance of the ScreenPixel class.
        /// </summary>
        public ScreenPixel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ScreenPixel class.
        /// </summary>
        /// <param name="aFormattedValue">
        /// A measurement expressed as a string in screen pixels.
        /// </param>
        public ScreenPixel(string aFormattedValue)
        {
            // The resolution stays zero after parsing.
            FromFormattedString(aFormattedValue);
        }

        /// <summary>
        /// Initializes a new instance of the ScreenPixel class.
        /// </summary>
        /// <param name="aScreenPixels">
        /// A measurement expressed in screen pixels.
        /// </param>
        public ScreenPixel(int aScreenPixels)
        {
            // Unlike the PrinterPixel constructor, this one leaves the resolution at zero.
            _ScreenPixels = aScreenPixels;
        }



        // ==============================================================================
        // Methods

        //       *** Overrides ***

        /// <summary>
        /// Assigns a value to this object for a measurement expressed as a string in screen
        /// pixels.
        /// </summary>
        public override void FromFormattedString(string aFormattedValue)
        {
            _ScreenPixels = ScreenPixelConverter.StringToValue(aFormattedValue);
        }

        /// <summary>
        /// Returns a string representation of this object's value in screen pixels, appended
        /// with "sp".
        /// </summary>
        public override string ToFormattedString()
        {
            return ScreenPixelConverter.ValueToString(_ScreenPixels);
        }

        /// <summary>
        /// Returns a string representation of this object's value in screen pixels, appended
        /// with "sp".
        /// </summary>
        public override string ToString()
        {
            return ScreenPixelConverter.ValueToString(_ScreenPixels);
        }

        /// <summary>
        /// Returns true if this object's value is nonZero.
        /// </summary>
        public override bool IsNotZero()
        {
            return _ScreenPixels != 0;
        }

        /// <summary>
        /// Returns true if this object's value is zero.
        /// </summary>
        public override bool IsZero()
        {
            return _ScreenPixels == 0; 
        }

        /// <summary>
        /// Sets this object's value to zero.
        /// </summary>
        public override void Clear()
        {
            _ScreenPixels = 0;
        }

        /// <summary>
        /// Returns a NativeMeasurement object that is a copy of this object.
        /// </summary>
        public override NativeMeasurement Clone()
        {
            ScreenPixel aCopy = new ScreenPixel(_ScreenPixels);
            // Set separately because the constructor only takes the count. Without this,
            // printer-pixel conversions on the copy would use zero.
            aCopy._PrinterPixelsPerInch = _PrinterPixelsPerInch;
            return aCopy;
        }

        /// <summary>
        /// Interprets the passed object as a ScreenPixel and returns whether this object's value
        /// is </<)/><(/> to the passed object's value.
        /// </summary>
        public override int CompareTo(object aObject)
        {
            if (!(aObject is ScreenPixel))
            {
                throw new System.Exception(GetType().FullName 
                    + string.Format(".CompareTo(): {0} is not a ScreenPixel.", aObject.GetType().Name));
            }
            ScreenPixel aNativeMeasurement = (ScreenPixel)aObject;
            // Compares raw screen-pixel counts; the resolution is ignored.
            return _ScreenPixels.CompareTo(aNativeMeasurement._ScreenPixels);
        }

        /// <summary>
        /// Decrements the value of this object by one ScreenPixelIncrement.
        /// </summary>
        public override void Decrement()
        {
            // Steps by one screen pixel, with no lower bound.
            _ScreenPixels--;
        }

        /// <summary>
        /// Interprets the passed object as a ScreenPixel and returns whether this object's
        /// value is the same.
        /// </summary>
        public override bool Equals(NativeMeasurement aNativeMeasurement)
        {
            if (!(aNativeMeasurement is ScreenPixel))
            {
                throw new System.Exception(GetType().FullName 
                    + string.Format(".Equals(): {0} is not a ScreenPixel.", aNativeMeasurement.GetType().Name));
            }
            ScreenPixel aScreenPixel = (ScreenPixel)aNativeMeasurement;
            // Compares raw counts; the resolution is ignored.
            return aScreenPixel._ScreenPixels == _ScreenPixels;
        }

        /// <summary>
        /// Increments the value of this object by one ScreenPixelIncrement.
        /// </summary>
        public override void Increment()
        {
            _ScreenPixels++;
        }

        /// <summary>
        /// Multiplies by the passed zoom percentage and divides by 100. The result of this
        /// operation is rounded to the nearest whole number and assigned to this object's
        /// internal value.
        /// </summary>
        public override void Scale(int aZoomPercentage)
        {
            // The factor is computed in float and rounded to even. 7 at 150% gives 10.5, which
            // becomes 10; 7 at 50% gives 3.5, which becomes 4.
            _ScreenPixels = (int)Math.Round(_ScreenPixels * (aZoomPercentage / 100f), 0);
        }



        //      *** Overrides ***

        /// <summary>
        /// Returns this object's value in inches.
        /// </summary>
        public override double InInches
        {
            get
            {
                // The conversions other than InPrinterPixels take only the count, so they do not
                // depend on the resolution.
                return ScreenPixelConverter.ToInches(_ScreenPixels);
            }

            set
            {
                _ScreenPixels = InchConverter.ToScreenPixels(value);
            }
        }

        /// <summary>
        /// Returns this object's value in screen pixels.
        /// </summary>
        public override int InScreenPixels
        {
            get
            {
                return _ScreenPixels;
            }

            set
            {
                _ScreenPixels = value;
            }
        }

        /// <summary>
        /// Returns this object's value in millimeters.
        /// </summary>
        public override double InMillimeters
        {
            get
            {
                return ScreenPixelConverter.ToMillimeters(_ScreenPixels);
            }

            set
            {
                _ScreenPixels = MillimeterConverter.ToScreenPixels(value);
            }
        }

        /// <summary>
        /// Returns this object's value in typographic points.
        /// </summary>
        public override double InPoints
        {
            get
            {
                return ScreenPixelConverter.ToPoints(_ScreenPixels);
            }

            set
            {
                _ScreenPixels = TypographicPointConverter.ToScreenPixels(value);
            }
        }

        /// <summary>
        /// Returns this object's value in precise screen pixels.
        /// </summary>
        public override double InPreciseScreenPixels
        {
            get
            {
                return ScreenPixelConverter.ToPreciseScreenPixels(_ScreenPixels);
            }

            set
            {
                _ScreenPixels = PreciseScreenPixelConverter.ToScreenPixels(value);
            }
        }

        /// <summary>
        /// Returns this object's value in printer pixels.
        /// </summary>
        public override int InPrinterPixels
        {
            get
            {
                // Depends on _PrinterPixelsPerInch, so the resolution must be assigned before this
                // property is read or written.
                return ScreenPixelConverter.ToPrinterPixels(_ScreenPixels, _PrinterPixelsPerInch);
            }

            set
            {
                _ScreenPixels = PrinterPixelConverter.ToScreenPixels(value, _PrinterPixelsPerInch);
            }
        }

        /// <summary>
        /// Returns this object's value in microns.
        /// </summary>
        public override int InMicrons
        {
            get
            {
                return ScreenPixelConverter.ToMicrons(_ScreenPixels);
            }

            set
            {
                _ScreenPixels = MicronConverter.ToScreenPixels(value);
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

        public static ScreenPixel operator +(ScreenPixel aOperand1, ScreenPixel aOperand2)
        {
            ScreenPixel aResult = new ScreenPixel();
            // Results of every arithmetic operator here start with a zero resolution, whatever the
            // operands hold. Assign PrinterPixelsPerInch before converting a result to printer
            // pixels.
            aResult._ScreenPixels = aOperand1._ScreenPixels + aOperand2._ScreenPixels;
            return aResult;
        }

        public static ScreenPixel operator -(ScreenPixel aOperand1, ScreenPixel aOperand2)
        {
            ScreenPixel aResult = new ScreenPixel();
            aResult._ScreenPixels = aOperand1._ScreenPixels - aOperand2._ScreenPixels;
            return aResult;
        }

        public static ScreenPixel operator *(ScreenPixel aOperand1, ScreenPixel aOperand2)
        {
            ScreenPixel aResult = new ScreenPixel();
            // The product of two raw counts, with no scaling: 4 × 5 gives 20.
            aResult._ScreenPixels = aOperand1._ScreenPixels * aOperand2._ScreenPixels;
            return aResult;
        }

        public static ScreenPixel operator *(ScreenPixel aOperand, int aMultiplier)
        {
            ScreenPixel aResult = new ScreenPixel();
            aResult._ScreenPixels = aOperand._ScreenPixels * aMultiplier;
            return aResult;
        }

        public static ScreenPixel operator /(ScreenPixel aOperand1, ScreenPixel aOperand2)
        {
            // Integer division truncates toward zero, so 9 / 4 gives 2. A zero divisor throws
            // DivideByZeroException.
            ScreenPixel aResult = new ScreenPixel(aOperand1._ScreenPixels / aOperand2._ScreenPixels);
            return aResult;
        }

        public static ScreenPixel operator /(ScreenPixel aOperand, int aDivisor)
        {
            // Truncates toward zero; a divisor of zero throws DivideByZeroException.
            ScreenPixel aResult = new ScreenPixel(aOperand._ScreenPixels / aDivisor);
            return aResult;
        }

        /// <summary>
        /// Raw counts are compared, and a null operand throws. No == operator is declared, so ==
        /// compares references.
        /// </summary>
        public static bool operator >(ScreenPixel aOperand1, ScreenPixel aOperand2)
        {
            return (aOperand1._ScreenPixels > aOperand2._ScreenPixels);
        }

        /// <summary>
        /// The int is a raw screen-pixel count.
        /// </summary>
        public static bool operator >(ScreenPixel aOperand1, int aValue)
        {
            return (aOperand1._ScreenPixels > aValue);
        }

        public static bool operator <(ScreenPixel aOperand1, ScreenPixel aOperand2)
        {
            return (aOperand1._ScreenPixels < aOperand2._ScreenPixels);
        }

        public static bool operator <(ScreenPixel aOperand1, int aValue)
        {
            return (aOperand1._ScreenPixels < aValue);
        }

        public static bool operator <=(ScreenPixel aOperand1, ScreenPixel aOperand2)
        {
            return (aOperand1._ScreenPixels <= aOperand2._ScreenPixels);
        }

        public static bool operator >=(ScreenPixel aOperand1, ScreenPixel aOperand2)
        {
            return (aOperand1._ScreenPixels >= aOperand2._ScreenPixels);
        }



        // ==============================================================================
        // Serialization support

        /// <summary>
        /// Initializes a new instance of the ScreenPixel class using serialization.
        /// </summary>
        protected ScreenPixel(SerializationInfo aInfo, StreamingContext aContext)
            : base(aInfo, aContext)
        {
            // The base state is restored first. Only the count is read; the resolution remains
            // zero after deserialization.
            _ScreenPixels = (int)aInfo.GetValue("_ScreenPixels", typeof(Int32));
        }

        /// <summary>
        /// Serializes the current ScreenPixel object into the passed SerializationInfo.
        /// </summary>
        public override void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
        {
            base.GetObjectData(aInfo, aContext);
            // The key "_ScreenPixels" must match the name read in the serialization constructor.
            aInfo.AddValue("_ScreenPixels", _ScreenPixels);
        }

    } // class

} // namespace
