/*
 * Clones each face list of a concrete element, transforms every clone by the element's Transform
 * and appends the clones to the caller's lists. End faces are gathered into local lists and reach
 * the caller only through a swap. For each of the two face sets, the last side face's
 * facing-direction |Z| is compared with that of the largest end face. If the side face points more
 * along Z, the end faces replace the side faces. Before that, the top faces may also be replaced
 * by the old side faces.
 */
using netDxf.Entities;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public partial class BracingManager : ViewModelBase
    {
        /// <summary>
        /// Results are appended; the lists are only cleared when a swap below replaces their
        /// contents.
        /// </summary>
        private void CollectTransformedFaces(
        ConcreteInfo concrete,
        List<XcFace> topFaces_1,
        List<XcFace> topFaces_2,
        List<XcFace> sideFaces_1,
        List<XcFace> sideFaces_2)

        {
            foreach (var face in concrete.TopFaces1)
            {
                var c = face.Clone();
                c.TransformBy(concrete.Transform);
                topFaces_1.Add(c);
            }

            foreach (var face in concrete.TopFaces2)
            {
                var c = face.Clone();
                c.TransformBy(concrete.Transform);
                topFaces_2.Add(c);
            }

            foreach (var face in concrete.SideFaces1)
            {
                var c = face.Clone();
                c.TransformBy(concrete.Transform);
                sideFaces_1.Add(c);
            }

            foreach (var face in concrete.SideFaces2)
            {
                var c = face.Clone();
                c.TransformBy(concrete.Transform);
                sideFaces_2.Add(c);
            }
            // These lists stay local, so end faces reach the caller only by replacing side faces.
            var sideEndFaces_1 = new List<XcFace>();
            var sideEndFaces_2 = new List<XcFace>();

            foreach (var face in concrete.EndFaces1)
            {
                var c = face.Clone();
                c.TransformBy(concrete.Transform);
                sideEndFaces_1.Add(c);
            }

            foreach (var face in concrete.EndFaces2)
            {
                var c = face.Clone();
                c.TransformBy(concrete.Transform);
                sideEndFaces_2.Add(c);
            }

            // For example, if the last side face has Z 0.9 and the largest end face 0.1, the side
            // faces point more up than the ends, so the end faces take over as the side faces.
            if (sideEndFaces_1.Count > 0 && sideFaces_1.Count > 0 && Math.Abs(sideFaces_1.Last().GetFacingDirection(false).Z) > Math.Abs(DimensionPoints.GetLargestFace(sideEndFaces_1).GetFacingDirection(false).Z))
            {
                // topFaces_1 must hold at least one face here, or Last throws. This check runs
                // before sideFaces_1 is refilled, so it still compares against the original
                // sides.
                if (Math.Abs(topFaces_1.Last().GetFacingDirection(false).Z) > Math.Abs(sideFaces_1.Last().GetFacingDirection(false).Z))
                {
                    // The old side faces become the top faces only when the last top face points
                    // further along Z than they do.
                    topFaces_1.Clear();
                    topFaces_1.AddRange(sideFaces_1);
                }
                //Swap end faces with side faces

                sideFaces_1.Clear();
                sideFaces_1.AddRange(sideEndFaces_1);
            }
            // Same test and swap for the second set; topFaces_2 must then be non-empty.
            if (sideEndFaces_2.Count > 0 && sideFaces_2.Count > 0 && Math.Abs(sideFaces_2.Last().GetFacingDirection(false).Z) > Math.Abs(DimensionPoints.GetLargestFace(sideEndFaces_2).GetFacingDirection(false).Z))
            {
                if (Math.Abs(topFaces_2.Last().GetFacingDirection(false).Z) > Math.Abs(sideFaces_2.Last().GetFacingDirection(false).Z))
                {
                    topFaces_2.Clear();
                    topFaces_2.AddRange(sideFaces_2);
                }
                sideFaces_2.Clear();
                sideFaces_2.AddRange(sideEndFaces_2);
            }

        }
    }
}
