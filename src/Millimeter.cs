using System;

namespace quavono
{
	/// <summary>
	/// Represents one or more millimeters (a unit of length).
	/// </summary>
	[Serializable()]
	public class Millimeter : NativeMeasurement, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		///  Multiplier for converting floating point millimeters to integer values.
		/// </summary>
		public const int Multiplier = 100;

		/// <summary>
		///  Number of digits of precision to retain when rounding millimeters.
		/// </summary>
		public new const int Precision = 2;
		
		/// <summary>
		///  Integer value that is added to the Millimeter field during an increment operation,
		///  or subtrated from that field when decrementing.
		/// </summary>
		public const int MillimeterIncrement = 100;

		/// <summary>
		///  Stored value in hundredths of a millimeter.
		/// </summary>
		private int _Millimeters;

		/// <summary>
		///  Printer pixels per inch.
		/// </summary>
		private int _PrinterPixelsPerInch;

		/// <summary>
		///  Creates a default uninitialized instance.
		/// </summary>
		public Millimeter() {}

		/// <summary>
		/// Creates an instance from a string representation.
		/// </summary>
		public Millimeter(string aFormattedValue)
		{
			// Parsing goes through the InMillimeters setter, so the value is stored in hundredths
			// of a millimeter.
			FromFormattedString(aFormattedValue);
		}

		/// <summary>
		/// Creates an instance from the specified millimeters value.
		/// </summary>
		public Millimeter(double aMillimeters)
		{
			// Goes through the setter, so 12.345 mm times 100 is 1234.5, which rounds to even and
			// is stored as 1234.
			InMillimeters = aMillimeters;
		}

		/// <summary>
		/// Assign the field value from aFormattedValue.
		/// </summary>
		public override void FromFormattedString(string aFormattedValue)
		{
			this.InMillimeters = MillimeterConverter.StringToValue(aFormattedValue);
		}

		/// <summary>
		/// Return the string representation.
		/// </summary>
		public override string ToFormattedString()
		{
			return MillimeterConverter.ValueToString(InMillimeters);
		}

		/// <summary>
		/// Return the string representation.
		/// </summary>
		public override string ToString()
		{
			return MillimeterConverter.ValueToString(InMillimeters);
		}

		/// <summary>
		/// Indicates whether this Millimeter is non-zero.
		/// </summary>
		public override bool IsNotZero()
		{
			return _Millimeters != 0;
		}

		/// <summary>
		/// Indicates whether this Millimeter is zero.
		/// </summary>
		public override bool IsZero()
		{
			return _Millimeters == 0;
		}

		/// <summary>
		/// Zero this instance.
		/// </summary>
		public override void Clear()
		{
			_Millimeters = 0;
		}

		/// <summary>
		/// Returns an independent copy of this instance.
		/// </summary>
		public override NativeMeasurement Clone()
		{
			Millimeter vMillimeter = new Millimeter();
			vMillimeter._Millimeters = _Millimeters;
			vMillimeter._PrinterPixelsPerInch = _PrinterPixelsPerInch;
			return vMillimeter;
		}

		/// <summary>
		/// Compare this instance to another Millimeter instance.
		/// </summary>
		public override int CompareTo(System.Object aObject)
		{
			if (! (aObject is Millimeter))
			{
				// A null argument fails on aObject.GetType() and throws NullReferenceException
				// instead of this exception.
				throw new System.Exception(GetType().FullName + String.Format(".CompareTo(): {0} is not a Millimeter.", aObject.GetType().Name));
			}

			Millimeter vMillimeter = ((Millimeter) aObject);
			return _Millimeters.CompareTo(vMillimeter._Millimeters);
		}

		/// <summary>
		/// Subtract MillimeterIncrement value from the Millimeter property.
		/// </summary>
		public override void Decrement()
		{
			// Each step is 100 hundredths, which is 1 mm.
			_Millimeters -= MillimeterIncrement;
		}

		/// <summary>
		/// Indicate whether aNativeMeasurement is equal to this instance.
		/// </summary>
		public override bool Equals(NativeMeasurement aNativeMeasurement)
		{
			if (! (aNativeMeasurement is Millimeter))
			{
				// A null argument throws NullReferenceException rather than returning false.
				throw new System.Exception(GetType().FullName + String.Format(".Equals(): {0} is not a Millimeter.", aNativeMeasurement.GetType().Name));
			}

			Millimeter vMillimeter = (Millimeter) aNativeMeasurement;
			return (vMillimeter._Millimeters == _Millimeters);
		}

		/// <summary>
		/// Add MillimeterIncrement value to the Millimeter property.
		/// </summary>
		public override void Increment()
		{
			_Millimeters += MillimeterIncrement;
		}

		/// <summary>
		/// Scale this instance.
		/// </summary>
		public override void Scale(int aZoomPercentage)
		{
			// The zoom factor is a float, so very large stored values lose precision before the
			// result is rounded to the nearest hundredth of a millimeter.
			_Millimeters = (int) System.Math.Round((_Millimeters * ((float) aZoomPercentage / 100f)), 0);
		}

		/// <summary>
		/// Get or set the value of this instance in millimeters.
		/// </summary>
		public override double InMillimeters
		{
			// Divides by 100 as double; the Round only trims floating-point noise, since the value
			// already has at most two decimals.
			get {return System.Math.Round(_Millimeters / (double) Multiplier, Precision);}
			// Values beyond about ±21474836 mm overflow the int cast.
			set {_Millimeters = (int) System.Math.Round(value * Multiplier, 0);}
		}

		/// <summary>
		/// Get or set the value of this instance in microns.
		/// </summary>
		public override int InMicrons
		{
			// For example 26.46 mm gives 26460 microns, and setting 26458 microns stores 26.46 mm,
			// so any remaining microns are lost.
			get {return MillimeterConverter.ToMicrons(InMillimeters);}
			set {InMillimeters = MicronConverter.ToMillimeters(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in typographic points.
		/// </summary>
		public override double InPoints
		{
			get {return MillimeterConverter.ToPoints(InMillimeters);}
			set {InMillimeters = TypographicPointConverter.ToMillimeters(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in inches.
		/// </summary>
		public override double InInches
		{
			get {return MillimeterConverter.ToInches(InMillimeters);}
			// The inch value is rounded to two millimeter decimals first, so 0.0001 inch, which is
			// 0.00254 mm, is stored as 0.
			set {InMillimeters = InchConverter.ToMillimeters(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in precise screen pixels.
		/// </summary>
		public override double InPreciseScreenPixels
		{
			get {return MillimeterConverter.ToPreciseScreenPixels(InMillimeters);}
			set {InMillimeters = PreciseScreenPixelConverter.ToMillimeters(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in printer pixels.
		/// </summary>
		public override int InPrinterPixels
		{
			// Returns 0 until PrinterPixelsPerInch is set.
			get {return MillimeterConverter.ToPrinterPixels(InMillimeters, _PrinterPixelsPerInch);}
			set {InMillimeters = PrinterPixelConverter.ToMillimeters(value, _PrinterPixelsPerInch);}
		}

		/// <summary>
		/// Get or set the value of this instance in screen pixels.
		/// </summary>
		public override int InScreenPixels
		{
			get {return MillimeterConverter.ToScreenPixels(InMillimeters);}
			// For example 1 screen pixel is 0.26458 mm, which is stored as 26 hundredths.
			set {InMillimeters = ScreenPixelConverter.ToMillimeters(value);}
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
		public static Millimeter operator + (Millimeter aOperand1, Millimeter aOperand2)
		{
			Millimeter vResult = new Millimeter();
			vResult._Millimeters = aOperand1._Millimeters + aOperand2._Millimeters;
			return vResult;
		}

		/// <summary>
		/// Subtraction operator.
		/// </summary>
		public static Millimeter operator - (Millimeter aOperand1, Millimeter aOperand2)
		{
			Millimeter vResult = new Millimeter();
			vResult._Millimeters = aOperand1._Millimeters - aOperand2._Millimeters;
			return vResult;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Millimeter operator * (Millimeter aOperand1, Millimeter aOperand2)
		{
			Millimeter vResult = new Millimeter();
			// The product of hundredths is scaled back, so 1 mm times 1 mm reads back as 1 mm.
			// Large operands overflow the int.
			vResult._Millimeters = aOperand1._Millimeters * aOperand2._Millimeters / Multiplier;
			return vResult;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Millimeter operator * (Millimeter aOperand, int aMultiplier)
		{
			Millimeter vResult = new Millimeter();
			vResult._Millimeters = aOperand._Millimeters * aMultiplier;
			return vResult;
		}

		/// <summary>
		/// Division operator.
		/// </summary>
		public static Millimeter operator / (Millimeter aOperand1, Millimeter aOperand2)
		{
			Millimeter vResult = new Millimeter();
			// The quotient is kept in hundredths, and a zero divisor throws
			// DivideByZeroException. For example, 3 mm divided by 2 mm reads back as 1.5 mm.
			vResult._Millimeters = aOperand1._Millimeters * Multiplier / aOperand2._Millimeters;
			return vResult;
		}

		/// <summary>
		/// Division operator.
		/// </summary>
		public static Millimeter operator / (Millimeter aOperand, int aDivisor)
		{
			Millimeter vResult = new Millimeter();
			vResult._Millimeters = aOperand._Millimeters / aDivisor;
			return vResult;
		}
		
		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator > (Millimeter aOperand1, Millimeter aOperand2)
		{
			return (aOperand1._Millimeters > aOperand2._Millimeters);
		}

		/// <summary>
		/// Compare aOperand1 to aValue.
		/// </summary>
		public static bool operator > (Millimeter aOperand1, int aValue)
		{
			// The int is compared with hundredths of a millimeter, so "> 100" means more than 1
			// mm.
			return (aOperand1._Millimeters > aValue);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator < (Millimeter aOperand1, Millimeter aOperand2)
		{
			return (aOperand1._Millimeters < aOperand2._Millimeters);
		}

		/// <summary>
		/// Compare aOperand1 to aValue.
		/// </summary>
		public static bool operator < (Millimeter aOperand1, int aValue)
		{
			return (aOperand1._Millimeters < aValue);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator <= (Millimeter aOperand1, Millimeter aOperand2)
		{
			return (aOperand1._Millimeters <= aOperand2._Millimeters);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator >= (Millimeter aOperand1, Millimeter aOperand2)
		{
			return (aOperand1._Millimeters >= aOperand2._Millimeters);
		}

		/// <summary>
		/// Populate a SerializationInfo with the data needed to serialize the target object.
		/// </summary>
		/// <param name="aInfo">The SerializationInfo to populate with data.</param>
		/// <param name="aContext">The destination for this serialization.</param>
		protected Millimeter(System.Runtime.Serialization.SerializationInfo aInfo, System.Runtime.Serialization.StreamingContext aContext) : base(aInfo, aContext)
		{
			// Reads the same key that GetObjectData writes. PrinterPixelsPerInch is not restored.
			_Millimeters = (int) aInfo.GetValue("_Millimeters", typeof(int));
		}

		/// <summary>
		/// Fill in aInfo with data needed for serialization.
		/// </summary>
		/// <param name="aInfo">Object to serialize.</param>
		/// <param name="aContext">Serialization context.</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo aInfo, System.Runtime.Serialization.StreamingContext aContext)
		{
			base.GetObjectData(aInfo, aContext);
			// The key must stay equal to the one read in the deserialization constructor.
			aInfo.AddValue("_Millimeters", _Millimeters);
		}
	}
}
