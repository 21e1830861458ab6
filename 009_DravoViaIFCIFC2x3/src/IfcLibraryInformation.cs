using System.Collections.Generic;
using System.Linq;

namespace DravoVia.IFC.IFC2x3
{
	//<summary>The IfcLibraryInformation defines catalogue information for objects that are taken from a library.
	///The IfcLibraryInformation does not store the element property set and the objects geometry, since it only references to the library that provides the catalogue information. It is not the original library.
	///e.g. the purchasing order reference of an object to be ordered from a catalogue</summary>
	public class IfcLibraryInformation : IfcSuper, IfcLibrarySelect
	{
		/// <summary> Name by which the library is identified.</summary>
		public IfcLabel Name; 
		/// <summary> The version of the library which may be supplied.</summary>
		public IfcLabel Version; 
		/// <summary> The organization responsible for the library creation and distribution.</summary>
		public IfcOrganization Publisher; 
		/// <summary> The Date at which this version of the library was released.</summary>
		public IfcCalendarDate VersionDate; 
		/// <summary> The references (external from IFC) to the library.</summary>
		public List<IfcLibraryReference> LibraryReference;

		public IfcLibraryInformation() { }

		/// <summary>
		/// Parse fills in the attributes from index 0 because this entity has no serialized
		/// supertype attributes of its own.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0:
					if (attribute != null)
					{
						if (attribute is IfcLabel) this.Name = attribute as IfcLabel;
						else this.Name = new IfcLabel((string)attribute);
					}

					break;

				case 1:
					if (attribute != null)
					{
						if (attribute is IfcLabel) this.Version = attribute as IfcLabel;
						else this.Version = new IfcLabel((string)attribute);
					}

					break;

				case 2:
					// Entity references are cast directly, so an attribute of the wrong entity
					// type throws an invalid cast exception.
					if (attribute != null) this.Publisher = (IfcOrganization)attribute;
					break;

				case 3:
					if (attribute != null) this.VersionDate = (IfcCalendarDate)attribute;
					break;

				// Every entry of the list is added, including nulls. Each non-null reference also
				// gets this information registered in its inverse ReferenceIntoLibrary list.
				case 4:
					if (attribute != null)
					{
						var attributes = attribute as List<object>; 
						this.LibraryReference = new List<IfcLibraryReference>();
						foreach (var attr in attributes)
						{
							this.LibraryReference.Add((IfcLibraryReference)attr);
							// The inverse lists are shared between records that may be parsed
							// concurrently, so every addition to them is made under the
							// document-wide lock.
							lock (IfcDocument.ConcListLock)
							{
								if (attr != null) ((IfcLibraryReference)attr).ReferenceIntoLibrary.Add(this);
							}
						}
					}

					break;
			}
		}

		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(Name);
			attributes.Add(Version);
			attributes.Add(Publisher);
			attributes.Add(VersionDate);
			attributes.Add(LibraryReference);
			return attributes;
		}
	} // IfcLibraryInformation
} // DravoVia.IFC.IFC2x3
