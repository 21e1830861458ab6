/*
 * Stores a surface style's textures, rebuilt from the list at index 0 and emitted as one list
 * after IfcSuper's values.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	public class IfcSurfaceStyleWithTextures : IfcSuper, IfcSurfaceStyleElementSelect
	{
		public List<IfcSurfaceTexture> Textures;

		public IfcSurfaceStyleWithTextures() : base()
		{ }
		public override void Parse(Object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						// Each element is cast to IfcSurfaceTexture in turn. A null element is
						// kept, and an element of the wrong type throws.
						List<Object> y = attribute as List<Object>;
						Textures = new List<IfcSurfaceTexture>();
						foreach (IfcSurfaceTexture item in y)
							Textures.Add(item);
					}
					break;
			}
		}
		public override List<Object> GetAttributes()
		{
			List<Object> result = base.GetAttributes();
			result.Add(Textures);
			return result;
		}
	}
}
