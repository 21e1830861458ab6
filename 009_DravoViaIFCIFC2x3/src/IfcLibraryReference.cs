using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>The IfcLibraryReference defines (possibly external) information about the source or reference for an information object.
	/// The IfcLibraryReference does not store the reference itself, since it only points to the source of the information.
	/// e.g. the purchasing order reference of an object to be ordered from a catalogue</summary>
	public class IfcLibraryReference : IfcExternalReference, IfcLibrarySelect
	{
		/// <summary>
		/// This is an inverse relation and is never read from the file. IfcLibraryInformation fills
		/// it while that record parses its LibraryReference list, and GetAttributes leaves it out.
		/// </summary>
		public List<IfcLibraryInformation> ReferenceIntoLibrary = new List<IfcLibraryInformation>(); //INVERSE

		public IfcLibraryReference() { }

		/// <summary>
		/// All three attributes belong to the external reference supertype.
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
			}
		}

		public override List<object> GetAttributes()
		{
			return base.GetAttributes();
		}
	} // IfcLibraryReference
} // DravoVia.IFC.IFC2x3
