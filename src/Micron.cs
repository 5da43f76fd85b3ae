using System;

namespace quavono
{
	/// <summary>
	/// Represents one or more microns (a unit of length).
	/// </summary>
	[Serializable()]
	public class Micron : NativeMeasurement, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		///  Integer value that is added to the Micron field during an increment operation,
		///  or subtrated from that field when decrementing.
		/// </summary>
		public const int MicronIncrement = 2540;

		/// <summary>
		///  Stored value in microns.
		/// </summary>
		private int _Microns;

		/// <summary>
		///  Printer pixels per inch.
		/// </summary>
		private int _PrinterPixelsPerInch;

		/// <summary>
		///  Creates a default uninitialized instance.
		/// </summary>
		public Micron() {}

		/// <summary>
		/// Creates an instance from a string representation.
		/// </summary>
		public Micron(string aFormattedValue)
		{
			// Parses the string as microns through MicronConverter, which is the stored unit, so
			// no further rounding is added here.
			FromFormattedString(aFormattedValue);
		}

		/// <summary>
		/// Creates an instance from the specified micron value.
		/// </summary>
		public Micron(int aMicrons)
		{
			// The value is stored as given, with no rounding, because microns are the native
			// integer unit.
			_Microns = aMicrons;
		}

		/// <summary>
		/// Assign the field value from aFormattedValue.
		/// </summary>
		public override void FromFormattedString(string aFormattedValue)
		{
			_Microns = MicronConverter.StringToValue(aFormattedValue);
		}

		/// <summary>
		/// Return the string representation.
		/// </summary>
		public override string ToFormattedString()
		{
			return MicronConverter.ValueToString(_Microns);
		}

		/// <summary>
		/// Return the string representation.
		/// </summary>
		public override string ToString()
		{
			return MicronConverter.ValueToString(_Microns);
		}

		/// <summary>
		/// Indicates whether this Micron is non-zero.
		/// </summary>
		public override bool IsNotZero()
		{
			return _Microns != 0;
		}

		/// <summary>
		/// Indicates whether this Micron is zero.
		/// </summary>
		public override bool IsZero()
		{
			return _Microns == 0;
		}

		/// <summary>
		/// Zero this instance.
		/// </summary>
		public override void Clear()
		{
			_Microns = 0;
		}

		/// <summary>
		/// Returns an independent copy of this instance.
		/// </summary>
		public override NativeMeasurement Clone()
		{
			Micron vMicron = new Micron(_Microns);
			vMicron._PrinterPixelsPerInch = _PrinterPixelsPerInch;
			return vMicron;
		}

		/// <summary>
		/// Compare this instance to another Micron instance.
		/// </summary>
		public override int CompareTo(System.Object aObject)
		{
			if (! (aObject is Micron))
			{
				// A null argument fails on aObject.GetType() and throws NullReferenceException
				// instead of this exception.
				throw new System.Exception(GetType().FullName + String.Format(".CompareTo(): {0} is not a Micron.", aObject.GetType().Name));
			}

			Micron vMicron = ((Micron) aObject);
			return _Microns.CompareTo(vMicron._Microns);
		}

		/// <summary>
		/// Subtract MicronIncrement value from the Micron property.
		/// </summary>
		public override void Decrement()
		{
			// Each step is 2540 microns, which is 0.1 inch, the same step size as Inch.
			_Microns -= MicronIncrement;
		}

		/// <summary>
		/// Indicate whether aNativeMeasurement is equal to this instance.
		/// </summary>
		public override bool Equals(NativeMeasurement aNativeMeasurement)
		{
			if (! (aNativeMeasurement is Micron))
			{
				// A null argument throws NullReferenceException here, so Equals never returns
				// false for null.
				throw new System.Exception(GetType().FullName + String.Format(".Equals(): {0} is not a Micron.", aNativeMeasurement.GetType().Name));
			}

			Micron vMicron = (Micron) aNativeMeasurement;
			return (vMicron._Microns == _Microns);
		}

		/// <summary>
		/// Add MicronIncrement value to the Micron property.
		/// </summary>
		public override void Increment()
		{
			_Microns += MicronIncrement;
		}

		/// <summary>
		/// Scale this instance.
		/// </summary>
		public override void Scale(int aZoomPercentage)
		{
			// At 50 percent, 2541 gives 1270.5, which rounds to even as 1270.
			_Microns = (int) System.Math.Round((_Microns * ((float) aZoomPercentage / 100f)), 0);
		}

		/// <summary>
		/// Get or set the value of this instance in inches.
		/// </summary>
		public override double InInches
		{
			get {return MicronConverter.ToInches(_Microns);}
			// The inch value goes straight to whole microns, so 1.00001 inches is stored as 25400.
			set {_Microns = InchConverter.ToMicrons(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in microns.
		/// </summary>
		public override int InMicrons
		{
			get {return _Microns;}
			set {_Microns = value;}
		}

		/// <summary>
		/// Get or set the value of this instance in millimeters.
		/// </summary>
		public override double InMillimeters
		{
			get {return MicronConverter.ToMillimeters(_Microns);}
			set {_Microns = MillimeterConverter.ToMicrons(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in typographic points.
		/// </summary>
		public override double InPoints
		{
			get {return MicronConverter.ToPoints(_Microns);}
			set {_Microns = TypographicPointConverter.ToMicrons(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in precise screen pixels.
		/// </summary>
		public override double InPreciseScreenPixels
		{
			get {return MicronConverter.ToPreciseScreenPixels(_Microns);}
			set {_Microns = PreciseScreenPixelConverter.ToMicrons(value);}
		}

		/// <summary>
		/// Get or set the value of this instance in printer pixels.
		/// </summary>
		public override int InPrinterPixels
		{
			get {return MicronConverter.ToPrinterPixels(_Microns, _PrinterPixelsPerInch);}
			// Depends on PrinterPixelsPerInch being set first; while it is 0, the converter gets a
			// zero resolution.
			set {_Microns = PrinterPixelConverter.ToMicrons(value, _PrinterPixelsPerInch);}
		}

		/// <summary>
		/// Get or set the value of this instance in screen pixels.
		/// </summary>
		public override int InScreenPixels
		{
			get {return MicronConverter.ToScreenPixels(_Microns);}
			// For example 1 pixel is stored as 265 microns, because 25400 / 96 = 264.58.
			set {_Microns = ScreenPixelConverter.ToMicrons(value);}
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
		public static Micron operator + (Micron aOperand1, Micron aOperand2)
		{
			Micron vResult = new Micron();
			vResult._Microns = aOperand1._Microns + aOperand2._Microns;
			return vResult;
		}

		/// <summary>
		/// Subtraction operator.
		/// </summary>
		public static Micron operator - (Micron aOperand1, Micron aOperand2)
		{
			Micron vResult = new Micron();
			vResult._Microns = aOperand1._Microns - aOperand2._Microns;
			return vResult;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Micron operator * (Micron aOperand1, Micron aOperand2)
		{
			Micron vResult = new Micron();
			// Multiplies raw microns, so two 1 mm values give 1000000 microns; large values
			// overflow the int.
			vResult._Microns = aOperand1._Microns * aOperand2._Microns;
			return vResult;
		}

		/// <summary>
		/// Multiplication operator.
		/// </summary>
		public static Micron operator * (Micron aOperand, int aMultiplier)
		{
			Micron vResult = new Micron();
			vResult._Microns = aOperand._Microns * aMultiplier;
			return vResult;
		}

		/// <summary>
		/// Division operator.
		/// </summary>
		public static Micron operator / (Micron aOperand1, Micron aOperand2)
		{
			// Integer division truncates toward zero, and a zero divisor throws
			// DivideByZeroException. For example, 5000 / 2000 = 2 microns.
			int vMicrons = (aOperand1._Microns / aOperand2._Microns);
			return new Micron(vMicrons);
		}

		/// <summary>
		/// Division operator.
		/// </summary>
		public static Micron operator / (Micron aOperand, int aDivisor)
		{
			int vMicrons = (aOperand._Microns / aDivisor);
			return new Micron(vMicrons);
		}
		
		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator > (Micron aOperand1, Micron aOperand2)
		{
			return (aOperand1._Microns > aOperand2._Microns);
		}

		/// <summary>
		/// Compare aOperand1 to aValue.
		/// </summary>
		public static bool operator > (Micron aOperand1, int aValue)
		{
			// The int is compared with raw microns.
			return (aOperand1._Microns > aValue);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator < (Micron aOperand1, Micron aOperand2)
		{
			return (aOperand1._Microns < aOperand2._Microns);
		}

		/// <summary>
		/// Compare aOperand1 to aValue.
		/// </summary>
		public static bool operator < (Micron aOperand1, int aValue)
		{
			return (aOperand1._Microns < aValue);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator <= (Micron aOperand1, Micron aOperand2)
		{
			return (aOperand1._Microns <= aOperand2._Microns);
		}

		/// <summary>
		/// Compare aOperand1 to aOperand2.
		/// </summary>
		public static bool operator >= (Micron aOperand1, Micron aOperand2)
		{
			return (aOperand1._Microns >= aOperand2._Microns);
		}

		/// <summary>
		/// Populate a SerializationInfo with the data needed to serialize the target object.
		/// </summary>
		/// <param name="aInfo">The SerializationInfo to populate with data.</param>
		/// <param name="aContext">The destination for this serialization.</param>
		protected Micron(System.Runtime.Serialization.SerializationInfo aInfo, System.Runtime.Serialization.StreamingContext aContext) : base(aInfo, aContext)
		{
			// Reads the same key that GetObjectData writes. PrinterPixelsPerInch is not restored.
			_Microns = (int) aInfo.GetValue("_Microns", typeof(int));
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
			aInfo.AddValue("_Microns", _Microns);
		}
	}
}
