/*
 * Holds one segment of a composite curve: its transition code, direction flag and parent curve at
 * indices 0 to 2. UsingCurves is filled by IfcCompositeCurve.Parse and is not returned by
 * GetAttributes.
 */
using System.Collections.Generic;
using System;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcCompositeCurveSegment : IfcGeometricRepresentationItem
	{
		public IfcTransitionCode? Transition = null;
		public bool SameSense;
		public IfcCurve ParentCurve = null;
		public List<IfcCompositeCurve> UsingCurves = new List<IfcCompositeCurve>();
		public IfcCompositeCurveSegment() { }

		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null) { Transition = (IfcTransitionCode)Enum.Parse(typeof(IfcTransitionCode), attribute.ToString()); }
					else { Transition = null; }
					break; }
				case 1: { 	
					// The text is upper-cased before the comparison, so "t", "T", "true" and
					// "TRUE" give true and any other text gives false. A null attribute leaves
					// SameSense unchanged, false by default.
					if (attribute != null) { SameSense = (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE" ); }
					break; }
				case 2: { 	
					if (attribute != null)
					{
						ParentCurve = (IfcCurve)attribute; break;
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(Transition);
			atbs.Add(SameSense);
			atbs.Add(ParentCurve);
			return atbs;
		}
	}
}
