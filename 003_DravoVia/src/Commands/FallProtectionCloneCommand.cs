/*
 * Re-places the fall-protection items under a step onto matching edges of the concrete model.
 * Execute groups the step's fall-protection children by their rounded stored parameters and uses
 * the first item of each group as a template. For each template it searches the concrete edges for
 * pairs that reproduce the template's geometry, and creates one item per pair through the view
 * model's fall-protection manager. The original children are kept in _oldItems, so UnExecute can
 * remove the current items and put the originals back.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia.Commands
{
	public class FallProtectionCloneCommand : XcCommand
	{
		private MainWindowViewModel _mainVM;
		private XcEntity _stepEntity;
		/// <summary>
		/// Fall-protection children found under the step during Execute, which UnExecute re-adds.
		/// Because this is a set, each entity is kept once even if Execute runs again.
		/// </summary>
		private HashSet<XcEntity> _oldItems = new HashSet<XcEntity>();
	
		public FallProtectionCloneCommand(XcEntity step, MainWindowViewModel mainVM)
		{
			_name = Xc.StepDetectionCommandName;
			_mainVM = mainVM;
			_stepEntity = step;
		}

		public override void Execute()
		{
			XcDoc doc = _mainVM.ActiveDoc;
			if (_stepEntity == null || doc == null)
				return;

			// Without a concrete entity there are no edges to match, so the command returns with
			// no change and no message.
			XcEntity concreteEntity = XcUtils.GetPAConcreteEntity(doc.ActiveTree.Items);
			if (concreteEntity == null)
				return;

			doc.DeselectAll();

			List<XcLine> concreteLines = new List<XcLine>();
			XcModel concreteModel = concreteEntity.Geometry as XcModel;
			if (concreteModel != null)
			{
				// The concrete model's edges are the candidate lines. If the geometry is not an
				// XcModel, the list stays empty, nothing matches, and the failure message is
				// shown.
				concreteLines.AddRange(concreteModel.GetSimpleEdges(true));
			}

			// Items whose stored values agree after rounding share a key, so each group yields one
			// template. For example, offset1 values of "12.3" and "11.8" both round to 12, and if
			// every other value is equal, the two items fall into one group.
			Dictionary<string, List<XcEntity>> samePointEntityDict = new Dictionary<string, List<XcEntity>>();
			foreach (XcEntity entity in _stepEntity.Children.Where(e => e.ImgSource == Xc.FallProtectionEntityName))
			{
				_oldItems.Add(entity);

				XcVector3 vd1 = GeomUtils.StringToVector(entity.CustomData[XcStepDetection.VecDir1Key]);
				XcVector3 vd2 = GeomUtils.StringToVector(entity.CustomData[XcStepDetection.VecDir2Key]);
				XcVector3 vp1 = GeomUtils.StringToVector(entity.CustomData[XcStepDetection.VecPt1Key]);
				XcVector3 vp2 = GeomUtils.StringToVector(entity.CustomData[XcStepDetection.VecPt2Key]);
				// These values are rounded to whole numbers only to build the key. The matching
				// below re-reads the unrounded strings.
				float offset1 = (float)Math.Round(float.Parse(entity.CustomData[XcStepDetection.Offset1Key]));
				float offset2 = (float)Math.Round(float.Parse(entity.CustomData[XcStepDetection.Offset2Key]));
				float length1 = (float)Math.Round(float.Parse(entity.CustomData[XcStepDetection.Length1Key]));
				float vo1 = (float)Math.Round(float.Parse(entity.CustomData[XcStepDetection.Vector1OffsetKey]));
				float vo2 = (float)Math.Round(float.Parse(entity.CustomData[XcStepDetection.Vector2OffsetKey]));
				float plDist = (float)Math.Round(float.Parse(entity.CustomData[XcStepDetection.PlatformDistance]));
				int rounding = 5;
				vd1 = new XcVector3((float)Math.Round(vd1.X), (float)Math.Round(vd1.Y, rounding), (float)Math.Round(vd1.Z, rounding));
				vd2 = new XcVector3((float)Math.Round(vd2.X), (float)Math.Round(vd2.Y, rounding), (float)Math.Round(vd2.Z, rounding));
				vp1 = new XcVector3((float)Math.Round(vp1.X), (float)Math.Round(vp1.Y, rounding), (float)Math.Round(vp1.Z, rounding));
				vp2 = new XcVector3((float)Math.Round(vp2.X), (float)Math.Round(vp2.Y, rounding), (float)Math.Round(vp2.Z, rounding));
				string spKey = "" + entity.ImgSource + "|"
					+ vd1.ToString() + vd2.ToString() + vp1.ToString() + vp2.ToString()
					+ offset1 + offset2 + length1 + vo1 + vo2 + plDist;
				if (samePointEntityDict.ContainsKey(spKey))
				{
					samePointEntityDict[spKey].Add(entity);
				}
				else
				{
					samePointEntityDict[spKey] = new List<XcEntity> { entity };
				}
			}

			XcLayer layer = _mainVM.GetGeometryLayer();
			bool moved = false;
			// Pass 0 creates items and adds their edges to the candidates. Pass 1 runs only if
			// pass 0 created something: it first deletes every fall-protection child of the step,
			// then matches again without adding new edges.
			for (int z = 0; z < 2; z++)
			{
				bool deleting = z > 0;
				if (deleting)
				{
					if (!moved)
						break;

					DeleteStepItems(layer);
				}

				foreach (List<XcEntity> sameEntities in samePointEntityDict.Values)
				{
					// A group is only created together with its first entity, so the first entry
					// always exists and serves as the template.
					XcEntity entity = sameEntities.FirstOrDefault();
					XcVector3 startPoint = GeomUtils.InchesToMeters(GeomUtils.StringToVector(entity.CustomData[XcStepDetection.StartPointKey]));
					XcVector3 endPoint = GeomUtils.InchesToMeters(GeomUtils.StringToVector(entity.CustomData[XcStepDetection.EndPointKey]));
					XcVector3 vecDir1 = GeomUtils.StringToVector(entity.CustomData[XcStepDetection.VecDir1Key]);
					XcVector3 vecDir2 = GeomUtils.StringToVector(entity.CustomData[XcStepDetection.VecDir2Key]);
					XcVector3 vector1 = GeomUtils.StringToVector(entity.CustomData[XcStepDetection.VecPt1Key]);
					XcVector3 vector2 = GeomUtils.StringToVector(entity.CustomData[XcStepDetection.VecPt2Key]);
					// Points and offsets are converted from inches to meters, while vo1 and vo2
					// are compared with edge lengths as stored.
					float offset1 = GeomUtils.InchesToMeters(float.Parse(entity.CustomData[XcStepDetection.Offset1Key]));
					float offset2 = GeomUtils.InchesToMeters(float.Parse(entity.CustomData[XcStepDetection.Offset2Key]));
					// This is the template's spacing between its two offset points, and a
					// candidate pair must reproduce it.
					float distance = GeomUtils.Distance(startPoint + (vecDir1 * offset1), endPoint + (vecDir2 * offset2));
					float vo1 = float.Parse(entity.CustomData[XcStepDetection.Vector1OffsetKey]);
					float vo2 = float.Parse(entity.CustomData[XcStepDetection.Vector2OffsetKey]);
					float plDist = GeomUtils.InchesToMeters(float.Parse(entity.CustomData[XcStepDetection.PlatformDistance]));

					// tc1 and tc2 collect the matched first and second edges. An edge already in
					// either set is skipped, so it is not used twice for this template.
					HashSet<XcLine> tc1 = new HashSet<XcLine>();
					HashSet<XcLine> tc2 = new HashSet<XcLine>();

					foreach (XcLine edge1 in concreteLines)
					{
						if (tc1.Contains(edge1) || tc2.Contains(edge1))
							continue;

						XcVector3 col1 = GeomUtils.GetAbsLine(edge1).StartPoint;
						XcVector3 wnd1 = GeomUtils.GetAbsLine(edge1).Direction;

						// The edge's start point is moved along its absolute direction by offset1,
						// and the height of the result must equal the template start height.
						XcVector3 p1 = col1 + (wnd1 * offset1);
						float length1b = edge1.GetLength();

						// check edge1
						if (GeomUtils.FloatEquals(p1.Z, startPoint.Z) &&
							GeomUtils.FloatEquals(length1b, vo1) &&
							GeomUtils.VectorEquals(edge1.Direction, vector1) &&
							GeomUtils.VectorEquals(wnd1, vecDir1)
							)
						{
							foreach (XcLine edge2 in concreteLines)
							{
								if (edge1 == edge2 ||
									tc1.Contains(edge2) ||
									tc2.Contains(edge2))
									continue;

								XcVector3 col2 = GeomUtils.GetAbsLine(edge2).StartPoint;
								XcVector3 wnd2 = GeomUtils.GetAbsLine(edge2).Direction;

								XcVector3 p2 = col2 + (wnd2 * offset2);

								// check edge2
								if (
									GeomUtils.FloatEquals(edge2.GetLength(), vo2) &&
									GeomUtils.VectorEquals(edge2.Direction, vector2) &&
									GeomUtils.VectorEquals(wnd2, vecDir2) &&
									GeomUtils.FloatEquals(GeomUtils.Distance(p1, p2), distance)
									)
								{
									// edge1 is stored once even when several edge2 lines match it,
									// while each matching edge2 is added. The pairing below runs
									// only when the two counts agree.
									tc1.Add(edge1);
									tc2.Add(edge2);
								}
							}
						}
					}

					// Lines are paired by position in the two sets. When the counts differ, this
					// template produces no items.
					if (tc1.Count == tc2.Count)
					{
						for (int i = 0; i < tc1.Count; i++)
						{
							XcLine line1 = tc1.ElementAt(i);
							XcLine line2 = tc2.ElementAt(i);

							XcVector3 startPoint1 = line1.StartPoint;
							XcVector3 startPoint2 = line2.StartPoint;
							// If any component of the template direction is negative, the line's
							// EndPoint is used instead; for example, vector1 (0,-1,0) selects
							// EndPoint.
							if (vector1.X < 0 || vector1.Y < 0 || vector1.Z < 0)
							{
								startPoint1 = line1.EndPoint;
							}
							if (vector2.X < 0 || vector2.Y < 0 || vector2.Z < 0)
							{
								startPoint2 = line2.EndPoint;
							}

							XcEntity fpEntity = _mainVM.FallProtectionManager.GetCreateFallProtection();
							// The template's data is copied first, and then the position entries
							// are overwritten, with points converted back to inches and the
							// matched lines' midpoints stored.
							fpEntity.CustomData.Clear();
							foreach (KeyValuePair<string, string> cd in entity.CustomData)
							{
								fpEntity.CustomData.Add(cd.Key, cd.Value);
							}
							fpEntity.CustomData[XcStepDetection.StartPointKey] = GeomUtils.MetersToInches(startPoint1).ToString();
							fpEntity.CustomData[XcStepDetection.EndPointKey] = GeomUtils.MetersToInches(startPoint2).ToString();
							fpEntity.CustomData[XcStepDetection.RelPt1Key] = line1.GetMidPoint(false).ToString();
							fpEntity.CustomData[XcStepDetection.RelPt2Key] = line2.GetMidPoint(false).ToString();
							_mainVM.FallProtectionManager.UpdateFallProtectionGeometry(fpEntity);
							// This flag decides whether the second pass runs and whether the
							// failure message is shown.
							moved = true;

							if (!deleting)
							{
								XcModel model = fpEntity.Geometry as XcModel;
								if (model != null)
								{
									// In the first pass, the new item's edges join the candidates
									// so that later templates can match against them. They are
									// appended after the edge loops, so the loop over
									// concreteLines is not changed while it runs.
									concreteLines.AddRange(model.GetSimpleEdges(true));
								}
							}
						}
					}
				}
			}

			if (!moved)
			{
				_mainVM.DisplayMessage(Xc.StepDetectionMatchFailedMessage);
			}

			doc.SelectEntity(_stepEntity, false);
		}
	
		/// <summary>
		/// Removes the fall-protection children now under the step, then re-adds the recorded
		/// originals and rebuilds their geometry. Removing first keeps the new items and the
		/// originals from both remaining.
		/// </summary>
		public override void UnExecute()
		{
			XcDoc doc = _mainVM.ActiveDoc;
			if (_stepEntity == null || doc == null)
				return;

			doc.DeselectAll();

			XcLayer layer = _mainVM.GetGeometryLayer();
			DeleteStepItems(layer);

			foreach (XcEntity child in _oldItems)
			{
				_stepEntity.Children.Add(child);
				_mainVM.FallProtectionManager.UpdateFallProtectionGeometry(child);
			}

			doc.SelectEntity(_stepEntity, false);
		}

		private void DeleteStepItems(XcLayer layer)
		{
			if (_stepEntity == null)
				return;

			// The i-- after RemoveAt re-checks the element that shifted into slot i, which would
			// otherwise be skipped.
			for (int i = 0; i < _stepEntity.Children.Count; i++)
			{
				XcEntity entity = _stepEntity.Children[i];
				if (entity.ImgSource != Xc.FallProtectionEntityName)
					continue;
				if (entity.Geometry != null)
				{
					// The geometry is taken out of the layer and cleared before the entity is
					// detached, so the layer no longer holds it.
					layer.Geometry.Remove(entity.Geometry);
					entity.Geometry = null;
				}
				_stepEntity.Children.RemoveAt(i);
				i--;
			}
		}
	}
}
