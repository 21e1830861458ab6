/*
 * Adds task data to IfcProcess. Indices 0 to 4 go to the base class, and indices 5 to 9 fill the
 * identifier, status, work method, milestone flag and priority. GetAttributes appends these five
 * in that order after the base values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcTask : IfcProcess
	{
		public IfcIdentifier TaskId;
		public IfcLabel Status;
		public IfcLabel WorkMethod;
		public Boolean IsMilestone;
		public Int64 Priority;

		public IfcTask() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					base.Parse(attribute, atbIndex);
					break;
				case 1:
					base.Parse(attribute, atbIndex);
					break;
				case 2:
					base.Parse(attribute, atbIndex);
					break;
				case 3:
					base.Parse(attribute, atbIndex);
					break;
				case 4:
					base.Parse(attribute, atbIndex);
					break;
				case 5:
					if (attribute != null)
					{
						// Text arrives either already wrapped or as a String. A boxed value of any
						// other type throws InvalidCastException.
						if (attribute is IfcIdentifier)
							TaskId = attribute as IfcIdentifier;
						else
							TaskId = new IfcIdentifier((String)attribute);
					}
					break;
				case 6:
					if (attribute != null)
					{
						if (attribute is IfcLabel)
							Status = attribute as IfcLabel;
						else
							Status = new IfcLabel((String)attribute);
					}
					break;
				case 7:
					if (attribute != null)
					{
						if (attribute is IfcLabel)
							WorkMethod = attribute as IfcLabel;
						else
							WorkMethod = new IfcLabel((String)attribute);
					}
					break;
				case 8:
					if (attribute != null)
					{
						// Only T or TRUE, in any case, set the flag, and a null leaves it
						// unchanged.
						IsMilestone = false;
						if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
						{
							IsMilestone = true;
						}
					}
					break;
				case 9:
					if (attribute != null)
						Priority = Convert.ToInt64(attribute);
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(TaskId);
			result.Add(Status);
			result.Add(WorkMethod);
			result.Add(IsMilestone);
			result.Add(Priority);
			return result;
		}
	}
}
