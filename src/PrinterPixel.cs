using System;


using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace quavono
{
    // ******************************************************************************
    // PrinterPixel

    /// <summary>
    /// Represents a measurement in printer pixels with a resolution in printer pixels
    /// per inch.
    /// </summary>
    [Serializable]
    public class PrinterPixel : NativeMeasurement, ISerializable
    {

        // ==============================================================================
        // Constants

        /// <summary>
        /// The increment used when one of this class's Increment() or Decrement()
        /// methods are called during design time.
        /// </summary>
        public const int PrinterPixelIncrement = 100;



        // ==============================================================================
        // Fields

        private int _PrinterPixels;
        /// <summary>
        /// Not written by GetObjectData. A deserialized instance has zero here until
        /// PrinterPixelsPerInch is assigned.
        /// </summary>
        private int _PrinterPixelsPerInch;

        // ==============================================================================
        // Creators

        /// <summary>
        /// Initializes a new instance of the PrinterPixel class.
        /// </summary>
        public PrinterPixel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PrinterPixel class.
        /// </summary>
        /// <param name="aFormattedValue">
        /// A measurement expressed as a string in printer pixels.
        /// </param>
        public PrinterPixel(string aFormattedValue)
        {
            // Only the pixel count is parsed; the resolution stays zero until it is set.
            FromFormattedString(aFormattedValue);
        }

        /// <summary>
        /// Initializes a new instance of the PrinterPixel class.
        /// </summary>
        public PrinterPixel(int aPrinterPixels, int aPrinterPixelsPerInch)
        {
            _PrinterPixels = aPrinterPixels;
            _PrinterPixelsPerInch = aPrinterPixelsPerInch;
        }



        // ==============================================================================
        // Methods

        //       *** Overrides ***

        /// <summary>
        /// Assigns a value to this object for a measurement expressed as a string in printer
        /// pixels.
        /// </summary>
        public override void FromFormattedString(string aFormattedValue)
        {
            // Replaces the count only; the resolution is left unchanged.
            _PrinterPixels = PrinterPixelConverter.StringToValue(aFormattedValue);
        }

        /// <summary>
        /// Returns a string representation of this object's value in printer pixels, appended
        /// with "pp".
        /// </summary>
        public override string ToFormattedString()
        {
            return PrinterPixelConverter.ValueToString(_PrinterPixels);
        }

        /// <summary>
        /// Returns a string representation of this object's value in printer pixels, appended
        /// with "pp".
        /// </summary>
        public override string ToString()
        {
            return PrinterPixelConverter.ValueToString(_PrinterPixels);
        }

        /// <summary>
        /// Returns true if this object's value is nonZero.
        /// </summary>
        public override bool IsNotZero()
        {
            return _PrinterPixels != 0;
        }

        /// <summary>
        /// Returns true if this object's value is zero.
        /// </summary>
        public override bool IsZero()
        {
            return _PrinterPixels == 0;
        }

        /// <summary>
        /// Sets this object's value to zero.
        /// </summary>
        public override void Clear()
        {
            _PrinterPixels = 0;
        }

        /// <summary>
        /// Returns a NativeMeasurement object that is a copy of this object.
        /// </summary>
        public override NativeMeasurement Clone()
        {
            // Copies both the count and the resolution, so conversions on the copy give the same
            // results as on the original.
            PrinterPixel aCopy = new PrinterPixel(_PrinterPixels, _PrinterPixelsPerInch);
            return aCopy;
        }

        /// <summary>
        /// Interprets the passed object as a PrinterPixel and returns whether this object's value
        /// is </<)/><(/> to the passed object's value.
        /// </summary>
        public override int CompareTo(object aObject)
        {
            // Other measurement types are rejected even when they describe the same length; no
            // cross-unit comparison is done. A null argument fails the type test, and building the
            // message then dereferences it.
            if (!(aObject is PrinterPixel))
            {
                throw new System.Exception(GetType().FullName 
                    + string.Format(".CompareTo(): {0} is not a PrinterPixel.", aObject.GetType().Name));
            }
            PrinterPixel aNativeMeasurement = (PrinterPixel)aObject;
            // Compares raw counts only. 300 pixels at 300 ppi compares equal to 300 pixels at 600
            // ppi.
            return _PrinterPixels.CompareTo(aNativeMeasurement._PrinterPixels);
        }

        /// <summary>
        /// Decrements the value of this object by one PrinterPixelIncrement. This method is
        /// used during design time.
        /// </summary>
        public override void Decrement()
        {
            // Moves by 100 printer pixels per step, with no lower bound, so the value can go
            // negative.
            _PrinterPixels -= PrinterPixelIncrement; 
        }

        /// <summary>
        /// Interprets the passed object as a PrinterPixel and returns whether this object's
        /// value is the same.
        /// </summary>
        public override bool Equals(NativeMeasurement aNativeMeasurement)
        {
            if (!(aNativeMeasurement is PrinterPixel))
            {
                throw new System.Exception(GetType().FullName 
                    + string.Format(".Equals(): {0} is not a PrinterPixel.", aNativeMeasurement.GetType().Name));
            }
            PrinterPixel aPrinterPixel = (PrinterPixel)aNativeMeasurement;
            // Compares raw counts; the resolution is ignored, as in CompareTo.
            return aPrinterPixel._PrinterPixels == _PrinterPixels;
        }

        /// <summary>
        /// Increments the value of this object by one PrinterPixelIncrement. This
        /// method is used during design time.
        /// </summary>
        public override void Increment()
        {
            _PrinterPixels += PrinterPixelIncrement; 
        }

        /// <summary>
        /// Multiplies by the passed zoom percentage and divides by 100. The result of this
        /// operation is rounded to the nearest whole number and assigned to this object's
        /// internal value.
        /// </summary>
        public override void Scale(int aZoomPercentage)
        {
            // The factor is computed in float and rounded with the default to-even rule. 250 at
            // 150% gives 375; 101 at 50% gives 50.5, which becomes 50.
            _PrinterPixels = (int)Math.Round(_PrinterPixels * (aZoomPercentage / 100f), 0);
        }


        //      *** Overrides ***

        /// <summary>
        /// Returns this object's value in inches.
        /// </summary>
        public override double InInches
        {
            get
            {
                // Every unit conversion in this class goes through _PrinterPixelsPerInch, so the
                // resolution must be set before reading or writing these properties.
                return PrinterPixelConverter.ToInches(_PrinterPixels, _PrinterPixelsPerInch);
            }

            set
            {
                // The setters replace the count and keep the current resolution.
                _PrinterPixels = InchConverter.ToPrinterPixels(value, _PrinterPixelsPerInch);
            }
        }

        /// <summary>
        /// Returns this object's value in printer pixels.
        /// </summary>
        public override int InPrinterPixels
        {
            get
            {
                return _PrinterPixels;
            }

            set
            {
                _PrinterPixels = value;
            }
        }

        /// <summary>
        /// Returns this object's value in millimeters.
        /// </summary>
        public override double InMillimeters
        {
            get
            {
                return PrinterPixelConverter.ToMillimeters(_PrinterPixels, _PrinterPixelsPerInch);
            }

            set
            {
                _PrinterPixels = MillimeterConverter.ToPrinterPixels(value, _PrinterPixelsPerInch);
            }
        }

        /// <summary>
        /// Returns this object's value in typographic points.
        /// </summary>
        public override double InPoints
        {
            get
            {
                return PrinterPixelConverter.ToPoints(_PrinterPixels, _PrinterPixelsPerInch);
            }

            set
            {
                _PrinterPixels = TypographicPointConverter.ToPrinterPixels(value, _PrinterPixelsPerInch);
            }
        }


        /// <summary>
        /// Returns this object's value in precise screen pixels.
        /// </summary>
        public override double InPreciseScreenPixels
        {
            get
            {
                return PrinterPixelConverter.ToPreciseScreenPixels(_PrinterPixels, _PrinterPixelsPerInch);
            }

            set
            {
                _PrinterPixels = PreciseScreenPixelConverter.ToPrinterPixels(value, _PrinterPixelsPerInch);
            }
        }

        /// <summary>
        /// Returns this object's value in screen pixels.
        /// </summary>
        public override int InScreenPixels
        {
            get
            {
                return PrinterPixelConverter.ToScreenPixels(_PrinterPixels, _PrinterPixelsPerInch);
            }

            set
            {
                _PrinterPixels = ScreenPixelConverter.ToPrinterPixels(value, _PrinterPixelsPerInch);
            }
        }

        /// <summary>
        /// Returns this object's value in microns.
        /// </summary>
        public override int InMicrons
        {
            get
            {
                return PrinterPixelConverter.ToMicrons(_PrinterPixels, _PrinterPixelsPerInch);
            }

            set
            {
                _PrinterPixels = MicronConverter.ToPrinterPixels(value, _PrinterPixelsPerInch);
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

        public static PrinterPixel operator +(PrinterPixel aOperand1, PrinterPixel aOperand2)
        {
            PrinterPixel aResult = new PrinterPixel();
            // The result takes the left operand's resolution and adds raw counts. The right
            // operand's resolution is never consulted.
            aResult.PrinterPixelsPerInch = aOperand1._PrinterPixelsPerInch;
            aResult._PrinterPixels = aOperand1._PrinterPixels + aOperand2._PrinterPixels;
            return aResult;
        }

        public static PrinterPixel operator -(PrinterPixel aOperand1, PrinterPixel aOperand2)
        {
            PrinterPixel aResult = new PrinterPixel();
            aResult.PrinterPixelsPerInch = aOperand1._PrinterPixelsPerInch;
            aResult._PrinterPixels = aOperand1._PrinterPixels - aOperand2._PrinterPixels;
            return aResult;
        }

        public static PrinterPixel operator *(PrinterPixel aOperand1, PrinterPixel aOperand2)
        {
            PrinterPixel aResult = new PrinterPixel();
            aResult.PrinterPixelsPerInch = aOperand1._PrinterPixelsPerInch;
            // The product of two raw counts, with no resolution scaling. 10 × 20 gives 200.
            aResult._PrinterPixels = aOperand1._PrinterPixels * aOperand2._PrinterPixels;
            return aResult;
        }

        public static PrinterPixel operator *(PrinterPixel aOperand, int aMultiplier)
        {
            PrinterPixel aResult = new PrinterPixel();
            aResult.PrinterPixelsPerInch = aOperand._PrinterPixelsPerInch;
            aResult._PrinterPixels = aOperand._PrinterPixels * aMultiplier;
            return aResult;
        }

        public static PrinterPixel operator /(PrinterPixel aOperand1, PrinterPixel aOperand2)
        {
            PrinterPixel aResult = new PrinterPixel();
            aResult.PrinterPixelsPerInch = aOperand1._PrinterPixelsPerInch;
            // Integer division truncates toward zero: 7 / 2 gives 3, and −7 / 2 gives −3. A zero
            // divisor count throws DivideByZeroException.
            aResult._PrinterPixels = aOperand1._PrinterPixels / aOperand2._PrinterPixels;
            return aResult;
        }

        public static PrinterPixel operator /(PrinterPixel aOperand, int aDivisor)
        {
            PrinterPixel aResult = new PrinterPixel();
            aResult.PrinterPixelsPerInch = aOperand._PrinterPixelsPerInch;
            // Truncates like the operator above; a divisor of zero throws DivideByZeroException.
            aResult._PrinterPixels = aOperand._PrinterPixels / aDivisor;
            return aResult;
        }

        /// <summary>
        /// The comparison operators read raw counts, and a null operand throws. No == operator is
        /// declared, so == between two instances compares references.
        /// </summary>
        public static bool operator >(PrinterPixel aOperand1, PrinterPixel aOperand2)
        {
            return (aOperand1._PrinterPixels > aOperand2._PrinterPixels);
        }
        /// <summary>
        /// The int is a raw printer-pixel count, not a length in any other unit.
        /// </summary>
        public static bool operator >(PrinterPixel aOperand1, int aValue)
        {
            return (aOperand1._PrinterPixels > aValue);
        }

        public static bool operator <(PrinterPixel aOperand1, PrinterPixel aOperand2)
        {
            return (aOperand1._PrinterPixels < aOperand2._PrinterPixels);
        }
        public static bool operator <(PrinterPixel aOperand1, int aValue)
        {
            return aOperand1._PrinterPixels < aValue;
        }

        public static bool operator <=(PrinterPixel aOperand1, PrinterPixel aOperand2)
        {
            return (aOperand1._PrinterPixels <= aOperand2._PrinterPixels);
        }

        public static bool operator >=(PrinterPixel aOperand1, PrinterPixel aOperand2)
        {
            return (aOperand1._PrinterPixels >= aOperand2._PrinterPixels);
        }



        // ==============================================================================
        // Serialization support

        /// <summary>
        /// Initializes a new instance of the PrinterPixel class using serialization.
        /// </summary>
        protected PrinterPixel(SerializationInfo aInfo, StreamingContext aContext)
            : base(aInfo, aContext)
        {
            // The base constructor restores the base state first. Only the count is read here, so
            // the resolution starts at zero.
            _PrinterPixels = (int)aInfo.GetValue("_PrinterPixels", typeof(Int32));
        }

        /// <summary>
        /// Serializes the current PrinterPixel object into the passed SerializationInfo.
        /// </summary>
        public override void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
        {
            base.GetObjectData(aInfo, aContext);
            // The key "_PrinterPixels" must match the name read in the serialization constructor.
            // Renaming either one breaks reading of existing streams.
            aInfo.AddValue("_PrinterPixels", _PrinterPixels);
        }

    } // class

} // namespace
