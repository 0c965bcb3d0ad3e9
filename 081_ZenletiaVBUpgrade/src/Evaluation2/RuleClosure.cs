/*
 * Implements five pattern-directed rewrite rules in one closure type, and the closureid field
 * chooses which rule apply runs. Each rule first matches its argument list into a frame of
 * bindings, or theEmptyStream on failure, and calls guard procedures looked up in the captured
 * environment. It then evaluates a body in that environment extended with the frame. A match that
 * can yield several solutions is written as continuations: GenericInternalFunction and
 * GenericPromise objects carry a label and a state array back into call, which dispatches to the
 * next step. Rule 3 hands a fresh rule-4 closure to MapSegment, and rule 0 searches the splits of
 * a list for a variable-length leading segment.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation2 {
	/// <summary>
	/// One class serves every rule. The environment passed to the base ClosureAtom supplies every
	/// looked-up procedure and outer binding, such as the FullSymbolName that rule 4's body reads.
	/// </summary>
	[Serializable]
	public class RuleClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Matcher for rule 3. The argument list must be non-empty, and its first element is bound
		/// to FullSymbolName and must pass the guard in ResumeMatch. The rest must be exactly one
		/// segment atom (see MatchSingleElement). Returns the matching frames, or theEmptyStream
		/// when nothing matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Matching starts from the empty frame. addBinding returns the extended frame, which
			// is why its result is reassigned at every binding step.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list cannot supply the head element, so the rule fails at once.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The head binding is guarded first. flatmap then feeds each surviving frame to
				// label 11 in call, which matches the remaining elements (exp.cdr) using the env
				// and globals carried in the state array.
				return ResumeMatch(BindItem(exp.car, iframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly one element remains. For example, (seg) passes, while () or
		/// (seg x) give theEmptyStream. cframe is the guarded frame passed in by label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchElement(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The remaining element must be a SegmentAtom, and its contents from segmentValue are what
		/// gets bound. Any other kind of expression fails the rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the segment binding with both the segment start and the current position at the
		/// head of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentMatch(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Elements to a segment running from exp to the end of the list, so all contents are
		/// taken at once with no search over shorter splits. The extended frame itself is returned
		/// as the single match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Elements, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Guard step for rule 3's head. It evaluates CollectMatches in env extended with the head
		/// frame and keeps that frame unless the predicate's result is FALSE. A failed binding
		/// passes through as theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool cond;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Comparisons are by reference against the shared empty-stream and FALSE objects, so
			// only those exact instances count as failure.
			cond = matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (cond == false) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res = null;
			// The frame is adjoined to env so that the predicate can look up FullSymbolName.
			res = CollectMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			cond = res != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (cond == false) {
				res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A predicate may yield several results. In that case each one is filtered lazily
				// through label 10 in call, which emits matchresult once for every result that is
				// not FALSE. For example, results (x, FALSE, y) yield the frame twice.
				cond = res.isSingletonStream();
				if (cond == false) {
					return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { matchresult }));
				}
				else
				{
					// With a single result, only the exact Globals.FALSE object rejects the frame,
					// and any other value accepts it.
					cond = res == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (cond == false) {
						res = matchresult;
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Guard predicate for rule 3. It applies the procedure bound to StringP to a one-element
		/// argument list holding the FullSymbolName value, passing null as apply's second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.FullSymbolName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds the head element to FullSymbolName and returns the frame as the single match
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FullSymbolName, exp));
			return cframe;
		}
		/// <summary>
		/// Body of rule 3. It passes a new rule-4 closure and the Elements segment to the procedure
		/// bound to MapSegment. The new closure captures this env, which already holds
		/// FullSymbolName from this match, so rule 4's body can read it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.MapSegment).apply(new RuleClosure(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Elements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for rule 4. It accepts exactly one argument and binds it to X. For example, (v)
		/// binds X to v, while () or (v w) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
				return iframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 4. It applies FixArrayTypeDimensions to FullSymbolName, found in the env
		/// the closure captured in rule 3, and to X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.FixArrayTypeDimensions).apply(env.lookupVariable(SymbolCatalog.FullSymbolName).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for rule 2. It needs exactly two arguments: the first must be of type
		/// VbIdReference and is bound to Ref, and the second is bound to AType without any check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Checking the length first guarantees that the two cdr steps below stay within the
			// list.
			if (exp.Length() == 2) {
				// The type test uses AMHelper.isType with the current env and globals. A failing
				// first argument rejects the whole rule; for example, (r t) fails when r is not a
				// VbIdReference.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbIdReference, exp.car, env, globals)) {
					iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Ref, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AType, exp.car));
				exp = exp.cdr;
				return iframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 2. It resolves Ref through the GlobalSymbolTable value by way of
		/// MUtils.the_sexecuting with GetCompleteNameSafe, then passes that result and AType to
		/// FixArrayTypeDimensions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.FixArrayTypeDimensions).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for rule 1. The head is bound to FullSymbolName and guarded by ResumeMatchTwo,
		/// as in rule 3. Label 8 then requires the rest to be one AmpFunType expression with
		/// exactly two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Each guarded frame continues through label 8 in call, with exp.cdr, env and
				// globals held in the state array.
				return ResumeMatchTwo(BindHead(exp.car, iframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must follow the head, and it is then checked as an AmpFunType form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return ProcessFunctorCheck(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression returns null to reject. On success its result is treated
			// as a compound, and its cdr, the operand list, is matched by BindTwoValues.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null) {
				return BindTwoValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds exactly two operands in order, FType then Args. For example, operands (f a) bind
		/// FType to f and Args to a, while one or three operands fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Head binding for rule 1, with the same effect as BindItem and BindHeadItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FullSymbolName, exp));
			return cframe;
		}
		/// <summary>
		/// Same guard logic as ResumeMatch, using CollectAll as the predicate and label 7 to filter
		/// multiple results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeMatchTwo(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool cond;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			cond = matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (cond == false) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res = null;
			res = CollectAll(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			cond = res != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (cond == false) {
				res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cond = res.isSingletonStream();
				if (cond == false) {
					return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { matchresult }));
				}
				else
				{
					cond = res == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (cond == false) {
						res = matchresult;
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Guard predicate for rule 1: StringP applied to the FullSymbolName value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.FullSymbolName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Body of rule 1. It rebuilds an AmpFunType form whose two operands are
		/// FixArrayTypeDimensions applied to FullSymbolName with FType, and then with Args. For
		/// example, head s and operands (f a) produce AmpFunType applied to
		/// (FixArrayTypeDimensions(s, f), FixArrayTypeDimensions(s, a)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.FixArrayTypeDimensions).apply(env.lookupVariable(SymbolCatalog.FullSymbolName).crossCons(env.lookupVariable(SymbolCatalog.FType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.FixArrayTypeDimensions).apply(env.lookupVariable(SymbolCatalog.FullSymbolName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for rule 0. The head is bound to FullSymbolName and guarded by ResumeHeadMatch.
		/// Label 5 then requires exactly one following AmpArg expression, whose operands are split
		/// into Mods, ArgType, AName and A.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Label 5 receives exp.cdr, so ProcessSingleExp sees only the elements after the
				// head.
				return ResumeHeadMatch(BindHeadItem(exp.car, iframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one element after the head and passes it to ProcessAtomCheck.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleExp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return ProcessAtomCheck(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the AmpArg expression's operands. Label 4 then binds TheArg to the whole
		/// expression in every resulting frame, so that InstallRules can read flags from the
		/// original argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAtomCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
			// found may hold several frames, one for each way the operands can be split.
			found = CheckFunctor(exp, cframe, env, globals);
			return found.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// TheArg gets the entire matched expression, including its functor, not just the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheArg, exp));
			return cframe;
		}
		/// <summary>
		/// Anything that is not an AmpArg form is rejected with theEmptyStream. Otherwise its
		/// operand list (cdr) is matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArg)) != null) {
				return ProcessSegmentExp(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Begins the segment search with Mods empty: its start and its current end are both the
		/// first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentExp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ProcessSegmentItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds the shortest leading run of operands to bind to Mods such that ProcessTailItem
		/// matches what follows, and yields longer runs lazily. For example, with operands (m1 T
		/// n), Mods=() fails when m1 is not a VbType, and Mods=(m1) then binds ArgType to T, AName
		/// to n and A to (). saveframe keeps the frame without Mods, so each retry binds a fresh
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
			// The segment runs from iseg up to exp. setEnd below grows this same object in place,
			// and the Mods binding made next refers to it.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mods, seg));
			// Each pass tries the remaining operands as the tail. On failure the split point moves
			// one element to the right.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if ((found = ProcessTailItem(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// On the first success, the later splits are not computed yet. The
					// GenericPromise with label 3 resumes the search one element further on, and
					// interleave merges those later solutions with the ones already found.
					return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, saveframe, env, globals }));
				}
				exp = exp.cdr;
				// Extends Mods to cover the element just skipped, keeping the bound segment in
				// step with exp.
				seg.setEnd(exp);
			}
			// Reached only after every split has failed. exp is now at the end of the list, which
			// ProcessTailItem rejects, so this yields theEmptyStream.
			return ProcessTailItem(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the tail after Mods. A VbType is bound to ArgType, then a name is bound to AName
		/// and must pass ResumeTailMatch's guard, then label 2 binds everything left to A. At least
		/// two elements are needed, so (T) alone fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// A first element that is not a VbType rejects this split, which sends
				// ProcessSegmentItems on to a longer Mods.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbType, exp.car, env, globals)) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgType, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The name's guard runs before label 2 binds the rest. exp.cdr is passed so that A
				// gets only the elements after the name.
				return ResumeTailMatch(BindTailItem(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// A covers exp through the end of the list with no search. An empty exp yields an empty
		/// segment, not a failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.A, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Guard for AName, with the same logic as ResumeMatch, using CollectTail as the predicate
		/// and label 1 for filtering.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeTailMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool cond;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			cond = matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (cond == false) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res = null;
			res = CollectTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			cond = res != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (cond == false) {
				res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cond = res.isSingletonStream();
				if (cond == false) {
					return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { matchresult }));
				}
				else
				{
					cond = res == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (cond == false) {
						res = matchresult;
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Applies StringP to the AName value, whereas the other three guards test FullSymbolName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.AName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds the name after ArgType to AName and returns the frame as the single match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AName, exp));
			return cframe;
		}
		/// <summary>
		/// Guard for rule 0's head, with the same logic as ResumeMatch, using CollectHead and label
		/// 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeHeadMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool cond;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			cond = matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (cond == false) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res = null;
			res = CollectHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			cond = res != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (cond == false) {
				res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cond = res.isSingletonStream();
				if (cond == false) {
					return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
				else
				{
					cond = res == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (cond == false) {
						res = matchresult;
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
			}
			return res;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.FullSymbolName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FullSymbolName, exp));
			return cframe;
		}
		/// <summary>
		/// Body of rule 0. It defines NewArg as an AmpArg form built from the match: Mods, then
		/// FixArrayTypeDimensions of (StringAppend of FullSymbolName, WellKnownAtoms.DotStringAtom
		/// and AName) with ArgType, then AName, then A. For example, Mods=(m1), head s, ArgType=T,
		/// AName=n and A=(d) give AmpArg applied to (m1, FixArrayTypeDimensions(StringAppend(s,
		/// DotStringAtom, n), T), n, d).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewArg, env.lookupVariable(SymbolCatalog.AmpArg).apply(env.lookupVariable(SymbolCatalog.Mods).crossAppend(env.lookupVariable(SymbolCatalog.FixArrayTypeDimensions).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.FullSymbolName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.AName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AName).crossCons(env.lookupVariable(SymbolCatalog.A).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
			// Each flag is read from TheArg, the original AmpArg form, through its getter and
			// passed to the matching setter on NewArg. NewArg is looked up in env, so the
			// defineVariable above must come first.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetIsOutParam, env.lookupVariable(SymbolCatalog.NewArg)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetIsOutParam, env.lookupVariable(SymbolCatalog.TheArg)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetIsInParam, env.lookupVariable(SymbolCatalog.NewArg)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetIsInParam, env.lookupVariable(SymbolCatalog.TheArg)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetIsPtrParam, env.lookupVariable(SymbolCatalog.NewArg)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetIsPtrParam, env.lookupVariable(SymbolCatalog.TheArg)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// NewArg is read back from env, so the result is the value defined above.
			return env.lookupVariable(SymbolCatalog.NewArg);
		}
		/// <summary>
		/// Continuation dispatcher. GenericInternalFunction and GenericPromise objects created in
		/// this class call back here with their label and state array, and arg is the stream
		/// element being processed. Labels 0, 1, 7 and 10 filter guard results; labels 2, 3, 4, 5,
		/// 8 and 11 continue a match; labels 6, 9 and 12 run a rule body for one match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cRes = null;
			bool cond;
			switch (label) {
			case 12:
				// The frame at the head of arg extends the closure's env. The result goes into the
				// static InternalFunction.@addjoinresult field and is read straight back, because
				// the next adjoin stored there overwrites it.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.@addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				cRes = ExpandTail(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.@addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 11:
				// Continues rule 3's match after the head guard. state holds the remaining list,
				// env and globals, and arg is the guarded frame.
				cRes = MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 10:
				// Keeps the frame stored in state[0] for each predicate result that is not
				// Globals.FALSE. A FALSE result contributes no solution.
				cond = arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if (cond == false) {
					cRes = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 9:
				// Runs rule 1's body for one match, in the same way as label 12.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.@addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				cRes = ExpandPairs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.@addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 8:
				// Continues rule 1's match with the elements after the head.
				cRes = ProcessSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 7:
				// Same filter as label 10, applied to rule 1's head guard.
				cond = arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if (cond == false) {
					cRes = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 6:
				// Runs rule 0's body for one match, so NewArg is defined again for each solution.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.@addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				cRes = InstallRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.@addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 5:
				// Continues rule 0's match with the elements after the head.
				cRes = ProcessSingleExp((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 4:
				// Here state[0] is the whole AmpArg expression, not a remaining list, and arg is a
				// frame from one operand split.
				cRes = BindAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 3:
				// Promise for the next split. state[0] is the position where the last success
				// happened, so its cdr gives Mods one more element, and state[2] is the frame from
				// before Mods was bound.
				cRes = ProcessSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 2:
				// Binds the elements after AName to A.
				cRes = ProcessCompoundSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 1:
				// Same filter, applied to rule 0's AName guard.
				cond = arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if (cond == false) {
					cRes = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 0:
				// Same filter, applied to rule 0's head guard.
				cond = arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if (cond == false) {
					cRes = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			return cRes;
		}

		/// <summary>
		/// Selects the rule that apply runs; apply has cases for ids 0 to 4, and getcopy carries
		/// the id over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed on to the base closure, and it is what the matchers and bodies see as
		/// env.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base (env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args, with exp acting as a mode marker. With
		/// CallXOperator, every match goes through the body and a stream of results comes back;
		/// otherwise only the first match's frame (getHead) is used. When the matcher fails,
		/// CallXOperator gives theEmptyStream, a SymbolAtom in exp is returned unchanged, and any
		/// other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable extended = null;
			bool cond;
			switch (closureid) {
			// Rules 4 and 2 have no CallXOperator branch, so their body runs once on the first
			// match.
			case 4:
				extended = ParseSingleValue(args, env, globals);
				cond = extended == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (cond == false) {
					res = ProcessPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)extended.getHead()), globals);
				}
				break;
			case 3:
				extended = ProcessListHead(args, env, globals);
				cond = extended == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (cond == false) {
					// The comparison is by reference against the CallXOperator symbol object.
					cond = exp == (object)SymbolCatalog.CallXOperator;
					if (cond == false) {
						res = ExpandTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)extended.getHead()), globals);
					}
					else
					{
						// Label 12 runs ExpandTail once for each matching frame, so every solution
						// is produced.
						return extended.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { globals }));
					}
				}
				break;
			case 2:
				extended = ParseTwoItems(args, env, globals);
				cond = extended == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (cond == false) {
					res = ApplyPairRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)extended.getHead()), globals);
				}
				break;
			// Rule 1: under CallXOperator, label 9 evaluates ExpandPairs for every match.
			case 1:
				extended = ProcessHeadTail(args, env, globals);
				cond = extended == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (cond == false) {
					cond = exp == (object)SymbolCatalog.CallXOperator;
					if (cond == false) {
						res = ExpandPairs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)extended.getHead()), globals);
					}
					else
					{
						return extended.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals }));
					}
				}
				break;
			// Rule 0: under CallXOperator, label 6 runs InstallRules for every match.
			case 0:
				extended = ProcessFirst(args, env, globals);
				cond = extended == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (cond == false) {
					cond = exp == (object)SymbolCatalog.CallXOperator;
					if (cond == false) {
						res = InstallRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)extended.getHead()), globals);
					}
					else
					{
						return extended.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
					}
				}
				break;
			}
			// Reached after a matcher failure, when extended is theEmptyStream, or after a
			// successful single-match body, which leaves res already set.
			cond = extended == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (cond) {
				// A failed match under CallXOperator yields no solutions rather than an error.
				cond = exp == (object)SymbolCatalog.CallXOperator;
				if (cond) {
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Outside that mode, a symbol passed as exp is handed back unchanged when the
					// rule does not apply.
					cond = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (cond) {
						res = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// The copy keeps closureid and captures the given env, so the same rule can run against
		/// another environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new RuleClosure(this.closureid, env, null);
		}

	}

}
