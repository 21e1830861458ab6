/*
 * Stores four colours for surface lighting. Parse takes indices 0 to 3 in field order, and
 * GetAttributes appends them in the same order after whatever IfcSuper.GetAttributes returns.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSurfaceStyleLighting : IfcSuper, IfcSurfaceStyleElementSelect
	{
		public IfcColourRgb DiffuseTransmissionColour;
		public IfcColourRgb DiffuseReflectionColour;
		public IfcColourRgb TransmissionColour;
		public IfcColourRgb ReflectanceColour;

		public IfcSurfaceStyleLighting() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					// A null leaves the field as it was rather than clearing it. Any non-null
					// value that is not an IfcColourRgb throws InvalidCastException.
					if (attribute != null)
						DiffuseTransmissionColour = (IfcColourRgb)attribute;
					break;
				case 1:
					if (attribute != null)
						DiffuseReflectionColour = (IfcColourRgb)attribute;
					break;
				case 2:
					if (attribute != null)
						TransmissionColour = (IfcColourRgb)attribute;
					break;
				case 3:
					if (attribute != null)
						ReflectanceColour = (IfcColourRgb)attribute;
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(DiffuseTransmissionColour);
			result.Add(DiffuseReflectionColour);
			result.Add(TransmissionColour);
			result.Add(ReflectanceColour);
			return result;
		}
	}
}
