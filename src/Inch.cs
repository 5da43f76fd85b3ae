using System;

namespace quavono
{
	/// <summary>
	/// Represents one or more inches (a unit of length).
	/// </summary>
	[Serializable()]
	public class Inch : NativeMeasurement, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		///  Multiplier for converting floating point inches to integer values.
		/// </summary>
		public const double Multiplier = 10000.0;

		/// <summary>
		///  Number of digits of precision to retain when rounding inches.
		/// </summary>
		public new const int Precision = 4;
		
		/// <summary>
		///  Integer value that is added to the Inch field during an increment operation,
		///  or subtrated from that field when decrementing.
		/// </summary>
		public const int InchIncrement = 1000;

		/// <summary>
		///  Stored value in ten-thousandths of an inch.
		/// </summary>
		private int _Inches;

		/// <summary>
		///  Printer pixels per inch.
		/// </summary>
		private int _PrinterPixelsPerInch;

		/// <summary>
		///  Creates a default uninitialized instance.
		/// </summary>
		public Inch() {}

		/// <summary>
		/// Creates an instance from a string representation.
		/// </summary>
		public Inch(string aFormattedValue)
		{
			// The string is parsed in inches and goes through the InInches setter, so the value is
			// rounded to ten-thousandths.
			FromFormattedString(aFormattedValue);
		}

		/// <summary>
		/// Creates an instance from the specified inch value.
		/// </summary>
		public Inch(double aInches)
		{
			// Goes through the setter, so 1.23456 is stored as 12346 ten-thousandths.
			InInches = aInches;
		}

		/// <summary>
		/// Assign the field value from aFormattedValue.
		/// </summary>
		public override void FromFormattedString(string aFormattedValue)
		{
			this.InInches = InchConverter.StringToValue(aFormattedValue);
		}

		/// <summary>
		/// Return the string representation.
		/// </summary>
		public override string ToFormattedString()
		{
			return InchConverter.ValueToString(InInches);
		}

		/// <summary>
		/// Return the string representation.
		/// </summary>
		public override string ToString()
		{
			return InchConverter.ValueToString(InInches);
		}

		/// <summary>
		/// Indicates whether this Inch is non-zero.
		/// </summary>
		public override bool IsNotZero()
		{
			return _Inches != 0;
		}

		/// <summary>
		/// Indicates whether this Inch is zero.
		/// </summary>
		public override bool IsZero()
		{
			return _Inches == 0;
		}

		/// <summary>
		/// Zero this instance.
		/// </summary>
		public override void Clear()
		{
			_Inches = 0;
		}

		/// <summary>
		/// Returns an independent copy of this instance.
		/// </summary>
		public override NativeMeasurement Clone()
		{
			Inch vInch = new Inch();
			vInch._Inches = _Inches;
			vInch._PrinterPixelsPerInch = _PrinterPixelsPerInch;
			return vInch;
		}

		/// <summary>
		/// Compare this instance to another Inch instance.
		/// </summary>
		public override int CompareTo(System.Object aObject)
		{
			if (! (aObject is Inch))
			{
				// A null argument fails on aObject.GetType() and throws NullReferenceException
				// instead of this exception.
				throw new System.Exception(GetType().FullName + String.Format(".CompareTo(): {0} is not an Inch.", aObject.GetType().Name));
			}

			Inch vInch = ((Inch) aObject);
			// Compares the stored integer, so values equal to four decimals compare as equal.
			return _Inches.CompareTo(vInch._Inches);
		}

		/// <summary>
		/// Subtract InchIncrement value from the Inch property.
		/// </summary>
		public override void Decrement()
		{
			// Each step is 1000 ten-thousandths, which is 0.1 inch.
			_Inches -= InchIncrement;
		}

		/// <summary>
		/// Indicate whether aNativeMeasurement is equal to this instance.
		/// </summary>
		public override bool Equals(NativeMeasurement aNativeMeasurement)
		{
			if (! (aNativeMeasurement is Inch))
			{
				throw new System.Exception(GetType().FullName + String.Format(".Equals(): {0} is not an Inch.", aNativeMeasurement.GetType().Name));
			}

			Inch vInch = (Inch) aNativeMeasurement;
			// Equality uses the stored integer, so two values that differ only past the fourth
			// decimal are equal.
			return (vInch._Inches == _Inches);
		}

		/// <summary>
		/// Add InchIncrement value to the Inch property.
		/// </summary>
		public override void Increment()
		{
			_Inches += InchIncrement;
		}

		/// <summary>
		/// Scale this instance.
		/// </summary>
		public override void Scale(int aZoomPercentage)
		{
			// The zoom factor is a float, so very large stored values lose precision. At 150
			// percent, 12345 becomes 18518 because 18517.5 rounds to even.
			_Inches = (int) System.Math.Round((_Inches * ((float) aZoomPercentage / 100f)), 0);
		}

		/// <summary>
		/// Get or set the value of this instance in inches.
		/// </summary>
		public override double InInches
		{
			// The division by 10000 gives at most four decimals; the Round only trims
			// floating-point noise.
			get {return System.Math.Round(_Inches / Multiplier, Precision);}
			// Values beyond about ±214748 inches overflow the int cast.
			set {_Inches = (int) System.Math.Round(value * Multiplier, 0);}
		}

		/// <summary>
		/// Get or set the value of this instance in microns.
		/// </summary>
		public override int InMicrons
		{
			// Other units always go through the four-decimal inch value, so each conversion rounds
			// twice.
			get {return InchConverter.ToMicrons(InInches);}
			set {InInches = MicronConverter.ToInches(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in millimeters.
		/// </summary>
		public override double InMillimeters
		{
			get {return InchConverter.ToMillimeters(InInches);}
			set {InInches = MillimeterConverter.ToInches(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in typographic points.
		/// </summary>
		public override double InPoints
		{
			get {return InchConverter.ToPoints(InInches);}
			set {InInches = TypographicPointConverter.ToInches(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in precise screen pixels.
		/// </summary>
		public override double InPreciseScreenPixels
		{
			get {return InchConverter.ToPreciseScreenPixels(InInches);}
			set {InInches = PreciseScreenPixelConverter.ToInches(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in printer pixels.
		/// </summary>
		public override int InPrinterPixels
		{
			// Returns 0 while PrinterPixelsPerInch is still 0.
			get {return InchConverter.ToPrinterPixels(InInches, _PrinterPixelsPerInch);}
			// The setter must not run before PrinterPixelsPerInch is set; the converter is given
			// the current, possibly zero, resolution.
			set {InInches = PrinterPixelConverter.ToInches(value, _PrinterPixelsPerInch);}
		}

		/// <summary>
		/// Get or set the value of this instance in screen pixels.
		/// </summary>
		public override int InScreenPixels
		{
			get {return InchConverter.ToScreenPixels(InInches);}
			set {InInches = ScreenPixelConverter.ToInches(value);}
		}

		/// <summary>
		/// Get or set the printer pixels per inch.
		/// </summary>
		public override int PrinterPixelsPerInch
		{
			get {return _PrinterPixelsPerInch;}
			set {_PrinterPixelsPerInch = value;}
		}

		/// <summary>
		/// Addition operator.
		/// </summary>
		public static Inch operator + (Inch aOperand1, Inch aOperand2)
		{
			Inch vResult = new Inch();
			vResult._Inches = aOperand1._Inches + aOperand2._Inches;
			return vResult;
		}

		/// <summary>
		/// Subtraction operator.
		/// </summary>
		public static Inch operator - (Inch aOperand1, Inch aOperand2)
		{
			Inch vResult = new Inch();
			vResult._Inches = aOperand1._Inches - aOperand2._Inches;
			return vResult;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Inch operator * (Inch aOperand1, Inch aOperand2)
		{
			Inch vResult = new Inch();
			// Multiplies the inch values and rounds to ten-thousandths, so 1 inch times 1 inch
			// reads back as 1 inch. Large products overflow the int cast.
			vResult.InInches = aOperand1.InInches * aOperand2.InInches;
			return vResult;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Inch operator * (Inch aOperand, int aMultiplier)
		{
			Inch vResult = new Inch();
			vResult._Inches = aOperand._Inches * aMultiplier;
			return vResult;
		}

		/// <summary>
		/// Division operator.
		/// </summary>
		public static Inch operator / (Inch aOperand1, Inch aOperand2)
		{
			Inch vResult = new Inch();
			// The quotient is rounded to ten-thousandths, and a zero divisor throws
			// DivideByZeroException. For example, 3 inches divided by 2 inches stores 15000, which
			// reads back as 1.5 inch.
			vResult._Inches = (int) System.Math.Round((decimal) aOperand1._Inches * (decimal) Multiplier / aOperand2._Inches, 0);
			return vResult;
		}

		/// <summary>
		/// Division operator.
		/// </summary>
		public static Inch operator / (Inch aOperand, int aDivisor)
		{
			Inch vResult = new Inch();
			vResult._Inches = aOperand._Inches / aDivisor;
			return vResult;
		}
		
		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator > (Inch aOperand1, Inch aOperand2)
		{
			return (aOperand1._Inches > aOperand2._Inches);
		}

		/// <summary>
		/// Compare aOperand1 to aValue.
		/// </summary>
		public static bool operator > (Inch aOperand1, int aValue)
		{
			// The int is compared with the raw ten-thousandths, not whole inches, so "> 1" means
			// more than 0.0001 inch.
			return (aOperand1._Inches > aValue);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator < (Inch aOperand1, Inch aOperand2)
		{
			return (aOperand1._Inches < aOperand2._Inches);
		}

		/// <summary>
		/// Compare aOperand1 to aValue.
		/// </summary>
		public static bool operator < (Inch aOperand1, int aValue)
		{
			return (aOperand1._Inches < aValue);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator <= (Inch aOperand1, Inch aOperand2)
		{
			return (aOperand1._Inches <= aOperand2._Inches);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator >= (Inch aOperand1, Inch aOperand2)
		{
			return (aOperand1._Inches >= aOperand2._Inches);
		}

		/// <summary>
		/// Populate a SerializationInfo with the data needed to serialize the target object.
		/// </summary>
		/// <param name="aInfo">The SerializationInfo to populate with data.</param>
		/// <param name="aContext">The destination for this serialization.</param>
		protected Inch(System.Runtime.Serialization.SerializationInfo aInfo, System.Runtime.Serialization.StreamingContext aContext) : base(aInfo, aContext)
		{
			// Reads the same key that GetObjectData writes. PrinterPixelsPerInch is never
			// serialized and comes back as 0.
			_Inches = (int) aInfo.GetValue("_Inches", typeof(int));
		}

		/// <summary>
		/// Fill in aInfo with data needed for serialization.
		/// </summary>
		/// <param name="aInfo">Object to serialize.</param>
		/// <param name="aContext">Serialization context.</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo aInfo, System.Runtime.Serialization.StreamingContext aContext)
		{
			base.GetObjectData(aInfo, aContext);
			// The key must match the one read by the deserialization constructor, or stored data
			// will not load.
			aInfo.AddValue("_Inches", _Inches);
		}
	}
}
