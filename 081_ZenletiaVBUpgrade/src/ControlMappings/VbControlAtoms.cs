/*
 * Holds one shared table of string and integer atoms from the parser's atoms namespace, plus a run
 * of Compound slots from its compounds namespace. Static field initializers build the table once,
 * and readers go through the class name rather than an instance. Most entries come in pairs: a
 * short member name such as "PSet" and a dotted name under "vb.Control." such as
 * "vb.Control.PSet". Other entries hold type paths, helper class and method names, get/set method
 * names, lowercase words and hyphenated words. Every field is public, static and writable, so the
 * process has one copy and any reassignment is seen by every later reader.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.ControlMappings
{
	/// <summary>
	/// The class declares no instance fields, so serializing an instance carries no data. None of
	/// the static atoms or slots below is part of any serialized state.
	/// </summary>
	[System.Serializable]
	public class VbControlAtoms
	{
		/// <summary>
		/// Does nothing. Each field is static and gets its value from its initializer when the type
		/// is first used, so no instance is needed to read any atom.
		/// </summary>
		public VbControlAtoms()
		{
		}

		/// <summary>
		/// Static initializers run in the order they are written, and each one creates its own
		/// atom. None of the fields is readonly, so assigning to one replaces that atom for every
		/// caller that reads the field afterwards.
		/// </summary>
		public static StringAtom PSetName = new StringAtom("PSet");
		/// <summary>
		/// The qualified strings spell out "vb.Control." in full rather than joining VbPrefix and
		/// ControlName. Changing those two atoms therefore leaves every qualified name unchanged,
		/// and renaming the prefix means editing each qualified string by hand.
		/// </summary>
		public static StringAtom PSetQualifiedName = new StringAtom("vb.Control.PSet");
		public static StringAtom ScaleName = new StringAtom("Scale");
		public static StringAtom ScaleQualifiedName = new StringAtom("vb.Control.Scale");
		public static StringAtom LineName = new StringAtom("Line");
		public static StringAtom LineQualifiedName = new StringAtom("vb.Control.Line");
		/// <summary>
		/// Unlike the short names around it, this atom holds a full dotted type-and-member path as
		/// one string, not a sequence of separate parts.
		/// </summary>
		public static StringAtom BlackColorName = new StringAtom("System.Drawing.Color.Black");
		public static StringAtom CircleName = new StringAtom("Circle");
		public static StringAtom CircleQualifiedName = new StringAtom("vb.Control.Circle");
		public static StringAtom OleDropModeName = new StringAtom("OLEDropMode");
		public static StringAtom OleDropModeQualifiedName = new StringAtom("vb.Control.OLEDropMode");
		public static StringAtom OleDragModeName = new StringAtom("OLEDragMode");
		public static StringAtom OleDragModeQualifiedName = new StringAtom("vb.Control.OLEDragMode");
		/// <summary>
		/// The short string is "OleDrag" and the qualified one ends in "OLEDrag", so the two differ
		/// in case as well as prefix. A case-sensitive comparison of one against the other fails.
		/// ImeModeName and ImeModeQualifiedName below differ in the same way ("ImeMode" against
		/// "IMEMode").
		/// </summary>
		public static StringAtom OleDragName = new StringAtom("OleDrag");
		public static StringAtom OleDragQualifiedName = new StringAtom("vb.Control.OLEDrag");
		/// <summary>
		/// Has no short partner beside it. The atoms holding "Name" and "name" (NameName and
		/// NameLiteral) are declared much further down, in the font block.
		/// </summary>
		public static StringAtom NameQualifiedName = new StringAtom("vb.Control.Name");
		public static StringAtom SetBoundsName = new StringAtom("SetBounds");
		public static StringAtom WidthName = new StringAtom("Width");
		public static StringAtom YName = new StringAtom("Y");
		public static StringAtom TopName = new StringAtom("Top");
		public static StringAtom XName = new StringAtom("X");
		/// <summary>
		/// Holds a full dotted type path, as BitmapTypeName and CursorTypeName further down do,
		/// rather than a bare member name.
		/// </summary>
		public static StringAtom BoundsSpecifiedTypeName = new StringAtom("System.Windows.Forms.BoundsSpecified");
		/// <summary>
		/// IntegerAtom takes a long, hence the L suffix; this one holds 4. No code here ties it to
		/// the string atom above it, so changing the type name does not change this value, or the
		/// reverse.
		/// </summary>
		public static IntegerAtom BoundsSpecifiedCode = new IntegerAtom(4L);
		public static StringAtom MoveName = new StringAtom("Move");
		public static StringAtom MoveQualifiedName = new StringAtom("vb.Control.Move");
		public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
		/// <summary>
		/// "VBRUN" is all upper case while VbPrefix is "vb", so the two atoms are different strings
		/// under any case-sensitive match.
		/// </summary>
		public static StringAtom VbRunName = new StringAtom("VBRUN");
		public static StringAtom MousePointerQualifiedName = new StringAtom("vb.Control.MousePointer");
		public static StringAtom GetHiconName = new StringAtom("GetHicon");
		public static StringAtom BitmapTypeName = new StringAtom("System.Drawing.Bitmap");
		public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
		public static StringAtom ControlName = new StringAtom("Control");
		public static StringAtom VbPrefix = new StringAtom("vb");
		public static StringAtom MouseIconName = new StringAtom("MouseIcon");
		public static StringAtom CursorName = new StringAtom("Cursor");
		/// <summary>
		/// The method name and its class name (ImagesHelperName on the next line) are kept as two
		/// separate atoms rather than one dotted path. The help-context atoms further down instead
		/// hold the whole dotted path in one string.
		/// </summary>
		public static StringAtom GetImageFromCursorName = new StringAtom("GetImageFromCursor");
		public static StringAtom ImagesHelperName = new StringAtom("ImagesHelper");
		public static StringAtom MouseIconQualifiedName = new StringAtom("vb.Control.MouseIcon");
		public static StringAtom LocationName = new StringAtom("Location");
		public static StringAtom LocationQualifiedName = new StringAtom("vb.Control.Location");
		public static StringAtom LoadName = new StringAtom("Load");
		public static StringAtom LoadQualifiedName = new StringAtom("vb.Control.Load");
		public static StringAtom GetControlIndexName = new StringAtom("GetControlIndex");
		/// <summary>
		/// ControlArrayHelperName and GetControlIndexName above follow the same split of class name
		/// and method name into two atoms.
		/// </summary>
		public static StringAtom ControlArrayHelperName = new StringAtom("ControlArrayHelper");
		public static StringAtom IndexName = new StringAtom("Index");
		public static StringAtom IndexQualifiedName = new StringAtom("vb.Control.Index");
		public static StringAtom LinkTimeoutName = new StringAtom("LinkTimeout");
		public static StringAtom LinkTimeoutQualifiedName = new StringAtom("vb.Control.LinkTimeout");
		public static StringAtom LinkSendName = new StringAtom("LinkSend");
		public static StringAtom LinkSendQualifiedName = new StringAtom("vb.Control.LinkSend");
		public static StringAtom LinkRequestName = new StringAtom("LinkRequest");
		public static StringAtom LinkRequestQualifiedName = new StringAtom("vb.Control.LinkRequest");
		public static StringAtom LinkPokeName = new StringAtom("LinkPoke");
		public static StringAtom LinkPokeQualifiedName = new StringAtom("vb.Control.LinkPoke");
		public static StringAtom LinkModeName = new StringAtom("LinkMode");
		public static StringAtom LinkModeQualifiedName = new StringAtom("vb.Control.LinkMode");
		public static StringAtom LinkItemName = new StringAtom("LinkItem");
		public static StringAtom LinkItemQualifiedName = new StringAtom("vb.Control.LinkItem");
		public static StringAtom LinkTopicName = new StringAtom("LinkTopic");
		public static StringAtom LinkTopicQualifiedName = new StringAtom("vb.Control.LinkTopic");
		public static StringAtom LinkConnectName = new StringAtom("LinkConnect");
		public static StringAtom LinkConnectQualifiedName = new StringAtom("vb.Control.LinkConnect");
		public static StringAtom LinkExecuteName = new StringAtom("LinkExecute");
		public static StringAtom LinkExecuteQualifiedName = new StringAtom("vb.Control.LinkExecute");
		public static StringAtom LeftName = new StringAtom("Left");
		public static StringAtom LeftQualifiedName = new StringAtom("vb.Control.Left");
		public static StringAtom ImeModeName = new StringAtom("ImeMode");
		public static StringAtom ImeModeQualifiedName = new StringAtom("vb.Control.IMEMode");
		public static StringAtom ImageName = new StringAtom("Image");
		public static StringAtom ImageQualifiedName = new StringAtom("vb.Control.Image");
		/// <summary>
		/// Holds a dotted member path with no parentheses in a single atom. It sits beside
		/// HwndQualifiedName, although the two strings share no word.
		/// </summary>
		public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
		public static StringAtom HwndQualifiedName = new StringAtom("vb.Control.hWnd");
		public static StringAtom HdcName = new StringAtom("hDC");
		public static StringAtom HdcQualifiedName = new StringAtom("vb.Control.hDC");
		public static StringAtom HasDcName = new StringAtom("HasDC");
		public static StringAtom HasDcQualifiedName = new StringAtom("vb.Control.HasDC");
		public static StringAtom HeightName = new StringAtom("Height");
		public static StringAtom HeightQualifiedName = new StringAtom("vb.Control.Height");
		/// <summary>
		/// Both help-context atoms hold a three-part dotted path in one string. The setter and the
		/// getter differ only in the Set or Get word before HelpContextId.
		/// </summary>
		public static StringAtom SetHelpContextIdName = new StringAtom("UpgradeSupport.helpSupport.SetHelpContextId");
		public static StringAtom GetHelpContextIdName = new StringAtom("UpgradeSupport.helpSupport.GetHelpContextId");
		public static StringAtom HelpContextIdName = new StringAtom("HelpContextID");
		public static StringAtom HelpContextIdQualifiedName = new StringAtom("vb.Control.HelpContextID");
		public static StringAtom FsBorderStyleQualifiedName = new StringAtom("vb.Control.FSBorderStyle");
		public static StringAtom ForeColorName = new StringAtom("ForeColor");
		public static StringAtom ForeColorQualifiedName = new StringAtom("vb.Control.ForeColor");
		/// <summary>
		/// The lowercase literals in this font block are separate atoms from the capitalized names
		/// near them. "strikeout" and "Strikeout", "italic" and "Italic", and "bold" and "Bold"
		/// differ only in the case of the first letter, so a case-sensitive match tells them apart.
		/// </summary>
		public static StringAtom UnderlineLiteral = new StringAtom("underline");
		/// <summary>
		/// A two-part dotted path held in one atom. Its neighbours StrikeoutName, ItalicName and
		/// BoldName hold the property word alone, with no "Font." before it.
		/// </summary>
		public static StringAtom FontUnderlinePath = new StringAtom("Font.Underline");
		public static StringAtom FontUnderlineName = new StringAtom("FontUnderline");
		public static StringAtom FontUnderlineQualifiedName = new StringAtom("vb.Control.FontUnderline");
		public static StringAtom FontTransparentName = new StringAtom("FontTransparent");
		public static StringAtom FontTransparentQualifiedName = new StringAtom("vb.Control.FontTransparent");
		public static StringAtom StrikeoutLiteral = new StringAtom("strikeout");
		public static StringAtom FontStrikethruName = new StringAtom("FontStrikethru");
		public static StringAtom StrikeoutName = new StringAtom("Strikeout");
		public static StringAtom FontStrikethruQualifiedName = new StringAtom("vb.Control.FontStrikethru");
		/// <summary>
		/// "size" has no capitalized twin of the same word. The capitalized atom nearest to it is
		/// SizeInPointsName, which is a longer string.
		/// </summary>
		public static StringAtom SizeLiteral = new StringAtom("size");
		public static StringAtom FontSizeName = new StringAtom("FontSize");
		public static StringAtom SizeInPointsName = new StringAtom("SizeInPoints");
		public static StringAtom FontSizeQualifiedName = new StringAtom("vb.Control.FontSize");
		public static StringAtom ItalicLiteral = new StringAtom("italic");
		public static StringAtom FontItalicName = new StringAtom("FontItalic");
		public static StringAtom ItalicName = new StringAtom("Italic");
		public static StringAtom FontItalicQualifiedName = new StringAtom("vb.Control.FontItalic");
		public static StringAtom BoldLiteral = new StringAtom("bold");
		public static StringAtom FontBoldName = new StringAtom("FontBold");
		public static StringAtom BoldName = new StringAtom("Bold");
		public static StringAtom FontBoldQualifiedName = new StringAtom("vb.Control.FontBold");
		/// <summary>
		/// FontHelperName holds a bare class name. The method name it goes with is kept in its own
		/// atom, in the same split used for ImagesHelper and ControlArrayHelper.
		/// </summary>
		public static StringAtom FontHelperName = new StringAtom("FontHelper");
		public static StringAtom FontInstanceFromAssignmentName = new StringAtom("FontInstanceFromAssingment");
		public static StringAtom BlockLiteral = new StringAtom("block");
		public static StringAtom FontNameName = new StringAtom("FontName");
		public static StringAtom NameName = new StringAtom("Name");
		public static StringAtom FontNameQualifiedName = new StringAtom("vb.Control.FontName");
		/// <summary>
		/// "name" and NameName's "Name" differ only in the case of the first letter, the same
		/// pattern as the other lowercase font literals.
		/// </summary>
		public static StringAtom NameLiteral = new StringAtom("name");
		public static StringAtom ChangeName = new StringAtom("Change");
		public static IntegerAtom ChangeEventCode = new IntegerAtom(0L);
		/// <summary>
		/// StdFontName and StdoleName sit side by side as two atoms rather than one dotted
		/// "stdole.StdFont" path.
		/// </summary>
		public static StringAtom StdFontName = new StringAtom("StdFont");
		public static StringAtom StdoleName = new StringAtom("stdole");
		public static StringAtom FontName = new StringAtom("Font");
		public static StringAtom FontQualifiedName = new StringAtom("vb.Control.Font");
		public static StringAtom FillStyleName = new StringAtom("FillStyle");
		public static StringAtom FillStyleQualifiedName = new StringAtom("vb.Control.FillStyle");
		public static StringAtom FillColorName = new StringAtom("FillColor");
		public static StringAtom FillColorQualifiedName = new StringAtom("vb.Control.FillColor");
		public static StringAtom EnabledName = new StringAtom("Enabled");
		public static StringAtom EnabledQualifiedName = new StringAtom("vb.Control.Enabled");
		/// <summary>
		/// These get/set names start with a lowercase letter, unlike the Pascal-case names around
		/// them. The getter and setter for AcceptButton, CurrentX and CurrentY follow the same
		/// form, and each string must be matched exactly as written.
		/// </summary>
		public static StringAtom SetDrawWidthName = new StringAtom("setDrawWidth");
		public static StringAtom GetDrawWidthName = new StringAtom("getDrawWidth");
		public static StringAtom DrawWidthQualifiedName = new StringAtom("vb.Control.DrawWidth");
		public static StringAtom DrawStyleName = new StringAtom("DrawStyle");
		public static StringAtom DrawStyleQualifiedName = new StringAtom("vb.Control.DrawStyle");
		public static StringAtom DrawModeName = new StringAtom("DrawMode");
		public static StringAtom DrawModeQualifiedName = new StringAtom("vb.Control.DrawMode");
		/// <summary>
		/// Begins with a dot, unlike MouseDownName on the next line. Appended to a name such as
		/// "Picture1", it gives "Picture1.MouseDown".
		/// </summary>
		public static StringAtom MouseDownSuffix = new StringAtom(".MouseDown");
		public static StringAtom MouseDownName = new StringAtom("MouseDown");
		/// <summary>
		/// This atom and "match-case!" two lines below contain hyphens, and the second also ends in
		/// "!", so neither could be a C# identifier. They exist only as plain string atoms.
		/// </summary>
		public static StringAtom AddMissingEventLiteral = new StringAtom("Add-Missing-Event");
		public static StringAtom ClassLiteral = new StringAtom("class");
		public static StringAtom MatchCaseLiteral = new StringAtom("match-case!");
		public static StringAtom DragModeName = new StringAtom("DragMode");
		public static StringAtom DragModeQualifiedName = new StringAtom("vb.Control.DragMode");
		public static StringAtom DragIconName = new StringAtom("DragIcon");
		public static StringAtom DragIconQualifiedName = new StringAtom("vb.Control.DragIcon");
		public static StringAtom DragName = new StringAtom("Drag");
		public static StringAtom DoBeginDragName = new StringAtom("DoBeginDrag");
		public static StringAtom DragAndDropExtensionsName = new StringAtom("DragAndDropExtensions");
		/// <summary>
		/// Holds 1 as a long, stored next to the drag names. Like the other integer atoms, it is
		/// set only by its own initializer.
		/// </summary>
		public static IntegerAtom DragOneCode = new IntegerAtom(1L);
		public static StringAtom DragQualifiedName = new StringAtom("vb.Control.Drag");
		public static StringAtom SetAcceptButtonName = new StringAtom("setAcceptButton");
		public static StringAtom GetAcceptButtonName = new StringAtom("getAcceptButton");
		public static StringAtom DefaultName = new StringAtom("Default");
		public static StringAtom DefaultQualifiedName = new StringAtom("vb.Control.Default");
		public static StringAtom DataSourceName = new StringAtom("DataSource");
		public static StringAtom DataSourceQualifiedName = new StringAtom("vb.Control.DataSource");
		public static StringAtom DataMemberName = new StringAtom("DataMember");
		public static StringAtom DataMemberQualifiedName = new StringAtom("vb.Control.DataMember");
		public static StringAtom DataFormatName = new StringAtom("DataFormat");
		public static StringAtom DataFormatQualifiedName = new StringAtom("vb.Control.DataFormat");
		public static StringAtom DataChangedName = new StringAtom("DataChanged");
		public static StringAtom DataChangedQualifiedName = new StringAtom("vb.Control.DataChanged");
		public static StringAtom DataFieldName = new StringAtom("DataField");
		public static StringAtom DataFieldQualifiedName = new StringAtom("vb.Control.DataField");
		public static StringAtom DataBindingsName = new StringAtom("DataBindings");
		public static StringAtom DataBindingsQualifiedName = new StringAtom("vb.Control.DataBindings");
		/// <summary>
		/// Contains a tilde, so like the hyphenated literals it is not a C# identifier. The X
		/// counterpart a few lines down differs from it only in its last letter.
		/// </summary>
		public static StringAtom TwipsToPixelsYLiteral = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom SetCurrentYName = new StringAtom("setCurrentY");
		public static StringAtom GetCurrentYName = new StringAtom("getCurrentY");
		public static StringAtom CurrentYQualifiedName = new StringAtom("vb.Control.CurrentY");
		public static StringAtom TwipsToPixelsXLiteral = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom SetCurrentXName = new StringAtom("setCurrentX");
		public static StringAtom GetCurrentXName = new StringAtom("getCurrentX");
		public static StringAtom CurrentXQualifiedName = new StringAtom("vb.Control.CurrentX");
		/// <summary>
		/// "painter" and PainterName's "Painter" differ only in the case of the first letter, like
		/// the font literals.
		/// </summary>
		public static StringAtom PainterLiteral = new StringAtom("painter");
		public static StringAtom ClipBehaviorName = new StringAtom("ClipBehavior");
		public static StringAtom PainterName = new StringAtom("Painter");
		public static StringAtom ClipBehaviorQualifiedName = new StringAtom("vb.Control.ClipBehavior");
		public static StringAtom ParentName = new StringAtom("Parent");
		/// <summary>
		/// Sits after ParentName, but the two strings share no word. Any pairing between them comes
		/// from the code that reads them, not from the strings.
		/// </summary>
		public static StringAtom ContainerQualifiedName = new StringAtom("vb.Control.Container");
		public static StringAtom CausesValidationName = new StringAtom("CausesValidation");
		public static StringAtom CausesValidationQualifiedName = new StringAtom("vb.Control.CausesValidation");
		public static StringAtom ClsName = new StringAtom("Cls");
		public static StringAtom ControlHelperName = new StringAtom("ControlHelper");
		public static StringAtom ClsQualifiedName = new StringAtom("vb.Control.Cls");
		public static StringAtom ClipControlsName = new StringAtom("ClipControls");
		public static StringAtom ClipControlsQualifiedName = new StringAtom("vb.Control.ClipControls");
		public static StringAtom TextName = new StringAtom("Text");
		/// <summary>
		/// Sits after TextName, which holds "Text", while this qualified string ends in "Caption".
		/// As with Container and Parent, the strings themselves do not tie the two atoms together.
		/// </summary>
		public static StringAtom CaptionQualifiedName = new StringAtom("vb.Control.Caption");
		public static StringAtom BackColorName = new StringAtom("BackColor");
		public static StringAtom BackColorQualifiedName = new StringAtom("vb.Control.BackColor");
		public static StringAtom BackStyleName = new StringAtom("BackStyle");
		public static StringAtom BackStyleQualifiedName = new StringAtom("vb.Control.BackStyle");
		public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
		public static StringAtom BorderStyleQualifiedName = new StringAtom("vb.Control.BorderStyle");
		public static StringAtom AutoScaleBaseSizeName = new StringAtom("AutoScaleBaseSize");
		public static StringAtom AutoScaleBaseSizeQualifiedName = new StringAtom("vb.Control.AutoScaleBaseSize");
		public static StringAtom AutoRedrawName = new StringAtom("AutoRedraw");
		public static StringAtom AutoRedrawQualifiedName = new StringAtom("vb.Control.AutoRedraw");
		public static StringAtom AppearanceName = new StringAtom("Appearance");
		public static StringAtom AppearanceQualifiedName = new StringAtom("vb.Control.Appearance");
		public static StringAtom EmptyLiteral = new StringAtom("");
		/// <summary>
		/// All 79 Compound slots, numbered 01 to 79, are declared null, and nothing in this class
		/// assigns them. Reading a slot gives null until some other code stores a Compound in it.
		/// </summary>
		public static Compound CompoundSlot01 = null;
		public static Compound CompoundSlot02 = null;
		public static Compound CompoundSlot03 = null;
		public static Compound CompoundSlot04 = null;
		public static Compound CompoundSlot05 = null;
		public static Compound CompoundSlot06 = null;
		public static Compound CompoundSlot07 = null;
		public static Compound CompoundSlot08 = null;
		public static Compound CompoundSlot09 = null;
		public static Compound CompoundSlot10 = null;
		public static Compound CompoundSlot11 = null;
		public static Compound CompoundSlot12 = null;
		public static Compound CompoundSlot13 = null;
		public static Compound CompoundSlot14 = null;
		public static Compound CompoundSlot15 = null;
		public static Compound CompoundSlot16 = null;
		public static Compound CompoundSlot17 = null;
		public static Compound CompoundSlot18 = null;
		public static Compound CompoundSlot19 = null;
		public static Compound CompoundSlot20 = null;
		public static Compound CompoundSlot21 = null;
		public static Compound CompoundSlot22 = null;
		public static Compound CompoundSlot23 = null;
		public static Compound CompoundSlot24 = null;
		public static Compound CompoundSlot25 = null;
		public static Compound CompoundSlot26 = null;
		public static Compound CompoundSlot27 = null;
		public static Compound CompoundSlot28 = null;
		public static Compound CompoundSlot29 = null;
		public static Compound CompoundSlot30 = null;
		public static Compound CompoundSlot31 = null;
		public static Compound CompoundSlot32 = null;
		public static Compound CompoundSlot33 = null;
		public static Compound CompoundSlot34 = null;
		public static Compound CompoundSlot35 = null;
		public static Compound CompoundSlot36 = null;
		public static Compound CompoundSlot37 = null;
		public static Compound CompoundSlot38 = null;
		public static Compound CompoundSlot39 = null;
		/// <summary>
		/// The slot numbers are the only thing that tells one slot from another. Because the fields
		/// are public, renaming or renumbering a slot breaks any code that refers to it by name.
		/// </summary>
		public static Compound CompoundSlot40 = null;
		public static Compound CompoundSlot41 = null;
		public static Compound CompoundSlot42 = null;
		public static Compound CompoundSlot43 = null;
		public static Compound CompoundSlot44 = null;
		public static Compound CompoundSlot45 = null;
		public static Compound CompoundSlot46 = null;
		public static Compound CompoundSlot47 = null;
		public static Compound CompoundSlot48 = null;
		public static Compound CompoundSlot49 = null;
		public static Compound CompoundSlot50 = null;
		public static Compound CompoundSlot51 = null;
		public static Compound CompoundSlot52 = null;
		public static Compound CompoundSlot53 = null;
		public static Compound CompoundSlot54 = null;
		public static Compound CompoundSlot55 = null;
		public static Compound CompoundSlot56 = null;
		public static Compound CompoundSlot57 = null;
		public static Compound CompoundSlot58 = null;
		public static Compound CompoundSlot59 = null;
		public static Compound CompoundSlot60 = null;
		public static Compound CompoundSlot61 = null;
		public static Compound CompoundSlot62 = null;
		public static Compound CompoundSlot63 = null;
		public static Compound CompoundSlot64 = null;
		public static Compound CompoundSlot65 = null;
		public static Compound CompoundSlot66 = null;
		public static Compound CompoundSlot67 = null;
		public static Compound CompoundSlot68 = null;
		public static Compound CompoundSlot69 = null;
		public static Compound CompoundSlot70 = null;
		public static Compound CompoundSlot71 = null;
		public static Compound CompoundSlot72 = null;
		public static Compound CompoundSlot73 = null;
		public static Compound CompoundSlot74 = null;
		public static Compound CompoundSlot75 = null;
		public static Compound CompoundSlot76 = null;
		public static Compound CompoundSlot77 = null;
		public static Compound CompoundSlot78 = null;
		/// <summary>
		/// The last slot. Like every slot before it, it is static and writable, so one value is
		/// shared by all readers in the process.
		/// </summary>
		public static Compound CompoundSlot79 = null;
	}
}
