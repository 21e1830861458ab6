/*
 * Holds the two values of a STEP header description record and returns them through GetAttributes
 * as an ordered list for writing out.
 */
#pragma warning disable CS0168
using System.Collections.Generic;
using j = DravoVia.IFC.IfcUtils;
namespace DravoVia.IFC
{
	public class StepFileDescription
	{
		public string ImplementationLevel;
		public List<string> Description;

		public StepFileDescription()
		{
			this.ImplementationLevel = j.iz("", 59291);
			this.Description = new List<string> { j.iz("", 63433) };
		}

		public List<object> GetAttributes()
		{
			List<object> attributes = new List<object>();

			// The list order is Description first, then ImplementationLevel, which is the reverse
			// of the field declarations.
			attributes.Add(this.Description);
			attributes.Add(this.ImplementationLevel);

			return attributes;
		}
	}
}
