#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
	/// <summary>
	/// A collection of attributes that allow the style of text, i.e. font details and colouring, to be stated as part of the presentation information.
	/// The property definition information makes use of presentation colours and presentation text fonts as elements to create an IfcTextStyle that may be associated with an IfcTextLiteral.
	/// </summary>
	public class IfcTextStyle : IfcPresentationStyle, IfcPresentationStyleSelect
	{
		public IfcCharacterStyleSelect TextCharacterAppearance = null;

		public IfcTextStyleSelect TextStyle = null;

		public IfcTextFontSelect TextFontStyle = null;

		public IfcTextStyle()
		{
		}

		/// <summary>
		/// Index 0 goes to the presentation style base and indices 1 to 3 fill the three style
		/// selects. A null attribute leaves the field null.
		/// </summary>
		public override void Parse(object attribute, int atbIndex)
		{
			switch (atbIndex)
			{
				case 0: base.Parse(attribute, atbIndex); break;
				case 1:
					if (attribute != null)
					{
						// The cast throws if the object does not implement the select interface.
						TextCharacterAppearance = (IfcCharacterStyleSelect)attribute;
					}
					break;
				case 2:
					if (attribute != null)
					{
						TextStyle = (IfcTextStyleSelect)attribute;
					}
					break;
				case 3:
					if (attribute != null)
					{
						TextFontStyle = (IfcTextFontSelect)attribute;
					}
					break;
			}
		}

		/// <summary>
		/// The select values are appended in Parse order after the base values.
		/// </summary>
		public override List<object> GetAttributes()
		{
			List<object> attributes = base.GetAttributes();
			attributes.Add(TextCharacterAppearance);
			attributes.Add(TextStyle);
			attributes.Add(TextFontStyle);

			return attributes;
		}
	}
}
