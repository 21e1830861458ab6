/*
 * Adds X, Y and Z offsets at indices 2 to 4 to the two points that IfcConnectionPointGeometry
 * parses at indices 0 and 1. GetAttributes therefore ends with five entries: the two points, then
 * X, Y and Z.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcConnectionPointEccentricity : IfcConnectionPointGeometry
	{
		/// <summary>
		/// Each offset stays null, not zero, when its attribute is null, so readers must treat null
		/// as "not given".
		/// </summary>
		public IfcLengthMeasure EccentricityInX = null;
		public IfcLengthMeasure EccentricityInY = null;
		public IfcLengthMeasure EccentricityInZ = null;
		public IfcConnectionPointEccentricity() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { base.Parse(attribute, atbIndex); break; }
				case 1: { base.Parse(attribute, atbIndex); break; }
				case 2: { 	
					if (attribute != null)
					{
						// Accepts an IfcLengthMeasure or a boxed double, so 0.25 becomes new
						// IfcLengthMeasure(0.25). A boxed int or a string throws
						// InvalidCastException.
						if (attribute is IfcLengthMeasure) { EccentricityInX = attribute as IfcLengthMeasure; break; }
						else { EccentricityInX = new IfcLengthMeasure((double)attribute); break; }
					}
					break; }
				case 3: { 	
					if (attribute != null)
					{
						if (attribute is IfcLengthMeasure) { EccentricityInY = attribute as IfcLengthMeasure; break; }
						else { EccentricityInY = new IfcLengthMeasure((double)attribute); break; }
					}
					break; }
				case 4: { 	
					if (attribute != null)
					{
						if (attribute is IfcLengthMeasure) { EccentricityInZ = attribute as IfcLengthMeasure; break; }
						else { EccentricityInZ = new IfcLengthMeasure((double)attribute); break; }
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(EccentricityInX);
			atbs.Add(EccentricityInY);
			atbs.Add(EccentricityInZ);
			return atbs;
		}
	}
}
