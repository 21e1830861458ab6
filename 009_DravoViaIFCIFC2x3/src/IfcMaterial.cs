using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>A Material Description is the description of a singular material. It is usually related to a material, in which it describes what its properties are.</summary>
	public class IfcMaterial : IfcSuper, IfcMaterialSelect, IfcObjectReferenceSelect
	{
		/// <summary> The name that this material definition is known by.  This is the primary reference, but it is not necessarily unique. </summary>
		public IfcLabel Name; 
		/// <summary>
		/// This list is not filled by Parse and is not written by GetAttributes.
		/// </summary>
		public List<IfcMaterialDefinitionRepresentation> HasRepresentation = new List<IfcMaterialDefinitionRepresentation>();
		/// <summary>
		/// This is an inverse relation. It is kept out of the written attributes and is not filled
		/// here.
		/// </summary>
		public List<IfcMaterialClassificationRelationship> ClassifiedAs = new List<IfcMaterialClassificationRelationship>(); //INVERSE

		public IfcMaterial() { }

		public override void Parse(object attribute, int atbIndex)
		{
			// Name at index 0 is the only attribute read. A null or any other index leaves the
			// material unchanged.
			if (atbIndex == 0 && attribute != null)
			{
				if (attribute is IfcLabel) this.Name = attribute as IfcLabel;
				else this.Name = new IfcLabel((string)attribute);
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Name);
			return attributes;
		}
	} // IfcMaterial
} // DravoVia.IFC.IFC2x3
