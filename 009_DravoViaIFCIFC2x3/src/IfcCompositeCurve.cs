/*
 * Builds a curve from the ordered segments at index 0 and a self-intersection flag at index 1. As
 * the segments are read, it registers itself in the UsingCurves list of every segment that is not
 * null.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcCompositeCurve : IfcBoundedCurve
	{
		public List<IfcCompositeCurveSegment> Segments = null;
		public bool? SelfIntersect = null;
		public IfcCompositeCurve() { }
	
		public override void Parse(object attribute, int atbIndex)
		{
			switch(atbIndex)
			{
				case 0: { 	
					if (attribute != null)
					{
						List<object> list = attribute as List<object>;
						Segments = new List<IfcCompositeCurveSegment>();
						foreach(IfcCompositeCurveSegment itm in list)
						{
							Segments.Add(itm);
							lock(IfcDocument.ConcListLock)
							{
								if (itm != null) { itm.UsingCurves.Add(this); }
							}
						}
					 break; }
					break; }
				case 1: { 	
					if (attribute != null)
					{
						// This unboxes to bool?, so a boxed bool is accepted but a string such as
						// "T" throws InvalidCastException.
						SelfIntersect = (bool?)attribute; break;
					}
					break; }
			}
		}
		public override List<object> GetAttributes()
		{
			List<object> atbs = base.GetAttributes();
			atbs.Add(Segments);
			atbs.Add(SelfIntersect);
			return atbs;
		}
	}
}
