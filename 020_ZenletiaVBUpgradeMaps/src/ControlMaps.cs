namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	[System.Serializable()]
	public class ControlMaps
	{
		#region Atom Declarations
		///<summary>
		/// Declares the "" atom.
		///</summary>
		public static StringAtom EmptyStringAtom = new StringAtom("");
		///<summary>
		/// Declares the "System.Windows.Forms.BorderStyle.Fixed3D" atom.
		///</summary>
		public static StringAtom BorderStyleFixed3DAtom = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		///<summary>
		/// Declares the "TYPEMAPS" atom.
		///</summary>
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		///<summary>
		/// Declares the "_VbControlExtender_Intrinsic" atom.
		///</summary>
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
		///<summary>
		/// Declares the "INHERITANCE" atom.
		///</summary>
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		///<summary>
		/// Declares the "System.Windows.Forms.BorderStyle" atom.
		///</summary>
		public static StringAtom BorderStyleTypeAtom = new StringAtom("System.Windows.Forms.BorderStyle");
		///<summary>
		/// Declares the "ACTIVEXTOINTRINSIC" atom.
		///</summary>
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		///<summary>
		/// Declares the "System.Windows.Forms.BorderStyle.FixedSingle" atom.
		///</summary>
		public static StringAtom BorderStyleFixedSingleAtom = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		///<summary>
		/// Declares the "System.Windows.Forms.BorderStyle.None" atom.
		///</summary>
		public static StringAtom BorderStyleNoneAtom = new StringAtom("System.Windows.Forms.BorderStyle.None");
		///<summary>
		/// Declares the "System.Windows.Forms.LeftRightAlignment" atom.
		///</summary>
		public static StringAtom LeftRightAlignmentAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment");
		///<summary>
		/// Declares the "System.Windows.Forms.LeftRightAlignment.Left" atom.
		///</summary>
		public static StringAtom LeftRightAlignmentLeftAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
		///<summary>
		/// Declares the "System.Windows.Forms.LeftRightAlignment.Right" atom.
		///</summary>
		public static StringAtom LeftRightAlignmentRightAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
		///<summary>
		/// Declares the "CWPositions.cwuiTop" atom.
		///</summary>
		public static StringAtom PositionTopAtom = new StringAtom("CWPositions.cwuiTop");
		///<summary>
		/// Declares the "CWPositions.cwuiBottom" atom.
		///</summary>
		public static StringAtom PositionBottomAtom = new StringAtom("CWPositions.cwuiBottom");
		///<summary>
		/// Declares the "System.Windows.Forms.HorizontalAlignment" atom.
		///</summary>
		public static StringAtom HorizontalAlignmentAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		///<summary>
		/// Declares the "System.Windows.Forms.HorizontalAlignment.Center" atom.
		///</summary>
		public static StringAtom HorizontalAlignmentCenterAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		///<summary>
		/// Declares the "System.Windows.Forms.HorizontalAlignment.Left" atom.
		///</summary>
		public static StringAtom HorizontalAlignmentLeftAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		///<summary>
		/// Declares the "System.Windows.Forms.HorizontalAlignment.Right" atom.
		///</summary>
		public static StringAtom HorizontalAlignmentRightAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		///<summary>
		/// Declares the "CWAlignments.cwuiBottomCenter" atom.
		///</summary>
		public static StringAtom AlignBottomCenterAtom = new StringAtom("CWAlignments.cwuiBottomCenter");
		///<summary>
		/// Declares the "CWAlignments.cwuiBottomRight" atom.
		///</summary>
		public static StringAtom AlignBottomRightAtom = new StringAtom("CWAlignments.cwuiBottomRight");
		///<summary>
		/// Declares the "CWAlignments.cwuiTopCenter" atom.
		///</summary>
		public static StringAtom AlignTopCenterAtom = new StringAtom("CWAlignments.cwuiTopCenter");
		///<summary>
		/// Declares the "CWAlignments.cwuiTopLeft" atom.
		///</summary>
		public static StringAtom AlignTopLeftAtom = new StringAtom("CWAlignments.cwuiTopLeft");
		///<summary>
		/// Declares the "CWAlignments.cwuiTopRight" atom.
		///</summary>
		public static StringAtom AlignTopRightAtom = new StringAtom("CWAlignments.cwuiTopRight");
		///<summary>
		/// Declares the "NationalInstruments.UI.PointStyle" atom.
		///</summary>
		public static StringAtom PointStyleTypeAtom = new StringAtom("NationalInstruments.UI.PointStyle");
		///<summary>
		/// Declares the "CWPointStyles.cwPointAsterisk" atom.
		///</summary>
		public static StringAtom PointAsteriskAtom = new StringAtom("CWPointStyles.cwPointAsterisk");
		///<summary>
		/// Declares the "CWPointStyles.cwPointBoldCross" atom.
		///</summary>
		public static StringAtom PointBoldCrossAtom = new StringAtom("CWPointStyles.cwPointBoldCross");
		///<summary>
		/// Declares the "CWPointStyles.cwPointBoldX" atom.
		///</summary>
		public static StringAtom PointBoldXAtom = new StringAtom("CWPointStyles.cwPointBoldX");
		///<summary>
		/// Declares the "NationalInstruments.UI.PointStyle.Cross" atom.
		///</summary>
		public static StringAtom PointCrossAtom = new StringAtom("NationalInstruments.UI.PointStyle.Cross");
		///<summary>
		/// Declares the "CWPointStyles.cwPointDottedEmptyCircle" atom.
		///</summary>
		public static StringAtom PointDottedEmptyCircleAtom = new StringAtom("CWPointStyles.cwPointDottedEmptyCircle");
		///<summary>
		/// Declares the "CWPointStyles.cwPointDottedEmptySquare" atom.
		///</summary>
		public static StringAtom PointDottedEmptySquareAtom = new StringAtom("CWPointStyles.cwPointDottedEmptySquare");
		///<summary>
		/// Declares the "CWPointStyles.cwPointDottedSolidCircle" atom.
		///</summary>
		public static StringAtom PointDottedSolidCircleAtom = new StringAtom("CWPointStyles.cwPointDottedSolidCircle");
		///<summary>
		/// Declares the "CWPointStyles.cwPointDottedSolidSquare" atom.
		///</summary>
		public static StringAtom PointDottedSolidSquareAtom = new StringAtom("CWPointStyles.cwPointDottedSolidSquare");
		///<summary>
		/// Declares the "NationalInstruments.UI.PointStyle.EmptyCircle" atom.
		///</summary>
		public static StringAtom PointEmptyCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyCircle");
		///<summary>
		/// Declares the "NationalInstruments.UI.PointStyle.EmptyDiamond" atom.
		///</summary>
		public static StringAtom PointEmptyDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptyDiamond");
		///<summary>
		/// Declares the "NationalInstruments.UI.PointStyle.EmptySquare" atom.
		///</summary>
		public static StringAtom PointEmptySquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.EmptySquare");
		///<summary>
		/// Declares the "CWPointStyles.cwPointEmptySquareWithCross" atom.
		///</summary>
		public static StringAtom PointEmptySquareWithCrossAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithCross");
		///<summary>
		/// Declares the "CWPointStyles.cwPointEmptySquareWithX" atom.
		///</summary>
		public static StringAtom PointEmptySquareWithXAtom = new StringAtom("CWPointStyles.cwPointEmptySquareWithX");
		///<summary>
		/// Declares the "NationalInstruments.UI.PointStyle.None" atom.
		///</summary>
		public static StringAtom PointNoneAtom = new StringAtom("NationalInstruments.UI.PointStyle.None");
		///<summary>
		/// Declares the "CWPointStyles.cwPointSimpleDot" atom.
		///</summary>
		public static StringAtom PointSimpleDotAtom = new StringAtom("CWPointStyles.cwPointSimpleDot");
		///<summary>
		/// Declares the "CWPointStyles.cwPointSmallCross" atom.
		///</summary>
		public static StringAtom PointSmallCrossAtom = new StringAtom("CWPointStyles.cwPointSmallCross");
		///<summary>
		/// Declares the "CWPointStyles.cwPointSmallEmptySquare" atom.
		///</summary>
		public static StringAtom PointSmallEmptySquareAtom = new StringAtom("CWPointStyles.cwPointSmallEmptySquare");
		///<summary>
		/// Declares the "CWPointStyles.cwPointSmallSolidSquare" atom.
		///</summary>
		public static StringAtom PointSmallSolidSquareAtom = new StringAtom("CWPointStyles.cwPointSmallSolidSquare");
		///<summary>
		/// Declares the "CWPointStyles.cwPointSmallX" atom.
		///</summary>
		public static StringAtom PointSmallXAtom = new StringAtom("CWPointStyles.cwPointSmallX");
		///<summary>
		/// Declares the "NationalInstruments.UI.PointStyle.SolidCircle" atom.
		///</summary>
		public static StringAtom PointSolidCircleAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidCircle");
		///<summary>
		/// Declares the "NationalInstruments.UI.PointStyle.SolidDiamond" atom.
		///</summary>
		public static StringAtom PointSolidDiamondAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidDiamond");
		///<summary>
		/// Declares the "NationalInstruments.UI.PointStyle.SolidSquare" atom.
		///</summary>
		public static StringAtom PointSolidSquareAtom = new StringAtom("NationalInstruments.UI.PointStyle.SolidSquare");
		///<summary>
		/// Declares the "CWPointStyles.cwPointX" atom.
		///</summary>
		public static StringAtom PointXAtom = new StringAtom("CWPointStyles.cwPointX");
		///<summary>
		/// Declares the "NationalInstruments.UI.CursorSnapMode" atom.
		///</summary>
		public static StringAtom CursorSnapModeAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode");
		///<summary>
		/// Declares the "CWCursorSnapModes.cwCSnapAnchoredToPoint" atom.
		///</summary>
		public static StringAtom SnapAnchoredToPointAtom = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
		///<summary>
		/// Declares the "NationalInstruments.UI.CursorSnapMode.Floating" atom.
		///</summary>
		public static StringAtom SnapFloatingAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
		///<summary>
		/// Declares the "NationalInstruments.UI.CursorSnapMode.Fixed" atom.
		///</summary>
		public static StringAtom SnapFixedAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
		///<summary>
		/// Declares the "NationalInstruments.UI.CursorSnapMode.NearestPoint" atom.
		///</summary>
		public static StringAtom SnapNearestPointAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
		///<summary>
		/// Declares the "CWCursorSnapModes.cwCSnapNearestYForFixedX" atom.
		///</summary>
		public static StringAtom SnapNearestYForFixedXAtom = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
		///<summary>
		/// Declares the "NationalInstruments.UI.CursorSnapMode.ToPlot" atom.
		///</summary>
		public static StringAtom SnapToPlotAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
		///<summary>
		/// Declares the "NationalInstruments.UI.CursorCrosshairMode" atom.
		///</summary>
		public static StringAtom CursorCrosshairModeAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
		///<summary>
		/// Declares the "NationalInstruments.UI.CursorCrosshairMode.Custom" atom.
		///</summary>
		public static StringAtom CrosshairCustomAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
		///<summary>
		/// Declares the "NationalInstruments.UI.CursorCrosshairMode.FullLength" atom.
		///</summary>
		public static StringAtom CrosshairFullLengthAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		///<summary>
		/// Declares the "NationalInstruments.UI.CursorCrosshairMode.None" atom.
		///</summary>
		public static StringAtom CrosshairNoneAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
		///<summary>
		/// Declares the "cwCrosshairMinorX" atom.
		///</summary>
		public static StringAtom CrosshairMinorXAtom = new StringAtom("cwCrosshairMinorX");
		///<summary>
		/// Declares the "cwCrosshairMajorX" atom.
		///</summary>
		public static StringAtom CrosshairMajorXAtom = new StringAtom("cwCrosshairMajorX");
		///<summary>
		/// Declares the "cwCrosshairMinorY" atom.
		///</summary>
		public static StringAtom CrosshairMinorYAtom = new StringAtom("cwCrosshairMinorY");
		///<summary>
		/// Declares the "cwCrosshairMajorXMinorY" atom.
		///</summary>
		public static StringAtom CrosshairMajorXMinorYAtom = new StringAtom("cwCrosshairMajorXMinorY");
		///<summary>
		/// Declares the "cwCrosshairMajorY" atom.
		///</summary>
		public static StringAtom CrosshairMajorYAtom = new StringAtom("cwCrosshairMajorY");
		///<summary>
		/// Declares the "cwCrosshairMinorXMajorY" atom.
		///</summary>
		public static StringAtom CrosshairMinorXMajorYAtom = new StringAtom("cwCrosshairMinorXMajorY");
		///<summary>
		/// Declares the "NationalInstruments.UI.ArrowStyle" atom.
		///</summary>
		public static StringAtom ArrowStyleTypeAtom = new StringAtom("NationalInstruments.UI.ArrowStyle");
		///<summary>
		/// Declares the "NationalInstruments.UI.ArrowStyle.SolidDiamond" atom.
		///</summary>
		public static StringAtom ArrowStyleSolidDiamondAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
		///<summary>
		/// Declares the "CWArrowHeadStyles.cwArrowHeadLine" atom.
		///</summary>
		public static StringAtom ArrowHeadLineAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
		///<summary>
		/// Declares the "NationalInstruments.UI.ArrowStyle.None" atom.
		///</summary>
		public static StringAtom ArrowStyleNoneAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
		///<summary>
		/// Declares the "NationalInstruments.UI.ArrowStyle.SolidRound" atom.
		///</summary>
		public static StringAtom ArrowStyleSolidRoundAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
		///<summary>
		/// Declares the "CWArrowHeadStyles.cwArrowHeadSolid" atom.
		///</summary>
		public static StringAtom ArrowHeadSolidAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
		///<summary>
		/// Declares the "NationalInstruments.UI.ArrowStyle.SolidStealth" atom.
		///</summary>
		public static StringAtom ArrowStyleSolidStealthAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
		///<summary>
		/// Declares the "NationalInstruments.UI.LineStyle" atom.
		///</summary>
		public static StringAtom LineStyleTypeAtom = new StringAtom("NationalInstruments.UI.LineStyle");
		///<summary>
		/// Declares the "NationalInstruments.UI.LineStyle.Dash" atom.
		///</summary>
		public static StringAtom LineStyleDashAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
		///<summary>
		/// Declares the "NationalInstruments.UI.LineStyle.DashDot" atom.
		///</summary>
		public static StringAtom LineStyleDashDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
		///<summary>
		/// Declares the "NationalInstruments.UI.LineStyle.DashDotDot" atom.
		///</summary>
		public static StringAtom LineStyleDashDotDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
		///<summary>
		/// Declares the "NationalInstruments.UI.LineStyle.Dot" atom.
		///</summary>
		public static StringAtom LineStyleDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
		///<summary>
		/// Declares the "NationalInstruments.UI.LineStyle.None" atom.
		///</summary>
		public static StringAtom LineStyleNoneAtom = new StringAtom("NationalInstruments.UI.LineStyle.None");
		///<summary>
		/// Declares the "NationalInstruments.UI.LineStyle.Solid" atom.
		///</summary>
		public static StringAtom LineStyleSolidAtom = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
		///<summary>
		/// Declares the "CWLineStyles.cwLineStepCentered" atom.
		///</summary>
		public static StringAtom LineStepCenteredAtom = new StringAtom("CWLineStyles.cwLineStepCentered");
		///<summary>
		/// Declares the "CWLineStyles.cwLineStepXY" atom.
		///</summary>
		public static StringAtom LineStepXYAtom = new StringAtom("CWLineStyles.cwLineStepXY");
		///<summary>
		/// Declares the "CWLineStyles.cwLineStepYX" atom.
		///</summary>
		public static StringAtom LineStepYXAtom = new StringAtom("CWLineStyles.cwLineStepYX");
		///<summary>
		/// Declares the "NationalInstruments.UI.GraphInteractionModes" atom.
		///</summary>
		public static StringAtom GraphInteractionModesAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
		///<summary>
		/// Declares the "CWGraphTrackModes.cwGTrackAllEvents" atom.
		///</summary>
		public static StringAtom AllEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
		///<summary>
		/// Declares the "NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption" atom.
		///</summary>
		public static StringAtom DragAnnotationCaptionModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
		///<summary>
		/// Declares the "NationalInstruments.UI.GraphInteractionModes.DragCursor" atom.
		///</summary>
		public static StringAtom DragCursorModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
		///<summary>
		/// Declares the "NationalInstruments.UI.GraphInteractionModes.PanX" atom.
		///</summary>
		public static StringAtom PanXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
		///<summary>
		/// Declares the "NationalInstruments.UI.GraphInteractionModes.PanY" atom.
		///</summary>
		public static StringAtom PanYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
		///<summary>
		/// Declares the "CWGraphTrackModes.cwGTrackPlotAreaEvents" atom.
		///</summary>
		public static StringAtom PlotAreaEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
		///<summary>
		/// Declares the "CWGraphTrackModes.cwGTrackZoomRectProp" atom.
		///</summary>
		public static StringAtom ZoomRectPropModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
		///<summary>
		/// Declares the "CWGraphTrackModes.cwGTrackZoomRectPropWithUndo" atom.
		///</summary>
		public static StringAtom ZoomRectPropWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
		///<summary>
		/// Declares the "NationalInstruments.UI.GraphInteractionModes.ZoomX" atom.
		///</summary>
		public static StringAtom ZoomXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
		///<summary>
		/// Declares the "NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint" atom.
		///</summary>
		public static StringAtom ZoomAroundPointModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
		///<summary>
		/// Declares the "CWGraphTrackModes.cwGTrackZoomRectXYWithUndo" atom.
		///</summary>
		public static StringAtom ZoomRectXYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
		///<summary>
		/// Declares the "NationalInstruments.UI.GraphInteractionModes.ZoomY" atom.
		///</summary>
		public static StringAtom ZoomYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
		///<summary>
		/// Declares the "CWGraphTrackModes.cwGTrackZoomRectYWithUndo" atom.
		///</summary>
		public static StringAtom ZoomRectYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
		///<summary>
		/// Declares the "NationalInstruments.UI.XYCursorCollection" atom.
		///</summary>
		public static StringAtom XYCursorCollectionAtom = new StringAtom("NationalInstruments.UI.XYCursorCollection");
		///<summary>
		/// Declares the "CWUIControlsLib.CWGraph" atom.
		///</summary>
		public static StringAtom CWGraphAtom = new StringAtom("CWUIControlsLib.CWGraph");
		///<summary>
		/// Declares the "Cursors" atom.
		///</summary>
		public static StringAtom CursorsAtom = new StringAtom("Cursors");
		///<summary>
		/// Declares the "AddCursor" atom.
		///</summary>
		public static StringAtom AddCursorAtom = new StringAtom("AddCursor");
		///<summary>
		/// Declares the "NationalInstruments.UI.XYCursor" atom.
		///</summary>
		public static StringAtom XYCursorAtom = new StringAtom("NationalInstruments.UI.XYCursor");
		///<summary>
		/// Declares the "Remove" atom.
		///</summary>
		public static StringAtom RemoveAtom = new StringAtom("Remove");
		///<summary>
		/// Declares the "CWUIControlsLib" atom.
		///</summary>
		public static StringAtom CWUIControlsLibAtom = new StringAtom("CWUIControlsLib");
		///<summary>
		/// Declares the "CWCursor" atom.
		///</summary>
		public static StringAtom CWCursorAtom = new StringAtom("CWCursor");
		///<summary>
		/// Declares the "RemoveAt" atom.
		///</summary>
		public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
		///<summary>
		/// Declares the "Clear" atom.
		///</summary>
		public static StringAtom ClearAtom = new StringAtom("Clear");
		///<summary>
		/// Declares the "Count" atom.
		///</summary>
		public static StringAtom CountAtom = new StringAtom("Count");
		///<summary>
		/// Declares the "Color" atom.
		///</summary>
		public static StringAtom ColorAtom = new StringAtom("Color");
		///<summary>
		/// Declares the "CrosshairStyle" atom.
		///</summary>
		public static StringAtom CrosshairStyleAtom = new StringAtom("CrosshairStyle");
		///<summary>
		/// Declares the "HorizontalCrosshairMode" atom.
		///</summary>
		public static StringAtom HorizontalCrosshairModeAtom = new StringAtom("HorizontalCrosshairMode");
		///<summary>
		/// Declares the "VerticalCrosshairMode" atom.
		///</summary>
		public static StringAtom VerticalCrosshairModeAtom = new StringAtom("VerticalCrosshairMode");
		///<summary>
		/// Declares the "Plot" atom.
		///</summary>
		public static StringAtom PlotAtom = new StringAtom("Plot");
		///<summary>
		/// Declares the "CWPlot" atom.
		///</summary>
		public static StringAtom CWPlotAtom = new StringAtom("CWPlot");
		///<summary>
		/// Declares the "PointStyle" atom.
		///</summary>
		public static StringAtom PointStyleAtom = new StringAtom("PointStyle");
		///<summary>
		/// Declares the "CWPointStyles" atom.
		///</summary>
		public static StringAtom CWPointStylesAtom = new StringAtom("CWPointStyles");
		///<summary>
		/// Declares the "SnapMode" atom.
		///</summary>
		public static StringAtom SnapModeAtom = new StringAtom("SnapMode");
		///<summary>
		/// Declares the "CWCursorSnapModes" atom.
		///</summary>
		public static StringAtom CWCursorSnapModesAtom = new StringAtom("CWCursorSnapModes");
		///<summary>
		/// Declares the "Tag" atom.
		///</summary>
		public static StringAtom TagAtom = new StringAtom("Tag");
		///<summary>
		/// Declares the "XPosition" atom.
		///</summary>
		public static StringAtom XPositionAtom = new StringAtom("XPosition");
		///<summary>
		/// Declares the "YPosition" atom.
		///</summary>
		public static StringAtom YPositionAtom = new StringAtom("YPosition");
		///<summary>
		/// Declares the "MoveCursor" atom.
		///</summary>
		public static StringAtom MoveCursorAtom = new StringAtom("MoveCursor");
		///<summary>
		/// Declares the "Enabled" atom.
		///</summary>
		public static StringAtom EnabledAtom = new StringAtom("Enabled");
		///<summary>
		/// Declares the "UpgradeHelpers.CWUIControls.CWGraph" atom.
		///</summary>
		public static StringAtom CWGraphTypeAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
		///<summary>
		/// Declares the "CWCursors" atom.
		///</summary>
		public static StringAtom CWCursorsAtom = new StringAtom("CWCursors");
		///<summary>
		/// Declares the "YAxes" atom.
		///</summary>
		public static StringAtom YAxesAtom = new StringAtom("YAxes");
		///<summary>
		/// Declares the "CWAxes" atom.
		///</summary>
		public static StringAtom CWAxesAtom = new StringAtom("CWAxes");
		///<summary>
		/// Declares the "Annotations" atom.
		///</summary>
		public static StringAtom AnnotationsAtom = new StringAtom("Annotations");
		///<summary>
		/// Declares the "CWAnnotations" atom.
		///</summary>
		public static StringAtom CWAnnotationsAtom = new StringAtom("CWAnnotations");
		///<summary>
		/// Declares the "Plots" atom.
		///</summary>
		public static StringAtom PlotsAtom = new StringAtom("Plots");
		///<summary>
		/// Declares the "CWPlots" atom.
		///</summary>
		public static StringAtom CWPlotsAtom = new StringAtom("CWPlots");
		///<summary>
		/// Declares the "Caption" atom.
		///</summary>
		public static StringAtom CaptionAtom = new StringAtom("Caption");
		///<summary>
		/// Declares the "CaptionForeColor" atom.
		///</summary>
		public static StringAtom CaptionForeColorAtom = new StringAtom("CaptionForeColor");
		///<summary>
		/// Declares the "CausesValidation" atom.
		///</summary>
		public static StringAtom CausesValidationAtom = new StringAtom("CausesValidation");
		///<summary>
		/// Declares the "HistoryCapacity" atom.
		///</summary>
		public static StringAtom HistoryCapacityAtom = new StringAtom("HistoryCapacity");
		///<summary>
		/// Declares the "ClearData" atom.
		///</summary>
		public static StringAtom ClearDataAtom = new StringAtom("ClearData");
		///<summary>
		/// Declares the "ToImage" atom.
		///</summary>
		public static StringAtom ToImageAtom = new StringAtom("ToImage");
		///<summary>
		/// Declares the "BackColor" atom.
		///</summary>
		public static StringAtom BackColorAtom = new StringAtom("BackColor");
		///<summary>
		/// Declares the "PlotAreaColor" atom.
		///</summary>
		public static StringAtom PlotAreaColorAtom = new StringAtom("PlotAreaColor");
		///<summary>
		/// Declares the "PlotAreaImage" atom.
		///</summary>
		public static StringAtom PlotAreaImageAtom = new StringAtom("PlotAreaImage");
		///<summary>
		/// Declares the "StdPicture" atom.
		///</summary>
		public static StringAtom StdPictureAtom = new StringAtom("StdPicture");
		///<summary>
		/// Declares the "InteractionMode" atom.
		///</summary>
		public static StringAtom InteractionModeAtom = new StringAtom("InteractionMode");
		///<summary>
		/// Declares the "CWGraphTrackModes" atom.
		///</summary>
		public static StringAtom CWGraphTrackModesAtom = new StringAtom("CWGraphTrackModes");
		///<summary>
		/// Declares the "PlotXYAppend" atom.
		///</summary>
		public static StringAtom PlotXYAppendAtom = new StringAtom("PlotXYAppend");
		///<summary>
		/// Declares the "PlotYAppend" atom.
		///</summary>
		public static StringAtom PlotYAppendAtom = new StringAtom("PlotYAppend");
		///<summary>
		/// Declares the "PlotXY" atom.
		///</summary>
		public static StringAtom PlotXYAtom = new StringAtom("PlotXY");
		///<summary>
		/// Declares the "PlotY" atom.
		///</summary>
		public static StringAtom PlotYAtom = new StringAtom("PlotY");
		///<summary>
		/// Declares the "NationalInstruments.UI.XYPlot" atom.
		///</summary>
		public static StringAtom XYPlotTypeAtom = new StringAtom("NationalInstruments.UI.XYPlot");
		///<summary>
		/// Declares the "BasePlot" atom.
		///</summary>
		public static StringAtom BasePlotAtom = new StringAtom("BasePlot");
		///<summary>
		/// Declares the "BaseYValue" atom.
		///</summary>
		public static StringAtom BaseYValueAtom = new StringAtom("BaseYValue");
		///<summary>
		/// Declares the "FillBase" atom.
		///</summary>
		public static StringAtom FillBaseAtom = new StringAtom("FillBase");
		///<summary>
		/// Declares the "NationalInstruments.UI.XYPlotFillBase.Plot" atom.
		///</summary>
		public static StringAtom FillBasePlotAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
		///<summary>
		/// Declares the "NationalInstruments.UI.XYPlotFillBase.XValue" atom.
		///</summary>
		public static StringAtom FillBaseXValueAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
		///<summary>
		/// Declares the "LineColor" atom.
		///</summary>
		public static StringAtom LineColorAtom = new StringAtom("LineColor");
		///<summary>
		/// Declares the "LineStyle" atom.
		///</summary>
		public static StringAtom LineStyleAtom = new StringAtom("LineStyle");
		///<summary>
		/// Declares the "CWLineStyles" atom.
		///</summary>
		public static StringAtom CWLineStylesAtom = new StringAtom("CWLineStyles");
		///<summary>
		/// Declares the "LineStep" atom.
		///</summary>
		public static StringAtom LineStepAtom = new StringAtom("LineStep");
		///<summary>
		/// Declares the "NationalInstruments.UI.LineStep.None" atom.
		///</summary>
		public static StringAtom LineStepNoneAtom = new StringAtom("NationalInstruments.UI.LineStep.None");
		///<summary>
		/// Declares the "NationalInstruments.UI.LineStep.XYStep" atom.
		///</summary>
		public static StringAtom LineStepXYStepAtom = new StringAtom("NationalInstruments.UI.LineStep.XYStep");
		///<summary>
		/// Declares the "LineToBaseColor" atom.
		///</summary>
		public static StringAtom LineToBaseColorAtom = new StringAtom("LineToBaseColor");
		///<summary>
		/// Declares the "LineWidth" atom.
		///</summary>
		public static StringAtom LineWidthAtom = new StringAtom("LineWidth");
		///<summary>
		/// Declares the "PointColor" atom.
		///</summary>
		public static StringAtom PointColorAtom = new StringAtom("PointColor");
		///<summary>
		/// Declares the "Visible" atom.
		///</summary>
		public static StringAtom VisibleAtom = new StringAtom("Visible");
		///<summary>
		/// Declares the "XAxis" atom.
		///</summary>
		public static StringAtom XAxisAtom = new StringAtom("XAxis");
		///<summary>
		/// Declares the "CWAxis" atom.
		///</summary>
		public static StringAtom CWAxisAtom = new StringAtom("CWAxis");
		///<summary>
		/// Declares the "YAxis" atom.
		///</summary>
		public static StringAtom YAxisAtom = new StringAtom("YAxis");
		///<summary>
		/// Declares the "GetYData" atom.
		///</summary>
		public static StringAtom GetYDataAtom = new StringAtom("GetYData");
		///<summary>
		/// Declares the "YData" atom.
		///</summary>
		public static StringAtom YDataAtom = new StringAtom("YData");
		///<summary>
		/// Declares the "NationalInstruments.UI.YAxisCollection" atom.
		///</summary>
		public static StringAtom YAxisCollectionAtom = new StringAtom("NationalInstruments.UI.YAxisCollection");
		///<summary>
		/// Declares the "Add" atom.
		///</summary>
		public static StringAtom AddAtom = new StringAtom("Add");
		///<summary>
		/// Declares the "NationalInstruments.UI.YAxis" atom.
		///</summary>
		public static StringAtom YAxisTypeAtom = new StringAtom("NationalInstruments.UI.YAxis");
		///<summary>
		/// Declares the "Axes" atom.
		///</summary>
		public static StringAtom AxesAtom = new StringAtom("Axes");
		///<summary>
		/// Declares the "firstAxis" atom.
		///</summary>
		public static StringAtom FirstAxisAtom = new StringAtom("firstAxis");
		///<summary>
		/// Declares the "XAxes" atom.
		///</summary>
		public static StringAtom XAxesAtom = new StringAtom("XAxes");
		///<summary>
		/// Declares the "DEFAULTPROPERTIES" atom.
		///</summary>
		public static StringAtom DefaultPropertiesAtom = new StringAtom("DEFAULTPROPERTIES");
		///<summary>
		/// Declares the "MajorDivisions.LabelFormat" atom.
		///</summary>
		public static StringAtom MajorDivisionsLabelFormatAtom = new StringAtom("MajorDivisions.LabelFormat");
		///<summary>
		/// Declares the "%" atom.
		///</summary>
		public static StringAtom PercentAtom = new StringAtom("%");
		///<summary>
		/// Declares the "'%'" atom.
		///</summary>
		public static StringAtom QuotedPercentAtom = new StringAtom("'%'");
		///<summary>
		/// Declares the "NationalInstruments.UI.FormatString" atom.
		///</summary>
		public static StringAtom FormatStringAtom = new StringAtom("NationalInstruments.UI.FormatString");
		///<summary>
		/// Declares the "NationalInstruments.UI.FormatStringMode.Numeric" atom.
		///</summary>
		public static StringAtom FormatStringNumericAtom = new StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
		///<summary>
		/// Declares the "ScaleType" atom.
		///</summary>
		public static StringAtom ScaleTypeAtom = new StringAtom("ScaleType");
		///<summary>
		/// Declares the "NationalInstruments.UI.ScaleType.Logarithmic" atom.
		///</summary>
		public static StringAtom ScaleTypeLogarithmicAtom = new StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
		///<summary>
		/// Declares the "NationalInstruments.UI.ScaleType.Linear" atom.
		///</summary>
		public static StringAtom ScaleTypeLinearAtom = new StringAtom("NationalInstruments.UI.ScaleType.Linear");
		///<summary>
		/// Declares the "match-case!" atom.
		///</summary>
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		///<summary>
		/// Declares the "Mode" atom.
		///</summary>
		public static StringAtom ModeAtom = new StringAtom("Mode");
		///<summary>
		/// Declares the "NationalInstruments.UI.AxisMode.AutoScaleLoose" atom.
		///</summary>
		public static StringAtom AxisModeAutoScaleLooseAtom = new StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
		///<summary>
		/// Declares the "NationalInstruments.UI.AxisMode.Fixed" atom.
		///</summary>
		public static StringAtom AxisModeFixedAtom = new StringAtom("NationalInstruments.UI.AxisMode.Fixed");
		///<summary>
		/// Declares the "CWUIControlsLib.CWSlide" atom.
		///</summary>
		public static StringAtom CWSlideAtom = new StringAtom("CWUIControlsLib.CWSlide");
		///<summary>
		/// Declares the "Axis" atom.
		///</summary>
		public static StringAtom AxisAtom = new StringAtom("Axis");
		///<summary>
		/// Declares the "Range" atom.
		///</summary>
		public static StringAtom RangeAtom = new StringAtom("Range");
		///<summary>
		/// Declares the "Maximum" atom.
		///</summary>
		public static StringAtom MaximumAtom = new StringAtom("Maximum");
		///<summary>
		/// Declares the "NationalInstruments.UI.Range" atom.
		///</summary>
		public static StringAtom RangeTypeAtom = new StringAtom("NationalInstruments.UI.Range");
		///<summary>
		/// Declares the "Minimum" atom.
		///</summary>
		public static StringAtom MinimumAtom = new StringAtom("Minimum");
		///<summary>
		/// Declares the "Inverted" atom.
		///</summary>
		public static StringAtom InvertedAtom = new StringAtom("Inverted");
		///<summary>
		/// Declares the "AutoScaleNow" atom.
		///</summary>
		public static StringAtom AutoScaleNowAtom = new StringAtom("AutoScaleNow");
		///<summary>
		/// Declares the "CLASSNOTSUPPORTED" atom.
		///</summary>
		public static StringAtom ClassNotSupportedAtom = new StringAtom("CLASSNOTSUPPORTED");
		///<summary>
		/// Declares the "CWUIControlsLib.CWTicks" atom.
		///</summary>
		public static StringAtom CWTicksTypeAtom = new StringAtom("CWUIControlsLib.CWTicks");
		///<summary>
		/// Declares the "CWTicks.Above" atom.
		///</summary>
		public static StringAtom CWTicksAboveAtom = new StringAtom("CWTicks.Above");
		///<summary>
		/// Declares the "Position" atom.
		///</summary>
		public static StringAtom PositionAtom = new StringAtom("Position");
		///<summary>
		/// Declares the "NationalInstruments.UI.XAxisPosition.Top" atom.
		///</summary>
		public static StringAtom XAxisPositionTopAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Top");
		///<summary>
		/// Declares the "Item" atom.
		///</summary>
		public static StringAtom ItemAtom = new StringAtom("Item");
		///<summary>
		/// Declares the "NationalInstruments.UI.XAxisPosition.Bottom" atom.
		///</summary>
		public static StringAtom XAxisPositionBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Bottom");
		///<summary>
		/// Declares the "NationalInstruments.UI.XAxisPosition.TopBottom" atom.
		///</summary>
		public static StringAtom XAxisPositionTopBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
		///<summary>
		/// Declares the "NationalInstruments.UI.XAxisPosition" atom.
		///</summary>
		public static StringAtom XAxisPositionAtom = new StringAtom("NationalInstruments.UI.XAxisPosition");
		///<summary>
		/// Declares the "CWTicks.Below" atom.
		///</summary>
		public static StringAtom CWTicksBelowAtom = new StringAtom("CWTicks.Below");
		///<summary>
		/// Declares the "CWTicks.Right" atom.
		///</summary>
		public static StringAtom CWTicksRightAtom = new StringAtom("CWTicks.Right");
		///<summary>
		/// Declares the "CWTicks.Left" atom.
		///</summary>
		public static StringAtom CWTicksLeftAtom = new StringAtom("CWTicks.Left");
		///<summary>
		/// Declares the "NationalInstruments.UI.YAxisPosition.Left" atom.
		///</summary>
		public static StringAtom YAxisPositionLeftAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Left");
		///<summary>
		/// Declares the "NationalInstruments.UI.YAxisPosition.Right" atom.
		///</summary>
		public static StringAtom YAxisPositionRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Right");
		///<summary>
		/// Declares the "NationalInstruments.UI.YAxisPosition.LeftRight" atom.
		///</summary>
		public static StringAtom YAxisPositionLeftRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
		///<summary>
		/// Declares the "NationalInstruments.UI.YAxisPosition" atom.
		///</summary>
		public static StringAtom YAxisPositionAtom = new StringAtom("NationalInstruments.UI.YAxisPosition");
		///<summary>
		/// Declares the "OLE_COLOR" atom.
		///</summary>
		public static StringAtom OleColorAtom = new StringAtom("OLE_COLOR");
		///<summary>
		/// Declares the "CWTicks.MajorTicks" atom.
		///</summary>
		public static StringAtom CWTicksMajorTicksAtom = new StringAtom("CWTicks.MajorTicks");
		///<summary>
		/// Declares the "MajorDivisions" atom.
		///</summary>
		public static StringAtom MajorDivisionsAtom = new StringAtom("MajorDivisions");
		///<summary>
		/// Declares the "TickVisible" atom.
		///</summary>
		public static StringAtom TickVisibleAtom = new StringAtom("TickVisible");
		///<summary>
		/// Declares the "CWTicks.MinorTicks" atom.
		///</summary>
		public static StringAtom CWTicksMinorTicksAtom = new StringAtom("CWTicks.MinorTicks");
		///<summary>
		/// Declares the "MinorDivisions" atom.
		///</summary>
		public static StringAtom MinorDivisionsAtom = new StringAtom("MinorDivisions");
		///<summary>
		/// Declares the "CWTicks.MajorTickColor" atom.
		///</summary>
		public static StringAtom CWTicksMajorTickColorAtom = new StringAtom("CWTicks.MajorTickColor");
		///<summary>
		/// Declares the "TickColor" atom.
		///</summary>
		public static StringAtom TickColorAtom = new StringAtom("TickColor");
		///<summary>
		/// Declares the "CWTicks.MinorTickColor" atom.
		///</summary>
		public static StringAtom CWTicksMinorTickColorAtom = new StringAtom("CWTicks.MinorTickColor");
		///<summary>
		/// Declares the "CWTicks.MajorGrid" atom.
		///</summary>
		public static StringAtom CWTicksMajorGridAtom = new StringAtom("CWTicks.MajorGrid");
		///<summary>
		/// Declares the "GridVisible" atom.
		///</summary>
		public static StringAtom GridVisibleAtom = new StringAtom("GridVisible");
		///<summary>
		/// Declares the "CWTicks.MinorGrid" atom.
		///</summary>
		public static StringAtom CWTicksMinorGridAtom = new StringAtom("CWTicks.MinorGrid");
		///<summary>
		/// Declares the "CWTicks.MajorGridColor" atom.
		///</summary>
		public static StringAtom CWTicksMajorGridColorAtom = new StringAtom("CWTicks.MajorGridColor");
		///<summary>
		/// Declares the "GridColor" atom.
		///</summary>
		public static StringAtom GridColorAtom = new StringAtom("GridColor");
		///<summary>
		/// Declares the "CWTicks.MinorGridColor" atom.
		///</summary>
		public static StringAtom CWTicksMinorGridColorAtom = new StringAtom("CWTicks.MinorGridColor");
		///<summary>
		/// Declares the "CWTicks.MajorDivisions" atom.
		///</summary>
		public static StringAtom CWTicksMajorDivisionsAtom = new StringAtom("CWTicks.MajorDivisions");
		///<summary>
		/// Declares the "AutoMajorDivisionFrequency" atom.
		///</summary>
		public static StringAtom AutoMajorDivisionFrequencyAtom = new StringAtom("AutoMajorDivisionFrequency");
		///<summary>
		/// Declares the "Interval" atom.
		///</summary>
		public static StringAtom IntervalAtom = new StringAtom("Interval");
		///<summary>
		/// Declares the "CWTicks.MinorDivisions" atom.
		///</summary>
		public static StringAtom CWTicksMinorDivisionsAtom = new StringAtom("CWTicks.MinorDivisions");
		///<summary>
		/// Declares the "CWTicks.AutoDivisions" atom.
		///</summary>
		public static StringAtom CWTicksAutoDivisionsAtom = new StringAtom("CWTicks.AutoDivisions");
		///<summary>
		/// Declares the "AutoSpacing" atom.
		///</summary>
		public static StringAtom AutoSpacingAtom = new StringAtom("AutoSpacing");
		///<summary>
		/// Declares the "AutoMinorDivisionFrequency" atom.
		///</summary>
		public static StringAtom AutoMinorDivisionFrequencyAtom = new StringAtom("AutoMinorDivisionFrequency");
		///<summary>
		/// Declares the "CWTicks.MajorUnitsInterval" atom.
		///</summary>
		public static StringAtom CWTicksMajorUnitsIntervalAtom = new StringAtom("CWTicks.MajorUnitsInterval");
		///<summary>
		/// Declares the "CWTicks.MinorUnitsInterval" atom.
		///</summary>
		public static StringAtom CWTicksMinorUnitsIntervalAtom = new StringAtom("CWTicks.MinorUnitsInterval");
		///<summary>
		/// Declares the "NationalInstruments.UI.XYAnnotationCollection" atom.
		///</summary>
		public static StringAtom XYAnnotationCollectionAtom = new StringAtom("NationalInstruments.UI.XYAnnotationCollection");
		///<summary>
		/// Declares the "NationalInstruments.UI.XYPointAnnotation" atom.
		///</summary>
		public static StringAtom XYPointAnnotationAtom = new StringAtom("NationalInstruments.UI.XYPointAnnotation");
		///<summary>
		/// Declares the "CWAnnotation" atom.
		///</summary>
		public static StringAtom CWAnnotationAtom = new StringAtom("CWAnnotation");
		#endregion
	}
}
