using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>Definition of time as local time related to an assumed UCT by a time zone. It is defined as an aggregate of all of the individual fields.
	/// The time is defined in the European standard fashion with a time zone indication . See the specification of the Universal Time Co-ordinate Offset for more details. Note that the time zone is the difference in time units with relation to the zero time zone assuming that the time zone is being measured in a point at the UCT. I.e., the time zone is not the local time zone in which the given time is being measured, it is always measured at the zero point.</summary>
	public class IfcLocalTime : IfcSuper, IfcDateTimeSelect, IfcMetricValueSelect, IfcObjectReferenceSelect
	{
		/// <summary> Provides the hour field for the time definition in 24 hour format.</summary>
		public IfcHourInDay HourComponent;
		/// <summary> Provides the minute field for the time definition.</summary>
		public IfcMinuteInHour MinuteComponent; 
		/// <summary> Provides the second field for the time definition.</summary>
		public IfcSecondInMinute SecondComponent; 
		/// <summary> Provides the zone field for the time definition.</summary>
		public IfcCoordinatedUniversalTimeOffset Zone; 
		/// <summary> Provides the daylight savings time offset field for the time definition. This field is defined to be either +1 or 0.</summary>
		public IfcDaylightSavingHour DaylightSavingOffset; 

		public IfcLocalTime() { }

		/// <summary>
		/// The hour, minute and daylight fields accept any numeric box through Convert.ToInt64. The
		/// second field needs an exact boxed double.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						// A fractional value is rounded by Convert, so 13.6 becomes hour 14. A
						// string that cannot be converted throws.
						var value = System.Convert.ToInt64(attribute); 
						this.HourComponent = (IfcHourInDay)value;
					}

					break;

				case 1:
					if (attribute != null)
					{
						var value = System.Convert.ToInt64(attribute); 
						this.MinuteComponent = (IfcMinuteInHour)value;
					}

					break;

				case 2:
					if (attribute != null)
					{
						// The second field may carry fractions, for example 30.5, so it is unboxed
						// as a double. A boxed integer here throws an invalid cast exception.
						var value = (double)attribute; 
						this.SecondComponent = (IfcSecondInMinute)value;
					}

					break;

				case 3:
					// The zone is a separate entity reference and is cast directly.
					if (attribute != null) this.Zone = (IfcCoordinatedUniversalTimeOffset)attribute;
					break;

				case 4:
					if (attribute != null)
					{
						var value = System.Convert.ToInt64(attribute); 
						this.DaylightSavingOffset = (IfcDaylightSavingHour)value;
					}

					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(HourComponent);
			attributes.Add(MinuteComponent);
			attributes.Add(SecondComponent);
			attributes.Add(Zone);
			attributes.Add(DaylightSavingOffset);
			return attributes;
		}
	} // IfcLocalTime
} // DravoVia.IFC.IFC2x3
