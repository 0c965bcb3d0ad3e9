/*
 * Holds a fixed table of s-expression atoms that name source and target types and members for an
 * upgrade mapping. The names cover dotted type names under System.Drawing, System.Windows.Forms
 * and a grid library's enums, plus type keywords and a few setting names. Every member is a public
 * static field. The StringAtom and IntegerAtom fields are built by their initializers in
 * declaration order, as part of static initialization before the first static field access. The
 * Compound fields have no initializer and stay null until some code assigns them. For most enum
 * types, the type name is followed by three compounds and each member name by one; the class has
 * no methods and only shares these values.
 */
using System;using System.Collections;using System.Collections.Generic;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime;namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_DmfbsXifsfTfuujoht_drarovel {
  /// <summary>
  /// The Serializable attribute concerns instances, and standard serializers write instance fields
  /// only. Every field here is static, so a serialized instance carries none of the atoms or
  /// compounds below.
  /// </summary>
  [Serializable]
  public class xxxxx
{

    /// <summary>
    /// None of these fields is readonly. Any code can replace a field's reference, and because the
    /// field is static, the new value is what every later reader of the class sees.
    /// </summary>
    public static StringAtom EmptyString = new StringAtom(@"");
    /// <summary>
    /// Plain upper-case words such as this one, INHERITANCE and TYPEMAPS sit among the dotted type
    /// names. They hold no namespace and no dot, so by content they never equal any of the dotted
    /// texts.
    /// </summary>
    public static StringAtom ACTIVEXTOINTRINSIC = new StringAtom(@"ACTIVEXTOINTRINSIC");
    /// <summary>
    /// Each dotted text holds the full namespace and type name, and member atoms add the member
    /// after a final dot. The members below extend this text with .Both, .BothUniform, .Columns,
    /// .None and .Rows, so cutting the last dotted segment from a member text gives back this type
    /// text.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_AllowResizingEnum = new StringAtom(@"C1.Win.C1FlexGrid.AllowResizingEnum");
    /// <summary>
    /// Compound fields carry no initializer, so by C# rules each one starts as null. Reading a
    /// member of one before it is assigned throws NullReferenceException.
    /// </summary>
    public static Compound compound43;
    /// <summary>
    /// Field names elsewhere are the atom text with each dot replaced by an underscore. Single
    /// words like this one keep the text unchanged as the name.
    /// </summary>
    public static StringAtom INHERITANCE = new StringAtom(@"INHERITANCE");
    /// <summary>
    /// This text itself begins with an underscore, and the field name keeps it exactly rather than
    /// adding or dropping one.
    /// </summary>
    public static StringAtom _VbControlExtender_Intrinsic = new StringAtom(@"_VbControlExtender_Intrinsic");
    /// <summary>
    /// compound47 and compound50 each follow one of the plain words above. That differs from the
    /// run of three compounds that follows most enum type names further down.
    /// </summary>
    public static Compound compound47;
    public static StringAtom TYPEMAPS = new StringAtom(@"TYPEMAPS");
    public static Compound compound50;
    /// <summary>
    /// Member atoms of one enum are declared together after its type name, and each is followed by
    /// its own compound. The compound numbers therefore rise with member order: 56, 61, 66, 71 and
    /// 76 belong to Both, BothUniform, Columns, None and Rows.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_AllowResizingEnum_Both = new StringAtom(@"C1.Win.C1FlexGrid.AllowResizingEnum.Both");
    public static Compound compound56;
    public static StringAtom C1_Win_C1FlexGrid_AllowResizingEnum_BothUniform = new StringAtom(@"C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
    public static Compound compound61;
    public static StringAtom C1_Win_C1FlexGrid_AllowResizingEnum_Columns = new StringAtom(@"C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
    public static Compound compound66;
    public static StringAtom C1_Win_C1FlexGrid_AllowResizingEnum_None = new StringAtom(@"C1.Win.C1FlexGrid.AllowResizingEnum.None");
    public static Compound compound71;
    public static StringAtom C1_Win_C1FlexGrid_AllowResizingEnum_Rows = new StringAtom(@"C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
    public static Compound compound76;
    public static StringAtom C1_Win_C1FlexGrid_AutoSearchEnum = new StringAtom(@"C1.Win.C1FlexGrid.AutoSearchEnum");
    /// <summary>
    /// From here the layout is regular for most enums. The type name comes first, then three
    /// compounds numbered two apart (115, 117, 119), then one compound per member (125, 130, 135).
    /// </summary>
    public static Compound compound115;
    public static Compound compound117;
    public static Compound compound119;
    public static StringAtom C1_Win_C1FlexGrid_AutoSearchEnum_FromCursor = new StringAtom(@"C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
    public static Compound compound125;
    public static StringAtom C1_Win_C1FlexGrid_AutoSearchEnum_FromTop = new StringAtom(@"C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
    public static Compound compound130;
    public static StringAtom C1_Win_C1FlexGrid_AutoSearchEnum_None = new StringAtom(@"C1.Win.C1FlexGrid.AutoSearchEnum.None");
    public static Compound compound135;
    /// <summary>
    /// The border-style enum lives one namespace deeper than the other grid enums, under
    /// Util.BaseControls, and its texts carry that full path. Only Fixed3D and None appear here;
    /// FixedSingle, Light3D and XpThemes come much later, after compound1326.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_Util_BaseControls_BorderStyleEnum = new StringAtom(@"C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
    public static Compound compound174;
    public static Compound compound176;
    public static Compound compound178;
    public static StringAtom C1_Win_C1FlexGrid_Util_BaseControls_BorderStyleEnum_Fixed3D = new StringAtom(@"C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
    public static Compound compound184;
    public static StringAtom C1_Win_C1FlexGrid_Util_BaseControls_BorderStyleEnum_None = new StringAtom(@"C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
    public static Compound compound189;
    /// <summary>
    /// StringTrimming is a platform enum from System.Drawing, yet its atoms use the same layout as
    /// the library enums around it. Only three of its members are named: EllipsisCharacter,
    /// EllipsisPath and None.
    /// </summary>
    public static StringAtom System_Drawing_StringTrimming = new StringAtom(@"System.Drawing.StringTrimming");
    public static Compound compound228;
    public static Compound compound230;
    public static Compound compound232;
    public static StringAtom System_Drawing_StringTrimming_EllipsisCharacter = new StringAtom(@"System.Drawing.StringTrimming.EllipsisCharacter");
    public static Compound compound238;
    public static StringAtom System_Drawing_StringTrimming_EllipsisPath = new StringAtom(@"System.Drawing.StringTrimming.EllipsisPath");
    public static Compound compound243;
    public static StringAtom System_Drawing_StringTrimming_None = new StringAtom(@"System.Drawing.StringTrimming.None");
    public static Compound compound248;
    /// <summary>
    /// Six members follow, each with its compound: Heavy 297, Inset 302, Light 307, None 312,
    /// Raised 317 and Solid 322.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_FocusRectEnum = new StringAtom(@"C1.Win.C1FlexGrid.FocusRectEnum");
    public static Compound compound287;
    public static Compound compound289;
    public static Compound compound291;
    public static StringAtom C1_Win_C1FlexGrid_FocusRectEnum_Heavy = new StringAtom(@"C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
    public static Compound compound297;
    public static StringAtom C1_Win_C1FlexGrid_FocusRectEnum_Inset = new StringAtom(@"C1.Win.C1FlexGrid.FocusRectEnum.Inset");
    public static Compound compound302;
    public static StringAtom C1_Win_C1FlexGrid_FocusRectEnum_Light = new StringAtom(@"C1.Win.C1FlexGrid.FocusRectEnum.Light");
    public static Compound compound307;
    public static StringAtom C1_Win_C1FlexGrid_FocusRectEnum_None = new StringAtom(@"C1.Win.C1FlexGrid.FocusRectEnum.None");
    public static Compound compound312;
    public static StringAtom C1_Win_C1FlexGrid_FocusRectEnum_Raised = new StringAtom(@"C1.Win.C1FlexGrid.FocusRectEnum.Raised");
    public static Compound compound317;
    public static StringAtom C1_Win_C1FlexGrid_FocusRectEnum_Solid = new StringAtom(@"C1.Win.C1FlexGrid.FocusRectEnum.Solid");
    public static Compound compound322;
    /// <summary>
    /// Three members follow: Always, Never and WithFocus. Their texts share the prefix of this type
    /// name plus a dot.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_HighLightEnum = new StringAtom(@"C1.Win.C1FlexGrid.HighLightEnum");
    public static Compound compound361;
    public static Compound compound363;
    public static Compound compound365;
    public static StringAtom C1_Win_C1FlexGrid_HighLightEnum_Always = new StringAtom(@"C1.Win.C1FlexGrid.HighLightEnum.Always");
    public static Compound compound371;
    public static StringAtom C1_Win_C1FlexGrid_HighLightEnum_Never = new StringAtom(@"C1.Win.C1FlexGrid.HighLightEnum.Never");
    public static Compound compound376;
    public static StringAtom C1_Win_C1FlexGrid_HighLightEnum_WithFocus = new StringAtom(@"C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
    public static Compound compound381;
    /// <summary>
    /// Seven members follow. The compound numbers step by five except between None (440) and
    /// RestrictAll (448). Those numbers are only part of field names, and nothing in this class
    /// reads an order from them.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_AllowMergingEnum = new StringAtom(@"C1.Win.C1FlexGrid.AllowMergingEnum");
    public static Compound compound420;
    public static Compound compound422;
    public static Compound compound424;
    public static StringAtom C1_Win_C1FlexGrid_AllowMergingEnum_FixedOnly = new StringAtom(@"C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
    public static Compound compound430;
    public static StringAtom C1_Win_C1FlexGrid_AllowMergingEnum_Free = new StringAtom(@"C1.Win.C1FlexGrid.AllowMergingEnum.Free");
    public static Compound compound435;
    public static StringAtom C1_Win_C1FlexGrid_AllowMergingEnum_None = new StringAtom(@"C1.Win.C1FlexGrid.AllowMergingEnum.None");
    public static Compound compound440;
    public static StringAtom C1_Win_C1FlexGrid_AllowMergingEnum_RestrictAll = new StringAtom(@"C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
    public static Compound compound448;
    public static StringAtom C1_Win_C1FlexGrid_AllowMergingEnum_RestrictCols = new StringAtom(@"C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
    public static Compound compound453;
    public static StringAtom C1_Win_C1FlexGrid_AllowMergingEnum_RestrictRows = new StringAtom(@"C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
    public static Compound compound458;
    public static StringAtom C1_Win_C1FlexGrid_AllowMergingEnum_Spill = new StringAtom(@"C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
    public static Compound compound463;
    /// <summary>
    /// The ScrollBars texts sit under System.Windows.Forms, and four members are listed: Both,
    /// Horizontal, None and Vertical.
    /// </summary>
    public static StringAtom System_Windows_Forms_ScrollBars = new StringAtom(@"System.Windows.Forms.ScrollBars");
    public static Compound compound502;
    public static Compound compound504;
    public static Compound compound506;
    public static StringAtom System_Windows_Forms_ScrollBars_Both = new StringAtom(@"System.Windows.Forms.ScrollBars.Both");
    public static Compound compound512;
    public static StringAtom System_Windows_Forms_ScrollBars_Horizontal = new StringAtom(@"System.Windows.Forms.ScrollBars.Horizontal");
    public static Compound compound517;
    public static StringAtom System_Windows_Forms_ScrollBars_None = new StringAtom(@"System.Windows.Forms.ScrollBars.None");
    public static Compound compound522;
    public static StringAtom System_Windows_Forms_ScrollBars_Vertical = new StringAtom(@"System.Windows.Forms.ScrollBars.Vertical");
    public static Compound compound527;
    /// <summary>
    /// The members are declared as Column, Row, Default, ListBox, which is not alphabetical. Code
    /// that looks one up should go by field or by text, not by position in the declarations.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_SelectionModeEnum = new StringAtom(@"C1.Win.C1FlexGrid.SelectionModeEnum");
    public static Compound compound566;
    public static Compound compound568;
    public static Compound compound570;
    public static StringAtom C1_Win_C1FlexGrid_SelectionModeEnum_Column = new StringAtom(@"C1.Win.C1FlexGrid.SelectionModeEnum.Column");
    public static Compound compound576;
    public static StringAtom C1_Win_C1FlexGrid_SelectionModeEnum_Row = new StringAtom(@"C1.Win.C1FlexGrid.SelectionModeEnum.Row");
    public static Compound compound581;
    public static StringAtom C1_Win_C1FlexGrid_SelectionModeEnum_Default = new StringAtom(@"C1.Win.C1FlexGrid.SelectionModeEnum.Default");
    public static Compound compound586;
    public static StringAtom C1_Win_C1FlexGrid_SelectionModeEnum_ListBox = new StringAtom(@"C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
    public static Compound compound591;
    /// <summary>
    /// Three members follow: Always, WhenEditing and WithFocus, each with one compound.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_ShowButtonsEnum = new StringAtom(@"C1.Win.C1FlexGrid.ShowButtonsEnum");
    public static Compound compound630;
    public static Compound compound632;
    public static Compound compound634;
    public static StringAtom C1_Win_C1FlexGrid_ShowButtonsEnum_Always = new StringAtom(@"C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
    public static Compound compound640;
    public static StringAtom C1_Win_C1FlexGrid_ShowButtonsEnum_WhenEditing = new StringAtom(@"C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
    public static Compound compound645;
    public static StringAtom C1_Win_C1FlexGrid_ShowButtonsEnum_WithFocus = new StringAtom(@"C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
    public static Compound compound650;
    /// <summary>
    /// Only two members are named, AboveData and BelowData, each followed by its own compound.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_SubtotalPositionEnum = new StringAtom(@"C1.Win.C1FlexGrid.SubtotalPositionEnum");
    public static Compound compound689;
    public static Compound compound691;
    public static Compound compound693;
    public static StringAtom C1_Win_C1FlexGrid_SubtotalPositionEnum_AboveData = new StringAtom(@"C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
    public static Compound compound699;
    public static StringAtom C1_Win_C1FlexGrid_SubtotalPositionEnum_BelowData = new StringAtom(@"C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
    public static Compound compound704;
    /// <summary>
    /// Two members are named, MoveAcross and None. The three compounds after the type name follow
    /// the usual 743, 745, 747 spacing.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_KeyActionEnum = new StringAtom(@"C1.Win.C1FlexGrid.KeyActionEnum");
    public static Compound compound743;
    public static Compound compound745;
    public static Compound compound747;
    public static StringAtom C1_Win_C1FlexGrid_KeyActionEnum_MoveAcross = new StringAtom(@"C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
    public static Compound compound753;
    public static StringAtom C1_Win_C1FlexGrid_KeyActionEnum_None = new StringAtom(@"C1.Win.C1FlexGrid.KeyActionEnum.None");
    public static Compound compound758;
    /// <summary>
    /// Flat, Inset and Raised follow. After Raised the compound number jumps from 812 to 820.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_TextEffectEnum = new StringAtom(@"C1.Win.C1FlexGrid.TextEffectEnum");
    public static Compound compound797;
    public static Compound compound799;
    public static Compound compound801;
    public static StringAtom C1_Win_C1FlexGrid_TextEffectEnum_Flat = new StringAtom(@"C1.Win.C1FlexGrid.TextEffectEnum.Flat");
    public static Compound compound807;
    public static StringAtom C1_Win_C1FlexGrid_TextEffectEnum_Inset = new StringAtom(@"C1.Win.C1FlexGrid.TextEffectEnum.Inset");
    public static Compound compound812;
    public static StringAtom C1_Win_C1FlexGrid_TextEffectEnum_Raised = new StringAtom(@"C1.Win.C1FlexGrid.TextEffectEnum.Raised");
    public static Compound compound820;
    /// <summary>
    /// Five compounds stand in a row with no StringAtom between them. Nothing in this class ties
    /// them to a name, so their content comes wholly from whatever assigns them.
    /// </summary>
    public static Compound compound861;
    public static Compound compound863;
    public static Compound compound865;
    public static Compound compound870;
    public static Compound compound874;
    /// <summary>
    /// Four members follow, in the order None, Columns, Rows, Both, with compounds 923 to 938
    /// stepping by five.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_AllowFreezingEnum = new StringAtom(@"C1.Win.C1FlexGrid.AllowFreezingEnum");
    public static Compound compound913;
    public static Compound compound915;
    public static Compound compound917;
    public static StringAtom C1_Win_C1FlexGrid_AllowFreezingEnum_None = new StringAtom(@"C1.Win.C1FlexGrid.AllowFreezingEnum.None");
    public static Compound compound923;
    public static StringAtom C1_Win_C1FlexGrid_AllowFreezingEnum_Columns = new StringAtom(@"C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
    public static Compound compound928;
    public static StringAtom C1_Win_C1FlexGrid_AllowFreezingEnum_Rows = new StringAtom(@"C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
    public static Compound compound933;
    public static StringAtom C1_Win_C1FlexGrid_AllowFreezingEnum_Both = new StringAtom(@"C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
    public static Compound compound938;
    /// <summary>
    /// Eleven members follow. Nine are horizontal-then-vertical placement pairs, LeftTop through
    /// RightBottom, and the other two are Stretch and Tile.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum");
    public static Compound compound977;
    public static Compound compound979;
    public static Compound compound981;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_LeftTop = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
    public static Compound compound987;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_LeftCenter = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
    public static Compound compound992;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_LeftBottom = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
    public static Compound compound997;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_CenterTop = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
    public static Compound compound1002;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_CenterCenter = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
    public static Compound compound1007;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_CenterBottom = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
    public static Compound compound1012;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_RightTop = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
    public static Compound compound1017;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_RightCenter = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
    public static Compound compound1022;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_RightBottom = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
    public static Compound compound1027;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_Stretch = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
    public static Compound compound1032;
    public static StringAtom C1_Win_C1FlexGrid_ImageAlignEnum_Tile = new StringAtom(@"C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
    public static Compound compound1037;
    /// <summary>
    /// Ten members follow, in a different order from the image-alignment block above. GeneralCenter
    /// appears here and not there. The two sets differ in the enum segment, so
    /// TextAlignEnum.LeftTop never equals ImageAlignEnum.LeftTop as text.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum");
    public static Compound compound1076;
    public static Compound compound1078;
    public static Compound compound1080;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_LeftTop = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
    public static Compound compound1086;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_CenterTop = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
    public static Compound compound1091;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_RightTop = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
    public static Compound compound1096;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_RightCenter = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
    public static Compound compound1101;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_CenterCenter = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
    public static Compound compound1106;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_LeftCenter = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
    public static Compound compound1111;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_CenterBottom = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
    public static Compound compound1116;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_GeneralCenter = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
    public static Compound compound1121;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_LeftBottom = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
    public static Compound compound1126;
    public static StringAtom C1_Win_C1FlexGrid_TextAlignEnum_RightBottom = new StringAtom(@"C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
    public static Compound compound1131;
    /// <summary>
    /// Six members follow. Three of them (TSChecked, TSGrayed, TSUnchecked) share a TS prefix after
    /// the enum name; the others are Unchecked, Checked and None.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_CheckEnum = new StringAtom(@"C1.Win.C1FlexGrid.CheckEnum");
    public static Compound compound1170;
    public static Compound compound1172;
    public static Compound compound1174;
    public static StringAtom C1_Win_C1FlexGrid_CheckEnum_Unchecked = new StringAtom(@"C1.Win.C1FlexGrid.CheckEnum.Unchecked");
    public static Compound compound1180;
    public static StringAtom C1_Win_C1FlexGrid_CheckEnum_Checked = new StringAtom(@"C1.Win.C1FlexGrid.CheckEnum.Checked");
    public static Compound compound1185;
    public static StringAtom C1_Win_C1FlexGrid_CheckEnum_None = new StringAtom(@"C1.Win.C1FlexGrid.CheckEnum.None");
    public static Compound compound1190;
    public static StringAtom C1_Win_C1FlexGrid_CheckEnum_TSChecked = new StringAtom(@"C1.Win.C1FlexGrid.CheckEnum.TSChecked");
    public static Compound compound1195;
    public static StringAtom C1_Win_C1FlexGrid_CheckEnum_TSGrayed = new StringAtom(@"C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
    public static Compound compound1200;
    public static StringAtom C1_Win_C1FlexGrid_CheckEnum_TSUnchecked = new StringAtom(@"C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
    public static Compound compound1205;
    /// <summary>
    /// Six flag names follow: SimpleLeaf, Complete, CompleteLeaf, None, Simple and Symbols, each
    /// with one compound.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_TreeStyleFlags = new StringAtom(@"C1.Win.C1FlexGrid.TreeStyleFlags");
    public static Compound compound1244;
    public static Compound compound1246;
    public static Compound compound1248;
    public static StringAtom C1_Win_C1FlexGrid_TreeStyleFlags_SimpleLeaf = new StringAtom(@"C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
    public static Compound compound1254;
    public static StringAtom C1_Win_C1FlexGrid_TreeStyleFlags_Complete = new StringAtom(@"C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
    public static Compound compound1259;
    public static StringAtom C1_Win_C1FlexGrid_TreeStyleFlags_CompleteLeaf = new StringAtom(@"C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
    public static Compound compound1264;
    public static StringAtom C1_Win_C1FlexGrid_TreeStyleFlags_None = new StringAtom(@"C1.Win.C1FlexGrid.TreeStyleFlags.None");
    public static Compound compound1269;
    public static StringAtom C1_Win_C1FlexGrid_TreeStyleFlags_Simple = new StringAtom(@"C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
    public static Compound compound1274;
    public static StringAtom C1_Win_C1FlexGrid_TreeStyleFlags_Symbols = new StringAtom(@"C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
    public static Compound compound1279;
    /// <summary>
    /// This is an undotted name inside the tree-style block. Like the other plain words it has no
    /// namespace. compound1286 follows it, then two more compounds, 1324 and 1326, before the
    /// remaining border-style members.
    /// </summary>
    public static StringAtom flexOutlineBarSymbolsLeaf = new StringAtom(@"flexOutlineBarSymbolsLeaf");
    public static Compound compound1286;
    public static Compound compound1324;
    public static Compound compound1326;
    /// <summary>
    /// These continue the Util.BaseControls.BorderStyleEnum texts begun with Fixed3D and None. They
    /// keep the same full prefix, so all five share one type segment.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_Util_BaseControls_BorderStyleEnum_FixedSingle = new StringAtom(@"C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
    public static Compound compound1332;
    public static StringAtom C1_Win_C1FlexGrid_Util_BaseControls_BorderStyleEnum_Light3D = new StringAtom(@"C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D");
    public static Compound compound1337;
    /// <summary>
    /// compound1341 stands between Light3D's compound and the XpThemes atom, so Light3D is followed
    /// by two compounds rather than one.
    /// </summary>
    public static Compound compound1341;
    public static StringAtom C1_Win_C1FlexGrid_Util_BaseControls_BorderStyleEnum_XpThemes = new StringAtom(@"C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes");
    public static Compound compound1346;
    /// <summary>
    /// This starts a block on type handling: the System.Type name with two compounds, the GetType
    /// and typeof words, and the type names after them.
    /// </summary>
    public static StringAtom System_Type = new StringAtom(@"System.Type");
    public static Compound compound1385;
    public static Compound compound1387;
    /// <summary>
    /// A static field named GetType hides the inherited object.GetType method for member lookup
    /// within this class. Code inside the class that means the method needs this.GetType() or a
    /// qualified call.
    /// </summary>
    public static StringAtom GetType = new StringAtom(@"GetType");
    public static Compound compound1394;
    /// <summary>
    /// typeof, int, short, string and object are C# keywords. Those fields take a trailing
    /// underscore so they can be identifiers, while their atom texts stay the bare words.
    /// </summary>
    public static StringAtom typeof_ = new StringAtom(@"typeof");
    public static Compound compound1396;
    /// <summary>
    /// Inside this class the simple names Boolean, Decimal, DateTime, Double and Single now resolve
    /// to these StringAtom fields. Code added here that means the System types must qualify them,
    /// as in System.Decimal.
    /// </summary>
    public static StringAtom Boolean = new StringAtom(@"Boolean");
    public static Compound compound1399;
    public static StringAtom Decimal = new StringAtom(@"Decimal");
    public static Compound compound1404;
    public static StringAtom DateTime = new StringAtom(@"DateTime");
    public static Compound compound1409;
    public static StringAtom Double = new StringAtom(@"Double");
    public static Compound compound1417;
    /// <summary>
    /// Integer is not a C# keyword, so unlike int it needs no trailing underscore. Both Integer and
    /// int appear as separate texts, each with its own compound.
    /// </summary>
    public static StringAtom Integer = new StringAtom(@"Integer");
    public static Compound compound1422;
    public static StringAtom int_ = new StringAtom(@"int");
    public static Compound compound1424;
    public static StringAtom short_ = new StringAtom(@"short");
    public static Compound compound1432;
    public static StringAtom Single = new StringAtom(@"Single");
    public static Compound compound1437;
    public static StringAtom string_ = new StringAtom(@"string");
    public static Compound compound1442;
    public static StringAtom object_ = new StringAtom(@"object");
    public static Compound compound1453;
    /// <summary>
    /// The IComparer name and its two compounds open the MergeCompareSettings block that follows.
    /// </summary>
    public static StringAtom System_Collections_IComparer = new StringAtom(@"System.Collections.IComparer");
    public static Compound compound1507;
    public static Compound compound1509;
    /// <summary>
    /// This integer pairs with the flexMCExact name below, and flexMCNoCase is paired with 1. A
    /// lookup by number therefore picks 0 for flexMCExact and 1 for flexMCNoCase.
    /// </summary>
    public static IntegerAtom flexMCExact__GeneratedValue = new IntegerAtom(0);
    public static StringAtom flexMCExact = new StringAtom(@"flexMCExact");
    /// <summary>
    /// This setting-group name is not dotted, so it never matches the dotted type texts. The member
    /// names flexMCExact, flexMCNoCase and flexMCTrimNoCase appear as separate undotted atoms.
    /// </summary>
    public static StringAtom MergeCompareSettings = new StringAtom(@"MergeCompareSettings");
    /// <summary>
    /// This message text names the flexMCExact member of the settings group after a line of dashes.
    /// Its twin for flexMCNoCase follows below; no such text is declared for flexMCTrimNoCase.
    /// </summary>
    public static StringAtom RuleDidNotMatch_flexMCExact = new StringAtom(@"--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCExact");
    public static IntegerAtom flexMCNoCase__GeneratedValue = new IntegerAtom(1);
    public static StringAtom flexMCNoCase = new StringAtom(@"flexMCNoCase");
    /// <summary>
    /// The CaseInsensitiveComparer type text sits between the flexMCNoCase name and its message,
    /// with compound1576 after it.
    /// </summary>
    public static StringAtom System_Collections_CaseInsensitiveComparer = new StringAtom(@"System.Collections.CaseInsensitiveComparer");
    public static Compound compound1576;
    public static StringAtom RuleDidNotMatch_flexMCNoCase = new StringAtom(@"--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCNoCase");
    /// <summary>
    /// The third setting name has no IntegerAtom or message beside it here, only compound1586.
    /// </summary>
    public static StringAtom flexMCTrimNoCase = new StringAtom(@"flexMCTrimNoCase");
    public static Compound compound1586;
    /// <summary>
    /// The type text is Cursor, singular, while the fourteen member texts below are under Cursors,
    /// plural. Cutting the last segment from a member here does not give back this type text.
    /// </summary>
    public static StringAtom System_Windows_Forms_Cursor = new StringAtom(@"System.Windows.Forms.Cursor");
    public static Compound compound1625;
    public static Compound compound1627;
    public static Compound compound1629;
    public static StringAtom System_Windows_Forms_Cursors_Default = new StringAtom(@"System.Windows.Forms.Cursors.Default");
    public static Compound compound1635;
    public static StringAtom System_Windows_Forms_Cursors_Arrow = new StringAtom(@"System.Windows.Forms.Cursors.Arrow");
    public static Compound compound1640;
    public static StringAtom System_Windows_Forms_Cursors_Cross = new StringAtom(@"System.Windows.Forms.Cursors.Cross");
    public static Compound compound1645;
    public static StringAtom System_Windows_Forms_Cursors_IBeam = new StringAtom(@"System.Windows.Forms.Cursors.IBeam");
    public static Compound compound1650;
    public static StringAtom System_Windows_Forms_Cursors_SizeAll = new StringAtom(@"System.Windows.Forms.Cursors.SizeAll");
    public static Compound compound1655;
    public static StringAtom System_Windows_Forms_Cursors_SizeNESW = new StringAtom(@"System.Windows.Forms.Cursors.SizeNESW");
    public static Compound compound1660;
    public static StringAtom System_Windows_Forms_Cursors_SizeNS = new StringAtom(@"System.Windows.Forms.Cursors.SizeNS");
    public static Compound compound1665;
    public static StringAtom System_Windows_Forms_Cursors_SizeNWSE = new StringAtom(@"System.Windows.Forms.Cursors.SizeNWSE");
    public static Compound compound1670;
    /// <summary>
    /// The field name and its atom text differ in the order of the last two letters. Match on the
    /// text, not on the field name.
    /// </summary>
    public static StringAtom System_Windows_Forms_Cursors_SizeEW = new StringAtom(@"System.Windows.Forms.Cursors.SizeWE");
    public static Compound compound1675;
    public static StringAtom System_Windows_Forms_Cursors_UpArrow = new StringAtom(@"System.Windows.Forms.Cursors.UpArrow");
    public static Compound compound1680;
    public static StringAtom System_Windows_Forms_Cursors_WaitCursor = new StringAtom(@"System.Windows.Forms.Cursors.WaitCursor");
    public static Compound compound1685;
    public static StringAtom System_Windows_Forms_Cursors_No = new StringAtom(@"System.Windows.Forms.Cursors.No");
    public static Compound compound1690;
    public static StringAtom System_Windows_Forms_Cursors_Help = new StringAtom(@"System.Windows.Forms.Cursors.Help");
    public static Compound compound1695;
    public static StringAtom System_Windows_Forms_Cursors_Hand = new StringAtom(@"System.Windows.Forms.Cursors.Hand");
    public static Compound compound1703;
    /// <summary>
    /// This text lacks the .Forms segment, so it is a different string from the
    /// System.Windows.Forms.Cursors.Default text above and the two do not compare equal.
    /// </summary>
    public static StringAtom System_Windows_Cursors_Default = new StringAtom(@"System.Windows.Cursors.Default");
    public static Compound compound1710;
    /// <summary>
    /// Six flag names follow: None, UseColSort, Ascending, AsDisplayed, Descending and IgnoreCase,
    /// each with its compound.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_SortFlags = new StringAtom(@"C1.Win.C1FlexGrid.SortFlags");
    public static Compound compound1767;
    public static Compound compound1769;
    public static Compound compound1771;
    public static StringAtom C1_Win_C1FlexGrid_SortFlags_None = new StringAtom(@"C1.Win.C1FlexGrid.SortFlags.None");
    public static Compound compound1777;
    public static StringAtom C1_Win_C1FlexGrid_SortFlags_UseColSort = new StringAtom(@"C1.Win.C1FlexGrid.SortFlags.UseColSort");
    public static Compound compound1782;
    public static StringAtom C1_Win_C1FlexGrid_SortFlags_Ascending = new StringAtom(@"C1.Win.C1FlexGrid.SortFlags.Ascending");
    public static Compound compound1789;
    public static StringAtom C1_Win_C1FlexGrid_SortFlags_AsDisplayed = new StringAtom(@"C1.Win.C1FlexGrid.SortFlags.AsDisplayed");
    public static Compound compound1791;
    public static StringAtom C1_Win_C1FlexGrid_SortFlags_Descending = new StringAtom(@"C1.Win.C1FlexGrid.SortFlags.Descending");
    public static Compound compound1796;
    public static StringAtom C1_Win_C1FlexGrid_SortFlags_IgnoreCase = new StringAtom(@"C1.Win.C1FlexGrid.SortFlags.IgnoreCase");
    public static Compound compound1807;
    /// <summary>
    /// CellRange is a type name like the enum names, and it gets the same three compounds.
    /// </summary>
    public static StringAtom C1_Win_C1FlexGrid_CellRange = new StringAtom(@"C1.Win.C1FlexGrid.CellRange");
    public static Compound compound1855;
    public static Compound compound1857;
    public static Compound compound1859;
    /// <summary>
    /// These three texts are qualified only by ClearWhereSettings, with no namespace, and no
    /// compound follows any of them. They end the table without the one-compound pairing used
    /// above.
    /// </summary>
    public static StringAtom ClearWhereSettings_flexClearScrollable = new StringAtom(@"ClearWhereSettings.flexClearScrollable");
    public static StringAtom ClearWhereSettings_flexClearEverywhere = new StringAtom(@"ClearWhereSettings.flexClearEverywhere");
    public static StringAtom ClearWhereSettings_flexClearSelection = new StringAtom(@"ClearWhereSettings.flexClearSelection");
}

}
