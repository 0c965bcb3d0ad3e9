/*
 * Holds a fixed set of s-expression atoms (string, integer and character) as public static fields,
 * plus nineteen Compound fields that start out null. Each field is built once by the type
 * initializer, in declaration order, before the class's static data is first used. Every reader of
 * a field then gets the same shared instance. The fields are neither readonly nor wrapped in
 * properties, so any code can replace an atom or fill a Compound field, and every later reader
 * sees that change.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	#region (type) AtomLiterals
	/// <summary>
	/// The attribute only affects instances. Static fields are never serialized, and this class
	/// declares no instance fields, so a serialized instance carries no data.
	/// </summary>
	[Serializable]
		public class AtomLiterals
	{
		#region Constructors
		/// <summary>
		/// Instances are stateless because every member is static. Creating one neither runs nor
		/// repeats any field setup, which belongs to the type initializer.
		/// </summary>
		public AtomLiterals()
		{
		}
		#endregion //Constructors
       /// <summary>
       /// Callers that compare or emit these atoms all share one object per field. Replacing a
       /// field changes the atom seen by every later user, not a private copy.
       /// </summary>
       public static StringAtom SwitchAtom = new StringAtom("switch");
       public static StringAtom CaseAtom = new StringAtom("case");
       public static StringAtom NewNamespacesPrefixAtom = new StringAtom("NewNamespacesPrefix");
       public static StringAtom UserControlAtom = new StringAtom("user-control");
       public static StringAtom GeneralUserControlAtom = new StringAtom("##GeneralUSERCONTROL");
       /// <summary>
       /// Each CompoundSlot field starts as null and stays null until other code assigns it. Any
       /// reader must therefore handle null.
       /// </summary>
       public static Compound CompoundSlot01 = null;
       public static StringAtom RubyObjectAtom = new StringAtom("ruby-object");
       public static StringAtom GeneralFormAtom = new StringAtom("##GeneralFORM");
       public static StringAtom VbModuleAtom = new StringAtom("vb-module");
       public static StringAtom GeneralModuleAtom = new StringAtom("##GeneralMODULE");
       public static StringAtom VbClassAtom = new StringAtom("vb-class");
       public static StringAtom GeneralClassAtom = new StringAtom("##GeneralCLASS");
       public static StringAtom GeneralSharedAtom = new StringAtom("##GeneralSHARED");
       public static StringAtom GeneralAtom = new StringAtom("##General");
       public static StringAtom DotAtom = new StringAtom(".");
       public static StringAtom ArrayNameTmpAtom = new StringAtom("arrayNameTmp");
       public static Compound CompoundSlot02 = null;
       public static StringAtom SetValueAtom = new StringAtom("SetValue");
       public static Compound CompoundSlot03 = null;
       public static StringAtom GetValueAtom = new StringAtom("GetValue");
       public static Compound CompoundSlot04 = null;
       public static StringAtom DeepCopyAtom = new StringAtom("DeepCopy");
       public static Compound CompoundSlot05 = null;
       public static StringAtom CloneAtom = new StringAtom("Clone");
       public static StringAtom CastArrayAtom = new StringAtom("CastArray");
       /// <summary>
       /// The integer atoms here and below wrap the plain values -1, 9, 0 and 1 as IntegerAtom
       /// instances.
       /// </summary>
       public static IntegerAtom MinusOneAtom = new IntegerAtom(-1);
       /// <summary>
       /// This text is the ControlArrayAtom text on the next line with "~virtual." put in front.
       /// The two are separate atoms holding different strings.
       /// </summary>
       public static StringAtom VirtualControlArrayAtom = new StringAtom("~virtual.@ControlArray");
       public static StringAtom ControlArrayAtom = new StringAtom("@ControlArray");
       public static StringAtom TypeofAtom = new StringAtom("typeof");
       public static Compound CompoundSlot06 = null;
       public static StringAtom GetTypeAtom = new StringAtom("GetType");
       public static Compound CompoundSlot07 = null;
       public static StringAtom CreateArrayInstanceAtom = new StringAtom("System.Array.CreateInstance");
       public static Compound CompoundSlot08 = null;
       public static IntegerAtom NineAtom = new IntegerAtom(9);
       public static StringAtom InitializeArrayAtom = new StringAtom("InitializeArray");
       public static StringAtom ArraysHelperAtom = new StringAtom("ArraysHelper");
       public static IntegerAtom ZeroAtom = new IntegerAtom(0);
       public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
       public static StringAtom DateTimeAtom = new StringAtom("DateTime");
       public static Compound CompoundSlot09 = null;
       public static StringAtom DefaultAtom = new StringAtom("default");
       public static Compound CompoundSlot10 = null;
       public static StringAtom ComVisibleAtom = new StringAtom("ComVisible");
       public static Compound CompoundSlot11 = null;
       public static StringAtom GetAtom = new StringAtom("Get");
       public static IntegerAtom OneAtom = new IntegerAtom(1);
       public static Compound CompoundSlot12 = null;
       public static StringAtom SetAtom = new StringAtom("Set");
       /// <summary>
       /// This holds the same symbol as DotAtom but as a CharacterAtom, not a StringAtom. The two
       /// are distinct atom types, and each use needs the matching one. UnderscoreAtom and
       /// UnderscoreCharAtom below are split the same way.
       /// </summary>
       public static CharacterAtom DotCharAtom = new CharacterAtom('.');
       public static StringAtom ArgWrongValueAtom = new StringAtom("~arg-wrong-value");
       public static Compound CompoundSlot13 = null;
       public static Compound CompoundSlot14 = null;
       public static StringAtom UnderscoreAtom = new StringAtom("_");
       public static Compound CompoundSlot15 = null;
       public static StringAtom ArgWrongNameAtom = new StringAtom("~arg-wrong-name");
       public static Compound CompoundSlot16 = null;
       public static StringAtom ColorAtom = new StringAtom("Color");
       public static StringAtom SystemDrawingColorAtom = new StringAtom("System.Drawing.Color");
       public static StringAtom DefaultOptionalValueAtom = new StringAtom("DefaultOptionalValue");
       /// <summary>
       /// The character atoms from here down to the underscore are each single-character
       /// CharacterAtom instances. They are separate objects from any StringAtom with the same
       /// text.
       /// </summary>
       public static CharacterAtom TCharAtom = new CharacterAtom('t');
       public static CharacterAtom SCharAtom = new CharacterAtom('s');
       public static CharacterAtom NCharAtom = new CharacterAtom('n');
       public static CharacterAtom ICharAtom = new CharacterAtom('i');
       public static CharacterAtom FCharAtom = new CharacterAtom('f');
       public static CharacterAtom ECharAtom = new CharacterAtom('e');
       public static CharacterAtom DCharAtom = new CharacterAtom('d');
       public static CharacterAtom UnderscoreCharAtom = new CharacterAtom('_');
       public static StringAtom IntPtrZeroAtom = new StringAtom("System.IntPtr.Zero");
       public static StringAtom TypeMissingAtom = new StringAtom("Type.Missing");
       public static StringAtom StringEmptyAtom = new StringAtom("System.String.Empty");
       public static StringAtom DefInstanceAtom = new StringAtom("DefInstance");
       public static StringAtom TempRefParamAtom = new StringAtom("tempRefParam");
       public static StringAtom MainAtom = new StringAtom("Main");
       public static StringAtom WithVarAtom = new StringAtom("withVar");
       /// <summary>
       /// Slots 18, 17 and 19 are declared out of numeric order. Each is initialized to null, so
       /// the order in which the initializer runs them makes no difference to their values.
       /// </summary>
       public static Compound CompoundSlot18 = null;
       public static Compound CompoundSlot17 = null;
       public static Compound CompoundSlot19 = null;
       public static StringAtom EmptyAtom = new StringAtom("");
   }
   #endregion //type AtomLiterals
}
