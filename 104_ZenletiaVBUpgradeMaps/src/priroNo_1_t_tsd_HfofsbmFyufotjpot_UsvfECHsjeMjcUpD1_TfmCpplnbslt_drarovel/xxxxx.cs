/*
 * Holds process-wide constants and slots as public static fields of xxxxx: StringAtom and
 * IntegerAtom objects built once from literal text and numbers when the type is initialized, and
 * Compound slots that start out null. Nothing in the class reads, combines or fills any of them;
 * other code reaches each field directly through the type name, assigns the Compound slots and
 * reads the atoms. The string atoms hold member names, dotted property paths, fully qualified enum
 * member names and all-capital words as plain text, and ten IntegerAtom fields hold small whole
 * numbers. The class declares no instance fields and no methods, so an xxxxx object carries none
 * of this state.
 */
using System;
using System.Windows.Forms;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_TfmCpplnbslt_drarovel
{
	/// <summary>
	/// Allows formatter-based serialization of xxxxx instances, which writes instance fields and
	/// never static ones. The class has no instance fields, so a serialized instance holds nothing
	/// beyond its type identity. Deserializing one neither restores nor clears any Compound slot or
	/// atom below, because those live in static storage for the life of the application domain.
	/// Without the attribute, formatter serialization of an xxxxx, or of any object graph that
	/// references one, would throw SerializationException.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		//Public symbols 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14535;
		/// <summary>
		/// None of these fields is readonly, so a second assignment replaces the first for every
		/// later reader. Nothing checks whether a slot was already set, and code that copied the
		/// earlier reference into a local or another field keeps the old object. If some slots must
		/// be filled before others, that order is kept only by the calling code.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4528;
		/// <summary>
		/// Reading or writing a single reference field is atomic in .NET, so a concurrent reader
		/// sees either null or a complete Compound, never a torn value. There is no lock and no
		/// volatile marker, though: when two threads assign the same slot, nothing here decides
		/// which value wins, and a reader on another thread has no guarantee of seeing a new
		/// assignment until some synchronization happens between the two threads.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4526;
		/// <summary>
		/// These are public fields rather than properties, so any assembly that references this one
		/// can read or write them directly, and reflection finds them with BindingFlags.Public
		/// together with BindingFlags.Static. Turning one into a property or making it readonly
		/// breaks every caller that assigns it, and turning it into an instance field would give
		/// each xxxxx object its own separate null slot that static readers no longer see.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14511;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14509;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14487;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14483;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4482;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14431;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4430;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4428;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4426;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14387;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4382;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14377;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4372;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14367;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4366;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14361;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4356;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14351;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4346;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14341;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4340;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14335;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4330;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14325;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4320;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14315;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4310;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14305;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4300;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14295;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4290;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14289;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4284;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14279;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4266;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4262;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14255;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14251;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14247;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4246;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14239;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14235;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14231;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4226;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4222;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14217;
		/// <summary>
		/// Every Compound declaration writes the type with its full Zenletia.Kablok.Runtime path,
		/// so these declarations do not depend on name lookup through the enclosing namespaces; the
		/// atom initializers further down use a shorter spelling that does.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14213;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4208;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14171;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14169;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14167;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14119;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4078;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4076;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14055;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4052;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14049;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4010;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14001;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13997;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3992;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3946;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13921;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3918;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13915;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3912;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13909;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3906;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13903;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3900;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13861;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13843;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3796;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3782;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13781;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13747;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13727;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3724;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13721;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3680;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3668;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3666;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3664;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3662;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13659;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13647;
		/// <summary>
		/// Keeping the slots in static fields means there is one copy per application domain. Code
		/// in a second application domain or in another process starts with its own null slots and
		/// its own freshly built atoms, and an assignment made in one of them is not visible in
		/// another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3632;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3596;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3582;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3530;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13509;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3494;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3492;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3490;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13451;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13447;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13443;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3438;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3436;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3434;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13395;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13391;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13387;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3382;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3380;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3338;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3330;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13323;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3318;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3312;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3310;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3262;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13257;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3252;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3246;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3244;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13205;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13201;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13197;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13191;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13187;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3182;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3180;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13141;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13137;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13131;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3094;
		/// <summary>
		/// From z13081 through m2198 each Compound carries an explicit = null. That is the same
		/// value the other slots get by default, so reading any Compound slot before assignment
		/// gives null whether or not the initializer is written. The explicit initializers run
		/// during type initialization in declaration order, alongside the atom initializers, and
		/// type initialization completes before code outside the initializer can read or write
		/// these fields, so they cannot wipe out a value assigned from outside.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m3078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13053 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z13023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2996 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12989 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12979 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12971 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12967 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12963 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12959 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12949 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2924 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12921 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12919 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2902 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2896 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2894 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2892 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12853 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12849 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12845 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2840 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12835 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12829 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12789 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12787 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12785 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2746 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2736 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12727 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2722 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2706 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12691 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12687 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2680 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2678 = null;
		/// <summary>
		/// Since the field type is Compound, only a value whose type is Compound or derives from it
		/// can be assigned to a slot; assigning a StringAtom or IntegerAtom compiles only if that
		/// atom type derives from Compound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2676 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12637 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2632 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2626 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12621 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2612 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2610 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2606 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12585 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12583 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12581 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2542 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2538 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2534 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12529 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12527 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2488 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2484 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2480 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2476 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2472 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2468 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2464 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2460 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12455 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12453 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2414 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12329 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12327 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12323 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12317 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12247 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2244 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z12205 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2202 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2200 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m2198 = null;
		/// <summary>
		/// The run without initializer resumes at m1784 and lasts to z143, the last Compound. These
		/// slots act exactly like the earlier ones: null at first and null until assigned
		/// elsewhere. Moving a field between runs, or adding or dropping = null, does not change
		/// what a reader sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1784;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1782;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11779;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11773;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11755;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11753;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11739;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11527;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11507;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11487;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1462;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1444;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11439;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1434;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11429;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1424;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11419;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1386;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11381;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1376;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11371;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1366;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11361;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1356;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1346;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1328;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1310;
		/// <summary>
		/// Nothing in this class clears a slot, so a Compound assigned to one stays reachable
		/// through the static field, and so cannot be garbage-collected, until some code sets the
		/// field back to null or the application domain unloads.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11301;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1296;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1288;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11285;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11275;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1266;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1258;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11253;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11245;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1240;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11235;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11211;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1202;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11197;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1190;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11149;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1134;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1132;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1130;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1128;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11103;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11091;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1086;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1066;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1038;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1024;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m996;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m994;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m980;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m944;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1935;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1929;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m910;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1905;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m896;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1877;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m872;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1871;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m852;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1849;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1839;
		/// <summary>
		/// For slots without an initializer nothing runs at type initialization, so their position
		/// in the list has no effect on behaviour, and no slot is bound in code to an atom or to
		/// another slot declared near it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1825;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m810;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1805;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m796;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m792;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m788;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m784;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1777;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m774;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1755;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1745;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1717;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m700;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1695;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m682;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1675;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m662;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m660;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1583;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m574;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m548;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m546;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1537;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1531;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m520;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1481;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1441;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m428;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m404;
		/// <summary>
		/// When startup code both fills and reads these slots, a read that runs before the fill
		/// does not fail at the read; it quietly yields null, and the exception appears only at the
		/// first member access on that null, which can be far from the assignment that had not yet
		/// run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m394;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1389;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1379;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1335;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1329;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1311;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1303;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m282;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1277;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m254;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1245;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m212;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m180;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1175;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1153;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z187;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z157;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143;
		/// <summary>
		/// The atom fields start here. Each initializer builds its atom once, and that single
		/// object is what every reader gets, not a new one per access. With no static constructor
		/// in the class, C# only promises that these initializers run, in the order written, at
		/// some point before the first access to a static field of xxxxx, so code must not count on
		/// them having run at any particular earlier moment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4534 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		/// <summary>
		/// The initializer spells the type as Kablok.Runtime while the field type uses
		/// Zenletia.Kablok.Runtime; both name the same class because lookup from inside the nested
		/// Zenletia.VBUpgrade.Maps namespace walks outward and finds Kablok inside Zenletia. A type
		/// or namespace named Kablok added to one of the inner namespaces would capture the short
		/// spelling and break or redirect every initializer in this list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14527 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Table.Rows.IndexOf");
		/// <summary>
		/// A qualified type name stored as text needs no reference to the assembly that defines the
		/// type, and the compiler does not check that the name exists or is spelt right. A misspelt
		/// type, member or enum name in any of these literals still builds and can only show up
		/// wherever the text is later matched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14525 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4510 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentPosition");
		/// <summary>
		/// The literal is stored as written, trailing capitals included; editing the literal
		/// changes the value every reader gets, while renaming the field instead breaks every
		/// caller that names it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4486 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CountSSS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14481 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14425 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.SelectedRowCollection");
		/// <summary>
		/// Each member of this horizontal alignment enum is stored with its full type path, and the
		/// bare path follows on its own in z14365. The member atoms do not reference the type atom;
		/// the only link is textual, in that each member string equals the type string plus a dot
		/// and the member word, for example the z14365 text followed by .Far gives the m4386 text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4386 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14381 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4376 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.General");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14371 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14365 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
		/// <summary>
		/// The presentation members SortedComboBox, Normal, ComboBox and CheckBox are followed by
		/// their type path in z14339. The member word ComboBox also ends the word SortedComboBox,
		/// but the full qualified ComboBox string is not a substring of the SortedComboBox one,
		/// because there the dot comes before Sorted rather than before ComboBox.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4360 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.SortedComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14355 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4350 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.ComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14345 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14339 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum");
		/// <summary>
		/// Two names using the _PRIDALIN_TrueDBGrid prefix sit between the presentation and
		/// cell-style groups; m870 holds that prefix alone, and m2828, z1687 and z1399 use it too.
		/// This text spells Foreground with a lower-case g, unlike the
		/// ForeGroundPicturePositionEnum strings further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4334 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.ForegroundPicturePositionConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14329 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.DataModeConstants");
		/// <summary>
		/// dbgINVBOOKMARK is the first of several short, unqualified names beginning with dbg. They
		/// are plain text like the rest, and none of them is tied in code to the qualified enum
		/// strings declared next to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4324 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgINVBOOKMARK");
		/// <summary>
		/// The cell-style members run from AllCells to NormalCell and their type path follows in
		/// m4288, the same members-then-type order as the alignment and presentation groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14319 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.AllCells");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4314 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.SelectedRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14309 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.UpdatedCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4304 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.MarqueeRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14299 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.CurrentCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4294 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.NormalCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4288 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag");
		/// <summary>
		/// Members of the line-style enum are spread out: Double sits here and its bare type path
		/// in z14245, while Inset, Raised, Single and None appear much later among the divider
		/// strings. Code that needs every member of one enum cannot rely on them being adjacent in
		/// this list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14283 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4278 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgCustomColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14245 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum");
		/// <summary>
		/// The text here matches z1787 exactly, and the next field matches z1779. Each pair is two
		/// separate StringAtom objects built from equal strings, so a reference comparison such as
		/// object.ReferenceEquals tells them apart, and code that finds an atom by identity rather
		/// than by its text gets a different answer for each field of a pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4230 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14221 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4118 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TextWrapping.NoWrap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14077 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TextWrapping.Wrap");
		/// <summary>
		/// z14075 holds only the short word Wrap, beside the qualified NoWrap and Wrap members; it
		/// equals neither qualified string. Wrap is also a prefix of WrapCellPointer in z11395, so
		/// a StartsWith test on this text matches both of those, while an exact comparison matches
		/// only one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14075 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Wrap");
		/// <summary>
		/// The vertical alignment members Center, Bottom and Top are followed by the property name
		/// VerticalAlignment rather than by a bare type path, unlike the horizontal group, whose
		/// type path sits alone in z14365.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4054 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14051 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4048 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14009 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3996 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransparentForegroundPicture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13991 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13945 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
		/// <summary>
		/// These picture-position members spell ForeGround with a capital G, as m3860 does, while
		/// m3842 and m4334 use Foreground. Under the default ordinal comparison,
		/// ForeGroundPicturePosition and ForegroundPicturePosition differ at index 4, G against g,
		/// so string.Equals returns false; only a case-insensitive comparison such as
		/// StringComparison.OrdinalIgnoreCase treats them as equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3920 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TextOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13917 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.PictureOnly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3914 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.BottomOfText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13911 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TopOfText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3908 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.RightOfText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13905 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.LeftOfText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3902 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Far");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13899 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Near");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3860 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeGroundPicturePosition");
		/// <summary>
		/// ForegroundImage here and BackgroundImage in m3646 both end with Image, which z13665
		/// holds as a word on its own; only an exact comparison keeps the three apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3842 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForegroundImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13795 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3746 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		/// <summary>
		/// Stretch, Tile and Center for the background draw mode are followed by the property name
		/// BackgroundPictureDrawMode in z13679 and then BackgroundPicture in z13671. The second is
		/// a prefix of the first, so exact and prefix tests give different results for that pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3726 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Stretch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13723 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Tile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3720 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13679 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundPictureDrawMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13671 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundPicture");
		/// <summary>
		/// FromFile, Image, Drawing and System are four separate one-word atoms, declared in that
		/// order. Whatever joins them is outside this class. They differ from entries such as
		/// z14527 or m2620, where a whole dotted path is one string that is never split here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13667 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13665 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13663 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drawing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13661 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		/// <summary>
		/// Picture and BackgroundImage are independent words; Picture also appears inside
		/// BackgroundPicture, ForeGroundPicturePosition and TransparentForegroundPicture, so only
		/// exact comparison singles out m3658.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3658 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3646 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13631 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13581 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlignmentConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13529 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalAlignment");
		/// <summary>
		/// m3508 holds Name with a capital N and z1539 holds name in lower case. They are different
		/// strings under ordinal comparison and two separate atoms, so neither can stand in for the
		/// other wherever text is matched case-sensitively.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3508 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13489 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.Style");
		/// <summary>
		/// The bare cell-tip enum path is stored here, but its member strings, NoCellTips, Anchored
		/// and Floating, sit far below beside the integer atoms. The multi-select type path in
		/// z13379 likewise stands apart from its members in m848, z1851 and m854.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13433 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13379 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum");
		/// <summary>
		/// These strings name the Windows Forms BorderStyle members and, last, the type path in
		/// z13309, with dbgTrack3D placed between two of them. Being plain text, they do not depend
		/// on the using directive for System.Windows.Forms at the top of the file.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13337 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13329 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgTrack3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3322 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13317 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13309 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// NoAddNew, AddNewPending and AddNewCurrent come before their type path in z13243, and m86
		/// much later holds the property name AddNewMode, which equals neither the type path nor
		/// any member string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13261 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.NoAddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3256 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewPending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13251 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewCurrent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13243 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum");
		/// <summary>
		/// The scroll-bar enum path stands alone here; its members None, Always and Automatic come
		/// further down, mixed with the dbg names and with the ScrollBars and Scrollbars property
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13179 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum");
		/// <summary>
		/// Style.BackColor is one string containing a dot, not two atoms. The entries starting with
		/// Style., HeadingStyle., InactiveStyle., SelectedStyle., FooterStyle. and RowDivider. have
		/// the same shape, and each of those prefixes except RowDivider also exists as a word on
		/// its own, for example HeadingStyle in m650 next to m640, m610 and m596.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2948 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12891 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBDropdown");
		/// <summary>
		/// ColumnCount here and ColumnsCount in z1369 differ by one letter and are separate atoms,
		/// so they never compare equal as strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2844 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12839 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2828 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.RowBuffer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12827 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2784 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
		/// <summary>
		/// z12735 Value is a prefix of z12745 Valuevt, and z12705 DisplayValue is a prefix of both
		/// m2726 DisplayValuevt and z12721 DisplayValueCLSID. Exact comparison keeps all five
		/// apart, but a contains test for Value matches every one of them, because each text
		/// includes that word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12745 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Valuevt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12735 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2726 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValuevt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12721 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValueCLSID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12705 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2686 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DefaultItem");
		/// <summary>
		/// ValueItem here and ValueItems in m2580 differ only by the final s; the shorter qualified
		/// name is a prefix of the longer one, so a StartsWith test with the z12675 text also
		/// matches m2580.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12675 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2636 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12631 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12625 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2620 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12611 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PresentationConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12605 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Presentation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2580 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ValueItems");
		/// <summary>
		/// The tab-action and marquee type paths sit here alone. Their members come later: the
		/// tab-action ones next to the property name TabAction in m1274, and the marquee ones, two
		/// of them duplicated, among the integer atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2526 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2452 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum");
		/// <summary>
		/// RemoveAt begins with the text of m4534, Remove; the two are separate atoms and unequal
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12413 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2340 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2330 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");
		/// <summary>
		/// This text is a whole sentence with spaces rather than an identifier, yet it is held in a
		/// StringAtom exactly like the names around it, and nothing in this class treats it
		/// differently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2326 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Getting a DataColumn not from a split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2322 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2246 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12243 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2204 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12203 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12197 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		/// <summary>
		/// m1788 holds the character 0 as a StringAtom, while z1147 holds the number 0 as an
		/// IntegerAtom. They are different types, so a type test such as is IntegerAtom matches
		/// only z1147, and no conversion between the two takes place in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1788 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
		/// <summary>
		/// GetHicon, the Bitmap type path and the Cursor type path are stored as text next to each
		/// other; like every qualified name here, the strings need no reference to the assemblies
		/// that define those types.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11783 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHicon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11781 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Bitmap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1778 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1754 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1752 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11743 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");
		/// <summary>
		/// m1738 holds the bare word Cursor and m1778 the qualified type path ending in the same
		/// word. They are unequal, but the qualified text ends with the bare one, so an EndsWith
		/// test on Cursor matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1738 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11737 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetImageFromCursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1736 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImagesHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11551 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scroll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1546 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1526 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefreshCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1506 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefetchRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1486 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveRelative");
		/// <summary>
		/// CellContaining and SplitContaining here, with RowContaining in m934 and ColContaining in
		/// z1343, are four separate names sharing the ending Containing; no atom holds that ending
		/// alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11461 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellContaining");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11443 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitContaining");
		/// <summary>
		/// Each Regex variant sits next to its plain counterpart, and the plain name is not a
		/// substring of the Regex one: dropping Regex from ClearRegexCellStyle gives
		/// ClearCellStyle, yet ClearCellStyle does not occur inside ClearRegexCellStyle, so a
		/// contains test cannot find one from the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1438 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HoldFields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11433 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearRegexCellStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1428 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearCellStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11423 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRegexCellStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1418 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddCellStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11395 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WrapCellPointer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11385 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");
		/// <summary>
		/// OLEDragMode and OLEDropMode differ only in the two letters after OLEDr, ag against op,
		/// and are otherwise identical text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1380 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDragMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11375 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layouts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1370 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExposeCellMode");
		/// <summary>
		/// AnimateWindow in z11355 is a prefix of both AnimateWindowDirection and
		/// AnimateWindowClose, so a prefix test for the short name also matches the longer two,
		/// while exact comparison keeps all three apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11365 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowDirection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1360 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindowClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11355 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AnimateWindow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		/// <summary>
		/// VisibleCols and VisibleRows both begin with Visible, stored on its own in m1300; the
		/// same prefix caution applies as for the window names above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11327 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleCols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1300 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateData");
		/// <summary>
		/// The three tab-action members come right before the property name TabAction in m1274, far
		/// from their type path in m2526; as elsewhere, only their text connects them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1290 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11287 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1284 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1274 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabAction");
		/// <summary>
		/// Styles here and Style in z11129 differ by a final s. Split in m1252, Splits in z1659,
		/// SplitsCount in z11257 and SplitContaining in z11443 all start with Split, so only exact
		/// comparison tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11265 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11257 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitsCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1252 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
		/// <summary>
		/// Names beginning with Selected, such as SelectedText and SelectedStyle, sit next to names
		/// beginning with Selection, such as SelectionStart and SelectionLength; the two prefixes
		/// differ from the ninth character on, d against i.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1244 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11239 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1234 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1224 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1210 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11201 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1196 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1176 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgAutomatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11163 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBoth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1150 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgVertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1148 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11135 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgHorizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11133 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11129 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11127 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1112 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNone");
		/// <summary>
		/// m1102 holds Scrollbars with a lower-case b and z11099 holds ScrollBars. Ordinal
		/// comparison, the default for string.Equals and ==, treats them as different, so each
		/// spelling needs its own atom wherever text is matched exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11099 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1090 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowTop");
		/// <summary>
		/// z11085 has a tilde inside its text; like every other literal it is stored verbatim, and
		/// nothing in this class splits it at the tilde.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11085 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
		/// <summary>
		/// RowHeight here and _RowHeight in m66 differ only by the leading underscore, which is
		/// part of the stored text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11075 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");
		/// <summary>
		/// From here to m966 the list alternates dbg names with colour paths and line-style
		/// strings, for example dbgLightGrayLine beside the LightGray colour path and dbgInset
		/// beside the Inset style; no field refers to its neighbour.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11065 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightGray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11053 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgLightGrayLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.SystemColors.WindowText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11039 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgUseForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11037 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11025 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgInset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11023 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgRaised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11009 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkGray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1997 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgDarkGrayLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1995 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1993 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Black");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1981 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBlackLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1979 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m966 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNoDividers");
		/// <summary>
		/// RowDivider.Style and RowDivider.Color are each one dotted string, and unlike the style
		/// families no atom holds RowDivider alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1943 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider.Color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m934 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m928 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
		/// <summary>
		/// Row in z1909 is a prefix of many other texts here, among them RowBookmark,
		/// RowContaining, RowTop, RowHeight and RowCount, so it is safe to match by exact
		/// comparison only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1909 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m904 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m900 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1895 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m876 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfosCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m870 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1869 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m864 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PostMsg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle");
		/// <summary>
		/// The multi-select members Extended, Simple and None come just before the property name
		/// MultiSelect in m838; MultipleLines in z1829 shares only the first five letters, Multi.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1851 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m848 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m838 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1829 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultipleLines");
		/// <summary>
		/// MovePrevious, MoveNext, MoveLast and MoveFirst, with MoveRelative much earlier, are
		/// distinct names sharing the prefix Move; no atom holds the bare word Move.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m824 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1809 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m804 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxRows");
		/// <summary>
		/// The marquee member strings here are interleaved with five IntegerAtom fields holding 7,
		/// 6, 5, 4 and 3, declared in falling order. Nothing in the class ties any number to the
		/// string beside it; each is an independent atom, and an IntegerAtom is a different type
		/// from a StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1797 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1795 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1793 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1791 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1789 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1787 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1785 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1783 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1781 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m776 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m754 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m744 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1721 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeftCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m716 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1699 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWndEditor");
		/// <summary>
		/// HighLightRowStyle has a capital L, so a case-sensitive search for Highlight, as written
		/// in marquee strings such as HighlightRow, does not find it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m694 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HighLightRowStyle");
		/// <summary>
		/// m690 holds the number 17 as an IntegerAtom; like the other integer atoms, it is neither
		/// read nor combined anywhere in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m690 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(17);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.Split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m674 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("currentSplit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("headline");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnCaptionHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1659 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.ForeColor");
		/// <summary>
		/// FooterStyle and FootLines share only Foot, and FooterStyle is a prefix of
		/// FooterStyle.Font in z1519, which keeps the property and its sub-property in one dotted
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1573 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FootLines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1547 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IFontDisp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1545 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1539 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m530 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1519 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FooterStyle.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1495 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FetchRowStyles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m480 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m472 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtendRightColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1467 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle");
		/// <summary>
		/// EOF here and BOF in m244 are three-letter capitals that differ only in the first letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m440 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditorStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DirectionAfterEnter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestinationRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1403 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1399 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1393 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m388 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m378 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1369 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColContaining");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1339 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearFields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m328 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearSelCols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1323 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTipsDelay");
		/// <summary>
		/// The text of m314 contains a hyphen and ends in an exclamation mark, so it is not a valid
		/// C# identifier; it is stored verbatim like every other literal, and this class gives it
		/// no special treatment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m314 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// Floating, Anchored and NoCellTips are interleaved with the integer atoms 2 and 1 in the
		/// same falling layout as the marquee block. Again no field refers to another, and the
		/// property name CellTips follows in m290.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m310 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m308 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m304 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m302 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellTips");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1281 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m276 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
		/// <summary>
		/// m272 holds a negative number, -1, passed to IntegerAtom just like the non-negative
		/// values; this class applies no range check to any integer atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m272 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1253 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m244 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		/// <summary>
		/// XArrayDB and XArrayCustom share the prefix XArray, and Array in z1209 occurs inside
		/// both, so a contains test for Array matches all three while exact comparison matches one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayDB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArrayCustom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowCount");
		/// <summary>
		/// BorderStyle here is the bare property word; the type path in z13309 ends with the same
		/// word after a dot, so an EndsWith test on BorderStyle matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1179 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m174 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternatingRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUpdate");
		/// <summary>
		/// Only two row-sizing members, None and AllRows, are stored, around the integer atom
		/// z1147, and no bare row-sizing type path appears in the list; m134 holds the property
		/// name AllowRowSizing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1147 = new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
		/// <summary>
		/// Seven names starting with Allow are declared together from m170 to z1105;
		/// AlternatingRows in m174 just before them starts with Al but not Allow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m120 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColMove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowArrows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNew");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m86 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNewMode");
		/// <summary>
		/// _WasPersistedAsPixels, _RowHeight, _PropDict and _LayoutType begin with an underscore
		/// that is part of the stored text, so none of them equals the same word written without
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_WasPersistedAsPixels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_RowHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z161 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PropDict");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m56 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_LayoutType");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, like DEFAULTPROPERTIES and
		/// CLASSNOTSUPPORTED higher up, are all-capital words; as .NET strings they differ from any
		/// other casing of the same letters under ordinal comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This qualified class path appears in no other atom, though the qualified enum strings in
		/// the list begin with the same text minus its last segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// m6 is the last initializer and so is built after every other atom during type
		/// initialization. If any earlier StringAtom or IntegerAtom constructor throws, the runtime
		/// wraps the exception in TypeInitializationException, m6 is never built, and every later
		/// access to any static field of xxxxx in that application domain throws the same
		/// exception.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
