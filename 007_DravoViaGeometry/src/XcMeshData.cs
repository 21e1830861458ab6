using System;
using System.Collections.Generic;

namespace DravoVia.Geometry
{
    /// <summary>
    /// Vertex data of a mesh (one triangle every three vertices) with its normals, texture and the ids of the buffers the renderer made from it
    /// </summary>
    public class XcMeshData
    {
        #region Public Properties

        public XcVector3[] Vertices { get; set; } = new XcVector3[0];
        public XcVector3[] Normals { get; set; }
        public XcVector3[] TextureCoords { get; set; }

        public int VertexBufferId { get; set; } = -1;
        public int NormalBufferId { get; set; } = -1;
        public int TextureCoordBufferId { get; set; } = -1;
        public int EdgesBufferId { get; set; } = -1;
        public int VAOId { get; set; } = -1;
        public int TextureId { get; set; } = -1;

        public byte[] BitmapImageBytes { get; set; }
        public string TextureHash { get; set; }
        public eTextureQuality TextureQuality { get; set; } = eTextureQuality.Linear;

        // a field so that the renderer can set the material's members in place
        public XcMaterial Material = new XcMaterial();

        public bool NormalsGenerated { get; set; }
        public bool SimpleDataGenerated { get; set; }
        public uint[] SimpleEdgeIndicies { get; set; } = new uint[0];
        public List<XcFaceData> SimpleFaces { get; set; } = new List<XcFaceData>();

        #endregion

        #region Public Methods

        public IEnumerable<XcTriangle> GetTriangles()
        {
            for (int i = 0; i + 2 < Vertices.Length; i += 3)
                yield return new XcTriangle(Vertices[i], Vertices[i + 1], Vertices[i + 2]);
        }

        /// <summary>
        /// Sets the texture image and maps it on the mesh: each triangle takes the image on the axis plane its normal faces most,
        /// one image covering width by height (meters)
        /// </summary>
        public void MapTexture(byte[] imageBytes, float height, float width)
        {
            BitmapImageBytes = imageBytes;
            TextureHash = imageBytes == null ? null : Convert.ToBase64String(System.Security.Cryptography.SHA1.HashData(imageBytes));
            TextureId = -1;

            XcVector3[] coords = new XcVector3[Vertices.Length];
            for (int i = 0; i + 2 < Vertices.Length; i += 3)
            {
                XcVector3 normal = XcVector3.Cross(Vertices[i + 1] - Vertices[i], Vertices[i + 2] - Vertices[i]);
                float ax = Math.Abs(normal.X), ay = Math.Abs(normal.Y), az = Math.Abs(normal.Z);
                for (int j = i; j < i + 3; j++)
                {
                    XcVector3 v = Vertices[j];
                    if (az >= ax && az >= ay)
                        coords[j] = new XcVector3(v.X / width, v.Y / height, 0);
                    else if (ax >= ay)
                        coords[j] = new XcVector3(v.Y / width, v.Z / height, 0);
                    else
                        coords[j] = new XcVector3(v.X / width, v.Z / height, 0);
                }
            }
            TextureCoords = coords;
        }

        public XcMeshData Clone()
        {
            XcMeshData ret = (XcMeshData)MemberwiseClone();
            ret.Vertices = (XcVector3[])Vertices?.Clone();
            ret.Normals = (XcVector3[])Normals?.Clone();
            ret.TextureCoords = (XcVector3[])TextureCoords?.Clone();
            ret.VertexBufferId = -1;
            ret.NormalBufferId = -1;
            ret.TextureCoordBufferId = -1;
            ret.EdgesBufferId = -1;
            ret.VAOId = -1;
            ret.TextureId = -1;
            return ret;
        }

        #endregion
    }
}
