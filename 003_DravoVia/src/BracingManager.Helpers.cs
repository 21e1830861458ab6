/*
 * Helpers for the brace editor. The first group fills in missing brace offset data and sets or
 * clears the two connector slots: slot 0 is "remove after" and slot 1 is "add after". Each slot
 * write uses the active document's selected entity and is applied to every brace-like entity in
 * CurrentBraces, with InitializeConnector called on its LinkedEntities first. GetBraceFaces finds
 * the coplanar face group of a brace's parent that matches a centre and normal stored in the
 * brace's CustomData. The measuring helpers then take extents, length, width and height from such
 * face lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using System.Runtime.Caching;
using netDxf.Tables;

namespace DravoVia
{
    public partial class BracingManager : ViewModelBase
    {
        /// <summary>
        /// Only keys that are absent get a value, so existing justification and offset data are
        /// never overwritten. Vector offsets are stored as the string form of XcVector3.Zero, and
        /// scalar offsets as the text "0f".
        /// </summary>
        private void SetDefaultCustomData(XcEntity brace)
        {
            if (!brace.CustomData.ContainsKey(D.JustifyX)) brace.CustomData[D.JustifyX] = D.Left;
            if (!brace.CustomData.ContainsKey(D.JustifyZ)) brace.CustomData[D.JustifyZ] = D.Bottom;
            if (!brace.CustomData.ContainsKey(D.OffsetX)) brace.CustomData[D.OffsetX] = XcVector3.Zero.ToString();
            if (!brace.CustomData.ContainsKey(D.OffsetZ)) brace.CustomData[D.OffsetZ] = XcVector3.Zero.ToString();
            if (!brace.CustomData.ContainsKey(D.OffsetTLX)) brace.CustomData[D.OffsetTLX] = "0f";
            if (!brace.CustomData.ContainsKey(D.OffsetTLZ)) brace.CustomData[D.OffsetTLZ] = "0f";
            if (!brace.CustomData.ContainsKey(D.OffsetTLPosition)) brace.CustomData[D.OffsetTLPosition] = XcVector3.Zero.ToString();
            if (!brace.CustomData.ContainsKey(D.OffsetTRPosition)) brace.CustomData[D.OffsetTRPosition] = XcVector3.Zero.ToString();
            if (!brace.CustomData.ContainsKey(D.OffsetTRX)) brace.CustomData[D.OffsetTRX] = "0f";
            if (!brace.CustomData.ContainsKey(D.OffsetTRZ)) brace.CustomData[D.OffsetTRZ] = "0f";
            if (!brace.CustomData.ContainsKey(D.OffsetBRX)) brace.CustomData[D.OffsetBRX] = "0f";

            InitializeConnector(brace.LinkedEntities);
        }

        /// <summary>
        /// Returns without change if there is no active document or no selection. It also returns
        /// if the selection is braceEnt itself or has the ImgBrace image source. Otherwise the
        /// selection goes into slot 0 of every brace in CurrentBraces for which IsBrace holds, not
        /// only into braceEnt.
        /// </summary>
        public void Add_RemoveAfterItem(XcEntity braceEnt)
        {
            var curDoc = MainVM.ActiveDoc;
            if (curDoc == null) return;

            XcEntity selectedEnt = curDoc.SelectedEntity;
            if (selectedEnt == null) return;

            if (selectedEnt == braceEnt || selectedEnt.ImgSource == D.ImgBrace) return;

            foreach (var brace in CurrentBraces)
            {
                if (IsBrace(brace))
                {
                    InitializeConnector(brace.LinkedEntities);

                    // Remove after
                    brace.LinkedEntities[0] = selectedEnt;
                }
            }
        }

        /// <summary>
        /// Nulls slot 0 on every brace-like entity in CurrentBraces, calling InitializeConnector on
        /// each one first.
        /// </summary>
        public void Clear_RemoveAfterItem()
        {
            foreach (var brace in CurrentBraces)
            {
                if (IsBrace(brace))
                {
                    InitializeConnector(brace.LinkedEntities);

                    // Remove after
                    brace.LinkedEntities[0] = null;
                }
            }
        }

        /// <summary>
        /// Mirrors Add_RemoveAfterItem but writes slot 1. Here the selection is rejected when its
        /// image source is ImgBraceItem rather than ImgBrace.
        /// </summary>
        public void Add_AddAfterItem(XcEntity braceEnt)
        {
            var curDoc = MainVM.ActiveDoc;
            if (curDoc == null) return;

            XcEntity selectedEnt = curDoc.SelectedEntity;
            if (selectedEnt == null) return;

            if (selectedEnt == braceEnt || selectedEnt.ImgSource == D.ImgBraceItem) return;

            foreach (var brace in CurrentBraces)
            {
                if (IsBrace(brace))
                {
                    InitializeConnector(brace.LinkedEntities);

                    // Add after
                    brace.LinkedEntities[1] = selectedEnt;
                }
            }
        }

        public void Clear_AddAfterItem()
        {
            foreach (var brace in CurrentBraces)
            {
                if (IsBrace(brace))
                {
                    InitializeConnector(brace.LinkedEntities);

                    // Add after
                    brace.LinkedEntities[1] = null;
                }
            }
        }

        /// <summary>
        /// Brace kinds are told apart only by ImgSource. This returns true for any of five
        /// brace-related image sources: group, item, brace, brace connector and connectors. The
        /// entity itself must not be null.
        /// </summary>
        public static bool IsBrace(XcEntity ent)
        {
            return ent.ImgSource == D.ImgBraceGroup || ent.ImgSource == D.ImgBraceItem || ent.ImgSource == D.ImgBrace || ent.ImgSource == D.ImgBraceConnector || ent.ImgSource == D.ImgConnectors;
        }

        /// <summary>
        /// Returns null if there is no document, the parent has no geometry or is not concrete, or
        /// either CustomData key is missing. Otherwise it returns the first coplanar group holding
        /// a face that meets both tests. Its facing direction must equal the stored normal at
        /// VectorEquals' default tolerance. Its centre must lie within faceCenterTolerance of the
        /// stored centre.
        /// </summary>
        public List<XcFace> GetBraceFaces(XcEntity braceEnt, string faceCenterKey, string faceNormalKey, float faceCenterTolerance = 0.001f)
        {
            if (MainVM.ActiveDoc == null) return null;

            var parent = braceEnt.Parent;

            if (parent?.Geometry == null || !XcUtils.IsConcreteEntity(parent)) return null;

            XcModel model = parent.Geometry as XcModel;

            XcVector3 faceCenter;
            if (braceEnt.CustomData.ContainsKey(faceCenterKey)) faceCenter = GeomUtils.StringToVector(braceEnt.CustomData[faceCenterKey]);
            else return null;
            

            XcVector3 faceNormal;
            if (braceEnt.CustomData.ContainsKey(faceNormalKey)) faceNormal = GeomUtils.StringToVector(braceEnt.CustomData[faceNormalKey]);
            else return null;

            // Make sure the simple faces are computed and cached
            model.GetSimpleFaces(true);

            // Each element of coplanars is a whole list of faces, and that list is what gets
            // returned on a match.
            var coplanars = GetCoplanarFaces(parent);
            foreach(var coplanar in coplanars)
            {
                foreach(var face in coplanar)
                {
                    if(GeomUtils.VectorEquals(face.GetFacingDirection(), faceNormal) && GeomUtils.VectorEquals(face.GetCenterPoint(), faceCenter, faceCenterTolerance))
                    {
                        return coplanar;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Combines the extents of every face into one box. An empty list yields a freshly
        /// constructed XcExtents.
        /// </summary>
        private XcExtents GetFacesExtents(List<XcFace> faces)
        {
            XcExtents extents = new XcExtents();
            foreach (var face in faces) extents.AddExtents(face.GetExtents());
            return extents;
        }

        /// <summary>
        /// The result is the centre of the combined bounding box, not an average of the face
        /// centres.
        /// </summary>
        private XcVector3 GetFaceCenter(List<XcFace> faces, XcModel model)
        {
            XcExtents extents = GetFacesExtents(faces);
            return extents.GetCenterPoint();
        }

        /// <summary>
        /// Aligns clones rather than the passed faces, then reports the X size of their combined
        /// extents.
        /// </summary>
        private float GetFacesLength(List<XcFace> a, XcModel model)
        {
            List<XcFace> faces = new List<XcFace>();
            foreach (var face in a) faces.Add(face.Clone());
            foreach (var face in faces) face.AxisAlignFace(model);
            return GetFacesExtents(faces).LengthX;
        }

        // Called it Width but it is actually the largest distance spanned by a face length-wise
        public float GetFacesWidth(List<XcFace> faces)
        {
            List<XcVector3> vectors = new List<XcVector3>();
            foreach (var face in faces) vectors.AddRange(face.GetVerticies());

            // The first pass finds the smallest absolute Z difference between any two distinct
            // vertices. This is 0 whenever two vertices share a height.
            float min = float.MaxValue;
            foreach (var c1 in vectors) foreach (var c2 in vectors) if (!GeomUtils.VectorEquals(c1, c2)) min = Math.Min(min, Math.Abs((c1 - c2).Z));

            // The second pass keeps the longest 3D distance among pairs whose Z gap equals that
            // minimum. For example, vertices (0,0,0), (4,0,0), (0,0,2) and (4,0,2) give a minimum
            // of 0, and the same-height pairs are 4 apart, so the result is 4. With fewer than two
            // distinct vertices no pair qualifies and the result is 0.
            float max = 0;
            foreach (var c1 in vectors)
            {
                foreach (var c2 in vectors)
                {
                    XcVector3 diff = c1 - c2;
                    if (!GeomUtils.VectorEquals(c1, c2) && GeomUtils.FloatEquals(min, Math.Abs(diff.Z)))
                    {
                        max = Math.Max(max, diff.Length);
                    }
                }
            }

            return max;
        }

        //The height of the faces list.
        public float GetFacesHeight(List<XcFace> faces)
        {
            // The vertical span runs from the lowest to the highest vertex Z. With no vertices the
            // subtraction float.MinValue minus float.MaxValue overflows to negative infinity.
            float z_max = float.MinValue;
            float z_min = float.MaxValue;
            foreach (var face in faces)
            {
                foreach (var vector in face.GetVerticies())
                {
                    if (vector.Z > z_max) z_max = vector.Z;
                    if (vector.Z < z_min) z_min = vector.Z;
                }
            }
            return z_max - z_min;
        }

        /// <summary>
        /// Does nothing without an active document or when the group is null. Otherwise it takes
        /// the group out of the geometry layer's collection.
        /// </summary>
        public void ClearGeometry(XcGeometryGroup entityGroup)
        {
            if (MainVM.ActiveDoc == null) return;

            if (entityGroup != null)
            {
                MainVM.GetGeometryLayer().Geometry.Remove(entityGroup);
                entityGroup = null;
            }
        }

        /// <summary>
        /// Does the same as the group overload, but for a model.
        /// </summary>
        public void ClearGeometry(XcModel model)
        {
            if (MainVM.ActiveDoc == null) return;

            if (model != null)
            {
                MainVM.GetGeometryLayer().Geometry.Remove(model);
                model = null;
            }
        }

        /// <summary>
        /// Entities without geometry are skipped.
        /// </summary>
        public void SetHitTestable(List<XcEntity> ents, bool hitTestable)
        {
            foreach (var ent in ents)
            {
                if(ent.Geometry != null) ent.Geometry.HitTestable = hitTestable;
            }
        }

        /// <summary>
        /// Exactly zero counts as invalid alongside NaN, while infinities pass.
        /// </summary>
        private bool IsInvalid(float a)
        {
            if (float.IsNaN(a) || a == 0) return true;
            return false;
        }

        /// <summary>
        /// A vector is invalid if it is NaN or equals the zero vector at VectorEquals' default
        /// tolerance.
        /// </summary>
        private bool IsInvalid(XcVector3 v)
        {
            if(GeomUtils.IsVectorNaN(v) || GeomUtils.VectorEquals(XcVector3.Zero, v)) return true;
            return false;
        }

        private void ToggleShowBraces()
        {
            ShowBraces = !ShowBraces;
        }
    }
}
