/*
 * Holds a fixed vocabulary of shared s-expression atoms, plus a large block of compound slots, all
 * as public static fields of one class. Each StringAtom and IntegerAtom is built by its own field
 * initializer from a literal, so the whole set exists once the type initializer has run, and no
 * setup call is needed first. The Compound slots get no value here and stay null until some code
 * assigns them. Nothing in the class reads its own fields, so there is no required call order
 * beyond assigning a slot before reading it. Compound, StringAtom and IntegerAtom resolve through
 * the using directives below.
 */
using System;
using Zenletia;
using Zenletia.VBUpgrade;
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.ControlMappings2
{
	/// <summary>
	/// The Serializable attribute covers instance state, and every field in this class is static,
	/// so a serialized instance carries no field data at all. The atoms and expressions belong to
	/// the type, not to objects. The class declares no constructor and no methods, so the compiler
	/// supplies a public parameterless constructor whose instances hold nothing. Its only behaviour
	/// is running the static field initializers, and all access goes through the class name, as in
	/// ControlMaps.ValueAtom.
	/// </summary>
	[Serializable()]
	public class ControlMaps
	{
		/// <summary>
		/// Expression1 through Expression417 are 417 Compound slots declared without initializers,
		/// so each one starts as null. They are separate named fields rather than an array, so
		/// there is no index to loop over. Code reaches a slot only by writing its exact name, and
		/// the number is part of that name, not a position that can be computed at run time.
		/// </summary>
		public static Compound Expression1;
		public static Compound Expression2;
		public static Compound Expression3;
		public static Compound Expression4;
		public static Compound Expression5;
		public static Compound Expression6;
		public static Compound Expression7;
		public static Compound Expression8;
		public static Compound Expression9;
		public static Compound Expression10;
		public static Compound Expression11;
		public static Compound Expression12;
		public static Compound Expression13;
		public static Compound Expression14;
		public static Compound Expression15;
		public static Compound Expression16;
		public static Compound Expression17;
		public static Compound Expression18;
		public static Compound Expression19;
		public static Compound Expression20;
		public static Compound Expression21;
		public static Compound Expression22;
		public static Compound Expression23;
		public static Compound Expression24;
		public static Compound Expression25;
		public static Compound Expression26;
		public static Compound Expression27;
		public static Compound Expression28;
		public static Compound Expression29;
		public static Compound Expression30;
		public static Compound Expression31;
		public static Compound Expression32;
		public static Compound Expression33;
		public static Compound Expression34;
		public static Compound Expression35;
		public static Compound Expression36;
		public static Compound Expression37;
		public static Compound Expression38;
		public static Compound Expression39;
		public static Compound Expression40;
		public static Compound Expression41;
		public static Compound Expression42;
		public static Compound Expression43;
		public static Compound Expression44;
		public static Compound Expression45;
		public static Compound Expression46;
		/// <summary>
		/// Renaming or removing any slot in this run changes or deletes a public name, and every
		/// reference to that name has to change with it. Keeping the numbers contiguous after
		/// inserting a new slot in the middle would mean renaming every slot after it.
		/// </summary>
		public static Compound Expression47;
		public static Compound Expression48;
		public static Compound Expression49;
		public static Compound Expression50;
		public static Compound Expression51;
		public static Compound Expression52;
		public static Compound Expression53;
		public static Compound Expression54;
		public static Compound Expression55;
		public static Compound Expression56;
		public static Compound Expression57;
		public static Compound Expression58;
		public static Compound Expression59;
		public static Compound Expression60;
		public static Compound Expression61;
		public static Compound Expression62;
		public static Compound Expression63;
		public static Compound Expression64;
		public static Compound Expression65;
		public static Compound Expression66;
		public static Compound Expression67;
		public static Compound Expression68;
		public static Compound Expression69;
		public static Compound Expression70;
		public static Compound Expression71;
		public static Compound Expression72;
		public static Compound Expression73;
		public static Compound Expression74;
		public static Compound Expression75;
		public static Compound Expression76;
		public static Compound Expression77;
		public static Compound Expression78;
		public static Compound Expression79;
		public static Compound Expression80;
		public static Compound Expression81;
		public static Compound Expression82;
		public static Compound Expression83;
		public static Compound Expression84;
		public static Compound Expression85;
		public static Compound Expression86;
		public static Compound Expression87;
		public static Compound Expression88;
		public static Compound Expression89;
		public static Compound Expression90;
		public static Compound Expression91;
		public static Compound Expression92;
		public static Compound Expression93;
		public static Compound Expression94;
		public static Compound Expression95;
		public static Compound Expression96;
		public static Compound Expression97;
		public static Compound Expression98;
		public static Compound Expression99;
		public static Compound Expression100;
		public static Compound Expression101;
		public static Compound Expression102;
		public static Compound Expression103;
		public static Compound Expression104;
		public static Compound Expression105;
		public static Compound Expression106;
		public static Compound Expression107;
		public static Compound Expression108;
		public static Compound Expression109;
		public static Compound Expression110;
		public static Compound Expression111;
		public static Compound Expression112;
		public static Compound Expression113;
		public static Compound Expression114;
		public static Compound Expression115;
		public static Compound Expression116;
		public static Compound Expression117;
		public static Compound Expression118;
		public static Compound Expression119;
		public static Compound Expression120;
		public static Compound Expression121;
		public static Compound Expression122;
		public static Compound Expression123;
		public static Compound Expression124;
		public static Compound Expression125;
		public static Compound Expression126;
		public static Compound Expression127;
		public static Compound Expression128;
		public static Compound Expression129;
		public static Compound Expression130;
		public static Compound Expression131;
		public static Compound Expression132;
		public static Compound Expression133;
		public static Compound Expression134;
		public static Compound Expression135;
		public static Compound Expression136;
		/// <summary>
		/// None of the slots is readonly, so an assignment can replace a compound after other code
		/// has already read it. Code that kept the old reference keeps the old object, while code
		/// that reads the field again gets the new one.
		/// </summary>
		public static Compound Expression137;
		public static Compound Expression138;
		public static Compound Expression139;
		public static Compound Expression140;
		public static Compound Expression141;
		public static Compound Expression142;
		public static Compound Expression143;
		public static Compound Expression144;
		public static Compound Expression145;
		public static Compound Expression146;
		public static Compound Expression147;
		public static Compound Expression148;
		public static Compound Expression149;
		public static Compound Expression150;
		public static Compound Expression151;
		public static Compound Expression152;
		public static Compound Expression153;
		public static Compound Expression154;
		public static Compound Expression155;
		public static Compound Expression156;
		public static Compound Expression157;
		public static Compound Expression158;
		public static Compound Expression159;
		public static Compound Expression160;
		public static Compound Expression161;
		public static Compound Expression162;
		public static Compound Expression163;
		public static Compound Expression164;
		public static Compound Expression165;
		public static Compound Expression166;
		public static Compound Expression167;
		public static Compound Expression168;
		public static Compound Expression169;
		public static Compound Expression170;
		public static Compound Expression171;
		public static Compound Expression172;
		public static Compound Expression173;
		public static Compound Expression174;
		public static Compound Expression175;
		public static Compound Expression176;
		public static Compound Expression177;
		public static Compound Expression178;
		public static Compound Expression179;
		public static Compound Expression180;
		public static Compound Expression181;
		public static Compound Expression182;
		public static Compound Expression183;
		public static Compound Expression184;
		public static Compound Expression185;
		public static Compound Expression186;
		public static Compound Expression187;
		public static Compound Expression188;
		public static Compound Expression189;
		public static Compound Expression190;
		public static Compound Expression191;
		public static Compound Expression192;
		public static Compound Expression193;
		public static Compound Expression194;
		public static Compound Expression195;
		public static Compound Expression196;
		public static Compound Expression197;
		public static Compound Expression198;
		public static Compound Expression199;
		public static Compound Expression200;
		public static Compound Expression201;
		public static Compound Expression202;
		public static Compound Expression203;
		public static Compound Expression204;
		public static Compound Expression205;
		public static Compound Expression206;
		public static Compound Expression207;
		public static Compound Expression208;
		/// <summary>
		/// Unlike the atoms further down, these slots have no initializer. Reading one before
		/// anything has assigned it yields null, and passing that null to code that expects a
		/// Compound fails wherever that code first dereferences it.
		/// </summary>
		public static Compound Expression209;
		public static Compound Expression210;
		public static Compound Expression211;
		public static Compound Expression212;
		public static Compound Expression213;
		public static Compound Expression214;
		public static Compound Expression215;
		public static Compound Expression216;
		public static Compound Expression217;
		public static Compound Expression218;
		public static Compound Expression219;
		public static Compound Expression220;
		public static Compound Expression221;
		public static Compound Expression222;
		public static Compound Expression223;
		public static Compound Expression224;
		public static Compound Expression225;
		public static Compound Expression226;
		public static Compound Expression227;
		public static Compound Expression228;
		public static Compound Expression229;
		public static Compound Expression230;
		public static Compound Expression231;
		public static Compound Expression232;
		public static Compound Expression233;
		public static Compound Expression234;
		public static Compound Expression235;
		public static Compound Expression236;
		public static Compound Expression237;
		public static Compound Expression238;
		public static Compound Expression239;
		public static Compound Expression240;
		public static Compound Expression241;
		public static Compound Expression242;
		public static Compound Expression243;
		public static Compound Expression244;
		public static Compound Expression245;
		public static Compound Expression246;
		public static Compound Expression247;
		public static Compound Expression248;
		public static Compound Expression249;
		public static Compound Expression250;
		public static Compound Expression251;
		public static Compound Expression252;
		public static Compound Expression253;
		public static Compound Expression254;
		public static Compound Expression255;
		public static Compound Expression256;
		public static Compound Expression257;
		public static Compound Expression258;
		public static Compound Expression259;
		public static Compound Expression260;
		public static Compound Expression261;
		public static Compound Expression262;
		public static Compound Expression263;
		public static Compound Expression264;
		public static Compound Expression265;
		public static Compound Expression266;
		public static Compound Expression267;
		public static Compound Expression268;
		public static Compound Expression269;
		public static Compound Expression270;
		public static Compound Expression271;
		public static Compound Expression272;
		public static Compound Expression273;
		public static Compound Expression274;
		public static Compound Expression275;
		public static Compound Expression276;
		public static Compound Expression277;
		public static Compound Expression278;
		public static Compound Expression279;
		public static Compound Expression280;
		public static Compound Expression281;
		public static Compound Expression282;
		public static Compound Expression283;
		public static Compound Expression284;
		public static Compound Expression285;
		public static Compound Expression286;
		public static Compound Expression287;
		public static Compound Expression288;
		public static Compound Expression289;
		public static Compound Expression290;
		public static Compound Expression291;
		public static Compound Expression292;
		public static Compound Expression293;
		public static Compound Expression294;
		public static Compound Expression295;
		public static Compound Expression296;
		public static Compound Expression297;
		public static Compound Expression298;
		public static Compound Expression299;
		public static Compound Expression300;
		public static Compound Expression301;
		public static Compound Expression302;
		public static Compound Expression303;
		public static Compound Expression304;
		public static Compound Expression305;
		public static Compound Expression306;
		public static Compound Expression307;
		public static Compound Expression308;
		public static Compound Expression309;
		public static Compound Expression310;
		public static Compound Expression311;
		public static Compound Expression312;
		public static Compound Expression313;
		public static Compound Expression314;
		public static Compound Expression315;
		public static Compound Expression316;
		public static Compound Expression317;
		public static Compound Expression318;
		public static Compound Expression319;
		public static Compound Expression320;
		public static Compound Expression321;
		public static Compound Expression322;
		public static Compound Expression323;
		public static Compound Expression324;
		public static Compound Expression325;
		public static Compound Expression326;
		public static Compound Expression327;
		public static Compound Expression328;
		public static Compound Expression329;
		public static Compound Expression330;
		public static Compound Expression331;
		public static Compound Expression332;
		public static Compound Expression333;
		public static Compound Expression334;
		public static Compound Expression335;
		public static Compound Expression336;
		public static Compound Expression337;
		public static Compound Expression338;
		public static Compound Expression339;
		public static Compound Expression340;
		public static Compound Expression341;
		public static Compound Expression342;
		public static Compound Expression343;
		public static Compound Expression344;
		public static Compound Expression345;
		public static Compound Expression346;
		public static Compound Expression347;
		public static Compound Expression348;
		public static Compound Expression349;
		public static Compound Expression350;
		public static Compound Expression351;
		public static Compound Expression352;
		public static Compound Expression353;
		public static Compound Expression354;
		public static Compound Expression355;
		public static Compound Expression356;
		public static Compound Expression357;
		public static Compound Expression358;
		public static Compound Expression359;
		public static Compound Expression360;
		public static Compound Expression361;
		public static Compound Expression362;
		public static Compound Expression363;
		public static Compound Expression364;
		public static Compound Expression365;
		public static Compound Expression366;
		public static Compound Expression367;
		public static Compound Expression368;
		public static Compound Expression369;
		public static Compound Expression370;
		public static Compound Expression371;
		public static Compound Expression372;
		public static Compound Expression373;
		public static Compound Expression374;
		public static Compound Expression375;
		public static Compound Expression376;
		public static Compound Expression377;
		public static Compound Expression378;
		public static Compound Expression379;
		public static Compound Expression380;
		public static Compound Expression381;
		public static Compound Expression382;
		public static Compound Expression383;
		public static Compound Expression384;
		public static Compound Expression385;
		public static Compound Expression386;
		public static Compound Expression387;
		public static Compound Expression388;
		public static Compound Expression389;
		public static Compound Expression390;
		public static Compound Expression391;
		public static Compound Expression392;
		public static Compound Expression393;
		public static Compound Expression394;
		public static Compound Expression395;
		public static Compound Expression396;
		public static Compound Expression397;
		public static Compound Expression398;
		public static Compound Expression399;
		public static Compound Expression400;
		public static Compound Expression401;
		public static Compound Expression402;
		public static Compound Expression403;
		public static Compound Expression404;
		public static Compound Expression405;
		public static Compound Expression406;
		public static Compound Expression407;
		public static Compound Expression408;
		public static Compound Expression409;
		public static Compound Expression410;
		public static Compound Expression411;
		public static Compound Expression412;
		public static Compound Expression413;
		public static Compound Expression414;
		public static Compound Expression415;
		public static Compound Expression416;
		/// <summary>
		/// Expression417 is the last slot, and the numbering runs without gaps from 1 to 417. Any
		/// further compound needs a new field declared here, because the class has no collection
		/// that could grow.
		/// </summary>
		public static Compound Expression417;
		/// <summary>
		/// From here on, every field has an initializer that builds a new atom from a literal. The
		/// class declares no static constructor, so under C# rules the runtime may run these
		/// initializers at any point before the first static field is accessed. When they run, they
		/// run in the order they are written. No initializer reads another field, so reordering
		/// these lines changes nothing. An initializer that read a field declared below it would
		/// see null.
		/// </summary>
		public static StringAtom TransferFunctionAtom = new StringAtom("TransferFunction");
		public static StringAtom SpectrumUnitConversionAtom = new StringAtom("SpectrumUnitConversion");
		public static StringAtom CrossPowerSpectrumAtom = new StringAtom("CrossPowerSpectrum");
		public static StringAtom AutoPowerSpectrumAtom = new StringAtom("AutoPowerSpectrum");
		public static StringAtom ScaledWindowAtom = new StringAtom("ScaledWindow");
		public static StringAtom ACDCEstimatorAtom = new StringAtom("ACDCEstimator");
		public static StringAtom PeakDetectorAtom = new StringAtom("PeakDetector");
		public static StringAtom DecimateAtom = new StringAtom("Decimate");
		public static StringAtom IntegrateAtom = new StringAtom("Integrate");
		/// <summary>
		/// Sixteen filter names follow, built as four prefixes (Elp, InvCh, Ch, Bw), each combined
		/// with the same four suffixes in the same order: BSF, BPF, HPF, LPF. For example, the
		/// third prefix with the second suffix gives ChBPF. A new prefix added in the same pattern
		/// would need four new fields.
		/// </summary>
		public static StringAtom ElpBSFAtom = new StringAtom("ElpBSF");
		public static StringAtom ElpBPFAtom = new StringAtom("ElpBPF");
		public static StringAtom ElpHPFAtom = new StringAtom("ElpHPF");
		public static StringAtom ElpLPFAtom = new StringAtom("ElpLPF");
		public static StringAtom InvChBSFAtom = new StringAtom("InvChBSF");
		public static StringAtom InvChBPFAtom = new StringAtom("InvChBPF");
		public static StringAtom InvChHPFAtom = new StringAtom("InvChHPF");
		public static StringAtom InvChLPFAtom = new StringAtom("InvChLPF");
		public static StringAtom ChBSFAtom = new StringAtom("ChBSF");
		public static StringAtom ChBPFAtom = new StringAtom("ChBPF");
		public static StringAtom ChHPFAtom = new StringAtom("ChHPF");
		public static StringAtom ChLPFAtom = new StringAtom("ChLPF");
		public static StringAtom BwBSFAtom = new StringAtom("BwBSF");
		public static StringAtom BwBPFAtom = new StringAtom("BwBPF");
		public static StringAtom BwHPFAtom = new StringAtom("BwHPF");
		public static StringAtom BwLPFAtom = new StringAtom("BwLPF");
		/// <summary>
		/// Unlike the short words around it, this text is a full dotted type name, and the field
		/// name keeps only its last segment. The same holds for CWStatAtom, CWArrayAtom and
		/// CWGraphTypeAtom below, so a field name cannot be used to rebuild its text.
		/// </summary>
		public static StringAtom CWDSPAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWDSP");
		public static StringAtom ExpFitAtom = new StringAtom("ExpFit");
		public static StringAtom VarianceAtom = new StringAtom("Variance");
		public static StringAtom StdDevAtom = new StringAtom("StdDev");
		public static StringAtom PolyFitAtom = new StringAtom("PolyFit");
		public static StringAtom LinFitAtom = new StringAtom("LinFit");
		/// <summary>
		/// The field name uses mixed case, but the text is the upper-case word RMS. Each atom keeps
		/// its literal exactly as written, including case, so the text, not the field name, is what
		/// a comparison sees.
		/// </summary>
		public static StringAtom RmsAtom = new StringAtom("RMS");
		public static StringAtom MeanAtom = new StringAtom("Mean");
		public static StringAtom CWStatAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWStat");
		public static StringAtom FillColorAtom = new StringAtom("FillColor");
		/// <summary>
		/// These two texts are dotted type names from two different namespaces. The first shares
		/// its leading namespace with WindowsFormsNamespaceAtom, which is exactly that text with
		/// the final dot and type name removed.
		/// </summary>
		public static StringAtom NumericPointerAtom = new StringAtom("NationalInstruments.UI.WindowsForms.NumericPointer");
		public static StringAtom CWShowFocusModesAtom = new StringAtom("CWUIControlsLib.CWShowFocusModes");
		public static StringAtom SetResolutionAtom = new StringAtom("SetResolution");
		/// <summary>
		/// This text starts with a lower-case letter, unlike the field name. It equals the text of
		/// BitmapImageAtom below with Ex appended, so one text is a prefix of the other, and a
		/// prefix match on the shorter one would also hit the longer one.
		/// </summary>
		public static StringAtom BitmapImageExAtom = new StringAtom("bitmapImageEx");
		public static StringAtom RectangleAtom = new StringAtom("Rectangle");
		public static StringAtom DrawToBitmapAtom = new StringAtom("DrawToBitmap");
		public static StringAtom BitmapAtom = new StringAtom("Bitmap");
		public static StringAtom BitmapImageAtom = new StringAtom("bitmapImage");
		public static StringAtom FocusAtom = new StringAtom("Focus");
		public static StringAtom RefreshAtom = new StringAtom("Refresh");
		public static StringAtom ContainerAtom = new StringAtom("Container");
		public static StringAtom WidthAtom = new StringAtom("Width");
		public static StringAtom ValueAtom = new StringAtom("Value");
		public static StringAtom TopAtom = new StringAtom("Top");
		public static StringAtom TabStopAtom = new StringAtom("TabStop");
		public static StringAtom TabIndexAtom = new StringAtom("TabIndex");
		public static StringAtom ParentAtom = new StringAtom("Parent");
		public static StringAtom LeftAtom = new StringAtom("Left");
		public static StringAtom ImmediateUpdatesAtom = new StringAtom("ImmediateUpdates");
		public static StringAtom HeightAtom = new StringAtom("Height");
		public static StringAtom BackgroundImageAtom = new StringAtom("BackgroundImage");
		public static StringAtom CanShowFocusAtom = new StringAtom("CanShowFocus");
		/// <summary>
		/// Four tooltip atoms sit together: SetToolTip, ToolTip, ToolTip1 and GetToolTip. Their
		/// texts differ only by a verb prefix or a trailing digit, so each is a separate value that
		/// would have to be chosen by its exact text.
		/// </summary>
		public static StringAtom SetToolTipAtom = new StringAtom("SetToolTip");
		public static StringAtom ToolTipAtom = new StringAtom("ToolTip");
		/// <summary>
		/// This is the one text in the file that ends in a digit. Like every other atom here, it is
		/// a plain string literal, not a number, so it is unrelated to OneAtom.
		/// </summary>
		public static StringAtom ToolTip1Atom = new StringAtom("ToolTip1");
		public static StringAtom GetToolTipAtom = new StringAtom("GetToolTip");
		public static StringAtom FillBackColorAtom = new StringAtom("FillBackColor");
		public static StringAtom ZOrderAtom = new StringAtom("ZOrder");
		public static StringAtom ShowWhatsThisAtom = new StringAtom("ShowWhatsThis");
		public static StringAtom SetBuiltinStyleAtom = new StringAtom("SetBuiltinStyle");
		public static StringAtom ImportStyleAtom = new StringAtom("ImportStyle");
		public static StringAtom ImagesAtom = new StringAtom("Images");
		public static StringAtom ExportStyleAtom = new StringAtom("ExportStyle");
		public static StringAtom DragAtom = new StringAtom("Drag");
		public static StringAtom AboutBoxAtom = new StringAtom("AboutBox");
		public static StringAtom WindowlessAtom = new StringAtom("Windowless");
		public static StringAtom WhatsThisHelpIDAtom = new StringAtom("WhatsThisHelpID");
		/// <summary>
		/// ValuePairsOnly and ValuepairIndex differ in the case of the letter after Value, and only
		/// the first is plural. Because texts keep their case, the two cannot be treated as
		/// spellings of one shared stem.
		/// </summary>
		public static StringAtom ValuePairsOnlyAtom = new StringAtom("ValuePairsOnly");
		public static StringAtom ValuepairIndexAtom = new StringAtom("ValuepairIndex");
		public static StringAtom StatisticsAtom = new StringAtom("Statistics");
		public static StringAtom ReadyStateAtom = new StringAtom("ReadyState");
		public static StringAtom PointersAtom = new StringAtom("Pointers");
		public static StringAtom ObjectAtom = new StringAtom("Object");
		public static StringAtom KeyboardModeAtom = new StringAtom("KeyboardMode");
		public static StringAtom IndexAtom = new StringAtom("Index");
		public static StringAtom IncDecValueAtom = new StringAtom("IncDecValue");
		public static StringAtom HelpContextIDAtom = new StringAtom("HelpContextID");
		public static StringAtom ForeColorAtom = new StringAtom("ForeColor");
		public static StringAtom DragModeAtom = new StringAtom("DragMode");
		public static StringAtom DragIconAtom = new StringAtom("DragIcon");
		/// <summary>
		/// DataBindings and CWBindings share the word Bindings but are separate atoms with separate
		/// texts. The second carries the CW prefix that many names in this file use.
		/// </summary>
		public static StringAtom DataBindingsAtom = new StringAtom("DataBindings");
		public static StringAtom CWBindingsAtom = new StringAtom("CWBindings");
		public static StringAtom ActivePointerAtom = new StringAtom("ActivePointer");
		/// <summary>
		/// The field name suggests a short word, but the text is a full dotted type name ending in
		/// Slide. Its namespace part is exactly the text of WindowsFormsNamespaceAtom, three lines
		/// down.
		/// </summary>
		public static StringAtom SlideTypeAtom = new StringAtom("NationalInstruments.UI.WindowsForms.Slide");
		/// <summary>
		/// These five texts are namespace names, and three of them nest. The UI namespace text
		/// followed by a dot and WindowsForms gives the WindowsForms text, and followed by a dot
		/// and Styles3D gives the Styles3D text. The Common and Analysis texts share only the first
		/// segment.
		/// </summary>
		public static StringAtom AnalysisEnterpriseAtom = new StringAtom("NationalInstruments.Analysis.Enterprise");
		public static StringAtom Styles3DAtom = new StringAtom("NationalInstruments.UI.Styles3D");
		public static StringAtom WindowsFormsNamespaceAtom = new StringAtom("NationalInstruments.UI.WindowsForms");
		public static StringAtom UINamespaceAtom = new StringAtom("NationalInstruments.UI");
		public static StringAtom CommonNamespaceAtom = new StringAtom("NationalInstruments.Common");
		/// <summary>
		/// Array function names follow, in PascalCase, except ArrayAtom, whose text is the
		/// lower-case word array. Several pairs differ by one segment, such as SubsetArray and
		/// Subset1D, or ArrayDims and ArrayDimSizes, and ArrayDims is a prefix of ArrayDimSizes.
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
		public static StringAtom NameAtom = new StringAtom("Name");
		public static StringAtom LocationAtom = new StringAtom("Location");
		public static StringAtom CWArrayAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWArray");
		/// <summary>
		/// The field names here do not match their texts. LabelForeColorAtom holds a dotted path
		/// whose first segment equals the text of MajorDivisionsAtom. MajorDivisionsLabelFormatAtom
		/// follows the same first-segment pattern with LabelFormat.
		/// </summary>
		public static StringAtom CWLabelsColorAtom = new StringAtom("CWLabels.Color");
		public static StringAtom LabelForeColorAtom = new StringAtom("MajorDivisions.LabelForeColor");
		public static StringAtom LabelsAtom = new StringAtom("Labels");
		/// <summary>
		/// Two type names with the same CW library prefix: the CWUIControlsLibAtom text followed by
		/// a dot and CWAxis or CWLabels. The bare word CWAxis also exists as CWAxisAtom, so the
		/// same last segment appears both with and without the prefix.
		/// </summary>
		public static StringAtom CWAxisTypeAtom = new StringAtom("CWUIControlsLib.CWAxis");
		public static StringAtom CWLabelsTypeAtom = new StringAtom("CWUIControlsLib.CWLabels");
		/// <summary>
		/// Three plot-list verbs with distinct texts. RemovePlotAt and the later RemoveAt and
		/// Remove are separate atoms, so their texts overlap only as substrings, never as equal
		/// values.
		/// </summary>
		public static StringAtom ClearPlotsAtom = new StringAtom("ClearPlots");
		public static StringAtom RemovePlotAtAtom = new StringAtom("RemovePlotAt");
		public static StringAtom AddPlotAtom = new StringAtom("AddPlot");
		/// <summary>
		/// Shape atoms come in adjacent pairs: first a dotted text beginning with Shape and a dot,
		/// then a run-together text beginning with Shape. In four pairs the trailing words match,
		/// such as Shape.LineWidth with ShapeLineWidth. In three they differ: YCoordinates is
		/// followed by YOffset, FillVisible by Visible, and Color by FillColor.
		/// </summary>
		public static StringAtom ShapeLineWidthPathAtom = new StringAtom("Shape.LineWidth");
		public static StringAtom ShapeLineWidthAtom = new StringAtom("ShapeLineWidth");
		public static StringAtom ShapeYCoordinatesAtom = new StringAtom("Shape.YCoordinates");
		public static StringAtom ShapeYOffsetAtom = new StringAtom("ShapeYOffset");
		public static StringAtom ShapeXCoordinatesAtom = new StringAtom("Shape.XCoordinates");
		public static StringAtom ShapeXOffsetAtom = new StringAtom("ShapeXOffset");
		public static StringAtom ShapeLineStylePathAtom = new StringAtom("Shape.LineStyle");
		public static StringAtom ShapeLineStyleAtom = new StringAtom("ShapeLineStyle");
		public static StringAtom ShapeLineColorPathAtom = new StringAtom("Shape.LineColor");
		public static StringAtom ShapeLineColorAtom = new StringAtom("ShapeLineColor");
		public static StringAtom ShapeFillVisiblePathAtom = new StringAtom("Shape.FillVisible");
		public static StringAtom ShapeVisibleAtom = new StringAtom("ShapeVisible");
		public static StringAtom ShapeColorPathAtom = new StringAtom("Shape.Color");
		public static StringAtom ShapeFillColorAtom = new StringAtom("ShapeFillColor");
		/// <summary>
		/// The bare word Shape and the prefixed type name are separate atoms. The type name is the
		/// CWUIControlsLibAtom text plus a dot and CWShape.
		/// </summary>
		public static StringAtom ShapeAtom = new StringAtom("Shape");
		public static StringAtom CWShapeAtom = new StringAtom("CWUIControlsLib.CWShape");
		/// <summary>
		/// Caption atoms mix dotted texts beginning with Caption and a dot with run-together ones
		/// such as CaptionFont, CaptionAngle and CaptionAlignment. The first pair differs in form:
		/// Caption.SetCoordinates is followed by SetCaptionPosition, which puts the verb first.
		/// StdFont sits between them as an unprefixed word.
		/// </summary>
		public static StringAtom CaptionSetCoordinatesAtom = new StringAtom("Caption.SetCoordinates");
		public static StringAtom SetCaptionPositionAtom = new StringAtom("SetCaptionPosition");
		public static StringAtom StdFontAtom = new StringAtom("StdFont");
		public static StringAtom CaptionFontPathAtom = new StringAtom("Caption.Font");
		public static StringAtom CaptionFontAtom = new StringAtom("CaptionFont");
		public static StringAtom CaptionColorPathAtom = new StringAtom("Caption.Color");
		public static StringAtom CaptionAnglePathAtom = new StringAtom("Caption.Angle");
		public static StringAtom CaptionAngleAtom = new StringAtom("CaptionAngle");
		public static StringAtom CaptionYCoordinateAtom = new StringAtom("Caption.YCoordinate");
		public static StringAtom AlignmentAtom = new StringAtom("Alignment");
		/// <summary>
		/// A full dotted enum type name among short caption words. Its last segment differs from
		/// the text of AlignmentAtom just above, and its namespace part is exactly the
		/// UINamespaceAtom text.
		/// </summary>
		public static StringAtom AnnotationCaptionAlignmentAtom = new StringAtom("NationalInstruments.UI.AnnotationCaptionAlignment");
		public static StringAtom CaptionXCoordinateAtom = new StringAtom("Caption.XCoordinate");
		public static StringAtom YOffsetAtom = new StringAtom("YOffset");
		public static StringAtom XOffsetAtom = new StringAtom("XOffset");
		public static StringAtom CaptionAlignmentPathAtom = new StringAtom("Caption.Alignment");
		public static StringAtom CaptionAlignmentAtom = new StringAtom("CaptionAlignment");
		public static StringAtom CaptionTextAtom = new StringAtom("Caption.Text");
		public static StringAtom CWCaptionAtom = new StringAtom("CWUIControlsLib.CWCaption");
		/// <summary>
		/// Arrow atoms follow the Shape pattern, with a dotted CWArrow text usually followed by a
		/// run-together Arrow text. CWArrow.TailStyle has no such follower, and CWArrowHeadStyles
		/// has no dot. That undotted text is exactly the part before the dot in ArrowHeadSolidAtom
		/// and ArrowHeadLineAtom further down.
		/// </summary>
		public static StringAtom CWArrowWidthAtom = new StringAtom("CWArrow.Width");
		public static StringAtom ArrowLineWidthAtom = new StringAtom("ArrowLineWidth");
		public static StringAtom CWArrowVisibleAtom = new StringAtom("CWArrow.Visible");
		public static StringAtom ArrowVisibleAtom = new StringAtom("ArrowVisible");
		public static StringAtom CWArrowTailStyleAtom = new StringAtom("CWArrow.TailStyle");
		public static StringAtom CWArrowLineStyleAtom = new StringAtom("CWArrow.LineStyle");
		public static StringAtom ArrowLineStyleAtom = new StringAtom("ArrowLineStyle");
		public static StringAtom CWArrowHeadStylesAtom = new StringAtom("CWArrowHeadStyles");
		public static StringAtom CWArrowHeadStyleAtom = new StringAtom("CWArrow.HeadStyle");
		public static StringAtom ArrowHeadStyleAtom = new StringAtom("ArrowHeadStyle");
		public static StringAtom CWArrowColorAtom = new StringAtom("CWArrow.Color");
		public static StringAtom ArrowColorAtom = new StringAtom("ArrowColor");
		public static StringAtom ArrowAtom = new StringAtom("Arrow");
		/// <summary>
		/// These are two prefixed type names, the CWUIControlsLibAtom text plus a dot and
		/// CWAnnotation or CWArrow, followed by the bare word CWAnnotation. The last two texts
		/// after the bare one are dotted type names, for a point annotation and an annotation
		/// collection.
		/// </summary>
		public static StringAtom CWAnnotationTypeAtom = new StringAtom("CWUIControlsLib.CWAnnotation");
		public static StringAtom CWArrowTypeAtom = new StringAtom("CWUIControlsLib.CWArrow");
		public static StringAtom CWAnnotationAtom = new StringAtom("CWAnnotation");
		public static StringAtom XYPointAnnotationAtom = new StringAtom("NationalInstruments.UI.XYPointAnnotation");
		public static StringAtom XYAnnotationCollectionAtom = new StringAtom("NationalInstruments.UI.XYAnnotationCollection");
		/// <summary>
		/// Tick atoms come as dotted CWTicks texts mixed with plain property words. For example,
		/// the dotted MajorGridColor text is followed by GridColor, and the dotted MinorTicks text
		/// by TickVisible. Major and minor variants are listed in alternating order, so each dotted
		/// text has a major or minor twin nearby.
		/// </summary>
		public static StringAtom CWTicksMinorUnitsIntervalAtom = new StringAtom("CWTicks.MinorUnitsInterval");
		public static StringAtom CWTicksMajorUnitsIntervalAtom = new StringAtom("CWTicks.MajorUnitsInterval");
		public static StringAtom AutoSpacingAtom = new StringAtom("AutoSpacing");
		public static StringAtom CWTicksAutoDivisionsAtom = new StringAtom("CWTicks.AutoDivisions");
		public static StringAtom AutoMinorDivisionFrequencyAtom = new StringAtom("AutoMinorDivisionFrequency");
		public static StringAtom CWTicksMinorDivisionsAtom = new StringAtom("CWTicks.MinorDivisions");
		public static StringAtom IntervalAtom = new StringAtom("Interval");
		public static StringAtom AutoMajorDivisionFrequencyAtom = new StringAtom("AutoMajorDivisionFrequency");
		public static StringAtom CWTicksMajorDivisionsAtom = new StringAtom("CWTicks.MajorDivisions");
		public static StringAtom CWTicksMinorGridColorAtom = new StringAtom("CWTicks.MinorGridColor");
		public static StringAtom GridColorAtom = new StringAtom("GridColor");
		public static StringAtom CWTicksMajorGridColorAtom = new StringAtom("CWTicks.MajorGridColor");
		public static StringAtom CWTicksMinorGridAtom = new StringAtom("CWTicks.MinorGrid");
		public static StringAtom GridVisibleAtom = new StringAtom("GridVisible");
		public static StringAtom CWTicksMajorGridAtom = new StringAtom("CWTicks.MajorGrid");
		public static StringAtom CWTicksMinorTickColorAtom = new StringAtom("CWTicks.MinorTickColor");
		/// <summary>
		/// The only text with an underscore and all capitals among the tick atoms. As with every
		/// atom, its exact case and underscore are part of the value.
		/// </summary>
		public static StringAtom OleColorAtom = new StringAtom("OLE_COLOR");
		public static StringAtom TickColorAtom = new StringAtom("TickColor");
		public static StringAtom CWTicksMajorTickColorAtom = new StringAtom("CWTicks.MajorTickColor");
		public static StringAtom MinorDivisionsAtom = new StringAtom("MinorDivisions");
		public static StringAtom CWTicksMinorTicksAtom = new StringAtom("CWTicks.MinorTicks");
		public static StringAtom TickVisibleAtom = new StringAtom("TickVisible");
		public static StringAtom MajorDivisionsAtom = new StringAtom("MajorDivisions");
		public static StringAtom CWTicksMajorTicksAtom = new StringAtom("CWTicks.MajorTicks");
		/// <summary>
		/// Axis-side words alternate with axis-position enum texts. YAxisPositionAtom holds the
		/// type name, and each of the next three texts is that name plus a dot and LeftRight, Right
		/// or Left. The X group below follows the same rule with TopBottom, Bottom and Top, and the
		/// type atom there also comes before its members.
		/// </summary>
		public static StringAtom CWTicksRightAtom = new StringAtom("CWTicks.Right");
		public static StringAtom YAxisPositionAtom = new StringAtom("NationalInstruments.UI.YAxisPosition");
		public static StringAtom YAxisPositionLeftRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.LeftRight");
		public static StringAtom YAxisPositionRightAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Right");
		public static StringAtom YAxisPositionLeftAtom = new StringAtom("NationalInstruments.UI.YAxisPosition.Left");
		public static StringAtom CWTicksLeftAtom = new StringAtom("CWTicks.Left");
		public static StringAtom CWTicksBelowAtom = new StringAtom("CWTicks.Below");
		public static StringAtom XAxisPositionAtom = new StringAtom("NationalInstruments.UI.XAxisPosition");
		public static StringAtom XAxisPositionTopBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.TopBottom");
		public static StringAtom XAxisPositionBottomAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Bottom");
		/// <summary>
		/// A plain word declared in the middle of the X axis group. Grouping in this file has no
		/// effect on behaviour, because initializers are independent.
		/// </summary>
		public static StringAtom ItemAtom = new StringAtom("Item");
		public static StringAtom XAxisPositionTopAtom = new StringAtom("NationalInstruments.UI.XAxisPosition.Top");
		public static StringAtom PositionAtom = new StringAtom("Position");
		public static StringAtom CWTicksAboveAtom = new StringAtom("CWTicks.Above");
		public static StringAtom CWTicksTypeAtom = new StringAtom("CWUIControlsLib.CWTicks");
		/// <summary>
		/// The first of several all-capital texts, along with DEFAULTPROPERTIES, TYPEMAPS,
		/// INHERITANCE and ACTIVEXTOINTRINSIC. They read as single words with no dots, unlike the
		/// member and type names around them.
		/// </summary>
		public static StringAtom ClassNotSupportedAtom = new StringAtom("CLASSNOTSUPPORTED");
		public static StringAtom AutoScaleNowAtom = new StringAtom("AutoScaleNow");
		public static StringAtom InvertedAtom = new StringAtom("Inverted");
		public static StringAtom MinimumAtom = new StringAtom("Minimum");
		/// <summary>
		/// RangeTypeAtom holds a dotted type name, while RangeAtom holds the bare word Range. Both
		/// exist side by side with MinimumAtom and MaximumAtom, so the bare word and the qualified
		/// name are never the same value.
		/// </summary>
		public static StringAtom RangeTypeAtom = new StringAtom("NationalInstruments.UI.Range");
		public static StringAtom MaximumAtom = new StringAtom("Maximum");
		public static StringAtom RangeAtom = new StringAtom("Range");
		public static StringAtom AxisAtom = new StringAtom("Axis");
		public static StringAtom CWSlideAtom = new StringAtom("CWUIControlsLib.CWSlide");
		/// <summary>
		/// The two axis mode texts share the AxisMode type prefix but have no type atom of their
		/// own in this file. ModeAtom holds only the bare word Mode.
		/// </summary>
		public static StringAtom AxisModeFixedAtom = new StringAtom("NationalInstruments.UI.AxisMode.Fixed");
		public static StringAtom AxisModeAutoScaleLooseAtom = new StringAtom("NationalInstruments.UI.AxisMode.AutoScaleLoose");
		public static StringAtom ModeAtom = new StringAtom("Mode");
		/// <summary>
		/// This text has a hyphen and ends in an exclamation mark, so unlike the names around it,
		/// it is not shaped like a .NET identifier or a dotted type path.
		/// </summary>
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		/// <summary>
		/// Both scale types start with a shared dotted prefix ending in ScaleType. ScaleTypeAtom,
		/// two lines down, holds only the bare word ScaleType, so it is not that prefix and does
		/// not match either member text.
		/// </summary>
		public static StringAtom ScaleTypeLinearAtom = new StringAtom("NationalInstruments.UI.ScaleType.Linear");
		public static StringAtom ScaleTypeLogarithmicAtom = new StringAtom("NationalInstruments.UI.ScaleType.Logarithmic");
		public static StringAtom ScaleTypeAtom = new StringAtom("ScaleType");
		public static StringAtom FormatStringNumericAtom = new StringAtom("NationalInstruments.UI.FormatStringMode.Numeric");
		public static StringAtom FormatStringAtom = new StringAtom("NationalInstruments.UI.FormatString");
		/// <summary>
		/// Two percent atoms. The first wraps the sign in single quotes, so its text is three
		/// characters long, while the second is the sign alone with a length of one.
		/// </summary>
		public static StringAtom QuotedPercentAtom = new StringAtom("'%'");
		public static StringAtom PercentAtom = new StringAtom("%");
		public static StringAtom MajorDivisionsLabelFormatAtom = new StringAtom("MajorDivisions.LabelFormat");
		public static StringAtom DefaultPropertiesAtom = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom XAxesAtom = new StringAtom("XAxes");
		/// <summary>
		/// The text starts with a lower-case letter, unlike the field name and the axis words
		/// around it. Its case is kept exactly as written.
		/// </summary>
		public static StringAtom FirstAxisAtom = new StringAtom("firstAxis");
		public static StringAtom AxesAtom = new StringAtom("Axes");
		public static StringAtom YAxisTypeAtom = new StringAtom("NationalInstruments.UI.YAxis");
		public static StringAtom AddAtom = new StringAtom("Add");
		public static StringAtom YAxisCollectionAtom = new StringAtom("NationalInstruments.UI.YAxisCollection");
		public static StringAtom YDataAtom = new StringAtom("YData");
		public static StringAtom GetYDataAtom = new StringAtom("GetYData");
		public static StringAtom YAxisAtom = new StringAtom("YAxis");
		public static StringAtom CWAxisAtom = new StringAtom("CWAxis");
		public static StringAtom XAxisAtom = new StringAtom("XAxis");
		public static StringAtom VisibleAtom = new StringAtom("Visible");
		public static StringAtom PointColorAtom = new StringAtom("PointColor");
		public static StringAtom LineWidthAtom = new StringAtom("LineWidth");
		public static StringAtom LineToBaseColorAtom = new StringAtom("LineToBaseColor");
		/// <summary>
		/// Two LineStep enum texts share the prefix, which ends in LineStep, and LineStepAtom holds
		/// only the bare word. The older CW line-step texts further down start with the text of
		/// CWLineStylesAtom plus a dot, not with this prefix.
		/// </summary>
		public static StringAtom LineStepXYStepAtom = new StringAtom("NationalInstruments.UI.LineStep.XYStep");
		public static StringAtom LineStepNoneAtom = new StringAtom("NationalInstruments.UI.LineStep.None");
		public static StringAtom LineStepAtom = new StringAtom("LineStep");
		public static StringAtom CWLineStylesAtom = new StringAtom("CWLineStyles");
		public static StringAtom LineStyleAtom = new StringAtom("LineStyle");
		public static StringAtom LineColorAtom = new StringAtom("LineColor");
		/// <summary>
		/// Two fill-base member texts share a prefix ending in XYPlotFillBase. Each is then
		/// followed by a plain property word: FillBase, BaseYValue, BasePlot.
		/// </summary>
		public static StringAtom FillBaseXValueAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.XValue");
		public static StringAtom FillBasePlotAtom = new StringAtom("NationalInstruments.UI.XYPlotFillBase.Plot");
		public static StringAtom FillBaseAtom = new StringAtom("FillBase");
		public static StringAtom BaseYValueAtom = new StringAtom("BaseYValue");
		public static StringAtom BasePlotAtom = new StringAtom("BasePlot");
		public static StringAtom XYPlotTypeAtom = new StringAtom("NationalInstruments.UI.XYPlot");
		/// <summary>
		/// Four plot verbs whose texts nest: PlotY is a prefix of PlotYAppend, and PlotXY is a
		/// prefix of PlotXYAppend. Any prefix match on the shorter texts would also hit the longer
		/// ones.
		/// </summary>
		public static StringAtom PlotYAtom = new StringAtom("PlotY");
		public static StringAtom PlotXYAtom = new StringAtom("PlotXY");
		public static StringAtom PlotYAppendAtom = new StringAtom("PlotYAppend");
		public static StringAtom PlotXYAppendAtom = new StringAtom("PlotXYAppend");
		/// <summary>
		/// This text is exactly the part before the dot in every graph track mode text near the end
		/// of the file, such as ZoomRectPropModeAtom. CWLineStylesAtom, CWCursorSnapModesAtom and
		/// CWPointStylesAtom play the same role for their groups.
		/// </summary>
		public static StringAtom CWGraphTrackModesAtom = new StringAtom("CWGraphTrackModes");
		public static StringAtom InteractionModeAtom = new StringAtom("InteractionMode");
		public static StringAtom StdPictureAtom = new StringAtom("StdPicture");
		public static StringAtom PlotAreaImageAtom = new StringAtom("PlotAreaImage");
		public static StringAtom PlotAreaColorAtom = new StringAtom("PlotAreaColor");
		public static StringAtom BackColorAtom = new StringAtom("BackColor");
		public static StringAtom ToImageAtom = new StringAtom("ToImage");
		public static StringAtom ClearDataAtom = new StringAtom("ClearData");
		public static StringAtom HistoryCapacityAtom = new StringAtom("HistoryCapacity");
		public static StringAtom CausesValidationAtom = new StringAtom("CausesValidation");
		public static StringAtom CaptionForeColorAtom = new StringAtom("CaptionForeColor");
		public static StringAtom CaptionAtom = new StringAtom("Caption");
		public static StringAtom CWPlotsAtom = new StringAtom("CWPlots");
		public static StringAtom PlotsAtom = new StringAtom("Plots");
		public static StringAtom CWAnnotationsAtom = new StringAtom("CWAnnotations");
		public static StringAtom AnnotationsAtom = new StringAtom("Annotations");
		public static StringAtom CWAxesAtom = new StringAtom("CWAxes");
		public static StringAtom YAxesAtom = new StringAtom("YAxes");
		public static StringAtom CWCursorsAtom = new StringAtom("CWCursors");
		/// <summary>
		/// Like CWDSPAtom, this holds a full dotted type name whose last segment is CWGraph.
		/// CWGraphAtom below holds a different text with the same last segment, built from the
		/// CWUIControlsLibAtom text plus a dot and CWGraph.
		/// </summary>
		public static StringAtom CWGraphTypeAtom = new StringAtom("UpgradeHelpers.CWUIControls.CWGraph");
		public static StringAtom EnabledAtom = new StringAtom("Enabled");
		public static StringAtom MoveCursorAtom = new StringAtom("MoveCursor");
		public static StringAtom YPositionAtom = new StringAtom("YPosition");
		public static StringAtom XPositionAtom = new StringAtom("XPosition");
		public static StringAtom TagAtom = new StringAtom("Tag");
		public static StringAtom CWCursorSnapModesAtom = new StringAtom("CWCursorSnapModes");
		public static StringAtom SnapModeAtom = new StringAtom("SnapMode");
		public static StringAtom CWPointStylesAtom = new StringAtom("CWPointStyles");
		public static StringAtom PointStyleAtom = new StringAtom("PointStyle");
		public static StringAtom CWPlotAtom = new StringAtom("CWPlot");
		public static StringAtom PlotAtom = new StringAtom("Plot");
		/// <summary>
		/// Nine integer atoms are built from long literals, and together the values 8 down to 2,
		/// plus ZeroAtom and OneAtom below, cover 0 through 8 once each. Each is a separate shared
		/// instance, so code that needs one of these numbers can reuse the field instead of
		/// building a new atom.
		/// </summary>
		public static IntegerAtom EightAtom = new IntegerAtom(8L);
		public static IntegerAtom SevenAtom = new IntegerAtom(7L);
		public static IntegerAtom SixAtom = new IntegerAtom(6L);
		public static IntegerAtom FiveAtom = new IntegerAtom(5L);
		public static IntegerAtom FourAtom = new IntegerAtom(4L);
		public static IntegerAtom ThreeAtom = new IntegerAtom(3L);
		public static IntegerAtom TwoAtom = new IntegerAtom(2L);
		public static StringAtom VerticalCrosshairModeAtom = new StringAtom("VerticalCrosshairMode");
		public static StringAtom HorizontalCrosshairModeAtom = new StringAtom("HorizontalCrosshairMode");
		/// <summary>
		/// ZeroAtom is declared apart from the descending run, between crosshair words. Field order
		/// has no effect here because the initializers are independent.
		/// </summary>
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
		public static StringAtom CrosshairStyleAtom = new StringAtom("CrosshairStyle");
		public static StringAtom ColorAtom = new StringAtom("Color");
		public static StringAtom CountAtom = new StringAtom("Count");
		public static StringAtom ClearAtom = new StringAtom("Clear");
		/// <summary>
		/// OneAtom completes the range 0 to 8. It sits among cursor collection words rather than
		/// next to TwoAtom.
		/// </summary>
		public static IntegerAtom OneAtom = new IntegerAtom(1L);
		public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
		public static StringAtom CWCursorAtom = new StringAtom("CWCursor");
		public static StringAtom CWUIControlsLibAtom = new StringAtom("CWUIControlsLib");
		public static StringAtom RemoveAtom = new StringAtom("Remove");
		public static StringAtom XYCursorAtom = new StringAtom("NationalInstruments.UI.XYCursor");
		public static StringAtom AddCursorAtom = new StringAtom("AddCursor");
		public static StringAtom CursorsAtom = new StringAtom("Cursors");
		public static StringAtom CWGraphAtom = new StringAtom("CWUIControlsLib.CWGraph");
		public static StringAtom XYCursorCollectionAtom = new StringAtom("NationalInstruments.UI.XYCursorCollection");
		/// <summary>
		/// Graph interaction texts mix two forms. Old track-mode texts are the
		/// CWGraphTrackModesAtom text plus a dot and a member name, and new mode texts are the
		/// GraphInteractionModesAtom text plus a dot and a member name. The new type atom is
		/// declared after all its members, and the old forms alternate with the new ones.
		/// </summary>
		public static StringAtom ZoomRectYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectYWithUndo");
		public static StringAtom ZoomYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomY");
		public static StringAtom ZoomRectXYWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectXYWithUndo");
		public static StringAtom ZoomAroundPointModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint");
		public static StringAtom ZoomXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.ZoomX");
		public static StringAtom ZoomRectPropWithUndoModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectPropWithUndo");
		public static StringAtom ZoomRectPropModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackZoomRectProp");
		public static StringAtom PlotAreaEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackPlotAreaEvents");
		public static StringAtom PanYModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanY");
		public static StringAtom PanXModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.PanX");
		public static StringAtom DragCursorModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragCursor");
		public static StringAtom DragAnnotationCaptionModeAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption");
		public static StringAtom AllEventsModeAtom = new StringAtom("CWGraphTrackModes.cwGTrackAllEvents");
		public static StringAtom GraphInteractionModesAtom = new StringAtom("NationalInstruments.UI.GraphInteractionModes");
		/// <summary>
		/// Three old line-step texts start with the CWLineStylesAtom text and a dot. Six line-style
		/// member texts follow, each being the LineStyleTypeAtom text plus a dot and a member name.
		/// The type atom again comes last.
		/// </summary>
		public static StringAtom LineStepYXAtom = new StringAtom("CWLineStyles.cwLineStepYX");
		public static StringAtom LineStepXYAtom = new StringAtom("CWLineStyles.cwLineStepXY");
		public static StringAtom LineStepCenteredAtom = new StringAtom("CWLineStyles.cwLineStepCentered");
		public static StringAtom LineStyleSolidAtom = new StringAtom("NationalInstruments.UI.LineStyle.Solid");
		public static StringAtom LineStyleNoneAtom = new StringAtom("NationalInstruments.UI.LineStyle.None");
		public static StringAtom LineStyleDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dot");
		public static StringAtom LineStyleDashDotDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDotDot");
		public static StringAtom LineStyleDashDotAtom = new StringAtom("NationalInstruments.UI.LineStyle.DashDot");
		public static StringAtom LineStyleDashAtom = new StringAtom("NationalInstruments.UI.LineStyle.Dash");
		public static StringAtom LineStyleTypeAtom = new StringAtom("NationalInstruments.UI.LineStyle");
		/// <summary>
		/// Arrow style member texts are the ArrowStyleTypeAtom text plus a dot and a member name.
		/// The old head-style texts between them are the CWArrowHeadStylesAtom text plus a dot and
		/// a member name.
		/// </summary>
		public static StringAtom ArrowStyleSolidStealthAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidStealth");
		public static StringAtom ArrowHeadSolidAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadSolid");
		public static StringAtom ArrowStyleSolidRoundAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidRound");
		public static StringAtom ArrowStyleNoneAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.None");
		public static StringAtom ArrowHeadLineAtom = new StringAtom("CWArrowHeadStyles.cwArrowHeadLine");
		public static StringAtom ArrowStyleSolidDiamondAtom = new StringAtom("NationalInstruments.UI.ArrowStyle.SolidDiamond");
		public static StringAtom ArrowStyleTypeAtom = new StringAtom("NationalInstruments.UI.ArrowStyle");
		/// <summary>
		/// Six crosshair texts start with cw and carry no type prefix or dot, unlike the old texts
		/// in the other groups. The three new member texts that follow are the
		/// CursorCrosshairModeAtom text plus a dot and None, FullLength or Custom.
		/// </summary>
		public static StringAtom CrosshairMinorXMajorYAtom = new StringAtom("cwCrosshairMinorXMajorY");
		public static StringAtom CrosshairMajorYAtom = new StringAtom("cwCrosshairMajorY");
		public static StringAtom CrosshairMajorXMinorYAtom = new StringAtom("cwCrosshairMajorXMinorY");
		public static StringAtom CrosshairMinorYAtom = new StringAtom("cwCrosshairMinorY");
		public static StringAtom CrosshairMajorXAtom = new StringAtom("cwCrosshairMajorX");
		public static StringAtom CrosshairMinorXAtom = new StringAtom("cwCrosshairMinorX");
		public static StringAtom CrosshairNoneAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.None");
		public static StringAtom CrosshairFullLengthAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.FullLength");
		public static StringAtom CrosshairCustomAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode.Custom");
		public static StringAtom CursorCrosshairModeAtom = new StringAtom("NationalInstruments.UI.CursorCrosshairMode");
		/// <summary>
		/// Snap mode texts alternate forms. New ones are the CursorSnapModeAtom text plus a dot and
		/// a member name, and old ones are the CWCursorSnapModesAtom text plus a dot and a member
		/// name.
		/// </summary>
		public static StringAtom SnapToPlotAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.ToPlot");
		public static StringAtom SnapNearestYForFixedXAtom = new StringAtom("CWCursorSnapModes.cwCSnapNearestYForFixedX");
		public static StringAtom SnapNearestPointAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.NearestPoint");
		public static StringAtom SnapFixedAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Fixed");
		public static StringAtom SnapFloatingAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode.Floating");
		public static StringAtom SnapAnchoredToPointAtom = new StringAtom("CWCursorSnapModes.cwCSnapAnchoredToPoint");
		public static StringAtom CursorSnapModeAtom = new StringAtom("NationalInstruments.UI.CursorSnapMode");
		/// <summary>
		/// Point style texts come in two forms, listed in alphabetical order of their member names
		/// rather than by form. New ones are the PointStyleTypeAtom text plus a dot and a member
		/// name, and old ones are the CWPointStylesAtom text plus a dot and a member name.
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
		/// Five alignment texts share the CWAlignments prefix: TopRight, TopLeft, TopCenter,
		/// BottomRight and BottomCenter. Like the crosshair words, this prefix has no atom of its
		/// own in the file.
		/// </summary>
		public static StringAtom AlignTopRightAtom = new StringAtom("CWAlignments.cwuiTopRight");
		public static StringAtom AlignTopLeftAtom = new StringAtom("CWAlignments.cwuiTopLeft");
		public static StringAtom AlignTopCenterAtom = new StringAtom("CWAlignments.cwuiTopCenter");
		public static StringAtom AlignBottomRightAtom = new StringAtom("CWAlignments.cwuiBottomRight");
		public static StringAtom AlignBottomCenterAtom = new StringAtom("CWAlignments.cwuiBottomCenter");
		/// <summary>
		/// Horizontal alignment members are the HorizontalAlignmentAtom text plus a dot and Left,
		/// Right or Center. The type atom is declared after its three members.
		/// </summary>
		public static StringAtom HorizontalAlignmentLeftAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static StringAtom HorizontalAlignmentRightAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom HorizontalAlignmentCenterAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom HorizontalAlignmentAtom = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		/// <summary>
		/// Two CWPositions texts, for bottom and top, with no atom for the CWPositions prefix
		/// itself.
		/// </summary>
		public static StringAtom PositionBottomAtom = new StringAtom("CWPositions.cwuiBottom");
		public static StringAtom PositionTopAtom = new StringAtom("CWPositions.cwuiTop");
		/// <summary>
		/// LeftRightAlignment members follow the same rule, being the LeftRightAlignmentAtom text
		/// plus a dot and Right or Left, with the type atom last.
		/// </summary>
		public static StringAtom LeftRightAlignmentRightAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Right");
		public static StringAtom LeftRightAlignmentLeftAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment.Left");
		public static StringAtom LeftRightAlignmentAtom = new StringAtom("System.Windows.Forms.LeftRightAlignment");
		/// <summary>
		/// Border style members are the BorderStyleTypeAtom text plus a dot and None, FixedSingle
		/// or Fixed3D. Their type atom is declared five lines further down, with three unrelated
		/// atoms in between.
		/// </summary>
		public static StringAtom BorderStyleNoneAtom = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixedSingleAtom = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleFixed3DAtom = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The only text here that begins with an underscore, and it uses underscores between
		/// words. Its exact spelling and case make up the value.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		public static StringAtom BorderStyleTypeAtom = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The last initializer. Appending new atoms after it leaves every existing field and its
		/// initializer unchanged.
		/// </summary>
		public static StringAtom EmptyStringAtom = new StringAtom("");
	}
}
