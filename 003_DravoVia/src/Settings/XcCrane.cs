/*
 * Bindable description of a crane: body size, boom size, angle and radii, and an optional jib.
 * Each setter stores its value and raises its change notification unconditionally. No setter
 * recalculates or checks another property, so boom length, angle and radius can disagree.
 */
using System.Windows.Media.Media3D;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia.Settings
{
	public class XcCrane : ViewModelBase
	{
		#region Properties

		#region Name

		/// <summary>
		/// New cranes start with this name until it is changed.
		/// </summary>
		private string _name = "Mobile Crane";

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


		#region Length

		private double _length = 28;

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


		#region Width

		private double _width = 24;

		public double Width
		{
			get { return _width; }
            set
            {
                _width = value;
                base.FirePropertyChanged("Width");
            }
		}

		#endregion


		#region Height

		private double _height = 13.0;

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


		#region BoomWidth

		private double _BoomWidth = 6;

		public double BoomWidth
		{
			get { return _BoomWidth; }
            set
            {
                _BoomWidth = value;
                base.FirePropertyChanged("BoomWidth");
            }
		}

		#endregion

		#region BoomLength

		private double _boomLength = 100;

		public double BoomLength
		{
			get { return _boomLength; }
            set
            {
                _boomLength = value;
                base.FirePropertyChanged("BoomLength");
            }
		}

		#endregion

		#region BoomAngle

		/// <summary>
		/// The boom angle defaults to 60 and is stored as given, without reference to BoomLength or
		/// BoomRadius.
		/// </summary>
		private double _boomAngle = 60;

		public double BoomAngle
		{
			get { return _boomAngle; }
            set
            {
                _boomAngle = value;
                base.FirePropertyChanged("BoomAngle");
            }
		}

		#endregion

		#region LockBoomAngle

		/// <summary>
		/// Only a stored flag here; nothing in this class reads it, and setting it does not stop
		/// BoomAngle from changing.
		/// </summary>
		private bool _lockBoomAngle;

		public bool LockBoomAngle
		{
			get { return _lockBoomAngle; }
            set
            {
                _lockBoomAngle = value;
                base.FirePropertyChanged("LockBoomAngle");
            }
		}

		#endregion

		#region BoomRadius

		/// <summary>
		/// The defaults give an outer radius of 100 and an inner radius of 20; neither setter
		/// compares the two.
		/// </summary>
		private double _BoomRadius = 100;

		public double BoomRadius
		{
			get { return _BoomRadius; }
            set
            {
                _BoomRadius = value;
                base.FirePropertyChanged("BoomRadius");
            }
		}

		#endregion

		#region InnerRadius

		private double _InnerRadius = 20;

		public double InnerRadius
		{
			get { return _InnerRadius; }
            set
            {
                _InnerRadius = value;
                base.FirePropertyChanged("InnerRadius");
            }
		}

		#endregion

		#region CraneJib

		/// <summary>
		/// The jib is off by default.
		/// </summary>
		private bool _jib;

		public bool CraneJib
		{
			get { return _jib; }
            set
            {
                _jib = value;
                base.FirePropertyChanged("CraneJib");
            }
		}

		#endregion


		#region JibLength

		/// <summary>
		/// JibLength and JibAngle keep their values while CraneJib is false.
		/// </summary>
		private double _jibLength = 30;

		public double JibLength
		{
			get { return _jibLength; }
            set
            {
                _jibLength = value;
                base.FirePropertyChanged("JibLength");
            }
		}

		#endregion


		#region JibAngle

		/// <summary>
		/// The jib angle starts at 0.
		/// </summary>
		private double _jibAngle = 0;

		public double JibAngle
		{
			get { return _jibAngle; }
            set
            {
                _jibAngle = value;
                base.FirePropertyChanged("JibAngle");
            }
		}

		#endregion

        #endregion
	}
}
