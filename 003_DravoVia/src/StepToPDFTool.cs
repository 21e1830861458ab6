/*
 * Exports the selected step items of a Pages tree to a PDF chosen with a save dialog, then opens
 * the saved file with its default application. OnStart checks the tree and selection, disables
 * critical notes and sets up the screenshot utility; OnClose reverses both. MakePDF builds one
 * landscape page per step from a render of the current view, with a title table and a BOM. When a
 * step has a note, the note text is printed on that page, and a second page shows the image behind
 * the step's link if it loads. The finished document is written to memory and rebuilt by drawing
 * each page as a form onto a fresh 11 by 8.5 inch page.
 */
using Fluent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Win32 = Microsoft.Win32;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.UI;
using System.IO;
using System.Windows.Media.Media3D;
using DravoVia.Geometry;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using NLog;
using System.Windows.Media.Imaging;
using DravoVia.Database;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Documents;
namespace DravoVia
{
    public class StepToPDFTool : ToolBase
    {
        Logger mLogger = LogManager.GetCurrentClassLogger();
        public StepToPDFTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.XceleRAYtor_Steel, eDocType.Model, eTreeStyle.All | eTreeStyle.Pages, "Step To PDF Tool", eCommandLocation.Ribbon)
        {
            this._mainVM = mainVM;
        }
        /***********************************************/
        #region ToolBase Overrides
        protected override void OnStart()
        {
            mLogger.Info("Entering Step To PDF Tool");

            XcDoc activeDoc = _mainVM.ActiveDoc;

            XcTree tree = activeDoc.ActiveTree;


            // A missing active tree and a tree that is not a Pages tree both end the tool with the
            // same message.
            if (tree == null)
            {
                _mainVM.DisplayMessage("Error: This tool can only be used on pages items.");
                IsActive = false;
                return;
            }

            if (tree.Style != eTreeStyle.Pages)
            {
                _mainVM.DisplayMessage("Error: This tool can only be used on pages items.");
                IsActive = false;
                return;
            }

            List<XcEntity> selection = activeDoc.SelectedEntities;

            if (selection == null || selection.Count <= 0)
            {
                _mainVM.DisplayMessage("Error: No pages items selected.");
                IsActive = false;
                return;
            }

            // Both settings are undone in OnClose, which runs when the tool is closed.
            _mainVM.ViewManager.CriticalNotesEnabled = false;
            ScreenshotUtils.SetupUtility(_mainVM,true);


            try {
                Win32.SaveFileDialog sfd = new Win32.SaveFileDialog()
                {
                    ValidateNames = true
                };
                // The most recent file supplies the starting folder and default name: for example
                // "Job.dvx" gives "Job_KeyBook". An empty recent-files list throws here and ends
                // in the catch below.
                FileInfo fi = new FileInfo(_mainVM.RecentFilesCollection[0]);
                DirectoryInfo dir = fi.Directory;
                if (dir != null)
                    sfd.InitialDirectory = dir.FullName;

                sfd.RestoreDirectory = true;
                sfd.FileName = fi.Name.Replace(fi.Extension, "") + "_KeyBook";
                sfd.Filter = "PDF File (.pdf)|*.pdf";

                var result = sfd.ShowDialog();
                // A nullable result is used, so a cancelled or dismissed dialog (false or null)
                // closes the tools without writing anything.
                if (result != true)
                {
                    _mainVM.CloseTools();
                    return;
                }

                fi = new FileInfo(sfd.FileName);

                PdfDocument doc = MakePDF(selection, tree, activeDoc);
                doc.Save(fi.FullName);
                doc.Close();

                // Open the file with its default application.
                Process process = new Process
                {
                    StartInfo = new ProcessStartInfo(fi.FullName) { UseShellExecute = true }
                };
                process.Start();

                IsActive = false;
                return;
            }
            catch (Exception)
            {
                _mainVM.DisplayMessage("Error: There was an error while trying to generate the PDF.");
                IsActive = false;
                return;
            }
        }

        // make the pdf
        private PdfDocument MakePDF(List<XcEntity> entities, XcTree tree, XcDoc doc)
        {
            // Non-step entities are sorted too but skipped inside the loop.
            List<XcEntity> sortedEntities = entities.OrderBy(x => tree.Items.IndexOf(x)).ToList(); // orders entities by their index in the tree
            PdfSharp.Pdf.PdfDocument pdf = new();
            // First, create the pdf visualization pages
            foreach (var entity in sortedEntities) 
            {
                if (entity.IsStep)
                {
                    // Selects the step before its page is rendered, so the screenshot below is
                    // taken of the view after that selection.
                    doc.SelectEntity(entity, false);

                    PdfSharp.Pdf.PdfPage page = pdf.AddPage();
                    page.Orientation = PdfSharp.PageOrientation.Landscape;
                    page.Width = PDFUtils.GetPixelsForInches(11.0);
                    page.Height = PDFUtils.GetPixelsForInches(8.5);

                    XGraphics gfx = XGraphics.FromPdfPage(page);

                    float screenshotQualityDivisor = 400f / 300; // Used to convert to just 300 DPI for export
                    // Render size is the page size times 4/3; for example, a page width of 900
                    // gives resX 1200.
                    int resX = (int)Math.Round(page.Width * screenshotQualityDivisor, 0);
                    int resY = (int)Math.Round(page.Height * screenshotQualityDivisor, 0);
                    float ratio = (float)_mainVM.GraphicsControl.ActualWidth / (float)_mainVM.GraphicsControl.ActualHeight;

                    // Fits the view's aspect ratio into the page. A wide view uses the full render
                    // width and centers vertically: with resX 1200, ratio 2 and resY 900, height
                    // is 600 and the y offset is (900-600)/(8/3) = 112.5. Dividing by 2 times the
                    // divisor halves the leftover space and converts it back to page units. A tall
                    // view does the same horizontally.
                    if (_mainVM.GraphicsControl.ActualWidth > _mainVM.GraphicsControl.ActualHeight)
                    {
                        int height = (int)Math.Round(resX / ratio, 0);
                        System.Drawing.Image screenshot = ScreenshotUtils.RenderView(resX, height, _mainVM, true, false);
                        gfx.DrawImage(PDFUtils.ImageToXImage(screenshot), 0.0, (resY - height) / (2 * screenshotQualityDivisor));
                    }
                    else
                    {
                        int width = (int)Math.Round(resY * ratio, 0);
                        System.Drawing.Image screenshot = ScreenshotUtils.RenderView(width, resY, _mainVM, true, false);
                        gfx.DrawImage(PDFUtils.ImageToXImage(screenshot), (resX - width) / (2 * screenshotQualityDivisor), 0.0);
                    }

                    gfx.Dispose();

                    PDFUtils.PrintBorder(page, 20);
                    // A missing concrete entity gives an empty model number, so the table still
                    // prints with that gap.
                    string modelNumber = XcUtils.GetPAConcreteEntity(tree.Items)?.MarkNumber ?? "";
                    string table = $"{entity.TreeName} {modelNumber} {_mainVM.ActiveDoc.GetProjectName()} {_mainVM.ActiveDoc.GetProjectNumber()}";
                    PDFUtils.PrintTable(table, PDFUtils.PDFPosition.BottomRight, 60, page);
                    // Print the BOM in the top right corner
                    var bomInfo_2 = BOMBuilder.BuildBOMWithEntities(entity.Children.ToList(), [], entity.TreeName, _mainVM.ActiveDoc.GetProjectNumber(), false, false);
                    if (bomInfo_2.Count > 0)
                    {
                        var bomTable_2 = "";
                        foreach (var bomEntry in bomInfo_2)
                            bomTable_2 += $"{bomEntry.Quantity} {bomEntry.Code} {bomEntry.Description}\n";
                        bomTable_2 += "Found:";
                        PDFUtils.PrintTable(bomTable_2, PDFUtils.PDFPosition.TopRight, 60, page);
                    }
                    var pageNote = String.Empty;
                    // Notes are handled only for steps with a non-empty note. A notes page is
                    // added first, to hold the linked image.
                    if (!string.IsNullOrEmpty(entity.Note))
                    {
                        // Setup and print notes
                        PdfSharp.Pdf.PdfPage notesPage = pdf.AddPage();
                        notesPage.Width = PDFUtils.GetPixelsForInches(11.0);
                        notesPage.Height = PDFUtils.GetPixelsForInches(8.5);
                        gfx = XGraphics.FromPdfPage(notesPage);

                        // The note is stored as RTF and converted to plain text before printing.
                        pageNote = PDFUtils.RtfToPlainText(entity.Note);

                        bool hasLink = false;
                        if (!string.IsNullOrEmpty(entity.Link))
                        {
                            try
                            {
                                StringToImageConverter converter = new StringToImageConverter();
                                // The link is converted to an image through the shared converter;
                                // any failure in conversion, the BitmapImage cast or resizing is
                                // caught, and the notes page is then dropped.
                                var val = converter.Convert(entity.Link, null, null, null);
                                Bitmap bitmap = ToBitmap((BitmapImage)val);
                                if (bitmap != null)
                                {
                                    float whRatio = (float)bitmap.Width / (float)bitmap.Height;

                                    int pageWidth = (int)Math.Round(notesPage.Width * screenshotQualityDivisor, 0);
                                    int pageHeight = (int)Math.Round(notesPage.Height * screenshotQualityDivisor, 0);

                                    // A landscape image is scaled to the full render width, with
                                    // height from its ratio: width 1200 and a 2000x1000 image give
                                    // 1200x600. A portrait image is scaled from the render height.
                                    // The draw call then centers it using the same halving and
                                    // unit conversion as the screenshot.
                                    if (bitmap.Width >= bitmap.Height)
                                    {
                                        bitmap = ScreenshotUtils.ResizeImage(bitmap, pageWidth, (int)Math.Round(pageWidth / whRatio, 0));
                                    }
                                    else
                                    {
                                        bitmap = ScreenshotUtils.ResizeImage(bitmap, (int)Math.Round(pageHeight * whRatio / screenshotQualityDivisor, 0), pageHeight);
                                    }

                                    float imX = bitmap.Width;
                                    float imY = bitmap.Height;

                                    gfx.DrawImage(PDFUtils.ImageToXImage(bitmap), (pageWidth - imX) / (2 * screenshotQualityDivisor), (pageHeight - imY) / (2 * screenshotQualityDivisor));
                                    hasLink = true;
                                }
                            }
                            catch (Exception)
                            {
                                // Do nothing; PDF Export is just a best attempt anyway.
                            }
                        }
                        gfx.Dispose();

                        // Without a drawn image the notes page is removed again, since it was the
                        // page added last.
                        if (!hasLink)
                        {
                            pdf.Pages.RemoveAt(pdf.PageCount - 1);
                        }
                        else
                        {
                            PDFUtils.PrintBorder(notesPage, 20);
                            PDFUtils.PrintTable(table, PDFUtils.PDFPosition.BottomRight, 60, notesPage);
                        }

                        PDFUtils.PrintBorder(page, 20);
                        PDFUtils.PrintTable(table, PDFUtils.PDFPosition.BottomRight, 60, page);

                        #region FIM PDF GENERATION

                        // The note text is printed on the step page itself, near its bottom at 90%
                        // of the page height.
                        gfx = XGraphics.FromPdfPage(page);

                        PDFUtils.PrintTextCenteredOnPage(60, (float)page.Height * 0.9f, pageNote, false, gfx, true);
                    }
                    gfx.Dispose();

                    #endregion
                }
            }
            // Save Temp PDF
            byte[] bytes;
            // The first document is saved to bytes. A second document is then built by drawing
            // each saved page, read as an XPdfForm, onto a new 11 by 8.5 inch page, and that
            // second document is what gets returned.
            using (MemoryStream ms = new MemoryStream())
            {
                pdf.Save(ms);
                bytes = ms.ToArray();
            }
            // The tools are closed once every render is done and before the rebuild, which only
            // reads the saved bytes.
            _mainVM.CloseTools();
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                XPdfForm form = XPdfForm.FromStream(ms);
                PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();

                // Add the pages to the document
                for (int pageNum = 0; pageNum < pdf.PageCount; pageNum++)
                {
                    // XPdfForm page numbers start at 1, hence the offset from the zero-based loop
                    // index.
                    form.PageNumber = pageNum + 1;
                    PdfSharp.Pdf.PdfPage page = document.AddPage();
                    page.Width = PdfSharp.Drawing.XUnit.FromInch(11);
                    page.Height = PdfSharp.Drawing.XUnit.FromInch(8.5);
                    XGraphics graph = XGraphics.FromPdfPage(page);

                    XRect box = new XRect(0, 0, PdfSharp.Drawing.XUnit.FromInch(11), PdfSharp.Drawing.XUnit.FromInch(8.5));
                    graph.DrawImage(form, box);
                }
                return document;
            }
        }

        /// <summary>
        /// Encodes the WPF image as BMP into memory and reads it back as a GDI+ bitmap. The outer
        /// Bitmap copy keeps the result from depending on the stream, which is disposed on return.
        /// </summary>
        private Bitmap ToBitmap(BitmapImage image)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                BitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(image));
                enc.Save(outStream);
                return new Bitmap(new Bitmap(outStream));
            }
        }

        protected override void OnClose()
        {
            ScreenshotUtils.TeardownUtility(_mainVM);
            _mainVM.ViewManager.CriticalNotesEnabled = true;
        }
        #endregion
    }
}
