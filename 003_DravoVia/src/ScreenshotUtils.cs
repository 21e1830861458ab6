using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Threading.Tasks;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    /// <summary>
    /// Utility class for managing screenshot rendering and image manipulation.
    /// </summary>
    public static class ScreenshotUtils
    {
        #region Private Fields

        private static bool _isSetup = false;

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Renders the current scene to a bitmap with the specified dimensions.
        /// </summary>
        /// <param name="width">Width of the rendered image.</param>
        /// <param name="height">Height of the rendered image.</param>
        /// <param name="mainVM">The main window view model containing the scene.</param>
        /// <param name="includeAlpha">Whether to include alpha channel in the render.</param>
        /// <param name="overrideSetup">Whether to bypass setup requirement check.</param>
        /// <returns>A Bitmap containing the rendered scene, or null if rendering fails.</returns>
        public static Bitmap RenderView(int width, int height, MainWindowViewModel mainVM, bool includeAlpha = true, bool overrideSetup = false)
        {
            if (!_isSetup && !overrideSetup)
            {
                throw new Exception("Setup utility before calling this");
            }
            mainVM.ShowAxis = false;
            mainVM.Scene.ShowScale = true;
            Bitmap image = null;

            try
            {
                image = mainVM.Graphics.RenderToBitmap(width, height, includeAlpha) as Bitmap;
            }
            catch
            {
                mainVM.DisplayMessage("Rendering Failed");
            }

            mainVM.ShowAxis = true;
            mainVM.Scene.ShowScale = false;
            if (image == null)
            {
                return null;
            }
            return image;
        }

        /// <summary>
        /// Sets up the main window for screenshot rendering by configuring backgrounds and viewport.
        /// </summary>
        /// <param name="mainVM">The main window view model to setup.</param>
        /// <param name="hasTextBackground">Whether to enable text backgrounds in the render.</param>
        public static void SetupUtility(MainWindowViewModel mainVM, bool hasTextBackground = true)
        {
            setupBackgrounds(mainVM);
            mainVM.Scene.DrawTextBackgrounds = hasTextBackground;
            _isSetup = true;
            mainVM.Scene.GetLayer(XcConstants.LayoutLayerName).CameraOverride.SetViewport(0, 30, 512, 512);
        }

        /// <summary>
        /// Restores the main window to its normal state after screenshot rendering.
        /// </summary>
        /// <param name="mainVM">The main window view model to restore.</param>
        public static void TeardownUtility(MainWindowViewModel mainVM)
        {
            teardownBackgrounds(mainVM);
            mainVM.Scene.DrawTextBackgrounds = false;
            _isSetup = false;
            mainVM.Scene.GetLayer(XcConstants.AxisLayerName).CameraOverride.SetViewport(mainVM.Settings.UserSettings.AxisSize, 10, mainVM.Settings.UserSettings.AxisSize, mainVM.Settings.UserSettings.AxisSize);
        }

        #endregion Public Methods

        #region Private Methods

        private static async void setupBackgrounds(MainWindowViewModel mainVM)
        {
            mainVM.Scene.BackgroundBottom = XcColor.White;
            mainVM.Scene.BackgroundTop = XcColor.White;
            mainVM.Refresh();
            await Task.Delay(100);
            mainVM.Refresh();
        }

        private static async void teardownBackgrounds(MainWindowViewModel mainVM)
        {
            mainVM.Scene.BackgroundBottom = mainVM.Settings.UserSettings.BackgroundBottomColor;
            mainVM.Scene.BackgroundTop = mainVM.Settings.UserSettings.BackgroundTopColor;
            mainVM.Refresh();
            await Task.Delay(100);
            mainVM.Refresh();
        }

        #endregion Private Methods

        #region Public UTILS

        /// <summary>
        /// Resizes an image to the specified dimensions.
        /// </summary>
        /// <param name="image">Image to resize.</param>
        /// <param name="width">Target width in pixels.</param>
        /// <param name="height">Target height in pixels.</param>
        /// <returns>A new Bitmap containing the resized image.</returns>
        public static System.Drawing.Bitmap ResizeImage(System.Drawing.Image image, float width, float height)
        {
            return ResizeImage(image, (int)Math.Round(width), (int)(Math.Round(height)));
        }

        /// <summary>
        /// Resizes an image to the specified dimensions.
        /// </summary>
        /// <param name="image">Image to resize.</param>
        /// <param name="width">Target width in pixels.</param>
        /// <param name="height">Target height in pixels.</param>
        /// <returns>A new Bitmap containing the resized image.</returns>
        public static System.Drawing.Bitmap ResizeImage(System.Drawing.Image image, int width, int height)
        {
            var destRect = new System.Drawing.Rectangle(0, 0, width, height);
            var destImage = new System.Drawing.Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = System.Drawing.Graphics.FromImage(destImage))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        #endregion Public UTILS
    }
}
