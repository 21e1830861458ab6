/*
 * Lets the user draw a continuous polyline in top view and turns each segment into an upright blue
 * plane tall enough to cover every concrete entity, grouped as one "Expansion Joint" entity. The
 * constructor sets up a line jig whose end event drives OnLineJigEnd. OnStart switches to top
 * view, turns off deselection and starts the jig, while OnClose clears the picked points and turns
 * deselection back on. The finished entity is moved under an "ADiscussions" folder in the
 * drawing-production tree, and that folder is created when none is found.
 */
using System;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
	public class ExpansionJointTool : ToolBase
	{
		private LineJig _lineJig;

		public ExpansionJointTool(MainWindowViewModel mainVM)
			: base(mainVM, eLicenseTypes.ProjectSetup, eDocType.ANY, eTreeStyle.DrawingProduction, "Expansion Joint", eCommandLocation.MenuOnly, eCyteRelRequirements.None)
		{
			_lineJig = new LineJig(mainVM);
			_lineJig.LineColor = XcColor.Blue;
			_lineJig.LineWidthMultiplier = 2f;
			_lineJig.DrawingPlane = new XcPlane(new XcVector3(0f, 0f, 1f), XcVector3.UnitZ);
			_lineJig.Continuous = true;
			_lineJig.OnJigEnd += OnLineJigEnd;
			AddJig("LineJig", _lineJig);
			_lineJig.AlwaysOnTop = true;
		}

		protected override void OnStart()
		{
			_mainVM.ViewManager.ViewTop();
			_mainVM.ViewManager.DeselectionEnabled = false;
			_lineJig.Start();
			_lineJig.Continuous = true;
		}

		protected override void OnClose()
		{
			_lineJig.Points.Clear();
			_mainVM.ViewManager.DeselectionEnabled = true;
		}

		private void OnLineJigEnd(object sender, EventArgs e)
		{
			if (_mainVM.ActiveDoc == null)
			{
				return;
			}
			// The combined extents of all concrete entities give the Z range the joint planes must
			// span.
			XcExtents xcExtents = new XcExtents();
			foreach (XcEntity item in _mainVM.ActiveDoc.GetTree().GetFlatTreeItems().Where(XcUtils.IsConcreteEntity))
			{
				xcExtents.AddExtents(item.Geometry?.GetExtents(true));
			}
			float lengthZ = xcExtents.LengthZ;
			XcGeometryGroup xcGeometryGroup = new XcGeometryGroup();
			// One plane per pair of consecutive points; with fewer than two points the group stays
			// empty but the entity is still created and filed.
			for (int i = 1; i < _lineJig.Points.Count; i++)
			{
				float width = (_lineJig.Points[i] - _lineJig.Points[i - 1]).Length;
				XcVector3 xcVector = (_lineJig.Points[i] - _lineJig.Points[i - 1]).Normalized();
				XcVector3 xcVector2 = (_lineJig.Points[i - 1] + _lineJig.Points[i]) / 2f;
				// Example: points (0,0,z) and (10,0,z) with extents Z 2 to 8 give centre (5,0,5),
				// normal Cross((1,0,0),(0,0,1)) = (0,-1,0), down size 10 and right size 6 + 2 = 8.
				XcPlane xcPlane = new XcPlane(new XcVector3(xcVector2.X, xcVector2.Y, xcExtents.MinZ + lengthZ / 2f), XcVector3.Cross(xcVector, XcVector3.UnitZ));
				xcPlane.DirectionDownSize = width;
				xcPlane.DirectionRightSize = lengthZ + 2f;
				xcPlane.DrawColor = XcColor.Blue;
				xcPlane.OutlineColor = new XcColor(byte.MaxValue, 0, 0, byte.MaxValue);
				xcGeometryGroup.Geometry.Add(xcPlane);
			}
			xcGeometryGroup.Tag = "ExpansionJoint";
			XcEntity xcEntity = new XcEntity(_mainVM.ActiveDoc);
			xcEntity.TreeName = "Expansion Joint";
			xcEntity.Geometry = xcGeometryGroup;
			xcEntity.ImgSource = "Icon_ExpansionJoint.png";
			// The same group serves as the entity's geometry and is also added to the geometry
			// layer.
			_mainVM.GetGeometryLayer().Geometry.Add(xcGeometryGroup);
			XcEntity xcEntity2 = GetFolder();
			if (xcEntity2 == null)
			{
				xcEntity2 = new XcEntity(_mainVM.ActiveDoc);
				xcEntity2.TreeName = "ADiscussions";
				xcEntity2.IsTreeNameReadOnly = true;
				xcEntity2.ImgSource = "Icon_Folder.png";
				_mainVM.ActiveDoc.GetTree(eTreeStyle.DrawingProduction)?.Items.Add(xcEntity2);
			}
			xcEntity2.AddMoveChild(xcEntity);
		}

		/// <summary>
		/// Looks only at the drawing-production tree's top-level items and returns the first one
		/// named "ADiscussions". It returns null when the tree or that folder is missing.
		/// </summary>
		private XcEntity GetFolder()
		{
			XcTree tree = _mainVM.ActiveDoc.GetTree(eTreeStyle.DrawingProduction);
			if (tree == null)
			{
				return null;
			}
			return tree.Items.FirstOrDefault((XcEntity a) => a.TreeName == "ADiscussions");
		}
	}
}
