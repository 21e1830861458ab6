/*
 * Lets the user choose a reference corner or centre for an object placed on a face, and edit the
 * object's horizontal and vertical offsets from that reference. The object's centre and its
 * placement type are kept as strings in its CustomData. ReadOffsets turns the stored centre into
 * the offsets shown in the two DoubleUpDown controls by subtracting the chosen reference's offset
 * from centre. UpdateObjCenterCustomData does the opposite addition when the user edits a value.
 * Every handler ends with BracingManager.UpdateObjGeometry, so the scene follows each change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Xce = DravoVia;
using Core = DravoVia.Core;
using UI = DravoVia.UI;
using Geom = DravoVia.Geometry;
using Laser = DravoVia.Laser;

namespace DravoVia
{
	/// <summary>
	/// Interaction logic for ObjectFacePlacementWindow.xaml
	/// </summary>
	public partial class ObjectFacePlacementWindow : Window
	{
		private Core.XcEntity _obj;
		private ObjectFacePlacementTool _tool;
		private TreeManager _treeManager;
		private MainWindowViewModel mainVM;
		private BracingManager bracingManager;

		/// <summary>
		/// The constructor sets the placement-type list before it restores the selection, so
		/// SelectedItem can match an entry. It calls ReadOffsets last, because that needs both the
		/// selection and the object's stored centre.
		/// </summary>
		public ObjectFacePlacementWindow(MainWindowViewModel mainVM, Core.XcEntity obj, ObjectFacePlacementTool tool, BracingManager manager)
		{
			InitializeComponent();
			GraphicsOptionsManager.ApplyTheme(this);
			_obj = obj;
			_tool = tool;
			_treeManager = mainVM.TreeManager;
			this.mainVM = mainVM;
			DataContext = obj;
			mainVM.SnapWindowLocation(this);
			bracingManager = manager;
			TabHeader.Text = _obj.TreeName;
			FacePlacementType.ItemsSource = _tool.FacePlacementInfo.FacePlacementTypes;
			// If the object has no stored placement type, the first entry of FacePlacementTypes is
			// used and written back. That list must then hold at least one item.
			if (string.IsNullOrEmpty(obj.CustomData[(global::ale.jnh("", 61125))]))
			{
				FacePlacementType.SelectedItem = _tool.FacePlacementInfo.FacePlacementTypes[0];
				obj.CustomData[(global::ale.jnh("", 61125))] = FacePlacementType.SelectedItem.ToString();
			}
			else {
				FacePlacementType.SelectedItem = obj.CustomData[(global::ale.jnh("", 61125))];
			}
			ReadOffsets();
		}

		/// <summary>
		/// Each branch turns the stored centre into displayed offsets. The chosen reference's
		/// offset from centre is converted by MetersToInches and then subtracted. For example, a
		/// stored centre X of 10 and a converted reference X of 4 give a horizontal offset of 6. If
		/// no branch matches the selection, the controls keep their current values.
		/// </summary>
		private void ReadOffsets()
		{
			string FacePlacementTypeStr = FacePlacementType.SelectedItem as string;
			Geom.XcVector3 selectedObjCenter = new Geom.XcVector3();
			// float.Parse throws if the stored value is null or isn't a number in the current
			// culture. The object must already hold both coordinates before this window opens.
			selectedObjCenter.Y = float.Parse(_obj.CustomData[(global::ale.jnh("", 58137))]);
			selectedObjCenter.X = float.Parse(_obj.CustomData[(global::ale.jnh("", 62294))]);
			if (FacePlacementTypeStr == global::ale.jnh("", 63692))
			{
				//BottomLeft:
				Geom.XcVector3 sheetOffsetFromCenter = _tool.FacePlacementInfo.GetOffsetsFromCenter(_tool.FacePlacementInfo.BottomLeft);
				sheetOffsetFromCenter = Geom.GeomUtils.MetersToInches(sheetOffsetFromCenter);
				var HorzOffset = selectedObjCenter.X - sheetOffsetFromCenter.X;
				var VertOffset = selectedObjCenter.Y - sheetOffsetFromCenter.Y;
				ObjectVerticalOffset.Value = VertOffset;
				ObjectHorizontalOffset.Value = HorzOffset;
			}

			if (FacePlacementTypeStr == global::ale.jnh("", 58724))
			{
				//BottomRight
				Geom.XcVector3 sheetOffsetFromCenter = _tool.FacePlacementInfo.GetOffsetsFromCenter(_tool.FacePlacementInfo.BottomRight);
				sheetOffsetFromCenter = Geom.GeomUtils.MetersToInches(sheetOffsetFromCenter);
				var HorzOffset = selectedObjCenter.X - sheetOffsetFromCenter.X;
				var VertOffset = selectedObjCenter.Y - sheetOffsetFromCenter.Y;
				ObjectVerticalOffset.Value = VertOffset;
				ObjectHorizontalOffset.Value = HorzOffset;
			}

			if (FacePlacementTypeStr == global::ale.jnh("", 58300))
			{
				//TopRight
				Geom.XcVector3 sheetOffsetFromCenter = _tool.FacePlacementInfo.GetOffsetsFromCenter(_tool.FacePlacementInfo.TopRight);
				sheetOffsetFromCenter = Geom.GeomUtils.MetersToInches(sheetOffsetFromCenter);
				var HorzOffset = selectedObjCenter.X - sheetOffsetFromCenter.X;
				var VertOffset = selectedObjCenter.Y - sheetOffsetFromCenter.Y;
				ObjectVerticalOffset.Value = VertOffset;
				ObjectHorizontalOffset.Value = HorzOffset;
			}

			if (FacePlacementTypeStr == global::ale.jnh("", 59874))
			{
				//TopLeft
				Geom.XcVector3 sheetOffsetFromCenter = _tool.FacePlacementInfo.GetOffsetsFromCenter(_tool.FacePlacementInfo.TopLeft);
				sheetOffsetFromCenter = Geom.GeomUtils.MetersToInches(sheetOffsetFromCenter);
				var HorzOffset = selectedObjCenter.X - sheetOffsetFromCenter.X;
				var VertOffset = selectedObjCenter.Y - sheetOffsetFromCenter.Y;
				ObjectVerticalOffset.Value = VertOffset;
				ObjectHorizontalOffset.Value = HorzOffset;
			}

			if (FacePlacementTypeStr == global::ale.jnh("", 61945))
			{
				//Center:
				Geom.XcVector3 sheetOffsetFromCenter = _tool.FacePlacementInfo.GetOffsetsFromCenter(_tool.FacePlacementInfo.Center);
				sheetOffsetFromCenter = Geom.GeomUtils.MetersToInches(sheetOffsetFromCenter);
				var HorzOffset = selectedObjCenter.X - sheetOffsetFromCenter.X;
				var VertOffset = selectedObjCenter.Y - sheetOffsetFromCenter.Y;
				ObjectVerticalOffset.Value = VertOffset;
				ObjectHorizontalOffset.Value = HorzOffset;
			}
		}

		/// <summary>
		/// Rebuilds the stored centre from the two control values by adding back the converted
		/// reference offset. For example, a horizontal offset of 6 and a reference X of 4 store 10.
		/// If no branch matches the selection, the raw control values are stored unchanged.
		/// </summary>
		private void UpdateObjCenterCustomData()
		{
			Geom.XcVector3 objOffset = new Geom.XcVector3() { X = (float)ObjectHorizontalOffset.Value, Y = (float)ObjectVerticalOffset.Value };
			var FacePlacementTypeStr = FacePlacementType.SelectedItem as string;
			if (FacePlacementTypeStr == global::ale.jnh("", 61926))
			{
				//BottomLeft
				Geom.XcVector3 sheetOffset = _tool.FacePlacementInfo.GetOffsetsFromCenter(_tool.FacePlacementInfo.BottomLeft);
				sheetOffset = Geom.GeomUtils.MetersToInches(sheetOffset);
				objOffset.X = objOffset.X + sheetOffset.X;
				objOffset.Y = objOffset.Y + sheetOffset.Y;
			}
			if (FacePlacementTypeStr == global::ale.jnh("", 62115))
			{
				//BottomRight
				Geom.XcVector3 sheetOffset = _tool.FacePlacementInfo.GetOffsetsFromCenter(_tool.FacePlacementInfo.BottomRight);
				sheetOffset = Geom.GeomUtils.MetersToInches(sheetOffset);
				objOffset.X = objOffset.X + sheetOffset.X;
				objOffset.Y = objOffset.Y + sheetOffset.Y;
			}
			if (FacePlacementTypeStr == global::ale.jnh("", 63697))
			{
				//TopRight
				Geom.XcVector3 sheetOffset = _tool.FacePlacementInfo.GetOffsetsFromCenter(_tool.FacePlacementInfo.TopRight);
				sheetOffset = Geom.GeomUtils.MetersToInches(sheetOffset);
				objOffset.X = objOffset.X + sheetOffset.X;
				objOffset.Y = objOffset.Y + sheetOffset.Y;
			}
			if (FacePlacementTypeStr == global::ale.jnh("", 58973))
			{
				//TopLeft
				Geom.XcVector3 sheetOffset = _tool.FacePlacementInfo.GetOffsetsFromCenter(_tool.FacePlacementInfo.TopLeft);
				sheetOffset = Geom.GeomUtils.MetersToInches(sheetOffset);
				objOffset.X = objOffset.X + sheetOffset.X;
				objOffset.Y = objOffset.Y + sheetOffset.Y;
			}
			// Written with the current culture's ToString, so the text matches what float.Parse
			// expects on the same machine.
			_obj.CustomData[(global::ale.jnh("", 58122))] = objOffset.X.ToString();
			_obj.CustomData[(global::ale.jnh("", 63429))] = objOffset.Y.ToString();
		}
		private void btnOk_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void ObjectVerticalOffset_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// _obj is set only after InitializeComponent, so any call before then returns here
			// before it can touch the object or the tool.
			if (_obj == null) return;
			// A sender that isn't a DoubleUpDown is ignored.
			if (!(sender is UI.DoubleUpDown xd))
				return;
			UpdateObjCenterCustomData();
			bracingManager.UpdateObjGeometry(_obj, _tool.Face, _tool.HorzDir, _tool.VertDir,_tool);
		}

		private void ObjectHorizontalOffset_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			if (_obj == null) return;
			// This is a direct cast, so a sender of another type throws InvalidCastException. The
			// null check below only catches a null sender.
			UI.DoubleUpDown xd = (UI.DoubleUpDown)sender;
			if (xd == null)
				return;
			// The raw horizontal value is stored under its own key before the centre is rebuilt
			// from both controls.
			_obj.CustomData[(global::ale.jnh("", 59013))] = xd.Value.ToString();
			UpdateObjCenterCustomData();
			bracingManager.UpdateObjGeometry(_obj, _tool.Face, _tool.HorzDir, _tool.VertDir, _tool);
		}

		/// <summary>
		/// Only regenerates geometry; it changes no CustomData.
		/// </summary>
		private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			bracingManager.UpdateObjGeometry(_obj, _tool.Face, _tool.HorzDir, _tool.VertDir, _tool);
		}

		/// <summary>
		/// The selection is saved on the tool and in the object's CustomData. ReadOffsets then
		/// recomputes the displayed offsets for the new reference, and the geometry is refreshed
		/// last so it uses the updated data.
		/// </summary>
		private void FacePlacementType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			_tool.FacePlacementInfo.FacePlacementType = FacePlacementType.SelectedItem.ToString();
			FacePlacementType.SelectedItem = _tool.FacePlacementInfo.FacePlacementType;
			_obj.CustomData[(global::ale.jnh("", 62520))] = FacePlacementType.SelectedItem.ToString();
			ReadOffsets();
			bracingManager.UpdateObjGeometry(_obj, _tool.Face, _tool.HorzDir, _tool.VertDir, _tool);
		}
	}
}
