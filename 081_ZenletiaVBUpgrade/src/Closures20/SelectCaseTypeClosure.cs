/*
 * Implements four pattern-matching functions in one ClosureAtom, and closureid picks the one apply
 * runs: id 0 hands a Cases list to MapSegment with a closure of id 1; id 1 returns GetCaseTypes
 * for one case; id 2 picks a single type from a test expression and its cases; id 3 rewrites an
 * AmpDot expression in terms of its left side's ancestor. Each apply case first runs a Match
 * method that returns either a Frame of bindings or KStream.theEmptyStream. On a match, it
 * evaluates its body in env adjoined with that frame. Bodies call functions looked up by symbol in
 * the environment, such as those bound to GetCompleteName, Segment and IsNull. Steps that continue
 * on a stream are wrapped in GenericInternalFunction or GenericPromise objects that carry a label
 * and a state array, and the runtime comes back through call, which routes each label to its
 * continuation method.
 */
using System;

namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Apart from what ClosureAtom carries, the class adds only the closureid field to the
	/// serialized state.
	/// </summary>
	[global::System.Serializable]
	public class SelectCaseTypeClosure:global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches the argument list of function 3 and accepts exactly one argument, which it
		/// passes with an empty frame to MatchAncestorPattern. An empty list or a list of two or
		/// more arguments returns theEmptyStream, which apply treats as no match.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAncestorArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every match starts from PairFrame.nil, an empty frame that addBinding extends step
			// by step.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test passes only when exp is non-empty and its cdr is nil, which means a
			// one-element list.
			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchAncestorPattern(exp.car, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the dot shape first. It then flatmaps each resulting frame through label 3 of
		/// call, which adds a binding of Exp to the whole argument, so a successful match binds
		/// LeftType, RightName and Exp.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAncestorPattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _temp;
			_temp = MatchDotPattern(exp, cframe, env, globals);
			int _closureid = 3;
			// The order matters: call case 3 casts state[0] to Sexp, state[1] to Environment and
			// state[2] to Globals.
			object[] _state = new object[]{exp, env, globals};
			return _temp.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, _closureid, _state));
		}
		/// <summary>
		/// Continuation for label 3. It adds Exp, bound to the unchanged outer argument, to a frame
		/// that already holds LeftType and RightName, and the returned frame is itself the
		/// single-solution result.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExp(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// addBinding returns the extended frame, so the result must be reassigned to cframe to
			// keep it.
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Exp, exp));
			return cframe;
		}
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means the AmpDot check failed, and the
		/// match yields theEmptyStream. Otherwise the result is cast to Compound and its cdr is
		/// used as the operand list. Reassigning exp changes only this method's copy, so
		/// MatchAncestorPattern still holds the original for BindExp.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotPattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpDot)) != null)
			{
				return MatchDotOperands(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Consumes the AmpDot operands: the first is bound to LeftType, and exactly one more must
		/// remain, which has to match the AmpId pattern. For operands (T (AmpId n)) this binds
		/// LeftType to T and passes (AmpId n) on. A missing first operand, a missing second one or
		/// a third one each returns theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool _tempcond;
			_tempcond = (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!_tempcond)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.LeftType, exp.car));
				// exp now points at the operands that follow the first.
				exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// This is true when nothing remains or more than one element remains, and both cases
			// fail the match.
			_tempcond = (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!_tempcond)
			{
				return MatchRightIdPattern(exp.car, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an AmpId-headed expression and sends its operand list to BindRightName.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightIdPattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpId)) != null)
			{
				return BindRightName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds RightName to the single operand of AmpId, and zero or several operands fail. This
		/// is the last step of the dot match, so the returned frame holds both LeftType and
		/// RightName.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRightName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.RightName, exp.car));
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of function 3, run in an environment that holds LeftType, RightName and Exp. It
		/// first defines LeftAncestor from ComputeLeftAncestor and forces all its solutions, so the
		/// lookups below see a settled value. The result is nil when IsNull(LeftAncestor) is not
		/// FALSE, or when it is FALSE but Equal(GetCompleteName(LeftAncestor),
		/// VbNameTable.IntegerMinusOne) is not FALSE. Only when both tests are FALSE does it build
		/// AmpDot(CompleteNameToDot(GetCompleteName(LeftAncestor)), AmpId(RightName)).
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAncestorDot(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.LeftAncestor, ComputeLeftAncestor(env, globals))).forceAllSolutions();
			// The second test is chained in through label 2 (ContinueAfterNullCheck), and only the
			// head of the resulting condition stream is compared with Globals.FALSE.
			// GetCompleteName and CompleteNameToDot are fetched through MUtils.the_sexecuting with
			// the value of SymbolTableStar, and every inner apply passes null as its exp argument.
			return env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.IsNull).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.LeftAncestor).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{env, globals})).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpDot).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.CompleteNameToDot, env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.SymbolTableStar)).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetCompleteName, env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.LeftAncestor).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpId).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.RightName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Continuation for label 2, called with each value of IsNull(LeftAncestor), and it works
		/// as an "or". A non-FALSE value is returned as it is. FALSE leads to the Equal test, whose
		/// values then pass through label 1. A value that is still symbolic cannot choose a branch,
		/// so it raises UnknownErrorException.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterNullCheck(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool _tempcond;
			_tempcond = !arg.symbolicP();
			if (!_tempcond)
			{
				throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			_tempcond = arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if (!_tempcond)
			{
				// The state holds env and then globals, matching how call case 1 reads state[0]
				// and state[1].
				int _closureid = 1;
				object[] _state = new object[]{env, globals};
				// The Equal function receives two arguments: the complete name of LeftAncestor
				// from GetCompleteName, and VbNameTable.IntegerMinusOne.
				return env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Equal).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetCompleteName, env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.LeftAncestor).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.VBUpgrade.Closures20.VbNameTable.IntegerMinusOne.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, _closureid, _state));
			}
			return arg;
		}
		/// <summary>
		/// Continuation for label 1, called on each Equal result. After rejecting symbolic values
		/// the same way as ContinueAfterNullCheck, it returns FALSE for FALSE and arg otherwise, so
		/// any constant value passes through unchanged.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterEqual(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool _tempcond;
			_tempcond = !arg.symbolicP();
			if (!_tempcond)
			{
				throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			_tempcond = arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if (!_tempcond)
			{
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Works out the ancestor source for the head value of LeftType by trying two shapes in
		/// order. An AmpType expression leads to GetAncestorAllSources applied to GetCompleteName
		/// of LeftType. An AmpDot pair or an AmpId expression leads to GetAncestorAllSources
		/// applied to GetExpr, fetched with FormatExpression, of LeftType. Anything else yields
		/// Compound.nil. The matched frame is adjoined to env, while the calls themselves read
		/// LeftType.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeLeftAncestor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _tempcc_var_scrutinee;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable input = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool _tempcond;
			// Only the first value of LeftType is examined.
			_tempcc_var_scrutinee = env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.LeftType).getHead();
			input = MatchTypePattern(_tempcc_var_scrutinee, cframe, env, globals);
			// A match is detected by identity with KStream.theEmptyStream, the value that every
			// Match method here returns on failure.
			_tempcond = (input != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (_tempcond)
			{
				// Only the first frame of the match is adjoined.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)input.getHead());
				return env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetAncestorAllSources).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetCompleteName, env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.LeftType).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			// This is reached only when the AmpType shape fails, so an AmpType value never takes
			// the GetExpr path.
			input = MatchDotOrId(_tempcc_var_scrutinee, cframe, env, globals);
			_tempcond = (input != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (_tempcond)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)input.getHead());
				return env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetAncestorAllSources).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetExpr, env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.LeftType).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Tries the AmpDot pair shape right away and the AmpId shape lazily through a
		/// GenericPromise with label 0, then merges their frames with interleave. The state keeps
		/// exp, the starting frame, env and globals, so that call case 0 can run MatchIdAlternative
		/// with the same inputs when the promise is forced.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOrId(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame _tempcc_var_scrutinee;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable input = null;
			_tempcc_var_scrutinee = cframe;
			input = MatchDotPairPattern(exp, cframe, env, globals);
			int _closureid = 0;
			object[] _state = new object[]{exp, _tempcc_var_scrutinee, env, globals};
			return input.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, _closureid, _state));
		}
		/// <summary>
		/// Target of label 0. It delegates to MatchIdPattern, which gives the promise a single
		/// entry point.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchIdPattern(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts AmpId-headed expressions and passes their operand list to BindName.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdPattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpId)) != null)
			{
				return BindName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Name to the only AmpId operand; an empty list or extra operands fail.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Name, exp.car));
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts AmpDot-headed expressions and passes their operands to BindDotPair.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotPairPattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpDot)) != null)
			{
				return BindDotPair(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two operands. For operands (a b) the frame gets X bound to a and then Y
		/// bound to b, and any other length returns theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotPair(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Y, exp.car));
				// This last advance leaves exp at the end of the list and does not affect the
				// returned frame.
				exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts AmpType-headed expressions and passes their operands to BindTypeName.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypePattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpType)) != null)
			{
				return BindTypeName(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds TypeName to the single operand of AmpType; any other count fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeName(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.TypeName, exp.car));
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument match for function 2, which needs exactly two arguments. For args (e cs) it
		/// yields a frame with TestExpr bound to e and Cases bound to cs; one or three arguments
		/// return theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseTypeArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.TestExpr, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Cases, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of function 2. It defines CasesTypes as ConsSegment of GetCasesTypes(Cases) and a
		/// one-element Segment holding GetType(TestExpr), fetched through SymbolTableStar. It then
		/// replaces CasesTypes with the result of SegmentFlatten. The return value comes from a
		/// chain of type tests on CasesTypes.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCaseType(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.CasesTypes, env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.ConsSegment).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetCasesTypes).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Cases).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Segment).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetType, env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.TestExpr).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// The define and the set are each forced, so CasesTypes holds a settled value before
			// the tests below read it. The flatten step must come after the define because it
			// reads the variable just defined.
			env.setVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.CasesTypes, env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.SegmentFlatten).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.CasesTypes).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// The outer test is checked first. When HasSomeTypes, given a Segment of the AmpByte,
			// AmpInteger, AmpLong and AmpDouble values plus CasesTypes, is not FALSE, the result
			// is AmpDouble() even if String would also match. Otherwise a non-FALSE HasSomeType
			// for AmpString gives AmpString(), and anything else gives AmpVariant(). Only the head
			// of each test's stream is compared with Globals.FALSE.
			return env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.HasSomeTypes).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Segment).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpByte).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpInteger).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpLong).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpDouble).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.CasesTypes).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.HasSomeType).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpString).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.CasesTypes).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpVariant).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpString).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpDouble).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Argument match for function 0: exactly one argument, bound to Cases.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCasesArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Cases, exp.car));
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of function 0. It gives MapSegment two arguments, a new closure of id 1 built on
		/// the current env and the Cases value, and returns MapSegment's result as it is.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCasesTypes(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.MapSegment).apply(new SelectCaseTypeClosure(1, env, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Cases).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument match for function 1: exactly one argument, bound to X.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.X, exp.car));
				return cframe;
			}
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of function 1: returns GetCaseTypes applied to X.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCaseTypes(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetCaseTypes).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.X).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Entry point for the GenericInternalFunction and GenericPromise objects created in this
		/// class. label picks the continuation, and state holds the values captured when the object
		/// was made, in the order each case reads them. arg is the stream element being continued,
		/// except for label 0, which ignores it. An unknown label returns null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable workflow_return = null;
			switch (label)
			{
				case 4:
				{
					// Label 4 comes from the Callxoperator branch of apply. Each frame is adjoined
					// to the closure's env, and the result goes through the static
					// InternalFunction.addjoinresult field before EvaluateAncestorDot runs with
					// it. Every label-4 call overwrites that field.
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					workflow_return = EvaluateAncestorDot(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 3:
				{
					// arg is a frame produced by the dot match, so it is cast to Frame and then
					// extended with Exp.
					workflow_return = BindExp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 2:
				{
					workflow_return = ContinueAfterNullCheck(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				}
				case 1:
				{
					workflow_return = ContinueAfterEqual(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				}
				case 0:
				{
					// Replays the AmpId match with the exp, frame, env and globals that
					// MatchDotOrId saved.
					workflow_return = MatchIdAlternative((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}
			}
			return workflow_return;
		}
		/// <summary>
		/// Selects which function apply runs, from 0 to 3. The constructor sets it, and getcopy
		/// carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; env is passed to the ClosureAtom base.
		/// </summary>
		public SelectCaseTypeClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the function chosen by closureid on args. Each case matches args into a frame, and
		/// on success it evaluates the body in env adjoined with the head frame. The exception is
		/// function 3 under Callxoperator, which continues with every frame through label 4. When
		/// nothing matches, the exp argument decides the result: Callxoperator gives
		/// theEmptyStream, a SymbolAtom is returned as the result, and any other value, null
		/// included, raises OutOfTheLanguageException.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable toDo = null;
			bool _tempcond;
			switch (closureid)
			{
				case 1:
				{
					toDo = MatchCaseArgs(args, env, globals);
					_tempcond = (toDo != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (_tempcond)
					{
						result = EvaluateCaseTypes(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)toDo.getHead()), globals);
					}
					break;
				}
				case 3:
				{
					toDo = MatchAncestorArgs(args, env, globals);
					_tempcond = (toDo != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (_tempcond)
					{
						// Compares exp with the Callxoperator symbol by reference.
						_tempcond = (exp != global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Callxoperator);
						if (!_tempcond)
						{
							int _closureid = 4;
							object[] _state = new object[]{globals};
							// flatmap runs EvaluateAncestorDot once for each matched frame. Only
							// globals is captured, because call case 4 uses the closure's own env.
							result = toDo.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, _closureid, _state));
						}
						else
						{
							// Otherwise only the first frame is evaluated.
							result = EvaluateAncestorDot(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)toDo.getHead()), globals);
						}
					}
					break;
				}
				case 2:
				{
					toDo = MatchCaseTypeArgs(args, env, globals);
					_tempcond = (toDo != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (_tempcond)
					{
						result = EvaluateCaseType(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)toDo.getHead()), globals);
					}
					break;
				}
				case 0:
				{
					toDo = MatchCasesArgs(args, env, globals);
					_tempcond = (toDo != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (_tempcond)
					{
						result = EvaluateCasesTypes(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)toDo.getHead()), globals);
					}
					break;
				}
			}
			_tempcond = (toDo == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (_tempcond)
			{
				_tempcond = (exp != global::Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Callxoperator);
				if (!_tempcond)
				{
					result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					_tempcond = (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (_tempcond)
					{
						// An unmatched symbol is returned unchanged as its own result.
						result = exp;
					}
					else
					{
						throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a new closure with the same closureid on the given env; globals is passed as null,
		/// which the constructor does not keep anyway.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new global::Zenletia.VBUpgrade.Closures20.SelectCaseTypeClosure(closureid, env, null);
		}
	}
}
