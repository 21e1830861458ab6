/*
 * Draws tables, framed text blocks, page captions, page borders and scaled images onto PdfSharp
 * pages, where Y grows downward from the top-left corner. It also measures text, converts RTF to
 * plain text and turns GDI images into PDF images. The table and text-box routines first measure
 * their content and derive a box size from the font size. They then anchor the box at a
 * PDFPosition inside a rectangle, which defaults to the whole page, and open their own XGraphics
 * on the page to draw, disposing it afterwards. The caption routines draw on an XGraphics the
 * caller passes in, and shrink non-title fonts until WPF glyph metrics fit a width of 1550.
 * Rectangular frames go through PrintBox.
 */
#region

using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Image = System.Drawing.Image;

#endregion

namespace DravoVia;

public static class PDFUtils {
    /// <summary>
    /// Holds the stream most recently created by ImageToXImage; every call replaces it, so it is
    /// shared by all callers of this static class.
    /// </summary>
    private static System.IO.MemoryStream imageStream;

    /// <summary>
    /// Picks which side of the target rectangle a box is placed against, inset by the font size
    /// plus the offsets; only PrintTable handles Center.
    /// </summary>
    public enum PDFPosition {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }

    /// <summary>The PDF font of a drawing font (same family, size and style).</summary>
    public static XFont ToXFont(this Font font) => new XFont(font.FontFamily.Name, font.Size, (XFontStyleEx)font.Style);

    /// <summary>
    /// Uses the whole page, from (0,0) to its width and height, as the placement rectangle.
    /// </summary>
    public static void PrintTable(string tableString, PDFPosition corner, float fontSize, PdfPage page, bool invert = false, int offsetX = 0, int offsetY = 0) {
        var p = new PdfRectangle(new XPoint(0, 0), new XSize(page.Width, page.Height));
        PrintTable(tableString, corner, fontSize, page, p, invert, offsetX, offsetY);
    }

    /// <summary>
    /// Rows are separated by '\n' and cells by '█'. Each column is as wide as its widest cell plus
    /// one font size of padding. Each row is 1.5 font sizes tall.
    /// </summary>
    public static void PrintTable(string tableString, PDFPosition corner, float fontSize, PdfPage page, PdfRectangle rect, bool invert = false, int offsetX = 0, int offsetY = 0) {
        var font = new Font(ale.jnh ("", 60692), fontSize, System.Drawing.GraphicsUnit.World).ToXFont();
        XBrush brush = XBrushes.Black;

        // Empty rows are dropped, so blank lines in the input add no height.
        var tableLines = tableString.Split('\n').ToList();
        tableLines = tableLines.Where(a => !string.IsNullOrEmpty(a)).ToList();

        // Rows are drawn from the bottom up, so without inversion the first input row ends up at
        // the bottom; inverting puts it on top.
        if (invert) {
            tableLines.Reverse();
        }

        // Maps column index to the widest measured cell width. A row with fewer cells only leaves
        // its trailing columns blank.
        var colsDimensions = new Dictionary<int, double>();

        foreach (var line in tableLines) {
            var cellsData = line.Split('█').ToArray();
            for (int i = 0; i < cellsData.Length; i++) {
                var lineWidth = MeasureStringWidth(page, font, cellsData[i]);
                if (!colsDimensions.ContainsKey(i)) {
                    colsDimensions.Add(i, 0);
                }

                if (colsDimensions[i] < lineWidth) {
                    colsDimensions[i] = lineWidth;
                }
            }
        }

        // Example: fontSize 10, two rows, columns 40 and 60 wide gives width 100 + 2·10 = 120 and
        // height 2·10 + 2·10/2 = 30.
        var totalWidth = colsDimensions.Sum(a => a.Value) + (fontSize * colsDimensions.Count);
        var totalHeight = tableLines.Count * fontSize + tableLines.Count * fontSize / 2;

        var position = new XPoint();

        // position is the bottom-left corner of the table; the top edge is position.Y -
        // totalHeight.
        switch (corner) {
            case PDFPosition.TopLeft:
                // TopLeft puts the top edge one font size plus offsetY below rect.Y1, because the
                // bottom is the top plus totalHeight.
                position = new XPoint(fontSize + offsetX + rect.X1, (float)totalHeight + fontSize + offsetY + rect.Y1);
                break;
            case PDFPosition.TopRight:
                position = new XPoint((float)(rect.X2 - (fontSize + totalWidth) - offsetX), (float)totalHeight + fontSize + offsetY + rect.Y1);
                break;
            case PDFPosition.BottomRight:
                position = new XPoint((float)(rect.X2 - (fontSize + totalWidth) - offsetX), (float)(rect.Y2 - fontSize - offsetY));
                break;
            case PDFPosition.BottomLeft:
                position = new XPoint(rect.X1 + fontSize + offsetX, (float)(rect.Y2 - fontSize - offsetY));
                break;
            case PDFPosition.Center:
                // Centres the box on the rectangle, then shifts it left and up by one font size.
                position = new XPoint(rect.X1 + (0.5 * rect.Width) - fontSize - (totalWidth * 0.5), rect.Y1 + (0.5 * rect.Height) - fontSize + (totalHeight * 0.5));
                break;
        }

        var pen = new XPen(XColors.Black);

        var xgr = PdfSharp.Drawing.XGraphics.FromPdfPage(page);

        // Filled outer frame, drawn before the separators and text so that they stay visible on
        // top of the background.
        PrintBox(new XPoint(position.X, position.Y - (float)totalHeight), (float)totalWidth, (float)totalHeight, xgr, pen, true);

        // The separator after column i sits at the summed widths of columns 0..i-1 plus one font
        // size each. With widths 40 and 60 and fontSize 10, it sits at X + 50.
        for (int i = 1; i < colsDimensions.Count; i++) {
            var acc = 0d;
            for (int j = i; j > 0; j--) {
                acc += colsDimensions[j - 1] + fontSize;
            }

            var p1 = new XPoint((float)(position.X + acc), position.Y);
            var p2 = new XPoint(p1.X, (float)(position.Y - totalHeight));
            xgr.DrawLine(pen, p1, p2);
        }

        var leftColumnStartPoint = position;
        var rightColumnStartPoint = new XPoint((float)(position.X + totalWidth), position.Y);


        // The lines between rows lie every 1.5 font sizes above the bottom edge: at Y-15 for
        // fontSize 10 and two rows.
        for (int i = 0; i < tableLines.Count - 1; i++) {
            var p1 = new XPoint(leftColumnStartPoint.X, (float)(leftColumnStartPoint.Y - ((i + 1) * 1.5 * fontSize)));
            var p2 = new XPoint(rightColumnStartPoint.X, (float)(rightColumnStartPoint.Y - ((i + 1) * 1.5 * fontSize)));
            xgr.DrawLine(pen, p1, p2);
        }

        var colXCoord = new Dictionary<int, double>();

        // Each column's text starts half a font size right of its left separator, for example X+5
        // and X+55 for the widths above.
        for (int i = 0; i < colsDimensions.Count; i++) {
            var a = position.X + (0.5f * fontSize);
            for (int j = i; j > 0; j--) {
                a += colsDimensions[j - 1] + fontSize;
            }

            colXCoord.Add(i, a);
        }

        // The first row's text top sits 1.25 font sizes above the bottom edge. Each next row moves
        // up 1.5 font sizes, leaving half a font size between the text and the row line below.
        var lineY = (float)position.Y - (fontSize * 1.25f);
        for (int i = 0; i < tableLines.Count; i++) {
            var cellsData = tableLines[i].Split('█').ToArray();
            for (int j = 0; j < cellsData.Length; j++) {
                var p = new XPoint((float)colXCoord[j], lineY);
                xgr.DrawString(cellsData[j], font, brush, p, XStringFormats.TopLeft);
            }

            lineY -= fontSize;
            lineY -= (0.5f * fontSize);
        }

        xgr.Dispose();
    }

    /// <summary>
    /// Scales the image to fit inside the box while keeping its aspect ratio. The image is centred
    /// on the axis that has spare room.
    /// </summary>
    public static void PrintImageInBox(Image image, XPoint topLeftBoxPoint, float boxWidth, float boxHeight, XGraphics xgr) {
        // Multiplying point sizes by DPI/72 gives pixel counts at the image's own vertical
        // resolution; 96 DPI gives a ratio of about 1.33.
        float resolutionRatio = image.VerticalResolution / 72f; //72 DPI is the default for PDFSharp

        float rratio = (float)image.Width / image.Height;
        float r1 = boxWidth / image.Width;
        float r2 = boxHeight / image.Height;

        // The smaller scale factor limits the size. Example: a 400×200 image in a 100×100 box
        // gives r1 0.25 and r2 0.5, so the width fills 100, the height becomes 50, and the image
        // is drawn 25 points down.
        if (r1 < r2) {
            int newHeight = (int)Math.Round(boxWidth / rratio, 0);
            image = ScreenshotUtils.ResizeImage(image, boxWidth * resolutionRatio, newHeight * resolutionRatio);

            xgr.DrawImage(ImageToXImage(image), topLeftBoxPoint.X, topLeftBoxPoint.Y + ((boxHeight - newHeight) / 2f));
        } else {
            int newWidth = (int)Math.Round(boxHeight * rratio, 0);
            image = ScreenshotUtils.ResizeImage(image, newWidth * resolutionRatio, boxHeight * resolutionRatio);

            xgr.DrawImage(ImageToXImage(image), topLeftBoxPoint.X + ((boxWidth - newWidth) / 2f), topLeftBoxPoint.Y);
        }
    }

    /// <summary>
    /// topLeftCoordinate is the top-left corner, because the bottom edge is at Y + height. The
    /// background defaults to WhiteSmoke when no brush is given.
    /// </summary>
    public static void PrintBox(XPoint topLeftCoordinate, float width, float height, XGraphics xgr, XPen pen, bool withBackground, XBrush backgroundBrush = null) {
        if (withBackground) {
            xgr.DrawRectangle(backgroundBrush ?? XBrushes.WhiteSmoke, topLeftCoordinate.X, topLeftCoordinate.Y, width, height);
        }

        var p1 = topLeftCoordinate;
        var p2 = new XPoint(p1.X + width, p1.Y);
        var p3 = new XPoint(p2.X, p2.Y + height);
        var p4 = new XPoint(p1.X, p3.Y);

        // Each side is lengthened by half the pen width at both ends, so thick strokes meet at the
        // corners and fill them.
        var pad = pen.Width * 0.5;
        xgr.DrawLine(pen, p1.X - pad, p1.Y, p2.X + pad, p2.Y);
        xgr.DrawLine(pen, p2.X, p2.Y - pad, p3.X, p3.Y + pad);
        xgr.DrawLine(pen, p3.X + pad, p3.Y, p4.X - pad, p4.Y);
        xgr.DrawLine(pen, p4.X, p4.Y + pad, p1.X, p1.Y - pad);
    }

    public static void PrintBox(PdfRectangle rectangle, XGraphics xgr, XPen pen, bool withBackground, XBrush backgroundBrush = null) { PrintBox(new XPoint(rectangle.X1, rectangle.Y1), (float)rectangle.Width, (float)rectangle.Height, xgr, pen, withBackground, backgroundBrush); }

    /// <summary>
    /// Insets the border rectangle by size on every side. Because the pen is also size wide and
    /// centred on that line, a size of 20 covers 10 to 30 points in from each page edge.
    /// </summary>
    public static void PrintBorder(PdfPage page, float size = 20f) {
        float pageBorderMargin = size;
        var p = new PdfRectangle(new XPoint(pageBorderMargin, pageBorderMargin), new XSize(page.Width - 2f * pageBorderMargin, page.Height - 2f * pageBorderMargin));
        PrintBorder(page, p, size);
    }

    public static void PrintBorder(PdfPage page, PdfRectangle rect, float size = 20f) {
        var pen = new XPen(XColors.Black, size);

        var xgr = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
        PrintBox(new XPoint(rect.X1, rect.Y1), (float)rect.Width, (float)rect.Height, xgr, pen, false);
        xgr.Dispose();
    }

    /// <summary>
    /// Uses the whole page as the placement rectangle.
    /// </summary>
    public static void PrintText(PdfPage page, string text, float fontSize, PDFPosition corner, bool withBorder = true, int offsetX = 0, int offsetY = 0) {
        var p = new PdfRectangle(new XPoint(0, 0), new XSize(page.Width, page.Height));
        PrintText(page, p, text, fontSize, corner, withBorder, offsetX, offsetY);
    }

    /// <summary>
    /// Unlike PrintTable, empty lines are kept, so each '\n' adds a line of height.
    /// </summary>
    public static void PrintText(PdfPage page, PdfRectangle rect, string text, float fontSize, PDFPosition corner, bool withBorder = true, int offsetX = 0, int offsetY = 0) {
        var font = new Font(ale.jnh ("", 59710), fontSize, System.Drawing.GraphicsUnit.World).ToXFont();
        XBrush brush = XBrushes.Black;

        var maxTextWidth = 0d;
        var lines = text.Split('\n').ToList();
        foreach (var s in lines) {
            var lineWidth = MeasureStringWidth(page, font, s);
            if (lineWidth > maxTextWidth) {
                maxTextWidth = lineWidth;
            }
        }

        var dynBoxWidth = maxTextWidth + fontSize;
        var dynBoxHeight = (lines.Count * fontSize) + (lines.Count * fontSize / 4);

        var position = new XPoint();

        // As in PrintTable, position is the box's bottom-left corner, inset one font size from the
        // chosen side.
        switch (corner) {
            case PDFPosition.TopLeft:
                position = new XPoint(rect.X1 + fontSize + offsetX, (float)dynBoxHeight + fontSize + offsetY + rect.Y1);
                break;
            case PDFPosition.TopRight:
                position = new XPoint((float)(rect.X2 - (fontSize + dynBoxWidth) - offsetX), (float)dynBoxHeight + fontSize + offsetY + rect.Y1);
                break;
            case PDFPosition.BottomRight:
                position = new XPoint((float)(rect.X2 - (fontSize + dynBoxWidth) - offsetX), (float)(rect.Y2 - fontSize - offsetY));
                break;
            case PDFPosition.BottomLeft:
                position = new XPoint((fontSize + offsetX) + rect.X1, (float)(rect.Y2 - fontSize - offsetY));
                break;
        }

        var xgr = PdfSharp.Drawing.XGraphics.FromPdfPage(page);

        // Without a border, the text starts at the bottom-left corner itself, with no inner
        // padding.
        if (withBorder) {
            var pen = new XPen(XColors.Black);
            PrintBox(new XPoint(position.X, position.Y - (float)dynBoxHeight), (float)dynBoxWidth, (float)dynBoxHeight, xgr, pen, true);

            position.X += 0.5f * fontSize;
            position.Y -= fontSize * 1.25f;
        }

        // Lines are drawn last-first going upward, 1.25 font sizes apart, so the first line ends
        // up on top.
        for (int i = lines.Count - 1; i >= 0; i--) {
            xgr.DrawString(lines[i], font, brush, position, XStringFormats.TopLeft);
            position.Y -= fontSize * 1.25f;
        }

        xgr.Dispose();
    }

    /// <summary>
    /// Centres the text horizontally on the page at yCoord. A title draws only the first non-empty
    /// line, in bold underline.
    /// </summary>
    public static void PrintTextCenteredOnPage(float fontSize, float yCoord, string text, bool title, XGraphics xgr, bool hasBackground = false) {
        var textLines = text.Split(new char[] { '\n' }).ToList();
        textLines = textLines.Where(a => !string.IsNullOrEmpty(a)).ToList();

        var fontFamily = new System.Drawing.FontFamily(ale.jnh ("", 63553));
        XBrush textBrush = XBrushes.Black;

        if (textLines.Count == 0) {
            return;
        }

        // Steps the font size down by one until the line with the most characters measures at most
        // 1550 wide. The line is chosen by character count, not by measured width.
        if (!title) {
            var maxLine = textLines.Where(a => a.Length == textLines.Max(b => b.Length)).FirstOrDefault();
            while (MeasureText(maxLine, fontFamily, System.Windows.FontWeights.Normal, System.Windows.FontStretches.Normal, fontSize).Width > 1550) {
                fontSize--;
            }
        }

        var lineFont = new Font(fontFamily, fontSize, System.Drawing.GraphicsUnit.World).ToXFont();
        var titleFont = new Font(fontFamily, fontSize, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.World).ToXFont();

        if (hasBackground) {
            if (title) {
                var w = MeasureStringWidth(xgr, titleFont, textLines[0]);
                var p = yCoord;
                var x = xgr.PdfPage.Width / 2d;
                var h = (float)(fontSize * 1.35);
                // The rounded background reaches 10 points past the text on each side and 20
                // points above half a font size over yCoord.
                xgr.DrawRoundedRectangle(XBrushes.WhiteSmoke, x - (w / 2) - 10, p - (fontSize / 2) - 20, w + 20, h + 20, 40, 40);
            } else {
                //Find max width
                var width = 0d;
                // Matches startY used for drawing below. Example: fontSize 20, three lines and
                // yCoord 500 give 462, with lines at 462, 489 and 516.
                var posY = yCoord - ((fontSize - 1) * (textLines.Count - 1));
                var posX = xgr.PdfPage.Width / 2d;
                var height = (float)(fontSize * 1.35) * textLines.Count;
                foreach (var line in textLines) {
                    var w = MeasureStringWidth(xgr, lineFont, line);
                    if (w > width) {
                        width = w;
                    }
                }

                xgr.DrawRoundedRectangle(XBrushes.WhiteSmoke, posX - (width / 2) - 10, posY - 40, width + 20, height + 20, 40, 40);
            }
        }

        if (title) {
            xgr.DrawString(textLines[0], titleFont, textBrush, new XPoint((float)(xgr.PdfPage.Width / 2d), (float)yCoord), XStringFormats.Center);
        } else {
            var startY = (float)(yCoord - ((fontSize - 1) * (textLines.Count - 1)));
            for (int g = 0; g < textLines.Count; g++) {
                xgr.DrawString(textLines[g], lineFont, textBrush, new XPoint((float)(xgr.PdfPage.Width / 2d), (float)(startY + (fontSize * 1.35 * g))), XStringFormats.Center);
            }
        }
    }

    /// <summary>
    /// Works like PrintTextCenteredOnPage, but centres each line on xCoord, draws no background and
    /// does not return early on empty text.
    /// </summary>
    public static void PrintTextOnPage(float fontSize, float xCoord, float yCoord, string text, bool title, XGraphics xgr) {
        var textLines = text.Split(new char[] { '\n' }).ToList();
        textLines = textLines.Where(a => !string.IsNullOrEmpty(a)).ToList();

        var fontFamily = new System.Drawing.FontFamily(ale.jnh ("", 63354));
        XBrush textBrush = XBrushes.Black;

        if (!title) {
            var maxLine = textLines.Where(a => a.Length == textLines.Max(b => b.Length)).FirstOrDefault();
            while (MeasureText(maxLine, fontFamily, System.Windows.FontWeights.Normal, System.Windows.FontStretches.Normal, fontSize).Width > 1550) {
                fontSize--;
            }
        }

        var lineFont = new Font(fontFamily, fontSize, System.Drawing.GraphicsUnit.World).ToXFont();
        // The title size is fixed at 28, whatever fontSize is passed.
        var titleFont = new Font(fontFamily, 28, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.World).ToXFont();

        if (title) {
            xgr.DrawString(textLines[0], titleFont, textBrush, new XPoint(xCoord, yCoord), XStringFormats.Center);
        } else {
            // Moves the block up by 1.1 font sizes per extra line, while lines are spaced 1.35
            // font sizes apart.
            var startY = (float)(yCoord - (fontSize * 1.1f * (textLines.Count - 1)));
            for (int g = 0; g < textLines.Count; g++) {
                xgr.DrawString(textLines[g], lineFont, textBrush, new XPoint(xCoord, (float)(startY + (fontSize * 1.35 * g))), XStringFormats.Center);
            }
        }
    }

    /// <summary>
    /// Opens and disposes a temporary XGraphics on the page for each measurement; PrintTable calls
    /// this once per cell.
    /// </summary>
    public static double MeasureStringWidth(PdfPage pdfPage, XFont font, string value) {
        var xgr = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage);
        var width = MeasureStringWidth(xgr, font, value);
        xgr.Dispose();

        return width;
    }

    public static double MeasureStringWidth(PdfSharp.Drawing.XGraphics xgr, XFont font, string value) { return xgr.MeasureString(value, font).Width; }

    /// <summary>
    /// Sums WPF glyph advance widths, which are fractions of an em, scaled by fontSize. An advance
    /// of 0.5 at size 20 adds 10. Height is the tallest advance height, and both values are
    /// truncated to integers.
    /// </summary>
    public static System.Drawing.Size MeasureText(string text, System.Drawing.FontFamily fontFamily, FontWeight fontWeight, FontStretch fontStretch, double fontSize) {
        new Typeface(fontFamily: new System.Windows.Media.FontFamily(fontFamily.Name), style: FontStyles.Normal, weight: fontWeight, stretch: fontStretch).TryGetGlyphTypeface(out var gtf);

        var w = 0.0;
        var h = 0.0;

        for (int i = 0; i < text.Length; i++) {
            // A character with no glyph in the typeface is reported through UsageReportUtils with
            // its first UTF-8 byte. It is then skipped and adds no width.
            if (!gtf.CharacterToGlyphMap.ContainsKey(text[i])) {
                UsageReportUtils.AddRecord ("Char Problem", $"Value in decimal: {Encoding.UTF8.GetBytes(new Char[] { text[i] })[0].ToString(ale.jnh("", 57703))}{ale.jnh("", 62031)}");

                continue;
            }
            var glyph = gtf.CharacterToGlyphMap[text[i]];
            var glyphWidth = gtf.AdvanceWidths[glyph] * fontSize;
            var glyphHeight = gtf.AdvanceHeights[glyph] * fontSize;
            if (glyphHeight > h) {
                h = glyphHeight;
            }

            w += glyphWidth;
        }

        return new System.Drawing.Size((int)w, (int)h);
    }

    /// <summary>
    /// Loads the RTF into a WPF FlowDocument and reads its text back; null input is loaded as an
    /// empty string.
    /// </summary>
    public static string RtfToPlainText(this string rtf) {
        var xvRichTextDocument = new FlowDocument();
        TextRange textRange = new (xvRichTextDocument.ContentStart, xvRichTextDocument.ContentEnd);
        using (var stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(rtf ?? string.Empty))) {
            textRange.Load(stream, System.Windows.DataFormats.Rtf);
        }

        // Replaces one string with another in the extracted text before returning it.
        return textRange.Text.Replace (ale.jnh("", 62742), ale.jnh("", 59758));
    }

    /// <summary>
    /// Uses a fixed 300 pixels per inch, so 2.5 inches gives 750.
    /// </summary>
    public static double GetPixelsForInches(double inches) {
        return inches * 300;
    }

    /// <summary>
    /// Saves the image as PNG into a new stream held in the static field rather than disposed. It
    /// stays referenced until the next call replaces it.
    /// </summary>
    public static PdfSharp.Drawing.XImage ImageToXImage(System.Drawing.Image img) {
        imageStream = new();
        img.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
        return PdfSharp.Drawing.XImage.FromStream(imageStream);
    }
}
