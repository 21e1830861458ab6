namespace DravoVia.Geometry
{
	//--------------------------------------------
	public class ShaderStructs
	{
	}
}
