/*
 * Prints 3D views of the active document through the WPF print dialog. Each of the two commands
 * calls a private method that checks for an active document, asks the user for a printer, and
 * builds a FixedDocument in which each page holds one rendered image of the scene. Print makes one
 * page from the current view. PrintAllSteps makes one page for each step entity and each label
 * child in the Product Tree, selecting each one in turn before rendering. CreatePrintImage renders
 * through the main view model's graphics with a white background and no axis, and
 * BitmapToImageSource turns the resulting GDI+ bitmap into a WPF image source.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public class PrintManager : ViewModelBase
    {
        private MainWindowViewModel m_MainVM;

        public Command PrintCommand { get; set; }
        public Command PrintAllStepsCommand { get; set; }

        private NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        public PrintManager(MainWindowViewModel mainVM)
        {
            m_MainVM = mainVM;
            // Each command only forwards to its private method; the two are created with the same
            // description text and differ in name, icon and the second modifier, None here and
            // Shift below.
            PrintCommand = Command.CreateNew(() =>
            {
                Print();
            }, "Print", "Print the current document's workpieces. To print the entire build, select a build in the Product Tree.", "document-print.png", "file_print.htm", eCommandLocation.None, eLicenseTypes.Trial, eKeyModifiers.Control, eKeyModifiers.None, "doc_open.htm");
            PrintAllStepsCommand = Command.CreateNew(() =>
            {
                PrintAllSteps();
            }, "Print All Steps", "Print the current document's workpieces. To print the entire build, select a build in the Product Tree.", "build-print.png", "file_print.htm", eCommandLocation.None, eLicenseTypes.Trial, eKeyModifiers.Control, eKeyModifiers.Shift, "doc_open.htm");
        }

        private void Print()
        {
            XcDoc doc = m_MainVM.ActiveDoc;
            // Without an active document there is nothing to render or to name the print job
            // after, so the user is told and no dialog opens.
            if (doc == null)
            {
                m_MainVM.DisplayMessage("No active file");
                return;
            }
            PrintDialog printDialog = new PrintDialog();
            // ShowDialog returns a nullable bool, so comparing it with true treats both cancel
            // (false) and null as no print.
            if (printDialog.ShowDialog() == true)
            {
                // Get the imageable area of the selected printer
                double imageableWidth = printDialog.PrintableAreaWidth;
                // PrintableAreaWidth and PrintableAreaHeight are in WPF device-independent units
                // of 1/96 inch, the same units used for the page size and margins below.
                double imageableHeight = printDialog.PrintableAreaHeight;

                // Calculate the size of the ModelVisual3D in relation to the imageable area
                double modelVisualWidth = m_MainVM.Graphics.ActiveScene.ActiveCamera.PixelWidth;
                double modelVisualHeight = m_MainVM.Graphics.ActiveScene.ActiveCamera.PixelHeight;
                // Only the camera's aspect ratio is used; the render width is fixed at 2250 pixels
                // and the height follows it, e.g. an 800 by 600 camera gives 1.333 and a height of
                // 1687.5, which the int cast below cuts to 1687.
                double aspectRatio = modelVisualWidth / modelVisualHeight;
                double scaledWidth;
                double scaledHeight;
                scaledWidth = 1500 * 1.5;
                scaledHeight = scaledWidth / aspectRatio;

                // Create a new FixedDocument with a single FixedPage
                FixedDocument fixedDocument = new FixedDocument();
                fixedDocument.DocumentPaginator.PageSize = new System.Windows.Size(imageableWidth, imageableHeight);

                // Create an Image control to hold the 3D render
                Image printImage = CreatePrintImage((int)scaledWidth, (int)scaledHeight);
                // The width is the printable width less 96 units, so with the 48-unit top and left
                // offsets a half-inch margin is left on each side; the height is not set, so the
                // Image's default uniform stretch keeps the render's proportions.
                printImage.Width = imageableWidth - 96;
                FixedPage.SetTop(printImage, 48);
                FixedPage.SetLeft(printImage, 48);

                // Create a FixedPage and add the Image control
                FixedPage fixedPage = new FixedPage();
                fixedPage.Width = imageableWidth;
                fixedPage.Height = imageableHeight;
                fixedPage.Children.Add(printImage);

                // Create a PageContent object and set the FixedPage as its content
                PageContent pageContent = new PageContent();
                pageContent.Child = fixedPage;

                // Add the PageContent to the FixedDocument
                fixedDocument.Pages.Add(pageContent);

                // Print the FixedDocument
                try
                {
                    // doc.Filename is passed as the print job description; any exception from
                    // printing is logged, added to the usage report and shown to the user instead
                    // of being passed up.
                    printDialog.PrintDocument(fixedDocument.DocumentPaginator, doc.Filename);
                }
                catch (Exception ex)
                {
                    string msg = "Unable to complete the print request. " + ex.Message;
                    UsageReportUtils.AddRecord("ERROR", msg);
                    _logger.Error(msg);
                    m_MainVM.DisplayMessage(msg);
                }
            }
        }

        private void PrintAllSteps()
        {
            XcDoc doc = m_MainVM.ActiveDoc;
            if (doc == null)
            {
                m_MainVM.DisplayMessage("No active file");
                return;
            }
            XcTree tree = doc.GetTree(eTreeStyle.ProductTree);
            // PrintAllSteps needs the document's Product Tree; when GetTree returns null the user
            // is asked to pick a build and no dialog opens.
            if (tree == null)
            {
                m_MainVM.DisplayMessage("You must select a specific build in the Product Tree in order to Print All Steps.");
                return;
            }
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == true)
            {
                // Get the imageable area of the selected printer
                double imageableWidth = printDialog.PrintableAreaWidth;
                double imageableHeight = printDialog.PrintableAreaHeight;

                // Calculate the size of the ModelVisual3D in relation to the imageable area
                double modelVisualWidth = m_MainVM.Graphics.ActiveScene.ActiveCamera.PixelWidth;
                double modelVisualHeight = m_MainVM.Graphics.ActiveScene.ActiveCamera.PixelHeight;
                double aspectRatio = modelVisualWidth / modelVisualHeight;
                double scaledWidth;
                double scaledHeight;
                scaledWidth = 1500 * 1.5;
                scaledHeight = scaledWidth / aspectRatio;

                // Create a new FixedDocument
                FixedDocument fixedDocument = new FixedDocument();
                fixedDocument.DocumentPaginator.PageSize = new System.Windows.Size(imageableWidth, imageableHeight);

                // Critical notes are switched off for all renders, and the user's setting is put
                // back once every page is built and before printing starts.
                bool userVal = m_MainVM.ViewManager.CriticalNotesEnabled;
                m_MainVM.ViewManager.CriticalNotesEnabled = false;
                var steps = new List<XcEntity>();
                // Pages follow tree order: each item in tree.Items that is a step is added,
                // followed directly by each of its children whose ImgSource is "label.png".
                // Non-step items are skipped along with their children, and if no item is a step
                // the document gets no pages.
                foreach (XcEntity ent in tree.Items)
                {
                    if (ent.IsStep)
                    {
                        steps.Add(ent);
                        foreach (var child in ent.Children)
                        {
                            if (child.ImgSource == "label.png")
                            {
                                steps.Add(child);
                            }
                        }
                    }
                }

                // For each collected entity the view is reset to isometric and the entity is
                // selected in the active document before rendering, so each page shows the scene
                // as it looks with that entity selected.
                foreach (XcEntity step in steps)
                {
                    m_MainVM.ViewManager.ViewIsometric();
                    m_MainVM.ActiveDoc.SelectEntity(step);

                    // The page layout matches Print: the same 2250-pixel render width and
                    // half-inch margins on every page.
                    Image printImage = CreatePrintImage((int)scaledWidth, (int)scaledHeight);
                    printImage.Width = imageableWidth - 96;
                    FixedPage.SetTop(printImage, 48);
                    FixedPage.SetLeft(printImage, 48);

                    // Create a FixedPage and add the Image control
                    FixedPage fixedPage = new FixedPage();
                    fixedPage.Width = imageableWidth;
                    fixedPage.Height = imageableHeight;
                    fixedPage.Children.Add(printImage);

                    // Create a PageContent object and set the FixedPage as its content
                    PageContent pageContent = new PageContent();
                    pageContent.Child = fixedPage;

                    // Add the PageContent to the FixedDocument
                    fixedDocument.Pages.Add(pageContent);
                }

                m_MainVM.ViewManager.CriticalNotesEnabled = userVal;

                // Print the FixedDocument
                try
                {
                    printDialog.PrintDocument(fixedDocument.DocumentPaginator, doc.Filename);
                }
                catch (Exception ex)
                {
                    string msg = "Unable to complete the print request. " + ex.Message;
                    UsageReportUtils.AddRecord("ERROR", msg);
                    _logger.Error(msg);
                    m_MainVM.DisplayMessage(msg);
                }
            }
        }
        /// <summary>
        /// Sets the scene's top and bottom background colors to white and hides the axis only for
        /// the RenderToBitmap call. It then puts the saved background colors back and turns the
        /// axis on again.
        /// </summary>
        public Image CreatePrintImage(int width, int height)
        {
            XcColor tempBottom = m_MainVM.Scene.BackgroundBottom;
            XcColor tempTop = m_MainVM.Scene.BackgroundTop;
            m_MainVM.Scene.BackgroundBottom = XcColor.White;
            m_MainVM.Scene.BackgroundTop = XcColor.White;
            m_MainVM.ShowAxis = false;
            System.Drawing.Bitmap b = m_MainVM.Graphics.RenderToBitmap(width, height, false) as System.Drawing.Bitmap;
            Image image = new Image();
            image.Source = BitmapToImageSource(b);
            m_MainVM.Scene.BackgroundBottom = tempBottom;
            m_MainVM.Scene.BackgroundTop = tempTop;
            m_MainVM.ShowAxis = true;
            return image;
        }
        /// <summary>
        /// Saves the bitmap as BMP into a memory stream, rewinds the stream so BitmapImage reads
        /// from the start, and decodes it.
        /// </summary>
        public static BitmapImage BitmapToImageSource(System.Drawing.Bitmap bitmap)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp);
                memory.Position = 0;
                BitmapImage bitmapimage = new BitmapImage();
                bitmapimage.BeginInit();
                bitmapimage.StreamSource = memory;
                // OnLoad makes EndInit read the whole stream now; without it the image would read
                // from the stream later, after the using block has disposed of it.
                bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapimage.EndInit();
                return bitmapimage;
            }
        }
    }
}
