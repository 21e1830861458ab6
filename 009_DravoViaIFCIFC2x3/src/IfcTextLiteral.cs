#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	/// <summary>
	/// An IfcTextLiteral shall be a list of characters representing letters, digits and symbols, it is therefore a character string.
	/// It is placed by an axis placement and may have a text path.
	/// </summary>
	public class IfcTextLiteral : IfcGeometricRepresentationItem
	{
		public IfcPresentableText Literal;

		public IfcAxis2Placement Placement;

		public IfcTextPath? Path;

		public IfcTextLiteral()
		{
		}

		/// <summary>
		/// This class sets its own fields from index 0 and never calls base.Parse, so the base
		/// class receives no attributes from here.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						string s = (string)attribute;
						Literal = (IfcPresentableText)s;
					}
					break;
				case 1:
					if (attribute != null)
					{
						Placement = (IfcAxis2Placement)attribute;
					}
					break;
				case 2:
					if (attribute != null)
					{
						// An unknown path name makes Enum.Parse throw; a null attribute stores
						// null.
						Path = (IfcTextPath)System.Enum.Parse(typeof(IfcTextPath), attribute.ToString());
					}
					else
					{
						Path = null;
					}
					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Literal);
			attributes.Add(Placement);
			attributes.Add(Path);
			return attributes;
		}

	}
}
