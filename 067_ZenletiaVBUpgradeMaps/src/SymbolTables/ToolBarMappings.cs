/*
 * Holds a fixed table of shared s-expression values as public static fields of one class: 130
 * Compound slots that start out null, then a long run of StringAtom constants plus a few
 * IntegerAtom values and one CharacterAtom. The atom texts name Windows Forms and MSComctlLib
 * types, toolbar, image list and button members, fully qualified enum values, and several
 * upper-case tags. Every value is built by a field initializer when the type is initialized, and
 * nothing in the class reads or changes a field after that. Readers reach the values only through
 * the static fields, and the shared constructor sets up nothing.
 */
using System.Runtime.InteropServices;

namespace Zenletia.VBUpgrade.Maps.SymbolTables
{
	/// <summary>
	/// The attribute only affects instance fields, and the class declares none, so serializing an
	/// instance writes no data; static fields such as every slot and atom here are never part of
	/// serialized state.
	/// </summary>
	[System.Serializable]
	public class ToolBarMappings
	{
		/// <summary>
		/// Builds an object that holds no state of its own. All data is in static fields, which are
		/// set up once per application domain by their initializers and not again by this
		/// constructor. Creating instances therefore never resets, refreshes or copies any of the
		/// atoms or Compound slots.
		/// </summary>
		public ToolBarMappings()
		{
		}

		/// <summary>
		/// First of 130 Compound slots named ToolBarCompound001 through ToolBarCompound130. Each
		/// starts as null, which is also the default for a reference field, and none is readonly.
		/// So any code can assign a slot, and a reader sees null until some assignment happens. The
		/// three-digit, zero-padded suffix keeps text order the same as number order: for example
		/// 009, 010, 099, 100 sort correctly as strings, where unpadded 9, 10, 99, 100 would not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound001 = null;

		/// <summary>
		/// Second slot in the run. It behaves exactly like the first: a shared static reference
		/// that starts null, with no initializer work and no link to its neighbours beyond the
		/// numbering.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound002 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound003 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound004 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound005 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound006 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound007 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound008 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound009 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound010 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound011 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound012 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound013 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound014 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound015 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound016 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound017 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound018 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound019 = null;

		/// <summary>
		/// Slot 020. Like every slot, it is one value per application domain and not per instance.
		/// An assignment through one code path replaces what every other reader of
		/// ToolBarCompound020 sees afterwards.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound020 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound021 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound022 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound023 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound024 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound025 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound026 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound027 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound028 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound029 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound030 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound031 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound032 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound033 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound034 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound035 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound036 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound037 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound038 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound039 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound040 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound041 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound042 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound043 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound044 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound045 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound046 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound047 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound048 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound049 = null;

		/// <summary>
		/// Slot 050. Slots are independent fields, not an array, so code that touches them must
		/// name each one. No loop or index can reach them, and there is no count to check against.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound050 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound051 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound052 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound053 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound054 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound055 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound056 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound057 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound058 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound059 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound060 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound061 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound062 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound063 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound064 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound065 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound066 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound067 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound068 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound069 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound070 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound071 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound072 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound073 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound074 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound075 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound076 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound077 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound078 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound079 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound080 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound081 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound082 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound083 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound084 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound085 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound086 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound087 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound088 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound089 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound090 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound091 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound092 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound093 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound094 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound095 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound096 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound097 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound098 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound099 = null;

		/// <summary>
		/// Slot 100, the first with a third significant digit. Because of the zero padding from 001
		/// on, its name still has the same length as 001 through 099.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound100 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound101 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound102 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound103 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound104 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound105 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound106 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound107 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound108 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound109 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound110 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound111 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound112 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound113 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound114 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound115 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound116 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound117 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound118 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound119 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound120 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound121 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound122 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound123 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound124 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound125 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound126 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound127 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound128 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound129 = null;

		/// <summary>
		/// Last Compound slot, number 130. A new slot added to the run would follow the same
		/// pattern as ToolBarCompound131, still three digits, and would also start null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ToolBarCompound130 = null;

		/// <summary>
		/// From here on, each field holds one atom created by its initializer during type
		/// initialization. Every reader gets that same instance, rather than a fresh atom per use.
		/// Fields are not readonly, so reassigning one changes it for all readers. The text passed
		/// to each constructor is what the atom carries; the field name is only a handle for it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtractIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtractIcon");

		/// <summary>
		/// Holds the member text CreateGraphics. Like the other name atoms, it has no arguments,
		/// receiver or type attached; it is a bare text value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateGraphicsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGraphics");

		/// <summary>
		/// The text keeps a tilde between the VB prefix and the member name TwipsToPixelsX. The
		/// full text, tilde included, is the atom's value, so any comparison against it must use
		/// the same form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");

		/// <summary>
		/// Y-axis counterpart of the atom above, with the same VB~ prefix. The two differ only in
		/// the final letter, X versus Y.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Draw");

		/// <summary>
		/// Holds the fully qualified text MSComctlLib.IImages. The unqualified IImages is a
		/// separate atom (ImagesInterfaceName, further down). The two texts are not equal, so code
		/// that needs both forms must use both fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlImagesInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.IImages");

		/// <summary>
		/// Qualified text for the single ListImage type. Its plural collection counterpart,
		/// MSComctlLib.ListImages, sits further down in ComctlListImagesName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlListImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ListImage");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOfKey");

		/// <summary>
		/// Qualified text for the MSComctlLib image list type. The Windows Forms counterpart,
		/// System.Windows.Forms.ImageList, is held in FormsImageListName further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ImageList");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IImage");

		/// <summary>
		/// Fully qualified Windows Forms drawing type System.Drawing.Image. It is written out with
		/// its namespace, unlike the short member names around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawingImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");

		/// <summary>
		/// Holds tempImage, which starts with a lower-case letter unlike most member-name atoms
		/// here. Case is kept exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempImage");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetImageItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetImageItem");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageListHelper");

		/// <summary>
		/// Unqualified IImages, the short form of ComctlImagesInterfaceName above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IImages");

		/// <summary>
		/// Nested type text: ImageCollection as a member type of System.Windows.Forms.ImageList,
		/// written with dots only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsImageCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList.ImageCollection");

		/// <summary>
		/// First integer atom; its value 16 is cast to long before construction, so IntegerAtom
		/// takes a 64-bit value. The cast is explicit in the code, though an int literal would
		/// widen to long implicitly anyway.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DefaultSizeValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)(16));

		/// <summary>
		/// Fully qualified System.Drawing.Size, a struct in System.Drawing. It appears next to
		/// ImageSizeName below, which holds the member text ImageSize.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawingSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageSize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransparentColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransparentColor");

		/// <summary>
		/// Text of a full static method path, System.Drawing.ColorTranslator.ToOle. In that
		/// library, the method turns a Color into the integer OLE color form. The atom carries the
		/// path only, not a call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorToOleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.ToOle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverlayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Overlay");

		/// <summary>
		/// Text hImageList, starting with a lower-case h. It is kept exactly, since it differs from
		/// ImageListName (ImageList) further down by more than case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hImageList");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseMaskColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseMaskColor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");

		/// <summary>
		/// Fully qualified System.Windows.Forms.ImageListStreamer. In Windows Forms, that type
		/// carries serialized image list content. It appears with the ImageStream texts that
		/// follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListStreamerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageListStreamer");

		/// <summary>
		/// Text begins with a dot: .ImageStream. Appending it straight to another text gives a
		/// dotted member path with no extra separator. ImageStreamName further down holds the same
		/// word without the dot. For example, a prefix of abc joined with this atom gives
		/// abc.ImageStream.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageStreamSuffixName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ImageStream");

		/// <summary>
		/// Text match-case! includes a hyphen and a trailing exclamation mark. Both are part of the
		/// value, so it cannot be matched by the bare words alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseMarkerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");

		/// <summary>
		/// Holds resources in lower case. Like tempImage, it keeps its lower-case first letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");

		/// <summary>
		/// Same word as ImageStreamSuffixName above but without the leading dot, so the two atoms
		/// never compare equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageStreamName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageStream");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images");

		/// <summary>
		/// The only CharacterAtom in the table, holding the single underscore character. It is a
		/// character value, not a one-character string, so it is a different atom kind from a
		/// StringAtom with text _.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');

		/// <summary>
		/// Text SetKeyName. The field name ends in Text rather than Name, and KeyName just below
		/// holds the shorter text Key. The two fields hold different texts despite the similar
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetKeyNameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetKeyName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Key");

		/// <summary>
		/// Holds Keys, the plural of the Key text above. The two differ by one trailing letter and
		/// are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Keys");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListImagesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListImages");

		/// <summary>
		/// Qualified plural collection text MSComctlLib.ListImages. ListImagesName just above holds
		/// the same word without the library prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlListImagesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ListImages");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");

		/// <summary>
		/// Fully qualified System.Windows.Forms.ImageList, the Windows Forms counterpart of
		/// ComctlImageListName above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList");

		/// <summary>
		/// Qualified MSComctlLib.ButtonMenus. Its short interface form IButtonMenus is the next
		/// field, and the singular forms follow a few fields later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlButtonMenusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ButtonMenus");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenusInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButtonMenus");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");

		/// <summary>
		/// Qualified singular interface text MSComctlLib.IButtonMenu. The short IButtonMenu is held
		/// in ButtonMenuInterfaceName below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlButtonMenuInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.IButtonMenu");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");

		/// <summary>
		/// Fully qualified System.Windows.Forms.ToolBar. The ToolStrip family texts (ToolStrip,
		/// ToolStripItem, ToolStripButton, ToolStripSplitButton, ToolStripMenuItem,
		/// ToolStripItemCollection) are held in separate fields throughout the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsToolBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBar");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenuInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButtonMenu");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsToolStripMenuItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripMenuItem");

		/// <summary>
		/// Full enum member path System.Windows.Forms.ToolStripItemImageScaling.None, a value of
		/// that Windows Forms enum. The property name it belongs to, ImageScaling, is the next
		/// field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageScalingNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageScalingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageScaling");

		/// <summary>
		/// Full enum member path for the ImageAndText value of ToolStripItemDisplayStyle. It is
		/// paired with DisplayStyleName, which comes next and holds the property text DisplayStyle.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleImageAndTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayStyle");

		/// <summary>
		/// Qualified singular MSComctlLib.ButtonMenu. ButtonMenusName just below holds the
		/// unqualified plural ButtonMenus.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlButtonMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ButtonMenu");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonMenus");

		/// <summary>
		/// Holds DropDownItems, the member text for a ToolStrip drop-down item collection in
		/// Windows Forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownItems");

		/// <summary>
		/// Fully qualified System.Windows.Forms.ToolStripSplitButton, one of the ToolStrip item
		/// types named in this table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsToolStripSplitButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSplitButton");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsToolStripButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripButton");

		/// <summary>
		/// Holds CType, the Visual Basic conversion keyword, as plain text. The atom does not carry
		/// any target type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipText");

		/// <summary>
		/// Full enum member path System.Windows.Forms.TextImageRelation.ImageAboveText. Its
		/// property text, TextImageRelation, is the next field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageAboveTextValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextImageRelationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextImageRelation");

		/// <summary>
		/// Holds MixedState. CheckStateName above holds CheckState; the two are distinct texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixedStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MixedState");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");

		/// <summary>
		/// Holds IndexOf. IndexOfKeyName near the top holds the longer IndexOfKey; the two are
		/// separate atoms and do not share text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OwnerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Owner");

		/// <summary>
		/// Holds ImageKey, and ImageIndexName next holds ImageIndex. These are the key-based and
		/// index-based image property texts, kept as two fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageKey");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");

		/// <summary>
		/// Second integer atom, holding -1 cast to long. The value lies below every valid
		/// zero-based index, so it cannot be mistaken for a real position such as 0 or 1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoIndexValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)(-1));

		/// <summary>
		/// Qualified MSComctlLib.Button. ButtonName further down holds the unqualified Button, and
		/// ButtonInterfaceName holds IButton.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.Button");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DescriptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Description");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckOnClickName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckOnClick");

		/// <summary>
		/// Text begins with an underscore and joins VbControlExtender and Intrinsic with another.
		/// VbControlExtenderName further down holds only VbControlExtender, without the underscores
		/// or suffix, so the two texts are not equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

		/// <summary>
		/// Fully qualified System.Windows.Forms.ToolStripItem, the base item type in the ToolStrip
		/// family named elsewhere in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsToolStripItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItem");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButton");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Button");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");

		/// <summary>
		/// The field NameName holds the text Name. The doubled word comes from the field naming
		/// pattern of member text plus the Name suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

		/// <summary>
		/// Qualified MSComctlLib.IButtons. ButtonsInterfaceName a few fields down holds the short
		/// IButtons.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlButtonsInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.IButtons");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

		/// <summary>
		/// Holds DEFAULTPROPERTIES, written entirely in upper case. TYPEMAPS, INHERITANCE and
		/// ACTIVEXTOINTRINSIC further down follow the same pattern, and case is kept exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonsInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButtons");

		/// <summary>
		/// Text MSComctllib ends in lower-case lib, while every other library-prefixed text in this
		/// table starts with MSComctlLib and an upper-case L. Under an ordinal, case-sensitive
		/// comparison the two spellings are not equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlLibName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctllib");

		/// <summary>
		/// Fully qualified System.Windows.Forms.ToolStripItemCollection, the collection type behind
		/// a ToolStrip's Items member, whose text is held in ItemsName further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsToolStripItemCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemCollection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanOverflowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanOverflow");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");

		/// <summary>
		/// Integer atom holding 0, cast to long like the other integer atoms. The one after it
		/// holds 1, so the table holds exactly four integer values: 16, -1, 0 and 1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)(0));

		/// <summary>
		/// Integer atom holding 1, the last of the four integer constants in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)(1));

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlignment");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowItemToolTipsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowItemToolTips");

		/// <summary>
		/// Holds SaveToolbar with a lower-case b. The next field holds SaveToolBar with an
		/// upper-case B. They differ only in that letter, so a case-sensitive comparison treats
		/// them as different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToolbarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToolbar");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToolBarCallName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToolBar");

		/// <summary>
		/// Holds RestoreToolbar with a lower-case b. It has the same one-letter case difference
		/// from the RestoreToolBar text that follows as the Save pair above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RestoreToolbarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RestoreToolbar");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RestoreToolBarCallName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RestoreToolBar");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");

		/// <summary>
		/// Holds OLEDropMode, with the OLE prefix in capitals. OleDragName next holds OLEDrag, with
		/// the same capitalization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDropModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDrag");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NegotiateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Negotiate");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageList");

		/// <summary>
		/// Holds a two-part dotted member chain, Handle.ToInt32, as one text. It is a single atom,
		/// not two separate names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");

		/// <summary>
		/// Holds HotImageList. DisabledImageListName further down holds DisabledImageList, and
		/// ImageListName above holds the plain ImageList, so there are three distinct image list
		/// property texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HotImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HotImageList");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpFile");

		/// <summary>
		/// Text HelpContextID ends in capital ID. The field name spells it Id, but the atom's value
		/// keeps the upper-case form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisabledImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisabledImageList");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Customize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonWidth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonHeight");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowCustomizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowCustomize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AboutBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AboutBox");

		/// <summary>
		/// Holds TYPEMAPS in upper case, one of the four all-capital tags in this table. The others
		/// are DEFAULTPROPERTIES, INHERITANCE and ACTIVEXTOINTRINSIC.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbControlExtender");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

		/// <summary>
		/// Fully qualified System.Windows.Forms.ToolStrip. It is held separately from the ToolBar
		/// text at FormsToolBarName above, so the two container types stay distinct values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsToolStripName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStrip");

		/// <summary>
		/// Upper-case tag ACTIVEXTOINTRINSIC, the last of the four all-capital texts in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

		/// <summary>
		/// Last field in the table, an atom built from a zero-length string literal. Like every
		/// atom here, it is a single shared instance created once at type initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
