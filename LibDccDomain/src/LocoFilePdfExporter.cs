/*
 * Writes one LocoFile as a PDF with French headings into a folder. ExportLocoFile draws the first
 * page top to bottom: a title bar with the logo, the locomotive description and comment, an
 * optional photo on the right, the decoder section, then the CV table. BuildCvList fills that
 * table column by column through BuildCvColumn, sharing one running index so rows continue across
 * columns and onto as many extra pages as AddAndFormatPage must create. The file name comes from
 * DALJmriLocoFile.CreateLocoFileFileName.
 */
using System.Drawing;
using System.Text;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using System.IO;
using ElviMex.Utils;

namespace LibDccDomain
{
    public class LocoFilePdfExporter : ILocoFileExporter
    {
        /// <summary>
        /// X where description values start, in points; the title bar begins 10 points left of it.
        /// </summary>
        private const int X_TAB_DESC_LOCO = 120;

        /// <summary>
        /// Height of each CV table row and the step between rows, in points.
        /// </summary>
        private const int HEIGHT_CV_CELL = 20;

        /// <summary>
        /// The title and value percentages add up to 100, splitting each column 70/30 between CV
        /// address and value.
        /// </summary>
        private const int WIDTH_CV_TITLE_CELL_PER = 70;

        private const int WIDTH_CV_VALUE_CELL_PER = 30;

        private const int LOCATION_IMG_Y = 130;

        /// <summary>
        /// Distance from the page's right edge to both the photo box and the decoder address label.
        /// It equals WIDTH_IMG, so the photo box ends at the right edge.
        /// </summary>
        private const int LOCATION_IMG_X_MARGIN_RIGHT = 200;

        private const int WIDTH_IMG = 200;

        private const int HEIGHT_IMG = 100;

        // --------------------------------------------------------------
        // PRIVATE ATTRIBUTES
        // --------------------------------------------------------------
        private XImage _imgLogoMainTitle;

        private string _strImageFolderPath;

        private int _iNumColumnCvList;


        // --------------------------------------------------------------
        // CONSTRUCTEUR
        // --------------------------------------------------------------
        public LocoFilePdfExporter(Image logoTitle, string imageFolderPath, int iColumnNumber)
        {
            // The logo is converted to an XImage once here and reused by every export.
            _imgLogoMainTitle = logoTitle;
            _strImageFolderPath = imageFolderPath;
            // Number of CV table columns per page; BuildCvList divides the page width by it.
            _iNumColumnCvList = iColumnNumber;
        }

        // --------------------------------------------------------------
        // PRIVATE METHODS
        // --------------------------------------------------------------
        private PdfPage AddAndFormatPage(PdfDocument doc)
        {
            PdfPage ppPdfPage = doc.AddPage();
            // Every page, first and overflow alike, gets 10 mm trim margins on all four sides.
            ppPdfPage.TrimMargins.Top = XUnit.FromMillimeter(10);
            ppPdfPage.TrimMargins.Right = XUnit.FromMillimeter(10);
            ppPdfPage.TrimMargins.Bottom = XUnit.FromMillimeter(10);
            ppPdfPage.TrimMargins.Left = XUnit.FromMillimeter(10);

            return ppPdfPage;
        }

        private Image GetImageFromFolder(LocoFile locoFile)
        {
            // The path is built with a backslash separator. A missing file, including when
            // ImageFileName is null, gives null and the photo is skipped.
            string strImagePath = _strImageFolderPath + @"\" + locoFile.ImageFileName;

            if (File.Exists(strImagePath))
            {
                // Image.FromFile keeps the file open until the image is disposed, which
                // ExportLocoFile does after saving.
                return Image.FromFile(strImagePath);
            }
            else
            {
                return null;
            }
        }

        private void BuildCvColumn(LocoFile locoFile, ref int iDccActionCounter,
            XPoint pt, XSize size, XGraphics gfx)
        {
            XFont fontBold = new XFont("Arial", 12, XFontStyle.Bold);
            XFont fontNotBold = new XFont("Arial", 12, XFontStyle.Regular);
            float fWidthTitleColumn = (float)size.Width * WIDTH_CV_TITLE_CELL_PER / 100;
            float fWidthValueColumn = (float)size.Width * WIDTH_CV_VALUE_CELL_PER / 100;

            // Rows are drawn while the row's top offset is below the column height minus one row
            // and actions remain. A 200-point column therefore holds 9 rows, at offsets 0 to 160.
            for (double y = pt.Y; (y - pt.Y) < (size.Height - HEIGHT_CV_CELL) &&
                iDccActionCounter < locoFile.DccActionsList.Count;
                y += HEIGHT_CV_CELL)
            {
                gfx.DrawRectangle(
                    new XPen(Color.Gray, 1), new XRect(pt.X, y, size.Width, HEIGHT_CV_CELL));

                gfx.DrawString(
                    locoFile.DccActionsList[iDccActionCounter].CvAddressFull,
                    fontBold, XBrushes.Black,
                    new RectangleF((float)pt.X, (float)y, fWidthTitleColumn, HEIGHT_CV_CELL),
                    XStringFormats.Center);

                // To see better the number we fill in a celle with different color
                gfx.DrawRectangle(Brushes.WhiteSmoke, new RectangleF((float)pt.X + 1.5f + fWidthTitleColumn, (float)y + 1.5f, fWidthValueColumn - 3, HEIGHT_CV_CELL - 3));

                gfx.DrawString(
                    locoFile.DccActionsList[iDccActionCounter].CvValue.ToString(),
                    fontNotBold, XBrushes.Black,
                    new RectangleF((float)pt.X + fWidthTitleColumn, (float)y, fWidthValueColumn, HEIGHT_CV_CELL),
                    XStringFormats.Center);

                // The counter is passed by ref, so the next column, or the next page, resumes at
                // the first action not yet drawn.
                iDccActionCounter++;
            }
        }

        private void BuildCvList(LocoFile locoFile, float x, float y,
            XUnit totalWidth, XUnit height, XGraphics gfx, PdfDocument doc)
        {
            int iDccActionCounter = 0;
            // All columns share the width equally: with 3 columns across 600 points each is 200
            // wide, split 140/60 into address and value cells.
            float fWidthColumn = (float)((double)totalWidth / _iNumColumnCvList);

            // A first time for the first page
            for (int iColumn = 0; iColumn < _iNumColumnCvList; iColumn++)
            {
                // First-page columns start at the given y (350 from ExportLocoFile) and use the
                // height left below it.
                BuildCvColumn(locoFile, ref iDccActionCounter, new XPoint(x + (fWidthColumn * iColumn), y),
                    new XSize(fWidthColumn, height), gfx);
            }

            // We check if other columns have to be displayed
            while (iDccActionCounter < locoFile.DccActionsList.Count)
            {
                // Each pass adds a page and fills all columns from the top at y 0 with the full
                // page height, repeating until every action is drawn.
                PdfPage ppPdfPage = AddAndFormatPage(doc);
                // XGraphics.FromPdfPage binds drawing to one page, so each new page gets its own.
                XGraphics gfxThePage = XGraphics.FromPdfPage(ppPdfPage);

                for (int iColumn = 0; iColumn < _iNumColumnCvList; iColumn++)
                {
                    BuildCvColumn(locoFile, ref iDccActionCounter, new XPoint(x + (fWidthColumn * iColumn), 0),
                        new XSize(fWidthColumn, ppPdfPage.Height), gfxThePage);
                }
            }
        }

        private void DrawResizedImage(Image img, XGraphics gfx, PdfPage page)
        {
            XPen xpnBorderImage = new XPen(XColors.Black, 0.5);
            XPoint xptPointImage = new XPoint((double)page.Width - LOCATION_IMG_X_MARGIN_RIGHT, LOCATION_IMG_Y);
            // The border rectangle lies half a point outside the 200 by 100 image area on every
            // side.
            XRect xrctRectWithBorder = new XRect(xptPointImage.X - 0.5, xptPointImage.Y - 0.5, WIDTH_IMG + 1, HEIGHT_IMG + 1);

            // We apply filling + Border around
            gfx.DrawRectangle(xpnBorderImage, XBrushes.WhiteSmoke, xrctRectWithBorder);

            XRect xrctImgMaxSize = new XRect(xptPointImage.X, xptPointImage.Y, WIDTH_IMG, HEIGHT_IMG);
            // Scaling keeps this ratio and never enlarges. An 800 by 600 photo (ratio 1.33) first
            // becomes 200 by 150, then, being taller than 100, 133 by 100. A 120 by 80 photo stays
            // as is.
            double fAspectRatio = ((double)img.Width / img.Height);

            int iNewImgWidth, iNewImgHeight;

            // Resizing the image according the maximum dimensions
            if (img.Width > xrctImgMaxSize.Width)
            {
                iNewImgWidth = (int)xrctImgMaxSize.Width;
                iNewImgHeight = (int)(iNewImgWidth / fAspectRatio);
            }
            else
            {
                iNewImgWidth = img.Width;
                iNewImgHeight = img.Height;
            }
            // Checked after the width step, so the result fits both limits whichever dimension was
            // too large.
            if (iNewImgHeight > xrctImgMaxSize.Height)
            {
                iNewImgHeight = (int)xrctImgMaxSize.Height;
                iNewImgWidth = (int)(iNewImgHeight * fAspectRatio);
            }

            // We center the picture in the rectangle drawn
            int iXPosNewImg = (int)(xptPointImage.X + (WIDTH_IMG - iNewImgWidth) / 2);
            // As for x above, integer division centres the image: 133 by 100 gives a y offset of
            // 0, and 120 by 80 gives 10 (with an x offset of 40).
            int iYPosNewImg = (int)(xptPointImage.Y + (HEIGHT_IMG - iNewImgHeight) / 2);

            // We draw that in the graphics object
            gfx.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            gfx.DrawImage(img, new Rectangle(iXPosNewImg, iYPosNewImg, iNewImgWidth, iNewImgHeight));
        }

        // --------------------------------------------------------------
        // PUBLIC METHODS
        // --------------------------------------------------------------
        public void ExportLocoFile(LocoFile locoFile, string folderPath)
        {
            PdfDocument pdfDoc = new PdfDocument();
            PdfPage ppPdfPage = AddAndFormatPage(pdfDoc);

            XGraphics gfx = XGraphics.FromPdfPage(ppPdfPage);
            XTextFormatter tf = new XTextFormatter(gfx);

            XFont fontTitle = new XFont("Verdana", 30, XFontStyle.Bold);
            XFont fontSubTitle = new XFont("Verdana", 15, XFontStyle.Bold);
            XFont fontText = new XFont("Trebuchet MS", 12, XFontStyle.Regular);
            XFont fontRubToTxt = new XFont("Trebuchet MS", 12, XFontStyle.Bold);
            XPen borderPen = new XPen(XColors.Black);

            borderPen.Width = 2;

            // The title bar starts at x 110 and runs to the right page edge with a height of 80,
            // leaving the area left of it for the logo.
            XRect rect1 = new XRect(X_TAB_DESC_LOCO - 10, 0, (double)ppPdfPage.Width - (X_TAB_DESC_LOCO - 10), 80);

            // Fill the Rectangle
            gfx.DrawRectangle(borderPen, XBrushes.WhiteSmoke, rect1);
            gfx.DrawString(locoFile.Name, fontTitle, XBrushes.Black, rect1, XStringFormats.Center);

            // Draw the logo
            gfx.DrawImage(_imgLogoMainTitle, 0, 0);

            // Title - Subtitle
            gfx.DrawString("Description locomotive", fontSubTitle, XBrushes.Black, new PointF(0, 120));
            // Labels sit 16 points apart from y 140 to 252; each value below is drawn at
            // X_TAB_DESC_LOCO on the same y as its label.
            gfx.DrawString("Constructeur :", fontRubToTxt, XBrushes.Black, new PointF(0, 140));
            gfx.DrawString("Type :", fontRubToTxt, XBrushes.Black, new PointF(0, 156));
            gfx.DrawString("Epoque :", fontRubToTxt, XBrushes.Black, new PointF(0, 172));
            gfx.DrawString("Vitesse max :", fontRubToTxt, XBrushes.Black, new PointF(0, 188));
            gfx.DrawString("Propriétaire :", fontRubToTxt, XBrushes.Black, new PointF(0, 204));
            gfx.DrawString("Auteur de la fiche :", fontRubToTxt, XBrushes.Black, new PointF(0, 220));
            gfx.DrawString("Date de création :", fontRubToTxt, XBrushes.Black, new PointF(0, 236));
            gfx.DrawString("Commentaire :", fontRubToTxt, XBrushes.Black, new PointF(0, 252));

            // Text
            gfx.DrawString(locoFile.LocomotiveManufacturer, fontText, XBrushes.Black, new PointF(X_TAB_DESC_LOCO, 140));
            gfx.DrawString(locoFile.LocomotiveType, fontText, XBrushes.Black, new PointF(X_TAB_DESC_LOCO, 156));
            gfx.DrawString(locoFile.LocomotiveTime, fontText, XBrushes.Black, new PointF(X_TAB_DESC_LOCO, 172));
            gfx.DrawString(locoFile.LocomotiveMaxSpeed, fontText, XBrushes.Black, new PointF(X_TAB_DESC_LOCO, 188));
            gfx.DrawString(locoFile.LocomotiveOwner, fontText, XBrushes.Black, new PointF(X_TAB_DESC_LOCO, 204));
            gfx.DrawString(locoFile.Author, fontText, XBrushes.Black, new PointF(X_TAB_DESC_LOCO, 220));
            gfx.DrawString(locoFile.CreationDate, fontText, XBrushes.Black, new PointF(X_TAB_DESC_LOCO, 236));

            // Text aligned to LEFT
            XRect rectComment = new XRect(X_TAB_DESC_LOCO, 242, (double)ppPdfPage.Width - X_TAB_DESC_LOCO - LOCATION_IMG_X_MARGIN_RIGHT, 300 - fontSubTitle.Size - 242);
            // The comment box starts at 242 so its first line sits roughly level with the
            // "Commentaire" label. It stops above the decoder heading and ends where the photo column begins.
            tf.DrawString(locoFile.Comment, fontText, XBrushes.Black, rectComment, XStringFormats.TopLeft);

            // Loaded here but disposed only after the PDF is saved.
            Image img = GetImageFromFolder(locoFile);

            if (img != null)
            {
                DrawResizedImage(img, gfx, ppPdfPage);
            }

            // New title + subtitle
            gfx.DrawString("Description décodeur et liste des CV", fontSubTitle, XBrushes.Black, new PointF(0, 300));
            gfx.DrawString("Fabricant :", fontRubToTxt, XBrushes.Black, new PointF(0, 320));
            gfx.DrawString("Référence :", fontRubToTxt, XBrushes.Black, new PointF(0, 336));

            // Placed at the same x as the photo, on the first line of the decoder section.
            gfx.DrawString("Adresse décodeur :", fontRubToTxt, XBrushes.Black, new PointF((float)((double)ppPdfPage.Width - LOCATION_IMG_X_MARGIN_RIGHT), 320));

            // Decoder text
            gfx.DrawString(locoFile.DccDecoderManufacturer, fontText, XBrushes.Black, new PointF(X_TAB_DESC_LOCO, 320));
            gfx.DrawString(locoFile.DccDecoderFamilyName, fontText, XBrushes.Black, new PointF(X_TAB_DESC_LOCO, 336));
            // Shows the text from LocoFile.CalculateIdFromCV, which is empty when no address can
            // be derived from the actions.
            gfx.DrawString(locoFile.CalculateIdFromCV(), fontText, XBrushes.Black,
                new PointF((float)((double)ppPdfPage.Width - LOCATION_IMG_X_MARGIN_RIGHT + X_TAB_DESC_LOCO), 320));

            // CV List
            BuildCvList(locoFile, 0, 350, ppPdfPage.Width, (double)ppPdfPage.Height - 350, gfx, pdfDoc);

            // The target folder is created when absent so Save gets an existing directory.
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            // The path joins folder and generated name with a backslash and adds the .pdf
            // extension.
            pdfDoc.Save(folderPath + @"\" + DALJmriLocoFile.CreateLocoFileFileName(locoFile) + ".pdf");

            if (img != null)
            {
                img.Dispose();
            }
        }
    }
}
