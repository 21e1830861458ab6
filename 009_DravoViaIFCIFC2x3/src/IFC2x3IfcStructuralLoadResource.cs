/*
 * Wraps single IFC2x3 values, namely booleans, logicals, integers, strings, doubles and one list
 * of longs, in small mutable classes that each keep one private field behind a Value property.
 * Each class fills that field in one of three ways: through a constructor, through an explicit
 * cast from the raw type, or through Parse, which receives an untyped object. Parse either unboxes
 * or casts that object, which demands the exact runtime type. The long-backed classes are the
 * exception and go through Convert.ToInt64, which accepts any convertible input. Serialize turns
 * the field back into text: string classes wrap it in j.iz values, double classes pass a j.iz
 * value to double.ToString, and the rest reuse plain ToString. Instances keep only their own
 * field, and reference-typed fields must be set before text is read from them.
 */
using System;
using System.Collections.Generic;
using j = DravoVia.IFC.IfcUtils;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Holds a plain bool, so an instance from the parameterless constructor reads false rather
    /// than null. ToString and Serialize both return bool.ToString text, which is "True" or
    /// "False".
    /// </summary>
    public class IfcBoolean : IfcSimpleValue, IfcValue, IfcSuperType
	{
		private bool _value;
		public bool Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcBoolean(){}
		public IfcBoolean(bool value) { _value = value; }
		/// <summary>
		/// Unboxes rather than converts. A boxed bool succeeds, but a null attribute throws
		/// NullReferenceException, and a boxed int or the string "true" throws
		/// InvalidCastException.
		/// </summary>
		public void Parse(Object attribute) { _value = (bool)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString();
		}
		/// <summary>
		/// Explicit only, so callers write (IfcBoolean)true. Each cast allocates a new instance
		/// rather than reusing one per truth value.
		/// </summary>
		public static explicit operator IfcBoolean (bool y) { return new IfcBoolean(y); }

	}
	public class IfcBoxAlignment : IfcSuperType
	{
		/// <summary>
		/// Starts null after the parameterless constructor. ToString and Serialize both dereference
		/// it, so Value must be set first or they throw NullReferenceException.
		/// </summary>
		private string _value;
		public string Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcBoxAlignment(){}
		public IfcBoxAlignment(string value) { _value = value; }
		/// <summary>
		/// A plain reference cast: a string passes through and null is stored as null without
		/// error. Any other type, such as a boxed number, throws InvalidCastException.
		/// </summary>
		public void Parse(Object attribute) { _value = (string)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			// Builds the text in three pieces: the j.iz("", 59605) value, then the field with each
			// copy of that same value replaced by j.iz("", 60911), then the first value again. For
			// field "ab" with no embedded copy, the output is that value, "ab", and that value
			// again. Replacement runs before wrapping, so only the inner text is altered.
			return j.iz("", 59605) + _value.Replace(j.iz("", 59605), j.iz("", 60911)) + j.iz("", 59605);
		}
		public static explicit operator IfcBoxAlignment (string y) { return new IfcBoxAlignment(y); }

	}
	/// <summary>
	/// The only wrapper here backed by a collection. The List&lt;long&gt; is stored by reference in
	/// both the constructor and the setter, so later changes made through the caller's list show up
	/// in Value.
	/// </summary>
	public class IfcCompoundPlaneAngleMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private List<long> _value;
		public List<long> Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcCompoundPlaneAngleMeasure(){}
		public IfcCompoundPlaneAngleMeasure(List<long> value) { _value = value; }
		/// <summary>
		/// Reference cast to List&lt;long&gt;: the runtime object must be a List&lt;long&gt; or a
		/// subclass of it. A long[] or a List&lt;int&gt; handed in by a reader throws
		/// InvalidCastException, while null is stored without error.
		/// </summary>
		public void Parse(Object attribute) { _value = (List<long>)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString();
		}
		public static explicit operator IfcCompoundPlaneAngleMeasure (List<long> y) { return new IfcCompoundPlaneAngleMeasure(y); }

	}
	/// <summary>
	/// A double that defaults to 0. ToString uses the current culture, so 1.5 can print as "1,5" on
	/// some machines. Serialize instead passes j.iz("", 63706) to double.ToString.
	/// </summary>
	public class IfcContextDependentMeasure : IfcMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcContextDependentMeasure(){}
		public IfcContextDependentMeasure(double value) { _value = value; }
		/// <summary>
		/// Unboxing requires a boxed double exactly. A boxed int 3 or float 3f throws
		/// InvalidCastException, even though both widen to double in ordinary assignment, and null
		/// throws NullReferenceException.
		/// </summary>
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 63706));
		}
		public static explicit operator IfcContextDependentMeasure (double y) { return new IfcContextDependentMeasure(y); }

	}
	/// <summary>
	/// Stores a count as double, not long, so Parse unboxes a double. It would reject a whole
	/// number that a reader boxed as long, whereas IfcInteger converts such input.
	/// </summary>
	public class IfcCountMeasure : IfcMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcCountMeasure(){}
		public IfcCountMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 57608));
		}
		public static explicit operator IfcCountMeasure (double y) { return new IfcCountMeasure(y); }

	}
	public class IfcCurvatureMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcCurvatureMeasure(){}
		public IfcCurvatureMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 60459));
		}
		public static explicit operator IfcCurvatureMeasure (double y) { return new IfcCurvatureMeasure(y); }

	}
	public class IfcDayInMonthNumber : IfcSuperType
	{
		private long _value;
		public long Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcDayInMonthNumber(){}
		public IfcDayInMonthNumber(long value) { _value = value; }
		/// <summary>
		/// Convert.ToInt64 widens a boxed int and parses a string such as "12" with the current
		/// culture. It returns 0 for null and rounds a double to the nearest even integer, so 2.5
		/// becomes 2 and 3.5 becomes 4. Text like "x" throws FormatException.
		/// </summary>
		public void Parse(Object attribute) { _value = Convert.ToInt64(attribute); }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString();
		}
		public static explicit operator IfcDayInMonthNumber (long y) { return new IfcDayInMonthNumber(y); }

	}
	public class IfcDaylightSavingHour : IfcSuperType
	{
		private long _value;
		public long Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcDaylightSavingHour(){}
		public IfcDaylightSavingHour(long value) { _value = value; }
		/// <summary>
		/// A boxed ulong above long.MaxValue, or a double beyond the long range, makes
		/// Convert.ToInt64 throw OverflowException instead of wrapping around.
		/// </summary>
		public void Parse(Object attribute) { _value = Convert.ToInt64(attribute); }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString();
		}
		public static explicit operator IfcDaylightSavingHour (long y) { return new IfcDaylightSavingHour(y); }

	}
	/// <summary>
	/// The only string-backed wrapper that also lists IfcSizeSelect; the other class listing it is
	/// the double-backed IfcLengthMeasure. Both IfcSizeSelect and IfcValue sit after the first
	/// base-list position, so both are interfaces.
	/// </summary>
	public class IfcDescriptiveMeasure : IfcMeasureValue, IfcValue, IfcSuperType, IfcSizeSelect
	{
		private string _value;
		public string Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcDescriptiveMeasure(){}
		public IfcDescriptiveMeasure(string value) { _value = value; }
		public void Parse(Object attribute) { _value = (string)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			// Same wrap-and-replace scheme, with key 58005 for the outer value W and key 63742 for
			// its replacement R. Traced: a field "a" + W + "b" becomes W + "a" + R + "b" + W.
			return j.iz("", 58005) + _value.Replace(j.iz("", 58005), j.iz("", 63742)) + j.iz("", 58005);
		}
		public static explicit operator IfcDescriptiveMeasure (string y) { return new IfcDescriptiveMeasure(y); }

	}
	public class IfcDimensionCount : IfcSuperType
	{
		private long _value;
		public long Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcDimensionCount(){}
		public IfcDimensionCount(long value) { _value = value; }
		public void Parse(Object attribute) { _value = Convert.ToInt64(attribute); }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString();
		}
		/// <summary>
		/// Takes a long, so (IfcDimensionCount)3 compiles through the implicit int-to-long widening
		/// before the operator runs.
		/// </summary>
		public static explicit operator IfcDimensionCount (long y) { return new IfcDimensionCount(y); }

	}
	public class IfcDoseEquivalentMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		/// <summary>
		/// Leaves Value at 0.0, so an instance that is never parsed serializes as zero instead of
		/// failing. The string wrappers differ, because their field starts null.
		/// </summary>
		public IfcDoseEquivalentMeasure(){}
		public IfcDoseEquivalentMeasure(double value) { _value = value; }
		/// <summary>
		/// A boxed decimal or long from a numeric reader throws InvalidCastException here. Only a
		/// boxed double unboxes.
		/// </summary>
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 63482));
		}
		public static explicit operator IfcDoseEquivalentMeasure (double y) { return new IfcDoseEquivalentMeasure(y); }

	}
	public class IfcDynamicViscosityMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcDynamicViscosityMeasure(){}
		public IfcDynamicViscosityMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 61181));
		}
		public static explicit operator IfcDynamicViscosityMeasure (double y) { return new IfcDynamicViscosityMeasure(y); }

	}
	public class IfcElectricCapacitanceMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcElectricCapacitanceMeasure(){}
		public IfcElectricCapacitanceMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 57696));
		}
		public static explicit operator IfcElectricCapacitanceMeasure (double y) { return new IfcElectricCapacitanceMeasure(y); }

	}
	public class IfcElectricChargeMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcElectricChargeMeasure(){}
		public IfcElectricChargeMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			// Calls j.iz with the same arguments, key 63544, as IfcLinearStiffnessMeasure. The two
			// classes therefore hand double.ToString the same argument.
			return _value.ToString(j.iz("", 63544));
		}
		public static explicit operator IfcElectricChargeMeasure (double y) { return new IfcElectricChargeMeasure(y); }

	}
	public class IfcElectricConductanceMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcElectricConductanceMeasure(){}
		public IfcElectricConductanceMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 60736));
		}
		public static explicit operator IfcElectricConductanceMeasure (double y) { return new IfcElectricConductanceMeasure(y); }

	}
	/// <summary>
	/// Lists IfcMeasureValue first rather than IfcDerivedMeasureValue. Apart from that, its double
	/// handling matches the derived measures around it.
	/// </summary>
	public class IfcElectricCurrentMeasure : IfcMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcElectricCurrentMeasure(){}
		public IfcElectricCurrentMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 60848));
		}
		public static explicit operator IfcElectricCurrentMeasure (double y) { return new IfcElectricCurrentMeasure(y); }

	}
	public class IfcElectricResistanceMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcElectricResistanceMeasure(){}
		public IfcElectricResistanceMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 59928));
		}
		public static explicit operator IfcElectricResistanceMeasure (double y) { return new IfcElectricResistanceMeasure(y); }

	}
	public class IfcElectricVoltageMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcElectricVoltageMeasure(){}
		public IfcElectricVoltageMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 58826));
		}
		public static explicit operator IfcElectricVoltageMeasure (double y) { return new IfcElectricVoltageMeasure(y); }

	}
	public class IfcEnergyMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcEnergyMeasure(){}
		public IfcEnergyMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 62964));
		}
		public static explicit operator IfcEnergyMeasure (double y) { return new IfcEnergyMeasure(y); }

	}
	public class IfcFontStyle : IfcSuperType
	{
		private string _value;
		public string Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcFontStyle(){}
		public IfcFontStyle(string value) { _value = value; }
		/// <summary>
		/// Stores null when the attribute is null. A missing font style is then kept as null and
		/// only fails later, when Serialize calls Replace on it.
		/// </summary>
		public void Parse(Object attribute) { _value = (string)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return j.iz("", 61078) + _value.Replace(j.iz("", 61078), j.iz("", 58157)) + j.iz("", 61078);
		}
		public static explicit operator IfcFontStyle (string y) { return new IfcFontStyle(y); }

	}
	public class IfcFontVariant : IfcSuperType
	{
		private string _value;
		public string Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcFontVariant(){}
		public IfcFontVariant(string value) { _value = value; }
		public void Parse(Object attribute) { _value = (string)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			// An empty field yields two copies of the j.iz("", 57472) value back to back, because
			// Replace on an empty string returns it unchanged.
			return j.iz("", 57472) + _value.Replace(j.iz("", 57472), j.iz("", 57575)) + j.iz("", 57472);
		}
		public static explicit operator IfcFontVariant (string y) { return new IfcFontVariant(y); }

	}
	public class IfcFontWeight : IfcSuperType
	{
		private string _value;
		public string Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcFontWeight(){}
		public IfcFontWeight(string value) { _value = value; }
		public void Parse(Object attribute) { _value = (string)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return j.iz("", 63075) + _value.Replace(j.iz("", 63075), j.iz("", 57989)) + j.iz("", 63075);
		}
		public static explicit operator IfcFontWeight (string y) { return new IfcFontWeight(y); }

	}
	public class IfcForceMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcForceMeasure(){}
		public IfcForceMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 59035));
		}
		public static explicit operator IfcForceMeasure (double y) { return new IfcForceMeasure(y); }

	}
	public class IfcFrequencyMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcFrequencyMeasure(){}
		public IfcFrequencyMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 59407));
		}
		public static explicit operator IfcFrequencyMeasure (double y) { return new IfcFrequencyMeasure(y); }

	}
	public class IfcGloballyUniqueId : IfcSuperType
	{
		private string _value;
		public string Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcGloballyUniqueId(){}
		public IfcGloballyUniqueId(string value) { _value = value; }
		public void Parse(Object attribute) { _value = (string)attribute; }
		/// <summary>
		/// ToString returns the bare field, whereas Serialize adds the j.iz("", 57446) wrapping and
		/// replacement. Code writing output must call Serialize, not ToString, to get the wrapped
		/// form.
		/// </summary>
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return j.iz("", 57446) + _value.Replace(j.iz("", 57446), j.iz("", 58758)) + j.iz("", 57446);
		}
		public static explicit operator IfcGloballyUniqueId (string y) { return new IfcGloballyUniqueId(y); }

	}
	public class IfcHeatFluxDensityMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcHeatFluxDensityMeasure(){}
		public IfcHeatFluxDensityMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 60329));
		}
		public static explicit operator IfcHeatFluxDensityMeasure (double y) { return new IfcHeatFluxDensityMeasure(y); }

	}
	public class IfcHeatingValueMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcHeatingValueMeasure(){}
		public IfcHeatingValueMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 58001));
		}
		public static explicit operator IfcHeatingValueMeasure (double y) { return new IfcHeatingValueMeasure(y); }

	}
	public class IfcHourInDay : IfcSuperType
	{
		private long _value;
		public long Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcHourInDay(){}
		public IfcHourInDay(long value) { _value = value; }
		/// <summary>
		/// A boxed double 23.7 is rounded by Convert.ToInt64 to 24 rather than truncated to 23. A
		/// boxed string "7" becomes 7.
		/// </summary>
		public void Parse(Object attribute) { _value = Convert.ToInt64(attribute); }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString();
		}
		public static explicit operator IfcHourInDay (long y) { return new IfcHourInDay(y); }

	}
	public class IfcIdentifier : IfcSimpleValue, IfcValue, IfcSuperType
	{
		private string _value;
		public string Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcIdentifier(){}
		public IfcIdentifier(string value) { _value = value; }
		public void Parse(Object attribute) { _value = (string)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return j.iz("", 62498) + _value.Replace(j.iz("", 62498), j.iz("", 60425)) + j.iz("", 62498);
		}
		public static explicit operator IfcIdentifier (string y) { return new IfcIdentifier(y); }

	}
	public class IfcIlluminanceMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcIlluminanceMeasure(){}
		public IfcIlluminanceMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 59905));
		}
		public static explicit operator IfcIlluminanceMeasure (double y) { return new IfcIlluminanceMeasure(y); }

	}
	public class IfcInductanceMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcInductanceMeasure(){}
		public IfcInductanceMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 62456));
		}
		public static explicit operator IfcInductanceMeasure (double y) { return new IfcInductanceMeasure(y); }

	}
	/// <summary>
	/// The general integer wrapper, 64 bits wide, so values up to long.MaxValue fit. Parse
	/// converts, so a boxed int 5 becomes 5L where the double-backed measures would throw.
	/// </summary>
	public class IfcInteger : IfcSimpleValue, IfcValue, IfcSuperType
	{
		private long _value;
		public long Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcInteger(){}
		public IfcInteger(long value) { _value = value; }
		public void Parse(Object attribute) { _value = Convert.ToInt64(attribute); }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString();
		}
		public static explicit operator IfcInteger (long y) { return new IfcInteger(y); }

	}
	/// <summary>
	/// A rate kept as long rather than double, so a fractional rate such as 2.5 passed to Parse is
	/// rounded to 2.
	/// </summary>
	public class IfcIntegerCountRateMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private long _value;
		public long Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcIntegerCountRateMeasure(){}
		public IfcIntegerCountRateMeasure(long value) { _value = value; }
		public void Parse(Object attribute) { _value = Convert.ToInt64(attribute); }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString();
		}
		public static explicit operator IfcIntegerCountRateMeasure (long y) { return new IfcIntegerCountRateMeasure(y); }

	}
	public class IfcIonConcentrationMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcIonConcentrationMeasure(){}
		public IfcIonConcentrationMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 58135));
		}
		public static explicit operator IfcIonConcentrationMeasure (double y) { return new IfcIonConcentrationMeasure(y); }

	}
	public class IfcIsothermalMoistureCapacityMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcIsothermalMoistureCapacityMeasure(){}
		public IfcIsothermalMoistureCapacityMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 57382));
		}
		public static explicit operator IfcIsothermalMoistureCapacityMeasure (double y) { return new IfcIsothermalMoistureCapacityMeasure(y); }

	}
	public class IfcKinematicViscosityMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcKinematicViscosityMeasure(){}
		public IfcKinematicViscosityMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 60925));
		}
		public static explicit operator IfcKinematicViscosityMeasure (double y) { return new IfcKinematicViscosityMeasure(y); }

	}
	/// <summary>
	/// Has the widest base list of the string wrappers, adding IfcConditionCriterionSelect.
	/// Serialize follows the same wrap-and-replace pattern with keys 63234 and 63368.
	/// </summary>
	public class IfcLabel : IfcConditionCriterionSelect, IfcSimpleValue, IfcValue, IfcSuperType
	{
		private string _value;
		public string Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLabel(){}
		public IfcLabel(string value) { _value = value; }
		public void Parse(Object attribute) { _value = (string)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return j.iz("", 63234) + _value.Replace(j.iz("", 63234), j.iz("", 63368)) + j.iz("", 63234);
		}
		public static explicit operator IfcLabel (string y) { return new IfcLabel(y); }

	}
	public class IfcLengthMeasure : IfcMeasureValue, IfcValue, IfcSuperType, IfcSizeSelect
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLengthMeasure(){}
		public IfcLengthMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 60613));
		}
		public static explicit operator IfcLengthMeasure (double y) { return new IfcLengthMeasure(y); }

	}
	public class IfcLinearForceMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLinearForceMeasure(){}
		public IfcLinearForceMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 61927));
		}
		public static explicit operator IfcLinearForceMeasure (double y) { return new IfcLinearForceMeasure(y); }

	}
	public class IfcLinearMomentMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLinearMomentMeasure(){}
		public IfcLinearMomentMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 59483));
		}
		public static explicit operator IfcLinearMomentMeasure (double y) { return new IfcLinearMomentMeasure(y); }

	}
	public class IfcLinearStiffnessMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLinearStiffnessMeasure(){}
		public IfcLinearStiffnessMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			// Passes the same j.iz arguments as IfcElectricChargeMeasure, so both classes format a
			// given double with the same argument.
			return _value.ToString(j.iz("", 63544));
		}
		public static explicit operator IfcLinearStiffnessMeasure (double y) { return new IfcLinearStiffnessMeasure(y); }

	}
	public class IfcLinearVelocityMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLinearVelocityMeasure(){}
		public IfcLinearVelocityMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 57645));
		}
		public static explicit operator IfcLinearVelocityMeasure (double y) { return new IfcLinearVelocityMeasure(y); }

	}
	/// <summary>
	/// Three-valued: Value is true, false or null, and null is what the parameterless constructor
	/// leaves.
	/// </summary>
	public class IfcLogical : IfcSimpleValue, IfcValue, IfcSuperType
	{
		private Nullable<bool> _value;
		public Nullable<bool> Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLogical(){}
		public IfcLogical(Nullable<bool> value) { _value = value; }
		/// <summary>
		/// Unboxing to Nullable&lt;bool&gt; accepts a boxed bool, or null, which gives an unset
		/// logical. Any string still throws InvalidCastException.
		/// </summary>
		public void Parse(Object attribute) { _value = (Nullable<bool>)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			// Nullable<bool>.ToString returns an empty string when no value is set. An unset
			// logical therefore serializes as "" rather than throwing, and as "True" or "False"
			// otherwise.
			return _value.ToString();
		}
		public static explicit operator IfcLogical (Nullable<bool> y) { return new IfcLogical(y); }

	}
	public class IfcLuminousFluxMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLuminousFluxMeasure(){}
		public IfcLuminousFluxMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 59218));
		}
		public static explicit operator IfcLuminousFluxMeasure (double y) { return new IfcLuminousFluxMeasure(y); }

	}
	public class IfcLuminousIntensityDistributionMeasure : IfcDerivedMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLuminousIntensityDistributionMeasure(){}
		public IfcLuminousIntensityDistributionMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 62657));
		}
		public static explicit operator IfcLuminousIntensityDistributionMeasure (double y) { return new IfcLuminousIntensityDistributionMeasure(y); }

	}
	public class IfcLuminousIntensityMeasure : IfcMeasureValue, IfcValue, IfcSuperType
	{
		private double _value;
		public double Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
		public IfcLuminousIntensityMeasure(){}
		public IfcLuminousIntensityMeasure(double value) { _value = value; }
		public void Parse(Object attribute) { _value = (double)attribute; }
		public override string ToString() { return _value.ToString(); }
		public string Serialize()
		{
			return _value.ToString(j.iz("", 61946));
		}
		/// <summary>
		/// Every wrapper exposes only an explicit operator, so a double never turns into a measure
		/// silently. Passing 5.0 where IfcLuminousIntensityMeasure is expected needs the cast
		/// written out.
		/// </summary>
		public static explicit operator IfcLuminousIntensityMeasure (double y) { return new IfcLuminousIntensityMeasure(y); }
	}
}
