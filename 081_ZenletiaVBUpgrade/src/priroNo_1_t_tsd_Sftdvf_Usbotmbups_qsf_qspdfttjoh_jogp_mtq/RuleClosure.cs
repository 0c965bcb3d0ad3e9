/*
 * Implements a closure whose behaviour is picked by an integer id: apply uses the id to run one of
 * four pairs of a pattern matcher and a body. Each matcher checks the argument list's length and
 * its head against a fixed constant. On success it returns a frame that binds the remaining
 * elements to argument symbols, and the body then runs in the closure's environment extended with
 * that frame. Three bodies record the arguments in a graph held in the environment and, unless the
 * pre-processing flag's head is FALSE, store Segment's result over a shared info table. The fourth
 * records info through PpinfoByrefAddInfo and may define an id, and when no pattern matches apply
 * returns an empty stream or the symbol itself, or throws.
 */
using System;
using System.Resources;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	/// <summary>
	/// closureid is a public field, so formatters that honour this attribute carry it along when an
	/// instance is serialized.
	/// </summary>
	[Serializable()]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Chooses the rule apply runs: 0 is the single-argument rule, 1 the pair rule, 2 the unary
		/// rule and 3 the binary rule; any other value matches no case in apply's switch.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored: only env goes to the base and cid to closureid,
		/// which is why getcopy can pass null for it.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Succeeds only for a three-element list whose head is equalp to Constants.m204454; for
		/// example (m204454 x y) gives a frame with FullArgName1=x and FullArgName2=y. Any other
		/// length or head returns KStream.theEmptyStream, which apply detects by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBinaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				if (!(exp.car.equalp(Constants.m204454)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// The length check above guarantees two more elements, so each cdr step here stays
				// inside the list before its car is bound.
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullArgName1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullArgName2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedBinary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs the AddDependency operation taken from ByrefGraph over the list (arg1 arg2),
			// discarding the result; forceAllSolutions makes the side effect happen before the
			// table step below.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddDependency, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.ByrefGraph)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.FullArgName1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.FullArgName2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// If PreProcessingPhaseVar's head is FALSE, the table is left untouched and TRUE is
			// returned. Otherwise Segment is applied to a ByrefInfoEntry built from (m204454 arg1
			// arg2) followed by the current PpinfoByrefArgumentsTable, and setVariable stores and
			// returns that result.
			return (env.lookupVariable(Symbols.PreProcessingPhaseVar).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.PpinfoByrefArgumentsTable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.Segment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.ByrefInfoEntry).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Constants.m204454.crossCons(env.lookupVariable(Symbols.FullArgName1).crossCons(env.lookupVariable(Symbols.FullArgName2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.PpinfoByrefArgumentsTable).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Works like MatchBinaryPattern but needs a two-element list headed by Constants.z1204489
		/// and binds only FullArgName: (z1204489 x) binds x, while (z1204489 x y) fails on length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				if (!(exp.car.equalp(Constants.z1204489)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullArgName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedUnary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// MarkElement from ByrefGraph is applied to the one bound argument and forced only for
			// its effect.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.MarkElement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.ByrefGraph)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.FullArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Uses the same phase gate and Segment update as the binary body, with the entry built
			// from (z1204489 arg).
			return (env.lookupVariable(Symbols.PreProcessingPhaseVar).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.PpinfoByrefArgumentsTable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.Segment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.ByrefInfoEntry).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Constants.z1204489.crossCons(env.lookupVariable(Symbols.FullArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.PpinfoByrefArgumentsTable).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Accepts three elements headed by Constants.z1204475 and binds FullArgName and
		/// SubAndArgName. The same head with two elements is MatchSingleArgument's case, so
		/// closureid, not the head, separates rule 1 from rule 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				if (!(exp.car.equalp(Constants.z1204475)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullArgName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SubAndArgName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Records (z1204475 FullArgName) through PpinfoByrefAddInfo before either branch runs;
			// forcing all solutions applies it immediately.
			env.lookupVariable(Symbols.PpinfoByrefAddInfo).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Constants.z1204475.crossCons(env.lookupVariable(Symbols.FullArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Gethash looks up CurrentModuleName in SharedFileModules, and IsNull tests the
			// result. The inner conditional turns an IsNull of FALSE into TRUE and anything else
			// into FALSE. The outer one returns TRUE when that value's head is FALSE, so only a
			// non-null lookup can reach DefineAndApply.
			return ((env.lookupVariable(Symbols.IsNull).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.Gethash).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.CurrentModuleName).crossCons(env.lookupVariable(Symbols.SharedFileModules).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : DefineAndApply(env, globals);
		}
		/// <summary>
		/// Builds a string from OriginalFileNameGlobal, Constants.m204482 and SubAndArgName with
		/// StringAppend, and defines it as UniqueSharedFileParameterId in env, which is the
		/// frame-extended environment passed down from apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.UniqueSharedFileParameterId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.StringAppend).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.OriginalFileNameGlobal).crossCons(Constants.m204482.crossCons(env.lookupVariable(Symbols.SubAndArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// Records the link in both directions: first (m204454 FullArgName id), forced here,
			// then (m204454 id FullArgName), whose stream is returned unforced for the caller to
			// consume.
			env.lookupVariable(Symbols.PpinfoByrefAddInfo).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Constants.m204454.crossCons(env.lookupVariable(Symbols.FullArgName).crossCons(env.lookupVariable(Symbols.UniqueSharedFileParameterId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.PpinfoByrefAddInfo).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Constants.m204454.crossCons(env.lookupVariable(Symbols.UniqueSharedFileParameterId).crossCons(env.lookupVariable(Symbols.FullArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// This is the two-element form of the z1204475 pattern: (z1204475 x) binds FullArgName=x,
		/// and the three-element form fails here on length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				if (!(exp.car.equalp(Constants.z1204475)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullArgName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// RegisterElement from ByrefGraph is run on the single argument for its side effect
			// only.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.RegisterElement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.ByrefGraph)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.FullArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Uses the same phase gate and Segment update as the other graph bodies, with the
			// entry built from (z1204475 arg).
			return (env.lookupVariable(Symbols.PreProcessingPhaseVar).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.PpinfoByrefArgumentsTable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.Segment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.ByrefInfoEntry).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Constants.z1204475.crossCons(env.lookupVariable(Symbols.FullArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.PpinfoByrefArgumentsTable).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// args is the argument list that the selected pattern tests; exp matters only when that
		/// match fails. Each body runs in the captured env adjoined with the matched frame's head,
		/// so its argument symbols resolve to the matched elements.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
// Exactly one matcher runs per call. A failed match leaves frame referring to theEmptyStream and
// ans still null, which the fallback below handles.
switch (closureid) {
case 3: 
			frame = MatchBinaryPattern(args , env, globals);
			// Compared by reference, because every failing matcher returns the single shared
			// theEmptyStream instance.
			if (!((object) frame == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				ans = EvaluateNegatedBinary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()), globals);
			}
			break;
case 2: 
			frame = MatchUnaryPattern(args , env, globals);
			if (!((object) frame == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				ans = EvaluateNegatedUnary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()), globals);
			}
			break;
case 1: 
			frame = MatchPairPattern(args , env, globals);
			if (!((object) frame == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				ans = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()), globals);
			}
			break;
case 0: 
			frame = MatchSingleArgument(args , env, globals);
			if (!((object) frame == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				ans = EvaluateSingleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()), globals);
			}
			break;
}
			// Fallback when the pattern did not match: CallxOperator yields an empty stream, any
			// other symbol exp is returned as itself, and every other exp raises
			// OutOfTheLanguageException.
			if ((object) frame == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (((object) exp == (object) Symbols.CallxOperator)) {
					ans = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
						ans = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ans;
		}

		/// <summary>
		/// The copy keeps closureid but binds the given environment; globals goes in as null
		/// because the constructor never keeps it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}
}
