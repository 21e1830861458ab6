/*
 * Imports a CSV survey of points, fits it to the active model's grid and draws it as points and
 * labels on a layer. OnStart checks for a north arrow, asks for a file, then ReadSurveyItems
 * parses each line into a SurveyItem and ShowSurveyGeometry matches the labeled grid-intersection
 * items to the model's grid-line intersections. CreateTransform builds a plan rotation and
 * translation from the first two matched pairs, and every survey item is moved by it and drawn.
 * Each failing step returns a message string, which OnStart shows before setting IsActive to
 * false.
 */
using Microsoft.Win32;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
	public class ImportSurveyTool : ToolBase
	{
		public ImportSurveyTool( MainWindowViewModel mainVM ) : base( mainVM,
			eLicenseTypes.Bridge, eDocType.StructuralModel, eTreeStyle.FileTree, "Import Survey", eCommandLocation.NewButton, eCyteRelRequirements.None ) { }

		protected override void OnStart()
		{
			// North tool needs to be active to get a way to define north direction
			if ( !NorthTool.DocHasArrow( _mainVM.ActiveDoc ) )
			{
				_mainVM.DisplayMessage( "You must run the North Tool before running the Import Survey tool." );
				IsActive = false;
				return;
			}
			// Record north direction
			XcVector3 northDir = NorthTool.GetNorthDirection( _mainVM.ActiveDoc );
			northDir.Normalize();

			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Comma separated values (*.csv)|*.csv";
			dialog.ShowReadOnly = true;
			// ShowDialog returns a nullable bool; only an explicit true means a file was chosen,
			// so both cancel and null end the tool here.
			bool? ok = dialog.ShowDialog();
			if ( ok != true )
			{
				IsActive = false;
				return;
			}

			// Read the file contents and store as survey items
			List<SurveyItem> surveyItems = new List<SurveyItem>();

			string err = ReadSurveyItems( dialog.FileName, surveyItems );
			if ( err != null )
			{
				_mainVM.DisplayMessage( err );
				IsActive = false;
				return;
			}
			// Use survey points to transform model
			err = ShowSurveyGeometry( surveyItems, northDir );
			if ( err != null )
			{
				_mainVM.DisplayMessage( err );
				IsActive = false;
				return;
			}
		}

		/// <summary>
		/// Parses every line of the file into items and returns null on success, or a message
		/// naming the zero-based index of the first bad line; items added before that line stay in
		/// the list. Each line needs at least four comma-separated fields (id, northing, easting,
		/// elevation), so a header row or a blank line fails the whole import.
		/// </summary>
		private string ReadSurveyItems( string path, List<SurveyItem> items )
		{
			string[] lines = File.ReadAllLines( path );
			for ( int i = 0; i < lines.Length; i++ )
			{
				string[] splits = lines[i].Split( ',' );
				if ( splits.Length < 4 )
				{
					return "Invalid line " + i.ToString() + ": not enough parameters.";
				}
				SurveyItem item = new SurveyItem();
				item.Id = splits[ 0 ];
				
				double northing;
				double easting;
				double elevation;
				try
				{
					// double.Parse uses the current culture, and a failure on any of the three
					// coordinates is reported as the same non-numerical error.
					northing = double.Parse( splits[ 1 ] );
					easting = double.Parse( splits[ 2 ] );
					elevation = double.Parse( splits[ 3 ] );
				}
				catch
				{
					return "Invalid line " + i.ToString() + ": non-numerical coordinate.";
				}
				item.Northing = northing;
				item.Easting = easting;
				item.Elevation = elevation;

				if ( splits.Length > 4 )
				{
					item.Description = splits[ 4 ];
					string upper = item.Description.ToUpper();
					// Descriptions starting with GRID and a space mark grid intersections, and the
					// label after it is split into a single-letter line and the rest. For example
					// GRID A12 gives GridLine1 A and GridLine2 12, while GRID 3B has no leading
					// letter, so the trailing B becomes GridLine1 and 3 becomes GridLine2.
					if ( upper.StartsWith("GRID ") )
					{
						item.IsGridIntersection = true;
						// Substring(4) keeps the space after GRID; Trim then removes it along with
						// any other padding.
						string intersection = upper.Substring( 4 );
						intersection = intersection.Trim();
						int last = intersection.Length - 1;
						if ( char.IsLetter( intersection[ 0 ] ) )
						{
							item.GridLine1 = intersection[ 0 ].ToString();
							item.GridLine2 = intersection.Substring( 1 );
						}
						else if ( char.IsLetter( intersection[ last ] ) )
						{
							item.GridLine1 = intersection[ last ].ToString();
							item.GridLine2 = intersection.Substring( 0, last );
						}
						else
						{
							return "Invalid line " + i.ToString() + ": grid intersection label not valid.";
						}
					}				
				}

				items.Add( item );
			}

			return null;
		}

		/// <summary>
		/// Returns null after adding the survey geometry to the layer. It returns a message instead
		/// when the model has no grid intersections, when fewer than two survey items are labeled,
		/// or when any labeled item has no matching model intersection.
		/// </summary>
		public string ShowSurveyGeometry( List<SurveyItem> surveyItems, XcVector3 northDir )
		{
			// Lookup grid lines from survey items in loaded model and produce transform to align 
			// survey points and model points.
			Dictionary<string, XcVector3> gridInts = _mainVM.GridManager.GetGridLineIntersections();

			if ( gridInts.Count == 0 )
			{
				return "Grid lines not found.";
			}

			// identify survey items with labels
			List<SurveyItem> gridIntSurveyItems = surveyItems.Where( x => x.IsGridIntersection ).ToList();
			if ( gridIntSurveyItems.Count < 2 )
			{
				return "Must contain at least 2 labeled grid intersections.";
			}

			// lookup these in gridInts, if we don't find them there then we can't proceed.
			List<XcVector3D>  modelGridInts =  LookupModelGridIntersections( gridIntSurveyItems, gridInts );
			if ( modelGridInts == null )
			{
				return "Fewer than 2 grid survey points match grid lines in model.";
			}
			// collect the survey points of the labeled grid intersections
			List<XcVector3D> surveyPts = GetSurveyPoints( gridIntSurveyItems );

			// calc transform
			XcMatrix4D transform = CreateTransform( modelGridInts, surveyPts  );

			// apply transform to all points
			XcLayer layer = GetLayer();

			// Every item is transformed, not only the grid ones, so unlabeled survey points are
			// placed in model space relative to the matched grid.
			foreach ( SurveyItem item in surveyItems )
			{
				XcVector3D pt = item.GetMetersPoint();

				//point
				pt = XcVector3D.TransformPosition( pt, transform );
				XcPoint ptE = new XcPoint();
				// The transform is computed in double precision, and the drawn position is
				// narrowed to float.
				XcVector3 loc = new XcVector3( (float) pt.X, (float) pt.Y, (float) pt.Z );
				ptE.Position = loc;
				
				if ( item.IsGridIntersection )
				{
					ptE.DrawColor = XcColor.LawnGreen;
					//add a label
					XcAnnotation a = new XcAnnotation();
					GraphicsOptionsManager.SetGraphicsOptions( _mainVM.ActiveDoc, a, _mainVM.Settings, false );
					a.DirectionRight = XcVector3.UnitX;
					a.DirectionDown = -XcVector3.UnitY;
					a.HasLeader = true;
					a.LeaderPosition = loc;
					// The label sits one unit up and to the right of the point, with its leader
					// drawn back to the point itself.
					a.Position = loc + XcVector3.UnitX + XcVector3.UnitY;
					a.TopText = item.Description;

					layer.Geometry.Add( a );
				}
				else
				{
					ptE.DrawColor = XcColor.Red;
				}

				layer.Geometry.Add( ptE );		
			}

			return null;
		}

		public List<XcVector3D> GetSurveyPoints( List<SurveyItem> surveyItems )
		{
			List<XcVector3D> pts = new List<XcVector3D>();

			foreach ( SurveyItem item in surveyItems )
			{
				XcVector3D pt = item.GetMetersPoint();
				
				pts.Add( pt );
			}

			return pts;
		}

		/// <summary>
		/// Returns model locations in the same order as surveyGridInts, or null as soon as one item
		/// matches neither key. Keys are tried as GridLine1, a space, GridLine2 and then in
		/// reverse, so a survey label A12 matches either A 12 or 12 A in the model dictionary.
		/// </summary>
		public List<XcVector3D> LookupModelGridIntersections( List<SurveyItem> surveyGridInts, Dictionary<string, XcVector3> modelGridInts )
		{
			// populate locations in terms of model. return null if pt not in gridInts
			List<XcVector3D> resultLocs = new List<XcVector3D>();
			foreach ( SurveyItem item in surveyGridInts )
			{
				string label1 = item.GridLine1 + " " + item.GridLine2;
				string label2 = item.GridLine2 + " " + item.GridLine1;
				
				if ( modelGridInts.ContainsKey( label1 ) )
				{
					XcVector3 loc = modelGridInts[ label1 ];
					resultLocs.Add( new XcVector3D( loc.X, loc.Y, loc.Z ) );

				}
				else if ( modelGridInts.ContainsKey( label2 ) )
				{
				
					XcVector3 loc = modelGridInts[ label2 ];
					resultLocs.Add( new XcVector3D( loc.X, loc.Y, loc.Z ) );
				}
				else
				{
					return null;
				}
				
			}

			return resultLocs;
		}

		/// <summary>
		/// Only the first two points of each list are used. The rotation about Z turns the survey
		/// segment from point 0 to point 1 onto the model segment's direction, and the translation
		/// then moves the rotated survey point 0 onto model point 0.
		/// </summary>
		public XcMatrix4D CreateTransform( List<XcVector3D> modelPts, List<XcVector3D> surveyPts )
		{
			
			XcVector3D modelVec = ( modelPts[ 1 ] - modelPts[ 0 ] );
			XcVector3D surveyVec = ( surveyPts[ 1 ] - surveyPts[ 0 ] );

			// Zeroing Z measures the angle in plan, so a height difference between the two survey
			// points does not change the rotation.
			surveyVec.Z = 0;

			// example with translation and rotation here
			// https://stackoverflow.com/questions/1463374/rotation-and-translation-in-3d-space

			// construct rotation around Z that rotates the survey points such that they align x with model points
			XcMatrix4D rot = XcMatrix4D.CreateRotationZ( XcVector3D.CalculateAngle( modelVec, surveyVec ) );

			XcVector3D rotatedSurveyPt = XcVector3D.TransformPosition( surveyPts[ 0 ], rot );
			XcMatrix4D translate = XcMatrix4D.CreateTranslation( modelPts[ 0 ] - rotatedSurveyPt );

			// construct translation matrix to translate surveyPt to ModelPt (now point order is straight)
			return rot * translate;
		}
	}

	/// <summary>
	/// Holds one parsed survey line. Northing, Easting and Elevation default to -1, and
	/// ReadSurveyItems sets all three before it adds an item.
	/// </summary>
	public class SurveyItem
	{
		string id;
		public string Id
		{
			get { return id; }
			set { id = value; }
		}
		string description;
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
		bool isGridIntersection;
		public bool IsGridIntersection
		{
			get { return isGridIntersection; }
			set { isGridIntersection = value; }
		}

		string gridLine1;
		public string GridLine1
		{
			get { return gridLine1; }
			set { gridLine1 = value; }
		}

		string gridLine2;
		public string GridLine2
		{
			get { return gridLine2; }
			set { gridLine2 = value;}
		}

		public double Northing = -1;
		public double Easting = -1;
		public double Elevation = -1;

		/// <summary>
		/// Maps northing to X and negated easting to Y, and uses elevation for Z, passing each
		/// through GeomUtils.FeetToMeters. With east along negative Y, the axes stay right-handed:
		/// X points north, Y points west and Z points up.
		/// </summary>
		public XcVector3D GetMetersPoint()
		{
			// convert coords
			double x = GeomUtils.FeetToMeters( Northing );
			double y = GeomUtils.FeetToMeters( -Easting );
			double z = GeomUtils.FeetToMeters( Elevation );
			return new XcVector3D( x, y, z );
		}
	}
}
