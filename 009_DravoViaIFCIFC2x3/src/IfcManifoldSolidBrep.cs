using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>An IfcManifoldSolidBrep is defined by a single closed shell, called outer. The region enclosed by the closed shell is assumed to be part of the object.
	/// NOTE Subtypes are non instantiable and shall not be used by other entities or by other entity subtypes.</summary>
	public abstract class IfcManifoldSolidBrep : IfcSolidModel
	{
		/// <summary> The single closed shell defining the outer boundary of the manifold solid BRep,
		/// encapsulating the region that is assumed to be part of the object.</summary>
		public IfcClosedShell Outer; 

		public IfcManifoldSolidBrep() { }

		/// <summary>
		/// Outer is this type's only attribute, at index 0. Any other index is ignored.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					// A null leaves Outer unset, even though the shell is documented as the single
					// boundary of the solid.
					if (attribute != null) this.Outer = (IfcClosedShell)attribute;
					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Outer);
			return attributes;
		}
	} // IfcManifoldSolidBrep
} // DravoVia.IFC.IFC2x3
