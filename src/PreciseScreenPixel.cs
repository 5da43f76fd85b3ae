using System;

namespace quavono
{
	/// <summary>
	/// Represents one or more precise screen pixels (a unit of length).
	/// </summary>
	[Serializable()]
	public class PreciseScreenPixel : NativeMeasurement, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		///  Multiplier for converting floating point precise screen pixels to integer values.
		/// </summary>
		public const int Multiplier = 100;

		/// <summary>
		///  Number of digits of precision to retain when rounding precise screen pixels.
		/// </summary>
		public new const int Precision = 2;
		
		/// <summary>
		///  Integer value that is added to the PreciseScreenPixel field during an increment operation,
		///  or subtrated from that field when decrementing.
		/// </summary>
		public const int PreciseScreenPixelIncrement = 100;

		/// <summary>
		///  Stored value in hundredths of a screen pixel.
		/// </summary>
		private int _PreciseScreenPixels;

		/// <summary>
		///  Printer pixels per inch.
		/// </summary>
		private int _PrinterPixelsPerInch;

		/// <summary>
		///  Creates a default uninitialized instance.
		/// </summary>
		public PreciseScreenPixel() {}

		/// <summary>
		/// Creates an instance from a string representation.
		/// </summary>
		public PreciseScreenPixel(string aFormattedValue)
		{
			// Parsing goes through the InPreciseScreenPixels setter, so the value is stored in
			// hundredths of a pixel.
			FromFormattedString(aFormattedValue);
		}

		/// <summary>
		/// Creates an instance from the specified precise screen pixels value.
		/// </summary>
		public PreciseScreenPixel(double aPreciseScreenPixels)
		{
			// For example 10.005 is not exact as a double, so after multiplying by 100 the result
			// may round to 1000 or to 1001.
			InPreciseScreenPixels = aPreciseScreenPixels;
		}

		/// <summary>
		/// Assign the field value from aFormattedValue.
		/// </summary>
		public override void FromFormattedString(string aFormattedValue)
		{
			InPreciseScreenPixels = PreciseScreenPixelConverter.StringToValue(aFormattedValue);
		}

		/// <summary>
		/// Return the string representation.
		/// </summary>
		public override string ToFormattedString()
		{
			return PreciseScreenPixelConverter.ValueToString(InPreciseScreenPixels);
		}

		/// <summary>
		/// Return the string representation.
		/// </summary>
		public override string ToString()
		{
			return PreciseScreenPixelConverter.ValueToString(InPreciseScreenPixels);
		}

		/// <summary>
		/// Indicates whether this PreciseScreenPixel is non-zero.
		/// </summary>
		public override bool IsNotZero()
		{
			return _PreciseScreenPixels != 0;
		}

		/// <summary>
		/// Indicates whether this PreciseScreenPixel is zero.
		/// </summary>
		public override bool IsZero()
		{
			return _PreciseScreenPixels == 0;
		}

		/// <summary>
		/// Zero this instance.
		/// </summary>
		public override void Clear()
		{
			_PreciseScreenPixels = 0;
		}

		/// <summary>
		/// Returns an independent copy of this instance.
		/// </summary>
		public override NativeMeasurement Clone()
		{
			PreciseScreenPixel vPreciseScreenPixel = new PreciseScreenPixel();
			vPreciseScreenPixel._PreciseScreenPixels = _PreciseScreenPixels;
			vPreciseScreenPixel._PrinterPixelsPerInch = _PrinterPixelsPerInch;
			return vPreciseScreenPixel;
		}

		/// <summary>
		/// Compare this instance to another PreciseScreenPixel instance.
		/// </summary>
		public override int CompareTo(System.Object aObject)
		{
			if (! (aObject is PreciseScreenPixel))
			{
				// A null argument fails on aObject.GetType() and throws NullReferenceException
				// instead of this exception.
				throw new System.Exception(GetType().FullName + String.Format(".CompareTo(): {0} is not a PreciseScreenPixel.", aObject.GetType().Name));
			}

			PreciseScreenPixel vPreciseScreenPixel = ((PreciseScreenPixel) aObject);
			return _PreciseScreenPixels.CompareTo(vPreciseScreenPixel._PreciseScreenPixels);
		}

		/// <summary>
		/// Subtract PreciseScreenPixelIncrement value from the PreciseScreenPixel property.
		/// </summary>
		public override void Decrement()
		{
			// Each step is 100 hundredths, which is one whole screen pixel.
			_PreciseScreenPixels -= PreciseScreenPixelIncrement;
		}

		/// <summary>
		/// Indicate whether aNativeMeasurement is equal to this instance.
		/// </summary>
		public override bool Equals(NativeMeasurement aNativeMeasurement)
		{
			if (! (aNativeMeasurement is PreciseScreenPixel))
			{
				// A null argument throws NullReferenceException rather than returning false.
				throw new System.Exception(GetType().FullName + String.Format(".Equals(): {0} is not a PreciseScreenPixel.", aNativeMeasurement.GetType().Name));
			}

			PreciseScreenPixel vPreciseScreenPixel = (PreciseScreenPixel) aNativeMeasurement;
			return (vPreciseScreenPixel._PreciseScreenPixels == _PreciseScreenPixels);
		}

		/// <summary>
		/// Add PreciseScreenPixelIncrement value to the PreciseScreenPixel property.
		/// </summary>
		public override void Increment()
		{
			_PreciseScreenPixels += PreciseScreenPixelIncrement;
		}

		/// <summary>
		/// Scale this instance.
		/// </summary>
		public override void Scale(int aZoomPercentage)
		{
			// At 125 percent, 333 hundredths gives 416.25, which rounds to 416.
			_PreciseScreenPixels = (int) System.Math.Round((_PreciseScreenPixels * ((float) aZoomPercentage / 100f)), 0);
		}

		/// <summary>
		/// Get or set the value of this instance in inches.
		/// </summary>
		public override double InInches
		{
			get {return PreciseScreenPixelConverter.ToInches(InPreciseScreenPixels);}
			// Converting from inches gives a pixel value with two decimals, which the setter then
			// scales by 100.
			set {InPreciseScreenPixels = InchConverter.ToPreciseScreenPixels(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in precise screen pixels.
		/// </summary>
		public override double InPreciseScreenPixels
		{
			// Divides by 100 as double; the Round only trims floating-point noise, since the value
			// already has at most two decimals.
			get {return System.Math.Round((_PreciseScreenPixels / (double) Multiplier), Precision);}
			// Values beyond about ±21474836 pixels overflow the int cast.
			set {_PreciseScreenPixels = (int) System.Math.Round(value * Multiplier, 0);}
		}

		/// <summary>
		/// Get or set the value of this instance in millimeters.
		/// </summary>
		public override double InMillimeters
		{
			get {return PreciseScreenPixelConverter.ToMillimeters(InPreciseScreenPixels);}
			set {InPreciseScreenPixels = MillimeterConverter.ToPreciseScreenPixels(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in typographic points.
		/// </summary>
		public override double InPoints
		{
			get {return PreciseScreenPixelConverter.ToPoints(InPreciseScreenPixels);}
			set {InPreciseScreenPixels = TypographicPointConverter.ToPreciseScreenPixels(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in screen pixels.
		/// </summary>
		public override int InScreenPixels
		{
			get {return PreciseScreenPixelConverter.ToScreenPixels(InPreciseScreenPixels);}
			// For whole pixels this is exact; for example 7 pixels is stored as 700.
			set {InPreciseScreenPixels = ScreenPixelConverter.ToPreciseScreenPixels(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in printer pixels.
		/// </summary>
		public override int InPrinterPixels
		{
			// Returns 0 until PrinterPixelsPerInch is set.
			get {return PreciseScreenPixelConverter.ToPrinterPixels(InPreciseScreenPixels, _PrinterPixelsPerInch);}
			// Depends on PrinterPixelsPerInch being set first; while it is 0, the converter gets a
			// zero resolution.
			set {InPreciseScreenPixels = PrinterPixelConverter.ToPreciseScreenPixels(value, _PrinterPixelsPerInch);}
		}

		/// <summary>
		/// Get or set the value of this instance in microns.
		/// </summary>
		public override int InMicrons
		{
			get {return PreciseScreenPixelConverter.ToMicrons(InPreciseScreenPixels);}
			// For example 26458 microns is about 99.99 pixels, so a micron value does not always
			// give a whole pixel.
			set {InPreciseScreenPixels = MicronConverter.ToPreciseScreenPixels(value);}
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
		public static PreciseScreenPixel operator + (PreciseScreenPixel aOperand1, PreciseScreenPixel aOperand2)
		{
			PreciseScreenPixel vResult = new PreciseScreenPixel();
			vResult._PreciseScreenPixels = aOperand1._PreciseScreenPixels + aOperand2._PreciseScreenPixels;
			return vResult;
		}

		/// <summary>
		/// Subtraction operator.
		/// </summary>
		public static PreciseScreenPixel operator - (PreciseScreenPixel aOperand1, PreciseScreenPixel aOperand2)
		{
			PreciseScreenPixel vResult = new PreciseScreenPixel();
			vResult._PreciseScreenPixels = aOperand1._PreciseScreenPixels - aOperand2._PreciseScreenPixels;
			return vResult;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static PreciseScreenPixel operator * (PreciseScreenPixel aOperand1, PreciseScreenPixel aOperand2)
		{
			PreciseScreenPixel vResult = new PreciseScreenPixel();
			// The product of hundredths is scaled back, so 1 pixel times 1 pixel reads back as
			// 1 pixel.
			vResult._PreciseScreenPixels = aOperand1._PreciseScreenPixels * aOperand2._PreciseScreenPixels / Multiplier;
			return vResult;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static PreciseScreenPixel operator * (PreciseScreenPixel aOperand, int aMultiplier)
		{
			PreciseScreenPixel vResult = new PreciseScreenPixel();
			vResult._PreciseScreenPixels = aOperand._PreciseScreenPixels * aMultiplier;
			return vResult;
		}

		/// <summary>
		/// Division operator.
		/// </summary>
		public static PreciseScreenPixel operator / (PreciseScreenPixel aOperand1, PreciseScreenPixel aOperand2)
		{
			// The quotient is kept in hundredths; for example, 300 * 100 / 200 = 150 is 1.50
			// pixels.
			PreciseScreenPixel vResult = new PreciseScreenPixel();
			vResult._PreciseScreenPixels = aOperand1._PreciseScreenPixels * Multiplier / aOperand2._PreciseScreenPixels;
			return vResult;
		}

		/// <summary>
		/// Division operator.
		/// </summary>
		public static PreciseScreenPixel operator / (PreciseScreenPixel aOperand, int aDivisor)
		{
			// A zero divisor throws DivideByZeroException. The quotient of raw hundredths is then
			// stored directly as hundredths; for example, 300 / 2 = 150 is stored as 150, which
			// is 1.50 pixels.
			int vPreciseScreenPixels = (aOperand._PreciseScreenPixels / aDivisor);
			PreciseScreenPixel vResult = new PreciseScreenPixel();
			vResult._PreciseScreenPixels = vPreciseScreenPixels;
			return vResult;
		}
		
		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator > (PreciseScreenPixel aOperand1, PreciseScreenPixel aOperand2)
		{
			return (aOperand1._PreciseScreenPixels > aOperand2._PreciseScreenPixels);
		}

		/// <summary>
		/// Compare aOperand1 to aValue.
		/// </summary>
		public static bool operator > (PreciseScreenPixel aOperand1, int aValue)
		{
			// The int is compared with hundredths of a pixel, so "> 100" means more than one
			// pixel.
			return (aOperand1._PreciseScreenPixels > aValue);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator < (PreciseScreenPixel aOperand1, PreciseScreenPixel aOperand2)
		{
			return (aOperand1._PreciseScreenPixels < aOperand2._PreciseScreenPixels);
		}

		/// <summary>
		/// Compare aOperand1 to aValue.
		/// </summary>
		public static bool operator < (PreciseScreenPixel aOperand1, int aValue)
		{
			return (aOperand1._PreciseScreenPixels < aValue);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator <= (PreciseScreenPixel aOperand1, PreciseScreenPixel aOperand2)
		{
			return (aOperand1._PreciseScreenPixels <= aOperand2._PreciseScreenPixels);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator >= (PreciseScreenPixel aOperand1, PreciseScreenPixel aOperand2)
		{
			return (aOperand1._PreciseScreenPixels >= aOperand2._PreciseScreenPixels);
		}

		/// <summary>
		/// Populate a SerializationInfo with the data needed to serialize the target object.
		/// </summary>
		/// <param name="aInfo">The SerializationInfo to populate with data.</param>
		/// <param name="aContext">The destination for this serialization.</param>
		protected PreciseScreenPixel(System.Runtime.Serialization.SerializationInfo aInfo, System.Runtime.Serialization.StreamingContext aContext) : base(aInfo, aContext)
		{
			// Reads the same key that GetObjectData writes. PrinterPixelsPerInch is not restored.
			_PreciseScreenPixels = (int) aInfo.GetValue("_PreciseScreenPixels", typeof(int));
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
			aInfo.AddValue("_PreciseScreenPixels", _PreciseScreenPixels);
		}
	}
}
