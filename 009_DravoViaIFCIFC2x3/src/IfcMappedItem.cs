using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>IfcMappedItem maps a source representation (the IfcRepresentationMap) into the target coordinate system, given by the MappingTarget. The IfcMappedItem is then an item of an representation.
	/// Example uses of an IfcMappedItem include the reflected ceiling plan, the plan view of the stair, the repeated structural element.</summary>
	public class IfcMappedItem : IfcRepresentationItem
	{
		/// <summary> The reference to the original representation (IfcRepresentationMap) to be mapped. </summary>
		public IfcRepresentationMap MappingSource; 
		/// <summary> The target position and orientation to which the original representation is mapped.</summary>
		public IfcCartesianTransformationOperator MappingTarget; 

		public IfcMappedItem() { }

		/// <summary>
		/// The mapping source registers this item in its inverse MapUsage list so that users of a
		/// map can be found from the map.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						this.MappingSource = (IfcRepresentationMap)attribute;
						// MapUsage is shared across records that may be parsed concurrently, so
						// the addition is made under the document lock.
						lock (IfcDocument.ConcListLock) 
						{
							if (attribute is IfcRepresentationMap) ((IfcRepresentationMap)attribute).MapUsage.Add(this);
						}
					}

					break;

				case 1:
					// The transformation operator is cast directly, and a missing target leaves
					// the field null.
					if (attribute != null) this.MappingTarget = (IfcCartesianTransformationOperator)attribute;
					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(MappingSource);
			attributes.Add(MappingTarget);
			return attributes;
		}
	} // IfcMappedItem
} // DravoVia.IFC.IFC2x3
