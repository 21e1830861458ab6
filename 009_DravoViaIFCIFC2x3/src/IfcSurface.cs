/*
 * Abstract surface that declares no attributes of its own. GetAttributes returns the inherited
 * list unchanged.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

#pragma warning disable 1591

namespace DravoVia.IFC.IFC2x3
{
	public abstract class IfcSurface : IfcGeometricRepresentationItem, IfcGeometricSetSelect, IfcSurfaceOrFaceSurface
	{
		public IfcSurface() :base() { }
		
		public override void Parse(object attribute, int atbIndex)
		{
		}
		public override List<object> GetAttributes(){ 
			return base.GetAttributes();
		}
	}
}
