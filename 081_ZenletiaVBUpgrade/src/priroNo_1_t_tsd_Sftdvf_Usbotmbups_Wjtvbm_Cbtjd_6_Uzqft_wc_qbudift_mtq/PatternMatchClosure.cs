/*
 * Implements two rewrite rules as a closure: each rule matches an argument list against a fixed
 * nested pattern and, on success, builds a replacement expression by calling constructors looked
 * up in the environment. The closureid picks the rule: 1 matches a lone Dot(Id(WebClassName),
 * Id(NextItemName)), and 0 matches ArrayRef(StringRef()) followed by CallRef(DotRef(owner,
 * IdRef(QueryStringName)), ParamListRef(...)) when a type check on the owner passes. Matching is
 * written as continuations: each step returns the empty stream on failure or a frame on success,
 * and the next step is chained with flatmap and a GenericInternalFunction whose label the call
 * method routes back into this object. Bindings gathered in the frame are adjoined to the
 * closure's environment before the result is built.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
	[System.Serializable]
	public class PatternMatchClosure : ClosureAtom
	{
        /// <summary>
        /// Selects the rule apply runs: 1 for the Dot/Id rule, 0 for the ArrayRef/CallRef rule.
        /// </summary>
        public  int closureid = 0;
 /// <summary>
 /// The globals argument is not stored, so getcopy can pass null for it.
 /// </summary>
 public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
            closureid = cid;
        }

		
		  /// <summary>
		  /// Success is tested by identity against KStream.theEmptyStream, so every matcher below
		  /// must return that exact instance on failure.
		  /// </summary>
		  public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals   globals)	
         {
			  Flowable result = null;
			  Flowable matchresult = null;
			switch (closureid)
			{
				case 1 : 
					
					matchresult = EvaluateHead(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						// Without CallXOperator only the first matching frame (getHead) is used;
						// with it, every frame is rewritten through label 7 and the results are
						// flattened together.
						if (exp != Symbols.CallXOperator)
						{
							result = BuildEnvironmentJoin(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
					break;
				case 0 : 
					
					// Rule 0 runs its matcher first, then builds the result from the first frame
					// or, under CallXOperator, from all frames through label 5.
					matchresult = EvaluateFourthHead(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = BuildLookupJoin(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
			}
			// On no match the fallback depends on exp: CallXOperator yields the empty stream, a
			// SymbolAtom is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
}

		  /// <summary>
		  /// Continuation dispatcher for the flatmap steps. For labels 1, 2, 4 and 6, state holds
		  /// {remaining arguments, environment, globals} and arg is the frame built so far. Label 3
		  /// receives the element that was just bound instead of a remaining list. Labels 5 and 7
		  /// receive {globals}.
		  /// </summary>
		  public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
         {
			Flowable result = null;
			switch (label)
			{
				case 7 : 
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult before it is used, so that field always holds
					// the most recent join.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildEnvironmentJoin(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6 : 
					result = MatchSecondHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildLookupJoin(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4 : 
					result = MatchFourthHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Re-examines the very element that BindFourthPattern bound to Call, this time
				// requiring it to be a CallRef.
				case 3 : 
					result = MatchFifthHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2 : 
					result = MatchSixthHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1 : 
					result = MatchEighthHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Filter step for ApplyMatchResult: each element of the check's result stream that
				// is not FALSE yields the saved frame in state[0], and each FALSE yields nothing.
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
		  /// The copy keeps the rule selector but closes over the given environment.
		  /// </summary>
		  public override ClosureAtom getcopy(Environment env)
         {
			return new PatternMatchClosure(closureid, env, null);
		}


		  /// <summary>
		  /// Rule 1 entry: the argument list must hold exactly one element. Matching starts from
		  /// the empty frame PairFrame.nil.
		  /// </summary>
		  public   Flowable EvaluateHead(Compound exp, Environment env, Globals   globals)
         {
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchHeadFunctor(exp.car, cframe, env, globals);
			}
		}

		  public  Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {

			           // A non-null result from wfeFunctorCheckExpression is cast to Compound, and
			           // its cdr is taken as the functor's argument list.
			           if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Dot)) != null)
			{
				return MatchHeadArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first Dot argument as Id(WebClassName), then passes the rest through label
		/// 6, which requires exactly one more argument.
		/// </summary>
		public  Flowable MatchHeadArguments(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp != Compound.nil)
			{
				return MatchThirdFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		  public   Flowable MatchSecondHead(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchSecondFunctor(exp.car, cframe, env, globals);
			}
		}

		  public  Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {

			           if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)) != null)
			{
				return MatchSecondEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		  /// <summary>
		  /// Succeeds only for a single argument equal to NextItemName. It adds no binding and
		  /// returns the frame itself as a one-frame result.
		  /// </summary>
		  public   Flowable MatchSecondEnd(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(OfficeSymbolTable.NextItemName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		
		  public   Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {

			           if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)) != null)
			{
				return MatchThirdEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		  /// <summary>
		  /// Same shape as MatchSecondEnd but tests for WebClassName. For example, Id(WebClassName,
		  /// x) fails because cdr is not nil.
		  /// </summary>
		  public   Flowable MatchThirdEnd(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(OfficeSymbolTable.WebClassName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		  /// <summary>
		  /// Builds Dot(Id(WebClassName), Id(NextItemName)) by applying the Dot and Id values found
		  /// in env. The two argument lists are created on first use and cached in
		  /// OfficeSymbolTable.CompoundCache02 and CompoundCache01 for later calls.
		  /// </summary>
		  public   Flowable BuildEnvironmentJoin(Environment env, Globals   globals)
         {
			return env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache02 != null?OfficeSymbolTable.CompoundCache02:(OfficeSymbolTable.CompoundCache02 = new Compound(OfficeSymbolTable.WebClassName, Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache01 != null?OfficeSymbolTable.CompoundCache01:(OfficeSymbolTable.CompoundCache01 = new Compound(OfficeSymbolTable.NextItemName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}

		  /// <summary>
		  /// Rule 0 entry: the first argument must be ArrayRef(StringRef()). Label 4 then requires
		  /// exactly one further argument.
		  /// </summary>
		  public   Flowable EvaluateFourthHead(Compound exp, Environment env, Globals   globals)
         {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchNinthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		  public   Flowable MatchFourthHead(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return BindFourthPattern(exp.car, cframe, env, globals);
			}
		}

		  public   Flowable BindFourthPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {
			Flowable matchresult = null;
			// Binds Call to the whole remaining argument before its shape is checked, so
			// BuildLookupJoin can later look it up.
			cframe = cframe.addBinding(new Binding(Symbols.Call, exp));
			matchresult = cframe;
			// The frame is used as a one-frame stream, so this flatmap runs label 3 once with the
			// updated frame.
			return matchresult.flatmap(new GenericInternalFunction(this, 3, new object[]{exp, env, globals}));
		}

		  public   Flowable MatchFifthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {
			return MatchFifthFunctor(exp, cframe, env, globals);
		}

		  public  Flowable MatchFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {

			           if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null)
			{
				return MatchFifthArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		  /// <summary>
		  /// The first CallRef argument must be a DotRef. The rest of the CallRef arguments then go
		  /// through label 2, which requires exactly one ParamListRef.
		  /// </summary>
		  public   Flowable MatchFifthArguments(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp != Compound.nil)
			{
				return MatchSeventhFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		  public   Flowable MatchSixthHead(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchSixthFunctor(exp.car, cframe, env, globals);
			}
		}

		  public  Flowable MatchSixthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {

			           if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null)
			{
				return MatchSixthArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		  /// <summary>
		  /// The whole ParamListRef argument list, of any length including empty, is accepted and
		  /// bound as one segment.
		  /// </summary>
		  public   Flowable MatchSixthArguments(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			return BindSegmentPattern(exp, exp, cframe, env, globals);
		}

		  public   Flowable BindSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals   globals)
         {
			// Binds PAtom to a SegmentAtom holding the list, so the match cannot fail at this
			// point.
			return cframe = cframe.addBinding(new Binding(Symbols.PAtom, new SegmentAtom(exp, Compound.nil)));
		}

		  public  Flowable MatchSeventhFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {

			           if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null)
			{
				return MatchSeventhArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		  public   Flowable MatchSeventhArguments(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp != Compound.nil)
			{
				// Binds the first DotRef operand as Owner, applies the type check, and only then
				// matches the remaining operands through label 1.
				return ApplyMatchResult(BindFirstOperand(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		  public   Flowable MatchEighthHead(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchEighthFunctor(exp.car, cframe, env, globals);
			}
		}

		  public  Flowable MatchEighthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {

			           if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
			{
				return MatchEighthEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		  /// <summary>
		  /// The remaining DotRef operand must be IdRef with the single argument QueryStringName.
		  /// </summary>
		  public   Flowable MatchEighthEnd(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(OfficeSymbolTable.QueryStringName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		  /// <summary>
		  /// Guard over a candidate frame. An empty candidate or an empty check result gives the
		  /// empty stream. A singleton result keeps the frame unless it is FALSE. A longer stream
		  /// is filtered element by element through label 0, so a check stream [FALSE, X] yields
		  /// the frame once.
		  /// </summary>
		  public   Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals   globals)
         {
			Flowable result = null;
			bool condition;
			condition = !(matchresult == KStream.theEmptyStream);
			if (!condition)
			{
				return KStream.theEmptyStream;
			}
			if (condition)
			{
				result = null;
				// The candidate frame is adjoined to the closure's environment so the check can
				// read the Owner binding.
				result = BuildSubstitution(env.adjoin((Frame) matchresult), globals);
				condition = !(result == KStream.theEmptyStream);
				if (!condition)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					condition = !result.isSingletonStream();
					if (!condition)
					{
						condition = result == Globals.FALSE;
						if (!condition)
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
					}
				}
			} return result;
		}

		  /// <summary>
		  /// Computes EqualP(GetCompleteName(GetTypeAtom(Owner)), AspTypeLibraryRequestName), where
		  /// the two inner operations are taken from the SymbolTableRoot value in the environment.
		  /// </summary>
		  public   Flowable BuildSubstitution(Environment env, Globals   globals)
         {
			return env.lookupVariable(Symbols.EqualP).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTableRoot)).apply(MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable(Symbols.SymbolTableRoot)).apply(env.lookupVariable(Symbols.Owner).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(OfficeSymbolTable.AspTypeLibraryRequestName.crossCons(Compound.nil)), null, globals);
		}

		  /// <summary>
		  /// Records the DotRef's first operand under Owner and never fails.
		  /// </summary>
		  public   Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {
			cframe = cframe.addBinding(new Binding(Symbols.Owner, exp));
			return cframe;
		}

		  public   Flowable MatchNinthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {

			           if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArrayRef)) != null)
			{
				return MatchNinthArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		  /// <summary>
		  /// ArrayRef must have exactly one argument, and that argument must be a StringRef.
		  /// </summary>
		  public   Flowable MatchNinthArguments(Compound exp, Frame cframe, Environment env, Globals   globals)
         {
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchTenthFunctor(exp.car, cframe, env, globals);
			}
		}

		  public  Flowable MatchTenthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals   globals)
         {

			           if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.StringRef)) != null)
			{
				return MatchTenthEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		  /// <summary>
		  /// StringRef must have no arguments at all. Any argument makes the match fail.
		  /// </summary>
		  public   Flowable MatchTenthEnd(Compound exp, Frame cframe, Environment env, Globals   globals)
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
		  /// Builds CallMarker(Dot(ArrowRes(Call), Id(SplitName)), CharConstant(CommaName)) from
		  /// constructors found in env. Call comes from the frame binding, and the two literal
		  /// argument lists are cached lazily in CompoundCache04 and CompoundCache03.
		  /// </summary>
		  public   Flowable BuildLookupJoin(Environment env, Globals   globals)
         {
			return env.lookupVariable(Symbols.CallMarker).apply(env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Call).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache04 != null?OfficeSymbolTable.CompoundCache04:(OfficeSymbolTable.CompoundCache04 = new Compound(OfficeSymbolTable.SplitName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.CharConstant).apply(OfficeSymbolTable.CompoundCache03 != null?OfficeSymbolTable.CompoundCache03:(OfficeSymbolTable.CompoundCache03 = new Compound(OfficeSymbolTable.CommaName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
