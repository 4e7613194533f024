using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps.Packaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace XPSToPDF
{
    public class Convert
    {
        const double PointsPerInch = 72;
        const double WpfUnitsPerInch = 96;

        int _resolution = 300;

        /// <summary>
        /// This Event will trigger an event handler
        /// when a page has been converted
        /// </summary>
        public event EventHandler ConversionComplete;

        public void ConvertXPSTOPDF(string pathToXPSDocument, string pathToPDFDocument, int pdfResolution)
        {
            // The resolution is stored on the instance and reused for every page of this call.
            _resolution = pdfResolution;
            DocumentPaginator xpsTempPaginator = GetXPSDocument(pathToXPSDocument);
            bool applyScaling = false;
            PdfDocument pdfDoc = new PdfDocument();
            bool matchSize = true;
            PdfSharp.PageSize sizeToMatch = PdfSharp.PageSize.A4;
            Size bitMapSize = new Size(0, 0);

            for (int i = 0; i < xpsTempPaginator.PageCount; i++)
            {
                using (MemoryStream msTemp = new MemoryStream())
                {
                    PngBitmapEncoder pngEncoder = new PngBitmapEncoder();

                    // Call the image extractor method and assign the return to a 
                    // Windows BitMap.
                    RenderTargetBitmap renderTargetBitMapXpsPageAsImage = GetPageAsBitmap(this._resolution, ref bitMapSize, xpsTempPaginator, i);

                    BitmapFrame outputFrame = BitmapFrame.Create(renderTargetBitMapXpsPageAsImage);
                    pngEncoder.Frames.Add(outputFrame);
                    // The encoder leaves the stream position at the end, so it is rewound; the XImage
                    // is read from this stream, so it has to stay open until the page is drawn.
                    pngEncoder.Save(msTemp);
                    msTemp.Position = 0;

                    // The PNG is read again as an XImage because PDFsharp draws XImage objects;
                    // a null result skips the page, so no PDF page is added for it.
                    XImage imageOfCurrentXpsPage = CreateGdiImage(msTemp);
                    if (imageOfCurrentXpsPage != null)
                    {
                        PdfPage pdfPage = pdfDoc.AddPage();
                        // PDFsharp 6 neither takes Undefined as a page size nor gives the size back,
                        // so the matched size is kept here and set on the page only when it is a standard one.
                        PdfSharp.PageSize pageSize = sizeToMatch;

                        if (matchSize)
                        {
                            pageSize = this.MatchXpsPageSize(bitMapSize);
                        }
                        else
                        {
                            applyScaling = false;
                        }

                        // An Undefined size means no standard size matched, so the page takes the
                        // XPS page size and the image is fitted by aspect ratio instead of
                        // stretched.
                        if (pageSize == PdfSharp.PageSize.Undefined)
                        {
                            pdfPage.Size = PdfSharp.PageSize.A4;
                            // The 72/96 factor turns the page's WPF units into PDF points, so a
                            // 1056 x 816 page gives a 792 x 612 point page.
                            pdfPage.Width = (XUnit)(bitMapSize.Width * PointsPerInch / WpfUnitsPerInch);
                            pdfPage.Height = (XUnit)(bitMapSize.Height * PointsPerInch / WpfUnitsPerInch);
                            applyScaling = true;
                        }
                        else
                        {
                            pdfPage.Size = pageSize;
                        }

                        XGraphics pdfPageGraphicCanvas = XGraphics.FromPdfPage(pdfPage);
                        System.Drawing.Rectangle drawingRect = WorkOutRectangleAspectForImage(imageOfCurrentXpsPage, applyScaling, pdfPage);
                        pdfPageGraphicCanvas.DrawImage(imageOfCurrentXpsPage, drawingRect.X, drawingRect.Y, drawingRect.Width, drawingRect.Height);
                        imageOfCurrentXpsPage.Dispose();
                    }
                    msTemp.Close();
                    msTemp.Dispose();
                }

                // The event fires once per XPS page, even when that page added nothing to the PDF.
                if (this.ConversionComplete != null)
                {
                    this.ConversionComplete(this, new EventArgs());
                }
            }

            // The PDF is written only after every page has been rendered, so a failure part way
            // through leaves no output file.
            pdfDoc.Save(pathToPDFDocument);
        }

        static System.Drawing.Rectangle WorkOutRectangleAspectForImage(XImage imageOfCurrentXpsPage, bool stretchDocument, PdfPage pdfPage)
        {
            System.Drawing.Rectangle drawingRect = new System.Drawing.Rectangle
            {
                X = 0,
                Y = 0
            };

            // Without scaling, the image is stretched to the full page, which suits a matched
            // standard size whose proportions already agree with the page.
            if (!stretchDocument)
            {
                drawingRect.Width = (int)(double)pdfPage.Width;
                drawingRect.Height = (int)(double)pdfPage.Height;
            }
            else
            {
                double imageRatioxpsDocument = imageOfCurrentXpsPage.PointHeight / imageOfCurrentXpsPage.PointWidth;
                double pageRatio = (double)pdfPage.Height / (double)pdfPage.Width;

                // When the page is relatively taller than the image, the width fills the page and
                // the height follows the image ratio; otherwise the height fills it. Either way
                // the image keeps its proportions and is anchored at the top left.
                if (pageRatio > imageRatioxpsDocument)
                {
                    drawingRect.Width = (int)(double)pdfPage.Width;
                    drawingRect.Height = (int)(drawingRect.Width * imageRatioxpsDocument);
                }
                else
                {
                    drawingRect.Height = (int)(double)pdfPage.Height;
                    drawingRect.Width = (int)(drawingRect.Height / imageRatioxpsDocument);
                }
            }

            return drawingRect;
        }

        /// <summary>
        /// This method is used to Create an XImage from an
        /// image stream
        /// </summary>
        /// <param name="stream">The image stream</param>
        /// <returns>A Processed XImage, or null if the stream could not be read</returns>
        static XImage CreateGdiImage(Stream stream)
        {
            try
            {
                // Any failure while decoding is swallowed and reported as null.
                return XImage.FromStream(stream);
            }
            catch (Exception)
            {
            }

            return null;
        }

        PdfSharp.PageSize MatchXpsPageSize(System.Windows.Size inputSize)
        {
            // Get A list of enum Items in the Format PageSize
            PdfSharp.PageSize[] sizes = (PdfSharp.PageSize[])Enum.GetValues(typeof(PdfSharp.PageSize));
            // FirstOrDefault returns the first matching enum value, and Undefined when nothing
            // matches, which the caller treats as a custom size.
            return sizes.FirstOrDefault(size => size != PdfSharp.PageSize.Undefined
            && SizeLookup(PdfSharp.PageSizeConverter.ToSize(size), inputSize));
        }

        /// <summary>
        /// Performs a conversion lookup to verify what xps page sizes
        /// match currently supported pdf page sizes
        /// This enables a more intuitive output document
        /// </summary>
        /// <param name="standardSize">The Size to check against</param>
        /// <param name="inputSize">The Size to check</param>
        /// <returns>True if the sizes match</returns>
        static bool SizeLookup(XSize standardSize, System.Windows.Size inputSize)
        {
            // The size we expect
            double width = standardSize.Width;

            // The size we wish to check
            double widthCalculated = inputSize.Width * PointsPerInch / WpfUnitsPerInch;

            // The size we expect
            double height = standardSize.Height;

            // The size we wish to check
            double heightCalculated = inputSize.Height * PointsPerInch / WpfUnitsPerInch;

            // A size matches a standard one when both width and height, after the 72/96 scaling,
            // fall strictly within 2 points of it; for example 794 x 1123 becomes about 595.5 x
            // 842.3, within 2 of A4's 595 x 842.
            return (widthCalculated > (width - 2) && widthCalculated < (width + 2))
                        && (heightCalculated > (height - 2) && heightCalculated < (height + 2));
        }


        /// <summary>
        /// This method is used to open the xps document read-only
        /// and return its paginator
        /// </summary>
        /// <param name="pathToXPSDocument">The os path to the xps document</param>
        /// <returns>The paginator of the document sequence</returns>
        DocumentPaginator GetXPSDocument(string pathToXPSDocument)
        {
            // The package is opened read-only, and only its paginator is returned.
            XpsDocument rDoc = new XpsDocument(pathToXPSDocument, System.IO.FileAccess.Read);
            return rDoc.GetFixedDocumentSequence().DocumentPaginator;
        }

        /// <summary>
        /// This method is used to return a loaded Xps page as a
        /// rendered bitmap
        /// </summary>
        /// <param name="resolution">The resolution of the bitmap in dpi</param>
        /// <param name="bitMapSize">Receives the size of the xps page</param>
        /// <param name="xpsTempPaginator">The xps document paginator</param>
        /// <param name="pagenumber">The page number of the page to convert</param>
        /// <returns>A bitmap representation of the processed xps page</returns>
        RenderTargetBitmap GetPageAsBitmap(double resolution, ref Size bitMapSize, DocumentPaginator xpsTempPaginator, int pagenumber)
        {
            if (xpsTempPaginator != null)
            {
                DocumentPage page = null;
                try
                {
                    page = xpsTempPaginator.GetPage(pagenumber);
                }
                catch (Exception)
                {
                    // A page that cannot be fetched throws its own error on to the caller.
                    throw;
                }

                // At 96 dpi one WPF unit is one pixel, so 300 dpi gives a factor of 3.125 and a
                // 816-unit-wide page renders 2550 pixels wide.
                double convertQuality = resolution / WpfUnitsPerInch;
                Rect bounds = new Rect(page.Size);

                RenderTargetBitmap rtb = new RenderTargetBitmap((int)Math.Round(bounds.Width * convertQuality),
                    (int)Math.Round(bounds.Height * convertQuality),
                    resolution,
                    resolution,
                    PixelFormats.Pbgra32);

                rtb.Render(page.Visual);
                // The size is handed back in WPF units, not pixels, because the PDF page size is
                // worked out from it.
                bitMapSize = page.Size;
                return rtb;
            }

            return null;
        }

        /// <summary>
        /// This method is used to retrieve a single page from a fixed XPS document.
        /// </summary>
        /// <param name="pathToXpsFile">The Xps Document Path</param>
        /// <param name="pageNumber">The page number indexed at zero of the page to be retrieved.</param>
        /// <returns>A memory stream containing the image.</returns>
        public MemoryStream GetXPSPageAsImage(string pathToXpsFile, int pageNumber)
        {
            MemoryStream ms = new MemoryStream();

            DocumentPaginator xpsTempPaginator = GetXPSDocument(pathToXpsFile);
            PngBitmapEncoder pngEncoder = new PngBitmapEncoder();

            Size bitMapSize = new Size(0, 0);

            // Call the image extractor method and assign the return to a 
            // Windows BitMap.
            RenderTargetBitmap renderTargetBitMapXpsPageAsImage = GetPageAsBitmap(90, ref bitMapSize, xpsTempPaginator, pageNumber);

            BitmapFrame outputFrame = BitmapFrame.Create(renderTargetBitMapXpsPageAsImage);
            pngEncoder.Frames.Add(outputFrame);
            pngEncoder.Save(ms);

            // The stream is returned positioned at its end; callers must rewind it before reading.
            return ms;
        }
    }
}
