/*
 * Sets up an evaluator environment by binding a fixed set of symbols to string atoms and to
 * closure objects. PatternSymbols supplies shared static atoms. initializer.initialize first runs
 * rules_initialize and forces its result, then defines the remaining symbols. Every defineVariable
 * result is forced at once with forceAllSolutions, so each binding is in place before the next
 * call runs. Both methods read and write the same env that the caller passes in.
 */
namespace Zenletia.VBUpgrade.Closures2
{

	[System.Serializable]
	public partial class PatternSymbols
	{
		public PatternSymbols()
		{
		}
		/// <summary>
		/// Static atoms built once per process, so every initializer and every closure sees the
		/// same instances. initialize binds codeCommentLabel, tempVarname and sourceVarname, and
		/// rules_initialize binds emptyString.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_x = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('x');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_n = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_o = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_l = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_e = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_k = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('k');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_t = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_a = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_DOT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		/// <summary>
		/// An IntegerAtom that starts at 0L; no code here reads or changes it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom COUNTER = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CA_TILDE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('~');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SA_TILDE_PCNT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~%");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom sourceVarname = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("source");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom tempVarname = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom codeCommentLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("h");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom emptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
	/// <summary>
	/// Holds no state of its own: both methods work only on the env and globals they are given, so
	/// one instance can initialize any number of environments.
	/// </summary>
	[System.Serializable]
	public class initializer : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Returns the constant 1 once every binding has been forced; any failure comes out as an
		/// exception from the define or apply calls rather than through the return value.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs first because rules_initialize applies the function bound to SegmentSymbol, and
			// that stream must finish before the path and format symbols below are defined.
			rules_initialize(env, globals).forceAllSolutions();
			// The three path-related symbols get the shared PatternSymbols string atoms, not
			// copies, so the environment refers to the same objects as the static fields.
			env.defineVariable(Symbols.PathDeviceSymbol, PatternSymbols.codeCommentLabel).forceAllSolutions();
			env.defineVariable(Symbols.PathDirectorySymbol, PatternSymbols.tempVarname).forceAllSolutions();
			env.defineVariable(Symbols.SourceProjectDirectorySymbol, PatternSymbols.sourceVarname).forceAllSolutions();
			// Each closure gets a new instance built on this same env and globals; the integer is
			// the closure id given to that closure's constructor.
			env.defineVariable(Symbols.FormatToWindowSymbol, new MapSegmentClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.AppendPortSymbol, new CrossJoinClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.FixCharsToFormatSymbol, new CrossJoinClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.FixCharsToFormatSymbol, new CrossJoinClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.FixStringToFormatSymbol, new CrossJoinClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.AppendFileSymbol, new BindingClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.SaveFileSymbol, new BindingClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.CreateFileSymbol, new BindingClosure(4, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ReadFileSymbol, new BooleanClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.EmptySegmentPredicateSymbol, new BooleanClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.NumeralPredicateSymbol, new BooleanClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.GetOriginalFileNameSymbol, new SegmentMatchClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.GetOriginalFileNameSymbol, new SegmentMatchClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.GetOriginalFileNameSymbol, new SegmentMatchClosure(2, env, globals)).forceAllSolutions();
			return 1;
		}
		/// <summary>
		/// Defines DeffIdentationSymbol and EvalDepthFirstSymbol, then returns the lazy result of
		/// calling SegmentSymbol. Forcing that result is left to the caller, which is why
		/// initialize calls forceAllSolutions on it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable rules_initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			for(int i = 0; i < 46; i++)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			}
			env.defineVariable(Symbols.DeffIdentationSymbol, PatternSymbols.emptyString).forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			// Two MapSegmentClosure instances, ids 0 and 1, are both defined under
			// EvalDepthFirstSymbol in this order.
			env.defineVariable(Symbols.EvalDepthFirstSymbol, new MapSegmentClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.EvalDepthFirstSymbol, new MapSegmentClosure(1, env, globals)).forceAllSolutions();
			for(int i = 0; i < 6; i++)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			}
			// SegmentSymbol must already be bound in env when this runs. It is applied to an empty
			// argument list with a null exp.
			return env.lookupVariable(Symbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public initializer()
		{
		}
	}
}
