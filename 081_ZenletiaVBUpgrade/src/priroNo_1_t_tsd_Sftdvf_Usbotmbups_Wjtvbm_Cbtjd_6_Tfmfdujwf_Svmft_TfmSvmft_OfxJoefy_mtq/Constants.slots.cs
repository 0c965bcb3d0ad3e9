// Slots the rules read from Constants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq
{
	partial class Constants
	{
		/// <summary>
		/// Unlike the symbol tables, these slots are StringAtom objects made with new, one distinct
		/// instance per field, built when Constants is first initialized. Per the header rule, each
		/// constructor gets the field's own name unless a same-named member of another table
		/// supplies the value. AddDependencyTag through TypeMarkerTag, apart from the two file-name
		/// slots, carry their own names.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddDependencyTag = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddDependencyTag");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArgumentsInfoErrorMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArgumentsInfoErrorMessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayDimensionUsageInfo = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrayDimensionUsageInfo");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByrefInfoFileKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ByrefInfoFileKind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassesInfoSuffix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassesInfoSuffix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantsInfoFileKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConstantsInfoFileKind");
		/// <summary>
		/// The text is ControlArraysFile, not the field name. Under the header rule, a value that
		/// differs from the name is the one a same-named member of another table holds. Changing
		/// one of the two without the other lets the rules reading them disagree.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArraysFileName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlArraysFile");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventKind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExposedUserTypesFileKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExposedUserTypesFileKind");
		/// <summary>
		/// This is the only integer slot: an IntegerAtom holding 15. Rules that read it receive an
		/// integer atom, not a string. Turning it into a StringAtom would change the field's
		/// declared type and break every reader that expects IntegerAtom.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FifteenAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15);
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalInterfacesFileKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GlobalInterfacesFileKind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitialResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitialResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InterfacesInfoSuffix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InterfacesInfoSuffix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvalidNameMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InvalidNameMessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadErrorPrefix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadErrorPrefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadProjectInfoErrorMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadProjectInfoErrorMessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MapsInfoFile = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MapsInfoFile");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarkElementTag = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarkElementTag");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameSeparator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeVarRenamingsInfo = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NativeVarRenamingsInfo");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoElement = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoElement");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMatchError = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMatchError");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PpinfoTypesInfoFile = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PpinfoTypesInfoFile");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreprocessingInfoSuffix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreprocessingInfoSuffix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegisterElementTag = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterElementTag");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenamingsInfoFile = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RenamingsInfoFile");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SegmentLengthLimit = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SegmentLengthLimit");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeparatorChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedFilesBridgeDataInfo = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SharedFilesBridgeDataInfo");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedFilesNamespacesInfoFile = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SharedFilesNamespacesInfoFile");
		/// <summary>
		/// Like ControlArraysFileName, the text TypeCorrectorFile differs from the field name and
		/// so follows the value of the same-named member in another table.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeCorrectorFileName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeCorrectorFile");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeEntryPrefix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEntryPrefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeEntrySeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeEntrySeparator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsInfoFile = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeMapsInfoFile");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMarkerTag = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeMarkerTag");
		/// <summary>
		/// From here the m and z1 slots are string atoms whose text is their own name. They are
		/// StringAtom, not SymbolAtom, so a rule reading one of them gets a string value. Names
		/// stay in ascending numeric order so a duplicate stands out before the compiler rejects
		/// it.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203514 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203514");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203546 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203546");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203556 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203556");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203560 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203560");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203562 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203562");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203564 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203564");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203610 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203610");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203620 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203620");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203626 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203626");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203636 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203636");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203646 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203646");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203648 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203648");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203658 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203658");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203670 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203670");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203680 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203680");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203688 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203688");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203694 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203694");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203908 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203908");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203910 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203910");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203924 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203924");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m203982 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m203982");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204454 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m204454");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204482 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m204482");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204792 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m204792");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204842 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m204842");
		/// <summary>
		/// The z1 entries start here, in ascending order after the m block. A name declared by any
		/// other part of Constants cannot appear here as well, since that would be a duplicate
		/// member.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203479 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203479");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203559 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203559");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203561 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203561");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203563 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203563");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203599 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203599");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203617 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203617");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203631 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203631");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203643 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203643");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203653 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203653");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203663 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203663");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203675 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203675");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203683 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1203683");
		/// <summary>
		/// The only Compound slot starts null, as the header gives for Compound caches, and nothing
		/// here builds it. It stays null until some assignment fills it. A rule that reads it
		/// before then gets null and has to take that case into account. Its position among the z1
		/// strings follows the name order, not the type.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1204007 = null;
		/// <summary>
		/// String atoms resume after the null Compound cache, with the same own-name rule as the
		/// entries before it.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1204325 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1204325");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1204475 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1204475");
		/// <summary>
		/// All of these fields are public, static and not readonly. An assignment from any code
		/// replaces the atom for every rule that reads the slot afterwards. Because each StringAtom
		/// is a separate instance made with new, a replacement with equal text is still a different
		/// object.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1204489 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1204489");
	}
}
