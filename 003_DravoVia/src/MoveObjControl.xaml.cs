/*
 * A WPF user control edits one transform (translation, uniform scale and X/Y/Z rotation) and
 * applies it live to the target it was built with: a single entity, a list of entities, a parent
 * entity with geometries, a geometry group, or a reference document. Each constructor records the
 * target's starting transform and its inverse, sets the unit combo and slider ranges, then fills
 * the boxes through SetValue. Editing a box runs ValueChanged, which builds a matrix in
 * CreateTransformMatrix and pushes it to every set target in UpdateValue. The two caches hold each
 * child's transform relative to the starting one so children keep their offsets, and button_Click
 * restores everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Geometry;
using MessageBox = System.Windows.MessageBox;

namespace DravoVia;

public partial class MoveObjControl : UserControl
{
	/// <summary>
	/// Single entity whose Transform is set directly; the multi-entity and reference-document
	/// constructors leave it null.
	/// </summary>
	private XcEntity? ent;
	private List<XcEntity>? ents;
	/// <summary>
	/// Set only by the single-entity constructor, from ent.Geometry; when it is a model or an image
	/// plane it also follows the edited transform.
	/// </summary>
	private XcGeometry? mesh;
	private List<XcGeometry>? meshes;
	private XcGeometryGroup? group;

	private MainWindowViewModel VM;

	private XcRefDoc? refDoc;

	/// <summary>
	/// fires when the transform is changed by the user
	/// </summary>
	public event EventHandler TransformChanged;

	/// <summary>
	/// Stays true while SetValue writes the boxes, so those programmatic writes are not fed back
	/// into UpdateValue; it is cleared at the end of SetValue(XcMatrix).
	/// </summary>
	private bool isReset = true;
	private bool useFeet;

	/// <summary>
	/// Each geometry's transform relative to the starting transform, taken the first time
	/// UpdateEntityMatrix sees it; later edits compose this offset with the new matrix instead of
	/// compounding moves.
	/// </summary>
	private Dictionary<XcGeometry, XcMatrix> transformCache = new();
	private Dictionary<XcEntity, XcMatrix> entityTransformCache = new();

	/// <summary>
	/// Target transform at construction; button_Click restores it, and its inverse turns child
	/// transforms into offsets.
	/// </summary>
	private XcMatrix OriginalTransform = XcMatrix.Identity;
	private XcMatrix InverseOriginalTransform = XcMatrix.Identity;

	/// <summary>
	/// Edits one entity and, through mesh, its model meshes or image plane as well.
	/// </summary>
	public MoveObjControl(XcEntity ent, MainWindowViewModel mainVM, bool useFeet)
	{
		VM = mainVM;
		InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
        this.ent = ent;
		OriginalTransform = this.ent.Transform;
		InverseOriginalTransform = this.ent.Transform.Inverted();
		mesh = ent.Geometry;
		this.useFeet = useFeet;
		// Index 0 of cmbUnits is feet and 1 is inches, matching ComboBox_SelectionChanged.
		if (!useFeet)
		{
			cmbUnits.SelectedIndex = 1;
		}
		else
		{
			cmbUnits.SelectedIndex = 0;
		}
		SetSliderRange();
		if (this.useFeet)
		{
			grpTranslate.Header = "Translate (ft)";
		}
		else
		{
			grpTranslate.Header = "Translate (in)";
		}
		SetValue();
	}

	/// <summary>
	/// Edits the parent entity and each listed geometry; the list is copied, so later changes to
	/// the caller's list do not affect this control.
	/// </summary>
	public MoveObjControl(XcEntity parentEnt,
						  List<XcGeometry> meshes,
						  MainWindowViewModel mainVM,
						  bool useFeet)
	{
		VM = mainVM;
		InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
        this.ent = parentEnt;
		OriginalTransform = this.ent.Transform;
		InverseOriginalTransform = this.ent.Transform.Inverted();
		this.meshes = new List<XcGeometry>();
		foreach (XcGeometry geom in meshes)
		{
			this.meshes.Add(geom);
		}

		this.useFeet = useFeet;
		if (!useFeet)
		{
			cmbUnits.SelectedIndex = 1;
		}
		else
		{
			cmbUnits.SelectedIndex = 0;
		}
		SetSliderRange();
		if (this.useFeet)
		{
			grpTranslate.Header = "Translate (ft)";
		}
		else
		{
			grpTranslate.Header = "Translate (in)";
		}
		SetValue();
	}

	/// <summary>
	/// Swaps in a new group and refills the boxes; SetValue reads the group only when no entity,
	/// entity list or reference document is set and mesh is neither a model with meshes nor an
	/// image plane.
	/// </summary>
	public void UpdateGeometryGroup(XcGeometryGroup group)
	{
		this.group = group;
		SetValue();
	}

	public MoveObjControl(XcEntity ent,
						  XcGeometryGroup group,
						  MainWindowViewModel mainVM,
						  bool useFeet)
	{
		VM = mainVM;
		InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
        this.ent = ent;
		OriginalTransform = this.ent.Transform;
		InverseOriginalTransform = this.ent.Transform.Inverted();

		this.group = group;
		this.useFeet = useFeet;
		if (!useFeet)
		{
			cmbUnits.SelectedIndex = 1;
		}
		else
		{
			cmbUnits.SelectedIndex = 0;
		}
		SetSliderRange();
		if (this.useFeet)
		{
			grpTranslate.Header = "Translate (ft)";
		}
		else
		{
			grpTranslate.Header = "Translate (in)";
		}
		SetValue();
	}

	/// <summary>
	/// The first entity's transform is the reference for the boxes and for every entity's offset;
	/// First throws if the list is empty.
	/// </summary>
	public MoveObjControl(List<XcEntity> ents,
						  XcGeometryGroup group,
						  MainWindowViewModel mainVM,
						  bool useFeet)
	{
		VM = mainVM;
		InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
        this.ents = ents;
		OriginalTransform = this.ents.First().Transform;
		InverseOriginalTransform = this.ents.First().Transform.Inverted();

		this.group = group;
		this.useFeet = useFeet;
		if (!useFeet)
		{
			cmbUnits.SelectedIndex = 1;
		}
		else
		{
			cmbUnits.SelectedIndex = 0;
		}
		SetSliderRange();
		if (this.useFeet)
		{
			grpTranslate.Header = "Translate (ft)";
		}
		else
		{
			grpTranslate.Header = "Translate (in)";
		}
		SetValue();
	}

	public MoveObjControl(XcRefDoc refDoc, MainWindowViewModel mainVM, bool useFeet)
	{
		this.refDoc = refDoc;
		OriginalTransform = this.refDoc.Transform;
		InverseOriginalTransform = this.refDoc.Transform.Inverted();

		VM = mainVM;
		InitializeComponent();
        GraphicsOptionsManager.ApplyTheme(this);
        this.useFeet = useFeet;
		if (!useFeet)
		{
			cmbUnits.SelectedIndex = 1;
		}
		else
		{
			cmbUnits.SelectedIndex = 0;
		}
		SetSliderRange();
		if (this.useFeet)
		{
			grpTranslate.Header = "Translate (ft)";
		}
		else
		{
			grpTranslate.Header = "Translate (in)";
		}
		SetValue();
	}

	/// <summary>
	/// Allows for text to be changed if x, y, z is not relative
	/// </summary>
	/// <param name="nameOfX"></param>
	/// <param name="nameOfY"></param>
	/// <param name="nameOfZ"></param>
	public void CustomizeValues(string nameOfX,
								string nameOfY,
								string nameOfZ,
								bool showScale)
	{
		// This only collapses the scale box and never makes it visible again.
		if(!showScale)
		{
			ScaleGroupBox.Visibility = System.Windows.Visibility.Collapsed;
		}
		XTransText.Text = nameOfX;
		YTransText.Text = nameOfY;
		ZTransText.Text = nameOfZ;
	}

	/// <summary>
	/// Chooses the displayed transform by fixed priority: ent, the first of ents, refDoc, a model's
	/// first mesh, an image plane, then the group's first geometry. If none applies, the boxes keep
	/// their values.
	/// </summary>
	private void SetValue()
	{
		if (ent != null)
		{
			txtName.Text = ent.TreeName;
			SetValue(ent.Transform);
		}
		else if (ents != null)
		{
			if (ents.Count > 1)
			{
				txtName.Text = "Multi-Edit";
			}
			else
			{
				txtName.Text = ents.First().TreeName;
			}
			SetValue(ents.First().Transform);
		}
		else if(refDoc != null)
		{
			SetValue(refDoc.Transform);
		}
		else
		{
			if (mesh is XcModel model && model.Meshes.Count > 0)
			{
				SetValue(model.Meshes[0].Transform);
			}
			else if (mesh is XcPlane plane && plane.BitmapImageBytes != null)
			{
				SetValue(mesh.Transform);
			}
			else
			{
				if (group != null)
				{
					if (group.Geometry.Count > 0)
					{
						SetValue(group.Geometry[0].Transform);
					}
				}
			}
		}

	}

	/// <summary>
	/// Translation is read from M41–M43 in meters and converted to the current unit; scale shows
	/// only the first component of ExtractScale; rotation goes quaternion to Euler to degrees.
	/// </summary>
	private void SetValue(XcMatrix m)
	{
		isReset = true;
		if (useFeet)
		{
			boxTransX.Value = GeomUtils.MetersToFeet(m.M41);
			boxTransY.Value = GeomUtils.MetersToFeet(m.M42);
			boxTransZ.Value = GeomUtils.MetersToFeet(m.M43);
		}
		else
		{
			boxTransX.Value = GeomUtils.MetersToInches(m.M41);
			boxTransY.Value = GeomUtils.MetersToInches(m.M42);
			boxTransZ.Value = GeomUtils.MetersToInches(m.M43);
		}
		boxScale.Value = m.ExtractScale()[0];
		var euler = GeomUtils.quat_to_eul(m.ExtractRotation(true));
		boxRotX.Value = GeomUtils.RadToDeg(euler.X);
		boxRotY.Value = GeomUtils.RadToDeg(euler.Y);
		boxRotZ.Value = GeomUtils.RadToDeg(euler.Z);
		isReset = false;
	}

	/// <summary>
	/// Builds one matrix and applies it to every set target; entities, planes and group items
	/// receive it directly, while meshes go through UpdateEntityMatrix to keep their offsets. It
	/// ends by raising TransformChanged and refreshing the view model.
	/// </summary>
	private void UpdateValue()
	{
		var m = CreateTransformMatrix();
		if (ent != null)
		{
			ent.IsVisible = true;
			ent.Transform = m;
		}

		if(ents != null)
		{
			foreach(var en in ents)
			{
				en.IsVisible = true;
				// Keep each entity's placement relative to the first one, as UpdateEntityMatrix does for geometry.
				if (!entityTransformCache.ContainsKey(en))
				{
					entityTransformCache.Add(en, en.Transform * InverseOriginalTransform);
				}
				// Example: starting translation (1,0,0) and an entity at (3,0,0) cache an offset
				// of (2,0,0); a new matrix translating to (5,0,0) places that entity at (7,0,0).
				en.Transform = entityTransformCache[en] * m;
			}
		}

		if (mesh is XcModel model)
		{
			mesh.IsVisible = true;
			foreach (var xMesh in model.Meshes)
			{
				UpdateEntityMatrix(xMesh, m);
			}
		}

		if (meshes != null)
		{
			foreach (var geom in meshes)
			{
				if (geom is XcModel model2)
				{
					foreach (var xMesh in model2.Meshes)
					{
						UpdateEntityMatrix(xMesh, m);
					}
				}
				else
				{
					UpdateEntityMatrix(geom, m);
				}
			}
		}

		if (mesh is XcPlane plane && plane.BitmapImageBytes != null)
		{
			mesh.IsVisible = true;
			mesh.Transform = m;
		}

		if (group != null)
		{
			group.IsVisible = true;
			group.Transform = m;
			foreach (var geo in group.Geometry)
			{
				// Group items get the matrix itself, while the meshes inside model items are
				// placed relative to the start through the cache.
				geo.Transform = m;
				if (geo is XcModel model1)
				{
					foreach (var xMesh in model1.Meshes)
					{
						UpdateEntityMatrix(xMesh, m);
					}
				}
			}
		}

		if (refDoc != null)
		{
			refDoc.Transform = m;
			// Only the first tree with model style is walked, and only model geometry in it
			// follows the document.
			var xtree = refDoc.Document.Trees.FirstOrDefault(a => a.Style == eTreeStyle.Model);
			if (xtree != null)
			{
				var ite = xtree.GetFlatTreeItems();
				foreach (var entity in ite)
				{
					if(entity.Geometry is XcModel model2)
					{
						foreach (var xMesh in model2.Meshes)
						{
							UpdateEntityMatrix(xMesh, m);
						}
					}
				}
			}
		}

		TransformChanged?.Invoke(this, null);


		VM.Refresh();
	}

	private XcMatrix CreateTransformMatrix()
	{
		// Rotations are multiplied in X, Y, Z order and then combined with the uniform scale.
		var rotMatX = XcMatrix.CreateRotationX(GeomUtils.DegToRad((float)boxRotX.Value));
		var rotMatY = XcMatrix.CreateRotationY(GeomUtils.DegToRad((float)boxRotY.Value));
		var rotMatZ = XcMatrix.CreateRotationZ(GeomUtils.DegToRad((float)boxRotZ.Value));
		var rot = rotMatX * rotMatY * rotMatZ;

		var scale = XcMatrix.CreateScale((float)boxScale.Value);
		rot = XcMatrix.Mult(rot, scale);
		// scale

		if (useFeet)
		{
			// Translation is written straight into M41–M43 rather than multiplied in, so rotation
			// and scale do not change it; 12 inches, for example, becomes 0.3048 m.
			rot.M41 = GeomUtils.FeetToMeters((float)boxTransX.Value);
			rot.M42 = GeomUtils.FeetToMeters((float)boxTransY.Value);
			rot.M43 = GeomUtils.FeetToMeters((float)boxTransZ.Value);
		}
		else
		{
			rot.M41 = GeomUtils.InchesToMeters((float)boxTransX.Value);
			rot.M42 = GeomUtils.InchesToMeters((float)boxTransY.Value);
			rot.M43 = GeomUtils.InchesToMeters((float)boxTransZ.Value);
		}

		return rot;
	}

	private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
	{
		// Skips updates triggered while SetValue fills the boxes.
		if (!isReset)
			UpdateValue();
	}

	/// <summary>
	/// Sliders span ±1.2 times the geometry layer's extent per axis in the current unit; a 10 m X
	/// extent gives ±12 m, about ±39.4 ft or ±472.4 in. Without an active document the ranges stay
	/// unchanged.
	/// </summary>
	private void SetSliderRange()
	{
		if (VM.ActiveDoc != null)
		{
			var ext = VM.GetGeometryLayer().GetExtents();
			if (useFeet)
			{
				xSlider.Minimum = -GeomUtils.MetersToFeet(ext.LengthX * 1.2f);
				ySlider.Minimum = -GeomUtils.MetersToFeet(ext.LengthY * 1.2f);
				zSlider.Minimum = -GeomUtils.MetersToFeet(ext.LengthZ * 1.2f);
				xSlider.Maximum = (GeomUtils.MetersToFeet(ext.LengthX * 1.2f));
				ySlider.Maximum = (GeomUtils.MetersToFeet(ext.LengthY * 1.2f));
				zSlider.Maximum = (GeomUtils.MetersToFeet(ext.LengthZ * 1.2f));
			}
			else
			{
				xSlider.Minimum = -GeomUtils.MetersToInches(ext.LengthX * 1.2f);
				ySlider.Minimum = -GeomUtils.MetersToInches(ext.LengthY * 1.2f);
				zSlider.Minimum = -GeomUtils.MetersToInches(ext.LengthZ * 1.2f);
				xSlider.Maximum = GeomUtils.MetersToInches(ext.LengthX * 1.2f);
				ySlider.Maximum = GeomUtils.MetersToInches(ext.LengthY * 1.2f);
				zSlider.Maximum = GeomUtils.MetersToInches(ext.LengthZ * 1.2f);
			}
		}
	}

	/// <summary>
	/// Switching units changes only the display: transforms stay in meters, and SetValue reconverts
	/// them to refill the boxes.
	/// </summary>
	private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (cmbUnits.SelectedIndex == 0)
		{
			useFeet = true;
		}
		else
		{
			useFeet = false;
		}
		SetSliderRange();
		if (this.useFeet)
		{
			grpTranslate.Header = "Translate (ft)";
		}
		else
		{
			grpTranslate.Header = "Translate (in)";
		}
		SetValue();

	}

	/// <summary>
	/// Once cached, a geometry's current transform is no longer read; the result is always cached
	/// offset times the new matrix.
	/// </summary>
	private void UpdateEntityMatrix(XcGeometry geom, XcMatrix newMatrix)
	{
		if (!transformCache.ContainsKey(geom))
		{
			// Pre-multiply the cached matrix with the inverse of the original matrix, then post-multiply by the new matrix.
			transformCache.Add(geom, geom.Transform * InverseOriginalTransform);
		}

		// Update geometry's transformation matrix
		geom.Transform = transformCache[geom] * newMatrix;
	}

	/// <summary>
	/// Targets return to OriginalTransform, and cached children get offset times OriginalTransform,
	/// which equals the transform they had when first cached.
	/// </summary>
	private void button_Click(object sender, RoutedEventArgs e)
	{
		if (ent != null)
		{
			ent.IsVisible = true;
			ent.Transform = OriginalTransform;
		}

		if (mesh != null)
		{
			if (mesh is XcModel model)
			{
				mesh.IsVisible = true;
				foreach (var xmesh in model.Meshes)
				{
					UpdateEntityMatrix(xmesh, OriginalTransform);
				}
			}
		}

		if (meshes != null)
		{
			foreach (var geom in meshes)
			{
				if (geom is XcModel model2)
				{
					foreach (var xMesh in model2.Meshes)
					{
						UpdateEntityMatrix(xMesh, OriginalTransform);
					}
				}
				else
				{
					UpdateEntityMatrix(geom, OriginalTransform);
				}
			}
		}

		if (mesh is XcPlane plane && plane.BitmapImageBytes != null)
		{
			mesh.IsVisible = true;
			mesh.Transform = OriginalTransform;
		}

		if (group != null)
		{
			group.IsVisible = true;
			group.Transform = OriginalTransform;
			foreach (var geo in group.Geometry)
			{
				geo.Transform = OriginalTransform;
				if (geo is XcModel model1)
				{
					foreach (var xMesh in model1.Meshes)
					{
						UpdateEntityMatrix(xMesh, OriginalTransform);
					}
				}
			}
		}

		if(refDoc != null)
		{
			refDoc.Transform = OriginalTransform;
		}

		//pre-existing transformations
		foreach (var geo in transformCache.Keys)
		{
			geo.Transform = transformCache[geo] * OriginalTransform;
		}

		foreach (var en in entityTransformCache.Keys)
		{
			en.Transform = entityTransformCache[en] * OriginalTransform;
		}

		TransformChanged?.Invoke(this, null);
		VM.Refresh();

		// Refills the boxes with isReset set, so restoring does not trigger another UpdateValue.
		SetValue();
	}
}
