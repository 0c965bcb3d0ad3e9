/*
 * Keeps a fixed vocabulary of s-expression atoms in public static fields, so other code can share
 * StringAtom and IntegerAtom instances by field name instead of building new atoms from literal
 * text. Each atom is created by its field initializer when the type is first initialized, in
 * declaration order, and those same instances are then shared by every user in the process. Many
 * string atoms come in pairs: a short member name such as Width next to a dotted, qualified name
 * such as vb.Line.Width, grouped by the object they belong to. The Compound fields at the end
 * start as null and are shared, writable slots, and the constructor does nothing.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Mappings
{
	/// <summary>
	/// Serialization covers only instance state, and every field here is static. A serialized
	/// VbRuntimeNames object therefore carries none of these atoms, and deserializing one leaves
	/// the shared static values as they are.
	/// </summary>
	[Serializable]
	public class VbRuntimeNames
	{
		#region Memebers
		/// <summary>
		/// Each field is public, static and not readonly. Assigning a new atom to any of them
		/// replaces it for all code that reads the field afterwards. Each initializer builds its
		/// own StringAtom, so two fields never share an instance even when their text looks alike.
		/// </summary>
		public static StringAtom SelectedControlsItem	= new StringAtom("SelectedControls.Item");
		/// <summary>
		/// The VBRUN-prefixed text is a different string from its unprefixed partner above.
		/// Anything that compares exact text treats SelectedControls.Item and
		/// VBRUN.SelectedControls.Item as two separate names, so both spellings are kept as
		/// separate fields.
		/// </summary>
		public static StringAtom VbrunSelectedControlsItem	= new StringAtom("VBRUN.SelectedControls.Item");
		public static StringAtom SelectedControlsCount	= new StringAtom("SelectedControls.Count");
		public static StringAtom VbrunSelectedControlsCount	= new StringAtom("VBRUN.SelectedControls.Count");
		/// <summary>
		/// The Hyperlink, EventInfo, DataMembers, DataBindings and ContainedControls blocks below
		/// follow the same layout: an unqualified Object.Member text first, then the same text with
		/// the VBRUN. prefix.
		/// </summary>
		public static StringAtom HyperlinkNavigateTo	= new StringAtom("Hyperlink.NavigateTo");
		public static StringAtom VbrunHyperlinkNavigateTo	= new StringAtom("VBRUN.Hyperlink.NavigateTo");
		public static StringAtom HyperlinkGoForward	= new StringAtom("Hyperlink.GoForward");
		public static StringAtom VbrunHyperlinkGoForward	= new StringAtom("VBRUN.Hyperlink.GoForward");
		public static StringAtom HyperlinkGoBack	= new StringAtom("Hyperlink.GoBack");
		public static StringAtom VbrunHyperlinkGoBack	= new StringAtom("VBRUN.Hyperlink.GoBack");
		public static StringAtom EventInfoName	= new StringAtom("EventInfo.Name");
		public static StringAtom VbrunEventInfoName	= new StringAtom("VBRUN.EventInfo.Name");
		public static StringAtom EventInfoEventParameters	= new StringAtom("EventInfo.EventParameters");
		public static StringAtom VbrunEventInfoEventParameters	= new StringAtom("VBRUN.EventInfo.EventParameters");
		/// <summary>
		/// DataMembers has five members here (Remove, Item, Count, Clear, Add), each with its own
		/// unprefixed and VBRUN-prefixed atom, so ten fields cover this object.
		/// </summary>
		public static StringAtom DataMembersRemove	= new StringAtom("DataMembers.Remove");
		public static StringAtom VbrunDataMembersRemove	= new StringAtom("VBRUN.DataMembers.Remove");
		public static StringAtom DataMembersItem	= new StringAtom("DataMembers.Item");
		public static StringAtom VbrunDataMembersItem	= new StringAtom("VBRUN.DataMembers.Item");
		public static StringAtom DataMembersCount	= new StringAtom("DataMembers.Count");
		public static StringAtom VbrunDataMembersCount	= new StringAtom("VBRUN.DataMembers.Count");
		public static StringAtom DataMembersClear	= new StringAtom("DataMembers.Clear");
		public static StringAtom VbrunDataMembersClear	= new StringAtom("VBRUN.DataMembers.Clear");
		public static StringAtom DataMembersAdd	= new StringAtom("DataMembers.Add");
		public static StringAtom VbrunDataMembersAdd	= new StringAtom("VBRUN.DataMembers.Add");
		public static StringAtom DataBindingsItem	= new StringAtom("DataBindings.Item");
		public static StringAtom VbrunDataBindingsItem	= new StringAtom("VBRUN.DataBindings.Item");
		public static StringAtom DataBindingsCount	= new StringAtom("DataBindings.Count");
		public static StringAtom VbrunDataBindingsCount	= new StringAtom("VBRUN.DataBindings.Count");
		public static StringAtom ContainedControlsItem	= new StringAtom("ContainedControls.Item");
		public static StringAtom VbrunContainedControlsItem	= new StringAtom("VBRUN.ContainedControls.Item");
		public static StringAtom ContainedControlsCount	= new StringAtom("ContainedControls.Count");
		public static StringAtom VbrunContainedControlsCount	= new StringAtom("VBRUN.ContainedControls.Count");
		/// <summary>
		/// From here the qualified names use a lowercase vb. prefix rather than VBRUN., for example
		/// vb.UserDocument.Hyperlink. The prefix is part of the stored text, so the two prefixes
		/// never match each other.
		/// </summary>
		public static StringAtom UserDocumentHyperlink	= new StringAtom("UserDocument.Hyperlink");
		public static StringAtom VbUserDocumentHyperlink	= new StringAtom("vb.UserDocument.Hyperlink");
		/// <summary>
		/// Line members start here. The short coordinate names X1, Y1, X2 and Y2 each sit just
		/// before their vb.Line partner, so Y2 pairs with vb.Line.Y2.
		/// </summary>
		public static StringAtom Y2	= new StringAtom("Y2");
		public static StringAtom VbLineY2	= new StringAtom("vb.Line.Y2");
		public static StringAtom X2	= new StringAtom("X2");
		public static StringAtom VbLineX2	= new StringAtom("vb.Line.X2");
		public static StringAtom Y1	= new StringAtom("Y1");
		public static StringAtom VbLineY1	= new StringAtom("vb.Line.Y1");
		public static StringAtom X1	= new StringAtom("X1");
		public static StringAtom VbLineX1	= new StringAtom("vb.Line.X1");
		/// <summary>
		/// vb.Line.Visible has no short partner beside it. The plain Visible atom is declared
		/// further down, next to vb.Line._Default.
		/// </summary>
		public static StringAtom VbLineVisible	= new StringAtom("vb.Line.Visible");
		/// <summary>
		/// The text keeps the VB~ prefix with its tilde exactly as written. TwipsToPixelsY below
		/// uses the same prefix, so the X and Y forms differ only in their last letter.
		/// </summary>
		public static StringAtom TwipsToPixelsX	= new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom Width	= new StringAtom("Width");
		public static StringAtom VbLineWidth	= new StringAtom("vb.Line.Width");
		/// <summary>
		/// vb.Line.RemoveItem has no short neighbour. The plain RemoveItem atom appears later among
		/// the Collection names.
		/// </summary>
		public static StringAtom VbLineRemoveItem	= new StringAtom("vb.Line.RemoveItem");
		public static StringAtom Index	= new StringAtom("Index");
		public static StringAtom VbLineIndex	= new StringAtom("vb.Line.Index");
		public static StringAtom TwipsToPixelsY	= new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom Height	= new StringAtom("Height");
		public static StringAtom VbLineHeight	= new StringAtom("vb.Line.Height");
		public static StringAtom VbLineClear	= new StringAtom("vb.Line.Clear");
		public static StringAtom BorderWidth	= new StringAtom("BorderWidth");
		public static StringAtom VbLineBorderWidth	= new StringAtom("vb.Line.BorderWidth");
		/// <summary>
		/// These enum member paths are stored as plain text, not as references to the Windows Forms
		/// types. The compiler does not check them, and a misspelled path compiles without error.
		/// </summary>
		public static StringAtom FixedSingleBorderStyle	= new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom NoneBorderStyle	= new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom VbLineBorderStyle	= new StringAtom("vb.Line.BorderStyle");
		public static StringAtom BorderColor	= new StringAtom("BorderColor");
		public static StringAtom BackColor	= new StringAtom("BackColor");
		/// <summary>
		/// The method path is likewise plain text. Nothing here binds to ColorTranslator at compile
		/// time.
		/// </summary>
		public static StringAtom ColorToOle	= new StringAtom("System.Drawing.ColorTranslator.ToOle");
		public static StringAtom VbLineBorderColor	= new StringAtom("vb.Line.BorderColor");
		public static StringAtom AddItem	= new StringAtom("AddItem");
		public static StringAtom VbLineAddItem	= new StringAtom("vb.Line.AddItem");
		public static StringAtom Visible	= new StringAtom("Visible");
		/// <summary>
		/// The member text is _Default with a leading underscore, written exactly as it appears in
		/// the atom.
		/// </summary>
		public static StringAtom VbLineDefault	= new StringAtom("vb.Line._Default");
		public static StringAtom WordWrap	= new StringAtom("WordWrap");
		/// <summary>
		/// Label members begin here. Each short property name, such as WordWrap, is declared just
		/// before its vb.Label counterpart.
		/// </summary>
		public static StringAtom VbLabelWordWrap	= new StringAtom("vb.Label.WordWrap");
		public static StringAtom UseMnemonic	= new StringAtom("UseMnemonic");
		public static StringAtom VbLabelUseMnemonic	= new StringAtom("vb.Label.UseMnemonic");
		public static StringAtom BackStyle	= new StringAtom("BackStyle");
		public static StringAtom VbLabelBackStyle	= new StringAtom("vb.Label.BackStyle");
		/// <summary>
		/// The label alignment group mixes several kinds of atoms: a type name, three
		/// ContentAlignment member paths, one integer atom and several plain words. Together they
		/// make up the vocabulary for that group.
		/// </summary>
		public static StringAtom AlignmentConstants	= new StringAtom("AlignmentConstants");
		public static StringAtom TopCenterContentAlignment	= new StringAtom("System.Drawing.ContentAlignment.TopCenter");
		/// <summary>
		/// This field is an IntegerAtom, not a StringAtom. Code that expects string text from it
		/// gets a different atom kind.
		/// </summary>
		public static IntegerAtom TopCenterAlignmentValue	= new IntegerAtom(2);
		public static StringAtom TopRightContentAlignment	= new StringAtom("System.Drawing.ContentAlignment.TopRight");
		public static StringAtom TopLeftContentAlignment	= new StringAtom("System.Drawing.ContentAlignment.TopLeft");
		public static StringAtom TextAlign	= new StringAtom("TextAlign");
		public static StringAtom Horizontal	= new StringAtom("Horizontal");
		public static StringAtom ContentTop	= new StringAtom("ContentTop");
		/// <summary>
		/// The two conversion texts differ: one joins its words with a tilde, and the other uses
		/// spaces and adds a third word. They are distinct strings and do not match each other.
		/// </summary>
		public static StringAtom AlignmentConversion	= new StringAtom("Alignment~Conversion");
		public static StringAtom AlignmentConversionRule	= new StringAtom("Alignment Conversion Rule");
		/// <summary>
		/// The text is all lowercase, statement, while most neighbouring short names are
		/// capitalised. Case-sensitive comparisons keep that difference.
		/// </summary>
		public static StringAtom Statement	= new StringAtom("statement");
		public static StringAtom VbLabelAlignment	= new StringAtom("vb.Label.Alignment");
		public static StringAtom AutoSize	= new StringAtom("AutoSize");
		public static StringAtom VbLabelAutoSize	= new StringAtom("vb.Label.AutoSize");
		/// <summary>
		/// The FlatStyle member path, the bare FlatStyle name and vb.Label.CorrectFlatStyle are
		/// three separate atoms with three different texts.
		/// </summary>
		public static StringAtom SystemFlatStyle	= new StringAtom("System.Windows.Forms.FlatStyle.System");
		public static StringAtom FlatStyle	= new StringAtom("FlatStyle");
		public static StringAtom VbLabelCorrectFlatStyle	= new StringAtom("vb.Label.CorrectFlatStyle");
		/// <summary>
		/// The PictureBoxSizeMode values Normal and StretchImage sit next to the SizeMode property
		/// name and the vb.Image.Stretch name, all of which belong to the image group.
		/// </summary>
		public static StringAtom NormalPictureBoxSizeMode	= new StringAtom("System.Windows.Forms.PictureBoxSizeMode.Normal");
		public static StringAtom StretchImagePictureBoxSizeMode	= new StringAtom("System.Windows.Forms.PictureBoxSizeMode.StretchImage");
		public static StringAtom SizeMode	= new StringAtom("SizeMode");
		public static StringAtom VbImageStretch	= new StringAtom("vb.Image.Stretch");
		/// <summary>
		/// Scroll bar names follow. Both vb.VScrollBar and vb.HScrollBar entries appear, and the
		/// short property names, such as Value and Minimum, are declared only once and sit between
		/// them.
		/// </summary>
		public static StringAtom VbVScrollBarValue	= new StringAtom("vb.VScrollBar.Value");
		public static StringAtom VbVScrollBarSmallChange	= new StringAtom("vb.VScrollBar.SmallChange");
		public static StringAtom VbVScrollBarMin	= new StringAtom("vb.VScrollBar.Min");
		public static StringAtom Value	= new StringAtom("Value");
		/// <summary>
		/// Both paren tokens contain a space, after the opening paren and before the closing one.
		/// If joined around x, they give "( x )" rather than "(x)".
		/// </summary>
		public static StringAtom CloseParenToken	= new StringAtom(" )");
		public static StringAtom OpenParenToken	= new StringAtom("( ");
		public static StringAtom VbHScrollBarValue	= new StringAtom("vb.HScrollBar.Value");
		public static StringAtom SmallChange	= new StringAtom("SmallChange");
		public static StringAtom VbHScrollBarSmallChange	= new StringAtom("vb.HScrollBar.SmallChange");
		public static StringAtom Minimum	= new StringAtom("Minimum");
		public static StringAtom VbHScrollBarMin	= new StringAtom("vb.HScrollBar.Min");
		/// <summary>
		/// vb.HScrollBar.Max has no atom with the short text Max. The nearest short name is
		/// Maximum, declared a few lines below.
		/// </summary>
		public static StringAtom VbHScrollBarMax	= new StringAtom("vb.HScrollBar.Max");
		public static StringAtom VbVScrollBarLargeChange	= new StringAtom("vb.VScrollBar.LargeChange");
		public static StringAtom Maximum	= new StringAtom("Maximum");
		/// <summary>
		/// The qualified text uses XScrollBar, as written, and sits beside both the VScrollBar and
		/// the HScrollBar LargeChange names.
		/// </summary>
		public static StringAtom VbXScrollBarLargeChange	= new StringAtom("vb.XScrollBar.LargeChange");
		/// <summary>
		/// The text starts with a lowercase letter, newLargeChange, unlike the capitalised
		/// LargeChange atom next to it.
		/// </summary>
		public static StringAtom NewLargeChange	= new StringAtom("newLargeChange");
		public static StringAtom LargeChange	= new StringAtom("LargeChange");
		public static StringAtom VbHScrollBarLargeChange	= new StringAtom("vb.HScrollBar.LargeChange");
		/// <summary>
		/// The two OpenForms paths differ only by the extra .Forms segment, so they are separate
		/// strings.
		/// </summary>
		public static StringAtom WindowsApplicationOpenForms	= new StringAtom("System.Windows.Application.OpenForms");
		public static StringAtom FormsApplicationOpenForms	= new StringAtom("System.Windows.Forms.Application.OpenForms");
		/// <summary>
		/// The ~virtual. prefix, with its tilde, is part of the stored text. Forms.Item and
		/// Forms.Add each have one atom with that prefix.
		/// </summary>
		public static StringAtom VirtualFormsItem	= new StringAtom("~virtual.Forms.Item");
		/// <summary>
		/// The text has a space after the second dot, Forms.Add. Forms, and is stored with that
		/// space.
		/// </summary>
		public static StringAtom FormsAddForms	= new StringAtom("Forms.Add. Forms");
		public static StringAtom VirtualFormsAdd	= new StringAtom("~virtual.Forms.Add");
		/// <summary>
		/// The spaced phrase and the dotted stdole.Font.Weight path are two different atoms, even
		/// though both refer to font weight.
		/// </summary>
		public static StringAtom StdoleFontWeightLabel	= new StringAtom("stdole font Weight");
		public static StringAtom StdoleFontWeight	= new StringAtom("stdole.Font.Weight");
		/// <summary>
		/// The stdole font group keeps lowercase and capitalised spellings of the same word as
		/// separate atoms, such as underline and Underline. Case-sensitive matching needs both
		/// spellings.
		/// </summary>
		public static StringAtom UnderlineLower	= new StringAtom("underline");
		public static StringAtom Underline	= new StringAtom("Underline");
		public static StringAtom StdoleFontUnderline	= new StringAtom("stdole.Font.Underline");
		/// <summary>
		/// Strikeout, its lowercase form and Strikethrough are three distinct texts, all declared
		/// before stdole.Font.Strikethrough.
		/// </summary>
		public static StringAtom StrikeoutLower	= new StringAtom("strikeout");
		public static StringAtom Strikeout	= new StringAtom("Strikeout");
		public static StringAtom Strikethrough	= new StringAtom("Strikethrough");
		public static StringAtom StdoleFontStrikethrough	= new StringAtom("stdole.Font.Strikethrough");
		/// <summary>
		/// Size, its lowercase form and SizeInPoints are kept apart in the same way, and Name and
		/// its lowercase form follow the same pattern below.
		/// </summary>
		public static StringAtom SizeLower	= new StringAtom("size");
		public static StringAtom SizeInPoints	= new StringAtom("SizeInPoints");
		public static StringAtom Size	= new StringAtom("Size");
		public static StringAtom StdoleFontSize	= new StringAtom("stdole.Font.Size");
		public static StringAtom Name	= new StringAtom("Name");
		public static StringAtom StdoleFontName	= new StringAtom("stdole.Font.Name");
		public static StringAtom NameLower	= new StringAtom("name");
		/// <summary>
		/// stdole.Font names the font object itself. The other stdole.Font atoms add one member
		/// name after it.
		/// </summary>
		public static StringAtom StdoleFont	= new StringAtom("stdole.Font");
		public static StringAtom ItalicLower	= new StringAtom("italic");
		public static StringAtom Italic	= new StringAtom("Italic");
		public static StringAtom StdoleFontItalic	= new StringAtom("stdole.Font.Italic");
		/// <summary>
		/// Charset and CharSet differ only in the case of the S, and GdiCharSet has a
		/// lowercase-first partner. Each spelling is a separate atom.
		/// </summary>
		public static StringAtom Charset	= new StringAtom("Charset");
		public static StringAtom GdiCharSetLower	= new StringAtom("gdiCharSet");
		public static StringAtom CharSet	= new StringAtom("CharSet");
		public static StringAtom GdiCharSet	= new StringAtom("GdiCharSet");
		public static StringAtom StdoleFontCharset	= new StringAtom("stdole.Font.Charset");
		public static StringAtom Change	= new StringAtom("Change");
		/// <summary>
		/// FontHelper, the font-instance text and the lowercase words block and bold come next,
		/// followed by the exact text match-case! with its hyphen and exclamation mark.
		/// </summary>
		public static StringAtom FontHelper	= new StringAtom("FontHelper");
		public static StringAtom FontInstanceFromAssignment	= new StringAtom("FontInstanceFromAssingment");
		public static StringAtom BlockLower	= new StringAtom("block");
		public static StringAtom BoldLower	= new StringAtom("bold");
		public static StringAtom MatchCaseFlag	= new StringAtom("match-case!");
		/// <summary>
		/// The grid-style font names come in pairs, FooterStyle with FooterFont and HeadingStyle
		/// with HeadFont. Style, Font and Bold are the general short names.
		/// </summary>
		public static StringAtom FooterStyle	= new StringAtom("FooterStyle");
		public static StringAtom FooterFont	= new StringAtom("FooterFont");
		public static StringAtom HeadingStyle	= new StringAtom("HeadingStyle");
		public static StringAtom HeadFont	= new StringAtom("HeadFont");
		public static StringAtom Style	= new StringAtom("Style");
		public static StringAtom Font	= new StringAtom("Font");
		public static StringAtom Bold	= new StringAtom("Bold");
		public static StringAtom StdoleFontBold	= new StringAtom("stdole.Font.Bold");
		/// <summary>
		/// The FontChanged event appears under two qualified texts, one under IFontEventsDisp and
		/// one under FontEvents, with the bare FontChanged atom between them.
		/// </summary>
		public static StringAtom StdoleFontEventsDispFontChanged	= new StringAtom("stdole.IFontEventsDisp.FontChanged");
		public static StringAtom FontChanged	= new StringAtom("FontChanged");
		public static StringAtom StdoleFontEventsFontChanged	= new StringAtom("stdole.FontEvents.FontChanged");
		public static StringAtom Refresh	= new StringAtom("Refresh");
		/// <summary>
		/// vb.Frame.Refresh pairs with the short Refresh atom above it.
		/// </summary>
		public static StringAtom VbFrameRefresh	= new StringAtom("vb.Frame.Refresh");
		public static StringAtom Cursor	= new StringAtom("Cursor");
		/// <summary>
		/// The stored text keeps the ~virtual. prefix and the @ sign exactly as written, and it
		/// differs from the field name.
		/// </summary>
		public static StringAtom FrameMousePointer	= new StringAtom("~virtual.@FrameX1.MousePointer");
		/// <summary>
		/// FileListBox names follow. CurrentPath is the short text declared just before
		/// vb.FileListBox.Path, so the short and qualified member words differ here.
		/// </summary>
		public static StringAtom ReadOnly	= new StringAtom("ReadOnly");
		public static StringAtom VbFileListBoxReadOnly	= new StringAtom("vb.FileListBox.ReadOnly");
		public static StringAtom Selected	= new StringAtom("Selected");
		public static StringAtom VbFileListBoxSelected	= new StringAtom("vb.FileListBox.Selected");
		public static StringAtom VbFileListBoxList	= new StringAtom("vb.FileListBox.List");
		public static StringAtom FileName	= new StringAtom("FileName");
		public static StringAtom VbFileListBoxFileName	= new StringAtom("vb.FileListBox.FileName");
		public static StringAtom Archive	= new StringAtom("Archive");
		public static StringAtom VbFileListBoxArchive	= new StringAtom("vb.FileListBox.Archive");
		public static StringAtom CurrentPath	= new StringAtom("CurrentPath");
		public static StringAtom VbFileListBoxPath	= new StringAtom("vb.FileListBox.Path");
		public static StringAtom VbFileListBoxAppearance	= new StringAtom("vb.FileListBox.Appearance");
		public static StringAtom Source	= new StringAtom("Source");
		/// <summary>
		/// ErrObject names use the lowercase vba. prefix, not vb.
		/// </summary>
		public static StringAtom VbaErrObjectSource	= new StringAtom("vba.ErrObject.Source");
		public static StringAtom VbaErrObjectRaise	= new StringAtom("vba.ErrObject.Raise");
		public static StringAtom Err	= new StringAtom("Err");
		public static StringAtom Number	= new StringAtom("Number");
		/// <summary>
		/// Err.Number is a dotted short form that sits between the plain Number atom and
		/// vba.ErrObject.Number.
		/// </summary>
		public static StringAtom ErrNumber	= new StringAtom("Err.Number");
		public static StringAtom VbaErrObjectNumber	= new StringAtom("vba.ErrObject.Number");
		public static StringAtom LastDllError	= new StringAtom("LastDllError");
		public static StringAtom VbaErrObjectLastDllError	= new StringAtom("vba.ErrObject.LastDllError");
		public static StringAtom HelpFile	= new StringAtom("HelpFile");
		public static StringAtom VbaErrObjectHelpFile	= new StringAtom("vba.ErrObject.HelpFile");
		public static StringAtom HelpContext	= new StringAtom("HelpContext");
		public static StringAtom VbaErrObjectHelpContext	= new StringAtom("vba.ErrObject.HelpContext");
		public static StringAtom Description	= new StringAtom("Description");
		public static StringAtom VbaErrObjectDescription	= new StringAtom("vba.ErrObject.Description");
		public static StringAtom VbaErrObjectClear	= new StringAtom("vba.ErrObject.Clear");
		public static StringAtom List	= new StringAtom("List");
		/// <summary>
		/// DriveListBox names follow. The short List atom above serves only as a neighbour for
		/// vb.DriveListBox.List, and DirList is a different text used in the DirListBox group.
		/// </summary>
		public static StringAtom VbDriveListBoxList	= new StringAtom("vb.DriveListBox.List");
		public static StringAtom Drive	= new StringAtom("Drive");
		public static StringAtom VbDriveListBoxDrive	= new StringAtom("vb.DriveListBox.Drive");
		public static StringAtom TopIndex	= new StringAtom("TopIndex");
		public static StringAtom VbDriveListBoxTopIndex	= new StringAtom("vb.DriveListBox.TopIndex");
		public static StringAtom Path	= new StringAtom("Path");
		/// <summary>
		/// DirListBox pairs put a Dir-prefixed short name beside each qualified name, for example
		/// DirListCount and vb.DirListBox.ListCount.
		/// </summary>
		public static StringAtom VbDirListBoxPath	= new StringAtom("vb.DirListBox.Path");
		public static StringAtom DirListIndex	= new StringAtom("DirListIndex");
		public static StringAtom VbDirListBoxListIndex	= new StringAtom("vb.DirListBox.ListIndex");
		public static StringAtom DirListCount	= new StringAtom("DirListCount");
		public static StringAtom VbDirListBoxListCount	= new StringAtom("vb.DirListBox.ListCount");
		public static StringAtom DirList	= new StringAtom("DirList");
		public static StringAtom VbDirListBoxList	= new StringAtom("vb.DirListBox.List");
		/// <summary>
		/// The border-style words include Fixed3D and FixedSingle, two vb-prefixed constant texts,
		/// and the separate namespace segments Windows.Forms and System, each stored as its own
		/// atom.
		/// </summary>
		public static StringAtom Fixed3D	= new StringAtom("Fixed3D");
		public static StringAtom SolidBorderStyleConstant	= new StringAtom("vbBSSolid");
		public static StringAtom FixedSingle	= new StringAtom("FixedSingle");
		public static StringAtom WindowsForms	= new StringAtom("Windows.Forms");
		public static StringAtom SystemNamespace	= new StringAtom("System");
		public static StringAtom TransparentConstant	= new StringAtom("vbTransparent");
		public static StringAtom BorderStyle	= new StringAtom("BorderStyle");
		public static StringAtom Appearance	= new StringAtom("Appearance");
		public static StringAtom VbDirListBoxAppearance	= new StringAtom("vb.DirListBox.Appearance");
		/// <summary>
		/// Collection names follow. GetEnumerator is declared as the short partner of
		/// vba.Collection._NewEnum.
		/// </summary>
		public static StringAtom GetEnumerator	= new StringAtom("GetEnumerator");
		public static StringAtom VbaCollectionNewEnum	= new StringAtom("vba.Collection._NewEnum");
		public static StringAtom Item	= new StringAtom("Item");
		public static StringAtom VbaCollectionItem	= new StringAtom("vba.Collection.Item");
		public static StringAtom RemoveItem	= new StringAtom("RemoveItem");
		public static StringAtom CollectionHelper	= new StringAtom("CollectionHelper");
		public static StringAtom RemoveAt	= new StringAtom("RemoveAt");
		public static StringAtom Remove	= new StringAtom("Remove");
		/// <summary>
		/// This qualified text starts with uppercase VBA., while the other Collection entries use
		/// vba. The spelling matters for case-sensitive comparison.
		/// </summary>
		public static StringAtom VbaCollectionRemove	= new StringAtom("VBA.Collection.Remove");
		public static StringAtom Count	= new StringAtom("Count");
		public static StringAtom VbaCollectionCount	= new StringAtom("vba.Collection.Count");
		/// <summary>
		/// BEFORE and AFTER each have an all-caps atom and a capitalised atom, four separate texts
		/// in total.
		/// </summary>
		public static StringAtom BeforeUpper	= new StringAtom("BEFORE");
		public static StringAtom Before	= new StringAtom("Before");
		public static StringAtom AfterUpper	= new StringAtom("AFTER");
		public static StringAtom After	= new StringAtom("After");
		public static StringAtom Add	= new StringAtom("Add");
		public static StringAtom VbaCollectionAdd	= new StringAtom("vba.Collection.Add");
		/// <summary>
		/// Clipboard names follow, mixing short method names, qualified vb.Clipboard texts and
		/// Windows Forms data-format paths.
		/// </summary>
		public static StringAtom VbClipboardClear	= new StringAtom("vb.Clipboard.Clear");
		public static StringAtom ClipboardSetText	= new StringAtom("Clipboard.SetText");
		public static StringAtom Clear	= new StringAtom("Clear");
		public static StringAtom SetText	= new StringAtom("SetText");
		/// <summary>
		/// This is an IntegerAtom holding 0, separate from the string atoms around it.
		/// </summary>
		public static IntegerAtom ZeroAtomValue	= new IntegerAtom(0);
		public static StringAtom VbCFText	= new StringAtom("vbCFText");
		public static StringAtom Val	= new StringAtom("Val");
		public static StringAtom VbClipboardSetText	= new StringAtom("vb.Clipboard.SetText");
		/// <summary>
		/// The Bitmap data-format path is stored as text beside SetData and vb.Clipboard.SetData.
		/// </summary>
		public static StringAtom BitmapDataFormat	= new StringAtom("System.Windows.Forms.DataFormats.Bitmap");
		public static StringAtom SetData	= new StringAtom("SetData");
		public static StringAtom VbClipboardSetData	= new StringAtom("vb.Clipboard.SetData");
		public static StringAtom RtfTextDataFormat	= new StringAtom("System.Windows.Forms.TextDataFormat.Rtf");
		/// <summary>
		/// This integer atom is negative and fits in a normal int. It sits next to the RTF
		/// text-format path.
		/// </summary>
		public static IntegerAtom RtfClipboardFormatId	= new IntegerAtom(-16639);
		public static StringAtom TextTextDataFormat	= new StringAtom("System.Windows.Forms.TextDataFormat.Text");
		/// <summary>
		/// This is an IntegerAtom holding 1. It sits next to the Text text-format path, just as the
		/// RTF pair does above.
		/// </summary>
		public static IntegerAtom TextClipboardFormatId	= new IntegerAtom(1);
		public static StringAtom GetText	= new StringAtom("GetText");
		public static StringAtom VbClipboardGetText	= new StringAtom("vb.Clipboard.GetText");
		public static StringAtom ContainsData	= new StringAtom("ContainsData");
		public static StringAtom VbClipboardGetFormat	= new StringAtom("vb.Clipboard.GetFormat");
		/// <summary>
		/// The Image and Clipboard type names are stored as text. Nothing here loads or resolves
		/// these types.
		/// </summary>
		public static StringAtom DrawingImageType	= new StringAtom("System.Drawing.Image");
		public static StringAtom GetData	= new StringAtom("GetData");
		public static StringAtom ClipboardType	= new StringAtom("System.Windows.Forms.Clipboard");
		public static StringAtom VbClipboardGetData	= new StringAtom("vb.Clipboard.GetData");
		/// <summary>
		/// The text is all uppercase, CLASSNOTSUPPORTED, and sits among the Clipboard entries.
		/// </summary>
		public static StringAtom ClassNotSupported	= new StringAtom("CLASSNOTSUPPORTED");
		public static StringAtom VbClipboard	= new StringAtom("vb.Clipboard");
		public static StringAtom EmptyString	= new StringAtom("");
		/// <summary>
		/// These Compound fields are given null explicitly, which is also the default for static
		/// reference fields. Any reader must handle null until some other code assigns a Compound.
		/// </summary>
		public static Compound PendingCompound01		= null;
		public static Compound PendingCompound02		= null;
		public static Compound PendingCompound03		= null;
		public static Compound PendingCompound04		= null;
		public static Compound PendingCompound05		= null;
		public static Compound PendingCompound06		= null;
		public static Compound PendingCompound07		= null;
		public static Compound PendingCompound08		= null;
		public static Compound PendingCompound09		= null;
		public static Compound PendingCompound10		= null;
		public static Compound PendingCompound11		= null;
		public static Compound PendingCompound12		= null;
		public static Compound PendingCompound13		= null;
		public static Compound PendingCompound14		= null;
		public static Compound PendingCompound15		= null;
		public static Compound PendingCompound16		= null;
		public static Compound PendingCompound17		= null;
		public static Compound PendingCompound18		= null;
		public static Compound PendingCompound19		= null;
		public static Compound PendingCompound20		= null;
		public static Compound PendingCompound21		= null;
		public static Compound PendingCompound22		= null;
		public static Compound PendingCompound23		= null;
		public static Compound PendingCompound24		= null;
		public static Compound PendingCompound25		= null;
		public static Compound PendingCompound26		= null;
		public static Compound PendingCompound27		= null;
		public static Compound PendingCompound28		= null;
		public static Compound PendingCompound29		= null;
		public static Compound PendingCompound30		= null;
		public static Compound PendingCompound31		= null;
		/// <summary>
		/// Like the other pending slots, this field is public, static and writable, so every user
		/// sees the same Compound, or null.
		/// </summary>
		public static Compound PendingCompound32		= null;
		public static Compound PendingCompound33		= null;
		public static Compound PendingCompound34		= null;
		public static Compound PendingCompound35		= null;
		public static Compound PendingCompound36		= null;
		public static Compound PendingCompound37		= null;
		public static Compound PendingCompound38		= null;
		public static Compound PendingCompound39		= null;
		public static Compound PendingCompound40		= null;
		public static Compound PendingCompound41		= null;
		public static Compound PendingCompound42		= null;
		public static Compound PendingCompound43		= null;
		public static Compound PendingCompound44		= null;
		public static Compound PendingCompound45		= null;
		public static Compound PendingCompound46		= null;
		public static Compound PendingCompound47		= null;
		public static Compound PendingCompound48		= null;
		public static Compound PendingCompound49		= null;
		public static Compound PendingCompound50		= null;
		public static Compound PendingCompound51		= null;
		public static Compound PendingCompound52		= null;
		public static Compound PendingCompound53		= null;
		public static Compound PendingCompound54		= null;
		public static Compound PendingCompound55		= null;
		public static Compound PendingCompound56		= null;
		public static Compound PendingCompound57		= null;
		public static Compound PendingCompound58		= null;
		public static Compound PendingCompound59		= null;
		public static Compound PendingCompound60		= null;
		public static Compound PendingCompound61		= null;
		public static Compound PendingCompound62		= null;
		public static Compound PendingCompound63		= null;
		public static Compound PendingCompound64		= null;
		public static Compound PendingCompound65		= null;
		public static Compound PendingCompound66		= null;
		public static Compound PendingCompound67		= null;
		public static Compound PendingCompound68		= null;
		public static Compound PendingCompound69		= null;
		public static Compound PendingCompound70		= null;
		public static Compound PendingCompound71		= null;
		public static Compound PendingCompound72		= null;
		public static Compound PendingCompound73		= null;
		public static Compound PendingCompound74		= null;
		public static Compound PendingCompound75		= null;
		public static Compound PendingCompound76		= null;
		public static Compound PendingCompound77		= null;
		public static Compound PendingCompound78		= null;
		public static Compound PendingCompound79		= null;
		public static Compound PendingCompound80		= null;
		public static Compound PendingCompound81		= null;
		public static Compound PendingCompound82		= null;
		public static Compound PendingCompound83		= null;
		public static Compound PendingCompound84		= null;
		public static Compound PendingCompound85		= null;
		public static Compound PendingCompound86		= null;
		public static Compound PendingCompound87		= null;
		public static Compound PendingCompound88		= null;
		public static Compound PendingCompound89		= null;
		public static Compound PendingCompound90		= null;
		public static Compound PendingCompound91		= null;
		public static Compound PendingCompound92		= null;
		public static Compound PendingCompound93		= null;
		public static Compound PendingCompound94		= null;
		public static Compound PendingCompound95		= null;
		public static Compound PendingCompound96		= null;
		public static Compound PendingCompound97		= null;
		public static Compound PendingCompound98		= null;
		public static Compound PendingCompound99		= null;
		public static Compound PendingCompound100		= null;
		public static Compound PendingCompound101		= null;
		public static Compound PendingCompound102		= null;
		public static Compound PendingCompound103		= null;
		public static Compound PendingCompound104		= null;
		public static Compound PendingCompound105		= null;
		public static Compound PendingCompound106		= null;
		public static Compound PendingCompound107		= null;
		public static Compound PendingCompound108		= null;
		public static Compound PendingCompound109		= null;
		public static Compound PendingCompound110		= null;
		public static Compound PendingCompound111		= null;
		public static Compound PendingCompound112		= null;
		public static Compound PendingCompound113		= null;
		public static Compound PendingCompound114		= null;
		public static Compound PendingCompound115		= null;
		public static Compound PendingCompound116		= null;
		/// <summary>
		/// This is the last pending slot. With the one before it, there are 117 Compound fields,
		/// numbered without gaps.
		/// </summary>
		public static Compound PendingCompound117		= null;

		
		#endregion Members

		#region Constructor
		/// <summary>
		/// The constructor sets nothing, because every member is static and reached through the
		/// type, not through an instance.
		/// </summary>
		public VbRuntimeNames()
		{
		}

		#endregion Constructor


	}
}
