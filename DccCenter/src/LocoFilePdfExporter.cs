/*
 * Draws a PDF sheet for a loco file with PDFsharp: a title box beside the logo, description fields
 * with translated labels, a wrapped comment, the loco image when its file exists, a decoder
 * section, then a grid of CVs sorted by address. The grid fills a fixed number of columns from top
 * to bottom. A counter shared across columns moves the drawing from one column and page to the
 * next, and pages are added until every CV is drawn. The logo is converted once in the
 * constructor, and the static constructor sets up fonts before any export. The document is saved
 * into the given folder, which is created if needed.
 */
using System;
using System.Collections.Generic;
using PdfSharp.Drawing;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;
using LibDccDomain;

namespace DccCenter
{
  using System.Linq;

  /// <summary>
  /// LocoFile exporter to PDF format
  /// </summary>
  public class LocoFilePdfExporter : ILocoFileExporter
  {
    /// <summary>
    /// Logo converted to an XImage once and drawn at the top left of the first page of every
    /// export.
    /// </summary>
    XImage _imgLogoMainTitle;
    string _strImageFolderPath;
    /// <summary>
    /// Number of CV columns per page; each column's width is the available width divided by this
    /// number.
    /// </summary>
    int _iNumColumnCvList;

    /// <summary>
    /// X position where description values start, to the right of the labels drawn at x 0.
    /// </summary>
    const int X_TAB_DESC_LOCO = 120;
    const int HEIGHT_CV_CELL = 20;
    /// <summary>
    /// Shares of a CV column's width for the address part and the value part; the two add up to
    /// 100.
    /// </summary>
    const int WIDTH_CV_TITLE_CELL_PER = 70;
    const int WIDTH_CV_VALUE_CELL_PER = 30;
    /// <summary>
    /// The image box is WIDTH_IMG by HEIGHT_IMG at this y, with its right edge on the page width.
    /// </summary>
    const int LOCATION_IMG_Y = 130;
    /// <summary>
    /// Space kept free on the right of the comment box, equal to the image width.
    /// </summary>
    const int LOCATION_IMG_X_MARGIN_RIGHT = 200;
    const int WIDTH_IMG = 200;
    const int HEIGHT_IMG = 100;
    /// <summary>
    /// Longer loco names are cut to this many characters in the title.
    /// </summary>
    const int TITLE_MAX_LENGTH = 50;
    const string FILE_EXT = ".pdf";

    /// <summary>
    /// PDFsharp's Core build finds no font by itself: it is set once, before the first export, to
    /// take the Windows fonts under Windows and, for the fonts it does not find there, the Segoe WP
    /// fonts the package ships.
    /// </summary>
    static LocoFilePdfExporter()
    {
      GlobalFontSettings.UseWindowsFontsUnderWindows = true;
      GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
    }

    public LocoFilePdfExporter(System.Drawing.Image logoTitle, string imageFolderPath, int iColumnNumber)
    {
      // Converted here so each export reuses the same XImage.
      _imgLogoMainTitle = ToXImage(logoTitle);
      _strImageFolderPath = imageFolderPath;
      _iNumColumnCvList = iColumnNumber;
    }

    /// <summary>
    /// PDFsharp (Core build) reads images from a stream: the image goes in as PNG.
    /// </summary>
    private static XImage ToXImage(System.Drawing.Image img)
    {
      MemoryStream stream = new MemoryStream();
      img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
      // Rewinds after Save, which leaves the position at the end; without this, FromStream would
      // start reading past the data.
      stream.Position = 0;
      return XImage.FromStream(stream);
    }

    private PdfPage AddAndFormatPage(PdfDocument doc)
    {
      PdfPage page = doc.AddPage();
      // Every page, the first and each overflow page, gets the same 10 mm trim margins on all four
      // sides.
      page.TrimMargins.Top = PdfSharp.Drawing.XUnit.FromMillimeter(10);
      page.TrimMargins.Right = PdfSharp.Drawing.XUnit.FromMillimeter(10);
      page.TrimMargins.Bottom = PdfSharp.Drawing.XUnit.FromMillimeter(10);
      page.TrimMargins.Left = PdfSharp.Drawing.XUnit.FromMillimeter(10);
      return page;
    }

    private System.Drawing.Image GetImageFromFolder(LocoFile locoFile)
    {
      // Returns null when the file is missing, and the caller treats that as no image. A loaded
      // Image keeps its file open until disposed, which ExportLocoFile does after saving.
      string localisationImage = Path.Combine(_strImageFolderPath, locoFile.ImageFileName);
      if (File.Exists(localisationImage) == false)
        return null;
      else
        return System.Drawing.Image.FromFile(localisationImage);
    }

    /// <summary>
    /// Draws one column of CV cells downward from pt, starting at the index held in
    /// iDccActionCounter. It advances the counter by one per cell, so the next column or page
    /// continues where this one stopped.
    /// </summary>
    private void BuildCvColumn(List<DccAction> dccActionListOrdered, ref int iDccActionCounter,
      PdfSharp.Drawing.XPoint pt, PdfSharp.Drawing.XSize size, PdfSharp.Drawing.XGraphics gfx)
    {
      XFont fontCv_Cell = new XFont("Arial", 12, PdfSharp.Drawing.XFontStyleEx.Bold);
      XFont font_Label = new XFont("Arial", 12, PdfSharp.Drawing.XFontStyleEx.Regular);
      // Splits the column 70/30; for example a 150-wide column gives 105 for the address and 45
      // for the value.
      float widthTitlePart = (float)size.Width * WIDTH_CV_TITLE_CELL_PER / 100f;
      float widthValuePart = (float)size.Width * WIDTH_CV_VALUE_CELL_PER / 100f;
      // A cell is drawn only while its top is less than size.Height - 20 below pt.Y, so every cell
      // ends above the bottom. With a height of 100, cells go at offsets 0, 20, 40 and 60, and the
      // loop also stops when the actions run out.
      for (double yCounter = pt.Y; 
        yCounter - pt.Y < size.Height - HEIGHT_CV_CELL && iDccActionCounter < dccActionListOrdered.Count;
        yCounter += HEIGHT_CV_CELL)
      {
        // draw background rectangle
        gfx.DrawRectangle(new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColors.Gray, 1), 
          new PdfSharp.Drawing.XRect(pt.X, yCounter, size.Width, HEIGHT_CV_CELL));

        // draw cv title
        gfx.DrawString(dccActionListOrdered[iDccActionCounter].CvAddressFull, fontCv_Cell, 
          PdfSharp.Drawing.XBrushes.Black, 
          new XRect((float)pt.X, (float)yCounter, widthTitlePart, HEIGHT_CV_CELL),
          XStringFormats.Center);

        // draw cv value
        gfx.DrawRectangle(PdfSharp.Drawing.XBrushes.WhiteSmoke,
          new XRect(
            (float)pt.X + 1.5f + widthTitlePart, (float)yCounter + 1.5f,
            widthValuePart - 3, HEIGHT_CV_CELL - 3));
        // The value is centred across the full value part, over the WhiteSmoke box that is inset
        // by 1.5 on each side so the gray border stays visible.
        gfx.DrawString(dccActionListOrdered[iDccActionCounter].CvValue.ToString(), font_Label, 
          PdfSharp.Drawing.XBrushes.Black,
          new XRect(
            (float)pt.X + widthTitlePart, (float)yCounter,
            widthValuePart, HEIGHT_CV_CELL), XStringFormats.Center);
        // The counter is passed by ref, so BuildCvList and the following columns see this
        // increment.
        iDccActionCounter++;
      }
    }

    /// <summary>
    /// Build all cv list. We create new pdf pages if we don't have enough space.
    /// </summary>
    /// <param name="dccActionListOrdered"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="totalWidth"></param>
    /// <param name="height"></param>
    /// <param name="gfx"></param>
    /// <param name="doc"></param>
    private void BuildCvList(List<DccAction> dccActionListOrdered, float x, float y, PdfSharp.Drawing.XUnit totalWidth,
      PdfSharp.Drawing.XUnit height, PdfSharp.Drawing.XGraphics gfx, PdfDocument doc)
    {
      // create one column per _iNumColumnCvList
      int dccActionCounter = 0; float width = (float)((double)totalWidth / _iNumColumnCvList);

      // On the first page the columns share totalWidth evenly; for example a width of 540 with 3
      // columns gives 180 each, placed at x, x+180 and x+360, all starting at y.
      for (int i = 0; i < _iNumColumnCvList; i++)
        BuildCvColumn(dccActionListOrdered, ref dccActionCounter, new PdfSharp.Drawing.XPoint(x + width * i, y),
          new PdfSharp.Drawing.XSize(width, height), gfx);
      // Actions left over go onto new pages. Each page is drawn from y 0 using the full page
      // height, until the shared counter reaches the list count.
      while (dccActionCounter < dccActionListOrdered.Count)
      {
        PdfPage page = AddAndFormatPage(doc);
        // Each new page needs its own XGraphics, because gfx draws only on the first page.
        PdfSharp.Drawing.XGraphics gfx2 = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
        for (int i = 0; i < _iNumColumnCvList; i++)
          BuildCvColumn(dccActionListOrdered, ref dccActionCounter, new PdfSharp.Drawing.XPoint(x + width * i, 0),
            new PdfSharp.Drawing.XSize(width, page.Height), gfx2);
      }
    }
      
    /// <summary>
    /// Draw locomotive image resizing if needed
    /// </summary>
    /// <param name="img"></param>
    /// <param name="gfx"></param>
    /// <param name="page"></param>
    private void DrawResizedImage(System.Drawing.Image img, PdfSharp.Drawing.XGraphics gfx, PdfSharp.Pdf.PdfPage page)
    {
      XPen borderPen = new XPen(PdfSharp.Drawing.XColors.Black, 0.5);
      // The box's right edge sits on the page width. Its frame, a 0.5 pen over a WhiteSmoke fill,
      // lies half a point outside the box on every side.
      XPoint locationImage = new XPoint(page.Width - WIDTH_IMG, LOCATION_IMG_Y);
      PdfSharp.Drawing.XRect rectImgBorderPen = new XRect(locationImage.X - 0.5, locationImage.Y - 0.5,
        WIDTH_IMG + 1, HEIGHT_IMG + 1);
      gfx.DrawRectangle(borderPen, PdfSharp.Drawing.XBrushes.WhiteSmoke, rectImgBorderPen);
      PdfSharp.Drawing.XRect rectOrgImg = new PdfSharp.Drawing.XRect(locationImage.X, locationImage.Y,
        WIDTH_IMG, HEIGHT_IMG);

      // Width-to-height ratio, kept by both scaling steps below.
      double ratio = img.Width * 1.0 / ((img.Height) * 1.0);

      // Handle the case of width greater than height
      int newWidth, newHeight;
      // The width is clamped to 200 first, then the height to 100 if it still exceeds it. For
      // example, 800×600 (ratio 1.33) becomes 200×150 and then 133×100. Images already small
      // enough keep their size and are never enlarged.
      if (img.Width > rectOrgImg.Width)
      {
        newWidth = (int)(rectOrgImg.Width);
        newHeight = (int)(newWidth / ratio);
      }
      else
      {
        newWidth = img.Width;
        newHeight = img.Height;
      }

      // Handle the case of height greater than width
      if (newHeight > rectOrgImg.Height)
      {
        newHeight = (int)(rectOrgImg.Height);
        newWidth = (int)(newHeight * ratio);
      }

      // Centres the result inside the box. For 133×100 the horizontal offset is (200-133)/2 = 33
      // with integer division, and the vertical offset is 0.
      int cenX = (int)(locationImage.X + (WIDTH_IMG - newWidth) / 2);
      int cenY = (int)(locationImage.Y + (HEIGHT_IMG - newHeight) / 2);
      System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(newWidth, newHeight);
      // The image is converted to PNG again on each call and scaled into the computed rectangle.
      gfx.DrawImage(ToXImage(img), new XRect(cenX, cenY, newWidth, newHeight));
    }

    public void ExportLocoFile(LocoFile locoFile, string folderPath)
    {
      PdfDocument doc = new PdfDocument();
      PdfPage page = AddAndFormatPage(doc);
      PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
      PdfSharp.Drawing.Layout.XTextFormatter tf = new PdfSharp.Drawing.Layout.XTextFormatter(gfx);
      XFont font_Main_Title = new XFont("Verdana", 30, PdfSharp.Drawing.XFontStyleEx.Bold);
      XFont font_xxlarge_Title = new XFont("Verdana", 15, PdfSharp.Drawing.XFontStyleEx.Bold);
      XFont font_Loco_Desc = new XFont("Trebuchet MS", 12, PdfSharp.Drawing.XFontStyleEx.Regular);
      XFont font_Label= new XFont("Trebuchet MS", 12, PdfSharp.Drawing.XFontStyleEx.Bold);
      XPen borderPen = new XPen(PdfSharp.Drawing.XColors.Black, 2);

      // Pdf title block
      // Draw rectangle + title
      string strTitleLoco;
      // Names longer than 50 characters are cut. A title longer than 22 characters then switches
      // from the 30-point to the 15-point font.
      if (locoFile.Name.Length > TITLE_MAX_LENGTH)
        strTitleLoco = locoFile.Name.Substring(0, TITLE_MAX_LENGTH);
      else
        strTitleLoco = locoFile.Name;
      XFont fontTitle;
      if (strTitleLoco.Length > 22)
        fontTitle = font_xxlarge_Title;
      else
        fontTitle = font_Main_Title;
      // The title box starts at x 110, to the right of the 80-wide logo drawn at x 15, and reaches
      // the page's right edge.
      XRect rectTitle = new XRect(110, 0, page.Width - 110, 80);
      gfx.DrawRectangle(borderPen, PdfSharp.Drawing.XBrushes.WhiteSmoke, rectTitle);
      gfx.DrawString(strTitleLoco, fontTitle, PdfSharp.Drawing.XBrushes.Black,
        rectTitle, PdfSharp.Drawing.XStringFormats.Center);
      // Draw logo at the top left
      gfx.DrawImage(_imgLogoMainTitle, 15, 0, 80, 80);

      // loco Description 
      gfx.DrawString(App.Tr("locoFileExportDescription"), font_xxlarge_Title,
          PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 120));

      // Labels are translated through App.Tr and stacked 16 points apart, from y 140 to 252. The
      // values drawn below use the same y positions at X_TAB_DESC_LOCO.
      gfx.DrawString(App.Tr("maker")  + " :", font_Label, PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 140));
      gfx.DrawString(App.Tr("type") + " :", font_Label, PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 156));
      gfx.DrawString(App.Tr("epoch") + " :", font_Label, PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 172));
      gfx.DrawString(App.Tr("panelLocoFileEditorMaxSpeed") + " :", font_Label, PdfSharp.Drawing.XBrushes.Black, 
        new XPoint(0, 188));
      gfx.DrawString(App.Tr("owner") + " :", font_Label, PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 204));
      gfx.DrawString(App.Tr("fileAuthor") + " :", font_Label, PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 220));
      gfx.DrawString(App.Tr("locoFileExportCreationDate") + " :", font_Label, PdfSharp.Drawing.XBrushes.Black,
        new XPoint(0, 236));
      gfx.DrawString(App.Tr("comment") + " :", font_Label, PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 252));

      // loco Description value
      gfx.DrawString(locoFile.LocomotiveManufacturer, font_Loco_Desc,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(X_TAB_DESC_LOCO, 140));
      gfx.DrawString(locoFile.LocomotiveType, font_Loco_Desc,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(X_TAB_DESC_LOCO, 156));
      gfx.DrawString(locoFile.LocomotiveTime, font_Loco_Desc,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(X_TAB_DESC_LOCO, 172));
      gfx.DrawString(locoFile.LocomotiveMaxSpeed, font_Loco_Desc,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(X_TAB_DESC_LOCO, 188));
      gfx.DrawString(locoFile.LocomotiveOwner, font_Loco_Desc,
       PdfSharp.Drawing.XBrushes.Black, new XPoint(X_TAB_DESC_LOCO, 204));
      gfx.DrawString(locoFile.Author, font_Loco_Desc,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(X_TAB_DESC_LOCO, 220));
      gfx.DrawString(locoFile.CreationDate, font_Loco_Desc,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(X_TAB_DESC_LOCO, 236));

      // loco comment (in dedicated rectangle because of potential of endless text
      XRect rectComment = new XRect(X_TAB_DESC_LOCO, 242, page.Width - X_TAB_DESC_LOCO - LOCATION_IMG_X_MARGIN_RIGHT, 300 - font_xxlarge_Title.Size - 242);
      // The comment can be long, so XTextFormatter wraps it in a box that stops above the decoder
      // heading. The box ends 200 short of the right edge, clear of the image. Its top at 242 puts
      // the first line near the label's baseline at 252.
      tf.DrawString(locoFile.Comment, font_Loco_Desc, PdfSharp.Drawing.XBrushes.Black, rectComment,
        PdfSharp.Drawing.XStringFormats.TopLeft);

      // Draw image
      System.Drawing.Image locoImage = GetImageFromFolder(locoFile);
      // The image is drawn on the first page only, and only when its file exists.
      if (locoImage != null) DrawResizedImage(locoImage, gfx, page);
      

      // Decoder description
      gfx.DrawString(App.Tr("locoFileExportTitleDecoder"), font_xxlarge_Title,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 300));
      gfx.DrawString(App.Tr("manufacturer") + " :", font_Label, PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 320));
      gfx.DrawString(App.Tr("ref") + " :", font_Label, PdfSharp.Drawing.XBrushes.Black, new XPoint(0, 336));
      // The decoder address label and value sit in the right-hand column that starts at page.Width
      // - WIDTH_IMG, in line with the image box. The value is offset by X_TAB_DESC_LOCO like the
      // other values.
      gfx.DrawString(App.Tr("locoFileExportDecoderAddress") + " :", font_Label, 
        PdfSharp.Drawing.XBrushes.Black, new XPoint((float)(page.Width - WIDTH_IMG), 320));
      
      gfx.DrawString(locoFile.DccDecoderManufacturer, font_Loco_Desc,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(X_TAB_DESC_LOCO, 320));
      gfx.DrawString(locoFile.DccDecoderFamilyName, font_Loco_Desc,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(X_TAB_DESC_LOCO, 336));
      gfx.DrawString(locoFile.CalculatedStringIdFromCvList, font_Loco_Desc,
        PdfSharp.Drawing.XBrushes.Black, new XPoint(
          (float)(page.Width - WIDTH_IMG + X_TAB_DESC_LOCO), 320));

      // Cvs decoder list
      List<DccAction> dccActionListOrdered =
        (from DccAction da in locoFile.DccActionsList
         orderby da.CvAddress, da.PiAddress, da.SiAddress select da).ToList();
      // The actions are sorted by CvAddress, then PiAddress, then SiAddress. The grid starts at y
      // 350, below the decoder lines at 320 and 336, and takes the rest of the first page's
      // height.
      BuildCvList(dccActionListOrdered, 0, 350, page.Width, page.Height - 350, gfx, doc);
       
      
      // Only the folder is created here. The file name is then joined to it with a backslash.
      if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);
      doc.Save(folderPath + @"\" + DALJmriLocoFile.CreateLocoFileFileName(locoFile) + FILE_EXT);
      // Disposed only after saving, which releases the file that Image.FromFile opened.
      if (locoImage != null) locoImage.Dispose();
    }

    /// <summary>
    /// Dialog filter that matches FILE_EXT.
    /// </summary>
    public string SaveFileDialogFilter { get { return "PDF|*.pdf"; } }

  }
}
