/*
 * Bindable description of one brace: a name, type text, sizes, capacity, height, angle, three enum
 * options and a display colour. Every setter stores its value and raises its change notification
 * unconditionally, even for an equal value. No setter checks a range or relates one property to
 * another, so Length, Height and Angle change independently.
 */
using System;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.UI;

namespace DravoVia.Settings
{
	public class XcBrace : ViewModelBase
	{
		#region Properties


		#region Name

		/// <summary>
		/// New braces start with this name unless one is assigned.
		/// </summary>
		private string _name = "stillaging";

		public string Name
		{
			get { return _name; }
            set
            {
                _name = value;
                base.FirePropertyChanged("Name");
            }
		}
		#endregion

		#region Type

		private string _type = "";

		public string Type
		{
			get { return _type; }
            set
            {
                _type = value;
                base.FirePropertyChanged("Type");
            }
		}
		#endregion

		#region Length

		private double _length = 30.0;

		public double Length
		{
			get { return _length; }
            set
            {
                _length = value;
                base.FirePropertyChanged("Length");
            }
		}
		#endregion

		#region Diameter

		private double _diameter = 6.0;

		public double Diameter
		{
			get { return _diameter; }
            set
            {
                _diameter = value;
                base.FirePropertyChanged("Diameter");
            }
		}
		#endregion

		#region Capacity

		private double _cap = 1.0;

		public double Capacity
		{
			get { return _cap; }
            set
            {
                _cap = value;
                base.FirePropertyChanged("Capacity");
            }
		}
        #endregion

		#region Height

		/// <summary>
		/// No initializer, so Height starts at 0.0.
		/// </summary>
		private double _height;

		public double Height
		{
			get { return _height; }
            set
            {
                _height = value;
                base.FirePropertyChanged("Height");
            }
		}
		#endregion

		#region Angle

		/// <summary>
		/// Angle is an int, so only whole values are kept; it defaults to 20.
		/// </summary>
		private int _angle = 20;

		public int Angle
		{
			get { return _angle; }
            set
            {
                _angle = value;
                base.FirePropertyChanged("Angle");
            }
		}
		#endregion
        
		#region IsToggleCap

		/// <summary>
		/// The cap toggle is on for a new brace.
		/// </summary>
		private bool _toggleCap = true;

		public bool IsToggleCap
		{
			get { return _toggleCap; }
            set
            {
                _toggleCap = value;
                base.FirePropertyChanged("IsToggleCap");
            }
		}
		#endregion


		#region Heading

		/// <summary>
		/// Heading, Footing and Extensions have no initializer, so each starts as its enum's zero
		/// value.
		/// </summary>
		private eBraceHeading _heading;

		public eBraceHeading Heading
		{
			get { return _heading; }
            set
            {
                _heading = value;
                base.FirePropertyChanged("Heading");
            }
		}
		#endregion

		#region Footing

		private eBraceFooting _footing;

		public eBraceFooting Footing
		{
			get { return _footing; }
            set
            {
                _footing = value;
                base.FirePropertyChanged("Footing");
            }
		}
		#endregion

		#region ExtensionsV

		private eBraceExtension _extensions;

		public eBraceExtension Extensions
		{
			get { return _extensions; }
            set
            {
                _extensions = value;
                base.FirePropertyChanged("Extensions");
            }
		}
        #endregion

		#region Color
		/// <summary>
		/// Colors.Firebrick is a predefined WPF colour; Color is a struct, so the getter hands out
		/// a copy.
		/// </summary>
		private Color _color = Colors.Firebrick;
		public Color Color
		{
			get { return _color; }
            set
            {
                _color = value;
                base.FirePropertyChanged("Color");
            }
		}

		#endregion
        #endregion
	}
}
