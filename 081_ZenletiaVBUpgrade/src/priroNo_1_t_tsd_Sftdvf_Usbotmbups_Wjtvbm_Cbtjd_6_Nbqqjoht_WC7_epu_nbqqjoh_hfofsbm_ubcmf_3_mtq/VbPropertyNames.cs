/*
 * Builds a fixed table of parser atoms once, as public static fields: dotted keys for Visual Basic
 * control members such as vb.TextBox.BorderStyle, stdole.Picture and ~virtual.@ keys, Windows
 * Forms and System.Drawing type and member names, Visual Basic constant and function names, four
 * integer atoms and a numbered run of Compound fields left null. Nothing here reads or combines
 * the fields, and any code can reach them by name. Member-name atoms often sit just above a key
 * whose last segment they repeat or replace. The initializers run once, in textual order, no later
 * than the first access to a static field, and none of them reads another field, so reordering the
 * lines leaves every value unchanged.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
    /// <summary>
    /// The attribute marks instances for runtime serialization, but that kind of serialization
    /// writes instance fields only and this class declares none. A serialized instance therefore
    /// carries no data. Every atom below lives in static storage and is rebuilt by the type
    /// initializer in each process rather than restored from a stream.
    /// </summary>
    [System.Serializable]
    public class VbPropertyNames
    {
        /// <summary>
        /// The constructor does nothing, and no member needs an instance, because every field is
        /// static and is reached through the class name. Creating instances neither builds nor
        /// resets the table. The static initializers run once per application domain, however many
        /// instances are made.
        /// </summary>
        public VbPropertyNames() {
        }
        /// <summary>
        /// Every atom field is public static and neither readonly nor const, so any code can assign
        /// a different atom to it. That new reference is then what every later reader in the
        /// process gets. This key uses the vb. prefix followed by a control type and a member,
        /// which is the shape most keys below follow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagePictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Image.Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FrameX2BorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@FrameX2.BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelBorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Label.BorderStyle");
        /// <summary>
        /// This atom and the next each hold a complete enum member path as one text. The type name,
        /// the member names Fixed3D and None, and the namespace pieces System and Windows.Forms are
        /// also held separately below. The whole texts and the pieces are independent objects, so
        /// changing one spelling leaves the others as they were.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        /// <summary>
        /// The Image and PictureBox BorderStyle keys come after the two enum paths rather than
        /// before them, so declaration order does not keep each key beside the atoms near it in
        /// meaning. Order has no effect on any value, because no initializer here reads another
        /// field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Image.BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxBorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.BorderStyle");
        /// <summary>
        /// Joining the pieces with dots reproduces this text. System, then Windows.Forms, then
        /// BorderStyle gives System.Windows.Forms.BorderStyle, and adding Fixed3D from the next
        /// line gives the same text as BorderStyleFixed3DName above. The Windows.Forms atom already
        /// carries its inner dot, so the join needs only the dots between atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Fixed3DMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fixed3D");
        /// <summary>
        /// vbBSSolid is held as a bare identifier with no namespace or type prefix. vbTransparent,
        /// vbDefault and vbInvisible below are held the same way, so each equals only text written
        /// in that unqualified form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbBsSolidConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbBSSolid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
        /// <summary>
        /// This is one atom whose text contains a dot, not two atoms. Splitting it on the dot
        /// yields Windows and Forms, and no atom in the file holds either of those alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows.Forms");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        /// <summary>
        /// vbTransparent sits between the namespace pieces and the BorderStyle member name. It is
        /// the second bare Visual Basic constant, after vbBSSolid.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTransparentConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTransparent");
        /// <summary>
        /// BorderStyle has the same spelling as the last segment of all five BorderStyle keys. It
        /// is declared once, and the only key directly below it is the TextBox one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxBorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.BorderStyle");
        /// <summary>
        /// From here the TextBox entries mostly come as pairs: a Windows Forms member name followed
        /// by the vb.TextBox key whose last segment it matches. Examples are WordWrap with
        /// vb.TextBox.WordWrap, ScrollBars with vb.TextBox.ScrollBars, and PasswordChar with
        /// vb.TextBox.PasswordChar.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WordWrapMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WordWrap");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxWordWrapKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.WordWrap");
        /// <summary>
        /// SelText, SelStart and SelLength stand together with no member-name atom between them.
        /// The ComboBox selection keys further down differ: each is preceded by SelectedText,
        /// SelectionStart or SelectionLength.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxSelTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.SelText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxSelStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.SelStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxSelLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.SelLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxScrollBarsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.ScrollBars");
        /// <summary>
        /// No atom of its own stands above the Refresh key. The atom with the text Refresh is
        /// declared much lower, just above the PictureBox Cls key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxRefreshKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.Refresh");
        /// <summary>
        /// Of the three conversion names, only ChrW is written with its Microsoft.VisualBasic
        /// namespace. CStr and CChar are bare names, so text equal to these atoms must carry the
        /// namespace for ChrW and no namespace for the other two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChrWFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.ChrW");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CStrFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CStr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CCharFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CChar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordCharMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PasswordChar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxPasswordCharKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.PasswordChar");
        /// <summary>
        /// Here the member-name atom and the key's last segment differ: ReadOnly sits above
        /// vb.TextBox.Locked, so the Windows Forms name cannot be produced by cutting the key at
        /// its last dot. The same happens with Cursor above MousePointer, Dock above Align, Checked
        /// above the OptionButton Value key, and CheckState above the CheckBox Value key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadOnlyMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxLockedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.Locked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultilineMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Multiline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxMultilineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.Multiline");
        /// <summary>
        /// MousePointerConstants and VBRUN hold Visual Basic enum and library names as separate
        /// atoms without dots. AlignmentConstants and DrawStyleConstants later take the same form.
        /// IBeam and the Cursors type name follow, the latter in full System.Windows.Forms form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePointerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MousePointerConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbRunNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IBeamMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IBeam");
        /// <summary>
        /// The Cursors type is written with its full namespace, while the IBeam member above it is
        /// held alone. Joining the two with a dot yields System.Windows.Forms.Cursors.IBeam, a text
        /// that no single atom in the file contains.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDefaultConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbDefault");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxMousePointerKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.MousePointer");
        /// <summary>
        /// MaxLength, HideSelection and AcceptsReturn each precede their TextBox key, following the
        /// member-then-key pattern. The Alignment key breaks it: the atom above that key holds
        /// AlignmentConstants rather than Alignment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxLengthMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxMaxlengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.Maxlength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HideSelectionMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HideSelection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxHideSelectionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.HideSelection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlignmentConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.Alignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcceptsReturnMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcceptsReturn");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxAcceptsReturnKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.AcceptsReturn");
        /// <summary>
        /// vb.TextBox.Text has no member atom directly above it. The plain Text atom appears later,
        /// beside the ComboBox Text key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxAddItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.AddItem");
        /// <summary>
        /// Handle.ToInt32 is a single atom holding a two-part dotted path, so it stays whole
        /// wherever it is used. The key after it ends in hWnd, with a lower-case h and an
        /// upper-case W as written, so any comparison that respects case must use exactly that
        /// spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Path = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxHWndKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.hWnd");
        /// <summary>
        /// The stdole.Picture keys form a third prefix family beside vb. and ~virtual.@. Width,
        /// Type, Render, Hpal, Height and Handle each sit directly above the key whose final
        /// segment repeats them. In this group, the member atom equals the key text after its last
        /// dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Picture.Width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Picture.Type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenderMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Render");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureRenderKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Picture.Render");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HpalMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hpal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureHpalKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Picture.Hpal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Picture.Height");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureHandleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Picture.Handle");
        /// <summary>
        /// Line is a bare member name, like the Circle atom further down. Fourteen atoms pass
        /// between it and the next key, vb.PictureBox.Line, which is the longest stretch in the
        /// file without a key. The stretch mixes draw-mode texts, the FiveValue integer and
        /// System.Drawing names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Line");
        /// <summary>
        /// The two-letter text sb is lower-case, like g and p further down. Most other atoms here
        /// begin with an upper-case letter or with a prefix such as vb.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SbKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sb");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawStyleConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawStyleConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DashStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawStyleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawStyle");
        /// <summary>
        /// BF and B are separate atoms whose texts differ only by the trailing F. Because B is a
        /// prefix of BF, telling them apart needs a comparison on the whole text, not on the first
        /// letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BfDrawMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawRectangleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawRectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BDrawMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("B");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbInvisibleConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbInvisible");
        /// <summary>
        /// This is the first of four integer atoms. Each is built from a long literal, so its value
        /// is held as a 64-bit integer: FiveValue, OneValue, HundredValue and ZeroValue carry 5, 1,
        /// 100 and 0, and no other field here depends on them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FiveValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
        /// <summary>
        /// Transparent and, later, Black are held as full System.Drawing.Color member paths. The
        /// Pen, Graphics, SolidBrush and Image type names are also spelled with the System.Drawing
        /// namespace, unlike OLE_COLOR, which has none.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransparentColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Transparent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PenTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Pen");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PDrawMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("p");
        /// <summary>
        /// DrawLine, DrawWidth, RightToLeft, ForeColor, FillStyle and FillColor each precede a
        /// PictureBox key. For DrawLine the key ends in Line rather than DrawLine; for the other
        /// five, the member atom equals the key's last segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawLineMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxLineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.Line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawWidthMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxDrawWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.DrawWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightToLeftMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RightToLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxRightToLeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.RightToLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillStyleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxFillStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.FillStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillColorMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxFillColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.FillColor");
        /// <summary>
        /// Removing the set prefix from setCurrentY gives CurrentY, the last segment of the key two
        /// lines down, and getCurrentY works the same way with get. The X pair below repeats this
        /// pattern against the CurrentX key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCurrentYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCurrentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCurrentYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCurrentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxCurrentYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.CurrentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetCurrentXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("setCurrentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCurrentXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getCurrentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxCurrentXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.CurrentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        /// <summary>
        /// The Cls key is preceded by the Refresh member atom, so the key's last segment and the
        /// member text differ, as with ReadOnly and Locked.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxClsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.Cls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Y");
        /// <summary>
        /// The ScaleY and ScaleX keys each follow a one-letter member atom, and the Scale key
        /// follows the Scale atom. All three keys start with vb.PictureBox.Scale, so ScaleY and
        /// ScaleX both begin with the Scale key's full text, and only an exact whole-text
        /// comparison separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxScaleYKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.ScaleY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("X");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxScaleXKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.ScaleX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxScaleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.Scale");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CircleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Circle");
        /// <summary>
        /// Circle follows the Scale group with its own member atom. The OneValue integer atom comes
        /// right after the Circle key and before the two tilde-joined names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxCircleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.Circle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        /// <summary>
        /// These two names join VB and TwipsToPixels with a tilde instead of a dot, so splitting on
        /// dots leaves each as one segment. The tilde sits in the middle here, unlike the ~virtual
        /// keys, where it leads.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillRectangleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillRectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateGraphicsMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGraphics");
        /// <summary>
        /// CreateGraphics and the Graphics type name are held apart: the first is a bare member
        /// name and the second a full System.Drawing path. Neither text contains the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphicsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Graphics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Black");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidBrushTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.SolidBrush");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("g");
        /// <summary>
        /// g is a single lower-case letter held as its own atom, directly before the PSet key. The
        /// PSet key itself has mixed case, with an upper-case P and S.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxPSetKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.PSet");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeigthMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Heigth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxHeigthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.Heigth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxPointKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.Point");
        /// <summary>
        /// Several Picture keys share the final segment Picture: vb.Image.Picture at the top, this
        /// vb.PictureBox.Picture key, the virtual PictureBox1 key below, and the CheckBox and
        /// CommandButton Picture keys. The text before the last dot is what separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleModeMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxScaleModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.ScaleMode");
        /// <summary>
        /// The hDC key keeps a lower-case h with an upper-case D and C, the same casing pattern as
        /// the TextBox hWnd key. No member atom stands between it and the ScaleMode key above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxHdcKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.hDC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dock");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxAlignKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.Align");
        /// <summary>
        /// The AutoSize enum member is held as one full path, while SizeMode, the
        /// vb.PictureBox.AutoSize key and, further down, the AutoSize member name are separate
        /// atoms. The word AutoSize therefore appears in four different texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxSizeModeAutoSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.PictureBoxSizeMode.AutoSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeModeMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxAutoSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox.AutoSize");
        /// <summary>
        /// The suffix starts with a dot, unlike the plain BackgroundImage atom two lines down, so
        /// appending it to a name yields a member path directly. For example, PictureBox1 followed
        /// by .BackgroundImage gives PictureBox1.BackgroundImage. The .DownPicture and
        /// .DisabledPicture suffixes below are built the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".BackgroundImage");
        /// <summary>
        /// match-case! is neither a dotted name nor a key. It uses a hyphen and ends in an
        /// exclamation mark, and no other atom in the file has that shape.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseFlag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
        /// <summary>
        /// The virtual PictureBox1 keys name a numbered control, PictureBox1, rather than a control
        /// type. They sit between the vb.PictureBox keys and the OptionButton keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBox1PictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@PictureBox1.Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
        /// <summary>
        /// AutoSize stands above the virtual PictureBox1 AutoSize key, whereas the
        /// vb.PictureBox.AutoSize key above was preceded by SizeMode instead.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBox1AutoSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@PictureBox1.AutoSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OptionButton.Value");
        /// <summary>
        /// The helper instance name begins with a lower-case letter and ends in 1, while the type
        /// name just below begins upper-case and has no digit. The CommandButton helper pair
        /// further down follows the same pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonHelperInstanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("optionButtonHelper1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonHelperTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OptionButtonHelper");
        /// <summary>
        /// These OptionButton keys run without any member atom between them. Each of their last
        /// segments (Style, UseMaskColor, MaskColor, DownPicture, DisabledPicture, CorrectFlatStyle
        /// and Alignment) is also the last segment of a CheckBox key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OptionButton.Style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonUseMaskColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OptionButton.UseMaskColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonMaskColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OptionButton.MaskColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonDownPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OptionButton.DownPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonDisabledPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OptionButton.DisabledPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonCorrectFlatStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OptionButton.CorrectFlatStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionButtonAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OptionButton.Alignment");
        /// <summary>
        /// The ControlArray keys use the virtual prefix, and the bounds come in triples: a .NET
        /// method name, a Visual Basic name, then the key. That gives GetUpperBound, UBound and the
        /// UBound key, followed by GetLowerBound, LBound and the LBound key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetUpperBoundMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetUpperBound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UBoundMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UBound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayUBoundKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ControlArray.UBound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetLowerBoundMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetLowerBound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LBoundMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LBound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayLBoundKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ControlArray.LBound");
        /// <summary>
        /// After the bounds, Item precedes the Item key. The Count key is preceded by ControlCount,
        /// ControlHelper and Count, and the Index key follows System.Array.IndexOf and the Index
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ControlArray.Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlCountMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlHelperTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ControlArray.Count");
        /// <summary>
        /// System.Array.IndexOf is held as one fully qualified method path, with namespace, type
        /// and method in a single text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayIndexOfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Array.IndexOf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ControlArray.Index");
        /// <summary>
        /// The ComboBox entries pair .NET member names with keys whose last segment often differs:
        /// DropDownStyle above Style, SelectedText above SelText, and SelectionStart above
        /// SelStart. For TopIndex, Text and Locked, the member atom and the key segment are the
        /// same.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopIndexMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxTopIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ComboBox.TopIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownStyleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ComboBox.Style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ComboBox.Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedTextMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxSelTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ComboBox.SelText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxSelStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ComboBox.SelStart");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
        /// <summary>
        /// Two member atoms stand above the SelLength key: the .NET form SelectionLength and the
        /// Visual Basic form SelLength, the latter equal to the key's last segment. No other
        /// ComboBox key here has both forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxSelLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ComboBox.SelLength");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxLockedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ComboBox.Locked");
        /// <summary>
        /// The CheckBox keys mix paired and unpaired entries. CheckState, Appearance, Picture and
        /// CheckAlign precede the Value, Style, Picture and Alignment keys, while the UseMaskColor,
        /// MaskColor, DownPicture, DisabledPicture and CorrectFlatStyle keys stand alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox.Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxUseMaskColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox.UseMaskColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox.Style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
        /// <summary>
        /// Picture appears both as the member atom and as the last segment of the CheckBox key. The
        /// CommandButton Picture key below is preceded by Image instead.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox.Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxMaskColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox.MaskColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxDownPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox.DownPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxDisabledPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox.DisabledPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxCorrectFlatStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox.CorrectFlatStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckAlignMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox.Alignment");
        /// <summary>
        /// PerformClick and Focused both stand above the CommandButton Value key, and HundredValue
        /// follows it. None of the three texts repeats the segment Value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PerformClickMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformClick");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusedMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focused");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HundredValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(100L);
        /// <summary>
        /// The CommandButton TextAlign, UseMaskColor, Style, Picture, MaskColor, DownPicture and
        /// DisabledPicture keys each have member atoms above them. Picture takes Image as its
        /// member atom, and DownPicture and DisabledPicture each also have a dot-led suffix nearby.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonTextAlignKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.TextAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseMaskColorMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseMaskColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonUseMaskColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.UseMaskColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Appearance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        /// <summary>
        /// The CommandButton Style key is preceded by two atoms, the full
        /// System.Windows.Forms.Appearance type name and Style. The CheckBox Style key above was
        /// preceded by Appearance alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.Style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskColorMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonMaskColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.MaskColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DownPictureSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DownPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DownPictureMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DownPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonDownPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.DownPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisabledPictureSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DisabledPicture");
        /// <summary>
        /// GetObject, resources, CType and the System.Drawing.Image type sit together before the
        /// DisabledPicture member atom. This is the only place in the file where resources appears,
        /// and CType, like CStr and CChar, is held without a namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisabledPictureMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisabledPicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonHelperInstanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("commandButtonHelper1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonHelperTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommandButtonHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonDisabledPictureKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.DisabledPicture");
        /// <summary>
        /// Default and Cancel each come with a second member atom, AcceptButton or CancelButton,
        /// above their CommandButton key. The Cancel group also adds ZeroValue and the Equals name
        /// before its key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcceptButtonMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcceptButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonDefaultKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelButtonMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsOperatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonCancelKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.Cancel");
        /// <summary>
        /// The last two CommandButton groups each hold a full enum member path, the matching member
        /// name, and the key. They are FlatStyle.System with FlatStyle for the CorrectFlatStyle
        /// key, and TextImageRelation.ImageAboveText with TextImageRelation for the
        /// TextImageRelation key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleSystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FlatStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonCorrectFlatStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.CorrectFlatStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextImageRelationImageAboveTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextImageRelationMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextImageRelation");
        /// <summary>
        /// This is the last key in the file. FindForm and EmptyStringValue follow without any key
        /// after them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonTextImageRelationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton.TextImageRelation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// From here the fields have the Compound type from the compounds namespace instead of an
        /// atom type. Each is explicitly initialized to null, the same value a static reference
        /// field has by default, so until some code assigns one, reading it yields null and calling
        /// a member through it throws NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound01 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound02 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound03 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound05 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound06 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound07 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound08 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound09 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound33 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound36 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound40 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound41 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound42 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound43 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound44 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound45 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound46 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound47 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound48 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound49 = null;
        /// <summary>
        /// Each of these is a separate field, not an array element, so no code can reach them by
        /// index. A given slot is read or written only through its own name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound51 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound52 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound53 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound54 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound55 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound57 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound58 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound59 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound60 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound61 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound63 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound64 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound65 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound67 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound68 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound69 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound70 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound71 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound72 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound73 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound74 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound75 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound77 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound78 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound79 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound80 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound81 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound82 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound83 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound84 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound85 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound86 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound87 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound88 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound89 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound90 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound91 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound92 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound93 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound94 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound95 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound96 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound97 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound98 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound99 = null;
        /// <summary>
        /// The fields are numbered with two digits from 01 to 99 and with three digits from 100
        /// onward. An ordinal sort of the names therefore puts ReservedCompound100 to
        /// ReservedCompound104 between ReservedCompound10 and ReservedCompound11, not after
        /// ReservedCompound99.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound100 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound103 = null;
        /// <summary>
        /// This is the last numbered field. The sequence runs from ReservedCompound01 to
        /// ReservedCompound104 without gaps, 104 fields in all, each declared the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound104 = null;
    }
}
