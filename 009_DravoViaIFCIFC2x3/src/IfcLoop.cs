using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>A loop is defined by a number of oriented edges, which it bounded into a continuous set using a start to end point relationship. A loop is always a single closed bound. Note that while IfcLoop is used as a supertype itself, instantiable subtypes are IfcEdgeLoop and IfcPolyLoop. It is therefore usually best practice to utilise these subtypes rather than utilising IfcLoop itself.
	/// 
	/// Syntactically an oriented edge loop is a collection of oriented edges. An oriented edge is a directional use of an edge. If a loop is to be used as the boundary of a face, all that is required is to create an additional IfcFaceBound which may also have the direction of the face as well as the directed loop reversed.
	/// 
	/// A loop has no direction.
	/// </summary>
	public class IfcLoop : IfcTopologicalRepresentationItem
	{
		public IfcLoop() { }
		/// <summary>
		/// This abstract supertype has no attributes of its own, so every index is ignored.
		/// </summary>
		public override void Parse(object attribute, int atbIndex) { }
		public override List<object> GetAttributes()
		{
			// The loop adds nothing to the written record beyond its supertype.
			return base.GetAttributes();
		}
	} // IfcLoop
} // DravoVia.IFC.IFC2x3
