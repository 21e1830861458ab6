/*
 * Creates bracing child entities (brace, strap, soldier, angle, brace beam) and annotation tree
 * items, places an object's meshes on a picked face, and regenerates brace geometry in batches.
 * Each GetCreate* method either refreshes an entity that already has the requested ImgSource or
 * builds a new child under the given entity and fills its CustomData defaults. The creators and
 * CreateAnnotation also reset the shared CurrentBraces list so it holds only the item just made.
 * CreateBraceModels then walks a set of braces, computes each parent's coplanar faces once, and
 * dispatches to a per-type geometry update. It reports anything left in FailedBraces in a list
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Geometry;
using DravoVia.Graphics;
using DravoVia.Core;
using DravoVia.UI;
using DravoVia.Settings;
using DravoVia.Commands;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Windows;

namespace DravoVia
{
  public partial class BracingManager : ViewModelBase
  {
    /// <summary>
    /// Reads the entity's stored offsets and angles, then sets each mesh's transform so the object
    /// sits on the tool's picked face. The entity's stored data is rewritten first by
    /// CheckFixObjectData. The view is refreshed at the end even when the geometry is not a model.
    /// </summary>
    public void UpdateObjGeometry(XcEntity ent, XcFace face, XcVector3 horzDir, XcVector3 vertDir, ObjectFacePlacementTool tool)
    {
      float u = 0;
      float v = 0;
      float localrot = 0;
      float rot = 0;

      XcVector3 normalDir = XcVector3.Zero;
      XcVector3 orientDir = XcVector3.Zero;

      // This guarantees every key read below exists. A stored value that fails to parse leaves its
      // variable at 0, because TryParse writes 0 on failure.
      CheckFixObjectData(ent);

      if (ent.CustomData.ContainsKey(Constants.BRACE_LOCAL_W_KEY))
        float.TryParse(ent.CustomData[Constants.BRACE_LOCAL_W_KEY], out u);
      if (ent.CustomData.ContainsKey(Constants.BRACE_LOCAL_H_KEY))
        float.TryParse(ent.CustomData[Constants.BRACE_LOCAL_H_KEY], out v);
      if (ent.CustomData.ContainsKey(Constants.BRACE_LOCAL_ORIENT_KEY))
        float.TryParse(ent.CustomData[Constants.BRACE_LOCAL_ORIENT_KEY], out localrot);
      if (ent.CustomData.ContainsKey(Constants.BRACE_OBJ_RELATIVE_ROT_KEY))
        float.TryParse(ent.CustomData[Constants.BRACE_OBJ_RELATIVE_ROT_KEY], out rot);
      if (ent.CustomData.ContainsKey(Constants.BRACE_SPINE_DIR_KEY))
        GeomUtils.StringToVector(ent.CustomData[Constants.BRACE_SPINE_DIR_KEY]);
      if (ent.CustomData.ContainsKey(Constants.BRACE_ORIENT_DIR_KEY))
        GeomUtils.StringToVector(ent.CustomData[Constants.BRACE_ORIENT_DIR_KEY]);
      if (ent.CustomData.ContainsKey(Constants.BRACE_MODE_KEY))
      {
        string mode = ent.CustomData[Constants.BRACE_MODE_KEY];
      }

      // Only model geometry is positioned here; any other geometry type goes straight to the
      // refresh.
      if (ent.Geometry != null && ent.Geometry is XcModel)
      {
        // If face is null then use the default face
        if (face == null)
        {
          // With no face given, the last face from GetBraceFaces is taken; if that call returns
          // null, face stays null.
          face = GetBraceFaces(ent, Constants.BRACE_SPINE_DIR_KEY, Constants.BRACE_ORIENT_DIR_KEY, 0.001f)?.Last();
        }

        // A geometry id of -1 is replaced with the parent geometry's id, so the placed model
        // shares its parent's id.
        if (ent.Geometry.EntityId == -1)
        {
          ent.Geometry.EntityId = ent.Parent.Geometry.EntityId;
        }

        XcModel model = ent.Geometry as XcModel;

        // Get transforms for position and rotation
        XcMatrix translation = new XcMatrix();
        translation = XcMatrix.CreateTranslation(tool.FacePlacementInfo.Center);

        // Both rotations are stored in degrees and converted to radians for the axis-angle
        // matrices.
        float angleAroundZInRad = GeomUtils.DegToRad(localrot);
        float angleAroundXInRad = GeomUtils.DegToRad(rot);

        float uInMeters = 0;
        float vInMeters = 0;

        // The offsets are stored in inches and built into the translation in meters; for example a
        // stored 12 becomes about 0.3048.
        uInMeters = GeomUtils.InchesToMeters(u);
        vInMeters = GeomUtils.InchesToMeters(v);

        XcMatrix offsetTranslation = XcMatrix.CreateTranslation(uInMeters, vInMeters, 0);
        XcMatrix zRotation = XcMatrix.CreateFromAxisAngle(XcVector3.UnitZ, angleAroundZInRad);
        XcMatrix xRotation = XcMatrix.CreateFromAxisAngle(XcVector3.UnitX, angleAroundXInRad);

        foreach (XcMesh m in model.Meshes)
        {
          XcMatrix rotateForwardDirForwardUVW = XcMatrix.Identity;
          XcMatrix rotateRightDirForwardUVW = XcMatrix.Identity;

          XcVector3 forwardDir = XcVector3.TransformVector(XcVector3.UnitZ, rotateRightDirForwardUVW);

          // First alignment: the signed angle, measured about the face's right direction, that
          // turns local +Z onto the face direction.
          float forwardAngle = XcVector3.CalculateSignedAngle(XcVector3.UnitZ, tool.FacePlacementInfo.FaceDirection, tool.FacePlacementInfo.RightDirection);
          // When the two vectors are parallel or opposite, the unsigned angle (0 or pi) replaces
          // the signed result.
          if (GeomUtils.VectorEqualsOrOpposite(forwardDir, tool.FacePlacementInfo.FaceDirection))
          {
            forwardAngle = XcVector3.CalculateAngle(forwardDir, tool.FacePlacementInfo.FaceDirection);
          }

          // An angle that compares equal to zero leaves the matrix at identity, so no rotation
          // about the right direction is built.
          if (!GeomUtils.FloatEquals(forwardAngle, 0))
          {
            rotateForwardDirForwardUVW = XcMatrix.CreateFromAxisAngle(tool.FacePlacementInfo.RightDirection, forwardAngle);
          }

          // After the first rotation, find where local +X has moved so the second rotation can
          // bring it onto the face's right direction.
          XcVector3 currentRightDir = XcVector3.TransformVector(XcVector3.UnitX, rotateForwardDirForwardUVW);

          // The signed angle is measured about the face direction, so this turn spins the object
          // within the face plane without undoing the first alignment.
          float rightAngle = XcVector3.CalculateSignedAngle(currentRightDir, tool.FacePlacementInfo.RightDirection, tool.FacePlacementInfo.FaceDirection);
          if (GeomUtils.VectorEqualsOrOpposite(currentRightDir, tool.FacePlacementInfo.RightDirection))
          {
            rightAngle = XcVector3.CalculateAngle(currentRightDir, tool.FacePlacementInfo.RightDirection);
          }

          if (!GeomUtils.FloatEquals(rightAngle, 0))
          {
            rotateRightDirForwardUVW = XcMatrix.CreateFromAxisAngle(tool.FacePlacementInfo.FaceDirection, rightAngle);
          }

          // Multiplication order: local Z rotation, then X rotation, then the u/v offset, then the
          // two face alignments, then the move to the face center.
          m.Transform = zRotation * xRotation * offsetTranslation * rotateForwardDirForwardUVW * rotateRightDirForwardUVW * translation;
        }
      }

      this.MainVM.Refresh();
    }

    /// <summary>
    /// Fills in only the keys that are absent, so values already stored are never overwritten.
    /// Numeric keys get "0" and direction keys get the zero vector's string. A missing mode key
    /// ends up holding an empty string.
    /// </summary>
    public void CheckFixObjectData(XcEntity ent)
    {
      if(!ent.CustomData.ContainsKey(Constants.BRACE_LOCAL_W_KEY))
        ent.CustomData[Constants.BRACE_LOCAL_W_KEY] = "0";
      if(!ent.CustomData.ContainsKey(Constants.BRACE_LOCAL_H_KEY))
        ent.CustomData[Constants.BRACE_LOCAL_H_KEY] = "0";
      if(!ent.CustomData.ContainsKey(Constants.BRACE_LOCAL_ORIENT_KEY))
        ent.CustomData[Constants.BRACE_LOCAL_ORIENT_KEY] = "0";
      if(!ent.CustomData.ContainsKey(Constants.BRACE_OBJ_RELATIVE_ROT_KEY))
        ent.CustomData[Constants.BRACE_OBJ_RELATIVE_ROT_KEY] = "0";
      if (!ent.CustomData.ContainsKey(Constants.BRACE_SPINE_DIR_KEY))
        ent.CustomData[Constants.BRACE_SPINE_DIR_KEY] = XcVector3.Zero.ToString();
      if (!ent.CustomData.ContainsKey(Constants.BRACE_ORIENT_DIR_KEY))
        ent.CustomData[Constants.BRACE_ORIENT_DIR_KEY] = XcVector3.Zero.ToString();
      if (!ent.CustomData.ContainsKey(Constants.BRACE_MODE_KEY))
      {
        ent.CustomData.Add(Constants.BRACE_MODE_KEY, "0");
        ent.CustomData[Constants.BRACE_MODE_KEY] = "";
      }
    }

    /// <summary>
    /// Returns null when no document is active. An entity that is already a brace only has its
    /// brace data reassigned and is returned without touching CurrentBraces. Otherwise a new brace
    /// is made a child of the entity, given brace data and set as the only item in a new
    /// CurrentBraces list.
    /// </summary>
    public XcEntity GetCreateBrace(XcEntity ent)
    {
      var doc = MainVM.ActiveDoc;

      if (doc == null)
      {
        return null;
      }

      if (ent.ImgSource == Constants.IMG_BRACE)
      {
        AssignBraceCustomData(ent);
        return ent;
      }

      XcEntity brace = new XcEntity(doc);
      brace.ImgSource = Constants.IMG_BRACE;
      brace.TreeName = Constants.IMG_BRACE;
      ent.AddMoveChild(brace);
      AssignBraceCustomData(brace);

      CurrentBraces = new List<XcEntity>() { brace };

      return brace;
    }

    /// <summary>
    /// Same flow as GetCreateBrace, but a strap only receives the shared defaults from
    /// CheckFixObjectData.
    /// </summary>
    public XcEntity GetCreateStrap(XcEntity ent)
    {
      var doc = MainVM.ActiveDoc;

      if (doc == null)
      {
        return null;
      }

      if (ent.ImgSource == Constants.IMG_BRACE_STRAP)
      {
        CheckFixObjectData(ent);
        return ent;
      }

      XcEntity strap = new XcEntity(doc);
      strap.ImgSource = Constants.IMG_BRACE_STRAP;
      strap.TreeName = Constants.BRACE_STRAP_NAME;
      ent.AddMoveChild(strap);
      CheckFixObjectData(strap);

      CurrentBraces = new List<XcEntity>() { strap };

      return strap;
    }

    /// <summary>
    /// Same flow as GetCreateBrace, using the soldier image and the second angle data set.
    /// </summary>
    public XcEntity GetCreateSoldier(XcEntity ent)
    {
      var doc = MainVM.ActiveDoc;

      if (doc == null)
      {
        return null;
      }

      if (ent.ImgSource == Constants.IMG_BRACE_SOLDIER)
      {
        AssignAngle2CustomData(ent);
        return ent;
      }

      XcEntity soldier = new XcEntity(doc);
      soldier.ImgSource = Constants.IMG_BRACE_SOLDIER;
      soldier.TreeName = Constants.BRACE_SOLDIER_NAME;
      ent.AddMoveChild(soldier);
      AssignAngle2CustomData(soldier);

      CurrentBraces = new List<XcEntity>() { soldier };

      return soldier;
    }

    /// <summary>
    /// Same flow as GetCreateBrace, using the angle image and the angle data set.
    /// </summary>
    public XcEntity GetCreateAngle(XcEntity ent)
    {
      var doc = MainVM.ActiveDoc;
      if (doc == null)
      {
        return null;
      }

      if (ent.ImgSource == Constants.IMG_BRACE_ANGLE)
      {
        AssignAngleCustomData(ent);
        return ent;
      }

      XcEntity angle = new XcEntity(doc);
      angle.ImgSource = Constants.IMG_BRACE_ANGLE;
      angle.TreeName = Constants.BRACE_ANGLE_NAME;
      ent.AddMoveChild(angle);
      AssignAngleCustomData(angle);

      CurrentBraces = new List<XcEntity>() { angle };

      return angle;
    }

    /// <summary>
    /// The new tree item is made through a command that is executed and then recorded, so creating
    /// the annotation can be undone.
    /// </summary>
    public XcEntity CreateAnnotation(bool SpotElevation)
    {
      var doc = MainVM.ActiveDoc;

      NewTreeItemCommand cmd = new NewTreeItemCommand(doc.ActiveTree, doc);
      cmd.Execute();
      doc.InsertUndoCommand(cmd);
      XcEntity annotationTreeNode = cmd.TreeItem;
      // A spot elevation differs from a plain annotation only in its tree name and in the dot
      // outline set below.
      annotationTreeNode.TreeName = SpotElevation ? Constants.SPOT_ELEVATION : Constants.IMG_ANNOTATION;
      annotationTreeNode.IsTreeNameReadOnly = false;
      annotationTreeNode.ImgSource = Constants.IMG_ANNOTATION;

      XcAnnotation annoGeom = new XcAnnotation();
      GraphicsOptionsManager.SetGraphicsOptions(MainVM.ActiveDoc, annoGeom, MainVM.Settings);

      annoGeom.TopText = "";
      if(SpotElevation)
      {
        annoGeom.AnnotationOutlineType = eAnnotationOutlineType.Dot;
      }
      annoGeom.HasLeader = true;

      annotationTreeNode.Geometry = annoGeom;
      // The geometry is attached both to the tree node and to the annotation layer.
      MainVM.AnnotationManager.AnnotationLayer.Geometry.Add(annoGeom);

      //Append list so we can create the new annotation
      CurrentBraces.Clear();
      CurrentBraces.Add(annotationTreeNode);

      return annotationTreeNode;
    }

    /// <summary>
    /// Works on the document's selected entity and needs an active tree of discipline style;
    /// otherwise a warning is shown and null is returned.
    /// </summary>
    public XcEntity GetCreateBraceBeam()
    {
      var doc = MainVM.ActiveDoc;
      var tree = doc?.ActiveTree;

      if (doc == null || tree == null || doc.ActiveTree.Style != eTreeStyle.Discipline)
      {
        MainVM.DisplayMessage(Constants.BRACE_BRACE_BEAM_PLR_WARNING);
        return null;
      }

      XcEntity ent = null;

      if (doc.SelectedEntity != null)
      {
        ent = doc.SelectedEntity;
      }
      else
      {
        // With nothing selected, null is returned without any message.
        return null;
      }

      // A selected brace beam only has its section data reassigned and is returned as is.
      if (ent != null && ent.ImgSource == Constants.IMG_BRACE_BEAM)
      {
        AssignISecCustomData(ent);
        return ent;
      }

      //Error to not select a visible item
      if (ent.IsVisibleInTree == false)
      {
        MainVM.DisplayMessage(Constants.BRACE_BRACE_BEAM_SELECT_VISIBLE_PLR_WARNING);
        return null;
      }

      XcEntity braceBeam = new XcEntity(doc);
      braceBeam.ImgSource = Constants.IMG_BRACE_BEAM;
      braceBeam.TreeName = Constants.BRACE_BRACE_BEAM_NAME;
      ent.AddMoveChild(braceBeam);
      AssignISecCustomData(braceBeam);

      CurrentBraces.Clear();
      CurrentBraces.Add(braceBeam);

      return braceBeam;
    }

    /// <summary>
    /// Returns each coplanar group of the model's simple faces as clones with each face's Transform
    /// applied to the clone. The model's own faces stay unchanged. A null entity or non-model
    /// geometry yields an empty list.
    /// </summary>
    public List<List<XcFace>> GetCoplanarFaces(XcEntity ent)
    {
      var model = ent?.Geometry as XcModel;
      List<List<XcFace>> coplanarFaces = new List<List<XcFace>>();
      if (model == null)
      {
        return coplanarFaces;
      }

      List<List<XcFace>> coplanarSimpleFaces = GeomUtils.GetCoplanarFaces(model.GetSimpleFaces());
      foreach (List<XcFace> coplanarSimpleFace in coplanarSimpleFaces)
      {
        List<XcFace> currrentFaceList = new List<XcFace>();
        foreach (XcFace simpleFace in coplanarSimpleFace)
        {
          XcFace newFace = simpleFace.Clone();
          newFace.TransformBy(simpleFace.Transform);
          currrentFaceList.Add(newFace);
        }

        coplanarFaces.Add(currrentFaceList);
      }

      return coplanarFaces;
    }

    /// <summary>
    /// Regenerates geometry for every item that passes IsBrace and has a parent; any other item is
    /// skipped. The concreteInfos dictionary is shared by all update calls in one run.
    /// </summary>
    public void CreateBraceModels(IEnumerable<XcEntity> braces)
    {
      // Cleared first so the dialog at the end lists only failures from this run.
      FailedBraces.Clear();

      //To find base time to create model
      Stopwatch sw = new Stopwatch();
      sw.Start();

      ConcurrentDictionary<Guid, List<List<XcFace>>> faceDict = new ConcurrentDictionary<Guid, List<List<XcFace>>>();
      ConcurrentDictionary<Guid, ConcreteInfo> concreteInfos = new ConcurrentDictionary<Guid, ConcreteInfo>();

      foreach (XcEntity brace in braces)
      {
        if (!IsBrace(brace))
        {
          continue;
        }

        if (brace.Parent == null)
        {
          continue;
        }

        // A brace that has any minimum pullback key skips face computation and is passed null
        // faces.
        bool usesManualPullback = brace.CustomData.ContainsKey(Constants.BRACE_MIN_PULLBACK_DIST_KEY_BRACE) ||
          brace.CustomData.ContainsKey(Constants.BRACE_MIN_PULLBACK_DIST_KEY_SOLDIER) ||
          brace.CustomData.ContainsKey(Constants.BRACE_MIN_PULLBACK_DIST_KEY_ANGLE) ||
          brace.CustomData.ContainsKey(Constants.BRACE_MIN_PULLBACK_DIST_KEY_STRAP);

        XcEntity parent = brace.Parent;
        List<List<XcFace>> faces = null;
        if (!usesManualPullback)
        {
          // Faces are cached by parent Guid for this call, so three braces under one parent
          // compute coplanar faces once.
          if (faceDict.ContainsKey(parent.Guid))
          {
            faces = faceDict[parent.Guid];
          }
          else
          {
            faceDict[parent.Guid] = GetCoplanarFaces(parent);
            faces = faceDict[parent.Guid];
          }
        }

        //Regenerate brace geometry starting with faces
        if (brace.ImgSource == Constants.IMG_BRACE)
        {
          UpdateBraceGeometry(brace, faces, concreteInfos);
        }
        else if (brace.ImgSource == Constants.IMG_BRACE_SOLDIER)
        {
          UpdateSoldierGeometry(brace, faces, concreteInfos);
        }
        else if (brace.ImgSource == Constants.IMG_BRACE_ANGLE)
        {
          UpdateAngleGeometry(brace, faces, concreteInfos);
        }
        else if (brace.ImgSource == Constants.IMG_BRACE_STRAP)
        {
          UpdateStrapGeometry(brace, faces, concreteInfos);
        }
        else if (brace.ImgSource == Constants.IMG_BRACE_BEAM)
        {
          // Brace beams are rebuilt without faces or concrete info.
          UpdateBraceBeamGeometry(brace);
        }

        // Graphics options are applied after the rebuild, and only when the document, the new
        // geometry and the settings are all present.
        if (MainVM.ActiveDoc != null && brace.Geometry != null && MainVM.Settings != null)
        {
          GraphicsOptionsManager.SetGraphicsOptions(MainVM.ActiveDoc, brace.Geometry, MainVM.Settings);
        }
      }
      sw.Stop();

      if (FailedBraces.Count > 0)
      {
        ListWindow win = new ListWindow();
        win.Header = Constants.INTERFERING_BRACE_WARNING;
        win.Title = Constants.FAILED_BRACE_TITLE;
        win.Items = FailedBraces;
        // The dialog is set up either way but is shown only outside unit testing, so tests do not
        // block on a modal window.
        if (!MainVM.IsUnitTesting)
        {
          win.ShowDialog();
        }
      }
    }
  }
}
