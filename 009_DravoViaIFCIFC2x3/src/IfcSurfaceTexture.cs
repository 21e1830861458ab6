/*
 * Abstract holder for the texture repeat flags, texture type and 2D transform. These are parsed
 * from indices 0 to 3 and emitted in that order after IfcSuper's values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public abstract class IfcSurfaceTexture : IfcSuper
	{
		public Boolean RepeatS;
		public Boolean RepeatT;
		public IfcSurfaceTextureEnum? TextureType;
		public IfcCartesianTransformationOperator2D TextureTransform;

		public IfcSurfaceTexture() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						// A non-null value counts as false unless its upper-cased text is T or
						// TRUE. So t gives true, while F or UNKNOWN give false. A null keeps the
						// prior value, which is false by default.
						RepeatS = false;
						if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
						{
							RepeatS = true;
						}
					}
					break;
				case 1:
					if (attribute != null)
					{
						RepeatT = false;
						if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
						{
							RepeatT = true;
						}
					}
					break;
				case 2:
					if (attribute == null)
						TextureType = null;
					else
					{
						// A null clears TextureType. Other text must be an exact enum member name.
						TextureType = (IfcSurfaceTextureEnum)Enum.Parse(typeof(IfcSurfaceTextureEnum), attribute.ToString());
					}
					break;
				case 3:
					if (attribute != null)
						TextureTransform = (IfcCartesianTransformationOperator2D)attribute;
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(RepeatS);
			result.Add(RepeatT);
			result.Add(TextureType);
			result.Add(TextureTransform);
			return result;
		}
	}
}
