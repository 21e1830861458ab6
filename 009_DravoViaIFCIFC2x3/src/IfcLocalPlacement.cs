using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>In the case of IfcLocalPlacment, the axis and ref direction shall be perpendicularised to provide an Axis2Placement3D in 3D, and c2Placement2D in 2D.
	/// The placement direction is automatically related to the absolute or relative placement which has been given by object placement subtypes.
	///The distinction between absolute and relative placement is based on the existence or non existence of the PlacementRelTo attribute of IfcLocalPlacement:
	/// If absolute placement needed: the attribute PlacementRelTo shall be NIL, and the placement ist related to the root placement of the geometric representation context.
	///
	/// If relative placement needed: the attribute PlacementRelTo is exisiting with the reference to the intermediate placement that defines the local coordinate system relative to the reference objects placement. As such it will be possible to establish chains of local placements.
	/// </summary>
	public class IfcLocalPlacement : IfcObjectPlacement
	{
		/// <summary> The optional placement relative to which this placement will be given. If 
		/// it does not exist then the placement is given either relative to the partial or 
		/// full world coordinate system (depending on the objects level of aggregation) or 
		/// relative to the global coordinate system.</summary>
		public IfcObjectPlacement PlacementRelTo; 
		/// <summary> The Axis 2 placement that defines the co-ordinate system for this placement. 
		/// The Axis2Placement may either be 3d, hence absolute or it may be 2d, hence 
		/// relative. In the case of 2d it is automatically established that the 
		/// RelativePlacement is on the XY plane.</summary>
		public IfcAxis2Placement RelativePlacement; 

		public IfcLocalPlacement() { }

		/// <summary>
		/// Index 0 is the optional parent placement. When it is null the placement is absolute.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					// Besides the forward reference, this placement is registered in the parent's
					// inverse ReferencedByPlacements list, which builds the chain of placements in
					// both directions.
					if (attribute != null)
					{
						this.PlacementRelTo = (IfcObjectPlacement)attribute;
						// The parent's inverse list may be written by several records parsing in
						// parallel, so the addition is done under the document-wide lock.
						lock (IfcDocument.ConcListLock) 
						{
							if (attribute is IfcObjectPlacement) ((IfcObjectPlacement)attribute).ReferencedByPlacements.Add(this);
						}
					}

					break;

				case 1:
					// This is a select between 2D and 3D axis placements, so any object that
					// implements IfcAxis2Placement is accepted.
					if (attribute != null)  this.RelativePlacement = (IfcAxis2Placement)attribute;
			
					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(PlacementRelTo);
			attributes.Add(RelativePlacement);
			return attributes;
		}
	} // IfcLocalPlacement
} // DravoVia.IFC.IFC2x3
