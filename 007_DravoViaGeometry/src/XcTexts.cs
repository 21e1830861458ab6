using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{
    /// <summary>
    /// Many 3d texts drawn as one batch: the quads of all their characters in one buffer (four vertices a character), each
    /// vertex carrying the index of its text, which picks the text's texel in the visibility texture
    /// </summary>
    public class XcTexts : XcGeometry
    {
        public List<XcText3d> Texts { get; } = new List<XcText3d>();

        public int VAOId { get; set; } = -1;
        public int VisibilityTextureId { get; set; } = -1;

        public bool NeedsGeometryUpdate { get; set; } = true;
        public bool NeedsPositionUpdate { get; set; } = true;
        public bool NeedsVBOUpdate { get; set; } = true;
        public bool NeedsVisibilityUpdate { get; set; } = true;

        /// <summary>
        /// The number of vertices in the batch
        /// </summary>
        public int IndexCount => Texts.Sum(t => (t.Chars?.Length ?? 0) * 4);

        public XcVector3[] GetVertecies()
        {
            return CollectPerVertex((text, c, k) => c == null ? XcVector3.Zero : c.Vertecies[k]);
        }

        public XcVector3[] GetNormals()
        {
            return CollectPerVertex((text, c, k) => XcVector3.Cross(text.DirectionDown, text.DirectionRight).Normalized());
        }

        public XcVector3[] GetTexCoords()
        {
            return CollectPerVertex((text, c, k) => c == null ? XcVector3.Zero : c.TextureCoords[3 - k]);
        }

        /// <summary>
        /// For each vertex, the index of its text
        /// </summary>
        public int[] GetIndicies()
        {
            List<int> ret = new List<int>();
            for (int i = 0; i < Texts.Count; i++)
                ret.AddRange(Enumerable.Repeat(i, (Texts[i].Chars?.Length ?? 0) * 4));
            return ret.ToArray();
        }

        /// <summary>
        /// One value a text: 1 when it is visible, else 0
        /// </summary>
        public List<int> GetTextsVisibility()
        {
            return Texts.Select(t => t.IsVisible ? 1 : 0).ToList();
        }

        public byte[] GetVisisbilityBytes()
        {
            return GetTextsVisibility().Select(v => (byte)v).ToArray();
        }

        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = null;
            foreach (XcText3d text in Texts)
            {
                XcExtents textExt = text.GetExtents(useTransform);
                if (textExt == null)
                    continue;
                if (ext == null)
                    ext = new XcExtents();
                ext.AddExtents(textExt);
            }
            return ext;
        }

        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            HitInfo info = null;
            foreach (XcText3d text in Texts)
            {
                if (!text.IsVisible)
                    continue;
                HitInfo hit = text.HitTest(x, y, ray, transformUtils);
                if (hit != null && (info == null || hit.Distance < info.Distance))
                    info = new HitInfo() { Geometry = this, HitPoint = hit.HitPoint, Distance = hit.Distance, InnerHitInfo = hit };
            }
            return info;
        }

        private XcVector3[] CollectPerVertex(System.Func<XcText3d, XcCharacterInfo, int, XcVector3> valueOf)
        {
            List<XcVector3> ret = new List<XcVector3>();
            foreach (XcText3d text in Texts)
            {
                if (text.Chars == null)
                    continue;
                foreach (XcCharacterInfo c in text.Chars)
                {
                    for (int k = 0; k < 4; k++)
                        ret.Add(valueOf(text, c, k));
                }
            }
            return ret.ToArray();
        }
    }
}
