/*
 * Defines cell-format, find/replace, page-setup, range and defined-name types, plus the
 * enumerations they and their callers use, built on the FarPoint Spread library. F1BookView
 * creates a book either empty or by copying a parent book's writable properties through
 * reflection. F1CellFormat is a FarPoint cell type that records font, alignment, pattern,
 * number-format and per-edge border settings. It reports those borders as a flag mask together
 * with an array of the per-edge values. The find/replace and page-setup classes pass their calls
 * to NotUpgradedHelper, while the remaining classes only carry values between callers.
 */
using System.Collections.Generic;
using UpgradeHelpers.Helpers;
using FarPoint.Win.Spread;
using System.Drawing;
using System;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using System.Linq;

namespace UpgradeHelpers.F1Book
{
    public class F1BookView : F1BookHelper
    {
        public F1BookView() : base(false)
        {

        }

        /// <summary>
        /// Copies state from parent by reading each writable public property found on the parent's
        /// runtime type and writing it to this instance; read-only properties are skipped, so any
        /// state reachable only through them is not carried over.
        /// </summary>
        public F1BookView(F1BookHelper parent) : base(false)
        {
            foreach (var f in parent.GetType().GetProperties())
            {
                if (f.CanWrite)
                    f.SetValue(this, f.GetValue(parent, null), null);
            }
        }

        /// <summary>
        /// Delegates to the inherited CopyAll with the given book, so what gets copied is decided
        /// entirely by the base class.
        /// </summary>
        public void AttachToSS(F1BookHelper Book)
        {
            this.CopyAll(Book);
        }
    }

    /// <summary>
    /// Holds formatting choices for a cell on top of FarPoint's editable cell type; the public
    /// fields are set directly, while borders and the number format go through the paired
    /// setter/getter methods below.
    /// </summary>
    public class F1CellFormat : FarPoint.Win.Spread.CellType.EditBaseCellType
    {

        public bool MergeCells = false;
        public F1HAlignConstants AlignHorizontal = F1HAlignConstants.def;
        /// <summary>
        /// Initialised to Center because F1VAlignConstants has no zero member, so a
        /// default(F1VAlignConstants) of 0 would match no named value.
        /// </summary>
        public F1VAlignConstants AlignVertical = F1VAlignConstants.Center;
        public string FontName = "";
        /// <summary>
        /// Starts at -1 until a caller assigns a size; the same starting value is used for
        /// PatternStyle.
        /// </summary>
        public float FontSize = -1;
        public bool FontBold = false;
        public bool WordWrap = false;
        public Color FontColor;
        public bool FontItalic = false;
        public bool FontStrikeout = false;
        public bool FontUnderline = false;
        public bool ProtectionLocked = false;

        public bool BodersC = false;
        /// <summary>
        /// One stored style per edge, each starting at F1BorderNone; the getter treats F1BorderNone
        /// as not set.
        /// </summary>
        private F1BorderStyleConstants F1HInsideBorder = F1BorderStyleConstants.F1BorderNone;
        private F1BorderStyleConstants F1VInsideBorder = F1BorderStyleConstants.F1BorderNone;
        private F1BorderStyleConstants F1TopBorder = F1BorderStyleConstants.F1BorderNone;
        private F1BorderStyleConstants F1LeftBorder = F1BorderStyleConstants.F1BorderNone;
        private F1BorderStyleConstants F1BottomBorder = F1BorderStyleConstants.F1BorderNone;
        private F1BorderStyleConstants F1RightBorder = F1BorderStyleConstants.F1BorderNone;

        /// <summary>
        /// Edge colours start as Color.Empty, which the BorderColor getter treats as not set.
        /// </summary>
        private Color ColorF1HInsideBorder;
        private Color ColorF1VInsideBorder;
        private Color ColorF1TopBorder;
        private Color ColorF1LeftBorder;
        private Color ColorF1BottomBorder;
        private Color ColorF1RightBorder;

        public Color PatternBG { get { return _patternBG; } set { _patternBG = value; } }
        public Color PatternFG { get { return _patternFG; } set { _patternFG = value; } }
        /// <summary>
        /// Pattern colours default to Color.Transparent, which is a different value from
        /// Color.Empty.
        /// </summary>
        private Color _patternBG = Color.Transparent;
        private Color _patternFG = Color.Transparent;
        public short PatternStyle = -1;
        private string _numberFormatValues = "";

        /// <summary>
        /// Writes the format to the given book and keeps it on this object, where the
        /// parameterless overload reads it.
        /// </summary>
        public void NumberFormat(F1BookHelper book, string v2)
        {
            book.NumberFormat = v2;
            _numberFormatValues = v2;
        }
        public string NumberFormat()
        {
            return _numberFormatValues;
        }


        /// <summary>
        /// Stores the style for exactly one edge; an argument matching no single case, such as
        /// NoBorder or a combination like F1LeftBorder | F1TopBorder (value 9), reaches no case and
        /// is ignored.
        /// </summary>
        public void BorderStyle(F1BorderConstants f1Border, F1BorderStyleConstants f1BorderThin)
        {
            switch (f1Border)
            {
                case F1BorderConstants.F1VInsideBorder:
                    this.F1VInsideBorder = f1BorderThin;
                    break;
                case F1BorderConstants.F1BottomBorder:
                    this.F1BottomBorder = f1BorderThin;
                    break;
                case F1BorderConstants.F1HInsideBorder:
                    this.F1HInsideBorder = f1BorderThin;
                    break;
                case F1BorderConstants.F1LeftBorder:
                    this.F1LeftBorder = f1BorderThin;
                    break;
                case F1BorderConstants.F1RightBorder:
                    this.F1RightBorder = f1BorderThin;
                    break;
                case F1BorderConstants.F1TopBorder:
                    this.F1TopBorder = f1BorderThin;
                    break;

            }
        }
        /// <summary>
        /// Returns every edge whose style is not F1BorderNone as OR-ed flags, plus their styles in
        /// the fixed order HInside, Bottom, Left, Right, Top, VInside; e.g. Bottom = Thin and Top =
        /// Thick gives (Bottom | Top = 10, [Thin, Thick]), and with no borders set it gives
        /// (NoBorder, empty array).
        /// </summary>
        public (F1BorderConstants, F1BorderStyleConstants[]) BorderStyle()
        {
            List<F1BorderStyleConstants> totalF1Border = new List<F1BorderStyleConstants>();
            F1BorderConstants f1Border = F1BorderConstants.NoBorder;
            // The order of these checks fixes the array order, so callers pairing array entries
            // with flags must follow this sequence rather than the enum's numeric order.
            if (this.F1HInsideBorder != F1BorderStyleConstants.F1BorderNone)
            {
                f1Border = f1Border | F1BorderConstants.F1HInsideBorder;
                totalF1Border.Add(this.F1HInsideBorder);
            }
            if (this.F1BottomBorder != F1BorderStyleConstants.F1BorderNone)
            {
                f1Border = f1Border | F1BorderConstants.F1BottomBorder;
                totalF1Border.Add(this.F1BottomBorder);
            }
            if (this.F1LeftBorder != F1BorderStyleConstants.F1BorderNone)
            {
                f1Border = f1Border | F1BorderConstants.F1LeftBorder;
                totalF1Border.Add(this.F1LeftBorder);
            }
            if (this.F1RightBorder != F1BorderStyleConstants.F1BorderNone)
            {
                f1Border = f1Border | F1BorderConstants.F1RightBorder;
                totalF1Border.Add(this.F1RightBorder);
            }
            if (this.F1TopBorder != F1BorderStyleConstants.F1BorderNone)
            {
                f1Border = f1Border | F1BorderConstants.F1TopBorder;
                totalF1Border.Add(this.F1TopBorder);
            }
            if (this.F1VInsideBorder != F1BorderStyleConstants.F1BorderNone)
            {
                f1Border = f1Border | F1BorderConstants.F1VInsideBorder;
                totalF1Border.Add(this.F1VInsideBorder);
            }
            return (f1Border, totalF1Border.ToArray());
        }

        /// <summary>
        /// Same single-edge dispatch as the BorderStyle setter; combined or NoBorder arguments
        /// change nothing.
        /// </summary>
        public void BorderColor(F1BorderConstants f1Border, Color v)
        {
            switch (f1Border)
            {
                case F1BorderConstants.F1VInsideBorder:
                    this.ColorF1VInsideBorder = v;
                    break;
                case F1BorderConstants.F1BottomBorder:
                    this.ColorF1BottomBorder = v;
                    break;
                case F1BorderConstants.F1HInsideBorder:
                    this.ColorF1HInsideBorder = v;
                    break;
                case F1BorderConstants.F1LeftBorder:
                    this.ColorF1LeftBorder = v;
                    break;
                case F1BorderConstants.F1RightBorder:
                    this.ColorF1RightBorder = v;
                    break;
                case F1BorderConstants.F1TopBorder:
                    this.ColorF1TopBorder = v;
                    break;

            }
        }
        /// <summary>
        /// Works like the BorderStyle getter but tests each colour against Color.Empty, so a colour
        /// explicitly set to Color.Empty is reported as absent, while Color.Transparent counts as
        /// set.
        /// </summary>
        public (F1BorderConstants, Color[]) BorderColor()
        {
            List<Color> totalF1Border = new List<Color>();
            // -1 & 0 evaluates to 0, so the mask starts as NoBorder.
            F1BorderConstants f1Border = F1BorderConstants.F1VInsideBorder & F1BorderConstants.NoBorder;

            if (this.ColorF1HInsideBorder != Color.Empty)
            {
                f1Border = f1Border | F1BorderConstants.F1HInsideBorder;
                totalF1Border.Add(this.ColorF1HInsideBorder);
            }
            if (this.ColorF1BottomBorder != Color.Empty)
            {
                f1Border = f1Border | F1BorderConstants.F1BottomBorder;
                totalF1Border.Add(this.ColorF1BottomBorder);
            }
            if (this.ColorF1LeftBorder != Color.Empty)
            {
                f1Border = f1Border | F1BorderConstants.F1LeftBorder;
                totalF1Border.Add(this.ColorF1LeftBorder);
            }
            if (this.ColorF1RightBorder != Color.Empty)
            {
                f1Border = f1Border | F1BorderConstants.F1RightBorder;
                totalF1Border.Add(this.ColorF1RightBorder);
            }
            if (this.ColorF1TopBorder != Color.Empty)
            {
                f1Border = f1Border | F1BorderConstants.F1TopBorder;
                totalF1Border.Add(this.ColorF1TopBorder);
            }
            if (this.ColorF1VInsideBorder != Color.Empty)
            {
                f1Border = f1Border | F1BorderConstants.F1VInsideBorder;
                totalF1Border.Add(this.ColorF1VInsideBorder);
            }

            return (f1Border, totalF1Border.ToArray());
        }
    }

    /// <summary>
    /// Plain holder for a name, its value text, a sheet name and a column/row pair; no checks are
    /// made on any assignment.
    /// </summary>
    public class F1DefinedNames
    {
        private string _NameCustom;
        private string _ValueCustom;
        private string _SheetName;
        private int _ColRange;
        private int _RowRange;

        public string NameCustom
        {
            get { return _NameCustom; }
            set { _NameCustom = value; }
        }
        public string ValueCustom
        {
            get { return _ValueCustom; }
            set { _ValueCustom = value; }
        }
        public string SheetName
        {
            get { return _SheetName; }
            set { _SheetName = value; }
        }
        public int ColRange
        {
            get { return _ColRange; }
            set { _ColRange = value; }
        }
        public int RowRange
        {
            get { return _RowRange; }
            set { _RowRange = value; }
        }

    }

    public class F1FindReplaceInfo
    {
        private int _row;
        private int _col;
        /// <summary>
        /// Row and column are fixed at construction and exposed read-only.
        /// </summary>
        public F1FindReplaceInfo(int row, int col)
        {
            _row = row;
            _col = col;
        }
        public int Row { get { return _row; } }
        public int Col { get { return _col; } }
        /// <summary>
        /// Reports the call through NotUpgradedHelper and returns false every time, so a caller
        /// loop of the form while (FindNext()) runs zero times.
        /// </summary>
        public bool FindNext()
        {
            NotUpgradedHelper.NotifyNotUpgradedElement("TTF160.F1Book.FindNext");
            return false;
        }
        /// <summary>
        /// Only reports the call; ReplaceWith is not used and no cell is changed.
        /// </summary>
        public void Replace(string ReplaceWith)
        {
            NotUpgradedHelper.NotifyNotUpgradedElement("TTF160.F1Book.Replace");
        }
    }

    /// <summary>
    /// Adds orientation, horizontal centring and scale properties to the FarPoint page setup; the
    /// shown code only stores these values.
    /// </summary>
    public class F1PageSetup : PageSetup
    {
        public bool Landscape { get; set; } = false;
        public bool CenterHoriz { get; set; } = false;
        public int PrintScale { get; set; }

        /// <summary>
        /// Passes all arguments to the base constructor first, then reports the call through
        /// NotUpgradedHelper.
        /// </summary>
        public F1PageSetup(FpSpread spread, int sheet, bool showPrintButton, bool showPreviewButton)
            : base(spread, sheet, showPrintButton, showPreviewButton)
        {
            NotUpgradedHelper.NotifyNotUpgradedElement("TTF160.F1Book.F1PageSetup");
        }
    }

    /// <summary>
    /// Every field starts at -1; the constructor replaces all six, so -1 remains only if a caller
    /// passes it or writes a public field directly.
    /// </summary>
    public class F1Rect
    {
        public int _top = -1;
        public int _left = -1;
        public int _bottom = -1;
        public int _right = -1;
        public int _height = -1;
        public int _width = -1;

        public int Top { get { return _top; } }
        public int Left { get { return _left; } }
        public int Bottom { get { return _bottom; } }
        public int Right { get { return _right; } }
        public int Height { get { return _height; } }
        public int Width { get { return _width; } }
        /// <summary>
        /// Height and width are stored as given and are not computed from the edges, so they can
        /// disagree with bottom - top or right - left.
        /// </summary>
        public F1Rect(int top, int left, int bottom, int right, int height, int width)
        {
            _top = top; _left = left; _bottom = bottom; _right = right; _height = height; _width = width;
        }
    }
}

namespace UpgradeHelpers.F1Book
{
    public enum AlignSettings
    {
        asNone = 0,
        asTop,
        asBottom,
        asLeft,
        asRight,
        asFill
    }

    /// <summary>
    /// Edges are numbered Top 0, Left 1, Bottom 2, Right 3, with the inside borders negative; None
    /// and Thin follow as 4 and 5 in the same enum.
    /// </summary>
    public enum F1BookBorderConstants
    {
        F1BottomBorder = 2,
        F1HInsideBorder = -2,
        F1LeftBorder = 1,
        F1RightBorder = 3,
        F1TopBorder = 0,
        F1VInsideBorder = -1,
        None = 4,
        Thin = 5
    }

    /// <summary>
    /// Left, Bottom, Right and Top take the separate bits 1, 2, 4 and 8 so they can be OR-ed into
    /// one mask, as the F1CellFormat getters do.
    /// </summary>
    [Flags]
    public enum F1BorderConstants
    {
        NoBorder = 0,
        F1HInsideBorder = -2,
        F1VInsideBorder = -1,
        F1LeftBorder = 1,
        F1BottomBorder = 2,
        F1RightBorder = 4,
        F1TopBorder = 8,
    }
    public enum F1BorderStyleConstants
    {
        F1BorderNone = 0,
        F1BorderThin = 1,
        F1BorderMedium = 2,
        F1BorderDashed = 3,
        F1BorderDotted = 4,
        F1BorderThick = 5,
        F1BorderDouble = 6,
        F1BorderHair = 7,
        F1BorderMediumDashed = 8,
        F1BorderDashDot = 9,
        F1BorderMediumDashDot = 10,
        F1BorderDashDotDot = 11,
        F1BorderMediumDashDotDot = 12,
        F1BorderSlantedDashDot = 13,
    }

    /// <summary>
    /// Values takes the next implicit number, 3.
    /// </summary>
    public enum F1ClearTypeConstants
    {
        Dlg = 0,
        All = 1,
        Formats = 2,
        Values
    }

    public enum F1ColWidthUnitsConstants
    {
        Characters = 0,
        Twips = 1
    }

    /// <summary>
    /// Page values are single bits from 1 up to 1048576; F1AllPages is int.MaxValue, which has all
    /// 31 low bits set, and F1AllExcept is int.MinValue, which has only the sign bit set.
    /// </summary>
    public enum F1DialogPageConstants
    {
        F1AllExcept = -2147483648,
        F1NumberPage = 1,
        F1AlignmentPage = 2,
        F1FontPage = 4,
        F1BorderPage = 8,
        F1PatternsPage = 16,
        F1ProtectionPage = 32,
        F1ValidationPage = 64,
        F1LineStylePage =128,
        F1NamePage =256,
        F1OptionsPage =512,
        F1AutoFillPage =1024,
        F1CalculationPage =2048,
        F1ColorPage =4096,
        F1EditPage =8192,
        F1GeneralPage =16384,
        F1ViewPage =32768,
        F1SelectionPage =65536,
        F1PagePage =131072,
        F1MarginsPage =262144,
        F1HeaderFooterPage =524288,
        F1SheetPage =1048576,
        F1AllPages =2147483647
    }

    public enum F1FileTypeConstants
    {
        FormulaOne = 1,
        Excel4 = 2,
        TabbedText = 3,
        Excel5 = 4,
        FormulaOne3 = 5,
        TabbedTextValuesOnly = 6,
        HTML = 9,
        HTMLDataOnly = 10,
        /// <summary>
        /// Excel shares the value 2 with Excel4, so converting 2 back to a name may yield either
        /// one.
        /// </summary>
        Excel = 2
    }

    /// <summary>
    /// F1FindByRows and F1FindInFormulas are both 0, so they hold whenever their bits are clear;
    /// the other members are single bits that can be combined, e.g. F1FindMatchCase |
    /// F1FindEntireCells = 3, even though the enum has no Flags attribute.
    /// </summary>
    public enum F1FindReplaceConstants
    {
        F1FindByRows = 0,
        F1FindInFormulas = 0,
        F1FindMatchCase = 1,
        F1FindEntireCells = 2,
        F1FindMatchBytes = 4,
        F1FindByColumns = 8,
        F1FindInValues = 16,
        F1FindReplaceAll = 32
    }
    public enum F1FpUnitType
    {
        Normal = 0,
        VGABase = 1,
        Twips = 2
    }

    public enum F1HAlignConstants
    {
        def = 0,
        General = 1,
        Left = 2,
        Center = 3,
        Right = 4,
        Fill = 5,
        Justify = 6,
        CenterAcrossCells = 7
    }

    public enum F1MousePointerConstants
    {
        Default = 0,
        Arrow = 1,
        Cross = 2,
        IBeam = 3,
        Icon = 4,
        Size = 5,
        SizeNESW = 6,
        SizeNS = 7,
        SizeNWSE = 8,
        SizeWE = 9,
        UpArrow = 10,
        Hourglass = 11,
        NoDrop = 12,
        ArrowAndHourglass = 13,
        ArrowAndQuestion = 14,
        SizeAll = 15,
        Custom = 99
    }

    public enum F1ObjTypeConstants
    {
        F1ObjLine = 1,
        F1ObjRectangle = 2,
        F1ObjOval = 3,
        F1ObjArc = 4,
        F1ObjChart = 5,
        F1ObjButton = 7,
        F1ObjPolygon = 8,
        F1ObjCheckBox = 9,
        F1ObjDropDown = 10,
        F1ObjPicture = 11
    }

    /// <summary>
    /// Has a single member, so 0 is the only named value.
    /// </summary>
    public enum F1PasteOpConstants
    {
        F1PasteOpNone = 0
    }

    public enum F1PasteWhatConstants
    {
        F1PasteAll = 0,
        F1PasteFormulas = 1,
        F1PasteValues = 2,
        F1PasteFormats = 3,
    }

    /// <summary>
    /// Values 0 to 4 choose a shift kind, while FixupPrepend (16) and FixupAppend (32) sit on
    /// separate bits and can be added, e.g. ShiftRows | FixupAppend = 35.
    /// </summary>
    public enum F1ShiftTypeConstants
    {
        FixupNormal = 0,
        ShiftHorizontal = 1,
        ShiftVertical = 2,
        ShiftRows = 3,
        ShiftCols = 4,
        FixupPrepend = 16,
        FixupAppend = 32
    }

    public enum F1ShowOffOnAutoConstants
    {
        Auto = 0,
        On = 1,
        Off = 2
    }

    public enum F1ShowTabsConstants
    {
        Off = 0,
        Top = 1,
        Bottom = 2
    }
    /// <summary>
    /// Numbering starts at 1, so default(F1VAlignConstants) is 0, which no member names.
    /// </summary>
    public enum F1VAlignConstants
    {
        Top = 1,
        Center = 2,
        Bottom = 3
    }
    /// <summary>
    /// Event signatures take the sender and FarPoint's edit event arguments, so handlers can read
    /// the editing details from e.
    /// </summary>
    public delegate void EndEditEvent(Object sender, EndEditEventArgs e);
    public delegate void StartEditEvent(Object sender, StartEditEventArgs e);
}
