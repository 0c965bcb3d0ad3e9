/*
 * Builds a shared set of s-expression pieces for control upgrade maps. It holds public static
 * Compound slots and public static atoms made from member names, dotted type and enum-value names,
 * upper-case words and a few small integers. There are no methods, so there is no call order to
 * keep. At type initialization the field initializers run in declaration order: every Compound
 * slot gets null first, then each atom is built once. No field is readonly, so an assignment from
 * any code changes the value every other reader sees.
 */
namespace Zenletia.VBUpgrade.Maps.ControlUpgradeMaps {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// The class is only a container of static fields. It declares no constructor, so the default
    /// public one exists, but an instance has no state of its own. Serializable applies to
    /// instances, and static fields are not part of an instance's serialized data, so serializing
    /// an instance writes none of the slots or atoms below.
    /// </summary>
    [System.Serializable()]
    public class ControlUpgradeMap {
        /// <summary>
        /// First of the Compound slots. Like every slot in this class, it starts as null and the
        /// class never assigns it. A read before other code stores a Compound here returns null,
        /// and a member access on that result throws NullReferenceException.
        /// </summary>
        public static Compound ExpFitCompound = null;
        
        /// <summary>
        /// Each of the variance, standard deviation, polynomial fit and linear fit slots is its own
        /// static field. Storing a Compound into one leaves its neighbours as they were; nothing
        /// here copies a value between slots.
        /// </summary>
        public static Compound VarianceCompound = null;
        
        public static Compound StdDevCompound = null;
        
        public static Compound PolyFitCompound = null;
        
        public static Compound LinFitCompound = null;
        
        /// <summary>
        /// A numbered series runs from CWStatCompound5 down to the plain CWStatCompound. The digit
        /// belongs to the identifier only. The five fields share no storage and no fallback, so a
        /// null in CWStatCompound is not filled from CWStatCompound2 or any other member of the
        /// series.
        /// </summary>
        public static Compound CWStatCompound5 = null;
        
        public static Compound CWStatCompound4 = null;
        
        public static Compound CWStatCompound3 = null;
        
        public static Compound CWStatCompound2 = null;
        
        public static Compound CWStatCompound = null;
        
        /// <summary>
        /// FillColorCompound2 is declared before FillColorCompound. Declaration order only sets the
        /// order in which the initializers run, and that has no visible effect here because each
        /// initializer is the same null constant.
        /// </summary>
        public static Compound FillColorCompound2 = null;
        
        public static Compound FillColorCompound = null;
        
        /// <summary>
        /// Three slots share the NumericPointer stem, and the matching text sits in
        /// NumericPointerAtom further down. Nothing in this class links a slot to an atom, so a
        /// shared name stem helps the reader only; the code does not depend on it.
        /// </summary>
        public static Compound NumericPointerCompound3 = null;
        
        public static Compound NumericPointerCompound2 = null;
        
        public static Compound NumericPointerCompound = null;
        
        /// <summary>
        /// The atom with the same stem holds CWUIControlsLibAtom's text followed by
        /// ".CWShowFocusModes". Prefix and member name are kept in one string, not built from parts
        /// when the class loads.
        /// </summary>
        public static Compound CWShowFocusModesCompound = null;
        
        /// <summary>
        /// Bitmap-related slots start here: resolution, the two image forms, rectangle,
        /// draw-to-bitmap and bitmap. Their atoms keep the exact casing of each name, including the
        /// lower-case first letter of bitmapImage and bitmapImageEx.
        /// </summary>
        public static Compound SetResolutionCompound = null;
        
        public static Compound BitmapImageExCompound = null;
        
        public static Compound RectangleCompound = null;
        
        public static Compound DrawToBitmapCompound = null;
        
        public static Compound BitmapCompound = null;
        
        public static Compound BitmapImageCompound = null;
        
        /// <summary>
        /// Focus and Refresh start a run of slots for common control members. Size, position,
        /// value, tab order, parent and update slots follow, one or two per name.
        /// </summary>
        public static Compound FocusCompound = null;
        
        public static Compound RefreshCompound = null;
        
        public static Compound WidthCompound = null;
        
        /// <summary>
        /// ValueCompound2 and ValueCompound are two unrelated fields despite the shared stem. A
        /// reader must pick the one its own code filled, because neither falls back to the other
        /// when it is null.
        /// </summary>
        public static Compound ValueCompound2 = null;
        
        public static Compound ValueCompound = null;
        
        public static Compound TopCompound = null;
        
        /// <summary>
        /// TabStop has two slots and TabIndex one. They are counted on their own, so the number of
        /// slots for a name says nothing about the number of atoms for it.
        /// </summary>
        public static Compound TabStopCompound2 = null;
        
        public static Compound TabStopCompound = null;
        
        public static Compound TabIndexCompound = null;
        
        public static Compound ParentCompound = null;
        
        /// <summary>
        /// LeftCompound2 and LeftCompound sit beside the single LeftAtom. A second slot needs no
        /// second atom.
        /// </summary>
        public static Compound LeftCompound2 = null;
        
        public static Compound LeftCompound = null;
        
        public static Compound ImmediateUpdatesCompound = null;
        
        public static Compound HeightCompound = null;
        
        /// <summary>
        /// The three BackgroundImage slots are declared highest number first. Every numbered series
        /// in this class uses that order, from CWStatCompound5 through LeftRightAlignmentCompound2.
        /// </summary>
        public static Compound BackgroundImageCompound3 = null;
        
        public static Compound BackgroundImageCompound2 = null;
        
        public static Compound BackgroundImageCompound = null;
        
        /// <summary>
        /// CanShowFocusCompound matches CanShowFocusAtom by name only. Like the other slots, it
        /// stays null until code outside the class assigns it.
        /// </summary>
        public static Compound CanShowFocusCompound = null;
        
        /// <summary>
        /// There are four tooltip slots: set, plain, the one whose name ends in a literal 1, and
        /// get. In ToolTip1Compound the 1 is part of the name that ToolTip1Atom spells out. It is
        /// not a series counter like the 2 in TabStopCompound2.
        /// </summary>
        public static Compound SetToolTipCompound = null;
        
        public static Compound ToolTipCompound = null;
        
        public static Compound ToolTip1Compound = null;
        
        public static Compound GetToolTipCompound = null;
        
        public static Compound FillBackColorCompound = null;
        
        /// <summary>
        /// ZOrder has four slots but only one atom, ZOrderAtom. Slots and atoms are separate
        /// fields, so adding a slot never needs a new atom, and adding an atom never needs a slot.
        /// </summary>
        public static Compound ZOrderCompound4 = null;
        
        public static Compound ZOrderCompound3 = null;
        
        public static Compound ZOrderCompound2 = null;
        
        public static Compound ZOrderCompound = null;
        
        /// <summary>
        /// Slots for what's-this, style, image list, drag and about-box members follow. Each is a
        /// lone field with no numbered partner.
        /// </summary>
        public static Compound ShowWhatsThisCompound = null;
        
        public static Compound SetBuiltinStyleCompound = null;
        
        public static Compound ImportStyleCompound = null;
        
        public static Compound ImagesCompound = null;
        
        public static Compound ExportStyleCompound = null;
        
        public static Compound DragCompound = null;
        
        public static Compound AboutBoxCompound = null;
        
        /// <summary>
        /// The slots from Windowless through CWBindings each stand alone, one per member name, and
        /// none of them is numbered. Each one's atom further down holds the same mixed-case name as
        /// plain text.
        /// </summary>
        public static Compound WindowlessCompound = null;
        
        public static Compound WhatsThisHelpIDCompound = null;
        
        public static Compound ValuePairsOnlyCompound = null;
        
        public static Compound ValuepairIndexCompound = null;
        
        public static Compound StatisticsCompound = null;
        
        public static Compound ReadyStateCompound = null;
        
        public static Compound PointersCompound = null;
        
        public static Compound ObjectCompound = null;
        
        public static Compound KeyboardModeCompound = null;
        
        public static Compound IndexCompound = null;
        
        public static Compound IncDecValueCompound = null;
        
        public static Compound HelpContextIDCompound = null;
        
        public static Compound ForeColorCompound = null;
        
        public static Compound DragModeCompound = null;
        
        public static Compound DragIconCompound = null;
        
        public static Compound DataBindingsCompound = null;
        
        public static Compound CWBindingsCompound = null;
        
        /// <summary>
        /// ActivePointer has two slots, and its atom holds the short member name, not a dotted
        /// path.
        /// </summary>
        public static Compound ActivePointerCompound2 = null;
        
        public static Compound ActivePointerCompound = null;
        
        /// <summary>
        /// The three SlideType slots match SlideTypeAtom by name. That atom's text is
        /// WindowsFormsNamespaceAtom's text followed by ".Slide", so it names a full type, unlike
        /// the short member names used for most slots above.
        /// </summary>
        public static Compound SlideTypeCompound3 = null;
        
        public static Compound SlideTypeCompound2 = null;
        
        public static Compound SlideTypeCompound = null;
        
        /// <summary>
        /// Slots follow for the analysis namespace, the 3-D styles type and three namespaces. In
        /// the matching atoms, UINamespaceAtom's text is a prefix of both
        /// WindowsFormsNamespaceAtom's and Styles3DAtom's. For example, adding ".WindowsForms" to
        /// the first gives the second.
        /// </summary>
        public static Compound AnalysisEnterpriseCompound = null;
        
        public static Compound Styles3DCompound = null;
        
        public static Compound WindowsFormsNamespaceCompound = null;
        
        public static Compound UINamespaceCompound = null;
        
        public static Compound CommonNamespaceCompound = null;
        
        /// <summary>
        /// There is one slot per array helper name, from SearchArray through Subset1D. The atoms
        /// for these hold bare names with no type prefix, so the same text could match a member of
        /// any type.
        /// </summary>
        public static Compound SearchArrayCompound = null;
        
        public static Compound AbsArrayCompound = null;
        
        public static Compound MinArrayCompound = null;
        
        public static Compound MaxArrayCompound = null;
        
        public static Compound SumArrayCompound = null;
        
        public static Compound ConcatenateArrayCompound = null;
        
        public static Compound Reverse1DCompound = null;
        
        public static Compound ClearArrayCompound = null;
        
        public static Compound Sort1DCompound = null;
        
        public static Compound CopyArrayCompound = null;
        
        public static Compound NegArrayCompound = null;
        
        public static Compound ArrayDimsCompound = null;
        
        public static Compound ArrayDimSizesCompound = null;
        
        public static Compound IndexArrayCompound = null;
        
        public static Compound MaxMin1DCompound = null;
        
        public static Compound SubsetArrayCompound = null;
        
        public static Compound Subset1DCompound = null;
        
        /// <summary>
        /// Name and Location slots close the array run. Their atoms hold the short, mixed-case
        /// member names.
        /// </summary>
        public static Compound NameCompound = null;
        
        public static Compound LocationCompound = null;
        
        /// <summary>
        /// CWArray has three slots. CWArrayAtom holds a dotted type name that begins with the same
        /// prefix as CWStatAtom and CWGraphTypeAtom.
        /// </summary>
        public static Compound CWArrayCompound3 = null;
        
        public static Compound CWArrayCompound2 = null;
        
        public static Compound CWArrayCompound = null;
        
        /// <summary>
        /// Label slots come next: labels color, label fore color and the labels type. Their atoms
        /// hold, in that order, a two-part path under CWLabels, a two-part path under
        /// MajorDivisions, and a dotted type name under CWUIControlsLibAtom's text.
        /// </summary>
        public static Compound CWLabelsColorCompound = null;
        
        public static Compound LabelForeColorCompound = null;
        
        public static Compound CWLabelsTypeCompound = null;
        
        /// <summary>
        /// ClearPlots has two slots, RemovePlotAt one and AddPlot four. Each is its own static, and
        /// none counts as the default for the others when it is null.
        /// </summary>
        public static Compound ClearPlotsCompound2 = null;
        
        public static Compound ClearPlotsCompound = null;
        
        public static Compound RemovePlotAtCompound = null;
        
        public static Compound AddPlotCompound4 = null;
        
        public static Compound AddPlotCompound3 = null;
        
        public static Compound AddPlotCompound2 = null;
        
        public static Compound AddPlotCompound = null;
        
        /// <summary>
        /// Shape slots come one per flattened shape member name, followed by the shape type slots.
        /// For most of these members the atoms below hold both a dotted "Shape." form and a
        /// flattened form.
        /// </summary>
        public static Compound ShapeLineWidthCompound = null;
        
        public static Compound ShapeYOffsetCompound = null;
        
        public static Compound ShapeXOffsetCompound = null;
        
        /// <summary>
        /// The Path in these two slot names reflects ShapeLineStylePathAtom, whose text has a dot
        /// ("Shape.LineStyle"). The slot without Path reflects the flattened ShapeLineStyleAtom.
        /// </summary>
        public static Compound ShapeLineStylePathCompound2 = null;
        
        public static Compound ShapeLineStylePathCompound = null;
        
        public static Compound ShapeLineStyleCompound = null;
        
        public static Compound ShapeLineColorCompound = null;
        
        public static Compound ShapeVisibleCompound = null;
        
        public static Compound ShapeColorPathCompound = null;
        
        public static Compound ShapeFillColorCompound = null;
        
        public static Compound ShapeCompound = null;
        
        public static Compound CWShapeCompound = null;
        
        /// <summary>
        /// Caption slots follow: position, font, color path, angle, alignment and offsets, then the
        /// caption type. StdFontCompound sits between them and matches an atom that holds a bare
        /// type name.
        /// </summary>
        public static Compound SetCaptionPositionCompound = null;
        
        public static Compound StdFontCompound = null;
        
        public static Compound CaptionFontCompound = null;
        
        public static Compound CaptionColorPathCompound = null;
        
        public static Compound CaptionAnglePathCompound = null;
        
        public static Compound CaptionAngleCompound = null;
        
        /// <summary>
        /// AlignmentCompound and AnnotationCaptionAlignmentCompound are separate slots. The first
        /// matches a bare member name; the second matches a full enum type name.
        /// </summary>
        public static Compound AlignmentCompound = null;
        
        public static Compound AnnotationCaptionAlignmentCompound = null;
        
        public static Compound YOffsetCompound = null;
        
        public static Compound XOffsetCompound = null;
        
        public static Compound CaptionAlignmentCompound = null;
        
        /// <summary>
        /// CWCaption has two slots, both matching CWCaptionAtom, whose text is
        /// CWUIControlsLibAtom's text followed by ".CWCaption".
        /// </summary>
        public static Compound CWCaptionCompound2 = null;
        
        public static Compound CWCaptionCompound = null;
        
        /// <summary>
        /// Arrow slots follow: width, visibility, line style, head style, color, then the arrow
        /// type. CWArrowLineStyleCompound and ArrowLineStyleCompound are separate fields, one for
        /// each name form found in the atoms.
        /// </summary>
        public static Compound ArrowLineWidthCompound = null;
        
        public static Compound ArrowVisibleCompound = null;
        
        public static Compound CWArrowLineStyleCompound = null;
        
        public static Compound ArrowLineStyleCompound = null;
        
        public static Compound CWArrowHeadStylesCompound = null;
        
        public static Compound CWArrowHeadStyleCompound = null;
        
        public static Compound ArrowHeadStyleCompound = null;
        
        public static Compound CWArrowColorCompound = null;
        
        public static Compound ArrowColorCompound = null;
        
        public static Compound CWArrowTypeCompound = null;
        
        /// <summary>
        /// There are nine CWAnnotation slots, starting with CWAnnotationCompound9. This is the
        /// longest numbered series in the class.
        /// </summary>
        public static Compound CWAnnotationCompound9 = null;
        
        public static Compound CWAnnotationCompound8 = null;
        
        public static Compound CWAnnotationCompound7 = null;
        
        public static Compound CWAnnotationCompound6 = null;
        
        public static Compound CWAnnotationCompound5 = null;
        
        public static Compound CWAnnotationCompound4 = null;
        
        public static Compound CWAnnotationCompound3 = null;
        
        public static Compound CWAnnotationCompound2 = null;
        
        public static Compound CWAnnotationCompound = null;
        
        /// <summary>
        /// XYPointAnnotation has three slots and XYAnnotationCollection four. Their atoms hold full
        /// type names under UINamespaceAtom's text.
        /// </summary>
        public static Compound XYPointAnnotationCompound3 = null;
        
        public static Compound XYPointAnnotationCompound2 = null;
        
        public static Compound XYPointAnnotationCompound = null;
        
        public static Compound XYAnnotationCollectionCompound4 = null;
        
        public static Compound XYAnnotationCollectionCompound3 = null;
        
        public static Compound XYAnnotationCollectionCompound2 = null;
        
        public static Compound XYAnnotationCollectionCompound = null;
        
        /// <summary>
        /// Tick spacing and division-frequency slots follow. In the atoms, a single flattened
        /// target name stands next to one or more dotted "CWTicks." source names.
        /// </summary>
        public static Compound AutoSpacingCompound = null;
        
        public static Compound AutoMinorDivisionFrequencyCompound = null;
        
        /// <summary>
        /// IntervalCompound2 and IntervalCompound both match the one IntervalAtom. The atoms hold
        /// both the major and the minor units interval paths.
        /// </summary>
        public static Compound IntervalCompound2 = null;
        
        public static Compound IntervalCompound = null;
        
        public static Compound AutoMajorDivisionFrequencyCompound = null;
        
        /// <summary>
        /// Slots for grid color, grid visibility, OLE color, tick color and division counts follow.
        /// Their atoms pair a major and a minor "CWTicks." path with one target name, for example
        /// CWTicksMajorGridColorAtom and CWTicksMinorGridColorAtom beside GridColorAtom.
        /// </summary>
        public static Compound GridColorCompound = null;
        
        public static Compound GridVisibleCompound = null;
        
        public static Compound OleColorCompound = null;
        
        public static Compound TickColorCompound = null;
        
        public static Compound MinorDivisionsCompound = null;
        
        public static Compound TickVisibleCompound = null;
        
        public static Compound MajorDivisionsCompound = null;
        
        /// <summary>
        /// Y-axis position slots hold the type and its LeftRight, Right and Left values. X-axis
        /// position slots follow in the same pattern with TopBottom, Bottom and Top.
        /// </summary>
        public static Compound YAxisPositionCompound = null;
        
        public static Compound YAxisPositionLeftRightCompound = null;
        
        public static Compound YAxisPositionRightCompound = null;
        
        public static Compound YAxisPositionLeftCompound = null;
        
        public static Compound XAxisPositionCompound = null;
        
        public static Compound XAxisPositionTopBottomCompound = null;
        
        public static Compound XAxisPositionBottomCompound = null;
        
        public static Compound XAxisPositionTopCompound = null;
        
        /// <summary>
        /// PositionCompound matches the bare "Position" member name. The axis-position slots above
        /// match full enum names.
        /// </summary>
        public static Compound PositionCompound = null;
        
        /// <summary>
        /// CWTicksTypeCompound matches the dotted tick type name. The slots after it cover
        /// auto-scaling, inversion and the range members.
        /// </summary>
        public static Compound CWTicksTypeCompound = null;
        
        public static Compound AutoScaleNowCompound = null;
        
        public static Compound InvertedCompound = null;
        
        /// <summary>
        /// Minimum, RangeType, Maximum and Range slots sit together. RangeTypeAtom holds a full
        /// type name, while RangeAtom holds only the member name "Range".
        /// </summary>
        public static Compound MinimumCompound = null;
        
        public static Compound RangeTypeCompound = null;
        
        public static Compound MaximumCompound = null;
        
        public static Compound RangeCompound = null;
        
        /// <summary>
        /// Axis mode has two value slots and one member slot. No atom holds the axis mode type name
        /// alone; only its Fixed and AutoScaleLoose values and the bare "Mode" exist.
        /// </summary>
        public static Compound AxisModeFixedCompound = null;
        
        public static Compound AxisModeAutoScaleLooseCompound = null;
        
        public static Compound ModeCompound = null;
        
        /// <summary>
        /// Scale type has two value slots, Linear and Logarithmic, and one member slot for
        /// "ScaleType".
        /// </summary>
        public static Compound ScaleTypeLinearCompound = null;
        
        public static Compound ScaleTypeLogarithmicCompound = null;
        
        public static Compound ScaleTypeCompound = null;
        
        /// <summary>
        /// Format string slots follow: one for the Numeric mode value, one for the format string
        /// type, and one for the dotted "MajorDivisions.LabelFormat" path.
        /// </summary>
        public static Compound FormatStringNumericCompound = null;
        
        public static Compound FormatStringCompound = null;
        
        public static Compound MajorDivisionsLabelFormatCompound = null;
        
        /// <summary>
        /// DefaultPropertiesCompound matches an all upper-case atom, unlike the mixed-case member
        /// names around it.
        /// </summary>
        public static Compound DefaultPropertiesCompound = null;
        
        /// <summary>
        /// XAxes has five slots. The XAxesAtom text is the bare plural name, with no type prefix.
        /// </summary>
        public static Compound XAxesCompound5 = null;
        
        public static Compound XAxesCompound4 = null;
        
        public static Compound XAxesCompound3 = null;
        
        public static Compound XAxesCompound2 = null;
        
        public static Compound XAxesCompound = null;
        
        /// <summary>
        /// FirstAxis has two slots. FirstAxisAtom keeps the lower-case first letter of "firstAxis".
        /// </summary>
        public static Compound FirstAxisCompound2 = null;
        
        public static Compound FirstAxisCompound = null;
        
        /// <summary>
        /// YAxisType has five slots, matching YAxisTypeAtom's full type name. It is distinct from
        /// YAxisAtom's bare "YAxis".
        /// </summary>
        public static Compound YAxisTypeCompound5 = null;
        
        public static Compound YAxisTypeCompound4 = null;
        
        public static Compound YAxisTypeCompound3 = null;
        
        public static Compound YAxisTypeCompound2 = null;
        
        public static Compound YAxisTypeCompound = null;
        
        /// <summary>
        /// AddCompound matches the bare "Add" name. The Y-axis collection slots after it match a
        /// full collection type name.
        /// </summary>
        public static Compound AddCompound = null;
        
        public static Compound YAxisCollectionCompound3 = null;
        
        public static Compound YAxisCollectionCompound2 = null;
        
        public static Compound YAxisCollectionCompound = null;
        
        /// <summary>
        /// YData has five slots and GetYData one. The two atoms differ by the "Get" prefix, so they
        /// are separate texts, not forms of one name.
        /// </summary>
        public static Compound YDataCompound5 = null;
        
        public static Compound YDataCompound4 = null;
        
        public static Compound YDataCompound3 = null;
        
        public static Compound YDataCompound2 = null;
        
        public static Compound YDataCompound = null;
        
        public static Compound GetYDataCompound = null;
        
        /// <summary>
        /// CWAxisCompound matches the bare "CWAxis". The dotted type name for the same stem is in
        /// CWAxisTypeAtom.
        /// </summary>
        public static Compound CWAxisCompound = null;
        
        /// <summary>
        /// PointColor slot and the LineStep slots follow. Two LineStep value slots, XYStep and
        /// None, match full enum value names.
        /// </summary>
        public static Compound PointColorCompound = null;
        
        public static Compound LineStepXYStepCompound = null;
        
        public static Compound LineStepNoneCompound = null;
        
        public static Compound LineStepCompound = null;
        
        /// <summary>
        /// CWLineStyles and LineStyle slots follow. CWLineStylesAtom's text is the prefix used by
        /// the legacy line-step value atoms further down.
        /// </summary>
        public static Compound CWLineStylesCompound = null;
        
        public static Compound LineStyleCompound = null;
        
        /// <summary>
        /// Fill base slots: the XValue and Plot values, the member name, then BaseYValue and
        /// BasePlot member names.
        /// </summary>
        public static Compound FillBaseXValueCompound = null;
        
        public static Compound FillBasePlotCompound = null;
        
        public static Compound FillBaseCompound = null;
        
        public static Compound BaseYValueCompound = null;
        
        public static Compound BasePlotCompound = null;
        
        /// <summary>
        /// XYPlotType has three slots, matching XYPlotTypeAtom's full type name under
        /// UINamespaceAtom's text.
        /// </summary>
        public static Compound XYPlotTypeCompound3 = null;
        
        public static Compound XYPlotTypeCompound2 = null;
        
        public static Compound XYPlotTypeCompound = null;
        
        /// <summary>
        /// Plot method slots: PlotY and PlotXY, and the Append forms. Each Append atom's text is
        /// its base name followed by "Append"; for example, "PlotXY" plus "Append" gives
        /// "PlotXYAppend".
        /// </summary>
        public static Compound PlotYCompound = null;
        
        public static Compound PlotXYCompound = null;
        
        public static Compound PlotYAppendCompound = null;
        
        public static Compound PlotXYAppendCompound = null;
        
        /// <summary>
        /// CWGraphTrackModes slot. Its atom's text is the prefix of several legacy interaction-mode
        /// value atoms further down.
        /// </summary>
        public static Compound CWGraphTrackModesCompound = null;
        
        /// <summary>
        /// Picture and image slots follow: StdPicture, which matches a bare type name, and ToImage,
        /// which matches a method name.
        /// </summary>
        public static Compound StdPictureCompound = null;
        
        public static Compound ToImageCompound = null;
        
        /// <summary>
        /// ClearData, HistoryCapacity and CausesValidation slots follow, each matching a bare
        /// member name.
        /// </summary>
        public static Compound ClearDataCompound = null;
        
        public static Compound HistoryCapacityCompound = null;
        
        public static Compound CausesValidationCompound = null;
        
        /// <summary>
        /// Four collection slots: plots, annotations, axes and cursors. Their atoms hold
        /// "CW"-prefixed source names, beside unprefixed target atoms such as PlotsAtom and
        /// AnnotationsAtom.
        /// </summary>
        public static Compound CWPlotsCompound = null;
        
        public static Compound CWAnnotationsCompound = null;
        
        public static Compound CWAxesCompound = null;
        
        public static Compound CWCursorsCompound = null;
        
        /// <summary>
        /// CWGraphType has four slots. CWGraphTypeAtom and CWGraphAtom both end in ".CWGraph" but
        /// begin with different prefixes, so they are two distinct texts.
        /// </summary>
        public static Compound CWGraphTypeCompound4 = null;
        
        public static Compound CWGraphTypeCompound3 = null;
        
        public static Compound CWGraphTypeCompound2 = null;
        
        public static Compound CWGraphTypeCompound = null;
        
        /// <summary>
        /// Enabled, MoveCursor and cursor position slots follow, each matching a bare member name.
        /// </summary>
        public static Compound EnabledCompound = null;
        
        public static Compound MoveCursorCompound = null;
        
        public static Compound YPositionCompound = null;
        
        public static Compound XPositionCompound = null;
        
        /// <summary>
        /// Snap-mode and point-style collection slots follow. CWPlotCompound and PlotCompound match
        /// "CWPlot" and "Plot" respectively.
        /// </summary>
        public static Compound CWCursorSnapModesCompound = null;
        
        public static Compound CWPointStylesCompound = null;
        
        public static Compound CWPlotCompound = null;
        
        public static Compound PlotCompound = null;
        
        /// <summary>
        /// TwoCompound shares its stem with TwoAtom, which is an IntegerAtom holding 2, not a
        /// StringAtom. The slot itself is a Compound like every other slot.
        /// </summary>
        public static Compound TwoCompound = null;
        
        /// <summary>
        /// Vertical and horizontal crosshair mode slots come in pairs, each numbered 2 and plain.
        /// </summary>
        public static Compound VerticalCrosshairModeCompound2 = null;
        
        public static Compound VerticalCrosshairModeCompound = null;
        
        public static Compound HorizontalCrosshairModeCompound2 = null;
        
        public static Compound HorizontalCrosshairModeCompound = null;
        
        /// <summary>
        /// Count has five slots, the same count as XAxes, YAxisType and YData. All of them match
        /// the one CountAtom.
        /// </summary>
        public static Compound CountCompound5 = null;
        
        public static Compound CountCompound4 = null;
        
        public static Compound CountCompound3 = null;
        
        public static Compound CountCompound2 = null;
        
        public static Compound CountCompound = null;
        
        /// <summary>
        /// Clear and RemoveAt slots follow, matching bare method names.
        /// </summary>
        public static Compound ClearCompound = null;
        
        public static Compound RemoveAtCompound = null;
        
        /// <summary>
        /// CWCursor and CWUIControlsLib slots. CWUIControlsLibAtom's text has no dot, and many
        /// other atoms start with it followed by a dot.
        /// </summary>
        public static Compound CWCursorCompound = null;
        
        public static Compound CWUIControlsLibCompound = null;
        
        /// <summary>
        /// Remove, XYCursor and AddCursor slots follow. XYCursorAtom holds a full type name, and
        /// the other two hold bare method names.
        /// </summary>
        public static Compound RemoveCompound = null;
        
        public static Compound XYCursorCompound = null;
        
        public static Compound AddCursorCompound = null;
        
        /// <summary>
        /// XYCursorCollection has three slots, matching a full collection type name.
        /// </summary>
        public static Compound XYCursorCollectionCompound3 = null;
        
        public static Compound XYCursorCollectionCompound2 = null;
        
        public static Compound XYCursorCollectionCompound = null;
        
        /// <summary>
        /// Interaction-mode value slots have one entry per mode. Their atoms mix two families of
        /// text: legacy names starting with CWGraphTrackModesAtom's text and a dot, and target
        /// names starting with GraphInteractionModesAtom's text and a dot.
        /// </summary>
        public static Compound ZoomRectYWithUndoModeCompound = null;
        
        public static Compound ZoomYModeCompound = null;
        
        public static Compound ZoomRectXYWithUndoModeCompound = null;
        
        public static Compound ZoomAroundPointModeCompound = null;
        
        public static Compound ZoomXModeCompound = null;
        
        public static Compound ZoomRectPropWithUndoModeCompound = null;
        
        public static Compound ZoomRectPropModeCompound = null;
        
        public static Compound PlotAreaEventsModeCompound = null;
        
        public static Compound PanYModeCompound = null;
        
        public static Compound PanXModeCompound = null;
        
        public static Compound DragCursorModeCompound = null;
        
        public static Compound DragAnnotationCaptionModeCompound = null;
        
        public static Compound AllEventsModeCompound = null;
        
        /// <summary>
        /// GraphInteractionModes has two slots, matching the bare enum type name that prefixes the
        /// target mode values.
        /// </summary>
        public static Compound GraphInteractionModesCompound2 = null;
        
        public static Compound GraphInteractionModesCompound = null;
        
        /// <summary>
        /// Legacy line-step value slots: YX, XY and Centered. Their atoms begin with
        /// CWLineStylesAtom's text and a dot.
        /// </summary>
        public static Compound LineStepYXCompound = null;
        
        public static Compound LineStepXYCompound = null;
        
        public static Compound LineStepCenteredCompound = null;
        
        /// <summary>
        /// Target line-style value slots: Solid, None, Dot, DashDotDot, DashDot and Dash. Two
        /// LineStyleType slots follow for the enum type.
        /// </summary>
        public static Compound LineStyleSolidCompound = null;
        
        public static Compound LineStyleNoneCompound = null;
        
        public static Compound LineStyleDotCompound = null;
        
        public static Compound LineStyleDashDotDotCompound = null;
        
        public static Compound LineStyleDashDotCompound = null;
        
        public static Compound LineStyleDashCompound = null;
        
        public static Compound LineStyleTypeCompound2 = null;
        
        public static Compound LineStyleTypeCompound = null;
        
        /// <summary>
        /// Arrow-style slots mix target values, such as SolidStealth, SolidRound, None and
        /// SolidDiamond, with legacy head values, Solid and Line, under CWArrowHeadStylesAtom's
        /// text.
        /// </summary>
        public static Compound ArrowStyleSolidStealthCompound = null;
        
        public static Compound ArrowHeadSolidCompound = null;
        
        public static Compound ArrowStyleSolidRoundCompound = null;
        
        public static Compound ArrowStyleNoneCompound = null;
        
        public static Compound ArrowHeadLineCompound = null;
        
        public static Compound ArrowStyleSolidDiamondCompound = null;
        
        public static Compound ArrowStyleTypeCompound2 = null;
        
        public static Compound ArrowStyleTypeCompound = null;
        
        /// <summary>
        /// Crosshair value slots come first, then two CursorCrosshairMode type slots. The legacy
        /// atoms here have no type prefix, while the target atoms do.
        /// </summary>
        public static Compound CrosshairMinorXMajorYCompound = null;
        
        public static Compound CrosshairMajorYCompound = null;
        
        public static Compound CrosshairMajorXMinorYCompound = null;
        
        public static Compound CrosshairMinorYCompound = null;
        
        public static Compound CrosshairMajorXCompound = null;
        
        public static Compound CrosshairMinorXCompound = null;
        
        public static Compound CrosshairNoneCompound = null;
        
        public static Compound CrosshairFullLengthCompound = null;
        
        public static Compound CrosshairCustomCompound = null;
        
        public static Compound CursorCrosshairModeCompound2 = null;
        
        public static Compound CursorCrosshairModeCompound = null;
        
        /// <summary>
        /// Cursor snap value slots mix target values with legacy values from CWCursorSnapModes. Two
        /// CursorSnapMode type slots follow.
        /// </summary>
        public static Compound SnapToPlotCompound = null;
        
        public static Compound SnapNearestYForFixedXCompound = null;
        
        public static Compound SnapNearestPointCompound = null;
        
        public static Compound SnapFixedCompound = null;
        
        public static Compound SnapFloatingCompound = null;
        
        public static Compound SnapAnchoredToPointCompound = null;
        
        public static Compound CursorSnapModeCompound2 = null;
        
        public static Compound CursorSnapModeCompound = null;
        
        /// <summary>
        /// There is one point-style slot per value, legacy and target mixed. Two PointStyleType
        /// slots close the run.
        /// </summary>
        public static Compound PointXCompound = null;
        
        public static Compound PointSolidSquareCompound = null;
        
        public static Compound PointSolidDiamondCompound = null;
        
        public static Compound PointSolidCircleCompound = null;
        
        public static Compound PointSmallXCompound = null;
        
        public static Compound PointSmallSolidSquareCompound = null;
        
        public static Compound PointSmallEmptySquareCompound = null;
        
        public static Compound PointSmallCrossCompound = null;
        
        public static Compound PointSimpleDotCompound = null;
        
        public static Compound PointNoneCompound = null;
        
        public static Compound PointEmptySquareWithXCompound = null;
        
        public static Compound PointEmptySquareWithCrossCompound = null;
        
        public static Compound PointEmptySquareCompound = null;
        
        public static Compound PointEmptyDiamondCompound = null;
        
        public static Compound PointEmptyCircleCompound = null;
        
        public static Compound PointDottedSolidSquareCompound = null;
        
        public static Compound PointDottedSolidCircleCompound = null;
        
        public static Compound PointDottedEmptySquareCompound = null;
        
        public static Compound PointDottedEmptyCircleCompound = null;
        
        public static Compound PointCrossCompound = null;
        
        public static Compound PointBoldXCompound = null;
        
        public static Compound PointBoldCrossCompound = null;
        
        public static Compound PointAsteriskCompound = null;
        
        public static Compound PointStyleTypeCompound2 = null;
        
        public static Compound PointStyleTypeCompound = null;
        
        /// <summary>
        /// Legacy alignment value slots follow. Their atoms start with "CWAlignments.", a prefix
        /// that no other atom holds on its own.
        /// </summary>
        public static Compound AlignTopRightCompound = null;
        
        public static Compound AlignTopLeftCompound = null;
        
        public static Compound AlignTopCenterCompound = null;
        
        public static Compound AlignBottomRightCompound = null;
        
        public static Compound AlignBottomCenterCompound = null;
        
        /// <summary>
        /// HorizontalAlignment value slots: Left, Right and Center, then two type slots. Their
        /// atoms hold full System.Windows.Forms enum names.
        /// </summary>
        public static Compound HorizontalAlignmentLeftCompound = null;
        
        public static Compound HorizontalAlignmentRightCompound = null;
        
        public static Compound HorizontalAlignmentCenterCompound = null;
        
        public static Compound HorizontalAlignmentCompound2 = null;
        
        public static Compound HorizontalAlignmentCompound = null;
        
        /// <summary>
        /// Legacy position value slots: Bottom and Top, under "CWPositions.".
        /// </summary>
        public static Compound PositionBottomCompound = null;
        
        public static Compound PositionTopCompound = null;
        
        /// <summary>
        /// LeftRightAlignment slots: Right and Left values, then two type slots, all under
        /// System.Windows.Forms.
        /// </summary>
        public static Compound LeftRightAlignmentRightCompound = null;
        
        public static Compound LeftRightAlignmentLeftCompound = null;
        
        public static Compound LeftRightAlignmentCompound2 = null;
        
        public static Compound LeftRightAlignmentCompound = null;
        
        /// <summary>
        /// BorderStyle value slots: None, FixedSingle and Fixed3D, under
        /// System.Windows.Forms.BorderStyle.
        /// </summary>
        public static Compound BorderStyleNoneCompound = null;
        
        public static Compound BorderStyleFixedSingleCompound = null;
        
        public static Compound BorderStyleFixed3DCompound = null;
        
        /// <summary>
        /// TypeMaps and VbControlExtenderIntrinsic slots match an all upper-case atom and an atom
        /// whose text begins with an underscore.
        /// </summary>
        public static Compound TypeMapsCompound = null;
        
        public static Compound VbControlExtenderIntrinsicCompound = null;
        
        /// <summary>
        /// Last Compound slot. From here on, every field is an atom built with a non-null value
        /// when the type initializes.
        /// </summary>
        public static Compound BorderStyleTypeCompound = null;
        
        /// <summary>
        /// First of the atoms. Each atom initializer runs once, after all the null slot
        /// initializers above, and builds a new StringAtom from the literal text. Every read of the
        /// field then returns that same instance until some code assigns the field.
        /// </summary>
        public static StringAtom ExpFitAtom = new StringAtom("ExpFit");
        
        public static StringAtom VarianceAtom = new StringAtom("Variance");
        
        public static StringAtom StdDevAtom = new StringAtom("StdDev");
        
        public static StringAtom PolyFitAtom = new StringAtom("PolyFit");
        
        public static StringAtom LinFitAtom = new StringAtom("LinFit");
        
        /// <summary>
        /// RmsAtom and MeanAtom have no slot with the same stem. Atoms and slots are declared
        /// independently, so a shared name between them is a convention to read by, not a rule the
        /// class enforces.
        /// </summary>
        public static StringAtom RmsAtom = new StringAtom("RMS");
        
        public static StringAtom MeanAtom = new StringAtom("Mean");
        
        /// <summary>
        /// The text is a full dotted type name, unlike the short statistic names just above. It
        /// starts with the same prefix as CWArrayAtom and CWGraphTypeAtom.
        /// </summary>
        public static StringAtom CWStatAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWStat");
        
        public static StringAtom FillColorAtom = new StringAtom("FillColor");
        
        /// <summary>
        /// The text is WindowsFormsNamespaceAtom's text followed by ".NumericPointer". Prefix and
        /// name are kept as one literal, so changing the namespace atom does not change this one.
        /// </summary>
        public static StringAtom NumericPointerAtom = new StringAtom("NationalInstruments.UI.WindowsForms.NumericPointer");
        
        /// <summary>
        /// The text is CWUIControlsLibAtom's text followed by ".CWShowFocusModes". It is a separate
        /// literal, not joined from that atom.
        /// </summary>
        public static StringAtom CWShowFocusModesAtom = new StringAtom("CWUIControlsLib.CWShowFocusModes");
        
        public static StringAtom SetResolutionAtom = new StringAtom("SetResolution");
        
        /// <summary>
        /// bitmapImageEx and bitmapImage start with a lower-case letter, unlike Bitmap and
        /// Rectangle beside them. Each atom keeps the exact case of its literal.
        /// </summary>
        public static StringAtom BitmapImageExAtom = new StringAtom("bitmapImageEx");
        
        public static StringAtom RectangleAtom = new StringAtom("Rectangle");
        
        public static StringAtom DrawToBitmapAtom = new StringAtom("DrawToBitmap");
        
        public static StringAtom BitmapAtom = new StringAtom("Bitmap");
        
        public static StringAtom BitmapImageAtom = new StringAtom("bitmapImage");
        
        public static StringAtom FocusAtom = new StringAtom("Focus");
        
        public static StringAtom RefreshAtom = new StringAtom("Refresh");
        
        /// <summary>
        /// ContainerAtom has no slot with the same stem. It sits among the control member names
        /// from Width to Height.
        /// </summary>
        public static StringAtom ContainerAtom = new StringAtom("Container");
        
        public static StringAtom WidthAtom = new StringAtom("Width");
        
        /// <summary>
        /// ValueAtom, TopAtom and the tab atoms each hold a bare member name with no type prefix.
        /// </summary>
        public static StringAtom ValueAtom = new StringAtom("Value");
        
        public static StringAtom TopAtom = new StringAtom("Top");
        
        public static StringAtom TabStopAtom = new StringAtom("TabStop");
        
        public static StringAtom TabIndexAtom = new StringAtom("TabIndex");
        
        public static StringAtom ParentAtom = new StringAtom("Parent");
        
        public static StringAtom LeftAtom = new StringAtom("Left");
        
        /// <summary>
        /// ImmediateUpdatesAtom and HeightAtom hold bare names. BackgroundImageAtom, next, is the
        /// single atom for the three BackgroundImage slots.
        /// </summary>
        public static StringAtom ImmediateUpdatesAtom = new StringAtom("ImmediateUpdates");
        
        public static StringAtom HeightAtom = new StringAtom("Height");
        
        public static StringAtom BackgroundImageAtom = new StringAtom("BackgroundImage");
        
        public static StringAtom CanShowFocusAtom = new StringAtom("CanShowFocus");
        
        /// <summary>
        /// SetToolTipAtom and GetToolTipAtom differ from ToolTipAtom only by a leading verb, which
        /// is part of each literal.
        /// </summary>
        public static StringAtom SetToolTipAtom = new StringAtom("SetToolTip");
        
        public static StringAtom ToolTipAtom = new StringAtom("ToolTip");
        
        /// <summary>
        /// The trailing 1 is part of the text "ToolTip1", so this atom and ToolTipAtom never hold
        /// equal text.
        /// </summary>
        public static StringAtom ToolTip1Atom = new StringAtom("ToolTip1");
        
        public static StringAtom GetToolTipAtom = new StringAtom("GetToolTip");
        
        /// <summary>
        /// FillBackColorAtom and ZOrderAtom hold bare names. ZOrderAtom serves as the atom for all
        /// four ZOrder slots.
        /// </summary>
        public static StringAtom FillBackColorAtom = new StringAtom("FillBackColor");
        
        public static StringAtom ZOrderAtom = new StringAtom("ZOrder");
        
        public static StringAtom ShowWhatsThisAtom = new StringAtom("ShowWhatsThis");
        
        public static StringAtom SetBuiltinStyleAtom = new StringAtom("SetBuiltinStyle");
        
        public static StringAtom ImportStyleAtom = new StringAtom("ImportStyle");
        
        public static StringAtom ImagesAtom = new StringAtom("Images");
        
        public static StringAtom ExportStyleAtom = new StringAtom("ExportStyle");
        
        public static StringAtom DragAtom = new StringAtom("Drag");
        
        /// <summary>
        /// AboutBoxAtom, WindowlessAtom and WhatsThisHelpIDAtom keep mixed case. In the last one,
        /// the capital "ID" is part of the literal.
        /// </summary>
        public static StringAtom AboutBoxAtom = new StringAtom("AboutBox");
        
        public static StringAtom WindowlessAtom = new StringAtom("Windowless");
        
        public static StringAtom WhatsThisHelpIDAtom = new StringAtom("WhatsThisHelpID");
        
        public static StringAtom ValuePairsOnlyAtom = new StringAtom("ValuePairsOnly");
        
        /// <summary>
        /// ValuepairIndexAtom writes "pair" in lower case, while ValuePairsOnlyAtom writes "Pairs"
        /// with a capital P. The two literals keep those different casings.
        /// </summary>
        public static StringAtom ValuepairIndexAtom = new StringAtom("ValuepairIndex");
        
        public static StringAtom StatisticsAtom = new StringAtom("Statistics");
        
        public static StringAtom ReadyStateAtom = new StringAtom("ReadyState");
        
        public static StringAtom PointersAtom = new StringAtom("Pointers");
        
        /// <summary>
        /// ObjectAtom, KeyboardModeAtom and IndexAtom hold bare names. IndexAtom ("Index") and
        /// IndexArrayAtom ("IndexArray") are separate texts.
        /// </summary>
        public static StringAtom ObjectAtom = new StringAtom("Object");
        
        public static StringAtom KeyboardModeAtom = new StringAtom("KeyboardMode");
        
        public static StringAtom IndexAtom = new StringAtom("Index");
        
        public static StringAtom IncDecValueAtom = new StringAtom("IncDecValue");
        
        public static StringAtom HelpContextIDAtom = new StringAtom("HelpContextID");
        
        public static StringAtom ForeColorAtom = new StringAtom("ForeColor");
        
        public static StringAtom DragModeAtom = new StringAtom("DragMode");
        
        public static StringAtom DragIconAtom = new StringAtom("DragIcon");
        
        public static StringAtom DataBindingsAtom = new StringAtom("DataBindings");
        
        public static StringAtom CWBindingsAtom = new StringAtom("CWBindings");
        
        /// <summary>
        /// ActivePointerAtom holds the short member name, while SlideTypeAtom below holds a full
        /// type name.
        /// </summary>
        public static StringAtom ActivePointerAtom = new StringAtom("ActivePointer");
        
        /// <summary>
        /// The text is WindowsFormsNamespaceAtom's text followed by ".Slide".
        /// </summary>
        public static StringAtom SlideTypeAtom = new StringAtom("NationalInstruments.UI.WindowsForms.Slide");
        
        /// <summary>
        /// AnalysisEnterpriseAtom's text shares its first segment with the UI namespace atoms but
        /// not the rest, so it is not a prefix of any of them.
        /// </summary>
        public static StringAtom AnalysisEnterpriseAtom = new StringAtom("NationalInstruments.Analysis.Enterprise");
        
        public static StringAtom Styles3DAtom = new StringAtom("NationalInstruments.UI.Styles3D");
        
        public static StringAtom WindowsFormsNamespaceAtom = new StringAtom("NationalInstruments.UI.WindowsForms");
        
        /// <summary>
        /// UINamespaceAtom's text is a prefix of WindowsFormsNamespaceAtom, Styles3DAtom and every
        /// full UI type and enum value atom below. For example, it plus ".XYCursor" gives
        /// XYCursorAtom's text.
        /// </summary>
        public static StringAtom UINamespaceAtom = new StringAtom("NationalInstruments.UI");
        
        public static StringAtom CommonNamespaceAtom = new StringAtom("NationalInstruments.Common");
        
        /// <summary>
        /// Array helper atoms hold bare names. ArrayAtom, among them, is the only one in lower case
        /// ("array").
        /// </summary>
        public static StringAtom SearchArrayAtom = new StringAtom("SearchArray");
        
        public static StringAtom AbsArrayAtom = new StringAtom("AbsArray");
        
        public static StringAtom MinArrayAtom = new StringAtom("MinArray");
        
        public static StringAtom MaxArrayAtom = new StringAtom("MaxArray");
        
        public static StringAtom SumArrayAtom = new StringAtom("SumArray");
        
        public static StringAtom ConcatenateArrayAtom = new StringAtom("ConcatenateArray");
        
        public static StringAtom ArrayAtom = new StringAtom("array");
        
        public static StringAtom Reverse1DAtom = new StringAtom("Reverse1D");
        
        public static StringAtom ClearArrayAtom = new StringAtom("ClearArray");
        
        public static StringAtom Sort1DAtom = new StringAtom("Sort1D");
        
        public static StringAtom CopyArrayAtom = new StringAtom("CopyArray");
        
        public static StringAtom NegArrayAtom = new StringAtom("NegArray");
        
        public static StringAtom ArrayDimsAtom = new StringAtom("ArrayDims");
        
        public static StringAtom ArrayDimSizesAtom = new StringAtom("ArrayDimSizes");
        
        public static StringAtom IndexArrayAtom = new StringAtom("IndexArray");
        
        public static StringAtom MaxMin1DAtom = new StringAtom("MaxMin1D");
        
        public static StringAtom SubsetArrayAtom = new StringAtom("SubsetArray");
        
        public static StringAtom Subset1DAtom = new StringAtom("Subset1D");
        
        /// <summary>
        /// NameAtom and LocationAtom hold bare control member names.
        /// </summary>
        public static StringAtom NameAtom = new StringAtom("Name");
        
        public static StringAtom LocationAtom = new StringAtom("Location");
        
        /// <summary>
        /// The text is the same kind of full type name as CWStatAtom and CWGraphTypeAtom, with the
        /// same first two segments.
        /// </summary>
        public static StringAtom CWArrayAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWArray");
        
        /// <summary>
        /// CWLabelsColorAtom holds a two-part dotted path under CWLabels. LabelForeColorAtom holds
        /// a two-part path under MajorDivisions.
        /// </summary>
        public static StringAtom CWLabelsColorAtom = new StringAtom("CWLabels.Color");
        
        public static StringAtom LabelForeColorAtom = new StringAtom("MajorDivisions.LabelForeColor");
        
        /// <summary>
        /// LabelsAtom holds the bare "Labels". CWAxisTypeAtom and CWLabelsTypeAtom hold full names
        /// under CWUIControlsLibAtom's text.
        /// </summary>
        public static StringAtom LabelsAtom = new StringAtom("Labels");
        
        public static StringAtom CWAxisTypeAtom = new StringAtom("CWUIControlsLib.CWAxis");
        
        public static StringAtom CWLabelsTypeAtom = new StringAtom("CWUIControlsLib.CWLabels");
        
        /// <summary>
        /// ClearPlotsAtom, RemovePlotAtAtom and AddPlotAtom hold bare method names.
        /// </summary>
        public static StringAtom ClearPlotsAtom = new StringAtom("ClearPlots");
        
        public static StringAtom RemovePlotAtAtom = new StringAtom("RemovePlotAt");
        
        public static StringAtom AddPlotAtom = new StringAtom("AddPlot");
        
        /// <summary>
        /// Shape atoms come in pairs: a dotted "Shape." path and a flattened name. Removing the dot
        /// does not always give the partner. "Shape.LineWidth" becomes "ShapeLineWidth", but
        /// ShapeYCoordinatesAtom pairs in order with "ShapeYOffset".
        /// </summary>
        public static StringAtom ShapeLineWidthPathAtom = new StringAtom("Shape.LineWidth");
        
        public static StringAtom ShapeLineWidthAtom = new StringAtom("ShapeLineWidth");
        
        /// <summary>
        /// "Shape.YCoordinates" and "ShapeYOffset" use different member words. Code matching one
        /// text never matches the other.
        /// </summary>
        public static StringAtom ShapeYCoordinatesAtom = new StringAtom("Shape.YCoordinates");
        
        public static StringAtom ShapeYOffsetAtom = new StringAtom("ShapeYOffset");
        
        public static StringAtom ShapeXCoordinatesAtom = new StringAtom("Shape.XCoordinates");
        
        public static StringAtom ShapeXOffsetAtom = new StringAtom("ShapeXOffset");
        
        /// <summary>
        /// "Shape.LineStyle" without its dot gives exactly "ShapeLineStyle", the text of the next
        /// atom.
        /// </summary>
        public static StringAtom ShapeLineStylePathAtom = new StringAtom("Shape.LineStyle");
        
        public static StringAtom ShapeLineStyleAtom = new StringAtom("ShapeLineStyle");
        
        public static StringAtom ShapeLineColorPathAtom = new StringAtom("Shape.LineColor");
        
        public static StringAtom ShapeLineColorAtom = new StringAtom("ShapeLineColor");
        
        /// <summary>
        /// "Shape.FillVisible" and "ShapeVisible" differ by the word Fill, not just by the dot.
        /// </summary>
        public static StringAtom ShapeFillVisiblePathAtom = new StringAtom("Shape.FillVisible");
        
        public static StringAtom ShapeVisibleAtom = new StringAtom("ShapeVisible");
        
        /// <summary>
        /// "Shape.Color" and "ShapeFillColor" also differ by more than the dot. ShapeAtom holds the
        /// bare "Shape", and CWShapeAtom holds the full type name.
        /// </summary>
        public static StringAtom ShapeColorPathAtom = new StringAtom("Shape.Color");
        
        public static StringAtom ShapeFillColorAtom = new StringAtom("ShapeFillColor");
        
        public static StringAtom ShapeAtom = new StringAtom("Shape");
        
        public static StringAtom CWShapeAtom = new StringAtom("CWUIControlsLib.CWShape");
        
        /// <summary>
        /// Caption atoms mix dotted "Caption." paths, such as SetCoordinates, Font, Color and
        /// Angle, with flattened or method names, such as SetCaptionPosition, CaptionFont and
        /// CaptionAngle.
        /// </summary>
        public static StringAtom CaptionSetCoordinatesAtom = new StringAtom("Caption.SetCoordinates");
        
        public static StringAtom SetCaptionPositionAtom = new StringAtom("SetCaptionPosition");
        
        /// <summary>
        /// StdFontAtom holds a bare type name, with no dotted prefix.
        /// </summary>
        public static StringAtom StdFontAtom = new StringAtom("StdFont");
        
        public static StringAtom CaptionFontPathAtom = new StringAtom("Caption.Font");
        
        public static StringAtom CaptionFontAtom = new StringAtom("CaptionFont");
        
        public static StringAtom CaptionColorPathAtom = new StringAtom("Caption.Color");
        
        public static StringAtom CaptionAnglePathAtom = new StringAtom("Caption.Angle");
        
        public static StringAtom CaptionAngleAtom = new StringAtom("CaptionAngle");
        
        /// <summary>
        /// "Caption.YCoordinate" stands beside "YOffset", and "Caption.XCoordinate" beside
        /// "XOffset". The dotted paths and the offset names share no words.
        /// </summary>
        public static StringAtom CaptionYCoordinateAtom = new StringAtom("Caption.YCoordinate");
        
        public static StringAtom AlignmentAtom = new StringAtom("Alignment");
        
        /// <summary>
        /// AnnotationCaptionAlignmentAtom holds a full enum type name under UINamespaceAtom's text.
        /// AlignmentAtom holds the bare member name.
        /// </summary>
        public static StringAtom AnnotationCaptionAlignmentAtom = new StringAtom("NationalInstruments.UI.AnnotationCaptionAlignment");
        
        public static StringAtom CaptionXCoordinateAtom = new StringAtom("Caption.XCoordinate");
        
        public static StringAtom YOffsetAtom = new StringAtom("YOffset");
        
        public static StringAtom XOffsetAtom = new StringAtom("XOffset");
        
        /// <summary>
        /// "Caption.Alignment" without its dot gives "CaptionAlignment", the text of the next atom.
        /// </summary>
        public static StringAtom CaptionAlignmentPathAtom = new StringAtom("Caption.Alignment");
        
        public static StringAtom CaptionAlignmentAtom = new StringAtom("CaptionAlignment");
        
        /// <summary>
        /// CaptionTextAtom holds "Caption.Text" and has no flattened partner. CWCaptionAtom holds
        /// the full caption type name.
        /// </summary>
        public static StringAtom CaptionTextAtom = new StringAtom("Caption.Text");
        
        public static StringAtom CWCaptionAtom = new StringAtom("CWUIControlsLib.CWCaption");
        
        /// <summary>
        /// Arrow atoms pair a "CWArrow." path with a flattened "Arrow" name. For example,
        /// "CWArrow.Width" pairs with "ArrowLineWidth", and "CWArrow.Visible" with "ArrowVisible".
        /// </summary>
        public static StringAtom CWArrowWidthAtom = new StringAtom("CWArrow.Width");
        
        public static StringAtom ArrowLineWidthAtom = new StringAtom("ArrowLineWidth");
        
        public static StringAtom CWArrowVisibleAtom = new StringAtom("CWArrow.Visible");
        
        public static StringAtom ArrowVisibleAtom = new StringAtom("ArrowVisible");
        
        /// <summary>
        /// "CWArrow.TailStyle" has no flattened partner, while "CWArrow.LineStyle" has
        /// "ArrowLineStyle".
        /// </summary>
        public static StringAtom CWArrowTailStyleAtom = new StringAtom("CWArrow.TailStyle");
        
        public static StringAtom CWArrowLineStyleAtom = new StringAtom("CWArrow.LineStyle");
        
        public static StringAtom ArrowLineStyleAtom = new StringAtom("ArrowLineStyle");
        
        /// <summary>
        /// "CWArrowHeadStyles" has no dot and ends in a plural s, so it differs from
        /// "CWArrow.HeadStyle". Adding ".cwArrowHeadSolid" to it gives ArrowHeadSolidAtom's text.
        /// </summary>
        public static StringAtom CWArrowHeadStylesAtom = new StringAtom("CWArrowHeadStyles");
        
        public static StringAtom CWArrowHeadStyleAtom = new StringAtom("CWArrow.HeadStyle");
        
        public static StringAtom ArrowHeadStyleAtom = new StringAtom("ArrowHeadStyle");
        
        /// <summary>
        /// "CWArrow.Color" pairs with "ArrowColor". ArrowAtom holds the bare "Arrow".
        /// </summary>
        public static StringAtom CWArrowColorAtom = new StringAtom("CWArrow.Color");
        
        public static StringAtom ArrowColorAtom = new StringAtom("ArrowColor");
        
        public static StringAtom ArrowAtom = new StringAtom("Arrow");
        
        /// <summary>
        /// CWAnnotationTypeAtom and CWArrowTypeAtom hold full names under CWUIControlsLibAtom's
        /// text. CWAnnotationAtom holds the bare "CWAnnotation".
        /// </summary>
        public static StringAtom CWAnnotationTypeAtom = new StringAtom("CWUIControlsLib.CWAnnotation");
        
        public static StringAtom CWArrowTypeAtom = new StringAtom("CWUIControlsLib.CWArrow");
        
        public static StringAtom CWAnnotationAtom = new StringAtom("CWAnnotation");
        
        /// <summary>
        /// XYPointAnnotationAtom and XYAnnotationCollectionAtom hold full names made from
        /// UINamespaceAtom's text plus a dot and a type name.
        /// </summary>
        public static StringAtom XYPointAnnotationAtom = new StringAtom("NationalInstruments.UI.XYPointAnnotation");
        
        public static StringAtom XYAnnotationCollectionAtom = new StringAtom("NationalInstruments.UI.XYAnnotationCollection");
        
        /// <summary>
        /// Tick atoms start here. Each "CWTicks." path is a two-part literal, and the flattened
        /// target names have no dot.
        /// </summary>
        public static StringAtom CWTicksMinorUnitsIntervalAtom = new StringAtom("CWTicks.MinorUnitsInterval");
        
        public static StringAtom CWTicksMajorUnitsIntervalAtom = new StringAtom("CWTicks.MajorUnitsInterval");
        
        public static StringAtom AutoSpacingAtom = new StringAtom("AutoSpacing");
        
        /// <summary>
        /// "CWTicks.AutoDivisions" stands beside "AutoMinorDivisionFrequency". The major form
        /// appears later as AutoMajorDivisionFrequencyAtom.
        /// </summary>
        public static StringAtom CWTicksAutoDivisionsAtom = new StringAtom("CWTicks.AutoDivisions");
        
        public static StringAtom AutoMinorDivisionFrequencyAtom = new StringAtom("AutoMinorDivisionFrequency");
        
        public static StringAtom CWTicksMinorDivisionsAtom = new StringAtom("CWTicks.MinorDivisions");
        
        public static StringAtom IntervalAtom = new StringAtom("Interval");
        
        public static StringAtom AutoMajorDivisionFrequencyAtom = new StringAtom("AutoMajorDivisionFrequency");
        
        public static StringAtom CWTicksMajorDivisionsAtom = new StringAtom("CWTicks.MajorDivisions");
        
        /// <summary>
        /// Minor and major grid color paths both stand beside one "GridColor" atom.
        /// </summary>
        public static StringAtom CWTicksMinorGridColorAtom = new StringAtom("CWTicks.MinorGridColor");
        
        public static StringAtom GridColorAtom = new StringAtom("GridColor");
        
        public static StringAtom CWTicksMajorGridColorAtom = new StringAtom("CWTicks.MajorGridColor");
        
        /// <summary>
        /// "CWTicks.MinorGrid" and "CWTicks.MajorGrid" both stand beside one "GridVisible" atom.
        /// </summary>
        public static StringAtom CWTicksMinorGridAtom = new StringAtom("CWTicks.MinorGrid");
        
        public static StringAtom GridVisibleAtom = new StringAtom("GridVisible");
        
        public static StringAtom CWTicksMajorGridAtom = new StringAtom("CWTicks.MajorGrid");
        
        public static StringAtom CWTicksMinorTickColorAtom = new StringAtom("CWTicks.MinorTickColor");
        
        /// <summary>
        /// OleColorAtom holds "OLE_COLOR", written in capitals with an underscore, unlike the
        /// mixed-case names around it.
        /// </summary>
        public static StringAtom OleColorAtom = new StringAtom("OLE_COLOR");
        
        public static StringAtom TickColorAtom = new StringAtom("TickColor");
        
        public static StringAtom CWTicksMajorTickColorAtom = new StringAtom("CWTicks.MajorTickColor");
        
        /// <summary>
        /// "MinorDivisions" and "MajorDivisions" are bare names. The related "CWTicks." paths are
        /// "CWTicks.MinorTicks" and "CWTicks.MajorTicks".
        /// </summary>
        public static StringAtom MinorDivisionsAtom = new StringAtom("MinorDivisions");
        
        public static StringAtom CWTicksMinorTicksAtom = new StringAtom("CWTicks.MinorTicks");
        
        public static StringAtom TickVisibleAtom = new StringAtom("TickVisible");
        
        public static StringAtom MajorDivisionsAtom = new StringAtom("MajorDivisions");
        
        public static StringAtom CWTicksMajorTicksAtom = new StringAtom("CWTicks.MajorTicks");
        
        /// <summary>
        /// "CWTicks.Right" and, below, "CWTicks.Left", "CWTicks.Below" and "CWTicks.Above" are side
        /// names under the CWTicks path.
        /// </summary>
        public static StringAtom CWTicksRightAtom = new StringAtom("CWTicks.Right");
        
        /// <summary>
        /// Y-axis position atoms: the type, then each value as the type text plus a dot and a name.
        /// For example, YAxisPositionAtom's text plus ".LeftRight" gives
        /// YAxisPositionLeftRightAtom's text.
        /// </summary>
        public static StringAtom YAxisPositionAtom = new StringAtom("NationalInstruments.UI.YAxisPosition");
        
        public static StringAtom YAxisPositionLeftRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
        
        public static StringAtom YAxisPositionRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Right");
        
        public static StringAtom YAxisPositionLeftAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Left");
        
        public static StringAtom CWTicksLeftAtom = new StringAtom("CWTicks.Left");
        
        public static StringAtom CWTicksBelowAtom = new StringAtom("CWTicks.Below");
        
        /// <summary>
        /// X-axis position atoms use the same scheme, with values TopBottom, Bottom and Top.
        /// XAxisPositionAtom's text plus ".Top" gives XAxisPositionTopAtom's text.
        /// </summary>
        public static StringAtom XAxisPositionAtom = new StringAtom("NationalInstruments.UI.XAxisPosition");
        
        public static StringAtom XAxisPositionTopBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
        
        public static StringAtom XAxisPositionBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Bottom");
        
        /// <summary>
        /// ItemAtom holds the bare "Item", declared between the X-axis position values.
        /// </summary>
        public static StringAtom ItemAtom = new StringAtom("Item");
        
        public static StringAtom XAxisPositionTopAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Top");
        
        public static StringAtom PositionAtom = new StringAtom("Position");
        
        public static StringAtom CWTicksAboveAtom = new StringAtom("CWTicks.Above");
        
        /// <summary>
        /// CWTicksTypeAtom holds the full tick type name under CWUIControlsLibAtom's text.
        /// </summary>
        public static StringAtom CWTicksTypeAtom = new StringAtom("CWUIControlsLib.CWTicks");
        
        /// <summary>
        /// ClassNotSupportedAtom holds an all upper-case word, set apart from the mixed-case member
        /// and type names.
        /// </summary>
        public static StringAtom ClassNotSupportedAtom = new StringAtom("CLASSNOTSUPPORTED");
        
        /// <summary>
        /// AutoScaleNowAtom, InvertedAtom, MinimumAtom and MaximumAtom hold bare names.
        /// </summary>
        public static StringAtom AutoScaleNowAtom = new StringAtom("AutoScaleNow");
        
        public static StringAtom InvertedAtom = new StringAtom("Inverted");
        
        public static StringAtom MinimumAtom = new StringAtom("Minimum");
        
        /// <summary>
        /// RangeTypeAtom holds a full type name, and RangeAtom holds only "Range". AxisAtom holds
        /// the bare "Axis".
        /// </summary>
        public static StringAtom RangeTypeAtom = new StringAtom("NationalInstruments.UI.Range");
        
        public static StringAtom MaximumAtom = new StringAtom("Maximum");
        
        public static StringAtom RangeAtom = new StringAtom("Range");
        
        public static StringAtom AxisAtom = new StringAtom("Axis");
        
        /// <summary>
        /// CWSlideAtom holds the slide type under CWUIControlsLibAtom's text, while SlideTypeAtom
        /// holds the slide type under WindowsFormsNamespaceAtom's text.
        /// </summary>
        public static StringAtom CWSlideAtom = new StringAtom("CWUIControlsLib.CWSlide");
        
        /// <summary>
        /// Axis mode value atoms hold full enum value names. ModeAtom holds the bare "Mode".
        /// </summary>
        public static StringAtom AxisModeFixedAtom = new StringAtom("NationalInstruments.UI.AxisMode.Fixed");
        
        public static StringAtom AxisModeAutoScaleLooseAtom = new StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
        
        public static StringAtom ModeAtom = new StringAtom("Mode");
        
        /// <summary>
        /// MatchCaseAtom holds lower-case words joined by a hyphen and ending in an exclamation
        /// mark. This form differs from every other literal in the class.
        /// </summary>
        public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
        
        /// <summary>
        /// Scale type value atoms hold full names. ScaleTypeAtom holds the bare member name
        /// "ScaleType".
        /// </summary>
        public static StringAtom ScaleTypeLinearAtom = new StringAtom("NationalInstruments.UI.ScaleType.Linear");
        
        public static StringAtom ScaleTypeLogarithmicAtom = new StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
        
        public static StringAtom ScaleTypeAtom = new StringAtom("ScaleType");
        
        /// <summary>
        /// FormatStringNumericAtom holds a full enum value, and FormatStringAtom holds a full type
        /// name under UINamespaceAtom's text.
        /// </summary>
        public static StringAtom FormatStringNumericAtom = new StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
        
        public static StringAtom FormatStringAtom = new StringAtom("NationalInstruments.UI.FormatString");
        
        /// <summary>
        /// QuotedPercentAtom's text has three characters: a single quote, a percent sign, and a
        /// single quote. PercentAtom's text is the one percent sign, so the two texts are never
        /// equal.
        /// </summary>
        public static StringAtom QuotedPercentAtom = new StringAtom("\'%\'");
        
        public static StringAtom PercentAtom = new StringAtom("%");
        
        /// <summary>
        /// "MajorDivisions.LabelFormat" is a dotted path with the same first segment as
        /// LabelForeColorAtom's "MajorDivisions.LabelForeColor".
        /// </summary>
        public static StringAtom MajorDivisionsLabelFormatAtom = new StringAtom("MajorDivisions.LabelFormat");
        
        /// <summary>
        /// DefaultPropertiesAtom holds an all upper-case word.
        /// </summary>
        public static StringAtom DefaultPropertiesAtom = new StringAtom("DEFAULTPROPERTIES");
        
        /// <summary>
        /// "XAxes" and "Axes" are bare plural names. FirstAxisAtom holds "firstAxis", which starts
        /// in lower case.
        /// </summary>
        public static StringAtom XAxesAtom = new StringAtom("XAxes");
        
        public static StringAtom FirstAxisAtom = new StringAtom("firstAxis");
        
        public static StringAtom AxesAtom = new StringAtom("Axes");
        
        /// <summary>
        /// YAxisTypeAtom and YAxisCollectionAtom hold full names under UINamespaceAtom's text.
        /// AddAtom, between them, holds the bare "Add".
        /// </summary>
        public static StringAtom YAxisTypeAtom = new StringAtom("NationalInstruments.UI.YAxis");
        
        public static StringAtom AddAtom = new StringAtom("Add");
        
        public static StringAtom YAxisCollectionAtom = new StringAtom("NationalInstruments.UI.YAxisCollection");
        
        /// <summary>
        /// "YData" and "GetYData" are separate literals. "GetYData" is "YData" with "Get" before
        /// it.
        /// </summary>
        public static StringAtom YDataAtom = new StringAtom("YData");
        
        public static StringAtom GetYDataAtom = new StringAtom("GetYData");
        
        /// <summary>
        /// YAxisAtom, CWAxisAtom and XAxisAtom hold bare names. CWAxisAtom's text is the last
        /// segment of CWAxisTypeAtom's text.
        /// </summary>
        public static StringAtom YAxisAtom = new StringAtom("YAxis");
        
        public static StringAtom CWAxisAtom = new StringAtom("CWAxis");
        
        public static StringAtom XAxisAtom = new StringAtom("XAxis");
        
        /// <summary>
        /// VisibleAtom, PointColorAtom, LineWidthAtom and LineToBaseColorAtom hold bare member
        /// names.
        /// </summary>
        public static StringAtom VisibleAtom = new StringAtom("Visible");
        
        public static StringAtom PointColorAtom = new StringAtom("PointColor");
        
        public static StringAtom LineWidthAtom = new StringAtom("LineWidth");
        
        public static StringAtom LineToBaseColorAtom = new StringAtom("LineToBaseColor");
        
        /// <summary>
        /// Line step value atoms are LineStep type text plus a dot and a value, for example
        /// ".XYStep" and ".None". LineStepAtom holds the bare member name.
        /// </summary>
        public static StringAtom LineStepXYStepAtom = new StringAtom("NationalInstruments.UI.LineStep.XYStep");
        
        public static StringAtom LineStepNoneAtom = new StringAtom("NationalInstruments.UI.LineStep.None");
        
        public static StringAtom LineStepAtom = new StringAtom("LineStep");
        
        /// <summary>
        /// CWLineStylesAtom's text plus ".cwLineStepXY" gives LineStepXYAtom's text further down.
        /// </summary>
        public static StringAtom CWLineStylesAtom = new StringAtom("CWLineStyles");
        
        public static StringAtom LineStyleAtom = new StringAtom("LineStyle");
        
        public static StringAtom LineColorAtom = new StringAtom("LineColor");
        
        /// <summary>
        /// Fill base value atoms hold full enum values, XValue and Plot. FillBaseAtom,
        /// BaseYValueAtom and BasePlotAtom hold bare names.
        /// </summary>
        public static StringAtom FillBaseXValueAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
        
        public static StringAtom FillBasePlotAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
        
        public static StringAtom FillBaseAtom = new StringAtom("FillBase");
        
        public static StringAtom BaseYValueAtom = new StringAtom("BaseYValue");
        
        public static StringAtom BasePlotAtom = new StringAtom("BasePlot");
        
        /// <summary>
        /// XYPlotTypeAtom holds a full type name under UINamespaceAtom's text.
        /// </summary>
        public static StringAtom XYPlotTypeAtom = new StringAtom("NationalInstruments.UI.XYPlot");
        
        /// <summary>
        /// Each Append atom is its base text followed by "Append". For example, "PlotY" becomes
        /// "PlotYAppend".
        /// </summary>
        public static StringAtom PlotYAtom = new StringAtom("PlotY");
        
        public static StringAtom PlotXYAtom = new StringAtom("PlotXY");
        
        public static StringAtom PlotYAppendAtom = new StringAtom("PlotYAppend");
        
        public static StringAtom PlotXYAppendAtom = new StringAtom("PlotXYAppend");
        
        /// <summary>
        /// CWGraphTrackModesAtom's text plus ".cwGTrackAllEvents" gives AllEventsModeAtom's text.
        /// InteractionModeAtom holds a bare member name.
        /// </summary>
        public static StringAtom CWGraphTrackModesAtom = new StringAtom("CWGraphTrackModes");
        
        public static StringAtom InteractionModeAtom = new StringAtom("InteractionMode");
        
        /// <summary>
        /// StdPictureAtom holds a bare type name. The plot area and back color atoms hold bare
        /// member names.
        /// </summary>
        public static StringAtom StdPictureAtom = new StringAtom("StdPicture");
        
        public static StringAtom PlotAreaImageAtom = new StringAtom("PlotAreaImage");
        
        public static StringAtom PlotAreaColorAtom = new StringAtom("PlotAreaColor");
        
        public static StringAtom BackColorAtom = new StringAtom("BackColor");
        
        /// <summary>
        /// ToImageAtom, ClearDataAtom, HistoryCapacityAtom and CausesValidationAtom hold bare
        /// names.
        /// </summary>
        public static StringAtom ToImageAtom = new StringAtom("ToImage");
        
        public static StringAtom ClearDataAtom = new StringAtom("ClearData");
        
        public static StringAtom HistoryCapacityAtom = new StringAtom("HistoryCapacity");
        
        public static StringAtom CausesValidationAtom = new StringAtom("CausesValidation");
        
        /// <summary>
        /// CaptionForeColorAtom and CaptionAtom hold bare names. CaptionAtom's text is also the
        /// first segment of the "Caption." path atoms.
        /// </summary>
        public static StringAtom CaptionForeColorAtom = new StringAtom("CaptionForeColor");
        
        public static StringAtom CaptionAtom = new StringAtom("Caption");
        
        /// <summary>
        /// Collection atoms come in pairs: "CWPlots" with "Plots", and "CWAnnotations" with
        /// "Annotations". "CWAxes" pairs with "YAxes", not with AxesAtom's "Axes".
        /// </summary>
        public static StringAtom CWPlotsAtom = new StringAtom("CWPlots");
        
        public static StringAtom PlotsAtom = new StringAtom("Plots");
        
        public static StringAtom CWAnnotationsAtom = new StringAtom("CWAnnotations");
        
        public static StringAtom AnnotationsAtom = new StringAtom("Annotations");
        
        public static StringAtom CWAxesAtom = new StringAtom("CWAxes");
        
        public static StringAtom YAxesAtom = new StringAtom("YAxes");
        
        /// <summary>
        /// CWCursorsAtom has no unprefixed partner here. CursorsAtom, further down, holds
        /// "Cursors".
        /// </summary>
        public static StringAtom CWCursorsAtom = new StringAtom("CWCursors");
        
        /// <summary>
        /// CWGraphTypeAtom and CWGraphAtom both end in ".CWGraph" but have different prefixes, so
        /// code matching one text never matches the other.
        /// </summary>
        public static StringAtom CWGraphTypeAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
        
        /// <summary>
        /// EnabledAtom, MoveCursorAtom and the position atoms hold bare names. TagAtom holds the
        /// bare "Tag".
        /// </summary>
        public static StringAtom EnabledAtom = new StringAtom("Enabled");
        
        public static StringAtom MoveCursorAtom = new StringAtom("MoveCursor");
        
        public static StringAtom YPositionAtom = new StringAtom("YPosition");
        
        public static StringAtom XPositionAtom = new StringAtom("XPosition");
        
        public static StringAtom TagAtom = new StringAtom("Tag");
        
        /// <summary>
        /// "CWCursorSnapModes" is the prefix, plus a dot, of the two legacy snap value atoms
        /// further down. SnapModeAtom holds the bare member name.
        /// </summary>
        public static StringAtom CWCursorSnapModesAtom = new StringAtom("CWCursorSnapModes");
        
        public static StringAtom SnapModeAtom = new StringAtom("SnapMode");
        
        /// <summary>
        /// "CWPointStyles" is the prefix, plus a dot, of the legacy point style value atoms.
        /// PointStyleAtom holds the bare member name.
        /// </summary>
        public static StringAtom CWPointStylesAtom = new StringAtom("CWPointStyles");
        
        public static StringAtom PointStyleAtom = new StringAtom("PointStyle");
        
        /// <summary>
        /// CWPlotAtom holds "CWPlot" and PlotAtom holds "Plot", the same word with and without the
        /// "CW" prefix.
        /// </summary>
        public static StringAtom CWPlotAtom = new StringAtom("CWPlot");
        
        public static StringAtom PlotAtom = new StringAtom("Plot");
        
        /// <summary>
        /// Integer atoms for the values 8 down to 2, each built from its literal. ZeroAtom and
        /// OneAtom are declared further down, among the string atoms.
        /// </summary>
        public static IntegerAtom EightAtom = new IntegerAtom(8);
        
        public static IntegerAtom SevenAtom = new IntegerAtom(7);
        
        public static IntegerAtom SixAtom = new IntegerAtom(6);
        
        public static IntegerAtom FiveAtom = new IntegerAtom(5);
        
        public static IntegerAtom FourAtom = new IntegerAtom(4);
        
        public static IntegerAtom ThreeAtom = new IntegerAtom(3);
        
        public static IntegerAtom TwoAtom = new IntegerAtom(2);
        
        /// <summary>
        /// The vertical and horizontal crosshair mode atoms hold bare member names, and each
        /// matches two slots.
        /// </summary>
        public static StringAtom VerticalCrosshairModeAtom = new StringAtom("VerticalCrosshairMode");
        
        public static StringAtom HorizontalCrosshairModeAtom = new StringAtom("HorizontalCrosshairMode");
        
        /// <summary>
        /// ZeroAtom is an IntegerAtom holding 0, declared among string atoms. Its place in the list
        /// has no effect beyond initialization order.
        /// </summary>
        public static IntegerAtom ZeroAtom = new IntegerAtom(0);
        
        /// <summary>
        /// CrosshairStyleAtom and ColorAtom hold bare names.
        /// </summary>
        public static StringAtom CrosshairStyleAtom = new StringAtom("CrosshairStyle");
        
        public static StringAtom ColorAtom = new StringAtom("Color");
        
        /// <summary>
        /// CountAtom and ClearAtom hold bare names. CountAtom is the one atom for the five Count
        /// slots.
        /// </summary>
        public static StringAtom CountAtom = new StringAtom("Count");
        
        public static StringAtom ClearAtom = new StringAtom("Clear");
        
        /// <summary>
        /// OneAtom is an IntegerAtom holding 1. Together with ZeroAtom and the run from 2 to 8, it
        /// covers each integer from 0 to 8 once.
        /// </summary>
        public static IntegerAtom OneAtom = new IntegerAtom(1);
        
        /// <summary>
        /// RemoveAtAtom and CWCursorAtom hold bare names.
        /// </summary>
        public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
        
        public static StringAtom CWCursorAtom = new StringAtom("CWCursor");
        
        /// <summary>
        /// CWUIControlsLibAtom's text, followed by a dot, begins CWShowFocusModesAtom,
        /// CWAxisTypeAtom, CWLabelsTypeAtom, CWShapeAtom, CWCaptionAtom, CWAnnotationTypeAtom,
        /// CWArrowTypeAtom, CWTicksTypeAtom, CWSlideAtom and CWGraphAtom.
        /// </summary>
        public static StringAtom CWUIControlsLibAtom = new StringAtom("CWUIControlsLib");
        
        /// <summary>
        /// RemoveAtom holds the bare "Remove". XYCursorAtom holds a full type name under
        /// UINamespaceAtom's text.
        /// </summary>
        public static StringAtom RemoveAtom = new StringAtom("Remove");
        
        public static StringAtom XYCursorAtom = new StringAtom("NationalInstruments.UI.XYCursor");
        
        /// <summary>
        /// AddCursorAtom and CursorsAtom hold bare names. CWGraphAtom holds the full graph name
        /// under CWUIControlsLibAtom's text.
        /// </summary>
        public static StringAtom AddCursorAtom = new StringAtom("AddCursor");
        
        public static StringAtom CursorsAtom = new StringAtom("Cursors");
        
        public static StringAtom CWGraphAtom = new StringAtom("CWUIControlsLib.CWGraph");
        
        /// <summary>
        /// XYCursorCollectionAtom holds a full collection type name, matched by three slots.
        /// </summary>
        public static StringAtom XYCursorCollectionAtom = new StringAtom("NationalInstruments.UI.XYCursorCollection");
        
        /// <summary>
        /// Interaction mode value atoms follow in two families. Legacy values start with
        /// CWGraphTrackModesAtom's text, and target values start with GraphInteractionModesAtom's
        /// text. For example, the latter plus ".ZoomY" gives ZoomYModeAtom's text.
        /// </summary>
        public static StringAtom ZoomRectYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
        
        public static StringAtom ZoomYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
        
        public static StringAtom ZoomRectXYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
        
        public static StringAtom ZoomAroundPointModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
        
        public static StringAtom ZoomXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
        
        public static StringAtom ZoomRectPropWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
        
        /// <summary>
        /// "cwGTrackZoomRectProp" is a prefix of "cwGTrackZoomRectPropWithUndo", so code that
        /// matches by prefix could match both atoms. They are still two distinct literals.
        /// </summary>
        public static StringAtom ZoomRectPropModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
        
        public static StringAtom PlotAreaEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
        
        public static StringAtom PanYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
        
        public static StringAtom PanXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
        
        public static StringAtom DragCursorModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
        
        public static StringAtom DragAnnotationCaptionModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
        
        /// <summary>
        /// AllEventsModeAtom is legacy-family text. GraphInteractionModesAtom holds the target enum
        /// type name used as the prefix of the target values.
        /// </summary>
        public static StringAtom AllEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
        
        public static StringAtom GraphInteractionModesAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
        
        /// <summary>
        /// Legacy line step atoms start with CWLineStylesAtom's text and a dot, and each value
        /// begins "cwLineStep".
        /// </summary>
        public static StringAtom LineStepYXAtom = new StringAtom("CWLineStyles.cwLineStepYX");
        
        public static StringAtom LineStepXYAtom = new StringAtom("CWLineStyles.cwLineStepXY");
        
        public static StringAtom LineStepCenteredAtom = new StringAtom("CWLineStyles.cwLineStepCentered");
        
        /// <summary>
        /// Line style value atoms are LineStyleTypeAtom's text plus a dot and a value. For example,
        /// adding ".Dash" gives LineStyleDashAtom's text, which is itself a prefix of the DashDot
        /// and DashDotDot texts.
        /// </summary>
        public static StringAtom LineStyleSolidAtom = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
        
        public static StringAtom LineStyleNoneAtom = new StringAtom("NationalInstruments.UI.LineStyle.None");
        
        public static StringAtom LineStyleDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
        
        public static StringAtom LineStyleDashDotDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
        
        public static StringAtom LineStyleDashDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
        
        public static StringAtom LineStyleDashAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
        
        public static StringAtom LineStyleTypeAtom = new StringAtom("NationalInstruments.UI.LineStyle");
        
        /// <summary>
        /// Arrow style atoms interleave target values under ArrowStyleTypeAtom's text with legacy
        /// head values under CWArrowHeadStylesAtom's text. Each value's family is set by its
        /// prefix, not by where it is declared.
        /// </summary>
        public static StringAtom ArrowStyleSolidStealthAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
        
        public static StringAtom ArrowHeadSolidAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
        
        public static StringAtom ArrowStyleSolidRoundAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
        
        public static StringAtom ArrowStyleNoneAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
        
        public static StringAtom ArrowHeadLineAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
        
        public static StringAtom ArrowStyleSolidDiamondAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
        
        public static StringAtom ArrowStyleTypeAtom = new StringAtom("NationalInstruments.UI.ArrowStyle");
        
        /// <summary>
        /// Legacy crosshair atoms such as "cwCrosshairMajorY" have no type prefix or dot, unlike
        /// the legacy values under CWLineStyles and CWPointStyles.
        /// </summary>
        public static StringAtom CrosshairMinorXMajorYAtom = new StringAtom("cwCrosshairMinorXMajorY");
        
        public static StringAtom CrosshairMajorYAtom = new StringAtom("cwCrosshairMajorY");
        
        public static StringAtom CrosshairMajorXMinorYAtom = new StringAtom("cwCrosshairMajorXMinorY");
        
        public static StringAtom CrosshairMinorYAtom = new StringAtom("cwCrosshairMinorY");
        
        public static StringAtom CrosshairMajorXAtom = new StringAtom("cwCrosshairMajorX");
        
        public static StringAtom CrosshairMinorXAtom = new StringAtom("cwCrosshairMinorX");
        
        /// <summary>
        /// Target crosshair values are CursorCrosshairModeAtom's text plus a dot and None,
        /// FullLength or Custom.
        /// </summary>
        public static StringAtom CrosshairNoneAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
        
        public static StringAtom CrosshairFullLengthAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
        
        public static StringAtom CrosshairCustomAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
        
        public static StringAtom CursorCrosshairModeAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
        
        /// <summary>
        /// Snap value atoms mix target values, ToPlot, NearestPoint, Fixed and Floating, with two
        /// legacy values under CWCursorSnapModesAtom's text. CursorSnapModeAtom holds the target
        /// type name.
        /// </summary>
        public static StringAtom SnapToPlotAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
        
        public static StringAtom SnapNearestYForFixedXAtom = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
        
        public static StringAtom SnapNearestPointAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
        
        public static StringAtom SnapFixedAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
        
        public static StringAtom SnapFloatingAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
        
        public static StringAtom SnapAnchoredToPointAtom = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
        
        public static StringAtom CursorSnapModeAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode");
        
        /// <summary>
        /// Point style atoms mix legacy values under CWPointStylesAtom's text with target values
        /// under PointStyleTypeAtom's text. For example, PointStyleTypeAtom's text plus ".Cross"
        /// gives PointCrossAtom's text.
        /// </summary>
        public static StringAtom PointXAtom = new StringAtom("CWPointStyles.cwPointX");
        
        public static StringAtom PointSolidSquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
        
        public static StringAtom PointSolidDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
        
        public static StringAtom PointSolidCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
        
        public static StringAtom PointSmallXAtom = new StringAtom("CWPointStyles.cwPointSmallX");
        
        public static StringAtom PointSmallSolidSquareAtom = new StringAtom("CWPointStyles.cwPointSmallSolidSquare");
        
        public static StringAtom PointSmallEmptySquareAtom = new StringAtom("CWPointStyles.cwPointSmallEmptySquare");
        
        public static StringAtom PointSmallCrossAtom = new StringAtom("CWPointStyles.cwPointSmallCross");
        
        public static StringAtom PointSimpleDotAtom = new StringAtom("CWPointStyles.cwPointSimpleDot");
        
        /// <summary>
        /// The target PointStyle value None sits between legacy values. The order of declarations
        /// does not group the two families.
        /// </summary>
        public static StringAtom PointNoneAtom = new StringAtom("NationalInstruments.UI.PointStyle.None");
        
        public static StringAtom PointEmptySquareWithXAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithX");
        
        public static StringAtom PointEmptySquareWithCrossAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
        
        public static StringAtom PointEmptySquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
        
        public static StringAtom PointEmptyDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
        
        public static StringAtom PointEmptyCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
        
        public static StringAtom PointDottedSolidSquareAtom = new StringAtom("CWPointStyles.cwPointDottedSolidSquare");
        
        public static StringAtom PointDottedSolidCircleAtom = new StringAtom("CWPointStyles.cwPointDottedSolidCircle");
        
        public static StringAtom PointDottedEmptySquareAtom = new StringAtom("CWPointStyles.cwPointDottedEmptySquare");
        
        public static StringAtom PointDottedEmptyCircleAtom = new StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
        
        public static StringAtom PointCrossAtom = new StringAtom("NationalInstruments.UI.PointStyle.Cross");
        
        public static StringAtom PointBoldXAtom = new StringAtom("CWPointStyles.cwPointBoldX");
        
        public static StringAtom PointBoldCrossAtom = new StringAtom("CWPointStyles.cwPointBoldCross");
        
        public static StringAtom PointAsteriskAtom = new StringAtom("CWPointStyles.cwPointAsterisk");
        
        public static StringAtom PointStyleTypeAtom = new StringAtom("NationalInstruments.UI.PointStyle");
        
        /// <summary>
        /// Legacy alignment atoms start with "CWAlignments." and each value begins "cwui". No atom
        /// covers the left or center bottom alignments under that prefix.
        /// </summary>
        public static StringAtom AlignTopRightAtom = new StringAtom("CWAlignments.cwuiTopRight");
        
        public static StringAtom AlignTopLeftAtom = new StringAtom("CWAlignments.cwuiTopLeft");
        
        public static StringAtom AlignTopCenterAtom = new StringAtom("CWAlignments.cwuiTopCenter");
        
        public static StringAtom AlignBottomRightAtom = new StringAtom("CWAlignments.cwuiBottomRight");
        
        public static StringAtom AlignBottomCenterAtom = new StringAtom("CWAlignments.cwuiBottomCenter");
        
        /// <summary>
        /// HorizontalAlignment value atoms are HorizontalAlignmentAtom's text plus a dot and Left,
        /// Right or Center.
        /// </summary>
        public static StringAtom HorizontalAlignmentLeftAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        
        public static StringAtom HorizontalAlignmentRightAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        
        public static StringAtom HorizontalAlignmentCenterAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        
        public static StringAtom HorizontalAlignmentAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment");
        
        /// <summary>
        /// Legacy position atoms start with "CWPositions." and hold the values cwuiBottom and
        /// cwuiTop.
        /// </summary>
        public static StringAtom PositionBottomAtom = new StringAtom("CWPositions.cwuiBottom");
        
        public static StringAtom PositionTopAtom = new StringAtom("CWPositions.cwuiTop");
        
        /// <summary>
        /// LeftRightAlignment value atoms are LeftRightAlignmentAtom's text plus a dot and Right or
        /// Left.
        /// </summary>
        public static StringAtom LeftRightAlignmentRightAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
        
        public static StringAtom LeftRightAlignmentLeftAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
        
        public static StringAtom LeftRightAlignmentAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment");
        
        /// <summary>
        /// BorderStyle value atoms are BorderStyleTypeAtom's text plus a dot and None, FixedSingle
        /// or Fixed3D.
        /// </summary>
        public static StringAtom BorderStyleNoneAtom = new StringAtom("System.Windows.Forms.BorderStyle.None");
        
        public static StringAtom BorderStyleFixedSingleAtom = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        
        public static StringAtom BorderStyleFixed3DAtom = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        
        /// <summary>
        /// TypeMapsAtom, InheritanceAtom and ActiveXToIntrinsicAtom hold all upper-case words, like
        /// ClassNotSupportedAtom and DefaultPropertiesAtom.
        /// </summary>
        public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
        
        /// <summary>
        /// The text begins with an underscore and joins its parts with underscores. It is the only
        /// literal in the class that begins with an underscore.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
        
        public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
        
        /// <summary>
        /// BorderStyleTypeAtom holds the full platform enum type name that prefixes the three
        /// border style value atoms above.
        /// </summary>
        public static StringAtom BorderStyleTypeAtom = new StringAtom("System.Windows.Forms.BorderStyle");
        
        public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
        
        public static StringAtom EmptyStringAtom = new StringAtom("");
    }
}
