/*
 * Exports geometry as OBJ text: Write walks a document's flat tree and writes each modelled
 * entity's meshes plus a companion MTL library of colour-derived materials, while WriteAsync
 * writes one model's meshes on a worker task with a unit scale and caller-supplied material names.
 * Both paths pass meshes to WriteMesh, threading running totals of vertices, normals and texture
 * coordinates by reference so each mesh's face indices point past everything written before it in
 * the same file. WritePoints stands apart, saving a point list as XML.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace DravoVia
{
	/// <summary>
	/// Writes (exports) a document to OBJ format.
	/// 
	/// See https://en.wikipedia.org/wiki/Wavefront_.obj_file
	/// The vertex order of triangles in OBJ files must obey the right-hand rule
	/// </summary>
	public static class ObjWriter
	{
		/// <summary>
		/// Returns false only when the document yields no tree; otherwise it writes the OBJ, then
		/// the MTL beside it with the same base name, and returns true.
		/// </summary>
		public static bool Write(XcDoc doc, string filename, bool exportEdges, ReportProgressDelegate reportProgress)
		{
			// Collect geometry

			var tree = doc.GetTree(eTreeStyle.All);
			if (tree == null)
			{
				return(false);
			}
			var treeItems = tree.GetFlatTreeItems();

			var matLib = new MaterialLibrary();
			var matFilename = Path.ChangeExtension(filename, ".mtl");

			// Write OBJ

			using (var stream = File.CreateText(filename))
			{
				string licenseName = Assembly.GetExecutingAssembly().GetName().Version.ToString();
				stream.WriteLine("# CWiIFC v" + licenseName + " " + Path.GetFileName(filename));
				stream.WriteLine("mtllib " + Path.GetFileName(matFilename));

				int totalV = 0;
				int totalVN = 0;
				int totalVT = 0;

				int iMatNum = 1;
				// Each tree item is worth an equal share of 100 percent, but only items with
				// XcModel geometry add their share, so the reported value can finish below 100.
				double pps = 100.0 / treeItems.Count;
				double total = 0;
				foreach (var entity in treeItems)
				{
					if (entity.Geometry is XcModel geo)
					{
						stream.WriteLine("o " + entity.TreeName);
						foreach (var mesh in geo.Meshes)
						{
							// Wireframe or unshaded meshes become OBJ line elements when edges are
							// requested; all other meshes, and these ones when exportEdges is
							// false, are written as faces.
							if ((mesh.ShadingMode == eShadingMode.Wireframe || mesh.ShadingMode == eShadingMode.None) && exportEdges)
							{
								List<XcLine> edges = mesh.SimpleEdges;
								// All edge endpoints are written first, two vertices per edge, so
								// the next loop can address them as consecutive pairs.
								foreach (var e in edges)
								{
									e.TransformBy(mesh.Transform);
									string startX = XmlConvert.ToString(e.StartPoint.X);
									string startY = XmlConvert.ToString(e.StartPoint.Y);
									string startZ = XmlConvert.ToString(e.StartPoint.Z);
									string endX = XmlConvert.ToString(e.EndPoint.X);
									string endY = XmlConvert.ToString(e.EndPoint.Y);
									string endZ = XmlConvert.ToString(e.EndPoint.Z);
									stream.WriteLine("v " + startX + " " + startY + " " + startZ);
									stream.WriteLine("v " + endX + " " + endY + " " + endZ);
								}

								foreach (var e in edges)
								{
									// For example, with totalV at 10 and two edges, vertices 11 to
									// 14 were just written and the lines become "l 11 12" and "l
									// 13 14".
									int start = totalV + 1;
									int end = totalV + 2;
									stream.WriteLine("l " + start.ToString() + " " + end.ToString());
									totalV = totalV + 2;
								}
							}
							else
							{
								// material

								var drawColor = mesh.DrawColor;
								// Materials are shared by draw colour; an unseen colour gets the
								// next name (mat1, mat2 and so on), with ambient 0.3 darker and
								// specular 0.3 lighter per channel, clamped to 0 and 1, so a
								// channel of 0.2 gives ambient 0 and specular 0.5.
								var mat = matLib.LookupMaterial(drawColor);
								if (mat == null)
								{
									mat = new Material();
									mat.Name = "mat" + iMatNum.ToString();
									XcColor ambient = new XcColor();
									ambient.DR = Math.Max(0, drawColor.DR - 0.3);
									ambient.DG = Math.Max(0, drawColor.DG - 0.3);
									ambient.DB = Math.Max(0, drawColor.DB - 0.3);
									XcColor specular = new XcColor();
									specular.DR = Math.Min(1, drawColor.DR + 0.3);
									specular.DG = Math.Min(1, drawColor.DG + 0.3);
									specular.DB = Math.Min(1, drawColor.DB + 0.3);
									mat.Ambient = ambient;
									mat.Diffuse = drawColor;
									mat.Specular = specular;
									matLib.Materials.Add(mat);
									iMatNum++;
								}
								WriteMesh(stream, mesh, mat.Name, 1f, ref totalV, ref totalVN, ref totalVT);
							}
						}
						total = total + pps;
						if (reportProgress != null)
						{
							reportProgress((int)total, "Exporting OBJ file...");
						}
					}
				}
			}

			// Write MTL

			matLib.Write(matFilename);

			return true;
		}

		/// <summary>
		/// Writes the points of an object (ObjReader.ReadPoints reads them back).
		/// </summary>
		public static void WritePoints(string filename, List<XcVector3> points)
		{
			var pointsElement = new XElement("Points");
			foreach (var pt in points)
			{
				pointsElement.Add(new XElement("Point",
					new XElement("X", XmlConvert.ToString(pt.X)),
					new XElement("Y", XmlConvert.ToString(pt.Y)),
					new XElement("Z", XmlConvert.ToString(pt.Z))));
			}
			new XDocument(new XElement("ObjPoints", pointsElement)).Save(filename);
		}

		/// <summary>
		/// Writes the meshes of a model to an OBJ file, in the given measurement units (the model's are meters);
		/// a mesh whose material is one of the materials uses "mat" and its number, as WriteMaterialsAsync names it.
		/// </summary>
		public static Task<bool> WriteAsync(XcModel model, string filename, string materialFileName, List<XcMaterial> materials, string units)
		{
			return Task.Run(() =>
			{
				try
				{
					// Converts from meters: IN gives about 39.37, FT about 3.281, MM 1000, CM 100,
					// and any other value, including null, leaves coordinates unscaled.
					float scale = units == "IN" ? 1 / 0.0254f : units == "FT" ? 1 / 0.3048f : units == "MM" ? 1000f : units == "CM" ? 100f : 1f;
					using (var stream = File.CreateText(filename))
					{
						if (!string.IsNullOrEmpty(materialFileName))
						{
							stream.WriteLine("mtllib " + materialFileName);
						}
						stream.WriteLine("o " + model.Name);
						int totalV = 0;
						int totalVN = 0;
						int totalVT = 0;
						foreach (var mesh in model.Meshes)
						{
							// The position in the materials list picks the name, so the first
							// material is mat1; a material not in the list, or a null list, writes
							// no usemtl line.
							int matIndex = materials == null ? -1 : materials.IndexOf(mesh.MeshData.Material);
							WriteMesh(stream, mesh, matIndex >= 0 ? "mat" + (matIndex + 1) : null, scale, ref totalV, ref totalVN, ref totalVT);
						}
					}
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			});
		}

		/// <summary>
		/// Writes one mesh: its vertices (scaled), texture coordinates and normals where it has them, its material (if
		/// named) and its faces; the totals are the numbers of each written before it.
		/// </summary>
		private static void WriteMesh(StreamWriter stream, XcMesh mesh, string materialName, float scale, ref int totalV, ref int totalVN, ref int totalVT)
		{
			bool textured = mesh.MeshData.TextureCoords != null;
			bool hasNormals = mesh.MeshData.Normals != null;
			// vertex coordinates

			foreach (var v in mesh.MeshData.Vertices)
			{
				// Positions get the mesh transform and then the unit scale; normals below get only
				// the transform's vector part and no scale, and texture coordinates are copied
				// unchanged.
				var transV = XcVector3.TransformPosition(v, mesh.Transform) * scale;
				string x = XmlConvert.ToString(transV.X);
				string y = XmlConvert.ToString(transV.Y);
				string z = XmlConvert.ToString(transV.Z);
				stream.WriteLine("v " + x + " " + y + " " + z);
			}

			// vertex texture coorindates

			if (textured)
			{
				foreach (var vt in mesh.MeshData.TextureCoords)
				{
					string s = XmlConvert.ToString(vt.X);
					string t = XmlConvert.ToString(vt.Y);
					stream.WriteLine("vt " + s + " " + t);
				}
			}

			// vertex normals

			if (hasNormals)
			{
				foreach (var n in mesh.MeshData.Normals)
				{
					var transN = XcVector3.TransformVector(n, mesh.Transform);
					string x = XmlConvert.ToString(transN.X);
					string y = XmlConvert.ToString(transN.Y);
					string z = XmlConvert.ToString(transN.Z);
					stream.WriteLine("vn " + x + " " + y + " " + z);
				}
			}

			if (materialName != null)
			{
				stream.WriteLine("usemtl " + materialName);
			}

			// faces

			int baseV = totalV, baseVT = totalVT, baseVN = totalVN;
			// The vertex array is read as an unindexed triangle list: every three consecutive
			// vertices form one triangle, and one or two leftover vertices are dropped. The k-th
			// texture coordinate and normal pair with the k-th vertex, so with baseV and baseVN at
			// 10, normals present and no texture, the first face is "f 11//11 12//12 13//13".
			for (int i = 3; i <= mesh.MeshData.Vertices.Length; i += 3)
			{
				var corners = new[] { i - 2, i - 1, i }.Select(k => (k + baseV) +
					(textured ? "/" + (k + baseVT) : hasNormals ? "/" : "") +
					(hasNormals ? "/" + (k + baseVN) : ""));
				stream.WriteLine("f " + string.Join(" ", corners));
			}
			totalV += mesh.MeshData.Vertices.Length;
			// The normal and texture totals advance only when the mesh has them, since nothing of
			// that kind was written otherwise.
			if (hasNormals)
			{
				totalVN += mesh.MeshData.Normals.Length;
			}
			if (textured)
			{
				totalVT += mesh.MeshData.TextureCoords.Length;
			}
		}
	}
}
