/*
 * Computes a shared type across a list of case clauses, recognises a blank-argument marker,
 * rewrites ids of the current foreach elements, and tests whether an element has a typed pair in a
 * segment. Each instance's closureid selects which argument pattern apply matches and which action
 * runs. Closure 3 seeds CasesType with nil and maps closure 4 over the cases. Closure 4 splits
 * each case statement and maps closure 5 over its expressions, and closure 5 folds each
 * expression's type into CasesType. The segment searches return their first frame interleaved with
 * a promise, and call routes promise and flatmap labels back into the search and bind methods.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	/// <summary>
	/// Each instance keeps the environment given to the base constructor plus closureid. getcopy
	/// keeps the id, so a copy bound to another environment runs the same apply branch.
	/// </summary>
	[Serializable]
	public class QueryClosure2:ClosureAtom
	{
		
		/// <summary>
		/// Accepts exactly two arguments, binding the first to SwitchType and the second to Cases
		/// in a fresh frame. Any other count returns the empty stream, which apply treats as a
		/// failed match.
		/// </summary>
		public  Flowable MatchCasesTypeArgs (Compound exp, Environment env, Globals globals)
		{
			 Frame first_frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				first_frame = first_frame.addBinding(new Binding(VbSymbolAtoms.SwitchType, (Flowable) exp.car));
				exp = exp.cdr;
				first_frame = first_frame.addBinding(new Binding(VbSymbolAtoms.Cases, (Flowable) exp.car));
				exp = exp.cdr;
				return first_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// CasesType must be set to nil before the cases are mapped. Closure 5 treats nil as
		/// "nothing seen yet" and adopts the first case's type. Without this seed, the first
		/// comparison would read an undefined variable. No case expression at all gives unresolved.
		/// </summary>
		public  Flowable ComputeCasesType (Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(VbSymbolAtoms.CasesType, Compound.nil)).forceAllSolutions();
			// MapSegment applies a new closure 4, bound to this environment, to each entry of
			// Cases, and each call can update CasesType. forceAllSolutions runs the whole mapping
			// here, so CasesType is final before the next line reads it.
			env.lookupVariable(VbSymbolAtoms.MapSegment).apply(new QueryClosure2(4, env, globals).crossCons(env.lookupVariable(VbSymbolAtoms.Cases).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// The nil test compares by reference with the same Compound.nil seeded above.
			// Otherwise the accumulated CasesType value itself is returned.
			return env.lookupVariable(VbSymbolAtoms.CasesType) == Compound.nil ? env.lookupVariable(VbSymbolAtoms.UnresolvedType).apply(Compound.nil, null, globals) : env.lookupVariable(VbSymbolAtoms.CasesType);
		}
		
		/// <summary>
		/// Binds the single argument, which is one case statement from Cases, to CaseSymbol.
		/// </summary>
		public  Flowable MatchCaseArgs (Compound exp, Environment env, Globals globals)
		{
			 Frame first_frame = PairFrame.nil;
			// The nested conditional is true only when exp is non-nil and its cdr is nil, that is
			// a one-element list such as (c). Both nil and (c d) fall to the empty stream.
			if (!(exp == Compound.nil? true : !(exp.cdr == Compound.nil)))
			{
				first_frame = first_frame.addBinding(new Binding(VbSymbolAtoms.CaseSymbol, (Flowable) exp.car));
				return first_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable ProcessCase (Environment env, Globals globals)
		{
			return ProcessCaseExpressions(env, globals);
		}
		
		/// <summary>
		/// Types one case statement by mapping closure 5 over its expressions. It is reached only
		/// through ProcessCase.
		/// </summary>
		public  Flowable ProcessCaseExpressions (Environment env, Globals globals)
		{
			 // getHead takes the first value of CaseSymbol, which is the case statement bound by
			 // MatchCaseArgs.
			 Sexp args_source = env.lookupVariable(VbSymbolAtoms.CaseSymbol).getHead();
			 Flowable ms = null;
			 Frame first_frame = PairFrame.nil;
			// MatchCaseStatement requires the CaseMarker functor. It makes the last argument
			// StatementName and everything before it the Expressions segment. Only the first
			// solution frame is used below.
			if (!((ms = MatchCaseStatement(args_source, first_frame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)ms.getHead());
				// Closure 5 is built on an environment chained to the one where ComputeCasesType
				// defined CasesType. Its setVariable calls therefore update that shared value for
				// every expression in this case.
				return env.lookupVariable(VbSymbolAtoms.MapSegment).apply(new QueryClosure2(5, env, globals).crossCons(env.lookupVariable(VbSymbolAtoms.Expressions).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				ms = PairFrame.nil;
				// A case that isn't a CaseMarker form contributes no type and yields nil.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Binds the single argument, one case expression, to CaseExpr. Any other argument count
		/// fails.
		/// </summary>
		public  Flowable MatchCaseExprArgs (Compound exp, Environment env, Globals globals)
		{
			 Frame first_frame = PairFrame.nil;
			if (!(exp == Compound.nil? true : !(exp.cdr == Compound.nil)))
			{
				first_frame = first_frame.addBinding(new Binding(VbSymbolAtoms.CaseExpr, (Flowable) exp.car));
				return first_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Folds one case expression's type into CasesType. The first type is adopted, numeric
		/// types widen, and a mismatch marks the set unresolved.
		/// </summary>
		public  Flowable UpdateCasesType (Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(VbSymbolAtoms.ResultCaseType, GetCaseExprType(env, globals))).forceAllSolutions();
			// This test must come first. Nil means no type has been recorded, so the expression's
			// type is taken as is, and the numeric and equality checks below never see nil.
			if (env.lookupVariable(VbSymbolAtoms.CasesType) == Compound.nil)
				return env.setVariable(VbSymbolAtoms.CasesType, env.lookupVariable(VbSymbolAtoms.ResultCaseType));
			// When both the stored and the new type are numeric, CasesType becomes
			// HighestNumericType applied to the two. For example, numeric types A then B store
			// HighestNumericType(A, B) instead of turning unresolved.
			if (env.lookupVariable(VbSymbolAtoms.IsVbNumericType).apply(env.lookupVariable(VbSymbolAtoms.CasesType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
					&& env.lookupVariable(VbSymbolAtoms.IsVbNumericType).apply(env.lookupVariable(VbSymbolAtoms.ResultCaseType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				return env.setVariable(VbSymbolAtoms.CasesType, env.lookupVariable(VbSymbolAtoms.HighestNumericType).apply(env.lookupVariable(VbSymbolAtoms.CasesType).crossCons(env.lookupVariable(VbSymbolAtoms.ResultCaseType).crossCons(Compound.nil)), null, globals));
			// Types that are not both numeric and that IsEqual reports as different (a first value
			// of Globals.FALSE) replace CasesType with UnresolvedType().
			if (env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.CasesType).crossCons(env.lookupVariable(VbSymbolAtoms.ResultCaseType).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
				return env.setVariable(VbSymbolAtoms.CasesType, env.lookupVariable(VbSymbolAtoms.UnresolvedType).apply(Compound.nil, null, globals));
			// Equal types leave CasesType unchanged. The nil returned is only the closure's
			// result, not a new type.
			return Compound.nil;
		}

		/// <summary>
		/// Picks the type of one case expression by trying its forms in a fixed order: range,
		/// comparison, default, type test, then anything else.
		/// </summary>
		public  Flowable GetCaseExprType (Environment env, Globals globals)
		{
			 Sexp case_expr = env.lookupVariable(VbSymbolAtoms.CaseExpr).getHead();
			 Flowable ms = null;
			 Frame first_frame = PairFrame.nil;
			// A range form (CaseToMarker lo hi) binds Lim1 and Lim2, and its type combines both
			// limits.
			if (!((ms = MatchCaseTo(case_expr, first_frame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)ms.getHead());
				return GetCaseRangeType(env, globals);
			}
			// A comparison form (CaseIsMarker op lim) binds Functor and Lim. Only Lim's type is
			// returned.
			if (!((ms = MatchCaseIs(case_expr, first_frame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)ms.getHead());
				return env.lookupVariable(VbSymbolAtoms.GetOnlyType).apply(env.lookupVariable(VbSymbolAtoms.Lim).crossCons(Compound.nil), null, globals);
			}
			// A default form returns the current CasesType, so UpdateCasesType then keeps nil as
			// nil and widens a numeric type with itself. A non-numeric type is compared with
			// itself.
			if (!((ms = MatchDefaultCase(case_expr, first_frame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)ms.getHead());
				return env.lookupVariable(VbSymbolAtoms.CasesType);
			}
			// A type-test form yields whatever VariantMarker returns with no arguments, regardless
			// of the bound expression or type.
			if (!((ms = MatchIsTypeCase(case_expr, first_frame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)ms.getHead());
				return env.lookupVariable(VbSymbolAtoms.VariantMarker).apply(Compound.nil, null, globals);
			}
			// The adjoined frame is empty and adds no bindings. The whole case expression is typed
			// by GetOnlyType.
			ms = PairFrame.nil;
			env = env.adjoin((Frame)ms.getHead());
			return env.lookupVariable(VbSymbolAtoms.GetOnlyType).apply(env.lookupVariable(VbSymbolAtoms.CaseExpr).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Succeeds only when exp is an IsTypeMarker form and its arguments pass
		/// MatchIsTypeCaseArgs.
		/// </summary>
		public Flowable MatchIsTypeCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IsTypeMarker)) != null)
			{
				return MatchIsTypeCaseArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two arguments, bound in order to ExprSymbol and AType.
		/// </summary>
		public Flowable MatchIsTypeCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ExprSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.AType, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for a DefaultMarker form.
		/// </summary>
		public Flowable MatchDefaultCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DefaultMarker)) != null)
			{
				return MatchDefaultCaseArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The default marker must carry no arguments. Any argument makes the match fail.
		/// </summary>
		public Flowable MatchDefaultCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCaseIs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseIsMarker)) != null)
			{
				return MatchCaseIsArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two arguments, bound in order to Functor and Lim.
		/// </summary>
		public Flowable MatchCaseIsArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Functor, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Lim, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Combines the types of the two range limits by the same rules UpdateCasesType uses. Both
		/// are stored as variables first so the checks below can look them up.
		/// </summary>
		public  Flowable GetCaseRangeType (Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(VbSymbolAtoms.Lim1Type, env.lookupVariable(VbSymbolAtoms.GetOnlyType).apply(env.lookupVariable(VbSymbolAtoms.Lim1).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(VbSymbolAtoms.Lim2Type, env.lookupVariable(VbSymbolAtoms.GetOnlyType).apply(env.lookupVariable(VbSymbolAtoms.Lim2).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Two numeric limit types give HighestNumericType of the pair, e.g. limits typed A and
			// B give HighestNumericType(A, B).
			if (env.lookupVariable(VbSymbolAtoms.IsVbNumericType).apply(env.lookupVariable(VbSymbolAtoms.Lim1Type).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
					&& env.lookupVariable(VbSymbolAtoms.IsVbNumericType).apply(env.lookupVariable(VbSymbolAtoms.Lim2Type).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				return env.lookupVariable(VbSymbolAtoms.HighestNumericType).apply(env.lookupVariable(VbSymbolAtoms.Lim1Type).crossCons(env.lookupVariable(VbSymbolAtoms.Lim2Type).crossCons(Compound.nil)), null, globals);
			// Non-numeric limit types that IsEqual reports as different give UnresolvedType().
			if (env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.Lim1Type).crossCons(env.lookupVariable(VbSymbolAtoms.Lim2Type).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
				return env.lookupVariable(VbSymbolAtoms.UnresolvedType).apply(Compound.nil, null, globals);
			// Equal limit types give that shared type.
			return env.lookupVariable(VbSymbolAtoms.Lim1Type);
		}

		public Flowable MatchCaseTo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseToMarker)) != null)
			{
				return MatchCaseToArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two arguments, bound in order to Lim1 and Lim2.
		/// </summary>
		public Flowable MatchCaseToArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Lim1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Lim2, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCaseStatement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
			{
				return MatchCaseStatementArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCaseStatementArgs(Compound exp, Frame cframe, Environment env, Globals globals) {

			// Starts the split search with the whole argument list as both the segment start and
			// the current position.
			return SearchCaseExpressionsSegment(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Tries each split point from left to right. sa is bound once as Expressions and then
		/// moved with setEnd, so the frame's binding follows the current position. For arguments (a
		/// b s), the tail match fails at (a b s) and (b s) and succeeds at (s), giving Expressions
		/// over a and b and StatementName s. The hit is interleaved with a label 8 promise that
		/// resumes one position later from the original frame, dummy.
		/// </summary>
		public Flowable SearchCaseExpressionsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame dummy=cframe; Flowable newframe=null; 
			SegmentAtom sa = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Expressions, (Flowable)sa));
			while (!(exp==(Compound)Compound.nil)) {
				newframe = MatchCaseStatementTail(exp, cframe, env, globals);
				if (!(newframe == KStream.theEmptyStream)){
					return newframe.interleave(new GenericPromise(this,8,new object[]{exp,iseg,dummy,env,globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// After the loop exp is nil, which MatchCaseStatementTail rejects, so a list with no
			// split yields the empty stream.
			return MatchCaseStatementTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// The remaining list must be exactly one element, which becomes StatementName.
		/// </summary>
		public Flowable MatchCaseStatementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil? true : !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.StatementName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

        /// <summary>
        /// Matches an IdMarker form, then flatmaps label 6 over the resulting frames. That binds
        /// the whole original expression as ElementSymbol and keeps the frame only if
        /// IsConvertibleForeachId allows it.
        /// </summary>
        public Flowable MatchForeachIdCandidate(Sexp exp, Frame cframe, Environment env, Globals globals) {
	 Flowable q=null;
            q = MatchIdExpression(exp, cframe, env, globals);

            return q.flatmap( new GenericInternalFunction( this, 6,new object[]{exp, env, globals}));
        }

        public Flowable CheckForeachIdCandidate(Sexp exp, Frame cframe, Environment env, Globals globals) {
	// BindElement always returns a frame, so the candidate then goes straight to the
	// convertibility filter.
	return  FilterForeachIdCandidate(BindElement(exp, cframe, env, globals), env, globals);
        }

        public Flowable FilterForeachIdCandidate(Flowable matchresult, Environment env, Globals globals) {
 	if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable sf = null;
            // The check runs in this closure's environment extended with the candidate frame, so
            // ElementSymbol resolves to the candidate id.
            sf = IsConvertibleForeachId(env.adjoin((Frame)matchresult), globals);
            if (sf == KStream.theEmptyStream)
                sf = KStream.theEmptyStream;
            else if (sf.isSingletonStream())
                if (sf != Globals.FALSE)
                    sf = matchresult;
                else
                    sf = KStream.theEmptyStream;
            else
                sf = sf.flatmap( new GenericInternalFunction (this, 5,new  object[]{matchresult}));


            return sf;
        }

        public Flowable IsConvertibleForeachId(Environment env, Globals globals) {

            Flowable q1;
            // A non-FALSE InhibitSecondaryEffects first value turns every candidate down.
            if (env.lookupVariable(VbSymbolAtoms.InhibitSecondaryEffects).getHead() != Globals.FALSE)
                q1 = Globals.FALSE;

	 else
                q1 = Globals.TRUE;

            if (!(q1.getHead() != Globals.FALSE))
                return Globals.FALSE;

            // Ids that are in a dot, a ref parameter or an out parameter are left alone, and so
            // are ids reached while ConvertingForeachId is set. The last test keeps
            // ConvertForeachId from converting ids it meets during its own work.
            if (MUtils.the_sexecuting(VbSymbolAtoms.IsInDot, env.lookupVariable(VbSymbolAtoms.ElementSymbol)).getHead() != Globals.FALSE
                    || MUtils.the_sexecuting(VbSymbolAtoms.IsRefParam, env.lookupVariable(VbSymbolAtoms.ElementSymbol)).getHead() != Globals.FALSE
                    || MUtils.the_sexecuting(VbSymbolAtoms.IsOutParam, env.lookupVariable(VbSymbolAtoms.ElementSymbol)).getHead() != Globals.FALSE
                    || env.lookupVariable(VbSymbolAtoms.ConvertingForeachId).getHead() != Globals.FALSE
                )
                return Globals.FALSE;
             // The final answer comes from IsCurrentForeachElement on the element and
             // CurrentForeachElements, and may be a stream of several values.
             return env.lookupVariable(VbSymbolAtoms.IsCurrentForeachElement).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CurrentForeachElements).crossCons(Compound.nil)), null, globals);

        }

        public Flowable BindElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
 	// The bound value is the whole id expression, marker included, not just the NameSymbol
 	// argument.
 	cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ElementSymbol, (Flowable) exp));


            return cframe;
        }

        public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker)) != null)
            {
                return MatchIdExpressionArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchIdExpressionArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one argument, bound to NameSymbol.
            if (!(exp == Compound.nil? true : !(exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.NameSymbol, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchBlankArgs(Compound exp, Environment env, Globals globals) {
            Frame dummyFrame = PairFrame.nil;
            // Matches only a one-argument list whose argument is equalp to BlankPlaceholderAtom.
            // The frame stays empty because nothing from the argument is needed.
            if (!(exp == Compound.nil? true : exp.cdr != Compound.nil || !exp.car.equalp(VisualBasicTokens.BlankPlaceholderAtom)))
                return dummyFrame;
            else
                return KStream.theEmptyStream;
        }

        public Flowable OnErrorGotoZero(Environment env, Globals globals) {

            // The result is OnErrorGotoZeroMarker applied to no arguments.
            return env.lookupVariable(VbSymbolAtoms.OnErrorGotoZeroMarker).apply(Compound.nil, null, globals);

        }

        public Flowable MatchForeachIdArgs(Compound exp, Environment env, Globals globals) {
            Frame dummyFrame = PairFrame.nil;
            // Exactly one argument is required, and it must pass the id candidate match and
            // filter.
            if (!(exp == Compound.nil? true : !(exp.cdr == Compound.nil)))
                return MatchForeachIdCandidate(exp.car, dummyFrame, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable ConvertForeachId(Environment env, Globals globals) {
            // The flag is set before Res is computed, so IsConvertibleForeachId answers FALSE for
            // every id met during the conversion.
            env.setVariable(VbSymbolAtoms.ConvertingForeachId, Globals.TRUE).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.Res, ConvertForeachIdElement(env, globals))).forceAllSolutions();

            // forceAllSolutions on Res has already evaluated the whole converted form while the
            // flag was TRUE. Clearing it lets later ids be converted again.
            env.setVariable(VbSymbolAtoms.ConvertingForeachId, Globals.FALSE).forceAllSolutions();

            return env.lookupVariable(VbSymbolAtoms.Res);

        }

        public Flowable ConvertForeachIdElement(Environment env, Globals globals) {
            // Applies Epair to the element and CurrentForeachElements and takes the head.
            // MatchElementEpair then looks for an entry for this element in that result's segment.
            Sexp args_source = env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.CurrentForeachElements).crossCons(Compound.nil)), null, globals).getHead();

            Flowable ms = null;
            Frame first_frame = PairFrame.nil;
            if (!((ms = MatchElementEpair(args_source, first_frame, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)ms.getHead());
                // When a typed entry exists, both the element and its TypeSymbol go through
                // ToResArrow and are joined by CastOperator.
                return env.lookupVariable(VbSymbolAtoms.CastOperator).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                ms = PairFrame.nil;
                env = env.adjoin((Frame)ms.getHead());
                // Without a typed entry, only the element is converted through ToResArrow.
                return env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.ElementSymbol).crossCons(Compound.nil), null, globals);
            }
        }

        public Flowable MatchElementEpair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.Epair)) != null)
            {
                return MatchElementEpairArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument becomes ElementSymbol, which MatchTypedEpairArgs later compares
        /// against. Exactly one further argument must follow.
        /// </summary>
        public Flowable MatchElementEpairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ElementSymbol, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (!(exp == Compound.nil? true : !(exp.cdr == Compound.nil)))
            {
                return MatchEpairSegment(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchEpairSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Only a SegmentAtom is accepted. Its segmentValue list is what gets searched.
            if (exp is SegmentAtom)
            {
                return MatchEpairSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchEpairSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {

            return SearchEpairSegment(exp, exp, cframe, env, globals);

        }

        /// <summary>
        /// The same left-to-right search as SearchCaseExpressionsSegment, with sa bound as S1
        /// covering the items before the current position. A hit is interleaved with a label 4
        /// promise that resumes from the next item.
        /// </summary>
        public Flowable SearchEpairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
 	Frame dummy=cframe; Flowable newframe=null; 
            SegmentAtom sa = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S1, (Flowable)sa));
            while (!(exp==(Compound)Compound.nil)) {
                newframe = MatchEpairAtHead(exp, cframe, env, globals);
                if (!(newframe == KStream.theEmptyStream)){
                    return newframe.interleave(new GenericPromise(this,4,new object[]{exp,iseg,dummy,env,globals}));
                }
                exp = exp.cdr;
                sa.setEnd(exp);
            }
            return MatchEpairAtHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries the current item as a typed Epair for the bound element. Each frame from that is
        /// passed to label 3, which binds the items after it as S2.
        /// </summary>
        public Flowable MatchEpairAtHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable ms = MatchTypedEpair(exp.car, cframe, env, globals);
                return ms.flatmap( new GenericInternalFunction( this, 3,new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindEpairRest(Compound exp, Frame cframe, Environment env, Globals globals) {

            return BindEpairRestSegment(exp, exp, cframe, env, globals);

        }

        /// <summary>
        /// S2 spans from exp to the end of the list. For items (p q r) with q matching, S1 covers p
        /// and S2 covers r.
        /// </summary>
        public Flowable BindEpairRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchTypedEpair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.Epair)) != null)
            {
                return MatchTypedEpairArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two arguments. The first must be equalp to the ElementSymbol already
        /// bound in cframe, and that binding is a precondition for getBinding. An entry for another
        /// element fails, so the search moves on; the second argument becomes TypeSymbol.
        /// </summary>
        public Flowable MatchTypedEpairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2)
            {
                if (!cframe.getBinding(VbSymbolAtoms.ElementSymbol).firstValue().equalp(exp.car))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.TypeSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The same shape as MatchElementEpairArgs, but it starts from a fresh frame and serves
        /// closure 0. The first argument is the element, and the one remaining argument must be a
        /// segment.
        /// </summary>
        public Flowable MatchElementListArgs(Compound exp, Environment env, Globals globals) {
            Frame first_frame = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                first_frame = first_frame.addBinding(new Binding(VbSymbolAtoms.ElementSymbol, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (!(exp == Compound.nil? true : !(exp.cdr == Compound.nil)))
            {
                return MatchElementListSegment(exp.car, first_frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchElementListSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
            {
                return MatchElementListSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchElementListSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {

            return SearchElementListSegment(exp, exp, cframe, env, globals);

        }

        /// <summary>
        /// Segment search for closure 0, resumed through label 1, with the prefix bound as S1.
        /// </summary>
        public Flowable SearchElementListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
 	Frame dummy=cframe; Flowable newframe=null; 
            SegmentAtom sa = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S1, (Flowable)sa));
            while (!(exp==(Compound)Compound.nil)) {
                newframe = MatchElementListAtHead(exp, cframe, env, globals);
                if (!(newframe == KStream.theEmptyStream)){
                    return newframe.interleave(new GenericPromise(this,1,new object[]{exp,iseg,dummy,env,globals}));
                }
                exp = exp.cdr;
                sa.setEnd(exp);
            }
            return MatchElementListAtHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each typed pair found at the head is followed, through label 0, by binding the items
        /// after it as S2.
        /// </summary>
        public Flowable MatchElementListAtHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable ms = MatchElementListEpair(exp.car, cframe, env, globals);
                return ms.flatmap( new GenericInternalFunction( this, 0,new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindElementListRest(Compound exp, Frame cframe, Environment env, Globals globals) {

            return BindElementListRestSegment(exp, exp, cframe, env, globals);

        }

        public Flowable BindElementListRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchElementListEpair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.Epair)) != null)
            {
                return MatchElementListEpairArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same check as MatchTypedEpairArgs: the entry's first argument must equal the bound
        /// element, and its second becomes TypeSymbol.
        /// </summary>
        public Flowable MatchElementListEpairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2)
            {
                if (!cframe.getBinding(VbSymbolAtoms.ElementSymbol).firstValue().equalp(exp.car))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.TypeSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ReturnTrue(Environment env, Globals globals) {
            return Globals.TRUE;
        }

        /// <summary>
        /// Resumes deferred work by label. Labels 8, 4 and 1 continue a segment search one item
        /// later from the saved state. Labels 6, 3 and 0 receive a frame as arg and continue
        /// matching. Label 5 filters one convertibility answer, and labels 7 and 2 finish a match
        /// made under CallXOperator.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable _returnFlow_ = null;
            switch (label)
            {
                case 8:
                    return this.SearchCaseExpressionsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                case 7:
                    // Labels 7 and 2 extend this closure's env with the first frame of arg, store
                    // it in InternalFunction.addjoinresult, and pass that environment on.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return ConvertForeachId(InternalFunction.addjoinresult, (Globals)state[0]);
                case 6:
                    return CheckForeachIdCandidate((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 5:
                    // Any answer other than Globals.FALSE returns the saved frame, state[0]; FALSE
                    // drops it.
                    if (!(arg == Globals.FALSE))
                    {
                        return (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                case 4:
                    return SearchEpairSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                case 3:
                    return BindEpairRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                case 1:
                    return SearchElementListSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                case 0:
                    return BindElementListRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

            }
            // A label with no case falls through and returns null.
            return _returnFlow_;
        }


        /// <summary>
        /// Selects the apply branch. ComputeCasesType creates id 4 and ProcessCaseExpressions
        /// creates id 5.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base class; globals is not read.
        /// </summary>
        public QueryClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Matches args against the pattern for closureid and runs the action in env extended with
        /// the first matched frame. exp decides how a failed match is reported.
        /// </summary>
        public  override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable ms = null;
            switch (closureid)
            {
                case 5:
                    {
                    ms=MatchCaseExprArgs(args,env,globals);
                    if (!(ms==KStream.theEmptyStream))
                    {
                        result = UpdateCasesType(env.adjoin((Frame)ms.getHead()), globals);
                    }
                    break;
                    }
                case 4:
                    {
                    ms=MatchCaseArgs(args,env,globals);
                    if (!(ms==KStream.theEmptyStream))
                    {
                        result = ProcessCase(env.adjoin((Frame)ms.getHead()), globals);
                    }
                    break;
                    }
                case 3:
                    {
                    ms=MatchCasesTypeArgs(args,env,globals);
                    if (!(ms==KStream.theEmptyStream))
                    {
                        result = ComputeCasesType(env.adjoin((Frame)ms.getHead()), globals);
                    }
                    break;
                    }
                case 2:
                    {
                    ms=MatchBlankArgs(args,env,globals);
                    if (!(ms==KStream.theEmptyStream))
                    {
                        result = OnErrorGotoZero(env.adjoin((Frame)ms.getHead()), globals);
                    }
                    break;
                    }
                case 1:
                    {
                    ms=MatchForeachIdArgs(args,env,globals);
                    if (!(ms==KStream.theEmptyStream))
                    {
                        // With CallXOperator as exp, every matching frame is converted through
                        // label 7. Otherwise only the first frame is used.
                        if (!(exp==VbSymbolAtoms.CallXOperator))
                        {
                            result = ConvertForeachId(env.adjoin((Frame)ms.getHead()), globals);
                        }
                        else 
                        {
                            result = ms.flatmap(new GenericInternalFunction(this,7,new object[]{globals}));
                        }
                    }
                    break;
                    }
                case 0:
                    {
                    ms=MatchElementListArgs(args,env,globals);
                    if (!(ms==KStream.theEmptyStream))
                    {
                        // Under CallXOperator, each matching frame yields TRUE through label 2.
                        // Otherwise one TRUE is returned for the first frame.
                        if (!(exp==VbSymbolAtoms.CallXOperator))
                        {
                            result = ReturnTrue(env.adjoin((Frame)ms.getHead()), globals);
                        }
                        else 
                        {
                            result = ms.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
                        }
                    }
                    break;
                    }
            }

            // On a failed match, CallXOperator gives the empty stream and a symbol exp is returned
            // unchanged. Any other exp raises OutOfTheLanguageException.
            if (ms==KStream.theEmptyStream)
            {
                if (exp==VbSymbolAtoms.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom))
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException (exp);
                }
            }
            return result;
        }
        public  override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid and binds env. The null globals goes to a constructor that
            // doesn't read it.
            return new QueryClosure2(closureid, env, null);
        }
	}
}
