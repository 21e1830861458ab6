using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>Labor resource is the allocation of personnel ranging from general unskilled to specialized workers for monitoring construction operations, and controlling construction cost and progress. Labor resource is often used to support the calculation of construction cost estimates and activity duration within a construction schedule.</summary>
	public class IfcLaborResource : IfcConstructionResource
	{
		/// <summary> A set of skills that are either required or available.</summary>
		public IfcText SkillSet; 

		public IfcLaborResource() { }

		/// <summary>
		/// Indices 0 to 8 belong to the construction resource supertype, so SkillSet is the tenth
		/// attribute at index 9.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					base.Parse(attribute, atbIndex);
					break;

				case 1:
					base.Parse(attribute, atbIndex);
					break;

				case 2:
					base.Parse(attribute, atbIndex);
					break;

				case 3:
					base.Parse(attribute, atbIndex);
					break;

				case 4:
					base.Parse(attribute, atbIndex);
					break;

				case 5:
					base.Parse(attribute, atbIndex);
					break;

				case 6:
					base.Parse(attribute, atbIndex);
					break;

				case 7:
					base.Parse(attribute, atbIndex);
					break;

				case 8:
					base.Parse(attribute, atbIndex);
					break;

				case 9:
					if (attribute != null)
					{
						// A raw value that is not already an IfcText must be a string. Any other
						// boxed type throws here.
						if (attribute is IfcText) this.SkillSet = attribute as IfcText;
						else this.SkillSet = new IfcText((string)attribute);
					}

					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(SkillSet);
			return attributes;
		}
	} // IfcLaborResource
} // DravoVia.IFC.IFC2x3
