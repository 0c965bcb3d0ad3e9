/*
 * Serializable holders of static s-expression constants, plus a closure that maps a single
 * argument through looked-up functions. The closure's apply checks that exactly one argument was
 * passed and binds it in a new frame on top of its captured environment. It then looks up four
 * function values and evaluates a nested call shaped like (z1563 (m564 z141 z1565) (m564 m44
 * (z1567 m46)) (m564 m48 (z1569 z1565))). The result of the outer call is returned. Constant atoms
 * and lazily built argument lists live in static fields of holder classes named xxxxx, so every
 * instance and call shares them.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TdspmmCbstTfuujoht_drarovel
{
	/// <summary>
	/// Static-only holder of parser constants. Its fields are public and shared by every user, so a
	/// change to one is seen everywhere.
	/// </summary>
	[Serializable]
	public class xxxxx{
        
        /// <summary>
        /// Compound slots declared null. In the cache pattern apply uses, a null slot means the
        /// list has not been built yet, and the first user fills it in.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1527 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1517 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m506 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m504 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m502 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1453 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m440 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m430 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m424 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m420 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1381 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m376 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1371 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1361 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m322 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1297 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1243 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m238 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m232 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m228 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m178 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m130 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1119 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        public static Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// Fully qualified enum names, grouped by enum type. Within each group the members come in
        /// reverse alphabetical order and the type name comes last. For example,
        /// ScrollBars.Vertical, .None, .Horizontal and .Both are followed by ScrollBars itself.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1439 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1419 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m380 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1375 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m370 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
        /// <summary>
        /// Keyword and name atoms. Atoms with the same field names (m44, m46, m48, z141) are read
        /// from the xxxxx holder that apply references, where they serve as the tags and the
        /// literal argument of the nested call.
        /// </summary>
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

    }

}

namespace Zenletia.VBUpgrade.Maps {

	 /// <summary>
	 /// Callable closure implementing the mapping. It carries the environment given at
	 /// construction, and apply extends that environment with the caller's argument before
	 /// resolving any function names.
	 /// </summary>
	 [Serializable]
	public class _PRIDALIN_VSFlexGrid_SelModeSettings : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The environment handed to the base class is the one apply later extends through
		/// env.adjoin. Names that apply looks up resolve through this captured environment plus the
		/// argument frame.
		/// </summary>
		public _PRIDALIN_VSFlexGrid_SelModeSettings(Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env) {
		}
		/// <summary>
		/// Evaluates (z1563 (m564 z141 z1565) (m564 m44 (z1567 m46)) (m564 m48 (z1569 z1565))) in
		/// an environment where the single argument is bound. Inner calls run left to right, and
		/// the outer function runs last on the three results. The exp parameter is not consulted.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals) {
			// Still null when passed to z1561, which builds its frame from PairFrame.nil rather
			// than from an environment. The real environment is only formed after the frame
			// exists.
			Kablok.Runtime.evaluator.environments.Environment newenv = null;
			Kablok.Runtime.evaluator.streams.Flowable
 val = z1561(args, newenv, globals);
			// The empty stream means the argument list was not exactly one element long, for
			// example () or (a b). Evaluation stops here with an exception before any lookups run.
			if ((Kablok.Runtime.evaluator.streams.Flowable)val == (Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new Exception("Map out the language" );
			}
			// Extends the captured environment with the argument frame. All later lookups go
			// through newenv, so the bound argument is visible to them.
			newenv = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)val.getHead());
			Kablok.Runtime.evaluator.streams.Flowable
 evalobj0 = newenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxx.z1563);
			Kablok.Runtime.evaluator.streams.Flowable
 evalobj1 = newenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxx.m564);
			Kablok.Runtime.parser.sexpressions.compounds.Compound exp20;
			// Builds the list (z141 z1565) only on the first call and stores it in m566. Later
			// calls reuse the same Compound object instead of allocating a new one.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m566 != null) exp20 = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m566; else {
				exp20 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.z141, 
																	new Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.z1565, 
																	Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m566 = exp20;
			}
			Kablok.Runtime.evaluator.streams.Flowable
 var47 = evalobj1.apply(exp20, null, globals);
			Kablok.Runtime.evaluator.streams.Flowable
 evalobj2 = newenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxx.m564);
			// Constant tag atom that becomes the first element of the second inner call's argument
			// list.
			Kablok.Runtime.parser.sexpressions.atoms.StringAtom exp48 = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m44;
			Kablok.Runtime.evaluator.streams.Flowable
 evalobj3 = newenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxx.z1567);
			Kablok.Runtime.parser.sexpressions.compounds.Compound exp49;
			// Same lazy cache as above: the one-element list (m46) is built once and stored in
			// m568.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m568 != null) exp49 = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m568; else {
				exp49 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m46, 
																	Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m568 = exp49;
			}
			Kablok.Runtime.evaluator.streams.Flowable
 var50 = evalobj3.apply(exp49, null, globals);
			Kablok.Runtime.evaluator.streams.Flowable
 var51 = var50.crossCons(
								Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Kablok.Runtime.evaluator.streams.Flowable
 var52 = exp48.crossCons(var51);
			Kablok.Runtime.evaluator.streams.Flowable
 var53 = evalobj2.apply(var52, null, globals);
			Kablok.Runtime.evaluator.streams.Flowable
 evalobj4 = newenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxx.m564);
			// Tag atom for the third inner call, in the same position m44 holds in the second
			// call.
			Kablok.Runtime.parser.sexpressions.atoms.StringAtom exp55 = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m48;
			Kablok.Runtime.evaluator.streams.Flowable
 evalobj7 = newenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxx.z1569);
			Kablok.Runtime.parser.sexpressions.compounds.Compound exp56;
			// Caches the list (z1565) in m570. It reuses the same z1565 atom that appears as the
			// second element of the first inner call's list.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m570 != null) exp56 = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m570; else {
				exp56 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.z1565, 
																	Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxxx.m570 = exp56;
			}
			Kablok.Runtime.evaluator.streams.Flowable
 var57 = evalobj7.apply(exp56, null, globals);
			Kablok.Runtime.evaluator.streams.Flowable
 var58 = var57.crossCons(
								Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Kablok.Runtime.evaluator.streams.Flowable
 var59 = exp55.crossCons(var58);
			Kablok.Runtime.evaluator.streams.Flowable
 var62 = evalobj4.apply(var59, null, globals);
			Kablok.Runtime.evaluator.streams.Flowable
 var63 = var62.crossCons(
							Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Kablok.Runtime.evaluator.streams.Flowable
 var64 = var53.crossCons(var63);
			Kablok.Runtime.evaluator.streams.Flowable
 var66 = var47.crossCons(var64);
			Kablok.Runtime.evaluator.streams.Flowable
 var67 = evalobj0.apply(var66, null, globals);
			return var67;
		}
		/// <summary>
		/// Parameter binder for apply. When exp holds exactly one element, it returns a frame
		/// binding name m536 to that element. Any other length yields KStream.theEmptyStream, which
		/// apply turns into an exception. The env argument is not read.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable z1561(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) {
			Kablok.Runtime.evaluator.environments.Frame newframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a one-element list: exp is non-empty and its tail is nil. For (x) this
			// holds, while () fails the first test and (x y) fails the second.
			if (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp != (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
			(Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr == (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// Starts from the empty PairFrame.nil, so the frame holds just this one binding,
				// from m536 to the list's first element.
				newframe = newframe.addBinding(
				new Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel.xxxx.m536, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newframe;
			}
			else {
				// Signals an arity mismatch without throwing, leaving the decision to the caller.
				return
					Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

}
