/*
 * Builds a fixed table of s-expression atoms as public static fields, each holding one string or
 * one integer, for other code to read as ready-made keys and values. The string values fall into a
 * few families: bare member names such as Axis or Caption; dotted paths led by a CW-prefixed,
 * NationalInstruments.UI, System.Windows.Forms or UpgradeHelpers segment; and a few others such as
 * upper-case words, punctuation and one hyphenated word. Every initializer runs once, in
 * declaration order, when the type is first initialized. No initializer reads another field, so
 * their order has no effect on the values. Nothing here reads or changes the atoms afterwards;
 * every caller shares the same objects.
 */
namespace Zenletia.VBUpgrade.Maps.GraphPropertyMaps {
    /// <summary>
    /// The attribute marks the type as serializable, but serialization writes only instance fields
    /// and this class has none, so serializing an instance records none of these atoms and
    /// restoring one brings none back.
    /// </summary>
    [System.Serializable()]
        public class GraphMapKeys {
            /// <summary>
            /// The constructor is empty and public. Because every member is static, reading a key
            /// needs no instance, and constructing one neither creates nor resets any atom.
            /// </summary>
            public GraphMapKeys () {
            }
            /// <summary>
            /// Each field is an ordinary static field shared by all readers. If code assigns a
            /// different atom to one of them, every later reader sees the replacement, because no
            /// reader receives a private copy.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoScaleNowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoScaleNow");
            /// <summary>
            /// An atom built elsewhere with the same text is a separate object. Whether it counts
            /// as equal to the atom held here depends on StringAtom's own equality. Code that
            /// compares by reference matches only these exact instances.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvertedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Inverted");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinimumKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minimum");
            /// <summary>
            /// This is a full dotted type name, while RangeKey two lines down holds only the bare
            /// word Range. The texts differ, so an exact-text lookup with one never finds an entry
            /// stored under the other.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.Range");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximumKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Maximum");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RangeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Range");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxisKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Axis");
            /// <summary>
            /// The text begins with CwUiControlsLibKey's text followed by a dot, as
            /// CwGraphTypeKey's does. A starts-with test against CWUIControlsLib therefore matches
            /// both the slide and the graph type names, and only whole-text equality tells them
            /// apart.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SlideControlTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWSlide");
            /// <summary>
            /// This value and the next share the leading text NationalInstruments.UI.AxisMode. and
            /// differ only in their last segment, Fixed versus AutoScaleLoose.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedAxisModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AxisMode.Fixed");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoScaleLooseAxisModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mode");
            /// <summary>
            /// Unlike its neighbours, this value is neither a member name nor a dotted path. The
            /// hyphen and the closing exclamation mark are both part of the text and must be
            /// present for an exact match.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
            /// <summary>
            /// The linear and logarithmic values share the leading text
            /// NationalInstruments.UI.ScaleType. and differ only after the last dot. ScaleTypeKey
            /// below holds just the bare member name.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinearScaleTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ScaleType.Linear");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogarithmicScaleTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleType");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericFormatStringModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
            /// <summary>
            /// This text is the leading part of NumericFormatStringModeKey's text, which continues
            /// with Mode.Numeric. A starts-with or contains test against it therefore also matches
            /// the numeric format-string mode. For example,
            /// NationalInstruments.UI.FormatStringMode.Numeric starts with
            /// NationalInstruments.UI.FormatString, so only whole-text equality separates the two.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.FormatString");
            /// <summary>
            /// In a C# string the escape \' is a plain apostrophe, so this value is three
            /// characters: apostrophe, percent sign, apostrophe. PercentKey on the next line is the
            /// single percent sign, which occurs inside this text, so a substring test for it also
            /// hits this value.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PercentQuotedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'%\'");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PercentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("%");
            /// <summary>
            /// This is a two-level member path rather than a type name. Splitting it on the dot
            /// gives MajorDivisions and LabelFormat, and it is the only value here whose leading
            /// segment is a plain member name.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MajorDivisionsLabelFormatKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MajorDivisions.LabelFormat");
            /// <summary>
            /// The value is written entirely in upper case, like TYPEMAPS, INHERITANCE and
            /// ACTIVEXTOINTRINSIC near the end of the class. Under a case-sensitive comparison a
            /// differently cased spelling such as DefaultProperties is different text and does not
            /// match.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
            /// <summary>
            /// XAxes here and XAxis further down differ only in their last two letters, as do Axes
            /// and Axis, YAxes and YAxis, and CWAxes and CWAxis. All of these fields have the same
            /// type, so picking the wrong one compiles without complaint and only changes the text
            /// used.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XAxes");
            /// <summary>
            /// This value starts with a lower-case letter, unlike the other bare member names
            /// around it, and a case-sensitive match needs that exact casing.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstAxisKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("firstAxis");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Axes");
            /// <summary>
            /// The text is the leading part of YAxisCollectionTypeNameKey's text two lines down. A
            /// starts-with test for NationalInstruments.UI.YAxis also accepts
            /// NationalInstruments.UI.YAxisCollection, so only an exact comparison tells the two
            /// type names apart.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxis");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisCollectionTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.YAxisCollection");
            /// <summary>
            /// YData is the trailing part of GetYData on the next line. An ends-with or contains
            /// test for YData therefore matches both members.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YDataKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YData");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetYDataKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetYData");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxisKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YAxis");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwAxisKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAxis");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XAxisKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XAxis");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointColor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineWidth");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineToBaseColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineToBaseColor");
            /// <summary>
            /// This holds the NationalInstruments.UI.LineStep.XYStep text. The CW-style counterpart
            /// with the similar name is LineStepXYKeyAlt, which holds CWLineStyles.cwLineStepXY, so
            /// the field names alone do not show which naming family a value belongs to.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepXYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStep.XYStep");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStep.None");
            /// <summary>
            /// LineStep here and LineStyle two lines down share the leading letters LineSt, so a
            /// prefix test shorter than the whole word matches both.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineStep");
            /// <summary>
            /// This bare text is the leading segment of the values held by LineStepYXKey,
            /// LineStepXYKeyAlt and LineStepCenteredKey further down. Each of those is CWLineStyles
            /// followed by a dot and a cw-prefixed member name.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwLineStylesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineStyle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineColor");
            /// <summary>
            /// Both fill-base values begin with XYPlotTypeNameKey's text,
            /// NationalInstruments.UI.XYPlot, followed by FillBase. A starts-with test for the XY
            /// plot type name therefore also accepts these two values.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBaseXValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBasePlotKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillBaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillBase");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseYValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseYValue");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BasePlotKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BasePlot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYPlotTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYPlot");
            /// <summary>
            /// PlotY is a prefix of PlotYAppend and PlotXY is a prefix of PlotXYAppend. The bare
            /// word held by PlotKey further down is a prefix of all four, as well as of
            /// PlotAreaImage and PlotAreaColor. Only whole-text equality keeps these members
            /// distinct.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotY");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotXYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotXY");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotYAppendKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotYAppend");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotXYAppendKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotXYAppend");
            /// <summary>
            /// This bare text leads every value of the form CWGraphTrackModes.cwGTrack… held by the
            /// mode fields further down, each followed by a dot and the member name.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphTrackModesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InteractionModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InteractionMode");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdPicture");
            /// <summary>
            /// PlotAreaImage and PlotAreaColor share the leading text PlotArea and differ only in
            /// their last word.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaImageKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotAreaImage");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlotAreaColor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToImageKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToImage");
            /// <summary>
            /// ClearKey further down holds Clear, which is a prefix of ClearData here, so a
            /// starts-with test for Clear accepts both.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearDataKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearData");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HistoryCapacityKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HistoryCapacity");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionForeColor");
            /// <summary>
            /// Caption is the leading part of CaptionForeColor on the line above, so a starts-with
            /// test for it accepts both.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
            /// <summary>
            /// CWPlots begins with CwPlotKey's text CWPlot, declared further down, and Plots begins
            /// with Plot in the same way. In each pair the two values differ only by the trailing
            /// s.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwPlotsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPlots");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Plots");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwAnnotationsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAnnotations");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnnotationsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Annotations");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwAxesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAxes");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YAxesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YAxes");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwCursorsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursors");
            /// <summary>
            /// This value and CwGraphTypeKey further down both end in .CWGraph, with different
            /// leading segments: UpgradeHelpers.CWUIControls versus CWUIControlsLib. An ends-with
            /// test on CWGraph matches both.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwGraphUpgradeTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveCursorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveCursor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPositionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YPosition");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPositionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XPosition");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
            /// <summary>
            /// This bare text leads the two CW snap values, SnapNearestYForFixedXKey and
            /// SnapAnchoredToPointKey. It also begins with CwCursorKey's text CWCursor, as
            /// CwCursorsKey's text does, so a starts-with test for CWCursor accepts all three.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSnapModesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SnapMode");
            /// <summary>
            /// This bare text, followed by a dot, leads every cw-prefixed point-style value
            /// declared further down.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStylesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointStyle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwPlotKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPlot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Plot");
            /// <summary>
            /// The integer atoms hold the numbers zero through eight, one atom per number, each
            /// with the value its name gives. The (long) cast makes every constructor argument a
            /// 64-bit value rather than an int literal. They are declared from eight down to two
            /// here, with zero and one placed further down, which changes nothing because no
            /// initializer depends on another.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom EightValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)8);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SevenValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)7);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SixValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)6);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FiveValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)5);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FourValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)4);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThreeValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)3);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)2);
            /// <summary>
            /// The vertical and horizontal crosshair-mode names differ only in their first word.
            /// Each is a bare member name, not a dotted path.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalCrosshairModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalCrosshairMode");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalCrosshairModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalCrosshairMode");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)0);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrosshairStyle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)1);
            /// <summary>
            /// RemoveAt begins with RemoveKey's text Remove, so a starts-with test for Remove
            /// accepts both.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwCursorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursor");
            /// <summary>
            /// This bare text, followed by a dot, leads both CwGraphTypeKey's and
            /// SlideControlTypeKey's values.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwUiControlsLibKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
            /// <summary>
            /// The text is the leading part of XYCursorCollectionTypeNameKey's text a few lines
            /// down. A starts-with test for NationalInstruments.UI.XYCursor therefore also accepts
            /// the collection type name.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursorTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursor");
            /// <summary>
            /// AddCursor begins with AddKey's text Add, so a starts-with test for Add accepts both.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddCursorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCursor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursors");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwGraphTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWUIControlsLib.CWGraph");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XYCursorCollectionTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.XYCursorCollection");
            /// <summary>
            /// Two naming families are interleaved from here down to AllEventsModeKey. Fields whose
            /// names end in ModeKey without Interaction hold CWGraphTrackModes.cwGTrack… text, and
            /// fields ending in InteractionModeKey hold
            /// NationalInstruments.UI.GraphInteractionModes… text. The field name's ending reliably
            /// shows which family a value belongs to.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectYWithUndoModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomYInteractionModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectXYWithUndoModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomAroundPointInteractionModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomXInteractionModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropWithUndoModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZoomRectPropModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlotAreaEventsModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanYInteractionModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanXInteractionModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragCursorInteractionModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragAnnotationCaptionInteractionModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllEventsModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
            /// <summary>
            /// This text, followed by a dot, leads each InteractionModeKey value above it: ZoomY,
            /// ZoomAroundPoint, ZoomX, PanY, PanX, DragCursor and DragAnnotationCaption.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphInteractionModesTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.GraphInteractionModes");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepYXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepYX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepXYKeyAlt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepXY");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStepCenteredKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWLineStyles.cwLineStepCentered");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidLineStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Solid");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneLineStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.None");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotLineStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashDotDotLineStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashDotLineStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.DashDot");
            /// <summary>
            /// NationalInstruments.UI.LineStyle.Dash is a prefix of DashDot and DashDotDot, and
            /// DashDot is a prefix of DashDotDot. A starts-with test ordered from shortest to
            /// longest would stop at Dash for all three, so only exact comparison separates them.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashLineStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle.Dash");
            /// <summary>
            /// This text, followed by a dot, leads the six line-style values above: Solid, None,
            /// Dot, DashDotDot, DashDot and Dash.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.LineStyle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidStealthArrowStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadSolidKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidRoundArrowStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneArrowStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.None");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowHeadLineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidDiamondArrowStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
            /// <summary>
            /// This text, followed by a dot, leads the four NationalInstruments.UI arrow-style
            /// values above. Those are interleaved with two CWArrowHeadStyles values that do not
            /// share this prefix.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowStyleTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.ArrowStyle");
            /// <summary>
            /// These crosshair values are bare cw-prefixed words with no leading type segment,
            /// unlike the CW line, point and snap values. cwCrosshairMinorX is a prefix of
            /// cwCrosshairMinorXMajorY, and cwCrosshairMajorX is a prefix of
            /// cwCrosshairMajorXMinorY, so starts-with tests confuse each pair.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorXMajorYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorXMajorY");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorY");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorXMinorYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorXMinorY");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorY");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMajorXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMajorX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairMinorXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cwCrosshairMinorX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairModeNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairModeFullLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairModeCustomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
            /// <summary>
            /// This text, followed by a dot, leads the None, FullLength and Custom crosshair-mode
            /// values just above it.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrosshairModeTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorCrosshairMode");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapToPlotKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapNearestYForFixedXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapNearestPointKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapFixedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapFloatingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapAnchoredToPointKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
            /// <summary>
            /// This text, followed by a dot, leads the ToPlot, NearestPoint, Fixed and Floating
            /// values above. The two CWCursorSnapModes values in between do not share it.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SnapModeTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.CursorSnapMode");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidSquarePointStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidDiamondPointStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidCirclePointStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallSolidSquareKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallSolidSquare");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallEmptySquareKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallEmptySquare");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSmallCrossKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSmallCross");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointSimpleDotKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointSimpleDot");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NonePointStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.None");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareWithXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointEmptySquareWithCrossKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptySquarePointStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyDiamondPointStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyCirclePointStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedSolidSquareKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidSquare");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedSolidCircleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedSolidCircle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedEmptySquareKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptySquare");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointDottedEmptyCircleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossPointStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle.Cross");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointBoldXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldX");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointBoldCrossKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointBoldCross");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointAsteriskKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPointStyles.cwPointAsterisk");
            /// <summary>
            /// This text, followed by a dot, leads every NationalInstruments.UI point-style value
            /// above. The CWPointStyles values are interleaved with them in no grouped order, so
            /// find a value by its field or its text rather than by its position in the list.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointStyleTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NationalInstruments.UI.PointStyle");
            /// <summary>
            /// The alignment values all begin with CWAlignments.cwui followed by a vertical word
            /// and a horizontal word, for example Top and Right in cwuiTopRight.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopRightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopRight");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopLeft");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignTopCenterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiTopCenter");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignBottomRightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomRight");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignBottomCenterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWAlignments.cwuiBottomCenter");
            /// <summary>
            /// These three values are the Left, Right and Center members of
            /// System.Windows.Forms.HorizontalAlignment, each written as the full type name, a dot
            /// and the member. The type name itself is held on its own by
            /// HorizontalAlignmentTypeNameKey.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentRightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentCenterKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment");
            /// <summary>
            /// The position values take the form CWPositions.cwui plus Bottom or Top, and they
            /// follow the same cwui member-naming style as the alignment values above.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiBottom");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionTopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CWPositions.cwuiTop");
            /// <summary>
            /// Right and Left are the two members of System.Windows.Forms.LeftRightAlignment. Each
            /// value is the type name held by the next-but-one field, followed by a dot and the
            /// member name.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentRightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignmentTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.LeftRightAlignment");
            /// <summary>
            /// These are the None, FixedSingle and Fixed3D members of
            /// System.Windows.Forms.BorderStyle in full dotted form. The bare type name they share
            /// is held by BorderStyleTypeNameKey, which sits three lines after them, past two
            /// unrelated atoms.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
            /// <summary>
            /// This value begins with an underscore and uses mixed case, unlike the upper-case
            /// words around it, and an exact match needs both.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
            /// <summary>
            /// Like DEFAULTPROPERTIES, TYPEMAPS and INHERITANCE, this is an all-capital word. Under
            /// case-sensitive comparison it matches only that exact casing.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        }
}
