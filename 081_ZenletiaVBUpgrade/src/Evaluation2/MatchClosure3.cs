/*
 * Implements four pattern-rewrite rules in one closure type, and closureid picks which one runs.
 * Each rule matches the argument list of a call against a fixed shape and collects bindings in a
 * Frame. On success it evaluates a result in the closure environment extended with that frame.
 * Matching steps return a frame, a stream of frames, or KStream.theEmptyStream for failure.
 * Multi-step matches continue through flatmap with GenericInternalFunction objects, whose integer
 * label routes back into call. apply uses only the first match unless exp is
 * SymbolCatalog.CallXOperator, in which case every match is rewritten.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.exceptions;
	using Kablok.Runtime.matcher;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    [System.Serializable]
	public class MatchClosure3 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 3 rewrites an AmpFunType form, 2 a VB type, 1 returns its
		/// single argument, and 0 rewrites an AmpCall form; other values match no case.
		/// </summary>
		public int closureid = default(int);
		/// <summary>
		/// globals is not stored, so getcopy can pass null for it.
		/// </summary>
		public  MatchClosure3(int cid, Environment env, Globals globals): base(env) 
		{
			closureid = cid;
			return;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable matchresult = default(Flowable);
			switch (closureid)
			{
				case 3 :  
					matchresult = StartMatch(args, this.env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						// Without CallXOperator, only the head of the match result is rewritten;
						// with it, flatmap runs label 6 on each match so all alternatives are
						// rewritten.
						if (exp != SymbolCatalog.CallXOperator)
						{
							result = BuildResult(this.env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
						}
					}
					break;
				case 2 : 
					matchresult = MatchFirst(args, this.env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							result = GetExecuting(this.env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
				case 1 : 
					matchresult = MatchSingleAtom(args, this.env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						// This rule has no CallXOperator branch, so the bound argument is returned
						// in both modes.
						result = GetSingleBinding(this.env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				case 0 : 
					matchresult = MatchSequence(args, this.env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							result = BuildSequenceResult(this.env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
			}
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// An unmatched symbol is returned unchanged, while any other unmatched
					// expression throws.
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction: each label equals the number given
		/// where that function was created, and state holds the values captured there in the same
		/// order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = default(Flowable);
			switch (label)
			{
				case 6 :
					// The adjoined environment is written to the shared
					// InternalFunction.addjoinresult field before use, so that field holds the
					// latest value from any caller.
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					result = BuildResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 5 :
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					result = GetExecuting(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4 :
					// Labels 4 and 0 filter guard values: arg is one value from a guard stream and
					// state[0] is the frame under test; a non-FALSE value keeps the frame, and
					// FALSE drops it.
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 3 :
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					result = BuildSequenceResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2 :
					// Labels 2 and 1 continue sequence matching: arg is a frame found earlier,
					// state[0] is the list still to match, and state[1] and state[2] are the
					// environment and globals.
					result = BindSequenceHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1 :
					result = MatchFirstSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0 :
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Same rule, rebound to a new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure3(closureid, env, null);
		}
		
		/// <summary>
		/// Rule 3 needs exactly one argument; an empty or longer argument list fails with the empty
		/// stream.
		/// </summary>
		public Flowable StartMatch(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression is non-null when exp is a form headed by AmpFunType, and
			// then the elements after the functor are matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null)
			{
				return BindElements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds TypeSymbol to the first element after the functor and Rest to everything after it;
		/// a form with no elements fails.
		/// </summary>
		public Flowable BindElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The remainder is wrapped whole in a SegmentAtom, so Rest may be empty; the frame
			// itself is returned as the successful match.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable BuildResult(Environment env, Globals globals)
		{
			// Rebuilds the call: for ((AmpFunType T a b)), with TypeSymbol T and Rest (a b), the
			// AmpFunType value is applied to (FixActiveXOriginalType(T) a b); crossAppend splices
			// the Rest segment instead of nesting it.
			return env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.FixActiveXOriginalType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend((Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable MatchFirst(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Rule 2: the single argument must be a VbType according to AMHelper.isType, then
				// JoinMatches applies a guard to the bound type.
				return JoinMatches(MatchTypedElement(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The frame survives only if the guard, run in the environment extended with it, is not
		/// FALSE. A multi-valued guard is filtered value by value through label 4, keeping the
		/// frame once per non-FALSE value.
		/// </summary>
		public Flowable JoinMatches(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable matchresult1 = default(Flowable);
			matchresult1 = TestExecutionFalse(env.adjoin((Frame) matchresult), globals);
			if (matchresult1 == KStream.theEmptyStream)
			{
				matchresult1 = KStream.theEmptyStream;
			}
			else if (! matchresult1.isSingletonStream())
			{
				matchresult1 = matchresult1.flatmap(new GenericInternalFunction(this, 4, new object[]{matchresult}));
			}
			else if (matchresult1 != Globals.FALSE)
			{
				matchresult1 = matchresult;
			}
			else
			{
				matchresult1 = KStream.theEmptyStream;
			}
			return matchresult1;
		}
		
		public Flowable TestExecutionFalse(Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			// Inverts NullP on the executing value of the bound type, giving TRUE when NullP
			// returns FALSE for it, so rule 2 fires only in that case.
			if (env.lookupVariable(SymbolCatalog.NullP).apply(MUtils.the_sexecuting(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.TypeSymbol)).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				Flowable b = Globals.FALSE;
				result = b;
			}
			else result = Globals.TRUE;
			return result;
		}
		
		public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(SymbolCatalog.VbType, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable GetExecuting(Environment env, Globals globals)
		{
			// Rule 2's result is the the_sexecuting value for OriginalType and the bound type, the
			// same value the guard tested.
			return MUtils.the_sexecuting(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.TypeSymbol));
		}
		
		public Flowable MatchSingleAtom(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Rule 1 binds X to the one argument, and GetSingleBinding returns it, so
				// single-argument calls come back as their argument.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable GetSingleBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.X);
		}
		
		/// <summary>
		/// Rule 0: the first argument must be an AmpCall form, and each frame from it goes through
		/// label 2 to BindSequenceHead with the remaining call arguments.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchFunctorSequence(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSequenceRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Params takes all remaining call arguments as one segment, which may be empty.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchFunctorSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchTailSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first element after AmpCall is bound to Ref and guarded by IsControlArrayP;
				// surviving frames go through label 1 to MatchFirstSequence with the rest of the
				// AmpCall form.
				return JoinTailMatches(BindTailElement(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFirstSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// After Ref, exactly one element must remain, and it must be an AmpParamList form with
			// no arguments, as RequireEndOfInput checks.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFunctorTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return RequireEndOfInput(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RequireEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same guard joining as JoinMatches, with label 0 as the per-value filter.
		/// </summary>
		public Flowable JoinTailMatches(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable matchresult1 = default(Flowable);
			matchresult1 = ApplyTailRule(env.adjoin((Frame) matchresult), globals);
			if (matchresult1 == KStream.theEmptyStream)
			{
				matchresult1 = KStream.theEmptyStream;
			}
			else if (! matchresult1.isSingletonStream())
			{
				matchresult1 = matchresult1.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
			}
			else if (matchresult1 != Globals.FALSE)
			{
				matchresult1 = matchresult;
			}
			else
			{
				matchresult1 = KStream.theEmptyStream;
			}
			return matchresult1;
		}
		
		public Flowable ApplyTailRule(Environment env, Globals globals)
		{
			// Guard for rule 0: applies the IsControlArrayP value to the one-element list (Ref).
			return env.lookupVariable(SymbolCatalog.IsControlArrayP).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		public Flowable BindTailElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Ref, (Flowable) exp));
			return cframe;
		}
		
		public Flowable BuildSequenceResult(Environment env, Globals globals)
		{
			// Example: for ((AmpCall r (AmpParamList)) p1 p2), where IsControlArrayP(r) is not
			// FALSE, Ref is r and Params is (p1 p2), so the GetType value is applied to (r p1 p2).
			return env.lookupVariable(SymbolCatalog.GetType).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend((Flowable) Compound.nil)), null, globals);
		}
	}
}
