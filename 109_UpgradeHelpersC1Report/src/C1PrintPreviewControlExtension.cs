/*
 * Wraps a print-preview control around a C1PrintDocumentExtension held in the `document` field, so
 * that callers can drive printing through control-level properties and methods. Most members
 * forward to that document. Coordinates and sizes given in twips, or as unit strings, are
 * converted to inches or twips on the way through. StartDoc swaps in a fresh document that copies
 * fonts, header, footer, styles, spacing and export settings from the previous one, then starts
 * it. Members that reach `document` after a StartDoc act on the new instance. Paging, zoom and the
 * hand tool are driven by clicking the built-in toolbar buttons until the shown state matches the
 * requested value.
 */
using C1.C1Preview;
using System;
using System.ComponentModel;
using System.Drawing;
using C1.Win.C1Preview;
using System.Linq;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace UpgradeHelpers.C1Report
{
    public class C1PrintPreviewControlExtension : C1PrintPreviewControl
    {
        /// <summary>
        /// Converts between the caller's percentage zoom and the pane's fractional zoom factor; for
        /// example, 150 percent becomes 1.5.
        /// </summary>
        private const int zoomDivisor = 100;

        /// <summary>
        /// The document currently shown and edited. StartDoc replaces it, and every forwarding
        /// member reads the field at call time.
        /// </summary>
        private C1PrintDocumentExtension document = new C1PrintDocumentExtension();
        /// <summary>
        /// Subscriptions are added to whichever document `document` points to at that moment,
        /// wrapped in a new delegate. Handlers attached before a StartDoc call stay on the document
        /// that was current when they were added.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public event EventHandler EndDocEvent
        {
            add
            {
                document.EndDocEvent += new EventHandler(value.Invoke);
            }
            remove
            {
                document.EndDocEvent -= value;
            }
        }

        /// <summary>
        /// Tracks whether the toolbar's hand tool is toggled on. The MousePointer setter reads it
        /// to decide whether a click is needed, since each PerformClick flips that tool.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private bool isHandSelected { get; set; } = true;

        /// <summary>
        /// Hides the search, text, file and page toolbars and the navigation panel, then binds the
        /// wrapped document to the control. The TextChanged hook routes any text set on the control
        /// into the document.
        /// </summary>
        public C1PrintPreviewControlExtension()
        {
            ToolBars.Search.Visible = false;
            ToolBars.Text.Visible = false;
            ToolBars.File.Visible = false;
            ToolBars.Page.Visible = false;
            PreviewNavigationPanel.Visible = false;

            Document = document;
            this.TextChanged += C1PrintPreviewControlExtension_TextChanged;
        }

        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            set
            {
                // The size is truncated to a whole number by the int cast, so 10.5 points becomes
                // 10 in the document while the base font keeps 10.5.
                document.FontName = value.Name;
                document.FontSize = (int)value.Size;
                base.Font = value;
            }
        }

        /// <summary>
        /// Only the setter is overridden, so reads still come from the base control, while writes
        /// go to the document's text instead of the control caption.
        /// </summary>
        public override string Text { set { document.TextDocument = value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AbortWindow { get { return document.AbortWindow; } set { document.AbortWindow = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.ActionSettings Action
        {
            get { return document.Action; }
            set {
                // Starting a document is routed to StartDoc so that a fresh document replaces the
                // current one. Every other action is passed straight to the current document.
                if (value == C1PrintDocumentExtension.ActionSettings.paStartDoc)
                {
                    StartDoc();
                }
                else
                {
                    document.Action = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BodyText { set => document.BodyText = value; }
        public Color BrushColor { get => document.BrushColor; set => document.BrushColor = value; }
        public C1PrintDocumentExtension.BrushStyleSettings BrushStyle { get => document.BrushStyle; set => document.BrushStyle = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CalcParagraph { get => document.CalcParagraph; set => document.CalcParagraph = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CalcTable { get => document.CalcTable; set => document.CalcTable = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CalcText { set => document.CalcText = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Columns { get => document.Columns; set => document.Columns = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public short Copies { get => document.Copies; set => document.Copies = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CtlText { set => document.CtlText = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentPage
        {
            // Reports the number of pages generated so far. Any exception while reading Pages
            // yields 1.
            get { try { return document.Pages.Count; } catch { return 1; } }
        }
        /// <summary>
        /// The getter converts the document's inch value to whole twips. The setter accepts a
        /// number in twips or a unit string; a result of exactly zero falls back to the left margin
        /// as MarginLeft reports it, so the cursor is never placed at the very page edge through
        /// this setter.
        /// </summary>
        public object CurrentX
        {
            get => GetTwipsValue(document.CurrentX);
            set
            {
                var xValue = GetTwipsValueFromObject(value);
                if (xValue != 0.0f)
                {
                    document.CurrentX = document.GetInchesValue(xValue);
                    return;
                }
                document.CurrentX = document.GetInchesValue(Convert.ToDouble(MarginLeft));
            }
        }
        public object CurrentY
        {
            get => GetTwipsValue(document.CurrentY);
            set
            {
                // The previous Y is saved to PassY before it is overwritten. The new twip value is
                // stored without the inch conversion that CurrentX applies.
                var yValue = GetTwipsValueFromObject(value);
                document.PassY = document.CurrentY;
                document.CurrentY = yValue;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DefaultDevice { get => document.DefaultDevice; set => document.DefaultDevice = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Device { get => document.Device; set => document.Device = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DocName { get => document.DocName; set => document.DocName = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.DrawSettings Draw { set => document.Draw = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.PrinterErrorSettings Error { get => document.Error; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ErrorDescription { get => document.ErrorDescription; set => document.ErrorDescription = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ExportFile { get => document.ExportFile; set => document.ExportFile = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.ExportFormatSettings ExportFormat { set => document.ExportFormat = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ExportRaw { get => document.ExportRaw; set => document.ExportRaw = value; }
        public double HeightHeader { set => document.FirstHeightHeader = value; }
        public bool FontBold
        {
            get => document.FontBold;
            // The chained assignment sets the document flag first and then copies the same value
            // into the current style, so later text and any style captured by AddStyles both see
            // it.
            set => document.CurrentStyle.FontBold = document.FontBold = value;
        }
        public bool FontItalic
        {
            get => document.FontItalic;
            set => document.CurrentStyle.FontItalic = document.FontItalic = value;
        }
        public string FontName
        {
            get => document.FontName;
            set => document.CurrentStyle.FontName = document.FontName = value;
        }
        public float FontSize
        {
            get => document.FontSize;
            set => document.CurrentStyle.FontSize = document.FontSize = value;
        }
        public string Footer { get => document.Footer; set => document.Footer = value; }
        public bool FontUnderline
        {
            get => document.FontUnderline;
            set => document.CurrentStyle.FontUnderline = document.FontUnderline = value;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color HdrColor { get => document.HdrColor; set => document.HdrColor = value; }
        public bool HdrFontBold { get => document.HdrFontBold; set => document.HdrFontBold = value; }
        public bool HdrFontItalic { get => document.HdrFontItalic; set => document.HdrFontItalic = value; }
        public string HdrFontName { get => document.HdrFontName; set => document.HdrFontName = value; }
        public int HdrFontSize { get => document.HdrFontSize; set => document.HdrFontSize = value; }
        public bool HdrFontUnderline { get => document.HdrFontUnderline; set => document.HdrFontUnderline = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Header { get => document.Header; set => document.Header = value; }
        public int LineSpacing { get => document.LineSpacing; set => document.LineSpacing = value; }
        /// <summary>
        /// Setters on the four margins accept twips or unit strings. Only MarginLeft converts the
        /// stored value back to twips when read; the other three getters return the document's
        /// value unchanged.
        /// </summary>
        public object MarginBottom
        {
            get => document.MarginBottom;
            set
            {
                var marginBottomValue = GetTwipsValueFromObject(value);
                document.MarginBottom = marginBottomValue;
            }
        }
        public object MarginLeft
        {
            get => GetTwipsValue(document.MarginLeft);
            set
            {
                var marginLeftValue = GetTwipsValueFromObject(value);
                document.MarginLeft = marginLeftValue;
            }
        }
        public object MarginRight { get => document.MarginRight; set => document.MarginRight = GetTwipsValueFromObject(value); }
        public object MarginTop { get => document.MarginTop; set => document.MarginTop = GetTwipsValueFromObject(value); }
        /// <summary>
        /// The getter reports the tracked hand state rather than the pane's mode. The setter sets
        /// the pane's mouse mode, then clicks the hand toolbar button only when the requested
        /// pointer differs from the tracked state, keeping the toggle and the flag in step. Values
        /// other than default or hand set the default mode and leave the toggle alone.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.MousePointerSettings MousePointer
        {
            get => isHandSelected ? C1PrintDocumentExtension.MousePointerSettings.mpHandPoint : C1PrintDocumentExtension.MousePointerSettings.mpDefault;
            set
            {
                switch (value)
                {
                    case C1PrintDocumentExtension.MousePointerSettings.mpDefault:
                        PreviewPane.MouseMode = MouseModeEnum.Default;
                        break;
                    case C1PrintDocumentExtension.MousePointerSettings.mpHandPoint:
                        PreviewPane.MouseMode = MouseModeEnum.Hand;
                        break;
                    default:
                        PreviewPane.MouseMode = MouseModeEnum.Default;
                        break;
                }
                if (value == C1PrintDocumentExtension.MousePointerSettings.mpDefault && isHandSelected)
                {
                    ToolBars.Text.Hand.PerformClick();
                    isHandSelected = false;
                }
                else if (value == C1PrintDocumentExtension.MousePointerSettings.mpHandPoint && !isHandSelected)
                {
                    ToolBars.Text.Hand.PerformClick();
                    isHandSelected = true;
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.OrientationSettings Orientation { get => document.Orientation; set => document.Orientation = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.PageBorderSettings PageBorder { get => document.PageBorder; set => document.PageBorder = value; }

        public int PageCount { get => document.Pages.Count; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double PageHeight { get => document.PageHeight; set => document.PageHeight = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double PageWidth { get => document.PageWidth; set => document.PageWidth = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.PaperSizeSettings PaperSize { get => document.PaperSize; set => document.PaperSize = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Paragraph { set => document.Paragraph = value; }
        public Color PenColor { get => document.PenColor; set => document.PenColor = value; }
        /// <summary>
        /// The getter maps the document's DashStyle to the settings enum, with any unlisted style
        /// reported as solid. The setter maps psInsideSolid and unknown values to Solid, so
        /// psInsideSolid reads back as psSolid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.PenStyleSettings PenStyle
        {
            get
            {
                switch (document.PenStyle)
                {
                    case DashStyle.Solid:
                        return C1PrintDocumentExtension.PenStyleSettings.psSolid;
                    case DashStyle.Dash:
                        return C1PrintDocumentExtension.PenStyleSettings.psDash;
                    case DashStyle.DashDot:
                        return C1PrintDocumentExtension.PenStyleSettings.psDashDot;
                    case DashStyle.DashDotDot:
                        return C1PrintDocumentExtension.PenStyleSettings.psDashDotDot;
                    case DashStyle.Dot:
                        return C1PrintDocumentExtension.PenStyleSettings.psDot;
                    default:
                        return C1PrintDocumentExtension.PenStyleSettings.psSolid;
                }
            }
            set
            {
                switch (value)
                {
                    case C1PrintDocumentExtension.PenStyleSettings.psDash:
                        document.PenStyle = DashStyle.Dash;
                        return;
                    case C1PrintDocumentExtension.PenStyleSettings.psDashDot:
                        document.PenStyle = DashStyle.DashDot;
                        return;
                    case C1PrintDocumentExtension.PenStyleSettings.psDashDotDot:
                        document.PenStyle = DashStyle.DashDotDot;
                        return;
                    case C1PrintDocumentExtension.PenStyleSettings.psDot:
                        document.PenStyle = DashStyle.Dot;
                        return;
                    case C1PrintDocumentExtension.PenStyleSettings.psInsideSolid:
                        document.PenStyle = DashStyle.Solid;
                        return;
                    default:
                        document.PenStyle = DashStyle.Solid;
                        return;
                }
            }
        }
        /// <summary>
        /// Read and written in twips. The setter converts to inches before building the Unit, so a
        /// width of 1440 is stored as 1 inch.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double PenWidth { get => document.PenWidth.ConvertUnit(UnitTypeEnum.Twip); set => document.PenWidth = new Unit(document.GetInchesValue(value), UnitTypeEnum.Inch); }
        /// <summary>
        /// Draws the image into the rectangle currently set by X1, Y1, X2 and Y2, all read back in
        /// twips. For example, X1 = 1440 and X2 = 4320 give a width of 2880 twips. Those
        /// coordinates must be set before this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image Picture
        {
            set
            {
                document.DrawPicture(value, Convert.ToDouble(X1), Convert.ToDouble(Y1),
                                     Convert.ToDouble(X2) - Convert.ToDouble(X1), Convert.ToDouble(Y2) - Convert.ToDouble(Y1));
            }
        }
        public bool Preview
        {
            get { return document.Preview; }
            set { document.Preview = value; }
        }
        /// <summary>
        /// Moves the preview by clicking the toolbar buttons and reading the page number back from
        /// the toolbar text. If the shown page is 5 and the value is 2, GoPrev is clicked three
        /// times. A value beyond the page count jumps to the last page with one click. Zero or
        /// negative values are ignored.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PreviewPage
        {
            get => Convert.ToInt32(ToolBars.Navigation.PageNo.Text);
            set
            {
                if (value > 0)
                {
                    if (Convert.ToInt32(ToolBars.Navigation.PageNo.Text) > value)
                    {
                        while (Convert.ToInt32(ToolBars.Navigation.PageNo.Text) > value)
                        {
                            ToolBars.Navigation.GoPrev.PerformClick();
                        }
                    }
                    else
                    {
                        if (value > document.Pages.Count)
                        {
                            ToolBars.Navigation.GoLast.PerformClick();
                        }
                        else
                        {
                            while (Convert.ToInt32(ToolBars.Navigation.PageNo.Text) < value)
                            {
                                ToolBars.Navigation.GoNext.PerformClick();
                            }
                        }
                    }
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int RenderControl { get => document.RenderControl; set => document.RenderControl = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public event EventHandler NewPageEvent
        {
            add { document.NewPageEvent += new EventHandler(value.Invoke); }
            remove { document.NewPageEvent -= value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public event EventHandler NewColumnEvent;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public event EventHandler DocumentNewPage;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SpaceAfter { get => document.SpaceAfter; set => document.SpaceAfter = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SpaceBefore { get => Convert.ToInt32(document.SpaceBefore.ConvertUnit(UnitTypeEnum.Twip)); set => document.SpaceBefore = new Unit(document.GetInchesValue(value), UnitTypeEnum.Inch); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, DocumentStyle> Styles { get => document.Styles; set => document.Styles = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Table { set => document.Table = value; }
        public C1PrintDocumentExtension.TableBorderSettings TableBorder { get => document.TableBorder; set => document.TableBorder = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TableSep { get => document.TableSep; set => document.TableSep = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1PrintDocumentExtension.TextAlignSettings TextAlign { set => document.TextAlign = value; }
        public Color TextColor
        {
            get => document.TextColor;
            set => document.CurrentStyle.TextColor = document.TextColor = value;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TextDocument { set => document.TextDocument = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double TextHei { get => document.TextHei; set => document.TextHei = value; }
        public string TextP { set => document.TextDocument = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TextRTF { set => document.TextRTF = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TextWid { get => document.TextWid; set => document.TextWid = value; }
        /// <summary>
        /// Each corner coordinate is given in twips or as a unit string and stored in inches. The
        /// getter converts back to whole twips, so rounding can make a read differ slightly from
        /// the value set.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object X1
        {
            get => GetTwipsValue(document.X1);
            set
            {
                var x1value = GetTwipsValueFromObject(value);
                document.X1 = document.GetInchesValue(x1value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object X2
        {
            get => GetTwipsValue(document.X2);
            set
            {
                var x2value = GetTwipsValueFromObject(value);
                document.X2 = document.GetInchesValue(x2value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Y1
        {
            get => GetTwipsValue(document.Y1);
            set
            {
                var y1value = GetTwipsValueFromObject(value);
                document.Y1 = document.GetInchesValue(y1value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Y2
        {
            get => GetTwipsValue(document.Y2);
            set
            {
                var y2value = GetTwipsValueFromObject(value);
                document.Y2 = document.GetInchesValue(y2value);
            }
        }
        /// <summary>
        /// The getter returns a percentage: the pane's factor times 100, or the toolbar's zoom text
        /// times 100 when no pane exists. The setter compares the requested percentage with the
        /// toolbar's text, after removing the culture's percent symbol. With a pane, 75 sets the
        /// factor to 0.75 directly. Without one, ZoomOut or ZoomIn is clicked until the text
        /// crosses the target, so the result may overshoot it. Zero or negative values are ignored.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Zoom
        {
            get
            {
                return PreviewPane != null ?
                       PreviewPane.ZoomFactor * zoomDivisor :
                       Convert.ToDouble(ToolBars.Zoom.ZoomFactor.Text) * zoomDivisor;
            }
            set
            {
                if (value > 0)
                {
                    if (Convert.ToDouble(ToolBars.Zoom.ZoomFactor.Text.Replace(CultureInfo.CurrentCulture.NumberFormat.PercentSymbol, "")) > value)
                    {
                        if (PreviewPane != null)
                        {
                            PreviewPane.ZoomFactor = (double)value / zoomDivisor;
                            return;
                        }
                        while (Convert.ToDouble(ToolBars.Zoom.ZoomFactor.Text.Replace(CultureInfo.CurrentCulture.NumberFormat.PercentSymbol, "")) > value)
                        {
                            ToolBars.Zoom.ZoomOut.PerformClick();
                        }
                    }
                    else
                    {
                        if (PreviewPane != null)
                        {
                            PreviewPane.ZoomFactor = (double)value / zoomDivisor;
                            return;
                        }
                        while (Convert.ToDouble(ToolBars.Zoom.ZoomFactor.Text.Replace(CultureInfo.CurrentCulture.NumberFormat.PercentSymbol, "")) < value)
                        {
                            ToolBars.Zoom.ZoomIn.PerformClick();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the style table on first use. A new name is stored only for vpsContent, as a
        /// snapshot of the current font name, size, bold, italic, underline and text colour; the
        /// other flags add nothing. A name already present is applied rather than replaced, so
        /// repeated calls with one name switch to the saved style.
        /// </summary>
        public void AddStyles(string styleName, C1PrintDocumentExtension.StyleFlagsSettings styleFlag)
        {
            if (Styles == null)
            {
                Styles = new Dictionary<string, DocumentStyle>();
            }

            if (!Styles.Any(styleEntry => styleEntry.Key == styleName))
            {
                switch (styleFlag)
                {
                    case C1PrintDocumentExtension.StyleFlagsSettings.vpsCharacter:
                    case C1PrintDocumentExtension.StyleFlagsSettings.vpsParagraph:
                    case C1PrintDocumentExtension.StyleFlagsSettings.vpsGraphics:
                    case C1PrintDocumentExtension.StyleFlagsSettings.vpsPage:
                        break;
                    case C1PrintDocumentExtension.StyleFlagsSettings.vpsContent:
                        Styles.Add(styleName,
                                   new DocumentStyle(FontName, FontSize, FontBold, FontItalic, FontUnderline, TextColor));
                        break;
                }
            }
            else
            {
                ApplyStyle(styleName);
            }
        }

        public void ApplyStyle(string styleName)
        {
            // A missing name yields the default pair whose Value is null, so the current style is
            // left unchanged. Styles must not be null here.
            var currentStyle = Styles.FirstOrDefault(styleEntry => styleEntry.Key == styleName).Value;
            if (currentStyle != null)
            {
                document.CurrentStyle = currentStyle;
            }
        }

        /// <summary>
        /// Each end point may be a number in twips or a unit string. All four are converted to
        /// twips before being passed on.
        /// </summary>
        public void DrawLine(object lineX1, object lineY1, object lineX2, object lineY2)
        {
            document.DrawLine(GetTwipsValueFromObject(lineX1),
                              GetTwipsValueFromObject(lineY1),
                              GetTwipsValueFromObject(lineX2),
                              GetTwipsValueFromObject(lineY2));
        }

        public void DrawPicture(Image picture, object left, object top, object width, object height)
        {
            document.DrawPicture(picture,
                                 GetTwipsValueFromObject(left),
                                 GetTwipsValueFromObject(top),
                                 GetTwipsValueFromObject(width),
                                 GetTwipsValueFromObject(height));
        }

        /// <summary>
        /// Takes the position from the arguments but the size from the current X1/X2 and Y1/Y2
        /// rectangle, in twips.
        /// </summary>
        public void DrawPicture(Image picture, object left, object top)
        {
            document.DrawPicture(picture,
                                 GetTwipsValueFromObject(left),
                                 GetTwipsValueFromObject(top),
                                 Convert.ToDouble(X2) - Convert.ToDouble(X1),
                                 Convert.ToDouble(Y2) - Convert.ToDouble(Y1));
        }

        /// <summary>
        /// Turns two corners into an origin plus size. Corners (100, 200) and (500, 800) become x
        /// 100, y 200, width 400, height 600.
        /// </summary>
        public void DrawRectangle(object rectangleX1, object rectangleY1, object rectangleX2, object rectangleY2)
        {
            document.DrawRectangle(GetTwipsValueFromObject(rectangleX1),
                                    GetTwipsValueFromObject(rectangleY1),
                                    GetTwipsValueFromObject(rectangleX2) - GetTwipsValueFromObject(rectangleX1),
                                    GetTwipsValueFromObject(rectangleY2) - GetTwipsValueFromObject(rectangleY1));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void EndDoc()
        {
            document.Action = C1PrintDocumentExtension.ActionSettings.paEndDoc;
        }

        public void EndTable()
        {
            document.EndTable();
        }

        public void EndTag()
        {
            document.EndTag();
        }

        /// <summary>
        /// The document is ended before exporting, so the export includes everything added up to
        /// this point.
        /// </summary>
        public void Export(string fileName)
        {
            EndDoc();
            document.ExportExtension(fileName);
        }

        /// <summary>
        /// Only the tcText query reads a cell. Any other setting returns an empty string.
        /// </summary>
        public object get_TableCell(C1PrintDocumentExtension.TableCellSettings tcText, int row = 0, int col = 0)
        {
            if (tcText == C1PrintDocumentExtension.TableCellSettings.tcText)
            {
                return document.get_TableCell(row, col);
            }
            return "";
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int GetCurrentY()
        {
            return GetTwipsValue(document.CurrentY);
        }

        /// <summary>
        /// Returns enough spaces to pad the text to 40 characters; for "abc" that is 37 spaces.
        /// Text longer than 40 characters gives a negative count, and the string constructor
        /// throws.
        /// </summary>
        public string GetSpaces(string text)
        {
            int paddingLength = 40;
            return new string(' ', paddingLength - text.Length);
        }

        public void LoadDoc(string strFile, bool v)
        {
            document.Load(strFile);
        }

        public void NewPage()
        {
            document.Action = C1PrintDocumentExtension.ActionSettings.paNewPage;
        }

        /// <summary>
        /// Prints the from-to page range using a freshly created PrinterSettings, so the system's
        /// default printer settings apply.
        /// </summary>
        public void PrintDoc(bool choose, int from, int to)
        {
            PrinterSettings printerSettings = new PrinterSettings();
            OutputRange pageRange = new OutputRange(from, to);
            document.Print(printerSettings, pageRange);
        }

        /// <summary>
        /// Converts the client point to a document position and page through the preview pane, then
        /// looks up the tag there. When Page is null, the page found by that hit test is used.
        /// Right and Bottom are passed on without conversion.
        /// </summary>
        public string RetriveTag(int Left, int Top, int? Right, int? Bottom, int? Page, bool ClientCoords)
        {            
            PointF positions;
            int docPage = 0;
            PreviewPane.ClientToDocument(new Point(Left, Top), out docPage, out positions);
            return document.RetrieveTag(Convert.ToInt32(positions.X), Convert.ToInt32(positions.Y), Right, Bottom, Page == null ? docPage : Page, ClientCoords);
        }
        public void SaveDoc(string strFileName, object p1, object p2, object p3)
        {
            document.SaveDoc(strFileName, p1, p2, p3);
        }

        /// <summary>
        /// For tcColWidth, Col selects the column and value is its width as a double; Row is not
        /// used. For tcText, the value is stored as a string. Other settings do nothing.
        /// </summary>
        public void set_TableCell(C1PrintDocumentExtension.TableCellSettings tcText, int Row = 0, int Col = 0, object value = null)
        {
            switch (tcText)
            {
                case C1PrintDocumentExtension.TableCellSettings.tcColWidth:
                    document.set_TableWidth(Col, Convert.ToDouble(value));
                    break;
                case C1PrintDocumentExtension.TableCellSettings.tcText:
                    document.set_TableCell(Row, Col, Convert.ToString(value));
                    break;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void setCurrentX(int x)
        {
            // The argument is taken as twips and converted to inches, as the CurrentX setter does.
            document.CurrentX = document.GetInchesValue(x);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void setCurrentY(double y)
        {
            // Unlike the CurrentY property, this sets the raw value and raises CurrentYSetted. It
            // does not save the previous Y to PassY.
            document.CurrentY = y;
            document.CurrentYSetted = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void StartDoc()
        {
            // Page settings are cloned before the swap so the new document gets its own copy;
            // without a page layout on the old document this is null and the defaults stay.
            C1PageSettings pageSettings = document.PageLayout?.PageSettings?.Clone();
            C1PrintDocumentExtension lastDocument = document;

            document = new C1PrintDocumentExtension();

            if (pageSettings != null)
            {
                document.PageLayout.PageSettings = pageSettings;
                // The cursor starts at the left margin of the copied page settings.
                document.CurrentX = pageSettings.LeftMargin.Value;
            }

            // These lines run after the field has been replaced, so the previous document's
            // new-page and end-doc handlers are attached to the new document's events through the
            // forwarding accessors.
            NewPageEvent += new EventHandler(lastDocument.Document_NewPage);
            EndDocEvent += new EventHandler(lastDocument.Document_EndDoc);
            document.TableSep = lastDocument.TableSep;
            document.setFontHdr(lastDocument.returnHdrFont());
            document.setFont(lastDocument.returnFont());
            document.Header = lastDocument.Header;
            document.Footer = lastDocument.Footer;
            document.LastFooter = lastDocument.LastFooter;
            document.Styles = lastDocument.Styles;
            document.ExportFile = lastDocument.ExportFile;
            document.SpaceBefore = lastDocument.SpaceBefore;
            document.PageBorder = lastDocument.PageBorder;
            document.SpaceAfter = lastDocument.SpaceAfter;
            document.ExportFormat = lastDocument.ExportFormat;

            // Ensures the new document has a default page layout with a footer. The old layout is
            // reused when the new one lacks it, and the footer is built from the old Footer text
            // when missing. The Footer text must not be null here.
            if (lastDocument.PageLayouts.Default != null)
            {
                if (document.PageLayouts.Default == null)
                {
                    document.PageLayouts.Default = lastDocument.PageLayouts.Default;
                }
                if (document.PageLayouts.Default.PageFooter == null)
                {
                    document.PageLayouts.Default.PageFooter = CreateFristFooter(lastDocument.Footer);
                }
            }
            else
            {
                document.PageLayouts.Default = new PageLayout();
                document.PageLayouts.Default.PageFooter = CreateFristFooter(lastDocument.Footer);
            }
            // The control is pointed at the new document before it is started, so the preview
            // shows what the start action produces.
            Document = document;
            document.Action = C1PrintDocumentExtension.ActionSettings.paStartDoc;
        }

        public void StartTable()
        {
            document.StartTable();
        }

        public void StartTag(string v, object p1 = null, object p2 = null, object p3 = null, object p4 = null)
        {
            document.StartTag(v, p1, p2, p3, p4);
        }

        /// <summary>
        /// Coordinates are rounded to whole numbers with banker's rounding, so 10.5 becomes 10 and
        /// 11.5 becomes 12.
        /// </summary>
        public void TextBox(string text, double x1, double y1, double width, double height, bool wrap = true, bool calc = false, bool shade = false)
        {
            document.TextBox(text, Convert.ToInt32(x1), Convert.ToInt32(y1), Convert.ToInt32(width), Convert.ToInt32(height), wrap, calc, shade);
        }

        public int TextWidth(string text)
        {
            return document.TextWidth(text);
        }

        /// <summary>
        /// Builds a one-row footer table with left, centre and right cells. "%d" is replaced by the
        /// page-number tag, so "Report|Page %d" puts "Report" on the left, "Page [PageNo]" in the
        /// centre and nothing on the right. Missing parts become empty strings, and the built table
        /// gets the document's footer styling.
        /// </summary>
        private C1.C1Preview.RenderObject CreateFristFooter(string footer)
        {
            footer = footer.Replace("%d", "[PageNo]");
            C1.C1Preview.RenderTable tableObj = new C1.C1Preview.RenderTable(1, 2);
            C1.C1Preview.TableCell cell0 = tableObj.Cells[0, 0];
            C1.C1Preview.TableCell cell1 = tableObj.Cells[0, 1];
            C1.C1Preview.TableCell cell2 = tableObj.Cells[0, 2];
            // the format of headerData 'left | center | right'
            // there can also be fewer parts (e.g. just the "left" part)
            string[] headerData = footer.Split('|');
            document.FormatTable(cell0, headerData[0], C1.C1Preview.AlignHorzEnum.Left, C1.C1Preview.AlignVertEnum.Top);
            document.FormatTable(cell1, headerData.Length > 1 ? headerData[1] : string.Empty, C1.C1Preview.AlignHorzEnum.Center, C1.C1Preview.AlignVertEnum.Top);
            document.FormatTable(cell2, headerData.Length > 2 ? headerData[2] : string.Empty, C1.C1Preview.AlignHorzEnum.Right, C1.C1Preview.AlignVertEnum.Top);
            document.SetFooterProperties(ref tableObj);
            return tableObj;
        }

        /// <summary>
        /// Converts inches to whole twips at 1440 per inch; 0.5 inch gives 720.
        /// </summary>
        private int GetTwipsValue(double inches)
        {
            return Convert.ToInt32(new Unit(inches, UnitTypeEnum.Inch).ConvertUnit(UnitTypeEnum.Twip));
        }

        /// <summary>
        /// A string is parsed as a unit expression and converted to twips. Any other value is taken
        /// as twips already and converted to double. A null value throws when GetType is called.
        /// </summary>
        private double GetTwipsValueFromObject(object value)
        {
            if (value.GetType() == typeof(string))
            {
                return new Unit((string)value).ConvertUnit(UnitTypeEnum.Twip);
            }
            else
            {
                return Convert.ToDouble(value);
            }
        }

        /// <summary>
        /// Pushes the base control's text into the document. The handler is detached while Text is
        /// cleared so that the clearing assignment cannot re-enter it, then reattached.
        /// </summary>
        private void C1PrintPreviewControlExtension_TextChanged(object sender, EventArgs e)
        {
            document.TextDocument = Text;
            TextChanged -= C1PrintPreviewControlExtension_TextChanged;
            Text = string.Empty;
            TextChanged += C1PrintPreviewControlExtension_TextChanged;
        }
    }
}
