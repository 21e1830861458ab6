using System;
using System.Globalization;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// The scale bar of the HUD (MainWindowViewModel.ShowScale): a bar of a round model length, in feet when imperial
    /// else in metres, with its label at the bottom left of the view. It is drawn with the HUD layer's camera and
    /// rebuilt when the scene camera moves or zooms.
    /// </summary>
    public class XcScale : XcGeometryGroup
    {
        private const float TargetPixels = 100f;
        private const float MarginPixels = 20f;
        private const float MetersPerFoot = 0.3048f;

        private readonly XcCamera _hudCamera;
        private readonly XcCamera _sceneCamera;
        private bool _imperial;

        public XcScale(XcCamera hudCamera, XcCamera sceneCamera)
        {
            _hudCamera = hudCamera;
            _sceneCamera = sceneCamera;
            _sceneCamera.ZoomChanged += (sender, e) => Rebuild();
            _sceneCamera.TransformChanged += (sender, e) => Rebuild();
            Rebuild();
        }

        public bool Imperial
        {
            get => _imperial;
            set
            {
                _imperial = value;
                Rebuild();
            }
        }

        private void Rebuild()
        {
            Geometry.Clear();
            float pixelsPerMeter = _sceneCamera.GetWorldToScreenScale();
            if (pixelsPerMeter <= 0f || float.IsInfinity(pixelsPerMeter) || float.IsNaN(pixelsPerMeter))
                return;

            float unit = _imperial ? MetersPerFoot : 1f;
            float length = RoundLength(TargetPixels / pixelsPerMeter / unit);
            float pixels = length * unit * pixelsPerMeter;

            float bottom = _hudCamera.PixelHeight - MarginPixels;
            XcVector3 start = _hudCamera.ScreenToWorldPoint(MarginPixels, bottom, 0f);
            XcVector3 end = _hudCamera.ScreenToWorldPoint(MarginPixels + pixels, bottom, 0f);
            Geometry.Add(new XcLine(start, end));
            Geometry.Add(new XcText3d("Arial")
            {
                Text = length.ToString(CultureInfo.InvariantCulture) + (_imperial ? " ft" : " m"),
                Position = _hudCamera.ScreenToWorldPoint(MarginPixels, bottom - MarginPixels, 0f),
                IsBillboard = true
            });
        }

        /// <summary>
        /// The largest length of 1, 2 or 5 times a power of ten that is not above the given one.
        /// </summary>
        private static float RoundLength(float length)
        {
            float power = MathF.Pow(10f, MathF.Floor(MathF.Log10(length)));
            float leading = length / power;
            return (leading >= 5f ? 5f : leading >= 2f ? 2f : 1f) * power;
        }
    }
}
