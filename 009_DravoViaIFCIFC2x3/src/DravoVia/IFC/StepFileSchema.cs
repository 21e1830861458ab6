/*
 * Holds the header's schema list, starting with one entry, and returns it as the record's only
 * attribute.
 */
#pragma warning disable CS0168
using System.Collections.Generic;
using j = DravoVia.IFC.IfcUtils;
namespace DravoVia.IFC
{
	public class StepFileSchema
	{
		public List<string> Schemas;

		public StepFileSchema()
		{
			this.Schemas = new List<string> { j.iz("", 62356) };
		}

		public List<object> GetAttributes()
		{
			List<object> attributes = new List<object>();

			// The list itself is added, so later edits to Schemas show through.
			attributes.Add(this.Schemas);

			return attributes;
		}
	}
}
