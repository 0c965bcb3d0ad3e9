/*
 * Wraps a C1 print document behind a property-driven API in which setting a property such as
 * Action, Paragraph, Table, BodyText, CtlText or Draw immediately renders content or runs a
 * document step. Most public positions and sizes are taken in twips and turned into inches by
 * multiplying by 1/1440. A cursor made of _currentX and _currentY marks where the next output
 * goes. Output is either flowed with RenderBlock, or placed at the cursor with RenderDirect once
 * CurrentY has been set. Evaluate_currentY then moves the cursor down by the height of the last
 * body child, and the PageAdded handler raises a flag so that, after a page break, the cursor
 * restarts below the top margin and header. Content must come after Action = paStartDoc, which
 * builds the header and footer and starts the document; paEndDoc adds the last-page footer, ends
 * the document and can export HTML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using C1.C1Preview;
using C1.C1Preview.Export;
using Path = System.Drawing.Drawing2D;

namespace UpgradeHelpers.C1Report
{

    public class C1PrintDocumentExtension : C1.C1Preview.C1PrintDocument
    {

        #region Events

        /// <summary>
        /// Raised through Document_NewPage after the document starts, on paNewPage, on the
        /// line-break overflow in AddCtlText and when FillTable moves a table to a fresh PDF page.
        /// </summary>
        public event EventHandler NewPageEvent;

        /// <summary>
        /// Raised through Document_EndDoc by the paEndDoc action; when an HTML export file is also
        /// set it is raised a second time after the export.
        /// </summary>
        public event EventHandler EndDocEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets up an 8.27 x 11.69 inch page with 1-inch margins, places the cursor at the top-left
        /// margin and subscribes to PageAdded so page breaks can reset the cursor.
        /// </summary>
        public C1PrintDocumentExtension()
        {
            PageLayout.PageSettings.Height = new Unit(_pageHeight, UnitTypeEnum.Inch);
            PageLayout.PageSettings.Width = new Unit(_pageWidth, UnitTypeEnum.Inch);
            System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
            // PaperSize takes hundredths of an inch, so 8.27 in becomes 827 and 11.69 in becomes
            // 1169.
            int paperWidth = Convert.ToInt32(_pageWidth * 100);
            int paperHeight = Convert.ToInt32(_pageHeight * 100);
            pageSettings.PaperSize = new System.Drawing.Printing.PaperSize("210 x 297 mm", paperWidth, paperHeight);
            settings = new C1PageSettings(pageSettings);
            settings.RightMargin = new Unit(1, UnitTypeEnum.Inch);
            settings.LeftMargin = new Unit(1, UnitTypeEnum.Inch);
            settings.TopMargin = new Unit(1, UnitTypeEnum.Inch);
            settings.BottomMargin = new Unit(1, UnitTypeEnum.Inch);
            // Margins are held in inches here, so the cursor starts at (1.0, 1.0) inch; _passY is
            // the reference that Evaluate_currentY measures block-flow advances from.
            _currentY = settings.TopMargin.Value;
            _currentX = settings.LeftMargin.Value;
            _passY = settings.TopMargin.Value;
            PageLayout.PageSettings = settings;
            CurrentStyle = new DocumentStyle();
            // The handler only sets pageChanged; the cursor is reset later by Evaluate_currentY or
            // AddCtlText.
            PageAdded += new PageEventHandler(C1PrintDocumentExtension_PageAdded);
            AllowNonReflowableDocs = true;
        }

        #endregion

        #region Properties
        public bool AbortWindow { get; set; }


        /// <summary>
        /// Setting Action runs the matching step at once through ExecuteDocumentAction, so
        /// assigning the same value twice runs that step twice.
        /// </summary>
        public ActionSettings Action
        {
            get { return _action; }
            set { _action = value; ExecuteDocumentAction(); }
        }

        /// <summary>
        /// Write-only: each assignment renders the text at once with AddToBodyText, using
        /// CurrentStyle and the current horizontal alignment.
        /// </summary>
        public string BodyText
        {
            set
            {
                _bodyText = value;
                AddToBodyText(_bodyText);
            }
        }

        public Color BrushColor { get; set; }

        public BrushStyleSettings BrushStyle { get; set; }

        public string CalcParagraph { get; set; }

        /// <summary>
        /// Setting a table definition does not render anything; CalculateTableSize only fills X1,
        /// X2, Y1, Y2, TextWid and TextHei with its bounds.
        /// </summary>
        public string CalcTable
        {
            get { return _calcTable; }
            set { _calcTable = value; CalculateTableSize(value); }
        }

        /// <summary>
        /// Measures the text in the current style and scales the width by 15, then subtracts 15 per
        /// character; for example, a measured width of 40 with 5 characters gives 600 - 75 = 525 in
        /// TextWid.
        /// </summary>
        public string CalcText
        {
            set
            {
                string text = value;
                Font f = new Font(CurrentStyle.FontName, CurrentStyle.FontSize, CurrentStyle.FontBold ? FontStyle.Bold : FontStyle.Regular);
                TextWid = Convert.ToInt32(CreationGraphics.MeasureString(text, f).Width * 15) - (text.Length * 15);
            }
        }

        public int Columns { get; set; }

        public string CtlText { set { AddCtlText(value); } }

        public RenderTable CurrentTable { get; set; }

        /// <summary>
        /// Set to true by the CurrentY setter and cleared by Evaluate_currentY(true), so it
        /// switches only the next text or table output to absolute placement.
        /// </summary>
        public bool CurrentYSetted { get { return _currentYSetted; } set { _currentYSetted = value; } }

        /// <summary>
        /// Copies and Device read and write the shared PrinterSettings instance that Print uses for
        /// paPrintPage.
        /// </summary>
        public short Copies { get { return printerSettings.Copies; } set { printerSettings.Copies = value; } }

        public DocumentStyle CurrentStyle { get; set; }

        /// <summary>
        /// Left
        /// </summary>
        public double CurrentX { get { return _currentX; } set { _currentX = value; } }

        /// <summary>
        /// Top
        /// </summary>
        public double CurrentY { get { return _currentY; } set { _currentY = value * _twipsXInchConst; _currentYSetted = true; } }

        public bool DefaultDevice { get; set; }

        public string Device { get { return printerSettings.PrinterName; } set { printerSettings.PrinterName = value; } }

        public string DocName { get { return _DocumentName; } set { _DocumentName = value; } }

        public DrawSettings Draw
        {
            set
            {
                _draw = value;
                DrawShape();
            }
        }

        /// <summary>
        /// Maps the named printer's queue status: Offline gives vperCantAccessPrinter, Printing
        /// gives vperAlreadyPrinting, and every other status gives vperDeviceIncapable.
        /// </summary>
        public PrinterErrorSettings Error
        {
            get
            {
                System.Printing.PrintServer p = new System.Printing.PrintServer();
                switch (p.GetPrintQueue(printerSettings.PrinterName).QueueStatus)
                {
                    case System.Printing.PrintQueueStatus.Offline:
                        return PrinterErrorSettings.vperCantAccessPrinter;
                    case System.Printing.PrintQueueStatus.Printing:
                        return PrinterErrorSettings.vperAlreadyPrinting;
                    default:
                        return PrinterErrorSettings.vperDeviceIncapable;
                }

            }
        }

        public string ErrorDescription { get; set; }

        public string ExportFile { get { return _ExportFile; } set { _ExportFile = value; } }

        /// <summary>
        /// The getter returns the caller's enum value, while the setter also picks the export
        /// provider. Only DHTML, plain HTML, RTF and PDF change the provider; any other value keeps
        /// the previous one.
        /// </summary>
        public ExportFormatSettings ExportFormat
        {
            get { return _originalExportFormat; }
            set
            {
                _originalExportFormat = value;
                switch (value)
                {
                    case ExportFormatSettings.vpxDHTML:
                        _exportFormat = ExportProviders.HtmlExportProvider;
                        break;
                    case ExportFormatSettings.vpxPlainHTML:
                        // Plain HTML also moves the horizontal cursor to 0.
                        _currentX = 0;
                        _exportFormat = ExportProviders.HtmlExportProvider;
                        break;
                    case ExportFormatSettings.vpxRTF:
                        _exportFormat = ExportProviders.RtfExportProvider;
                        break;
                    case ExportFormatSettings.vpxPDF:
                        _exportFormat = ExportProviders.PdfExportProvider;
                        break;
                }
            }
        }

        public string ExportRaw { get; set; }

        public double FirstHeightHeader { get { return _firstHeightHeader; } set { _firstHeightHeader = value; } }

        public bool FontBold { get { return _FontBold; } set { _FontBold = value; } }

        public bool FontItalic { get { return _FontItalic; } set { _FontItalic = value; } }

        public string FontName { get { return _FontName; } set { _FontName = value; } }

        public float FontSize { get { return _FontSize; } set { _FontSize = value; } }

        public bool FontUnderline { get; set; }

        /// <summary>
        /// Keeps at most two footers in the list. Empty or null values are ignored. Setting "A"
        /// gives footers [A] and _footer A. Then "B" gives [A, B] with _footer B and LastFooter B.
        /// Then "C" gives [B, C] with _footer B and LastFooter C. LastFooter becomes the last-page
        /// footer in EndDocument.
        /// </summary>
        public string Footer
        {
            get { return _footer; }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    _footer = value;
                    if (footers.Count == 2) //If has 2 footers
                    {
                        footers[0] = footers[1];
                        footers[1] = value;
                        _footer = footers[0];
                        LastFooter = footers[1];

                    }
                    else if (footers.Count == 1)
                    {
                        LastFooter = value;
                        footers.Add(value); //Only exist the first footer
                    }
                    else //No footer exits
                    {
                        footers.Add(value);
                    }
                }
            }
        }

        public Color HdrColor { get { return _HdrColor; } set { _HdrColor = value; } }

        public bool HdrFontBold { get { return _HdrFontBold; } set { _HdrFontBold = value; } }

        public bool HdrFontItalic { get { return _HdrFontItalic; } set { _HdrFontItalic = value; } }

        public string HdrFontName { get { return _HdrFontName; } set { _HdrFontName = value; } }

        public int HdrFontSize { get { return _hdrFontSize; } set { _hdrFontSize = value; } }

        public bool HdrFontUnderline { get; set; }

        /// <summary>
        /// An empty string leaves the previous header in place; null is stored. The text is split
        /// on '|' into left, center and right parts.
        /// </summary>
        public string Header { get { return _header; } set { if (value != "") { _header = value; } } }

        /// <summary>
        /// Height of the current page header in inches, or 0 when there is no header; text and line
        /// placement add it to the top margin.
        /// </summary>
        private double HeightHeader
        {
            get
            {
                if (CurrentPageLayout.PageHeader != null) return CurrentPageLayout.PageHeader.Location.Height;
                return 0;
            }
        }

        /// <summary>
        /// Percent of line spacing; the styles divide it by 100 with integer division, so 100 to
        /// 199 give 1 em and values below 100 give 0 em.
        /// </summary>
        public int LineSpacing { get { return _LineSpacing; } set { _LineSpacing = value; } }

        /// <summary>
        /// Margin setters take twips and store inches, so 1440 gives 1 inch. The bottom, right and
        /// top getters convert back to twips.
        /// </summary>
        public double MarginBottom { get { return PageLayout.PageSettings.BottomMargin.ConvertUnit(UnitTypeEnum.Twips); } set { PageLayout.PageSettings.BottomMargin = new Unit(value * _twipsXInchConst, UnitTypeEnum.Inch); } }

        /// <summary>
        /// Unlike the other margins, this getter returns the raw inch value, and the setter also
        /// moves the horizontal cursor to the new left margin.
        /// </summary>
        public double MarginLeft { get { return PageLayout.PageSettings.LeftMargin.Value; } set { PageLayout.PageSettings.LeftMargin = new Unit(value * _twipsXInchConst, UnitTypeEnum.Inch); _currentX = PageLayout.PageSettings.LeftMargin.Value; } }

        public double MarginRight { get { return PageLayout.PageSettings.RightMargin.ConvertUnit(UnitTypeEnum.Twips); } set { PageLayout.PageSettings.RightMargin = new Unit(value * _twipsXInchConst, UnitTypeEnum.Inch); } }

        public double MarginTop { get { return PageLayout.PageSettings.TopMargin.ConvertUnit(UnitTypeEnum.Twips); } set { PageLayout.PageSettings.TopMargin = new Unit(value * _twipsXInchConst, UnitTypeEnum.Inch); } }

        /// <summary>
        /// The four margins are read before Landscape changes and written back afterwards, so they
        /// keep their values whatever the orientation switch does to them.
        /// </summary>
        public OrientationSettings Orientation
        {
            get { return _orientation; }
            set
            {
                _orientation = value;
                Unit bot = PageLayout.PageSettings.BottomMargin;
                Unit top = PageLayout.PageSettings.TopMargin;
                Unit left = PageLayout.PageSettings.LeftMargin;
                Unit right = PageLayout.PageSettings.RightMargin;
                PageLayout.PageSettings.Landscape = Orientation == OrientationSettings.orLandscape;
                PageLayout.PageSettings.TopMargin = top;
                PageLayout.PageSettings.BottomMargin = bot;
                PageLayout.PageSettings.LeftMargin = left;
                PageLayout.PageSettings.RightMargin = right;
            }
        }

        /// <summary>
        /// The overlay covers the whole page. Its borders are cleared first so the chosen setting
        /// replaces the old one. Only pbTop, pbBottom and pbAll draw a border here, while
        /// pbTopBottom is used by the header and footer builders instead.
        /// </summary>
        public PageBorderSettings PageBorder
        {
            get { return _pageBorder; }
            set
            {
                overlay.Width = "100%";
                overlay.Height = "100%";
                overlay.Style.Borders.All = null;
                _pageBorder = value;
                switch (_pageBorder)
                {
                    case PageBorderSettings.pbNone:
                        // no borders are already set, solved in the previous condition
                        break;
                    case PageBorderSettings.pbTop:
                        overlay.Style.Borders.Top = LineDef.Default;
                        break;
                    case PageBorderSettings.pbBottom:
                        overlay.Style.Borders.Bottom = LineDef.Default;
                        break;
                    case PageBorderSettings.pbAll:
                        overlay.Style.Borders.All = LineDef.Default;
                        break;
                }
                PageLayout.Overlay = overlay;
            }
        }

        /// <summary>
        /// Takes twips and stores inches in both _pageHeight and the page settings; the getter
        /// converts back to twips, so 16834 twips gives about 11.69 inches and reads back as about
        /// 16834.
        /// </summary>
        public double PageHeight
        {
            get { return PageLayout.PageSettings.Height.ConvertUnit(UnitTypeEnum.Twips); }
            set
            {
                _pageHeight = value * _twipsXInchConst;
                PageLayout.PageSettings.Height = new Unit(value * _twipsXInchConst, UnitTypeEnum.Inch);
            }
        }

        public double PageWidth
        {
            get { return PageLayout.PageSettings.Width.ConvertUnit(UnitTypeEnum.Twips); }
            set
            {
                _pageWidth = value * _twipsXInchConst;
                PageLayout.PageSettings.Width = new Unit(value * _twipsXInchConst, UnitTypeEnum.Inch);
            }

        }

        /// <summary>
        /// The getter reports only Letter, Legal and A4, returning ppr10x11 for any other paper
        /// kind. The setter handles those three and picks the first matching size the printer
        /// offers, or null when there is none.
        /// </summary>
        public PaperSizeSettings PaperSize
        {
            get
            {
                switch (printerSettings.DefaultPageSettings.PaperSize.Kind)
                {
                    case PaperKind.Letter:
                        return PaperSizeSettings.pprLetter;
                    case PaperKind.Legal:
                        return PaperSizeSettings.pprLegal;
                    case PaperKind.A4:
                        return PaperSizeSettings.pprA4;
                    default:
                        return PaperSizeSettings.ppr10x11;
                }
            }
            set
            {
                switch (value)
                {
                    case PaperSizeSettings.pprA4:
                        printerSettings.DefaultPageSettings.PaperSize = printerSettings.PaperSizes.Cast<System.Drawing.Printing.PaperSize>().Where(x => x.Kind == PaperKind.A4).FirstOrDefault();
                        break;
                    case PaperSizeSettings.pprLetter:
                        printerSettings.DefaultPageSettings.PaperSize = printerSettings.PaperSizes.Cast<System.Drawing.Printing.PaperSize>().Where(x => x.Kind == PaperKind.Letter).FirstOrDefault();
                        break;
                    case PaperSizeSettings.pprLegal:
                        printerSettings.DefaultPageSettings.PaperSize = printerSettings.PaperSizes.Cast<System.Drawing.Printing.PaperSize>().Where(x => x.Kind == PaperKind.Legal).FirstOrDefault();
                        break;
                }
            }
        }

        /// <summary>
        /// Accumulates all text in _paragraph but renders only the newly assigned part through
        /// RenderText.
        /// </summary>
        public string Paragraph
        {
            set
            {
                _paragraph += value;
                RenderText(value);
            }
        }

        public double PassY { get { return _passY; } set { _passY = value; } }

        public Unit PenWidth { get { return _PenWidth; } set { _PenWidth = value; } }

        public Color PenColor { get; set; } = Color.Black;

        public Path.DashStyle PenStyle { get { return _PenStyle; } set { _PenStyle = value; } }

        public bool Preview { get { return _Preview; } set { _Preview = value; } }

        public int RenderControl { get; set; }

        public int SpaceAfter { get; set; }

        public Unit SpaceBefore { get { return _spaceBefore; } set { _spaceBefore = value; } }

        public Dictionary<String, DocumentStyle> Styles { get; set; }

        /// <summary>
        /// Each assignment is appended to _tableText, and the new part alone is rendered as a table
        /// unless it is exactly "~".
        /// </summary>
        public string Table
        {
            set
            {
                _tableText += value;
                AddTableText(value);
            }
        }

        public TableBorderSettings TableBorder //Apply to any table in module
        {
            get { return _TableBorder; }
            set { _TableBorder = value; }
        }

        /// <summary>
        /// The getter prefixes '|' to the stored separator character and the setter keeps only the
        /// second character, so "|;" round-trips as ';'. A value shorter than two characters
        /// throws.
        /// </summary>
        public string TableSep
        {
            get { return "|" + _tableSep; }
            set { _tableSep = value[1]; }
        }

        /// <summary>
        /// Only left-top, center-top and center-middle change the alignment; any other value keeps
        /// the current pair, which starts as Justify/Justify.
        /// </summary>
        public TextAlignSettings TextAlign
        {
            set
            {
                switch (value)
                {
                    case TextAlignSettings.taLeftTop:
                        alignHorz = AlignHorzEnum.Left;
                        alignVert = AlignVertEnum.Top;
                        break;
                    case TextAlignSettings.taCenterTop:
                        alignHorz = AlignHorzEnum.Center;
                        alignVert = AlignVertEnum.Top;
                        break;
                    case TextAlignSettings.taCenterMiddle:
                        alignHorz = AlignHorzEnum.Center;
                        alignVert = AlignVertEnum.Center;
                        break;
                }
            }
        }

        public Color TextColor { get { return _textColor; } set { _textColor = value; } }

        /// <summary>
        /// Text longer than two characters that contains '\n' is split on '\n' and each line goes
        /// to AddToBodyText as its own block, so "a\nb" renders two lines. Anything else is
        /// rendered as one block.
        /// </summary>
        public string TextDocument
        {
            set
            {
                if (value.Length > 2 && value.Contains("\n"))
                {
                    string[] textLines;
                    textLines = value.Split(new string[] { "\n" }, StringSplitOptions.None);
                    for (int j = 0; j < textLines.Length; j++)
                    {
                        AddToBodyText(textLines[j]);
                    }

                }
                else
                {
                    AddToBodyText(value);
                }

            }
        }

        public double TextHei { get; set; }

        public string TextRTF { set { RenderText(value); } }

        public int TextWid { get; set; }

        public double X1 { get; set; }

        public double X2 { get; set; }

        public double Y1 { get; set; }

        public double Y2 { get; set; }

        /// <summary>
        /// Width used for table borders in FillTable; line borders in CreateLine use
        /// _tableBorderWidth, which starts at the same 1 cm.
        /// </summary>
        private Unit TableBorderWidth { get; set; } = new Unit(1, UnitTypeEnum.Cm);

        #endregion

        #region Fields

        /// <summary>
        /// _PenWidth feeds rectangles and drawn lines. _spaceBefore becomes the top spacing of
        /// text, cells and boxes.
        /// </summary>
        private Unit _PenWidth = new Unit(2, UnitTypeEnum.Point), _spaceBefore = new Unit(0, UnitTypeEnum.Inch), _tableBorderWidth = new Unit(1, UnitTypeEnum.Cm);
        /// <summary>
        /// _docStarted is set by paStartDoc and cleared when the document ends; RenderText and
        /// FillTable render nothing while it is false.
        /// </summary>
        private bool _currentYSetted = false, _docStarted = false, disable_currentY = false, eventActivated = false, _FontBold = false, _FontItalic = false, _HdrFontBold = false, _HdrFontItalic = false, IsDocumentEnded = false;
        private string _calcTable, _DocumentName = "Document", _ExportFile = "", _footer = "", _FontName = "Arial", _HdrFontName = "Courier New", _header = "", _tableText = "";
        /// <summary>
        /// Footer used on the last page only, set by the Footer setter once a second footer
        /// arrives.
        /// </summary>
        internal string LastFooter = "";
        private string _paragraph = "", _bodyText = "";

        /// <summary>
        /// Separates the column definition and each row inside a Table or CalcTable string.
        /// </summary>
        private char _tableSep = ';';

        private System.Drawing.Drawing2D.DashStyle _PenStyle;
        private ActionSettings _action = ActionSettings.paNull;
        private AlignHorzEnum alignHorz = AlignHorzEnum.Justify;
        private AlignVertEnum alignVert = AlignVertEnum.Justify;
        private bool _emptytable = true;
        /// <summary>
        /// pageChanged is raised by the PageAdded handler and cleared once the cursor has been
        /// reset below the header.
        /// </summary>
        private bool _Preview = true, pageChanged = false;
        /// <summary>
        /// Holds at most two footer texts, kept by the Footer setter as [previous, latest].
        /// </summary>
        private List<string> footers = new List<string>();
        private List<RenderObject> objectCollection = new List<RenderObject>();

        /// <summary>
        /// A single overlay area is reused by every PageBorder assignment and reassigned to the
        /// page layout each time.
        /// </summary>
        private C1.C1Preview.RenderArea overlay = new C1.C1Preview.RenderArea();
        private ExportFormatSettings _originalExportFormat = ExportFormatSettings.vpxPDF;
        private C1PageSettings settings = new C1.C1Preview.C1PageSettings();
        private DrawSettings _draw;
        private C1.C1Preview.Export.ExportProvider _exportFormat = ExportProviders.PdfExportProvider;
        private PrinterSettings printerSettings = new PrinterSettings();

        /// <summary>
        /// The cursor is in inches. The CurrentY setter takes twips and stores inches, so 2880
        /// becomes 2.0, while the CurrentY getter returns inches. _maximunY is the lowest Y that
        /// AddCtlText allows before it starts a new page.
        /// </summary>
        private double _currentX = 0, _currentY = 0, _firstHeightHeader = 0, _maximunY = 0, _passY = 0;
        private int _selectedPage = 0;
        /// <summary>
        /// Inches per twip: 1440 twips x 0.0006944444 is about 1.0 inch.
        /// </summary>
        private const double _twipsXInchConst = 0.0006944444;
        private OrientationSettings _orientation;
        private PageBorderSettings _pageBorder;
        private double _pageHeight = 11.69, _pageWidth = 8.27;

        private int _hdrFontSize = 8, _LineSpacing = 100;

        private float _FontSize = 8.75F;

        private TableBorderSettings _TableBorder;

        private Color _HdrColor = Color.Black, _textColor = Color.Black;
        /// <summary>
        /// While set, FillTable and TextBox attach this tag to the cells they create; RetrieveTag
        /// later reads it back.
        /// </summary>
        private C1.C1Preview.Tag CurrentTag;

        #endregion


        #region Public methods

        /// <summary>
        /// Renders control text line by line at the cursor. Empty input is treated as a single line
        /// break. Text rows advance X by the measured width, and each "\n" row moves down one line.
        /// </summary>
        private void AddCtlText(string value)
        {
            string[] textRows;
            if (String.IsNullOrEmpty(value))
            {
                textRows = new string[1];
                textRows[0] = "\n";
            }
            else
                textRows = splitConserving(value, '\n');

            RenderText renderText;
            // The style object is created without running a constructor, and every property the
            // rows need is assigned below.
            C1.C1Preview.Style style = (C1.C1Preview.Style)FormatterServices.GetUninitializedObject(typeof(C1.C1Preview.Style));

            style.FontBold = CurrentStyle.FontBold;
            style.FontName = CurrentStyle.FontName;
            style.FontSize = _FontSize;
            style.FontItalic = CurrentStyle.FontItalic;
            style.FontUnderline = CurrentStyle.FontUnderline;
            style.Spacing.Bottom = new Unit(LineSpacing / 100, UnitTypeEnum.Em);
            style.TextAlignHorz = alignHorz;
            style.TextAlignVert = alignVert;
            style.Spacing.Top = SpaceBefore;
            style.TextColor = _textColor;


            foreach (string textRow in textRows)
            {
                if (String.IsNullOrEmpty(textRow) || textRow.Equals("\n"))
                {
                    // A placeholder "XX" is rendered only to measure one line's height, then
                    // hidden, so an empty line still advances the cursor by a real line height.
                    renderText = new RenderText("XX", style);
                    CurrentPage.Document.RenderDirect(_currentX, _currentY, renderText);
                    double heightTest = renderText.Location.Height;
                    renderText.Visibility = VisibilityEnum.Hidden;
                    _currentY += heightTest;
                    _currentX = 0;

                    // The test looks one more line ahead: with Y at 9.8 and a 0.2 line height,
                    // 10.0 reaching a 10.0 limit starts a new page. Y then restarts at the top
                    // margin plus header height.
                    if (_currentY + heightTest >= _maximunY) //It is in limit to a page, a new page will be generated
                    {
                        NewPage();
                        Document_NewPage(null, null);
                        _currentY = PageLayout.PageSettings.TopMargin.Value + (PageLayout.PageHeader == null ? 0 : PageLayout.PageHeader.Location.Height);
                        pageChanged = false;
                    }

                }
                else
                {
                    renderText = new RenderText(textRow, style);
                    CurrentPage.Document.RenderDirect(_currentX, _currentY, renderText);
                    // TextWidth returns twips, so the advance is converted to inches before it is
                    // added to X.
                    _currentX += new Unit(TextWidth(value), UnitTypeEnum.Twips).ConvertUnit(UnitTypeEnum.Inch);
                }
            }

        }

        private void AddTableText(string textRow)
        {
            if (textRow.Equals("~") == false) FillTable(textRow);
        }

        /// <summary>
        /// Builds the text in CurrentStyle. When CurrentY was set, the text is placed at the cursor
        /// shifted down by the header height, and block flow is advanced to match. Otherwise it is
        /// flowed.
        /// </summary>
        private void AddToBodyText(string textMain)
        {
            Font bodyFont = new Font(CurrentStyle.FontName, CurrentStyle.FontSize, (CurrentStyle.FontBold ? FontStyle.Bold : FontStyle.Regular));
            RenderText body = new RenderText(textMain, bodyFont, CurrentStyle.TextColor, alignHorz);
            body.Style.FontItalic = CurrentStyle.FontItalic;
            body.Style.FontUnderline = CurrentStyle.FontUnderline;
            if (_currentYSetted)
            {
                // When a header string exists but no header has been laid out yet,
                // CalcHeaderHeight is run first.
                if (HeightHeader == 0 && !String.IsNullOrEmpty(_header))
                    CalcHeaderHeight();

                Unit locY1 = new Unit(_currentY + HeightHeader, UnitTypeEnum.Inch);
                Unit locX1 = new Unit(_currentX, UnitTypeEnum.Inch);
                RenderDirect(locX1, locY1, body);
                Evaluate_currentY(true);
            }
            else
            {
                RenderBlock(body);
                Evaluate_currentY();
            }
            // Once X reaches the available body width, it wraps back to the left margin.
            if (_currentX >= Body.Document.AvailableBlockFlowWidth)
                _currentX = PageLayout.PageSettings.LeftMargin.Value;
        }

        /// <summary>
        /// Reads a column definition's alignment marks. '&gt;' is checked before '&lt;' and '^', so
        /// only the first matching mark in that order applies. '!' adds a right border to the whole
        /// column and can combine with any of them.
        /// </summary>
        private void ApplyTextFormat(string justificationText, int columnIndex, ref RenderTable table, ref RenderText celltext)
        {
            if (justificationText.Contains(">"))
            {
                celltext.Style.TextAlignHorz = AlignHorzEnum.Right;
                celltext.Style.Padding.Right = new Unit(0.04, UnitTypeEnum.Inch);
            }
            else if (justificationText.Contains("<"))
            {
                celltext.Style.TextAlignHorz = AlignHorzEnum.Left;
                celltext.Style.Padding.Left = new Unit(0.05, UnitTypeEnum.Inch);
            }
            else if (justificationText.Contains("^"))
            {
                celltext.Style.TextAlignHorz = AlignHorzEnum.Center;
            }

            if (justificationText.Contains("!"))
            {
                celltext.Style.Padding.Right = new Unit(0.05, UnitTypeEnum.Inch);
                table.Cols[columnIndex].Style.Borders.Right = new LineDef(Color.Black);
            }
        }

        /// <summary>
        /// Lays out the header text split on '|' into left, center and right cells. When there are
        /// exactly three parts and the third contains "%d", the right cell shows a page-number
        /// label.
        /// </summary>
        public void CalcHeaderHeight()
        {

            RenderTable headerTable = new RenderTable(1, 2);
            TableCell cell1 = headerTable.Cells[0, 0];
            TableCell cell2 = headerTable.Cells[0, 1];
            TableCell cell3 = headerTable.Cells[0, 2];
            string[] headers = _header.Split('|');

            FormatTable(cell1, headers[0], AlignHorzEnum.Left, AlignVertEnum.Top);

            FormatTable(cell2, headers.Length > 1 ? headers[1] : string.Empty, AlignHorzEnum.Center, AlignVertEnum.Top);

            if (headers.Count() == 3 && headers[2].Contains("%d"))
            {
                FormatTable(cell3, "Page " + "[PageNo]", AlignHorzEnum.Right, AlignVertEnum.Top);
            }
            else
            {
                FormatTable(cell3, headers.Length > 2 ? headers[2] : string.Empty, AlignHorzEnum.Right, AlignVertEnum.Top);
            }
        }

        /// <summary>
        /// Sums the numeric part of each column definition as twips. For example,
        /// "&lt;1440|&gt;2880;..." gives 4320 twips, so X2 = X1 + 3.0 in. The height comes from
        /// measuring the whole string, scaled by 15 and converted to inches.
        /// </summary>
        private void CalculateTableSize(string value)
        {
            string[] sizes = ValidateJustitifcation(value.Split(_tableSep)[0].Split('|'));
            int size = 0;
            foreach (string s in sizes)
            {
                // Everything but digits and dots is removed before conversion, so ">1440!" counts
                // as 1440.
                size += Convert.ToInt32(Regex.Replace(s, @"[^.0-9]", ""));
            }
            X1 = _currentX;
            X2 = X1 + GetInchesValue(size);
            Y1 = _currentY;
            Font f = new Font(CurrentStyle.FontName, CurrentStyle.FontSize, (CurrentStyle.FontBold ? FontStyle.Bold : FontStyle.Regular));
            double finalHeight = GetInchesValue(CreationGraphics.MeasureString(value, f).Height * 15);
            Y2 = Y1 + finalHeight;
            TextWid = size;
            TextHei = finalHeight;
        }

        /// <summary>
        /// Draws an ellipse in block flow, sized from the X1..X2 and Y1..Y2 bounds computed by
        /// CalcTable.
        /// </summary>
        private void CreateEllipse()
        {
            C1.C1Preview.RenderEllipse ellipse = new C1.C1Preview.RenderEllipse(X1, Y1, X2 - X1, Y2 - Y1);
            RenderBlock(ellipse);
        }

        /// <summary>
        /// Builds a three-cell footer from the normal or last-page text, with "%d" replaced by the
        /// [PageNo] field. The last-page variant goes to the LastPage layout that EndDocument
        /// creates just before this call.
        /// </summary>
        private void CreateFooter(bool isLast = false)
        {
            string footerText = (isLast ? LastFooter : _footer).Replace("%d", "[PageNo]");
            RenderTable footerTable = new RenderTable(1, 2);
            TableCell cell1 = footerTable.Cells[0, 0];
            TableCell cell2 = footerTable.Cells[0, 1];
            TableCell cell3 = footerTable.Cells[0, 2];
            string[] footers = footerText.Split('|');

            FormatTable(cell1, footers[0], AlignHorzEnum.Left, AlignVertEnum.Top);
            FormatTable(cell2, footers.Length > 1 ? footers[1] : string.Empty, AlignHorzEnum.Center, AlignVertEnum.Top);
            FormatTable(cell3, footers.Length > 2 ? footers[2] : string.Empty, AlignHorzEnum.Right, AlignVertEnum.Top);
            SetFooterProperties(ref footerTable);

            if (isLast)
                PageLayouts.LastPage.PageFooter = footerTable;
            else
                PageLayout.PageFooter = footerTable;
        }

        /// <summary>
        /// Replaces "%d" in the stored _header itself, so later header code sees "[PageNo]". It
        /// lays out left, center and right cells and installs them inside a RenderArea as the page
        /// header.
        /// </summary>
        private void CreateHeader(bool isLast = false)
        {
            _header = _header.Replace("%d", "[PageNo]");
            RenderTable headerTable = new RenderTable(1, 2);
            TableCell cell1 = headerTable.Cells[1, 0];
            TableCell cell2 = headerTable.Cells[1, 1];
            TableCell cell3 = headerTable.Cells[1, 2];
            string[] headers = _header.Split('|');


            FormatTable(cell1, headers[0], AlignHorzEnum.Left, AlignVertEnum.Top);

            FormatTable(cell2, headers.Length > 1 ? headers[1] : string.Empty, AlignHorzEnum.Center, AlignVertEnum.Top);

            FormatTable(cell3, headers.Length > 2 ? headers[2] : string.Empty, AlignHorzEnum.Right, AlignVertEnum.Top);

            headerTable.Cols[0].SizingMode = TableSizingModeEnum.Auto;
            headerTable.Cols[0].Width = Unit.Auto;

            headerTable.Cols[1].SizingMode = TableSizingModeEnum.Fixed;
            headerTable.Cols[1].Width = Unit.Auto;

            headerTable.Cols[2].SizingMode = TableSizingModeEnum.Auto;
            headerTable.Cols[2].Width = Unit.Auto;

            SetHeaderProperties(ref headerTable);

            var overlay = new RenderArea();
            overlay.Children.Add(headerTable);
            // The header must be installed before SetHeaderFont, which finds the table as the
            // first child of PageLayout.PageHeader.
            PageLayout.PageHeader = overlay;

            SetHeaderFont();

        }

        /// <summary>
        /// Draws a horizontal rule as an empty table with only a top border, spanning the available
        /// body width. The cursor then moves by its height, and placement depends on whether
        /// CurrentY was set.
        /// </summary>
        private void CreateLine()
        {
            RenderTable line = new RenderTable();
            line.Width = new Unit(Body.Document.AvailableBlockFlowWidth, UnitTypeEnum.Inch);
            line.Style.Borders.Top = new LineDef(_tableBorderWidth, PenColor, Color.Black, PenStyle);
            RenderBlock(line);
            Evaluate_currentY(_currentYSetted);
        }

        /// <summary>
        /// Places a rectangle at (X1, Y1) sized by the differences of the bounds computed by
        /// CalcTable. The bounds are already inches, so no twip conversion is done.
        /// </summary>
        private void CreateRectangle()
        {
            Unit X1Unit = X1;
            Unit Y1Unit = Y1;
            C1.C1Preview.RenderRectangle rectangle = new C1.C1Preview.RenderRectangle(new Unit(X2 - X1, UnitTypeEnum.Inch), new Unit(Y2 - Y1, UnitTypeEnum.Inch), new LineDef(PenWidth, PenColor, Color.Black, PenStyle));
            RenderDirect(X1Unit, Y1Unit, rectangle);
        }

        /// <summary>
        /// doNothing and unknown values draw nothing.
        /// </summary>
        private void DrawShape()
        {
            switch (_draw)
            {
                case DrawSettings.doRectangle:
                    CreateRectangle();
                    break;
                case DrawSettings.doEllipse:
                    CreateEllipse();
                    break;
                case DrawSettings.doLine:
                    CreateLine();
                    break;
            }
        }

        /// <summary>
        /// Prepares a last-page layout with copied page settings, so a distinct last-page footer
        /// can be set. The document is ended only when previewing and started. Any exception is
        /// swallowed, leaving the state as it was at the failure.
        /// </summary>
        private void EndDocument()
        {
            try
            {
                PageLayouts.LastPage = new PageLayout();
                PageLayouts.LastPage.PageSettings = PageLayout.PageSettings.Clone();
                if (!String.IsNullOrEmpty(LastFooter))
                {
                    CreateFooter(true);
                }
                if (Preview && _docStarted)
                {
                    EndDoc();
                    IsDocumentEnded = true;
                    _docStarted = false;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the last body child's height to Y. When a page break occurred, Y is recomputed as
        /// top margin + header height + that child's height. For absolute placement, block flow is
        /// advanced by Y - _passY, for example 3.2 - 1.0 = 2.2 inches, so later flowed content
        /// starts below it.
        /// </summary>
        private void Evaluate_currentY(bool renderDirect = false)
        {
            _currentY += Body.Children[Body.Children.Count - 1].Location.Height;

            if (pageChanged)
            {
                pageChanged = false;
                _currentY = PageLayout.PageSettings.TopMargin.Value + HeightHeader + Body.Children[Body.Children.Count - 1].Location.Height;
            }
            if (renderDirect)
            {
                if (_currentY != _passY)
                    AdvanceBlockFlow(_currentY - _passY);
                _currentYSetted = false;
            }
        }

        /// <summary>
        /// Only start, end, new page, print all and print page are handled; every other action
        /// value does nothing.
        /// </summary>
        private void ExecuteDocumentAction()
        {
            switch (Action)
            {
                case ActionSettings.paStartDoc:
                    IsDocumentEnded = false;
                    _docStarted = true;
                    // Must run before any Paragraph or Table output, since RenderText and
                    // FillTable return early until the document is started.
                    InitializeDocument();
                    break;
                case ActionSettings.paEndDoc:
                    if (_docStarted)
                    {
                        EndDocument();
                        Document_EndDoc(null, null);
                    }
                    // Independent of _docStarted: with an export file and an HTML provider, the
                    // body children are written as HTML and the end event is raised again.
                    if (ExportFile != "" && (_exportFormat is HtmlExportProvider))
                    {
                        C1PrintHtmlExporter.HtmlExport(Body.Children, ExportFile);
                        Document_EndDoc(null, null);
                    }
                    break;
                case ActionSettings.paNewPage:
                    NewPageGeneration();
                    Document_NewPage(null, null);
                    break;
                case ActionSettings.paPrintAll:
                    Print();
                    break;
                case ActionSettings.paPrintPage:
                    // Prints the one page whose index is held in _selectedPage.
                    OutputRange r = new OutputRange(_selectedPage, _selectedPage);
                    Print(printerSettings, r, false);
                    break;
            }
        }

        /// <summary>
        /// Parses a table string made of a column definition and then rows, all separated by
        /// _tableSep, with cells separated by '|'. For example, "&lt;1440|&gt;720;Apple|3;" gives
        /// two columns of 1.0 and 0.5 inch and one row. Rows are placed from table row index 1. Any
        /// parse or render exception is swallowed.
        /// </summary>
        private void FillTable(string textRow)
        {
            try
            {
                if (!_docStarted) return;

                RenderTable table = new RenderTable();
                table.Style.GridLines.All = new LineDef(Color.DarkGray);
                string[] rows = textRow.Split(_tableSep)[0].Split('|');
                IEnumerable<string> cells = textRow.Split(_tableSep).Skip(1);
                double size = 0;

                for (int row = 1; row <= cells.Count(); row++)
                {
                    string[] data = cells.ElementAt(row - 1).Split('|');

                    // On the last row only, a trailing empty cell is dropped, so "Apple|3|" gives
                    // two cells.
                    data = data[data.Count() - 1] == "" && row == cells.Count() ? data.Take(data.Length - 1).ToArray() : data;

                    for (int col = 0; col < data.Length; col++)
                    {
                        RenderText cell = new RenderText();
                        try
                        {
                            // Cell text is used as a format string with {0} = 0 and {1} = the
                            // column index. Text that is not a valid format string falls back to
                            // the raw text.
                            cell.Text = string.Format(data[col], 0, col);
                        }
                        catch
                        {
                            cell.Text = data[col];
                        }

                        // An empty cell gets a line break so the row keeps a line height.
                        cell.Text = cell.Text != "" ? cell.Text : "\n";
                        cell.Style.Spacing.Bottom = new Unit(LineSpacing / 100, UnitTypeEnum.Em);
                        cell.Style.TextAlignHorz = AlignHorzEnum.Left;
                        cell.Style.Spacing.Top = SpaceBefore;
                        cell.Style.Padding.Left = new Unit(.5, UnitTypeEnum.Em);
                        cell.Style.TextAlignVert = alignVert;
                        cell.Style.TextColor = CurrentStyle.TextColor;

                        if (rows.Count() > col)
                        {
                            ApplyTextFormat(rows[col], col, ref table, ref cell);
                        }

                        table.Cells[row, col].RenderObject = cell;

                        //TAG
                        if (CurrentTag != null)
                            table.Cells[row, col].Tag = CurrentTag;
                    }
                }

                for (int r = 0; r < rows.Length; r++)
                {
                    double temp4 = Convert.ToDouble(Regex.Replace(rows[r], @"[^.0-9]", ""));
                    // Column widths come from the numeric part of each definition in twips. A
                    // definition without digits throws here, and the whole table is skipped.
                    table.Cols[r].Width = new Unit(Convert.ToDouble(Regex.Replace(rows[r], @"[^.0-9]", "")) * _twipsXInchConst, UnitTypeEnum.Inch);
                    size += temp4;

                }

                size = size * _twipsXInchConst;
                // The total width is truncated to tenths of an inch: 5000 twips is about 3.47 in,
                // which becomes 3.4 in.
                table.Width = new Unit(Math.Truncate(size * 10) / 10, UnitTypeEnum.Inch);
                table.Style.GridLines.All = null;

                table.Style.FontBold = CurrentStyle.FontBold;
                table.Style.FontName = CurrentStyle.FontName;
                table.Style.FontSize = CurrentStyle.FontSize;
                table.Style.FontItalic = CurrentStyle.FontItalic;
                table.Style.FontUnderline = CurrentStyle.FontUnderline;
                if (TableBorder == TableBorderSettings.tbAll)
                {
                    table.Style.GridLines.All = new LineDef(TableBorderWidth, PenColor, Color.Black, PenStyle);
                }
                else if (TableBorder == TableBorderSettings.tbBottom)
                {
                    table.Style.Borders.Bottom = new LineDef(TableBorderWidth, PenColor, Color.Black, PenStyle);
                }
                else if (TableBorder == TableBorderSettings.tbTop)
                {
                    table.Style.Borders.Top = new LineDef(TableBorderWidth, PenColor, Color.Black, PenStyle);
                }
                else if (TableBorder == TableBorderSettings.tbTopBottom)
                {
                    table.Style.Borders.Top = new LineDef(TableBorderWidth, PenColor, Color.Black, PenStyle);
                    table.Style.Borders.Bottom = new LineDef(TableBorderWidth, PenColor, Color.Black, PenStyle);
                }

                if (eventActivated)
                {
                    objectCollection.Add(table);
                }
                else if (_currentYSetted)
                {
                    Unit locAux1 = new Unit(_currentY, UnitTypeEnum.Inch);
                    Unit locAux2 = new Unit(_currentX, UnitTypeEnum.Inch);
                    RenderDirect(locAux2, locAux1, table);
                    Evaluate_currentY(true);
                }
                else
                {
                    RenderBlock(table);
                    // pageChanged is captured before Evaluate_currentY clears it, so the PDF check
                    // below still knows the table crossed onto a new page.
                    bool test = pageChanged;
                    Evaluate_currentY();

                    // For PDF output, a table that triggered a page break is hidden, flow is
                    // rewound by its height, the new-page event is raised and a copy is flowed
                    // again.
                    if (Pages.Count >= 1 & test && (_originalExportFormat.ToString() == "vpxPDF"))
                    {
                        RenderObject render = table.Clone();
                        table.Visibility = VisibilityEnum.Hidden;
                        AdvanceBlockFlow(-table.Location.Height);
                        Document_NewPage(null, null);
                        RenderBlock(render);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns a fill for solid or transparent brush styles and null for every other style.
        /// </summary>
        private Brush GetBrush()
        {
            Brush brush = null;
            switch (BrushStyle)
            {
                case BrushStyleSettings.bsSolid:
                    brush = new SolidBrush(BrushColor);
                    break;
                case BrushStyleSettings.bsTransparent:
                    brush = new SolidBrush(Color.Transparent);
                    break;
            }
            return brush;
        }

        /// <summary>
        /// Works in inches. The header and footer are created before StartDoc so the first page
        /// already carries them. A header containing "Control Totals" keeps the current Y instead
        /// of resetting it below the header. _maximunY is set to the bottom of the usable body
        /// area.
        /// </summary>
        private void InitializeDocument()
        {
            ResolvedUnit = UnitTypeEnum.Inch;
            DefaultUnit = UnitTypeEnum.Inch;

            //Before initialize the document will be configurated the header and footer

            bool hasControlTotals = false;
            if (!String.IsNullOrEmpty(_header))
            {
                CreateHeader();
                hasControlTotals = _header.Contains("Control Totals");
            }

            if (!String.IsNullOrEmpty(_footer))
            {
                CreateFooter();
            }


            StartDoc();
            disable_currentY = true;
            _firstHeightHeader = 0;
            if (!hasControlTotals)
                _currentY = PageLayout.PageSettings.TopMargin.Value + (PageLayout.PageHeader == null ? 0 : PageLayout.PageHeader.Location.Height);
            _maximunY = PageLayout.PageSettings.TopMargin.Value + (PageLayout.PageHeader == null ? 0 : PageLayout.PageHeader.Location.Height) + AvailableBlockFlowHeight;
            Document_NewPage(null, null);
            disable_currentY = false;
        }

        private bool isSeparator(char value, params char[] separators)
        {
            foreach (char s in separators)
            {
                if (value.Equals(s))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Starts a new page and resets Y to the top margin alone, without the header height that
        /// AddCtlText adds. Exceptions are swallowed.
        /// </summary>
        private void NewPageGeneration()
        {
            try
            {
                Body.Document.NewPage();

                _currentY = PageLayout.PageSettings.TopMargin.Value;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renders text in CurrentStyle only after the document has started. Absolute placement
        /// uses the cursor without adding the header height, unlike AddToBodyText.
        /// </summary>
        private void RenderText(string text)
        {
            if (!_docStarted) return;

            RenderText render = new RenderText(text);
            render.Style.Font = new Font(CurrentStyle.FontName, CurrentStyle.FontSize);
            render.Style.FontBold = CurrentStyle.FontBold;
            render.Style.FontItalic = CurrentStyle.FontItalic;
            render.Style.FontUnderline = CurrentStyle.FontUnderline;
            render.Style.Spacing.Bottom = new Unit(LineSpacing / 100, UnitTypeEnum.Em);
            render.Style.Spacing.Top = SpaceBefore;
            render.Style.TextAlignHorz = alignHorz;
            render.Style.TextAlignVert = alignVert;
            render.Style.TextColor = CurrentStyle.TextColor;

            if (eventActivated)
            {
                objectCollection.Add(render);
            }
            else if (_currentYSetted)
            {

                if (HeightHeader == 0 && !String.IsNullOrEmpty(_header))
                    CalcHeaderHeight();

                Unit locY1 = new Unit(_currentY, UnitTypeEnum.Inch);
                Unit locX1 = new Unit(_currentX, UnitTypeEnum.Inch);
                RenderDirect(locX1, locY1, render);
                Evaluate_currentY(true);
            }
            else
            {

                RenderBlock(render);
                Evaluate_currentY();
            }
        }

        /// <summary>
        /// Expects the page header to be a container whose first child is the header table, as
        /// CreateHeader builds it, and reapplies the header font to every cell.
        /// </summary>
        private void SetHeaderFont()
        {
            if (PageLayout.PageHeader != null)
            {
                foreach (TableCell cell in ((RenderTable)PageLayout.PageHeader.Children[0]).Cells)
                {
                    cell.Style.Font = new Font(HdrFontName, HdrFontSize);
                    cell.Style.FontBold = HdrFontBold;
                    cell.Style.FontUnderline = HdrFontUnderline;
                    cell.Style.FontItalic = HdrFontItalic;
                }
            }
        }

        /// <summary>
        /// Draws a 1 pt line under the header for pbTop and pbTopBottom and always leaves 0.1 inch
        /// below it.
        /// </summary>
        private void SetHeaderProperties(ref RenderTable table)
        {
            if (PageBorder == PageBorderSettings.pbTop || PageBorder == PageBorderSettings.pbTopBottom)
                table.Style.Borders.Bottom = new LineDef("1pt", Color.Black);
            table.Style.Spacing.Bottom = new Unit(0.1, UnitTypeEnum.Inch);
        }

        /// <summary>
        /// Splits on the separators but keeps each separator as its own "\n" entry. For example,
        /// "ab\ncd" gives ["ab", "\n", "cd"], "ab\n" gives ["ab", "\n"] and "\n\n" gives ["\n",
        /// "\n"]. An empty string gives an empty array.
        /// </summary>
        private string[] splitConserving(string value, params char[] separators)
        {
            var result = new List<string>();
            int last = 0;

            for (int i = 0; i < value.Length; ++i)
            {
                if (isSeparator(value[i], separators))
                {
                    if (last < i)
                        result.Add(value.Substring(last, i - last));

                    result.Add("\n");
                    last = i + 1;
                }

                // On the last character, any text after the final separator is added as the
                // closing piece.
                if (i == value.Length - 1)
                {
                    if (last < value.Length)
                        result.Add(value.Substring(last, value.Length - last));
                }
            }

            return result.ToArray();

        }

        /// <summary>
        /// A definition with two or more '&gt;' marks is cut down to '&gt;' plus the text between
        /// the first and second marks. For example, "&gt;1440&gt;x" becomes "&gt;1440".
        /// </summary>
        private string[] ValidateJustitifcation(string[] justifications)
        {
            for (int i = 0; i < justifications.Length; i++)
            {
                if (Regex.Matches(justifications[i], ">").Count > 1)
                {
                    justifications[i] = ">" + justifications[i].Split('>')[1];
                }
            }
            return justifications;
        }

        /// <summary>
        /// All four coordinates are twips. GetInchesValue rounds each one to a whole twip before
        /// converting it to inches.
        /// </summary>
        public void DrawLine(double lineX1, double lineY1, double lineX2, double lineY2)
        {
            RenderDirectLine(new Unit(GetInchesValue(lineX1), UnitTypeEnum.Inch), new Unit(GetInchesValue(lineY1), UnitTypeEnum.Inch), new Unit(GetInchesValue(lineX2), UnitTypeEnum.Inch), new Unit(GetInchesValue(lineY2), UnitTypeEnum.Inch), new LineDef(PenWidth, PenColor, PenStyle));
        }

        public void DrawPicture(Image picture, double left, double top, double width, double height)
        {
            RenderDirectImage(new Unit(GetInchesValue(left), UnitTypeEnum.Inch), new Unit(GetInchesValue(top), UnitTypeEnum.Inch), picture, GetInchesValue(width), GetInchesValue(height), new ImageAlign(ImageAlignHorzEnum.Center, ImageAlignVertEnum.Center, true, true, true, false, false));
        }

        /// <summary>
        /// Corners are in twips. The fill comes from GetBrush and is null for brush styles other
        /// than solid or transparent.
        /// </summary>
        public void DrawRectangle(double X1, double Y1, double X2, double Y2)
        {
            RenderDirectRectangle(new Unit(GetInchesValue(X1), UnitTypeEnum.Inch), new Unit(GetInchesValue(Y1), UnitTypeEnum.Inch), new Unit(GetInchesValue(X2), UnitTypeEnum.Inch), new Unit(GetInchesValue(Y2), UnitTypeEnum.Inch), new LineDef(PenWidth, PenColor, PenStyle), GetBrush());
        }

        /// <summary>
        /// The table is added only if set_TableCell stored at least one non-empty value.
        /// CurrentTable is always cleared, so the cell accessors need a new StartTable first.
        /// </summary>
        public void EndTable()
        {
            if (!_emptytable)
            {
                Body.Children.Add(CurrentTable);
                RenderBlock(CurrentTable);
            }
            CurrentTable = null;
        }

        public void EndTag()
        {
            CurrentTag = null;
        }

        /// <summary>
        /// Exports every page with the provider chosen by the last ExportFormat assignment, PDF by
        /// default.
        /// </summary>
        public void ExportExtension(string fileName)
        {
            Export(fileName, _exportFormat, OutputRange.All, false);
        }

        /// <summary>
        /// Used for header and footer cells, so it applies the header font, style and color rather
        /// than the body style.
        /// </summary>
        public void FormatTable(TableCell cell, string text, AlignHorzEnum horz, AlignVertEnum vert)
        {


            cell.Style.TextAlignHorz = horz;
            cell.Style.TextAlignVert = vert;
            cell.Style.Font = new Font(HdrFontName, HdrFontSize);
            cell.Style.FontItalic = HdrFontItalic;
            cell.Style.FontBold = HdrFontBold;
            cell.Style.FontUnderline = HdrFontUnderline;
            cell.Style.TextColor = HdrColor;


            cell.Text = text;

        }

        /// <summary>
        /// Rounds to a whole twip before scaling: 720.4 becomes 720, which gives 0.5 inch.
        /// </summary>
        public double GetInchesValue(double TwipsValue)
        {
            return Convert.ToInt32(TwipsValue) * _twipsXInchConst;
        }

        /// <summary>
        /// Row is used as given while Col is 1-based, so column 1 reads cell index 0.
        /// </summary>
        public object get_TableCell(int Row, int Col)
        {
            return CurrentTable.Cells[Row, Col - 1].Text;
        }

        /// <summary>
        /// Converts pixel coordinates to inches with the screen DPI, so 192 px at 96 DPI is 2
        /// inches. Page defaults to index 0. Returns the tag name of the first tagged cell in the
        /// first table whose bounds contain the point. Any failure, including a non-table child
        /// under the point, gives an empty string.
        /// </summary>
        public string RetrieveTag(int Left, int Top, int? Right, int? Bottom, int? Page, bool ClientCoords)
        {
            try
            {
                float dpiX;
                float dpiY;
                using (var graph = Graphics.FromHwnd(IntPtr.Zero))
                {
                    dpiX = graph.DpiX;
                    dpiY = graph.DpiY;
                }

                float x = Left / dpiX;
                float y = Top / dpiY;

                C1.C1Preview.C1Page pag;
                if (Page != null)
                {
                    pag = Pages[Convert.ToInt32(Page)];
                }
                else
                {
                    pag = Pages[0];
                }


                foreach (RenderObject obj in pag.Document.Body.Children)
                {
                    double X1, X2, Y1, Y2;
                    X1 = obj.Location.X;
                    Y1 = obj.Location.Y;
                    X2 = X1 + obj.Location.Width;
                    Y2 = Y1 + obj.Location.Height;

                    if (X1 <= x && X2 >= x && Y1 <= y && Y2 >= y)
                    {
                        foreach (TableCell cell in ((RenderTable)obj).Cells)
                        {
                            if (cell.Tag != null)
                            {
                                return ((C1.C1Preview.Tag)cell.Tag).Name;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return String.Empty;
        }

        public Font returnFont()
        {
            return new Font(FontName, FontSize, FontBold ? FontStyle.Bold : FontStyle.Regular);
        }

        public Font returnHdrFont()
        {
            return new Font(HdrFontName, HdrFontSize, HdrFontBold ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>
        /// Only the file name is used, and the document is always saved in the C1d format.
        /// </summary>
        public void SaveDoc(string strFileName, object p1, object p2, object p3)
        {
            Save(strFileName, C1DocumentFormatEnum.C1d);
        }

        /// <summary>
        /// Keeps CurrentStyle and the Font* properties in step. The size is truncated to a whole
        /// number, so 8.75 becomes 8.
        /// </summary>
        public void setFont(Font font)
        {
            CurrentStyle.FontName = FontName = font.Name;
            CurrentStyle.FontSize = FontSize = (int)font.Size;
            CurrentStyle.FontBold = FontBold = font.Bold;
            CurrentStyle.FontItalic = FontItalic = font.Italic;
            CurrentStyle.FontUnderline = FontUnderline = font.Underline;
        }

        /// <summary>
        /// Underline is not copied; HdrFontUnderline keeps its previous value.
        /// </summary>
        public void setFontHdr(Font font)
        {
            HdrFontName = font.Name;
            HdrFontSize = (int)font.Size;
            HdrFontBold = font.Bold;
            HdrFontItalic = font.Italic;
        }


        /// <summary>
        /// Draws a 1 pt line above the footer for pbBottom and pbTopBottom.
        /// </summary>
        public void SetFooterProperties(ref RenderTable table)
        {
            if (PageBorder == PageBorderSettings.pbBottom || PageBorder == PageBorderSettings.pbTopBottom)
                table.Style.Borders.Top = new LineDef(new Unit(1, UnitTypeEnum.Point), Color.Black);
        }

        /// <summary>
        /// Null or empty values are ignored and leave the table counted as empty. Col is 1-based,
        /// and StartTable must have run first.
        /// </summary>
        public void set_TableCell(int Row, int Col, string Value)
        {
            if (!String.IsNullOrEmpty(Value))
            {
                _emptytable = false;
                CurrentTable.Cells[Row, Col - 1].Style.Font = new Font(CurrentStyle.FontName, CurrentStyle.FontSize);
                CurrentTable.Cells[Row, Col - 1].Style.FontBold = CurrentStyle.FontBold;
                CurrentTable.Cells[Row, Col - 1].Style.FontItalic = CurrentStyle.FontItalic;
                CurrentTable.Cells[Row, Col - 1].Text = Value;
            }
        }
        /// <summary>
        /// Col is 1-based and Value is in twips, so 2880 makes column index 0 or higher 2 inches
        /// wide.
        /// </summary>
        public void set_TableWidth(int Col, double Value)
        {
            CurrentTable.Cols[Col - 1].Width = new Unit(Value * _twipsXInchConst, UnitTypeEnum.Inch);
        }

        public void StartTable()
        {
            CurrentTable = new RenderTable();
            _emptytable = true;
        }

        /// <summary> 
        /// Class Tag is from C1 C1Preview to define a scoop content
        /// inside the report.
        /// </summary>
        public void StartTag(string v, object p1 = null, object p2 = null, object p3 = null, object p4 = null)
        {
            // Cells created by FillTable and TextBox are tagged with this tag until EndTag clears
            // it. The extra parameters are ignored.
            CurrentTag = new C1.C1Preview.Tag(v);
        }

        /// <summary>
        /// Positions and sizes are twips. The text sits in a one-cell table placed at an absolute
        /// position and does not move the cursor. Both brush styles draw a 2 pt border, and
        /// transparent also clears the background.
        /// </summary>
        public void TextBox(string text, int x1, int y1, int width, int height, bool wrap = true, bool calc = false, bool shade = false)
        {
            RenderText Text = new RenderText(text);
            Text.Style.FontBold = CurrentStyle.FontBold;
            Text.Style.FontName = CurrentStyle.FontName;
            Text.Style.FontSize = CurrentStyle.FontSize;
            Text.Style.FontItalic = CurrentStyle.FontItalic;
            Text.Style.FontUnderline = CurrentStyle.FontUnderline;
            Text.Style.WordWrap = wrap;
            Text.Style.BackColor = BrushColor;

            switch (BrushStyle)
            {
                case BrushStyleSettings.bsSolid:
                    Text.Style.Borders.Top = new LineDef(new Unit(2, UnitTypeEnum.Point), PenColor, Color.Black, PenStyle);
                    Text.Style.Borders.Bottom = new LineDef(new Unit(2, UnitTypeEnum.Point), PenColor, Color.Black, PenStyle);
                    Text.Style.Borders.Right = new LineDef(new Unit(2, UnitTypeEnum.Point), PenColor, Color.Black, PenStyle);
                    Text.Style.Borders.Left = new LineDef(new Unit(2, UnitTypeEnum.Point), PenColor, Color.Black, PenStyle);
                    break;
                case BrushStyleSettings.bsTransparent:
                    Text.Style.Borders.Top = new LineDef(new Unit(2, UnitTypeEnum.Point), PenColor, Color.Black, PenStyle);
                    Text.Style.Borders.Bottom = new LineDef(new Unit(2, UnitTypeEnum.Point), PenColor, Color.Black, PenStyle);
                    Text.Style.Borders.Right = new LineDef(new Unit(2, UnitTypeEnum.Point), PenColor, Color.Black, PenStyle);
                    Text.Style.Borders.Left = new LineDef(new Unit(2, UnitTypeEnum.Point), PenColor, Color.Black, PenStyle);
                    Text.Style.BackColor = Color.Transparent;
                    break;
            }
            Text.Style.Spacing.Bottom = new Unit(LineSpacing / 100, UnitTypeEnum.Em);
            Text.Style.TextAlignHorz = alignHorz;
            Text.Style.TextAlignVert = alignVert;
            Text.Style.Spacing.Top = _spaceBefore;
            Text.Style.FontItalic = _FontItalic;
            Text.Style.TextColor = CurrentStyle.TextColor;


            RenderTable table = new RenderTable();
            table.Height = GetInchesValue(height);
            table.Width = GetInchesValue(width);
            //add Tag   
            table.Cells[0, 0].RenderObject = Text;
            if (CurrentTag != null)
            {
                table.Cells[0, 0].Tag = CurrentTag;
                // A tag is registered in the document's Tags collection only once per name.
                if (Tags.FindByName(CurrentTag.Name) == null) Tags.Add(CurrentTag);
            }
            RenderDirect(GetInchesValue(x1), GetInchesValue(y1), table);

        }

        /// <summary>
        /// Uses the Font* properties, not CurrentStyle. The measured width is truncated before
        /// scaling, so 40.7 becomes 40, which gives 532.
        /// </summary>
        public int TextWidth(string text)
        {
            Font f = new Font(_FontName, _FontSize);
            return Convert.ToInt32((int)CreationGraphics.MeasureString(text, f).Width * 13.3);
        }

        
        #endregion
        #region Auxiliar Enum


        /// <summary>
        /// ExecuteDocumentAction handles only paStartDoc, paEndDoc, paNewPage, paPrintAll and
        /// paPrintPage.
        /// </summary>
        public enum ActionSettings
        {
            paNone = 0,
            paPrintFile = 1,
            paChoosePrintFile = 2,
            paStartDoc = 3,
            paNewPage = 4,
            paNewCol = 5,
            paEndDoc = 6,
            paAbortDoc = 7,
            paPrintPage = 8,
            paChoosePrintPage = 9,
            paCopyPage = 10,
            paPrintAll = 11,
            paChoosePrintAll = 12,
            paChoosePrinter = 13,
            paPageSetup = 14,
            paNull = -1,
        }

        /// <summary>
        /// GetBrush and TextBox act only on bsSolid and bsTransparent.
        /// </summary>
        public enum BrushStyleSettings
        {
            bsSolid = 0,
            bsTransparent = 1,
            bsHorzLine = 2,
            bsVertLine = 3,
            bsDiagonalUp = 4,
            bsDiagonalDown = 5,
            bsCross = 6,
            bsDiagonalCross = 7
        }

        public enum DrawSettings
        {
            doNothing = 0,
            doLine = 1,
            doRectangle = 2,
            doEllipse = 3
        }

        /// <summary>
        /// The ExportFormat setter maps only vpxDHTML, vpxPlainHTML, vpxRTF and vpxPDF to
        /// providers.
        /// </summary>
        public enum ExportFormatSettings
        {
            vpxDHTML = 1,
            vpxPlainHTML = 0,
            vpxPagedHTML = 2,
            vpxPagedDHTML = 3,
            vpxRTF = 4,
            vpxDHTMLExtended = 6,
            vpxRTFExtended = 5,
            vpxPDF = 7
        }

        public enum MousePointerSettings
        {
            mpDefault = 0,
            mpSize = 5,
            mpHandPoint = 50
        }

        public enum OrientationSettings
        {
            orPortrait = 0,
            orLandscape = 1
        }

        /// <summary>
        /// The PageBorder setter draws pbTop, pbBottom and pbAll on the overlay. The header and
        /// footer builders also react to pbTopBottom.
        /// </summary>
        public enum PageBorderSettings
        {
            pbNone = 0,
            pbTop = 2,
            pbBottom = 1,
            pbTopBottom = 3,
            pbBox = 4,
            pbColumns = 5,
            pbColTopBottom = 6,
            pbAll = 7,
            pbColTop = 8,
            pbColBottom = 9
        }

        /// <summary>
        /// The PaperSize setter handles pprA4, pprLetter and pprLegal; the getter reports those
        /// three and otherwise ppr10x11.
        /// </summary>
        public enum PaperSizeSettings
        {
            ppr10x11 = 1,
            ppr10x14 = 2,
            ppr11x17 = 3,
            ppr15x11 = 4,
            ppr9x11 = 5,
            pprA2 = 6,
            pprA3 = 7,
            pprA3Extra = 8,
            pprA3ExtraTransverse = 9,
            pprA3Transverse = 10,
            pprA4 = 11,
            pprA4Extra = 12,
            pprA4Plus = 13,
            pprA4Small = 14,
            pprA4Transverse = 15,
            pprA5 = 16,
            pprA5Extra = 17,
            pprA5Transverse = 18,
            pprAPlus = 19,
            pprB4 = 20,
            pprB5 = 21,
            pprB5Extra = 22,
            pprB5Transverse = 23,
            pprBPlus = 24,
            pprCSheet = 25,
            pprDSheet = 26,
            pprEnv10 = 27,
            pprEnv11 = 28,
            pprEnv12 = 29,
            pprEnv14 = 30,
            pprEnv9 = 31,
            pprEnvB4 = 32,
            pprEnvB5 = 33,
            pprEnvB6 = 34,
            pprEnvC3 = 35,
            pprEnvC4 = 36,
            pprEnvC5 = 37,
            pprEnvC6 = 38,
            pprEnvC65 = 39,
            pprEnvDL = 40,
            pprEnvInvite = 41,
            pprEnvItaly = 42,
            pprEnvMonarch = 43,
            pprEnvPersonal = 44,
            pprESheet = 45,
            pprExecutive = 46,
            pprFanfoldLglGerman = 47,
            pprFanfoldStdGerman = 48,
            pprFanfoldUS = 49,
            pprFolio = 50,
            pprISOB4 = 51,
            pprJapanesePostcard = 52,
            pprLedger = 53,
            pprLegal = 54,
            pprLegalExtra = 55,
            pprLetter = 56,
            pprLetterExtra = 57,
            pprLetterExtraTransverse = 58,
            pprLetterPlus = 59,
            pprLetterSmall = 60,
            pprLetterTransverse = 61,
            pprNote = 62,
            pprQuarto = 63,
            pprStatement = 64,
            pprTabloid = 65,
            pprTabloidExtra = 66,
            pprUser = 67
        }

        public enum PenStyleSettings
        {
            psSolid = 0,
            psDash = 1,
            psDot = 2,
            psDashDot = 3,
            psDashDotDot = 4,
            psInsideSolid = 6,
            psTransparent = 9
        }

        public enum PrinterErrorSettings
        {
            vperAlreadyPrinting = 1,
            vperCantAccessPrinter = 2,
            vperCantInBrowser = 3,
            vperCantStartJob = 4,
            vperControlIncapable = 5,
            vperDeviceIncapable = 6,
            vperUserAborted = 7
        }

        public enum StyleFlagsSettings
        {
            vpsAll = 65535,
            vpsCharacter = 1,
            vpsContent = 7,
            vpsGraphics = 4,
            vpsPage = 8,
            vpsParagraph = 2
        }

        /// <summary>
        /// FillTable draws borders for tbAll, tbBottom, tbTop and tbTopBottom; other values leave
        /// the table without borders.
        /// </summary>
        public enum TableBorderSettings
        {
            tbNone = 0,
            tbTop = 2,
            tbBottom = 1,
            tbTopBottom = 3,
            tbBox = 4,
            tbColumns = 5,
            tbColTopBottom = 6,
            tbAll = 7,
            tbBoxRows = 8,
            tbBoxColumns = 9,
            tbBellowHeader = 10,
            tbRows = 11
        }

        public enum TableCellSettings
        {
            tcCols = 2,
            tcRows = 1,
            tcText = 18,
            tcColWidth = 13
        }

        /// <summary>
        /// The TextAlign setter changes alignment only for taLeftTop, taCenterTop and
        /// taCenterMiddle.
        /// </summary>
        public enum TextAlignSettings
        {
            taLeftTop = 0,
            taCenterTop = 1,
            taRightTop = 2,
            taLeftBottom = 3,
            taCenterBottom = 4,
            taRightBottom = 5,
            taLeftMiddle = 6,
            taCenterMiddle = 7,
            taRightMiddle = 8,
            taJustTop = 9,
            taJustBottom = 10,
            taJustMiddle = 11
        }

        #endregion

        #region Private events
        /// <summary>
        /// Flags a page change only for page numbers above 0 and only while a document is started;
        /// the cursor itself is reset later.
        /// </summary>
        private void C1PrintDocumentExtension_PageAdded(C1.C1Preview.C1PrintDocument sender, PageEventArgs e)
        {
            if (e.Page.PageNo > 0)
            {
                if (_docStarted)
                {
                    pageChanged = true;
                }
            }
        }
        /// <summary>
        /// Raises EndDocEvent with this document as sender when anyone is subscribed.
        /// </summary>
        public void Document_EndDoc(object sender, System.EventArgs e)
        {
            if (EndDocEvent != null)
            {
                EndDocEvent(this, e);
            }
        }

        /// <summary>
        /// Raises NewPageEvent with this document as sender when anyone is subscribed.
        /// </summary>
        public void Document_NewPage(object sender, System.EventArgs e)
        {
            if (NewPageEvent != null)
            {
                NewPageEvent(this, e);
            }
        }

        #endregion
    }
}
