/*
 * Holds a shared table of syntax atoms that mapping code elsewhere reads or fills in. Part of it
 * is 301 public static Compound slots, all starting as null. The rest are StringAtom, IntegerAtom
 * and one CharacterAtom fields, each built once from a fixed literal: identifiers, dotted member
 * paths, fully qualified type names, upper-case keywords and a few numbers. The class has no
 * instance state and no methods, so all use is by field access through the type name, and every
 * reader in the process sees the same objects. Nothing here links one field to another.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.VBUpgrade.Maps.ControlMappings
{
	/// <summary>
	/// The attribute marks the type for serialization, but every field is static. Runtime
	/// serializers only write instance fields, so a serialized MappingAtoms instance carries no
	/// data. The atoms and Compound slots are not saved or restored with it; a process that
	/// deserializes an instance gets the values its own static initializers produced, plus whatever
	/// its own code has assigned since.
	/// </summary>
	[Serializable()]
	public class MappingAtoms 
	{
		/// <summary>
		/// The public, empty constructor only lets callers create instances. With no instance
		/// fields, every instance is empty and interchangeable, and creating one neither triggers
		/// nor depends on anything done to the static fields. Code that needs an atom reads it from
		/// the type, for example MappingAtoms.ToStringName, without constructing anything.
		/// </summary>
		public MappingAtoms()
		{
		}
        #region Pdn Variables
        /// <summary>
        /// First of 301 public static Compound slots, numbered Compound1 to Compound301 with no
        /// gaps. Each is explicitly set to null, which matches the default a static reference field
        /// would get anyway. Nothing in this class assigns them later, so a slot holds a Compound
        /// only after outside code stores one. Until then, reading the slot gives null, and using
        /// it as a Compound throws a NullReferenceException.
        /// </summary>
        public static Compound Compound1 = null;
        /// <summary>
        /// The slots are plain public static fields, not readonly. Any code that can see the class
        /// can replace a stored Compound at any time, and that change is seen by every later reader
        /// in the same application domain. The class applies no locking, so code that fills or
        /// reads slots from several threads has to order those accesses itself.
        /// </summary>
        public static Compound Compound2 = null;
        public static Compound Compound3 = null;
        public static Compound Compound4 = null;
        public static Compound Compound5 = null;
        public static Compound Compound6 = null;
        public static Compound Compound7 = null;
        public static Compound Compound8 = null;
        public static Compound Compound9 = null;
        public static Compound Compound10 = null;
        public static Compound Compound11 = null;
        public static Compound Compound12 = null;
        public static Compound Compound13 = null;
        public static Compound Compound14 = null;
        public static Compound Compound15 = null;
        public static Compound Compound16 = null;
        public static Compound Compound17 = null;
        public static Compound Compound18 = null;
        public static Compound Compound19 = null;
        public static Compound Compound20 = null;
        public static Compound Compound21 = null;
        public static Compound Compound22 = null;
        public static Compound Compound23 = null;
        public static Compound Compound24 = null;
        public static Compound Compound25 = null;
        public static Compound Compound26 = null;
        public static Compound Compound27 = null;
        public static Compound Compound28 = null;
        public static Compound Compound29 = null;
        public static Compound Compound30 = null;
        public static Compound Compound31 = null;
        public static Compound Compound32 = null;
        public static Compound Compound33 = null;
        public static Compound Compound34 = null;
        public static Compound Compound35 = null;
        public static Compound Compound36 = null;
        public static Compound Compound37 = null;
        public static Compound Compound38 = null;
        public static Compound Compound39 = null;
        public static Compound Compound40 = null;
        public static Compound Compound41 = null;
        public static Compound Compound42 = null;
        public static Compound Compound43 = null;
        public static Compound Compound44 = null;
        public static Compound Compound45 = null;
        public static Compound Compound46 = null;
        public static Compound Compound47 = null;
        public static Compound Compound48 = null;
        public static Compound Compound49 = null;
        public static Compound Compound50 = null;
        public static Compound Compound51 = null;
        public static Compound Compound52 = null;
        public static Compound Compound53 = null;
        public static Compound Compound54 = null;
        public static Compound Compound55 = null;
        public static Compound Compound56 = null;
        public static Compound Compound57 = null;
        public static Compound Compound58 = null;
        public static Compound Compound59 = null;
        public static Compound Compound60 = null;
        public static Compound Compound61 = null;
        public static Compound Compound62 = null;
        public static Compound Compound63 = null;
        public static Compound Compound64 = null;
        public static Compound Compound65 = null;
        public static Compound Compound66 = null;
        public static Compound Compound67 = null;
        public static Compound Compound68 = null;
        public static Compound Compound69 = null;
        public static Compound Compound70 = null;
        public static Compound Compound71 = null;
        public static Compound Compound72 = null;
        public static Compound Compound73 = null;
        public static Compound Compound74 = null;
        public static Compound Compound75 = null;
        public static Compound Compound76 = null;
        public static Compound Compound77 = null;
        public static Compound Compound78 = null;
        public static Compound Compound79 = null;
        public static Compound Compound80 = null;
        public static Compound Compound81 = null;
        public static Compound Compound82 = null;
        public static Compound Compound83 = null;
        public static Compound Compound84 = null;
        public static Compound Compound85 = null;
        public static Compound Compound86 = null;
        public static Compound Compound87 = null;
        public static Compound Compound88 = null;
        public static Compound Compound89 = null;
        public static Compound Compound90 = null;
        public static Compound Compound91 = null;
        public static Compound Compound92 = null;
        public static Compound Compound93 = null;
        public static Compound Compound94 = null;
        public static Compound Compound95 = null;
        public static Compound Compound96 = null;
        public static Compound Compound97 = null;
        public static Compound Compound98 = null;
        public static Compound Compound99 = null;
        /// <summary>
        /// The numeric suffix is the only thing that tells one slot from another. Nothing here ties
        /// a number to any particular content. A maintainer renumbering, removing or inserting
        /// slots must update every outside reference by name. Because the fields are public, such a
        /// change is a breaking change for any assembly compiled against this class.
        /// </summary>
        public static Compound Compound100 = null;
        public static Compound Compound101 = null;
        public static Compound Compound102 = null;
        public static Compound Compound103 = null;
        public static Compound Compound104 = null;
        public static Compound Compound105 = null;
        public static Compound Compound106 = null;
        public static Compound Compound107 = null;
        public static Compound Compound108 = null;
        public static Compound Compound109 = null;
        public static Compound Compound110 = null;
        public static Compound Compound111 = null;
        public static Compound Compound112 = null;
        public static Compound Compound113 = null;
        public static Compound Compound114 = null;
        public static Compound Compound115 = null;
        public static Compound Compound116 = null;
        public static Compound Compound117 = null;
        public static Compound Compound118 = null;
        public static Compound Compound119 = null;
        public static Compound Compound120 = null;
        public static Compound Compound121 = null;
        public static Compound Compound122 = null;
        public static Compound Compound123 = null;
        public static Compound Compound124 = null;
        public static Compound Compound125 = null;
        public static Compound Compound126 = null;
        public static Compound Compound127 = null;
        public static Compound Compound128 = null;
        public static Compound Compound129 = null;
        public static Compound Compound130 = null;
        public static Compound Compound131 = null;
        public static Compound Compound132 = null;
        public static Compound Compound133 = null;
        public static Compound Compound134 = null;
        public static Compound Compound135 = null;
        public static Compound Compound136 = null;
        public static Compound Compound137 = null;
        public static Compound Compound138 = null;
        public static Compound Compound139 = null;
        public static Compound Compound140 = null;
        public static Compound Compound141 = null;
        public static Compound Compound142 = null;
        public static Compound Compound143 = null;
        public static Compound Compound144 = null;
        public static Compound Compound145 = null;
        public static Compound Compound146 = null;
        public static Compound Compound147 = null;
        public static Compound Compound148 = null;
        public static Compound Compound149 = null;
        public static Compound Compound150 = null;
        public static Compound Compound151 = null;
        public static Compound Compound152 = null;
        public static Compound Compound153 = null;
        public static Compound Compound154 = null;
        public static Compound Compound155 = null;
        public static Compound Compound156 = null;
        public static Compound Compound157 = null;
        public static Compound Compound158 = null;
        public static Compound Compound159 = null;
        public static Compound Compound160 = null;
        public static Compound Compound161 = null;
        public static Compound Compound162 = null;
        public static Compound Compound163 = null;
        public static Compound Compound164 = null;
        public static Compound Compound165 = null;
        public static Compound Compound166 = null;
        public static Compound Compound167 = null;
        public static Compound Compound168 = null;
        public static Compound Compound169 = null;
        public static Compound Compound170 = null;
        public static Compound Compound171 = null;
        public static Compound Compound172 = null;
        public static Compound Compound173 = null;
        public static Compound Compound174 = null;
        public static Compound Compound175 = null;
        public static Compound Compound176 = null;
        public static Compound Compound177 = null;
        public static Compound Compound178 = null;
        public static Compound Compound179 = null;
        public static Compound Compound180 = null;
        public static Compound Compound181 = null;
        public static Compound Compound182 = null;
        public static Compound Compound183 = null;
        public static Compound Compound184 = null;
        public static Compound Compound185 = null;
        public static Compound Compound186 = null;
        public static Compound Compound187 = null;
        public static Compound Compound188 = null;
        public static Compound Compound189 = null;
        public static Compound Compound190 = null;
        public static Compound Compound191 = null;
        public static Compound Compound192 = null;
        public static Compound Compound193 = null;
        public static Compound Compound194 = null;
        public static Compound Compound195 = null;
        public static Compound Compound196 = null;
        public static Compound Compound197 = null;
        public static Compound Compound198 = null;
        public static Compound Compound199 = null;
        /// <summary>
        /// Assigning one slot leaves all other slots untouched. Each field is an independent
        /// reference, so setting Compound200 does not initialize Compound201 or any earlier slot.
        /// If several slots are read together, code that reads them should handle each one being
        /// null on its own.
        /// </summary>
        public static Compound Compound200 = null;
        public static Compound Compound201 = null;
        public static Compound Compound202 = null;
        public static Compound Compound203 = null;
        public static Compound Compound204 = null;
        public static Compound Compound205 = null;
        public static Compound Compound206 = null;
        public static Compound Compound207 = null;
        public static Compound Compound208 = null;
        public static Compound Compound209 = null;
        public static Compound Compound210 = null;
        public static Compound Compound211 = null;
        public static Compound Compound212 = null;
        public static Compound Compound213 = null;
        public static Compound Compound214 = null;
        public static Compound Compound215 = null;
        public static Compound Compound216 = null;
        public static Compound Compound217 = null;
        public static Compound Compound218 = null;
        public static Compound Compound219 = null;
        public static Compound Compound220 = null;
        public static Compound Compound221 = null;
        public static Compound Compound222 = null;
        public static Compound Compound223 = null;
        public static Compound Compound224 = null;
        public static Compound Compound225 = null;
        public static Compound Compound226 = null;
        public static Compound Compound227 = null;
        public static Compound Compound228 = null;
        public static Compound Compound229 = null;
        public static Compound Compound230 = null;
        public static Compound Compound231 = null;
        public static Compound Compound232 = null;
        public static Compound Compound233 = null;
        public static Compound Compound234 = null;
        public static Compound Compound235 = null;
        public static Compound Compound236 = null;
        public static Compound Compound237 = null;
        public static Compound Compound238 = null;
        public static Compound Compound239 = null;
        public static Compound Compound240 = null;
        public static Compound Compound241 = null;
        public static Compound Compound242 = null;
        public static Compound Compound243 = null;
        public static Compound Compound244 = null;
        public static Compound Compound245 = null;
        public static Compound Compound246 = null;
        public static Compound Compound247 = null;
        public static Compound Compound248 = null;
        public static Compound Compound249 = null;
        public static Compound Compound250 = null;
        public static Compound Compound251 = null;
        public static Compound Compound252 = null;
        public static Compound Compound253 = null;
        public static Compound Compound254 = null;
        public static Compound Compound255 = null;
        public static Compound Compound256 = null;
        public static Compound Compound257 = null;
        public static Compound Compound258 = null;
        public static Compound Compound259 = null;
        public static Compound Compound260 = null;
        public static Compound Compound261 = null;
        public static Compound Compound262 = null;
        public static Compound Compound263 = null;
        public static Compound Compound264 = null;
        public static Compound Compound265 = null;
        public static Compound Compound266 = null;
        public static Compound Compound267 = null;
        public static Compound Compound268 = null;
        public static Compound Compound269 = null;
        public static Compound Compound270 = null;
        public static Compound Compound271 = null;
        public static Compound Compound272 = null;
        public static Compound Compound273 = null;
        public static Compound Compound274 = null;
        public static Compound Compound275 = null;
        public static Compound Compound276 = null;
        public static Compound Compound277 = null;
        public static Compound Compound278 = null;
        public static Compound Compound279 = null;
        public static Compound Compound280 = null;
        public static Compound Compound281 = null;
        public static Compound Compound282 = null;
        public static Compound Compound283 = null;
        public static Compound Compound284 = null;
        public static Compound Compound285 = null;
        public static Compound Compound286 = null;
        public static Compound Compound287 = null;
        public static Compound Compound288 = null;
        public static Compound Compound289 = null;
        public static Compound Compound290 = null;
        public static Compound Compound291 = null;
        public static Compound Compound292 = null;
        public static Compound Compound293 = null;
        public static Compound Compound294 = null;
        public static Compound Compound295 = null;
        public static Compound Compound296 = null;
        public static Compound Compound297 = null;
        public static Compound Compound298 = null;
        public static Compound Compound299 = null;
        public static Compound Compound300 = null;
        /// <summary>
        /// Compound301 is the last slot. Static initializers run in the order the fields are
        /// written, so every slot is set to null before the first StringAtom below is constructed.
        /// The class has no static constructor. The runtime may therefore run all these
        /// initializers at any point before the first static field is read, not necessarily when
        /// the class is first mentioned.
        /// </summary>
        public static Compound Compound301 = null;
        #endregion
        #region Consts Variables
        /// <summary>
        /// Start of the constant atoms. Each field is created once by its initializer and is then
        /// shared, as one object, by every reader. Like the Compound slots, these fields are not
        /// readonly, so reassigning one from outside changes the atom that every later reader
        /// receives.
        /// </summary>
        public static StringAtom ToStringName = new StringAtom("ToString");
        public static StringAtom SelImageName = new StringAtom("SelImage");
        public static StringAtom ReferenceEqualsName = new StringAtom("ReferenceEquals");
        /// <summary>
        /// ObjectKeyword holds the lower-case text "object", while ObjectName further down holds
        /// "Object". They are two separate atoms whose text differs only in the case of the first
        /// letter. Choosing one over the other therefore supplies different text wherever the atom
        /// is used.
        /// </summary>
        public static StringAtom ObjectKeyword = new StringAtom("object");
        public static StringAtom IComboItemName = new StringAtom("IComboItem");
        public static StringAtom IComboItemsName = new StringAtom("IComboItems");
        /// <summary>
        /// The collection type names are full namespace paths written with dots throughout. The
        /// nested collection type is included, with its enclosing type's name inside the dotted
        /// path. The text is stored exactly as written and is not split into namespace, type and
        /// member parts here.
        /// </summary>
        public static StringAtom ComboBoxObjectCollectionTypeName = new StringAtom("System.Windows.Forms.ComboBox.ObjectCollection");
        public static StringAtom SelectedTextName = new StringAtom("SelectedText");
        public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
        public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");
        public static StringAtom SelectedItemName = new StringAtom("SelectedItem");
        public static StringAtom GetHiconName = new StringAtom("GetHicon");
        public static StringAtom BitmapTypeName = new StringAtom("System.Drawing.Bitmap");
        public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
        /// <summary>
        /// VbName holds the lower-case two-letter text "vb", unlike the other identifier atoms
        /// nearby, which use mixed case. The atom stores only those two characters, with no
        /// separator or qualifier added.
        /// </summary>
        public static StringAtom VbName = new StringAtom("vb");
        public static StringAtom GetImageFromCursorName = new StringAtom("GetImageFromCursor");
        public static StringAtom ImagesHelperName = new StringAtom("ImagesHelper");
        public static StringAtom ComboItemsName = new StringAtom("ComboItems");
        public static StringAtom LockedName = new StringAtom("Locked");
        public static StringAtom IndentationName = new StringAtom("Indentation");
        public static StringAtom ComboBoxTypeName = new StringAtom("System.Windows.Forms.ComboBox");
        /// <summary>
        /// Add1Name ("Add1") and AddName ("Add", declared further down) are distinct atoms with
        /// distinct text. Code picking between them gets either the name with the trailing digit or
        /// the plain name. Neither is derived from the other.
        /// </summary>
        public static StringAtom Add1Name = new StringAtom("Add1");
        /// <summary>
        /// Several names come in two forms. One is qualified with an MSComctlLib prefix, such as
        /// "MSComctlLib.Nodes"; the other is bare, such as NodesName holding "Nodes". These are
        /// separate atoms, and the qualified text is not built from the bare one, so changing one
        /// leaves the other as it was.
        /// </summary>
        public static StringAtom NodesTypeName = new StringAtom("MSComctlLib.Nodes");
        public static StringAtom FindName = new StringAtom("Find");
        public static StringAtom INodesName = new StringAtom("INodes");
        public static StringAtom TreeNodeCollectionTypeName = new StringAtom("System.Windows.Forms.TreeNodeCollection");
        public static StringAtom EnsureVisibleName = new StringAtom("EnsureVisible");
        public static StringAtom CreateDragImageName = new StringAtom("CreateDragImage");
        public static StringAtom IsVisibleName = new StringAtom("IsVisible");
        public static StringAtom SelectedImageIndexName = new StringAtom("SelectedImageIndex");
        public static StringAtom TreeViewName = new StringAtom("TreeView");
        public static StringAtom IsSelectedName = new StringAtom("IsSelected");
        /// <summary>
        /// TreeViewTopNodeName holds a whole dotted member path, "TreeView.TopNode", in a single
        /// atom. It is one string containing a dot, not two joined atoms; TreeViewName holds only
        /// "TreeView". Any code that splits or joins on the dot does so outside this class.
        /// </summary>
        public static StringAtom TreeViewTopNodeName = new StringAtom("TreeView.TopNode");
        public static StringAtom PrevNodeName = new StringAtom("PrevNode");
        public static StringAtom NextNodeName = new StringAtom("NextNode");
        public static StringAtom LastSiblingName = new StringAtom("LastSibling");
        public static StringAtom ImageName = new StringAtom("Image");
        public static StringAtom FullPathName = new StringAtom("FullPath");
        public static StringAtom ForeColorName = new StringAtom("ForeColor");
        public static StringAtom FirstSiblingName = new StringAtom("FirstSibling");
        public static StringAtom ExpandedImageName = new StringAtom("ExpandedImage");
        public static StringAtom ExpandName = new StringAtom("Expand");
        public static StringAtom CollapseName = new StringAtom("Collapse");
        public static StringAtom NodeTypeName = new StringAtom("MSComctlLib.Node");
        public static StringAtom ExpandedName = new StringAtom("Expanded");
        public static StringAtom IsExpandedName = new StringAtom("IsExpanded");
        public static StringAtom GetNodeCountName = new StringAtom("GetNodeCount");
        public static StringAtom FirstNodeName = new StringAtom("FirstNode");
        public static StringAtom CheckedName = new StringAtom("Checked");
        public static StringAtom TreeViewFontName = new StringAtom("TreeView.Font");
        public static StringAtom FontTypeName = new StringAtom("System.Drawing.Font");
        public static StringAtom NodeFontName = new StringAtom("NodeFont");
        /// <summary>
        /// The FontStyle members are stored as fully qualified enum member paths, for example
        /// "System.Drawing.FontStyle.Bold". The enum type name is not kept as a separate atom here.
        /// The two entries differ only in the final member name.
        /// </summary>
        public static StringAtom FontStyleRegularName = new StringAtom("System.Drawing.FontStyle.Regular");
        public static StringAtom FontStyleBoldName = new StringAtom("System.Drawing.FontStyle.Bold");
        public static StringAtom NodeFontStyleName = new StringAtom("NodeFont.Style");
        public static StringAtom INodeName = new StringAtom("INode");
        public static StringAtom TreeNodeTypeName = new StringAtom("System.Windows.Forms.TreeNode");
        /// <summary>
        /// SelectedNodeBeginEditName joins a property and a method in one dotted text,
        /// "SelectedNode.BeginEdit". SelectedNodeName holds just "SelectedNode", so the two are
        /// separate atoms rather than prefix and suffix of each other.
        /// </summary>
        public static StringAtom SelectedNodeBeginEditName = new StringAtom("SelectedNode.BeginEdit");
        public static StringAtom GetNodeAtName = new StringAtom("GetNodeAt");
        public static StringAtom VisibleCountName = new StringAtom("VisibleCount");
        public static StringAtom SortedName = new StringAtom("Sorted");
        public static StringAtom SingleSelName = new StringAtom("SingleSel");
        public static StringAtom SelectedNodeName = new StringAtom("SelectedNode");
        public static StringAtom ScrollableName = new StringAtom("Scrollable");
        public static StringAtom PathSeparatorName = new StringAtom("PathSeparator");
        public static StringAtom OLEDragModeName = new StringAtom("OLEDragMode");
        public static StringAtom NodesName = new StringAtom("Nodes");
        public static StringAtom ShowRootLinesName = new StringAtom("ShowRootLines");
        public static StringAtom CausesValidationName = new StringAtom("CausesValidation");
        public static StringAtom LineStyleName = new StringAtom("LineStyle");
        public static StringAtom LabelEditName = new StringAtom("LabelEdit");
        public static StringAtom IndentName = new StringAtom("Indent");
        public static StringAtom HotTrackingName = new StringAtom("HotTracking");
        public static StringAtom HideSelectionName = new StringAtom("HideSelection");
        public static StringAtom FullRowSelectName = new StringAtom("FullRowSelect");
        public static StringAtom DropHighlightName = new StringAtom("DropHighlight");
        public static StringAtom CheckBoxesName = new StringAtom("CheckBoxes");
        /// <summary>
        /// The identifiers beginning with "cc" or "vb" are kept exactly as written, with lower-case
        /// prefixes, and are not qualified with any enum or type name. The atoms holding enum type
        /// names, such as BorderStyleConstantsName, are separate fields.
        /// </summary>
        public static StringAtom CcFixedSingleName = new StringAtom("ccFixedSingle");
        public static StringAtom VbBSSolidName = new StringAtom("vbBSSolid");
        public static StringAtom BorderStyleConstantsName = new StringAtom("BorderStyleConstants");
        public static StringAtom CcNoneName = new StringAtom("ccNone");
        public static StringAtom VbTransparentName = new StringAtom("vbTransparent");
        public static StringAtom Fixed3DName = new StringAtom("Fixed3D");
        public static StringAtom Cc3DName = new StringAtom("cc3D");
        public static StringAtom NoneName = new StringAtom("None");
        /// <summary>
        /// WindowsFormsName holds "Windows.Forms" and SystemName holds "System". Joined with a dot,
        /// their texts would read "System.Windows.Forms", but no such joining happens here. The
        /// full type-name atoms elsewhere in this class carry that prefix inside their own literal
        /// text.
        /// </summary>
        public static StringAtom WindowsFormsName = new StringAtom("Windows.Forms");
        public static StringAtom SystemName = new StringAtom("System");
        public static StringAtom MSComctlLibName = new StringAtom("MSComctlLib");
        public static StringAtom AppearanceConstantsName = new StringAtom("AppearanceConstants");
        public static StringAtom CcFlatName = new StringAtom("ccFlat");
        public static StringAtom TreeViewTypeName = new StringAtom("System.Windows.Forms.TreeView");
        /// <summary>
        /// TmpBoolName and TmpTabName hold lower-case identifiers, "tmpBool" and "tmpTab". They are
        /// plain names like the rest, stored as single atoms with no type information attached.
        /// </summary>
        public static StringAtom TmpBoolName = new StringAtom("tmpBool");
        public static StringAtom TmpTabName = new StringAtom("tmpTab");
        public static StringAtom SelectTabName = new StringAtom("SelectTab");
        public static StringAtom SelectedName = new StringAtom("Selected");
        public static StringAtom ImageVarTypeName = new StringAtom("ImageVarType");
        public static StringAtom SetImageIndexName = new StringAtom("SetImageIndex");
        public static StringAtom TabPageHelperName = new StringAtom("TabPageHelper");
        /// <summary>
        /// ImageListImagesIndexOfKeyName holds a three-part dotted path in one atom.
        /// IndexOfKeyName, further down, holds only "IndexOfKey". Because they are separate
        /// literals, a change to one does not affect the other.
        /// </summary>
        public static StringAtom ImageListImagesIndexOfKeyName = new StringAtom("ImageList.Images.IndexOfKey");
        public static StringAtom TabControlName = new StringAtom("TabControl");
        public static StringAtom HighLightedName = new StringAtom("HighLighted");
        public static StringAtom ITabName = new StringAtom("ITab");
        public static StringAtom NumTabsName = new StringAtom("NumTabs");
        public static StringAtom ControlDefaultName = new StringAtom("ControlDefault");
        public static StringAtom TabPageTypeName = new StringAtom("System.Windows.Forms.TabPage");
        public static StringAtom ITabsTypeName = new StringAtom("MSComctlLib.ITabs");
        public static StringAtom ITabsName = new StringAtom("ITabs");
        public static StringAtom TabPageCollectionTypeName = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
        /// <summary>
        /// OleDropModeName ("OleDropMode") and OleDragName ("OleDrag") have counterparts further
        /// down, OLEDropModeName and OLEDragName, whose text is written "OLE" in capitals. Each
        /// pair holds text that differs only in letter case, and the two members of a pair are
        /// separate atoms.
        /// </summary>
        public static StringAtom OleDropModeName = new StringAtom("OleDropMode");
        public static StringAtom OleDragName = new StringAtom("OleDrag");
        public static StringAtom DeselectAllName = new StringAtom("DeselectAll");
        public static StringAtom TabWidthStyleConstantsName = new StringAtom("TabWidthStyleConstants");
        public static StringAtom SizeModeName = new StringAtom("SizeMode");
        public static StringAtom TabStyleName = new StringAtom("TabStyle");
        public static StringAtom TabsName = new StringAtom("Tabs");
        public static StringAtom TabPagesName = new StringAtom("TabPages");
        public static StringAtom TabMinWidthName = new StringAtom("TabMinWidth");
        public static StringAtom HeigthName = new StringAtom("Heigth");
        public static StringAtom TabStyleConstantsName = new StringAtom("TabStyleConstants");
        public static StringAtom ShowToolTipsName = new StringAtom("ShowToolTips");
        public static StringAtom SeparatorsName = new StringAtom("Separators");
        public static StringAtom TabName = new StringAtom("Tab");
        public static StringAtom SelectedTabName = new StringAtom("SelectedTab");
        public static StringAtom PlacementConstantsName = new StringAtom("PlacementConstants");
        public static StringAtom AlignmentName = new StringAtom("Alignment");
        public static StringAtom MultiSelectName = new StringAtom("MultiSelect");
        public static StringAtom MultilineName = new StringAtom("Multiline");
        public static StringAtom HWndName = new StringAtom("hWnd");
        public static StringAtom HotTrackName = new StringAtom("HotTrack");
        public static StringAtom ClientTopName = new StringAtom("ClientTop");
        public static StringAtom ClientLeftName = new StringAtom("ClientLeft");
        /// <summary>
        /// ClientSizeWidthName and ClientSizeHeightName each hold a dotted path, "ClientSize.Width"
        /// and "ClientSize.Height". ClientSizeName holds just "ClientSize" and SizeName holds just
        /// "Size". None of these atoms is built from another.
        /// </summary>
        public static StringAtom ClientSizeWidthName = new StringAtom("ClientSize.Width");
        public static StringAtom SizeName = new StringAtom("Size");
        public static StringAtom ClientSizeName = new StringAtom("ClientSize");
        public static StringAtom ClientSizeHeightName = new StringAtom("ClientSize.Height");
        public static StringAtom TabControlExtensionName = new StringAtom("TabControlExtension");
        public static StringAtom TabControlTypeName = new StringAtom("System.Windows.Forms.TabControl");
        public static StringAtom ExtractIconName = new StringAtom("ExtractIcon");
        public static StringAtom CreateGraphicsName = new StringAtom("CreateGraphics");
        /// <summary>
        /// TwipsToPixelsXName and TwipsToPixelsYName hold text containing a tilde between two
        /// parts. The atoms store that text as a single string, exactly as written. Nothing in this
        /// class splits it at the tilde or reads anything from the part before it.
        /// </summary>
        public static StringAtom TwipsToPixelsXName = new StringAtom("VB~TwipsToPixelsX");
        public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
        public static StringAtom DrawName = new StringAtom("Draw");
        public static StringAtom IImagesTypeName = new StringAtom("MSComctlLib.IImages");
        public static StringAtom ListImageTypeName = new StringAtom("MSComctlLib.ListImage");
        public static StringAtom IndexOfKeyName = new StringAtom("IndexOfKey");
        public static StringAtom ComctlImageListTypeName = new StringAtom("MSComctlLib.ImageList");
        public static StringAtom IImageName = new StringAtom("IImage");
        public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
        public static StringAtom AddName = new StringAtom("Add");
        public static StringAtom PictureName = new StringAtom("Picture");
        public static StringAtom TempImageName = new StringAtom("tempImage");
        public static StringAtom GetImageItemName = new StringAtom("GetImageItem");
        public static StringAtom ImageListHelperName = new StringAtom("ImageListHelper");
        public static StringAtom IImagesName = new StringAtom("IImages");
        public static StringAtom ImageCollectionTypeName = new StringAtom("System.Windows.Forms.ImageList.ImageCollection");
        /// <summary>
        /// Sixteen is an IntegerAtom built from the long literal 16L, not a string. It is one of
        /// the numeric atoms here, along with MinusOne, Zero and One; the L suffix means each is
        /// built from a 64-bit value.
        /// </summary>
        public static IntegerAtom Sixteen = new IntegerAtom(16L);
        public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
        public static StringAtom ImageSizeName = new StringAtom("ImageSize");
        public static StringAtom RefreshName = new StringAtom("Refresh");
        public static StringAtom TransparentColorName = new StringAtom("TransparentColor");
        /// <summary>
        /// ColorTranslatorToOleName holds a fully qualified static method path,
        /// "System.Drawing.ColorTranslator.ToOle", in a single atom. This class does not call
        /// ColorTranslator; it only stores the text.
        /// </summary>
        public static StringAtom ColorTranslatorToOleName = new StringAtom("System.Drawing.ColorTranslator.ToOle");
        public static StringAtom OverlayName = new StringAtom("Overlay");
        public static StringAtom HImageListName = new StringAtom("hImageList");
        public static StringAtom UseMaskColorName = new StringAtom("UseMaskColor");
        public static StringAtom ObjectName = new StringAtom("Object");
        public static StringAtom ImageListStreamerTypeName = new StringAtom("System.Windows.Forms.ImageListStreamer");
        /// <summary>
        /// DotImageStreamName holds ".ImageStream" with a leading dot, while ImageStreamName, a few
        /// fields below, holds "ImageStream" without it. The two are distinct atoms, and the dotted
        /// form is a literal of its own rather than a dot added to the other.
        /// </summary>
        public static StringAtom DotImageStreamName = new StringAtom(".ImageStream");
        /// <summary>
        /// MatchCaseKeyword holds "match-case!", which includes a hyphen and a trailing exclamation
        /// mark. The atom stores these characters exactly as written, without trimming anything.
        /// </summary>
        public static StringAtom MatchCaseKeyword = new StringAtom("match-case!");
        public static StringAtom GetObjectName = new StringAtom("GetObject");
        public static StringAtom ResourcesName = new StringAtom("resources");
        public static StringAtom ImageStreamName = new StringAtom("ImageStream");
        public static StringAtom LocationName = new StringAtom("Location");
        public static StringAtom ImagesName = new StringAtom("Images");
        /// <summary>
        /// Underscore is a CharacterAtom built from the single character '_'. It is the only
        /// CharacterAtom in this class; every other text atom is a StringAtom.
        /// </summary>
        public static CharacterAtom Underscore = new CharacterAtom('_');
        public static StringAtom SetKeyNameMethodName = new StringAtom("SetKeyName");
        public static StringAtom KeyName = new StringAtom("Key");
        public static StringAtom KeysName = new StringAtom("Keys");
        public static StringAtom ListImagesName = new StringAtom("ListImages");
        public static StringAtom ListImagesTypeName = new StringAtom("MSComctlLib.ListImages");
        public static StringAtom ControlsName = new StringAtom("Controls");
        public static StringAtom BackColorName = new StringAtom("BackColor");
        public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
        public static StringAtom ButtonMenusTypeName = new StringAtom("MSComctlLib.ButtonMenus");
        public static StringAtom IButtonMenusName = new StringAtom("IButtonMenus");
        public static StringAtom ParentName = new StringAtom("Parent");
        public static StringAtom IButtonMenuTypeName = new StringAtom("MSComctlLib.IButtonMenu");
        public static StringAtom IndexName = new StringAtom("Index");
        public static StringAtom ControlName = new StringAtom("Control");
        public static StringAtom ToolBarTypeName = new StringAtom("System.Windows.Forms.ToolBar");
        public static StringAtom IButtonMenuName = new StringAtom("IButtonMenu");
        public static StringAtom ToolStripMenuItemTypeName = new StringAtom("System.Windows.Forms.ToolStripMenuItem");
        /// <summary>
        /// ImageScalingNoneName and DisplayStyleImageAndTextName hold fully qualified enum member
        /// paths. Their bare property names, ImageScalingName and DisplayStyleName, are separate
        /// atoms, just as with the FontStyle entries above.
        /// </summary>
        public static StringAtom ImageScalingNoneName = new StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None");
        public static StringAtom ImageScalingName = new StringAtom("ImageScaling");
        public static StringAtom DisplayStyleImageAndTextName = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
        public static StringAtom DisplayStyleName = new StringAtom("DisplayStyle");
        public static StringAtom ButtonMenuTypeName = new StringAtom("MSComctlLib.ButtonMenu");
        public static StringAtom ButtonMenusName = new StringAtom("ButtonMenus");
        public static StringAtom DropDownItemsName = new StringAtom("DropDownItems");
        public static StringAtom ToolStripSplitButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripSplitButton");
        public static StringAtom WidthName = new StringAtom("Width");
        public static StringAtom CheckStateName = new StringAtom("CheckState");
        public static StringAtom ToolStripButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripButton");
        /// <summary>
        /// CTypeName holds the text "CType" as a plain identifier atom. It is stored the same way
        /// as the property and method names around it, with no extra marking.
        /// </summary>
        public static StringAtom CTypeName = new StringAtom("CType");
        public static StringAtom TopName = new StringAtom("Top");
        public static StringAtom ToolTipTextName = new StringAtom("ToolTipText");
        public static StringAtom ImageAboveTextName = new StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");
        public static StringAtom TextImageRelationName = new StringAtom("TextImageRelation");
        public static StringAtom MixedStateName = new StringAtom("MixedState");
        public static StringAtom LeftName = new StringAtom("Left");
        public static StringAtom IndexOfName = new StringAtom("IndexOf");
        public static StringAtom OwnerName = new StringAtom("Owner");
        public static StringAtom ImageKeyName = new StringAtom("ImageKey");
        public static StringAtom ImageIndexName = new StringAtom("ImageIndex");
        public static StringAtom HeightName = new StringAtom("Height");
        public static StringAtom EnabledName = new StringAtom("Enabled");
        /// <summary>
        /// MinusOne is an IntegerAtom built from -1L. Together with Zero (0L) and One (1L) further
        /// down, it gives three shared numeric atoms; code that needs one of these values can read
        /// the field instead of creating a new IntegerAtom.
        /// </summary>
        public static IntegerAtom MinusOne = new IntegerAtom(-1L);
        public static StringAtom ButtonTypeName = new StringAtom("MSComctlLib.Button");
        public static StringAtom DescriptionName = new StringAtom("Description");
        public static StringAtom CheckOnClickName = new StringAtom("CheckOnClick");
        /// <summary>
        /// VbControlExtenderIntrinsicName begins and contains underscores:
        /// "_VbControlExtender_Intrinsic". VbControlExtenderName, further down, holds
        /// "VbControlExtender" without them. The two literals are independent of each other.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom ToolStripItemTypeName = new StringAtom("System.Windows.Forms.ToolStripItem");
        public static StringAtom TagName = new StringAtom("Tag");
        public static StringAtom CaptionName = new StringAtom("Caption");
        public static StringAtom IButtonName = new StringAtom("IButton");
        public static StringAtom ButtonName = new StringAtom("Button");
        public static StringAtom CountName = new StringAtom("Count");
        public static StringAtom ClearName = new StringAtom("Clear");
        public static StringAtom TextName = new StringAtom("Text");
        public static StringAtom NamePropertyName = new StringAtom("Name");
        public static StringAtom IButtonsTypeName = new StringAtom("MSComctlLib.IButtons");
        public static StringAtom ItemName = new StringAtom("Item");
        /// <summary>
        /// DefaultPropertiesKeyword is one of four all-capital keyword atoms. The others are
        /// TypeMapsKeyword, InheritanceKeyword and ActiveXToIntrinsicKeyword, declared near the
        /// end. Their text is written entirely in capitals, unlike the mixed-case member names
        /// around them.
        /// </summary>
        public static StringAtom DefaultPropertiesKeyword = new StringAtom("DEFAULTPROPERTIES");
        public static StringAtom IButtonsName = new StringAtom("IButtons");
        /// <summary>
        /// MSComctllibName holds "MSComctllib" with a lower-case "l" in "lib", while
        /// MSComctlLibName, above, holds "MSComctlLib". They are separate atoms whose text differs
        /// only in that letter's case.
        /// </summary>
        public static StringAtom MSComctllibName = new StringAtom("MSComctllib");
        public static StringAtom ToolStripItemCollectionTypeName = new StringAtom("System.Windows.Forms.ToolStripItemCollection");
        public static StringAtom CanOverflowName = new StringAtom("CanOverflow");
        public static StringAtom VisibleName = new StringAtom("Visible");
        /// <summary>
        /// Zero and One are IntegerAtoms built from 0L and 1L. Being static, each is created once
        /// and shared, so every user of MappingAtoms.Zero reads the same object.
        /// </summary>
        public static IntegerAtom Zero = new IntegerAtom(0L);
        public static IntegerAtom One = new IntegerAtom(1L);
        public static StringAtom TextAlignmentName = new StringAtom("TextAlignment");
        public static StringAtom StyleName = new StringAtom("Style");
        public static StringAtom ShowItemToolTipsName = new StringAtom("ShowItemToolTips");
        /// <summary>
        /// SaveToolbarName and SaveToolBarName, and RestoreToolbarName and RestoreToolBarName, are
        /// pairs whose text differs only in the case of "B". Each spelling has its own atom, so
        /// code that needs both spellings reads both fields.
        /// </summary>
        public static StringAtom SaveToolbarName = new StringAtom("SaveToolbar");
        public static StringAtom SaveToolBarName = new StringAtom("SaveToolBar");
        public static StringAtom RestoreToolbarName = new StringAtom("RestoreToolbar");
        public static StringAtom RestoreToolBarName = new StringAtom("RestoreToolBar");
        public static StringAtom FindFormName = new StringAtom("FindForm");
        public static StringAtom OLEDropModeName = new StringAtom("OLEDropMode");
        public static StringAtom OLEDragName = new StringAtom("OLEDrag");
        public static StringAtom NegotiateName = new StringAtom("Negotiate");
        public static StringAtom CursorName = new StringAtom("Cursor");
        public static StringAtom MouseIconName = new StringAtom("MouseIcon");
        public static StringAtom ImageListName = new StringAtom("ImageList");
        /// <summary>
        /// HandleToInt32Name holds "Handle.ToInt32", a property name and a method name joined by a
        /// dot in one atom. No atom in this class holds "Handle" on its own.
        /// </summary>
        public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
        public static StringAtom HotImageListName = new StringAtom("HotImageList");
        public static StringAtom HelpFileName = new StringAtom("HelpFile");
        public static StringAtom HelpContextIdName = new StringAtom("HelpContextID");
        public static StringAtom DisabledImageListName = new StringAtom("DisabledImageList");
        public static StringAtom CustomizeName = new StringAtom("Customize");
        public static StringAtom ButtonWidthName = new StringAtom("ButtonWidth");
        public static StringAtom ItemsName = new StringAtom("Items");
        public static StringAtom ButtonHeightName = new StringAtom("ButtonHeight");
        public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
        public static StringAtom AllowCustomizeName = new StringAtom("AllowCustomize");
        public static StringAtom AppearanceName = new StringAtom("Appearance");
        public static StringAtom AboutBoxName = new StringAtom("AboutBox");
        /// <summary>
        /// TypeMapsKeyword, InheritanceKeyword and ActiveXToIntrinsicKeyword are written in
        /// capitals like DefaultPropertiesKeyword above. ToolStripTypeName, between them, is a full
        /// type name like the other TypeName atoms.
        /// </summary>
        public static StringAtom TypeMapsKeyword = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderName = new StringAtom("VbControlExtender");
        public static StringAtom InheritanceKeyword = new StringAtom("INHERITANCE");
        public static StringAtom ToolStripTypeName = new StringAtom("System.Windows.Forms.ToolStrip");
        public static StringAtom ActiveXToIntrinsicKeyword = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// EmptyString is a StringAtom built from a string literal with no characters. It is the
        /// last static initializer in the class, so it runs after every other field has been set.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
        #endregion
    }
}
