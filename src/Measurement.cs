/*
 * Models a length whose value lives in one NativeMeasurement object, which fixes the unit it is
 * stored in, while callers read and write it in inches, microns, millimeters, points or screen and
 * printer pixels. Each In* setter, and Increment, Decrement and Scale, builds a proposed native
 * value and offers it to an optional IBeforeSetMeasurement hook that may veto it through a ref
 * bool. If accepted, the value is stored, and an optional IAfterSetMeasurement hook is then told
 * the new and old values. Arithmetic and ordering operators require both sides to share a native
 * type and compute results for Micron-backed values. MeasurementCollection holds measurements with
 * lookup by instance or by value, and NativeMeasurementCollection holds native values without
 * duplicates.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono {
  /// <summary>
  /// Implementing ISerializable means serialization goes through GetObjectData and the protected
  /// constructor, which write and read only the native value.
  /// </summary>
  [Serializable()]
  public class Measurement : ISerializable, IComparable {
    /// <summary>
    /// Holds both the value and its storage unit; the In* setters write into this object rather
    /// than replacing it, so they keep its unit.
    /// </summary>
    private NativeMeasurement _NativeValue;
    /// <summary>
    /// Sees each proposed value before it is stored and can cancel it; when null, every change is
    /// accepted.
    /// </summary>
    private IBeforeSetMeasurement _IBeforeSetMeasurement = null;
    /// <summary>
    /// Told after a change is stored; when null, nobody is notified. Each kind of hook holds one
    /// reference, so assigning a new one replaces the old.
    /// </summary>
    private IAfterSetMeasurement _IAfterSetMeasurement = null;
    /// <summary>
    /// The storage unit matches aUnit, using each native type's parameterless constructor; an enum
    /// value with no case, such as a cast integer, throws.
    /// </summary>
    public static Measurement Factory(MeasurementUnit aUnit) {
      switch(aUnit) {
        case MeasurementUnit.Inches:
          return new Measurement(new Inch());
        case MeasurementUnit.Microns:
          return new Measurement(new Micron());
        case MeasurementUnit.Millimeters:
          return new Measurement(new Millimeter());
        case MeasurementUnit.Points:
          return new Measurement(new TypographicPoint());
        case MeasurementUnit.PreciseScreenPixels:
          return new Measurement(new PreciseScreenPixel());
        case MeasurementUnit.PrinterPixels:
          return new Measurement(new PrinterPixel());
        case MeasurementUnit.ScreenPixels:
          return new Measurement(new ScreenPixel());
        default :
          throw new Exception(typeof(Measurement).FullName + string.Format("" +
              ".Factory(): {0} is not a supported MeasurementUnit.", aUnit));
      }
    }
    /// <summary>
    /// Reads the value through the In* getter of the requested unit and formats it with that unit's
    /// converter, so the output unit can differ from the storage unit; Inches yields four decimals.
    /// </summary>
    public static string Format(Measurement aMeasurement, MeasurementUnit aUnit) {
      switch(aUnit) {
        case MeasurementUnit.Inches:
          return InchConverter.ValueToString(aMeasurement.InInches);
        case MeasurementUnit.Microns:
          return MicronConverter.ValueToString(aMeasurement.InMicrons);
        case MeasurementUnit.Millimeters:
          return MillimeterConverter.ValueToString(aMeasurement.InMillimeters);
        case MeasurementUnit.Points:
          return TypographicPointConverter.ValueToString(aMeasurement.InPoints);
        case MeasurementUnit.PreciseScreenPixels:
          return PreciseScreenPixelConverter.ValueToString(aMeasurement.InPreciseScreenPixels);
        case MeasurementUnit.PrinterPixels:
          return PrinterPixelConverter.ValueToString(aMeasurement.InPrinterPixels);
        case MeasurementUnit.ScreenPixels:
          return ScreenPixelConverter.ValueToString(aMeasurement.InScreenPixels);
        default:
          throw new Exception(typeof(Measurement).FullName + string.Format("" +
              ".Format(): {0} is not a supported MeasurementUnit.", aUnit));
      }
    }
    /// <summary>
    /// Each of these properties returns a new instance, so callers may change the result without
    /// affecting later reads.
    /// </summary>
    public static Measurement Empty {
      get {
        return new Measurement();
      }
    }
    public static Measurement OneInch {
      get {
        // One inch is stored as 25400 microns, the same figure as InchConverter.MicronsPerInch;
        // HalfInch below uses half of it, 12700.
        return new Measurement(new Micron(25400));
      }
    }
    public static Measurement HalfInch {
      get {
        return new Measurement(new Micron(12700));
      }
    }
    public Measurement() {
      // Without an argument the value is stored as a Micron, the native type the arithmetic and
      // ordering operators compute with.
      _NativeValue = new Micron();
    }
    public Measurement(NativeMeasurement aNativeValue) {
      // Stores the clone rather than the argument, so the caller's object is not the one held
      // here; a null argument throws when Clone is called on it.
      _NativeValue = aNativeValue.Clone();
    }
    public override string ToString() {
      // Text and parsing go to the native value, so the format is that of the storage unit, not of
      // a unit chosen through Format.
      return _NativeValue.ToFormattedString();
    }
    public void FromString(string aFormattedValue) {
      // Parses straight into the stored value; neither hook is called.
      _NativeValue.FromFormattedString(aFormattedValue);
    }
    /// <summary>
    /// Replaces both the storage unit and the value with a clone of the argument; the current value
    /// is not carried over, and neither hook is called.
    /// </summary>
    public void ChangeNativeValueType(NativeMeasurement aNativeValue) {
      if(aNativeValue == null) {
        throw new Exception(this.GetType().FullName + ".set_NativeValue(): _NativeValue cannot be set to null.");
      }
      _NativeValue = aNativeValue.Clone();
    }
    public void Clear() {
      // Resets the stored value in place, bypassing both hooks.
      _NativeValue.Clear();
    }
    public Measurement Clone() {
      // The copy gets its own native value but no hooks, since the constructor does not take them
      // over.
      return new Measurement(_NativeValue.Clone());
    }
    public int CompareTo(object aObject) {
      // The cast throws InvalidCastException for an object that is not a Measurement, and a null
      // argument throws when its native value is read; comparing two different native types is
      // left to the native CompareTo.
      Measurement temp = (Measurement)aObject;

      return _NativeValue.CompareTo(temp._NativeValue);
    }
    public void Copy(Measurement aMeasurement) {
      // Goes through the InMicrons setter, so hooks run and the other value is brought over via
      // microns into this measurement's own storage unit, which stays unchanged.
      InMicrons = aMeasurement._NativeValue.InMicrons;
    }
    public void Decrement() {
      // The old value is cloned first so the after-hook can be given it; the step is applied to a
      // second clone so a vetoed step leaves the stored value untouched.
      NativeMeasurement oldValue = _NativeValue.Clone();
      NativeMeasurement temValue = _NativeValue.Clone();
      temValue.Decrement();
      
      bool changed = true;
      if(_IBeforeSetMeasurement != null) {
        _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref changed);
      }
      if(changed) {
        // The changed clone replaces the stored object, and the after-hook receives that same
        // object as the new value.
        _NativeValue = temValue;
        if(_IAfterSetMeasurement != null) {
          _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
        }
      }
    }
    public bool Equals(Measurement aMeasurement) {
      // This overload does not override object.Equals, so list lookups such as IndexOf still
      // compare references. The same native type uses the native Equals; different types are
      // compared by their InMicrons results, e.g. an inch value whose InMicrons is 25400 equals
      // Micron(25400).
      if(_NativeValue.GetType() == aMeasurement._NativeValue.GetType()) {
        return _NativeValue.Equals(aMeasurement._NativeValue);
      } else {
        return _NativeValue.InMicrons == aMeasurement.InMicrons;
      }
    }
    /// <summary>
    /// Same veto-then-notify sequence as Decrement, applied to an incremented clone.
    /// </summary>
    public void Increment() {
      NativeMeasurement oldValue = _NativeValue.Clone();
      NativeMeasurement temValue = _NativeValue.Clone();
      temValue.Increment();
      
      bool changed = true;
      if(_IBeforeSetMeasurement != null) {
        _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref changed);
      }
      if(changed) {
        _NativeValue = temValue;
        if(_IAfterSetMeasurement != null) {
          _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
        }
      }
    }
    public bool IsSameNativeType(Measurement aMeasurement) {
      return _NativeValue.GetType() == aMeasurement._NativeValue.GetType();
    }
    public bool IsZero() {
      return _NativeValue.IsZero();
    }
    public bool IsNotZero() {
      return _NativeValue.IsNotZero();
    }
    public void Scale(int aZoomPercentage) {
      // Same sequence as Increment; how aZoomPercentage changes the value is decided by the native
      // Scale.
      NativeMeasurement oldValue = _NativeValue.Clone();
      NativeMeasurement temValue = _NativeValue.Clone();
      temValue.Scale(aZoomPercentage);
      
      bool changed = true;
      if(_IBeforeSetMeasurement != null) {
        _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref changed);
      }
      if(changed) {
        _NativeValue = temValue;
        if(_IAfterSetMeasurement != null) {
          _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
        }
      }
    }
    /// <summary>
    /// Passes straight through to the native value without hooks; this is the resolution
    /// InPrinterPixels reads and writes with.
    /// </summary>
    public int PrinterPixelsPerInch {
      set {
        _NativeValue.PrinterPixelsPerInch = value;
      }
      get {
        return _NativeValue.PrinterPixelsPerInch;
      }
    }
    public double InInches {
      // Every In* setter follows this pattern: the new value is wrapped in a native object of the
      // source unit, an Inch here, for the before-hook to inspect and veto by setting doit to
      // false.
      set {
        bool doit = true;
        Inch temValue = new Inch(value);
        if(_IBeforeSetMeasurement != null) {
          _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref doit);
        }
        if(doit) {
          NativeMeasurement oldValue = _NativeValue.Clone();
          // The value is written into the existing native object, which converts it to its own
          // unit; the after-hook then receives the source-unit object, not the stored native, with
          // the old clone.
          _NativeValue.InInches = temValue.InInches;
          if(_IAfterSetMeasurement != null) {
            _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
          }
        }
      }
      get {
        return _NativeValue.InInches;
      }
    }
    public int InMicrons {
      set {
        bool doit = true;
        Micron temValue = new Micron(value);
        if(_IBeforeSetMeasurement != null) {
          _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref doit);
        }
        if(doit) {
          NativeMeasurement oldValue = _NativeValue.Clone();
          _NativeValue.InMicrons = temValue.InMicrons;
          if(_IAfterSetMeasurement != null) {
            _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
          }
        }
      }
      get {
        return _NativeValue.InMicrons;
      }
    }
    public double InMillimeters {
      set {
        bool doit = true;
        Millimeter temValue = new Millimeter(value);
        if(_IBeforeSetMeasurement != null) {
          _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref doit);
        }
        if(doit) {
          NativeMeasurement oldValue = _NativeValue.Clone();
          _NativeValue.InMillimeters = temValue.InMillimeters;
          if(_IAfterSetMeasurement != null) {
            _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
          }
        }
      }
      get {
        return _NativeValue.InMillimeters;
      }
    }
    public double InPoints {
      set {
        bool doit = true;
        TypographicPoint temValue = new TypographicPoint(value);
        if(_IBeforeSetMeasurement != null) {
          _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref doit);
        }
        if(doit) {
          NativeMeasurement oldValue = _NativeValue.Clone();
          _NativeValue.InPoints = temValue.InPoints;
          if(_IAfterSetMeasurement != null) {
            _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
          }
        }
      }
      get {
        return _NativeValue.InPoints;
      }
    }
    public double InPreciseScreenPixels {
      set {
        bool doit = true;
        PreciseScreenPixel temValue = new PreciseScreenPixel(value);
        if(_IBeforeSetMeasurement != null) {
          _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref doit);
        }
        if(doit) {
          NativeMeasurement oldValue = _NativeValue.Clone();
          _NativeValue.InPreciseScreenPixels = temValue.InPreciseScreenPixels;
          if(_IAfterSetMeasurement != null) {
            _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
          }
        }
      }
      get {
        return _NativeValue.InPreciseScreenPixels;
      }
    }
    public int InPrinterPixels {
      set {
        bool doit = true;
        // The pixel count is paired with this measurement's own printer resolution, so the hook
        // and the stored value read it at the same pixels per inch.
        PrinterPixel temValue = new PrinterPixel(value, _NativeValue.PrinterPixelsPerInch);
        if(_IBeforeSetMeasurement != null) {
          _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref doit);
        }
        if(doit) {
          NativeMeasurement oldValue = _NativeValue.Clone();
          _NativeValue.InPrinterPixels = temValue.InPrinterPixels;
          if(_IAfterSetMeasurement != null) {
            _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
          }
        }
      }
      get {
        return _NativeValue.InPrinterPixels;
      }
    }
    public int InScreenPixels {
      set {
        bool doit = true;
        ScreenPixel temValue = new ScreenPixel(value);
        if(_IBeforeSetMeasurement != null) {
          _IBeforeSetMeasurement.BeforeSetMeasurement(this, temValue, ref doit);
        }
        if(doit) {
          NativeMeasurement oldValue = _NativeValue.Clone();
          _NativeValue.InScreenPixels = temValue.InScreenPixels;
          if(_IAfterSetMeasurement != null) {
            _IAfterSetMeasurement.AfterSetMeasurement(this, temValue, oldValue);
          }
        }
      }
      get {
        return _NativeValue.InScreenPixels;
      }
    }
    /// <summary>
    /// Differing native types throw; for Micron operands the sum goes into a new measurement,
    /// leaving both operands unchanged.
    /// </summary>
    public static Measurement operator+(Measurement aMeasurement1, Measurement aMeasurement2) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      NativeMeasurement value2 = aMeasurement2._NativeValue;
      if(value1.GetType() != value2.GetType()) {
        throw new Exception(typeof(Measurement).FullName + string.Format("" +
            "operator +(): {0} and {1} are not the same native types.", 
            value1, value2));
      }
      NativeMeasurement newValue = null;
      if(value1 is Micron) {
        newValue = (Micron)value1 + (Micron)value2;
      }
      return new Measurement(newValue);
    }
    public static Measurement operator-(Measurement aMeasurement1, Measurement aMeasurement2) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      NativeMeasurement value2 = aMeasurement2._NativeValue;
      if(value1.GetType() != value2.GetType()) {
        throw new Exception(typeof(Measurement).FullName + string.Format("" +
            "operator -(): {0} and {1} are not the same native types.", 
            value1, value2));
      }
      NativeMeasurement newValue = null;
      if(value1 is Micron) {
        newValue = (Micron)value1 - (Micron)value2;
      }
      return new Measurement(newValue);
    }
    public static Measurement operator*(Measurement aMeasurement1, Measurement aMeasurement2) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      NativeMeasurement value2 = aMeasurement2._NativeValue;
      if(value1.GetType() != value2.GetType()) {
        throw new Exception(typeof(Measurement).FullName + string.Format("" +
            "operator *(): {0} and {1} are not the same native types.", 
            value1, value2));
      }
      NativeMeasurement newValue = null;
      if(value1 is Micron) {
        newValue = (Micron)value1 * (Micron)value2;
      }
      return new Measurement(newValue);
    }
    /// <summary>
    /// The scalar forms have only one measurement, so they skip the type check and apply the number
    /// to the Micron value directly.
    /// </summary>
    public static Measurement operator*(Measurement aMeasurement, int aMultiplier) {
      NativeMeasurement value1 = aMeasurement._NativeValue;
      NativeMeasurement newValue = null;
      if(value1 is Micron) {
        newValue = (Micron)value1 * aMultiplier;
      }
      return new Measurement(newValue);
    }
    public static Measurement operator/(Measurement aMeasurement1, Measurement aMeasurement2) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      NativeMeasurement value2 = aMeasurement2._NativeValue;
      if(value1.GetType() != value2.GetType()) {
        throw new Exception(typeof(Measurement).FullName + string.Format("" +
            "operator /(): {0} and {1} are not the same native types.", 
            value1, value2));
      }
      NativeMeasurement newValue = null;
      if(value1 is Micron) {
        newValue = (Micron)value1 / (Micron)value2;
      }
      return new Measurement(newValue);
    }
    public static Measurement operator/(Measurement aMeasurement, int aDivisor) {
      NativeMeasurement value1 = aMeasurement._NativeValue;
      NativeMeasurement newValue = null;
      if(value1 is Micron) {
        newValue = (Micron)value1 / aDivisor;
      }
      return new Measurement(newValue);
    }
    /// <summary>
    /// Ordering operators throw when the native types differ and also when they match but are not
    /// Micron, so only micron-stored values can be ordered this way. == and != are not overloaded
    /// and therefore compare references.
    /// </summary>
    public static bool operator>(Measurement aMeasurement1, Measurement aMeasurement2) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      NativeMeasurement value2 = aMeasurement2._NativeValue;
      if(value1.GetType() != value2.GetType()) {
        throw new Exception(typeof(Measurement).FullName + string.Format("" +
            "operator >(): {0} and {1} are not the same native types.", 
            value1, value2));
      }
      if(value1 is Micron) {
        return (Micron)value1 > (Micron)value2;
      } else {
        throw new Exception(typeof(NativeMeasurement).FullName + 
            string.Format(".operator >(): Operator not supported for {0} types.",
            aMeasurement1.GetType().Name));
      }
    }
    /// <summary>
    /// The int forms compare against a plain number that the Micron operator interprets; no &gt;=
    /// or &lt;= form takes an int.
    /// </summary>
    public static bool operator>(Measurement aMeasurement1, int aValue) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      if(value1 is Micron) {
        return (Micron)value1 > aValue;
      } else {
        throw new Exception(typeof(NativeMeasurement).FullName + 
            string.Format(".operator >(): Operator not supported for {0} types.",
                aMeasurement1.GetType().Name));
      }
    }
    public static bool operator<(Measurement aMeasurement1, Measurement aMeasurement2) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      NativeMeasurement value2 = aMeasurement2._NativeValue;
      if(value1.GetType() != value2.GetType()) {
        throw new Exception(typeof(Measurement).FullName + string.Format("" +
            "operator <(): {0} and {1} are not the same native types.", 
            value1, value2));
      }
      if(value1 is Micron) {
        return (Micron)value1 < (Micron)value2;
      } else {
        throw new Exception(typeof(Measurement).FullName + 
            string.Format(".operator <(): Operator not supported for {0} types.",
                aMeasurement1.GetType().Name));
      }
    }
    public static bool operator<(Measurement aMeasurement1, int aValue) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      if(value1 is Micron) {
        return (Micron)value1 < aValue;
      } else {
        throw new Exception(typeof(Measurement).FullName + 
            string.Format(".operator <(): Operator not supported for {0} types.",
            aMeasurement1.GetType().Name));
      }
    }
    public static bool operator<=(Measurement aMeasurement1, Measurement aMeasurement2) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      NativeMeasurement value2 = aMeasurement2._NativeValue;
      if(value1.GetType() != value2.GetType()) {
        throw new Exception(typeof(Measurement).FullName + string.Format("" +
            "operator <=(): {0} and {1} are not the same native types.", 
            value1, value2));
      }
      if(value1 is Micron) {
        return (Micron)value1 <= (Micron)value2;
      } else {
        throw new Exception(typeof(Measurement).FullName + 
            string.Format(".operator <=(): Operator not supported for {0} types.", 
                aMeasurement1.GetType().Name));
      }
    }
    public static bool operator>=(Measurement aMeasurement1, Measurement aMeasurement2) {
      NativeMeasurement value1 = aMeasurement1._NativeValue;
      NativeMeasurement value2 = aMeasurement2._NativeValue;
      if(value1.GetType() != value2.GetType()) {
        throw new Exception(typeof(Measurement).FullName + string.Format("" +
            "operator >=(): {0} and {1} are not the same native types.", 
            value1, value2));
      }
      if(value1 is Micron) {
        return (Micron)value1 >= (Micron)value2;
      } else {
        throw new Exception(typeof(Measurement).FullName + 
            string.Format(".operator >=(): Operator not supported for {0} types.",
                aMeasurement1.GetType().Name));
      }
    }
    /// <summary>
    /// Assigning null detaches the hook.
    /// </summary>
    public IBeforeSetMeasurement IBeforeSetMeasurement {
      set {
        _IBeforeSetMeasurement = value;
      }
      get {
        return _IBeforeSetMeasurement;
      }
    }
    public IAfterSetMeasurement IAfterSetMeasurement {
      set {
        _IAfterSetMeasurement = value;
      }
      get {
        return _IAfterSetMeasurement;
      }
    }
    /// <summary>
    /// Explicit interface implementation forwarding to the public CompareTo, so sorting through
    /// IComparable behaves the same as a direct call.
    /// </summary>
    int IComparable.CompareTo(object aObject) {
      return CompareTo(aObject);
    }
    //SERIALIZABLE SUPPORT
    protected Measurement(SerializationInfo aInfo, StreamingContext aContext) {
      // Reads back the key written by GetObjectData; the hooks are not stored, so a deserialized
      // measurement starts with none.
      _NativeValue = (NativeMeasurement)aInfo.GetValue("_NativeValue", typeof(NativeMeasurement));
    }
    public virtual void GetObjectData(SerializationInfo aInfo, StreamingContext aContext) {
      aInfo.AddValue("_NativeValue", _NativeValue);
    }
  }  
  /// <summary>
  /// An ArrayList-backed list of measurements that, unlike NativeMeasurementCollection, accepts
  /// duplicates.
  /// </summary>
  [Serializable()]
  public class MeasurementCollection : CollectionBase {
    public void Add(Measurement aMeasurement) {
      InnerList.Add(aMeasurement);
    }
    public int IndexOf(Measurement aMeasurement) {
      // Uses object.Equals, which Measurement does not override, so this finds the same instance
      // only; IndexOfValue matches by value.
      return InnerList.IndexOf(aMeasurement);
    }
    public int IndexOfValue(Measurement aMeasurement) {
      // Linear scan returning the first index whose item equals aMeasurement by value, or -1; with
      // items of 100 and 200 microns and a search for 200, i stops at 1.
      int i = 0;
      bool found = false;
      while( ! found && i < InnerList.Count) {
        Measurement item = (Measurement)this[i];
        if(item.Equals(aMeasurement)) {
          found = true;
        } else {
          i++;
        }
      }
      if( ! found) {
        i = -1;
      }
      return i;     
    }
    public void Remove(Measurement aMeasurement) {
      InnerList.Remove(aMeasurement);
    }
    //INDEXER
    public Measurement this[int aIndex] {
      get {
        // Read-only indexer; an index outside 0 to Count − 1 throws ArgumentOutOfRangeException.
        return (Measurement)(List[aIndex]);
      }
    }
    /// <summary>
    /// Ignores this and copies aSource; the new list shares the same Measurement objects, so a
    /// change to an item shows in both.
    /// </summary>
    public MeasurementCollection Clone(MeasurementCollection aSource) {
      MeasurementCollection mc = new MeasurementCollection();
      foreach(Measurement m in aSource) {
        mc.Add(m);
      }
      return mc;
    }
    public MeasurementCollection DeepClone(MeasurementCollection aSource) {
      MeasurementCollection mc = new MeasurementCollection();
      foreach(Measurement m in aSource) {
        // Each item is copied with Measurement.Clone, so the items are independent, though the
        // copies carry no hooks.
        mc.Add((Measurement)m.Clone());
      }
      return mc;
    }

    public bool ContainsValue(Measurement aMeasurement) {
      return IndexOfValue(aMeasurement) != -1;
    }
    public bool Equals(Measurement aMeasurement) {
      // True when every item equals aMeasurement by value; stops at the first mismatch, and an
      // empty collection gives true.
      int i = 0;
      bool isOK = true;
      while(isOK && i < InnerList.Count) {
        Measurement m = (Measurement)this[i];
        if( ! m.Equals(aMeasurement)) {
          isOK = false;
        } else {
          i++;
        }
      }
      return isOK;
    }
    public void Sort(IComparer aComparer) {
      // A null comparer makes the list fall back on each item's IComparable, which is
      // Measurement.CompareTo.
      InnerList.Sort(aComparer);
    }
  }
  /// <summary>
  /// Base for the unit-specific storage types; each subclass holds the value in its own unit and
  /// converts to and from every unit through the In* members, with PrinterPixelsPerInch as the
  /// printer resolution.
  /// </summary>
  [Serializable()]
  public abstract class NativeMeasurement : IComparable, ISerializable {
    public NativeMeasurement() {
    }
    /// <summary>
    /// The base ignores the text; parsing is left to subclasses.
    /// </summary>
    public NativeMeasurement(string aFormattedValue) {
    }
    public abstract string ToFormattedString();
    public abstract void FromFormattedString(string aFormattedValue);
    public abstract bool IsNotZero();
    public abstract bool IsZero();
    public abstract void Clear();
    public abstract NativeMeasurement Clone();
    public abstract int CompareTo(object aObject);
    public abstract void Decrement();
    /// <summary>
    /// An overload beside object.Equals, used by Measurement.Equals when both sides share a native
    /// type.
    /// </summary>
    public abstract bool Equals(NativeMeasurement aNativeMeasurement);
    public abstract void Increment();
    public abstract void Scale(int aZoomPercentage);
    public abstract double InInches {
      set;
      get;
    }
    public abstract int InMicrons {
      set;
      get;
    }
    public abstract double InMillimeters {
      set;
      get;
    }
    public abstract int InScreenPixels {
      set;
      get;
    }
    public abstract double InPreciseScreenPixels {
      set;
      get;
    }
    public abstract int InPrinterPixels {
      set;
      get;
    }
    public abstract double InPoints {
      set;
      get;
    }
    public abstract int PrinterPixelsPerInch {
      set;
      get;
    }
    int IComparable.CompareTo(object aObject) {
      return CompareTo(aObject);
    }
    //SERIALIZATION SUPPORT
    protected NativeMeasurement(SerializationInfo aInfo, StreamingContext aContext) { 
    }
    /// <summary>
    /// The base writes nothing and its serialization constructor reads nothing, so a subclass has
    /// to add and restore its own state for its value to survive serialization.
    /// </summary>
    public virtual void GetObjectData(SerializationInfo aInfo, StreamingContext aContext) { 
    }
  }
  /// <summary>
  /// Holds native values and refuses duplicates as judged by ArrayList.Contains.
  /// </summary>
  public class NativeMeasurementCollection : CollectionBase {
    public void Add(NativeMeasurement aNativeMeasurement) {
      // Contains relies on object.Equals, so whether two distinct objects count as duplicates
      // depends on the subclass; a duplicate makes Add throw rather than be ignored.
      if(InnerList.Contains(aNativeMeasurement)) {
        throw new Exception(this.GetType().FullName + string.Format(".Add(): {0} is already in the collection.", aNativeMeasurement));
      }
      InnerList.Add(aNativeMeasurement);
    }
    public void Remove(NativeMeasurement aNativeMeasurement) {
      // Removing an object that is not present throws instead of being silently ignored.
      if( ! InnerList.Contains(aNativeMeasurement)) {
        throw new Exception(this.GetType().FullName + string.Format(".Add(): {0} not in the collection.", aNativeMeasurement));
      }
      InnerList.Remove(aNativeMeasurement);
    }
  }
}
