using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>The IfcLine is defined by a start point Pnt and a direction vector. In general, every point on the line may be defined by the equation x=Pnt+lambda.Dir. With lambda being the parameter of the line, ranging from minus to plus infinity.</summary>
	public class IfcLine : IfcCurve
	{
		/// <summary> Pnt defines the point in the placement co-ordinate system that is the beginning of the line and that corresponds to the parameter curve value of zero.</summary>
		public IfcCartesianPoint Pnt; 
		/// <summary> Dir defines the direction in which the line runs from a start point at the parameter curve value zero. The vector has no magnitude and defines only a direction.</summary>
		public IfcVector Dir; 

		public IfcLine() { }

		/// <summary>
		/// Both attributes are entity references that are cast directly. A null leaves the field
		/// unset.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null) this.Pnt = (IfcCartesianPoint)attribute;
					break;

				// Dir is a full vector. The line uses only its direction, as in x = Pnt + lambda
				// times Dir.
				case 1:
					if (attribute != null) this.Dir = (IfcVector)attribute;
					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Pnt);
			attributes.Add(Dir);
			return attributes;
		}
	} // IfcLine
} // DravoVia.IFC.IFC2x3
