/*
 * Implements four closures, chosen by closureid, that each check their argument list, build a
 * binding frame and then evaluate through functions looked up in the environment, such as Eval,
 * MapSegment, AmpPrintItem and EvalDepthFirst. apply runs a matcher method that returns either a
 * Frame or the empty stream. On a match it adjoins the head frame to the closure's environment and
 * runs a body method that reads the bound names X, Functor, Rest or OriginalStructure. When exp is
 * Callxoperator, closures 1 and 3 instead flatmap every frame through GenericInternalFunction,
 * which calls back into call with a label. Closure 1 builds closure 2 to evaluate its rest
 * segment, so the ids depend on each other.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;

	[System.Serializable]
	public class BindingClosure: ClosureAtom {
		/// <summary>
		/// Matcher for closure 3, which accepts only a one-element argument list: for (e), e goes
		/// on with a fresh empty frame, while () or (a b) give the empty stream and so reach
		/// apply's fallback.
		/// </summary>
		public Flowable ParseHead(Compound exp, Environment env, Globals globals){
			Frame cframe = null;
			if ((!((exp == Compound.nil)) && ((exp.cdr == Compound.nil))))
			{
				cframe = PairFrame.nil;
				return MatchFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			// A null result from the helper means no match and yields the empty stream; otherwise
			// its result replaces exp and only its cdr goes on to BindFirst.
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpParen))) {
				return BindFirst(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindFirst(Compound exp, Frame cframe, Environment env, Globals globals){
			// Exactly one element must remain after the head; it is bound as X, and the extended
			// Frame is returned as the match result.
			if ((!((exp == Compound.nil)) && ((exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(VbSymbols.X, (Flowable)exp.car));

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyResult(Environment env, Globals globals){
			// Body of closure 3 and of call label 2: applies AmpPrintItem to the one-element list
			// (X), so X must already be bound in env.
			return env.lookupVariable(VbSymbols.AmpPrintItem).apply(env.lookupVariable(VbSymbols.X).crossCons((Flowable)Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 1, with the same one-element rule as ParseHead, but the single
		/// argument goes through SolveAll, which can yield several frames.
		/// </summary>
		public Flowable ReadFirstSolution(Compound exp, Environment env, Globals globals){
			Frame cframe = null;
			if ((!((exp == Compound.nil)) && ((exp.cdr == Compound.nil))))
			{
				cframe = PairFrame.nil;
				return SolveAll(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveAll(Sexp exp, Frame cframe, Environment env, Globals globals){
			Flowable solutions = null;
			// CheckExpression yields frames that bind Functor and Rest; flatmap then sends each
			// frame through call label 0, which adds OriginalStructure bound to this unchecked
			// exp, so every result frame carries all three names.
			solutions = CheckExpression(exp, cframe, env, globals);
			return solutions.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals}));
		}
		
		public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(VbSymbols.OriginalStructure, (Flowable)exp));
		}
		
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			// wfeCheckExpression returns null for an expression that does not fit; on success its
			// result replaces exp and is cast to Compound.
			if (null != (exp = WfeHelper.wfeCheckExpression(exp))) {
				return BindHeadAndRest((Compound)(exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals){
			// An empty list fails because there is no head to bind; for (f a b), Functor becomes f
			// and (a b) is left for the segment.
			if (!((exp == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(VbSymbols.Functor, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest becomes a SegmentAtom running from exp to nil, so it covers every remaining
		/// element, zero or more.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(VbSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		
		/// <summary>
		/// Body of closure 1: applies MapSegment to a new closure 2, which evaluates one element
		/// with EvalDepthFirst, and Rest, and stores that as NewRest. It then evaluates Functor
		/// with Eval against the optimized environment and applies the value to NewRest's elements
		/// as Result. forceAllSolutions on each define computes the value fully, and NewRest must
		/// be defined before the second statement reads it.
		/// </summary>
		public Flowable DefineSolutions(Environment env, Globals globals){
			((Sexp)env.defineVariable(VbSymbols.NewRest, env.lookupVariable(VbSymbols.MapSegment).apply((new BindingClosure(2, env, globals)).crossCons(env.lookupVariable(VbSymbols.Rest).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

			((Sexp)env.defineVariable(VbSymbols.Result, env.lookupVariable(VbSymbols.Eval).apply(env.lookupVariable(VbSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), null, globals).apply(env.lookupVariable(VbSymbols.NewRest).crossAppend((Flowable)Compound.nil), null, globals))).forceAllSolutions();

			return env.lookupVariable(VbSymbols.Result);
		}
		
		/// <summary>
		/// Matcher for closure 2, the same shape as BindFirstOnly: exactly one argument, bound as X
		/// in a fresh frame.
		/// </summary>
		public Flowable BindSingle(Compound exp, Environment env, Globals globals){
			Frame cframe = null;
			if ((!((exp == Compound.nil)) && ((exp.cdr == Compound.nil))))
			{
				cframe = PairFrame.nil;
				cframe = cframe.addBinding(new Binding(VbSymbols.X, (Flowable)exp.car));

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable InvokeRest(Environment env, Globals globals){
			// Body of closure 2: applies EvalDepthFirst to the one-element list (X).
			return env.lookupVariable(VbSymbols.EvalDepthFirst).apply(env.lookupVariable(VbSymbols.X).crossCons((Flowable)Compound.nil), null, globals);
		}
		
		public Flowable BindFirstOnly(Compound exp, Environment env, Globals globals){
			Frame cframe = null;
			if ((!((exp == Compound.nil)) && ((exp.cdr == Compound.nil))))
			{
				cframe = PairFrame.nil;
				cframe = cframe.addBinding(new Binding(VbSymbols.X, (Flowable)exp.car));

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 0: evaluates X with Eval against the optimized environment, forces every
		/// solution into Result, then reads Result back.
		/// </summary>
		public Flowable DefineOptimized(Environment env, Globals globals){
			((Sexp)env.defineVariable(VbSymbols.Result, env.lookupVariable(VbSymbols.Eval).apply(env.lookupVariable(VbSymbols.X).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(VbSymbols.Result);
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction. state holds what the creator packed:
		/// {globals} for labels 1 and 2, and {exp, env, globals} for label 0 from SolveAll. Labels
		/// 1 and 2 adjoin arg's head frame, as apply does on the non-Callxoperator path.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable returnValue = null;
			switch(label){
	case 2: {
		// The adjoined environment goes through the static InternalFunction.addjoinresult before
		// being passed on.
		InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		returnValue = ApplyResult(InternalFunction.addjoinresult, (Globals)state[0]);
		break;
	}
	case 1: {
		InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		returnValue = DefineSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
		break;
	}
	case 0: {
		// Here arg itself is cast to the Frame produced by CheckExpression.
		returnValue = BindValue((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
		break;
	}
}
			return returnValue;
		}
		
		/// <summary>
		/// Picks which of the four closures apply runs, 0 to 3; getcopy carries it over.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; apply and call receive it on each invocation.
		/// </summary>
		public BindingClosure(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// A non-empty match is used through getHead, so only its first frame reaches the body,
		/// unless exp is Callxoperator and the case is 1 or 3, where all frames are flatmapped
		/// through call labels 1 and 2.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable ret = null;
			Flowable forparam0 = null;
			switch (this.closureid){
		case 0:
			forparam0 = this.BindFirstOnly(args, env, globals);
			if (forparam0 != KStream.theEmptyStream) {
				ret = this.DefineOptimized(env.adjoin((Frame)forparam0.getHead()), globals);
			}
			break;
		case 1:
			forparam0 = this.ReadFirstSolution(args, env, globals);
			if (forparam0 != KStream.theEmptyStream) {
				if (exp != VbSymbols.Callxoperator) {
					ret = this.DefineSolutions(env.adjoin((Frame)forparam0.getHead()), globals);
				} else {
					ret = forparam0.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
				}
			}
			break;
		case 2:
			forparam0 = this.BindSingle(args, env, globals);
			if (forparam0 != KStream.theEmptyStream) {
				ret = this.InvokeRest(env.adjoin((Frame)forparam0.getHead()), globals);
			}
			break;
		case 3:
			forparam0 = this.ParseHead(args, env, globals);
			if (forparam0 != KStream.theEmptyStream) {
				if (exp != VbSymbols.Callxoperator) {
					ret = this.ApplyResult(env.adjoin((Frame)forparam0.getHead()), globals);
				} else {
					ret = forparam0.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
				}
			}
			break;

			}
			// On a failed match, Callxoperator gets the empty stream, a symbol exp is returned as
			// it is, and any other exp raises OutOfTheLanguageException.
			if (forparam0 == KStream.theEmptyStream) {
				if (exp == VbSymbols.Callxoperator) {
					return KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					return exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			} else{
				return ret;
			}
		}
		
		/// <summary>
		/// Keeps the closure id with the new environment; the null globals is not read by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new BindingClosure(closureid, env, null);
		}
	}
}
