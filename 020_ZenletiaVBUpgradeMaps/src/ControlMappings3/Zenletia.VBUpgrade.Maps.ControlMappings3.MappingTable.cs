#pragma warning disable 1591

namespace Zenletia.VBUpgrade.Maps.ControlMappings3
{
    #region 
    using System;
    #endregion
    /// <summary>
    /// Serialization writes only instance fields, and this class declares none, so a serialized
    /// MappingTable carries no atoms at all. The static atoms belong to the loaded type and are
    /// rebuilt by their initializers in each process, so the atom classes do not need to be
    /// serializable for this attribute to work.
    /// </summary>
    [Serializable()]
    public class
    #region Metadata
MappingTable
    #endregion
    {
    
    #region CompilerHints
    #endregion
    
    #region DummyVariables
    #pragma warning disable 0414
    #pragma warning restore 0168
    #pragma warning restore 0219
    #pragma warning disable 0169
    #pragma warning restore 0168
    #pragma warning disable 0169
    #region MethodDummyVariables
    #endregion
    #region PropertyDummyVariables
    #endregion
    #pragma warning restore 0169
    #pragma warning restore 0414
    #endregion
    
    #region Methods
    /// <summary>
    /// Does no work and sets nothing. Because every field is static, an instance gives no extra
    /// access to the atoms and holds nothing that differs from another instance. Creating one is
    /// not needed before reading any field.
    /// </summary>
    public MappingTable()
    {
    }
    #endregion
    
    #region Properties
    /// <summary>
    /// Every field below is public, static and not readonly. Its initializer builds one atom
    /// object, and every read returns that same reference until some code assigns the field; after
    /// that, all readers see the new object. No initializer reads another field, so moving lines
    /// around changes when an atom is built but never its value. FillColor holds the bare text
    /// FillColor, with no namespace or dotted prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillColor");
    /// <summary>
    /// The text is a full type name. Removing its last segment, ".NumericPointer", leaves exactly
    /// the text held by WindowsFormsNamespace, and SlideType shares the same prefix. These atoms
    /// are separate objects, so editing the namespace text in one field leaves the others
    /// unchanged.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericPointer = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.WindowsForms.NumericPointer");
    /// <summary>
    /// The first segment of this text is exactly the text of the CWUIControlsLib field, followed by
    /// a dot and CWShowFocusModes. For example, "CWUIControlsLib" + "." + "CWShowFocusModes" gives
    /// this value. Several other type atoms further down are built on the same prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWShowFocusModes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWShowFocusModes");
    /// <summary>
    /// A bare method-style name with no prefix, like most of the one-word atoms that follow.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetResolution = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetResolution");
    /// <summary>
    /// The text begins with a lower-case b, unlike the field name. The atom's value is the quoted
    /// text alone; the field name plays no part in it. BitmapImage further down has the same
    /// lower-case start.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BitmapImageEx = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bitmapImageEx");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Rectangle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rectangle");
    /// <summary>
    /// DrawToBitmap and Bitmap are separate atoms, and the longer text is not built from the
    /// shorter one. Each keeps its own spelling independently.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawToBitmap = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawToBitmap");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Bitmap = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bitmap");
    /// <summary>
    /// Lower-case start like BitmapImageEx. This text is BitmapImageEx's text without the trailing
    /// "Ex": "bitmapImageEx" minus two characters gives "bitmapImage".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BitmapImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bitmapImage");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Focus = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Refresh = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
    /// <summary>
    /// Container, Width, Value, Top, TabStop, TabIndex, Parent, Left and Height are one-word texts
    /// with no dot, so each names a single member and not a path. Top and Left name positions, and
    /// Width and Height name sizes.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Container = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Container");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Width = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Top = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStop = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
    /// <summary>
    /// TabIndex and TabStop share the prefix "Tab" but are separate atoms. Neither text is built
    /// from the other.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Parent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Left = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
    /// <summary>
    /// ImmediateUpdates is a single camel-case word with no dot, like its neighbours.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImmediateUpdates = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImmediateUpdates");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Height = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
    /// <summary>
    /// BackgroundImage stands apart from BackColor, which appears much further down. The two texts
    /// share no common prefix beyond "Back".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanShowFocus = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanShowFocus");
    /// <summary>
    /// SetToolTip and GetToolTip add a verb to the bare noun ToolTip, and ToolTip1 adds the digit 1
    /// to it. All four are separate atoms with unrelated objects, so changing one field's text
    /// leaves the other three as they were.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetToolTip = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetToolTip");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTip = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTip");
    /// <summary>
    /// The only string atom in the table whose text ends in a digit. Nothing in this class builds
    /// it from the ToolTip atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTip1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTip1");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetToolTip = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetToolTip");
    /// <summary>
    /// FillBackColor, like FillColor at the top, is a bare name with no dot or prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillBackColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZOrder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ZOrder");
    /// <summary>
    /// ShowWhatsThis here and WhatsThisHelpID further down share the "WhatsThis" fragment but are
    /// separate atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowWhatsThis = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowWhatsThis");
    /// <summary>
    /// SetBuiltinStyle, ImportStyle and ExportStyle all end in "Style". Each is a standalone
    /// single-word text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBuiltinStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBuiltinStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImportStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImportStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Images = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Drag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drag");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AboutBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AboutBox");
    /// <summary>
    /// Windowless and the names around it are one-word texts with no namespace.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Windowless = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windowless");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhatsThisHelpID = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WhatsThisHelpID");
    /// <summary>
    /// This text capitalizes Pairs, while ValuepairIndex on the next line writes "pair" with a
    /// lower-case p. Each field keeps exactly its own spelling, so the two are not case-consistent.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValuePairsOnly = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValuePairsOnly");
    /// <summary>
    /// Lower-case p in "Valuepair", unlike ValuePairsOnly above. The difference is in the stored
    /// text, not only in the field name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValuepairIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValuepairIndex");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Statistics = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Statistics");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadyState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadyState");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Pointers = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pointers");
    /// <summary>
    /// Object and Index are common words, but here they are only atom fields holding those words as
    /// text. They do not relate to System.Object or any indexer.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Object = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyboardMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyboardMode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Index = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
    /// <summary>
    /// IncDecValue, HelpContextID, ForeColor, DragMode and DragIcon are bare single-word texts.
    /// DragMode and DragIcon share the "Drag" prefix with Drag above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IncDecValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IncDecValue");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextID = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragMode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragIcon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragIcon");
    /// <summary>
    /// DataBindings and CWBindings on the next line differ only in their first word. Both are bare
    /// names with no dot.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBindings = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWBindings = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWBindings");
    /// <summary>
    /// ActivePointer, like NumericPointer above, ends in "Pointer". This one, however, is a bare
    /// name, while NumericPointer holds a full type name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivePointer = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActivePointer");
    /// <summary>
    /// The field name ends in Type, but the text is the full name under
    /// NationalInstruments.UI.WindowsForms, with the same prefix as NumericPointer. CWSlide further
    /// down holds a different, CWUIControlsLib-based Slide name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SlideType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.WindowsForms.Slide");
    /// <summary>
    /// AnalysisEnterprise, Styles3D and the three namespace atoms that follow are dotted names with
    /// two or more dots. UINamespace's text is a prefix of the others here except CommonNamespace
    /// and AnalysisEnterprise.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnalysisEnterprise = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.Analysis.Enterprise");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Styles3D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.Styles3D");
    /// <summary>
    /// The text is UINamespace's text plus ".WindowsForms": "NationalInstruments.UI" + "." +
    /// "WindowsForms" gives this value. Dropping the last segment of NumericPointer's or
    /// SlideType's text also gives it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.WindowsForms");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UINamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI");
    /// <summary>
    /// Shares the first segment with UINamespace but takes a different second segment, Common
    /// instead of UI.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommonNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.Common");
    /// <summary>
    /// The atoms from SearchArray through Subset1D are bare operation names. Six end in "Array",
    /// Reverse1D, Sort1D, MaxMin1D and Subset1D end in "1D", and ArrayDims and ArrayDimSizes start
    /// with "Array".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SearchArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchArray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbsArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbsArray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinArray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxArray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SumArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SumArray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConcatenateArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConcatenateArray");
    /// <summary>
    /// The text is the lower-case word "array". It is the only atom in this group that starts
    /// without a capital letter, even though its field name starts with one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Array = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("array");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Reverse1D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reverse1D");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearArray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Sort1D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort1D");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CopyArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyArray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NegArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NegArray");
    /// <summary>
    /// ArrayDimSizes is ArrayDims with "izes" inserted after the final "D"; they remain two
    /// separate atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayDims = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrayDims");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayDimSizes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrayDimSizes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexArray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxMin1D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxMin1D");
    /// <summary>
    /// SubsetArray and Subset1D differ in their last segment: one uses the Array suffix and the
    /// other the 1D suffix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubsetArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SubsetArray");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Subset1D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Subset1D");
    /// <summary>
    /// Name and Location are bare single-word texts, like Width and Top above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Location = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
    /// <summary>
    /// Unlike the CWUIControlsLib-based texts, this one sits under UpgradeHelpers.CWUIControls.
    /// CWGraphType further down uses the same prefix, so the "CW" start of a field name alone does
    /// not show which prefix its text has.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.CWUIControls.CWArray");
    /// <summary>
    /// A one-dot path whose first segment is CWLabels, the last segment of CWLabelsType's text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWLabelsColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLabels.Color");
    /// <summary>
    /// The field name drops the first segment of its text. The text is MajorDivisions's text plus
    /// ".LabelForeColor", so it shares the "MajorDivisions." prefix with MajorDivisionsLabelFormat
    /// further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelForeColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MajorDivisions.LabelForeColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Labels = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Labels");
    /// <summary>
    /// Holds the full CWUIControlsLib name. CWAxis further down holds only the last segment,
    /// "CWAxis"; here the Type suffix marks the prefixed form, though CWGraphType does not follow
    /// that pattern.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAxisType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWAxis");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWLabelsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWLabels");
    /// <summary>
    /// ClearPlots, RemovePlotAt and AddPlot are bare method-style names. RemovePlotAt ends in "At",
    /// like RemoveAt further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearPlots = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearPlots");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemovePlotAt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemovePlotAt");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddPlot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddPlot");
    /// <summary>
    /// The Shape fields come in neighbouring pairs: a Path field with the dotted text "Shape.X" and
    /// a flat field. For LineWidth, LineStyle and LineColor, the flat text is the two segments
    /// joined without the dot, so "Shape.LineWidth" becomes "ShapeLineWidth". Other pairs below do
    /// not follow that join.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineWidthPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.LineWidth");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineWidth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeLineWidth");
    /// <summary>
    /// Neither coordinate path joins to its neighbour. "Shape.YCoordinates" sits next to
    /// "ShapeYOffset", and "Shape.XCoordinates" next to "ShapeXOffset", so the last word changes
    /// from Coordinates to Offset, and from plural to a single offset.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeYCoordinates = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.YCoordinates");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeYOffset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeYOffset");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeXCoordinates = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.XCoordinates");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeXOffset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeXOffset");
    /// <summary>
    /// Here the join does hold: removing the dot from "Shape.LineStyle" gives "ShapeLineStyle", and
    /// likewise for LineColor on the next two lines.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineStylePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.LineStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeLineStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.LineColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeLineColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeLineColor");
    /// <summary>
    /// Another pair that does not join. Removing the dot from "Shape.FillVisible" gives
    /// "ShapeFillVisible", but the neighbour holds "ShapeVisible", without "Fill".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeFillVisiblePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.FillVisible");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeVisible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeVisible");
    /// <summary>
    /// The reverse mismatch of the previous pair: the path has no "Fill", while the neighbour
    /// "ShapeFillColor" adds it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape.Color");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeFillColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeFillColor");
    /// <summary>
    /// The bare word Shape is the first segment of every Shape path above. CWShape on the next line
    /// holds the CWUIControlsLib-qualified form.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Shape = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shape");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWShape = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWShape");
    /// <summary>
    /// A one-dot path whose last segment starts with a verb, SetCoordinates. The next field's text,
    /// SetCaptionPosition, is a flat name and is not a join of these segments.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionSetCoordinates = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.SetCoordinates");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCaptionPosition = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCaptionPosition");
    /// <summary>
    /// StdFont is a bare name, unrelated in text to the Caption.Font path that follows.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdFont = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdFont");
    /// <summary>
    /// Here the join holds: "Caption.Font" without its dot is "CaptionFont", the next field's text.
    /// CaptionAngle and CaptionAlignment below follow the same join.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionFontPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Font");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionFont = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionFont");
    /// <summary>
    /// Has no flat neighbour. The CaptionForeColor atom further down is not a join of this path,
    /// since it adds "Fore".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Color");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAnglePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Angle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAngle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAngle");
    /// <summary>
    /// Caption coordinates are singular, YCoordinate and XCoordinate, while the Shape paths above
    /// use the plural Coordinates. The two X and Y caption paths are not adjacent in the table.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionYCoordinate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.YCoordinate");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Alignment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
    /// <summary>
    /// A full enum type name. Its last segment, AnnotationCaptionAlignment, begins with Annotation
    /// and not with Caption, and the bare Alignment atom sits just above it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnnotationCaptionAlignment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AnnotationCaptionAlignment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionXCoordinate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.XCoordinate");
    /// <summary>
    /// YOffset and XOffset are bare and share their endings with ShapeYOffset and ShapeXOffset
    /// above, but they are separate atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YOffset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YOffset");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XOffset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XOffset");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Alignment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
    /// <summary>
    /// Caption.Text has no flat neighbour. Caption, further down, holds only the first segment.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption.Text");
    /// <summary>
    /// The CWUIControlsLib-qualified caption type. Its last segment, CWCaption, differs from the
    /// "Caption." path prefix by the "CW" start.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCaption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWCaption");
    /// <summary>
    /// The Arrow pairs mostly follow a rule of dropping "CW" and the dot: "CWArrow.Visible" becomes
    /// "ArrowVisible", and likewise LineStyle, HeadStyle and Color. "CWArrow.Width" is the
    /// exception, since its neighbour is "ArrowLineWidth", which adds "Line".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowWidth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.Width");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowLineWidth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowLineWidth");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowVisible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.Visible");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowVisible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowVisible");
    /// <summary>
    /// CWArrow.TailStyle has no flat neighbour, unlike the head style pair below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowTailStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.TailStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowLineStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.LineStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowLineStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowLineStyle");
    /// <summary>
    /// A bare name with no dot, even though its field name matches the dotted path fields around
    /// it. It is also the first segment of ArrowHeadSolid's and ArrowHeadLine's texts:
    /// "CWArrowHeadStyles" + "." + "cwArrowHeadSolid".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowHeadStyles = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowHeadStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.HeadStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowHeadStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrow.Color");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrowColor");
    /// <summary>
    /// Arrow is the bare word with no prefix. CWArrowType below holds "CWUIControlsLib.CWArrow",
    /// whose last segment starts with "CW".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Arrow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Arrow");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAnnotationType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWAnnotation");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWArrowType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWArrow");
    /// <summary>
    /// The bare last segment of CWAnnotationType's text, without the CWUIControlsLib prefix, the
    /// same split as between CWAxisType and CWAxis.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAnnotation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAnnotation");
    /// <summary>
    /// XYPointAnnotation and XYAnnotationCollection are full names under NationalInstruments.UI.
    /// Their shared "XY" start is unrelated to the XYCursor names further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYPointAnnotation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPointAnnotation");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYAnnotationCollection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYAnnotationCollection");
    /// <summary>
    /// The CWTicks texts are one-dot paths whose first segment is CWTicks, the last segment of
    /// CWTicksType's text "CWUIControlsLib.CWTicks". Major and Minor come in separate paths, while
    /// the bare neighbour names GridColor, GridVisible, TickColor and TickVisible each appear once.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorUnitsInterval = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorUnitsInterval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorUnitsInterval = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorUnitsInterval");
    /// <summary>
    /// AutoSpacing, AutoMinorDivisionFrequency, Interval and AutoMajorDivisionFrequency are bare
    /// names. They are not joins of the CWTicks paths next to them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSpacing = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSpacing");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksAutoDivisions = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.AutoDivisions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoMinorDivisionFrequency = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoMinorDivisionFrequency");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorDivisions = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorDivisions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Interval = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Interval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoMajorDivisionFrequency = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoMajorDivisionFrequency");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorDivisions = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorDivisions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorGridColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorGridColor");
    /// <summary>
    /// One atom shared by text between the minor and major grid-colour paths. Only one GridColor
    /// object exists, so anything holding it from either side holds the same reference.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorGridColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorGridColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorGrid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorGrid");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridVisible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridVisible");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorGrid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorGrid");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorTickColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorTickColor");
    /// <summary>
    /// The text is upper case with an underscore, unlike the field name OleColor. Apart from
    /// VbControlExtenderIntrinsic, it is the only atom here with an underscore.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TickColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorTickColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorTickColor");
    /// <summary>
    /// MinorDivisions and MajorDivisions are bare names. MajorDivisions's text is also the first
    /// segment of LabelForeColor's and MajorDivisionsLabelFormat's texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinorDivisions = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinorDivisions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMinorTicks = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MinorTicks");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickVisible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TickVisible");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MajorDivisions = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MajorDivisions");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksMajorTicks = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.MajorTicks");
    /// <summary>
    /// The four CWTicks side paths, Right, Left, Below and Above, are spread among the axis
    /// position atoms instead of being grouped.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Right");
    /// <summary>
    /// A full enum type name. Each YAxisPosition member text is this text plus a dot and the
    /// member: "NationalInstruments.UI.YAxisPosition" + ".Right" gives YAxisPositionRight's text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPosition = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition");
    /// <summary>
    /// LeftRight is a combined member, the only Y position whose last segment joins two sides.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionLeftRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition.Right");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisPositionLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisPosition.Left");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Left");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksBelow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Below");
    /// <summary>
    /// The X counterpart of YAxisPosition. Its members Top, Bottom and TopBottom are formed the
    /// same way, by adding a dot and the member name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPosition = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionTopBottom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionBottom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition.Bottom");
    /// <summary>
    /// Item is a bare name that sits between the X position atoms. Its place in the list has no
    /// effect on its value.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Item = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisPositionTop = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XAxisPosition.Top");
    /// <summary>
    /// Position is a bare word and is not a segment of the AxisPosition type texts, which end in
    /// "AxisPosition".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Position = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Position");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksAbove = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWTicks.Above");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWTicksType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWTicks");
    /// <summary>
    /// One of five atoms whose text is all upper-case letters with no separator. The others are
    /// DefaultProperties, TypeMaps, Inheritance and ActiveXToIntrinsic. The field names use mixed
    /// case, but the stored text keeps the upper case.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupported = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
    /// <summary>
    /// AutoScaleNow, Inverted, Minimum and Maximum are bare names. Maximum sits between RangeType
    /// and Range instead of next to Minimum.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoScaleNow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoScaleNow");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Inverted = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Inverted");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Minimum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minimum");
    /// <summary>
    /// The full Range type name. Range two lines down holds only its last segment.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.Range");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Maximum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Maximum");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Range = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Range");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Axis = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Axis");
    /// <summary>
    /// Holds the CWUIControlsLib-qualified Slide name. SlideType above holds a
    /// NationalInstruments.UI.WindowsForms name, so the two fields differ in prefix as well as in
    /// spelling.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWSlide = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWSlide");
    /// <summary>
    /// The two AxisMode members share the prefix "NationalInstruments.UI.AxisMode", which is not
    /// itself stored as an atom here. By contrast, LineStyle and ArrowStyle each have a Type atom
    /// holding their prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisModeFixed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AxisMode.Fixed");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisModeAutoScaleLoose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Mode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
    /// <summary>
    /// The text is lower-case and hyphenated, and ends in an exclamation mark. It is the only atom
    /// here with a hyphen or a "!", and the field name MatchCase drops both.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCase = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
    /// <summary>
    /// Two ScaleType members, each the full enum path. ScaleType two lines down holds only the bare
    /// last segment of that enum's name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTypeLinear = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ScaleType.Linear");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTypeLogarithmic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleType");
    /// <summary>
    /// FormatStringNumeric is a member under FormatStringMode, while FormatString on the next line
    /// is the FormatString type. The two texts share "NationalInstruments.UI.FormatString" but
    /// diverge at "Mode".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatStringNumeric = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.FormatString");
    /// <summary>
    /// The text is three characters: a single quote, a percent sign and a single quote. It equals
    /// Percent's one-character text with a quote added on each side, so lengths 1 and 3.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuotedPercent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'%'");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Percent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("%");
    /// <summary>
    /// Shares the "MajorDivisions." prefix with LabelForeColor's text. Its last segment,
    /// LabelFormat, differs from LabelForeColor in its ending.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MajorDivisionsLabelFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MajorDivisions.LabelFormat");
    /// <summary>
    /// Another all-upper-case keyword text, like ClassNotSupported.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultProperties = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
    /// <summary>
    /// XAxes, Axes and YAxes are bare collection names. XAxes and Axes sit here, while YAxes is
    /// placed later next to CWAxes.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XAxes");
    /// <summary>
    /// The text starts with a lower-case f, unlike the field name FirstAxis.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstAxis = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("firstAxis");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Axes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Axes");
    /// <summary>
    /// YAxisType and YAxisCollection are full type names under NationalInstruments.UI. Add between
    /// them is a bare method name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxis");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Add = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisCollection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisCollection");
    /// <summary>
    /// YData and GetYData follow the same verb-plus-noun pattern as ToolTip and GetToolTip.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YData");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetYData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetYData");
    /// <summary>
    /// YAxis, CWAxis and XAxis are bare names. CWAxis is also the last segment of CWAxisType's
    /// text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxis = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YAxis");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAxis = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAxis");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxis = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XAxis");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Visible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
    /// <summary>
    /// PointColor, LineWidth, LineToBaseColor, LineStyle and LineColor are bare property names.
    /// LineWidth, LineStyle and LineColor also end the Shape path texts, "Shape.LineWidth" and so
    /// on.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineWidth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineWidth");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineToBaseColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineToBaseColor");
    /// <summary>
    /// Two LineStep enum members, XYStep and None, written as full paths. LineStep two lines down
    /// is only the bare property name and not the enum prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepXYStep = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStep.XYStep");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStep.None");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStep = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineStep");
    /// <summary>
    /// A bare name that is the first segment of the three cwLineStep texts further down:
    /// "CWLineStyles" + "." + "cwLineStepXY" gives LineStepXY's text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWLineStyles = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineColor");
    /// <summary>
    /// Two XYPlotFillBase members, XValue and Plot. FillBase on the next line is a bare property
    /// name, not the enum prefix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBaseXValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBasePlot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBase = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillBase");
    /// <summary>
    /// BaseYValue and BasePlot are bare names with no dot.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseYValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseYValue");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BasePlot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BasePlot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYPlotType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlot");
    /// <summary>
    /// The Append names extend the shorter ones: "PlotY" + "Append" gives "PlotYAppend", and
    /// "PlotXY" + "Append" gives "PlotXYAppend".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotXY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotXY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotYAppend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotYAppend");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotXYAppend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotXYAppend");
    /// <summary>
    /// A bare name that is the first segment of every "CWGraphTrackModes.cwGTrack…" text further
    /// down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraphTrackModes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InteractionMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InteractionMode");
    /// <summary>
    /// StdPicture, PlotAreaImage, PlotAreaColor, BackColor, ToImage, ClearData, HistoryCapacity and
    /// CausesValidation are bare single names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdPicture = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdPicture");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotAreaImage");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotAreaColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToImage");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearData");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HistoryCapacity = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HistoryCapacity");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
    /// <summary>
    /// CaptionForeColor is a flat name. Caption on the next line holds only "Caption", the first
    /// segment of the Caption paths above.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionForeColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionForeColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Caption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
    /// <summary>
    /// These bare names come in CW and plain pairs: CWPlots with Plots, and CWAnnotations with
    /// Annotations. CWAxes, however, sits next to YAxes and not Axes, and CWCursors has no plain
    /// neighbour because Cursors appears further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWPlots = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPlots");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Plots = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Plots");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAnnotations = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAnnotations");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Annotations = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Annotations");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWAxes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAxes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YAxes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCursors = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursors");
    /// <summary>
    /// The field name ends in Type, but the text uses the UpgradeHelpers.CWUIControls prefix.
    /// CWGraph further down holds the CWUIControlsLib form, so the Type suffix does not mean the
    /// same prefix as it does in CWAxisType.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraphType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Enabled = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
    /// <summary>
    /// Enabled, MoveCursor, YPosition, XPosition and Tag are bare names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCursor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCursor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPosition = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YPosition");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPosition = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XPosition");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Tag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
    /// <summary>
    /// A bare name that is the first segment of the two cwCSnap texts further down, for example
    /// "CWCursorSnapModes.cwCSnapAnchoredToPoint".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCursorSnapModes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SnapMode");
    /// <summary>
    /// A bare name that is the first segment of each "CWPointStyles.cwPoint…" text in the point
    /// style group further down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWPointStyles = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointStyle");
    /// <summary>
    /// CWPlot and Plot are bare, with no CWUIControlsLib prefix, following the CWAxis and Axis
    /// pattern.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWPlot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPlot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Plot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Plot");
    /// <summary>
    /// Integer atoms built from long literals, so Eight holds the 64-bit value 8. They are written
    /// from Eight down to Two, with Zero and One placed later among the string atoms; because each
    /// initializer stands alone, that order changes only when each object is built, never its
    /// value.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Eight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Seven = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Six = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Five = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Four = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Three = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Two = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
    /// <summary>
    /// VerticalCrosshairMode and HorizontalCrosshairMode are bare property names. The
    /// CursorCrosshairMode type atom further down holds a full enum path.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalCrosshairMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalCrosshairMode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalCrosshairMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalCrosshairMode");
    /// <summary>
    /// Holds 0L. Together with One and Two through Eight, this gives nine integer atoms covering
    /// each whole number from 0 to 8 exactly once.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
    /// <summary>
    /// CrosshairStyle, Color, Count and Clear are bare names. Clear is unrelated in text to
    /// ClearPlots and ClearData.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrosshairStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Color = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Count = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Clear = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
    /// <summary>
    /// Holds 1L. It is declared after Zero and between string atoms, which has no effect on its
    /// value.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
    /// <summary>
    /// RemoveAt ends the RemovePlotAt text above, but it is a separate atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWCursor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursor");
    /// <summary>
    /// The bare namespace prefix shared by the CWUIControlsLib-based type texts. For example, this
    /// text + "." + "CWGraph" gives CWGraph's text two lines down.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWUIControlsLib = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Remove = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
    /// <summary>
    /// XYCursor and XYCursorCollection are full NationalInstruments.UI names. AddCursor and Cursors
    /// between them are bare names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddCursor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCursor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Cursors = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursors");
    /// <summary>
    /// The CWUIControlsLib-qualified graph name. Compare CWGraphType above, which holds an
    /// UpgradeHelpers-based name for the same last segment.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CWGraph = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWGraph");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursorCollection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursorCollection");
    /// <summary>
    /// The mode texts below come from two families: "CWGraphTrackModes.cwGTrack…", made of the
    /// CWGraphTrackModes text, a dot and a cwGTrack name, and
    /// "NationalInstruments.UI.GraphInteractionModes.…", made of GraphInteractionModes' text and a
    /// member. For example, this field is "CWGraphTrackModes" + "." + "cwGTrackZoomRectYWithUndo".
    /// Both families use the Mode suffix in their field names, so only the text shows which family
    /// an atom belongs to.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectYWithUndoMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomYMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectXYWithUndoMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomAroundPointMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomXMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropWithUndoMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaEventsMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanYMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanXMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragCursorMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragAnnotationCaptionMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllEventsMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
    /// <summary>
    /// The enum prefix shared by every NationalInstruments.UI.GraphInteractionModes member text
    /// above. Adding ".PanX" gives PanXMode's text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphInteractionModes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes");
    /// <summary>
    /// The three cwLineStep texts belong to the CWLineStyles family. The
    /// NationalInstruments.UI.LineStep members above, XYStep and None, use different names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepYX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepYX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepXY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepXY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepCentered = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepCentered");
    /// <summary>
    /// Six LineStyle member texts, each LineStyleType's text plus a dot and the member:
    /// "NationalInstruments.UI.LineStyle" + ".Dash" gives LineStyleDash's text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleSolid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Solid");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.None");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDashDotDot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDashDot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleDash = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dash");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle");
    /// <summary>
    /// Arrow styles mix two families: NationalInstruments.UI.ArrowStyle members, whose prefix is
    /// ArrowStyleType's text, and CWArrowHeadStyles members such as cwArrowHeadSolid and
    /// cwArrowHeadLine.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleSolidStealth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadSolid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleSolidRound = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.None");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadLine = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleSolidDiamond = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle");
    /// <summary>
    /// These six cwCrosshair texts have no dotted prefix at all. The cw-style texts in the other
    /// groups, by contrast, all start with a family name and a dot.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorXMajorY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorXMajorY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorXMinorY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorXMinorY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorY");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorX");
    /// <summary>
    /// Three CursorCrosshairMode members, None, FullLength and Custom, each CursorCrosshairMode's
    /// text plus a dot and the member.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairFullLength = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairCustom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorCrosshairMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode");
    /// <summary>
    /// Snap modes mix NationalInstruments.UI.CursorSnapMode members, which start with
    /// CursorSnapMode's text, and two CWCursorSnapModes.cwCSnap texts. NearestYForFixedX and
    /// AnchoredToPoint belong to the latter family.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapToPlot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapNearestYForFixedX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapNearestPoint = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapFixed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapFloating = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapAnchoredToPoint = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSnapMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode");
    /// <summary>
    /// Point styles mix NationalInstruments.UI.PointStyle members, whose prefix is PointStyleType's
    /// text, and "CWPointStyles.cwPoint…" texts. For example, PointX is "CWPointStyles" + "." +
    /// "cwPointX", while PointCross is the PointStyle form.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSolidSquare = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSolidDiamond = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSolidCircle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallSolidSquare = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallSolidSquare");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallEmptySquare = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallEmptySquare");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallCross = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallCross");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSimpleDot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSimpleDot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.None");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareWithX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareWithCross = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquare = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptyDiamond = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptyCircle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedSolidSquare = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidSquare");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedSolidCircle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidCircle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedEmptySquare = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptySquare");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedEmptyCircle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointCross = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.Cross");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointBoldX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointBoldCross = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldCross");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointAsterisk = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointAsterisk");
    /// <summary>
    /// The enum prefix for the NationalInstruments.UI.PointStyle members above. Adding
    /// ".SolidCircle" gives PointSolidCircle's text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle");
    /// <summary>
    /// Five CWAlignments texts: TopRight, TopLeft, TopCenter, BottomRight and BottomCenter. Their
    /// shared prefix, CWAlignments, is not stored as its own atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopRight");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopLeft");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopCenter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopCenter");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignBottomRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomRight");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignBottomCenter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomCenter");
    /// <summary>
    /// These texts are full System.Windows.Forms enum paths. Each is HorizontalAlignment's text
    /// plus a dot and Left, Right or Center.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentCenter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment");
    /// <summary>
    /// Two CWPositions texts, cwuiBottom and cwuiTop, using the same cwui member start as the
    /// CWAlignments texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionBottom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiBottom");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionTop = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiTop");
    /// <summary>
    /// LeftRightAlignment's text plus ".Right" or ".Left" gives these two member texts.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment");
    /// <summary>
    /// Three BorderStyle members whose prefix is BorderStyleType's text further down:
    /// "System.Windows.Forms.BorderStyle" + ".Fixed3D" gives BorderStyleFixed3D's text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
    /// <summary>
    /// An all-upper-case keyword text, like ClassNotSupported.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMaps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
    /// <summary>
    /// The text starts with an underscore and contains two more underscores, a spelling shared by
    /// no other atom here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
    /// <summary>
    /// An all-upper-case keyword text. It is declared between two other atoms, which has no effect
    /// on its value.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Inheritance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
    /// <summary>
    /// The last of the five all-upper-case keyword texts. Its field name splits the same letters
    /// into mixed-case words.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
    /// <summary>
    /// The last atom initialized. It holds zero-length text and is a separate object from every
    /// other atom in the table.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    #endregion
    }
}
#pragma warning restore 1591
