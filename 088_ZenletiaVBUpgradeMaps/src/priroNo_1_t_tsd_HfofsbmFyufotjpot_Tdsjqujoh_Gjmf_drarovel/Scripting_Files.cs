/*
 * Holds two cooperating pieces: a class of public static s-expression fields, and Scripting_Files,
 * a closure atom that the Kablok evaluator calls through apply. The static class pairs Compound
 * fields that start as null with StringAtom constants. These constants name System.IO file types
 * and members, Environment.SpecialFolder values and a few upper-case tags. When applied,
 * Scripting_Files first uses z11523 to check that it got exactly one argument, binds that argument
 * in a new frame over its captured environment, and only then looks up helper functions in the
 * extended environment. It builds three sections, two through a lookup-and-apply chain and one
 * from a fixed list, and passes all three to a combining function. Its constant argument lists are
 * cached in static Compound fields so that later calls reuse them.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel { [System.Serializable] public class xxxxx { public xxxxx() { }
  /// <summary>
  /// Being static, each Compound field is one process-wide slot shared by every caller; all start
  /// as null, nothing inside this class assigns them, and static fields are not part of an
  /// instance's serialized state despite the Serializable attribute.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1335 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m330 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m320 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m314 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m284 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1279 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m274 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1269 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1247 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m218 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m198 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1151 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m110 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m46 = null;

   public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;

   /// <summary>
   /// Each StringAtom is built once when the type is initialized and then shared; this first group
   /// holds fully qualified System.IO.FileAccess members, for example m334 holds
   /// "System.IO.FileAccess.Write".
   /// </summary>
   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.Write");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.Read");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.ReadWrite");

   /// <summary>
   /// m318 holds only the enum type name, while its neighbours hold type plus member, so the type
   /// and each member get separate atoms.
   /// </summary>
   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess");

   /// <summary>
   /// The FileAttributes members follow the same fully qualified pattern, with the bare type name
   /// kept separately in z1267.
   /// </summary>
   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Device");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.System");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.ReadOnly");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Normal");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Hidden");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Directory");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Compressed");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Archive");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alias");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes");

   /// <summary>
   /// These Environment.SpecialFolder entries carry no leading "System." prefix, unlike the
   /// System.IO atoms above them.
   /// </summary>
   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder.Windows");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder.System");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TemporaryFolder");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder");

   /// <summary>
   /// From here on most atoms are short unqualified member or keyword names such as "Delete",
   /// "Open", "Length", "MoveTo" and "CopyTo".
   /// </summary>
   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IOMode");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Open");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Folder");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scripting");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FullName");

   /// <summary>
   /// z1145 holds a dotted chain of two member names, "Directory.FullName", unlike its single-name
   /// neighbours.
   /// </summary>
   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory.FullName");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.Combine");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempFile");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveTo");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastAccessTime");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastWriteTime");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreationTime");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyTo");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileAttribute");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");

   /// <summary>
   /// The upper-case atoms in this group are tag-style names rather than .NET type or member names.
   /// </summary>
   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileInfo");

   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

   /// <summary>
   /// The closing braces after this field end class xxxxx and its namespace; Scripting_Files is
   /// declared in the parent namespace Zenletia.VBUpgrade.Maps.
   /// </summary>
   public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(""); } } namespace Zenletia.VBUpgrade.Maps {
  /// <summary>
  /// Scripting_Files is a ClosureAtom: it keeps the environment given at construction and, through
  /// apply, behaves as a one-argument function inside the Kablok evaluator.
  /// </summary>
  [System.Serializable]
  public class Scripting_Files : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// The environment goes to the ClosureAtom base; apply later reads it as this.env and extends
    /// it, so every helper that apply looks up is resolved starting from the environment captured
    /// here.
    /// </summary>
    public Scripting_Files(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
    } //End of the constructor: Scripting_Files..ctor

    /// <summary>
    /// apply returns whatever the combining function returns; exp is never read, and globals is
    /// passed unchanged into every nested apply call.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// z11523 never reads its env or globals parameters, so passing this null has no
			// effect; env_new only gets a real value after the argument check.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env_new = null;
			// For args (x), bindings is a frame binding one name to x; for nil or any longer list
			// such as (x y), it is theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = z11523(args, env_new, globals);
			// This compares by reference against the shared empty-stream object; any argument
			// count other than one ends the call here with a plain System.Exception, before any
			// lookup or helper call runs.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw (new System.Exception("Map out the language"));
			} //end of if
			// env_new is the captured environment extended by the single-binding frame taken from
			// bindings.getHead(); every lookup below goes through env_new.
			env_new = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) bindings.getHead());
			// combine is looked up first but applied last, only after the three sections it
			// receives have been built.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable combine = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.z11525);

			// The same name is looked up three times into section1, section2 and section3; each
			// lookup is separate, so each section uses whatever the name resolves to at that
			// moment.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable section1 = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.m1526);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom activeXTag = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.z141;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry1 = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.z11527);
			// The function under this name is called with an empty argument list (Compound.nil),
			// and its result, not the function, becomes source1; it is called again for source2,
			// so any side effect or changing result happens twice.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable source1 = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.m1528).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target1 = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.z11529);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound targetArgs1;
			// Cache on first use: the first call builds a one-element list and stores it in a
			// static field, and every later use, in this call or any other, reuses that same
			// Compound instead of allocating a new one.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m1530 != null) {
				targetArgs1 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m1530;
			} else {
				targetArgs1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m42, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m1530 = targetArgs1;
			} //end of if-else
			// Evaluation runs from the inside out: target1 is applied to targetArgs1, giving t;
			// source1 is put in front of (t), giving (source1 t); entry1 applied to that gives e;
			// and section1 applied to (activeXTag e) gives activeXMap.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeXMap = section1.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) activeXTag).crossCons(entry1.apply(source1.crossCons(target1.apply(targetArgs1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);

			// The second section repeats the first block with typeMapsTag as its tag, using the
			// same helper names and the same target argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable section2 = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.m1526);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMapsTag = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m44;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry2 = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.z11527);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable source2 = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.m1528).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target2 = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.z11529);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound targetArgs2;
			// The first block has already stored a non-null list in this field, so within one call
			// this test is true unless the field was set back to null in between.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m1530 != null) {
				targetArgs2 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m1530;
			} else {
				targetArgs2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m42, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m1530 = targetArgs2;
			} //end of if-else
			// This has the same shape as activeXMap: target2 gives t, entry2 applied to (source2
			// t) gives e, and section2 applied to (typeMapsTag e) gives typeMap.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMap = section2.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) typeMapsTag).crossCons(entry2.apply(source2.crossCons(target2.apply(targetArgs2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);

			// The third section skips the entry, source and target helpers; section3 is applied
			// directly to a fixed list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable section3 = env_new.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.m1526);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound defaultPropertyArgs;
			// This uses the same cache-on-first-use scheme as above, but the list has two atoms,
			// z147 followed by m48, and it is kept in its own static field.
			if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.z11531 != null) {
				defaultPropertyArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.z11531;
			} else {
				defaultPropertyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.z147, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.m48, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxxx.z11531 = defaultPropertyArgs;
			} //end of if-else
			// The three results are gathered into one list in a fixed order, (activeXMap typeMap
			// section3-result), and combine is applied to it; reordering the crossCons chain would
			// change the position at which combine sees each section.
			return combine.apply(activeXMap.crossCons(typeMap.crossCons(section3.apply(defaultPropertyArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		} //End of method: Scripting_Files:apply(args, exp, globals)

    /// <summary>
    /// Checks that exp is a list of exactly one element and, if so, returns a new frame binding the
    /// name m1498 to that element; otherwise it returns theEmptyStream, which apply treats as an
    /// argument-count error.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11523(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts from the empty PairFrame; the frame returned by addBinding is the one handed
			// back, so f_new must be reassigned to keep the binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f_new = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one element means a non-nil list whose tail is nil: (a) passes, nil fails
			// the first test without cdr being read, and (a b) fails the second test.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The element exp.car is bound as it is, cast to Flowable.
				f_new = f_new.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel.xxxx.m1498, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return f_new;
			} else {
				// Failure is signalled by the empty stream rather than by null, which is why apply
				// compares the result against theEmptyStream.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //end of if-else
		} //End of method: Scripting_Files:z11523(exp, env, globals)

  } //End of the class: Scripting_Files

} //End of namespace: Zenletia.VBUpgrade.Maps
