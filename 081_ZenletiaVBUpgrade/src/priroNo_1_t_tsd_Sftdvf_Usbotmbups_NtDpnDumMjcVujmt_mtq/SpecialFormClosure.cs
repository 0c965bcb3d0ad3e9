/*
 * Implements a Kablok closure whose behaviour is chosen by closureid, and which rewrites argument
 * lists into new expressions by looking up and applying functions bound in its environment. Each
 * apply first matches the arguments against a fixed shape, binding operands into a fresh frame. It
 * then evaluates a body in the closure's environment adjoined with that frame; a failed match
 * returns the empty stream, returns the symbol itself, or throws. Closure 0 captures a property
 * name and returns a closure 1 holding it, so the two are applied in that order. Closure 1 tries
 * three patterns on an expression in turn, and the second succeeds only when a type constraint on
 * Z holds. Results with several solutions are threaded through flatmap with
 * GenericInternalFunction continuations, which come back into call by integer label.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NtDpnDumMjcVujmt_mtq 
{
	/// <summary>
	///  External Closure Class Definition
	/// </summary>
	[Serializable]
	public class SpecialFormClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        // ---------------------------------------------------------------------
        public Flowable ParseThreeOperands(Compound exp, Environment env,
	                      Globals globals)
        {
            // Starts from the empty frame; each matched operand adds one binding, and the finished
            // frame is returned as the match result.
            Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Matches only when exactly three arguments are given, binding them in order to
            // NSymbol, SegSymbol and ValSymbol; any other count returns the empty stream, which
            // apply treats as a failed match.
            if (exp.Length() ==  3)
            {
                nframe = nframe.addBinding(new Binding(SymbolCatalog.NSymbol, 
                                               (Flowable) exp.car));
                // Advances to the next argument so the following binding takes the second element.
                exp = exp.cdr;    

                nframe = nframe.addBinding(new Binding(SymbolCatalog.SegSymbol,
				               (Flowable) exp.car));
                exp = exp.cdr;

                nframe = nframe.addBinding(new Binding(SymbolCatalog.ValSymbol,
				               (Flowable) exp.car));
                exp = exp.cdr;    

                // On success the frame is returned; apply adjoins its head onto the closure
                // environment before calling ExpandThreeArgForm.
                return nframe;
            }
            else
            {
                // The empty stream tells apply that the shape did not fit, so apply takes its
                // fallback path.
                return KStream.theEmptyStream;
            }
        }


        // ---------------------------------------------------------------------
        public Flowable ExpandThreeArgForm (Environment env,
                          Globals globals)
        {
        // Builds closure 3's result in one nested call: FillSegment applied to three arguments,
        // namely DashOperator applied to (N, OneValue), SegmentSymbol applied to SegSymbol's value
        // crossAppend-ed with the one-element list (Val), and Val itself. For arguments (n, s, v)
        // this is FillSegment(DashOperator(n, OneValue), SegmentSymbol(s crossAppend (v)), v).
        // Every function is found by lookupVariable, so each must already be bound in the
        // environment.
        return env.lookupVariable(SymbolCatalog.FillSegment).apply(env.lookupVariable(SymbolCatalog.DashOperator).apply(env.lookupVariable(SymbolCatalog.NSymbol).crossCons(
        ((Sexp)LiteralCatalog.OneValue).crossCons(Compound.nil)), null, globals).crossCons(
        env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegSymbol).crossAppend(env.lookupVariable(SymbolCatalog.ValSymbol)
        .crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValSymbol)
        .crossCons(Compound.nil))), null, globals);
        }

        // ---------------------------------------------------------------------
        public Flowable ParseKeywordForm(Compound exp, Environment env,
	                      Globals globals)
        {
            Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Closure 2's shape is exactly three arguments whose first is equalp to the ZeroValue
            // literal. A call like (ZeroValue, a, b) binds SegSymbol to a and ValSymbol to b; a
            // different first argument or any other count yields the empty stream.
            if ((exp.Length() == 3) &&
                exp.car.equalp((Sexp) LiteralCatalog.ZeroValue))
            {
                // Skips the literal first argument, which is checked but not bound.
                exp = exp.cdr;
                nframe = nframe.addBinding(new Binding(SymbolCatalog.SegSymbol,
                               (Flowable) exp.car));
                exp = exp.cdr;

                nframe = nframe.addBinding(new Binding(SymbolCatalog.ValSymbol,
                               (Flowable) exp.car));
                exp = exp.cdr;    

                return nframe;
            }
            else
            {   
                // Failed match; apply then falls back on the exp it was given.
                return KStream.theEmptyStream;
            }
        }

        // ---------------------------------------------------------------------
        public Flowable ReturnFirstOperand (Environment env,
                          Globals globals)
        {
        // Closure 2 returns its second argument unchanged; ValSymbol is bound but not read here.
        return env.lookupVariable(SymbolCatalog.SegSymbol);
        }

        // ---------------------------------------------------------------------
        public Flowable ParseSingleOperand (Compound exp, Environment env,
	                      Globals globals)
        {
            Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Accepts a list of exactly one element: non-empty with an empty tail. An empty list
            // or two or more arguments give the empty stream.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                // The single argument becomes PropertyName, which the closure built by
                // MakeSubClosure later reads in EvaluateForm.
                nframe = nframe.addBinding(new Binding(SymbolCatalog.PropertyName,
                               (Flowable) exp.car));
                return nframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        // ---------------------------------------------------------------------
        public Flowable MakeSubClosure (Environment env,
                          Globals globals)
        {
        // Returns a closure 1 over the environment that already holds PropertyName. This is why
        // closure 0 must be applied to a name before the result is applied to an expression;
        // otherwise EvaluateForm would find PropertyName unbound.
        return new SpecialFormClosure(1, env, globals);
        }

        // ---------------------------------------------------------------------
        public Flowable ParseOneOperand (Compound exp, Environment env,
	                      Globals globals)
        {
            Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Same one-argument check as ParseSingleOperand, but the argument is bound to
            // ExprSymbol for EvaluateForm.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                nframe = nframe.addBinding(new Binding(SymbolCatalog.ExprSymbol,
                               (Flowable) exp.car));
                return nframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        // ---------------------------------------------------------------------
        public Flowable EvaluateDispatch (Environment env,
                          Globals globals)
        {
            // Closure 1's body; forwards to EvaluateForm with the same environment.
            return EvaluateForm(env, globals);
        }
        // ---------------------------------------------------------------------
        public Flowable EvaluateForm (Environment env,
                          Globals globals)
        {
            // Takes the head of ExprSymbol's value as the expression to match against the three
            // patterns below.
            Sexp exp = env.lookupVariable(SymbolCatalog.ExprSymbol).getHead();
            Flowable transientResult = null;
            // Every pattern matcher is given this empty frame as its starting point.
            Frame firstframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // Pattern one: the whole expression is a DotAmpMarker form with two operands, the
            // first bound to X. The assignment inside the condition keeps the match result for the
            // branch body.
            if ((transientResult = MatchPairExpression(exp, 
                         firstframe, env, globals))
                     != KStream.theEmptyStream)
            {
            // Only the head of the match result is adjoined; for patterns two and three the result
            // comes from flatmap, so only its first solution is used.
            env = env.adjoin((Frame) transientResult.getHead());        
            // Produces DotMarker applied to (ResArrow(X), IdKeyword(PropertyName)), combining the
            // rewritten X with the captured property name.
            return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(
            env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(
            env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(
            Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else if ((transientResult =MatchSecondForm(exp,
							    firstframe,env,globals)) !=
                     KStream.theEmptyStream)
            {
                // Pattern two: a CompoundAssignMarker form whose first operand is a two-operand
                // DotAmpMarker (X) and whose single remaining operand (Z) passes SolveConstraints.
                // It is tried before pattern three, which has the same shape without the
                // constraint, so pattern three only sees forms that fail the type test.
                env = env.adjoin((Frame) transientResult.getHead());        
                // Builds AssignMarker applied to (DotMarker(ResArrow(X), IdKeyword(PropertyName)),
                // IdKeyword(Z)); the right side keeps Z through IdKeyword instead of rewriting it
                // with ResArrow as pattern three does.
                return env.lookupVariable(SymbolCatalog.AssignMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(
                env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null, globals).crossCons(
                env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(
                Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                .crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.ZSymbol)
                .crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else if ((transientResult = DispatchPatternThird(
				 exp, firstframe,env,globals)) !=
                     KStream.theEmptyStream)
            {
                // Pattern three: the same CompoundAssignMarker shape with no type constraint,
                // binding X and Z.
                env = env.adjoin((Frame) transientResult.getHead());        
                // When IsDesignMode's head is exactly Globals.FALSE, builds AssignMarker of
                // (DotMarker(ResArrow(X), IdKeyword(PropertyName)), ResArrow(Z)); any other value
                // instead applies LogEwi to the single argument LogWasNotUpgraded.
                return env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == Globals.FALSE ? 
	                  env.lookupVariable(SymbolCatalog.AssignMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(
			  env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),
			  null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(
			  Compound.nil), null, globals).crossCons(Compound.nil)),
			  null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil),
			  null, globals).crossCons(Compound.nil)), null, globals) 
	: env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).crossCons(Compound.nil)
        , null, globals);
            }
            else
            {
                // No pattern matched, so the expression is rejected with MatchCaseText rather than
                // returned unchanged.
                throw new OutOfTheLanguageException((Flowable) LiteralCatalog.MatchCaseText);
            }
        }

        // ---------------------------------------------------------------------
        public Flowable DispatchPatternThird (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp is not headed by
            // CompoundAssignMarker; otherwise its result is cast to Compound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
	                SymbolCatalog.CompoundAssignMarker)) != null)
            {
	        // The cdr drops the functor so only the operands are matched.
	        return ProcessOperandList (((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {   
               return KStream.theEmptyStream;
            }
        }
        // ---------------------------------------------------------------------
        public Flowable ProcessOperandList (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // func body 
            if (exp != Compound.nil)
            {
                // Matches the first operand as a DotAmpMarker pair. For each frame that yields,
                // label 4 in call runs BindSingleOperand on the remaining operands with the
                // captured env and globals. An empty operand list fails at once.
                return (MatchOperandList(exp.car, cframe, env, globals)).flatmap(
		       new GenericInternalFunction(this, 
		       4, 
                       new object[] {exp.cdr, env, globals}));
                       
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        // ---------------------------------------------------------------------
        public Flowable BindSingleOperand (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one operand left after the pair and binds it to Z in the frame
            // built so far; more leftover operands fail the match.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,
                               (Flowable) exp.car));
                return cframe;
            }
            else
            {   
                return KStream.theEmptyStream;
            }

        }
        // ---------------------------------------------------------------------
        public Flowable MatchOperandList (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The operand must be headed by DotAmpMarker; anything else returns the empty stream,
            // so the flatmap above yields no solutions.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
	                SymbolCatalog.DotAmpMarker)) != null)
            {
	        return BindTwoOperands (((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {   
               return KStream.theEmptyStream;
            }
        }
        // ---------------------------------------------------------------------
        public Flowable BindTwoOperands (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // func body 
            if (exp.Length() == 2)
            {
                // Exactly two operands are needed, but only the first is bound, to X; the second
                // is counted and then ignored.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,
                               (Flowable) exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
		return cframe;
            }
	    else
            {
                return KStream.theEmptyStream;
	    }
        }
        // ---------------------------------------------------------------------
        public Flowable MatchSecondForm
	                            (Sexp exp, Frame cframe, Environment env, 
				    Globals globals)
        {
            // Same functor test as DispatchPatternThird; the two differ only in the continuation
            // used for the trailing operand.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
	                SymbolCatalog.CompoundAssignMarker)) != null)
            {
	        return ProcessSecondOperands (((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {   
               return KStream.theEmptyStream;
            }
        }
        //----------------------------------------------------------------------
        public Flowable ProcessSecondOperands (Compound exp, Frame cframe, Environment env, 
	                Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 3 sends each pair frame to ResolveOperand with the remaining operands,
                // which adds the type constraint on Z.
                return (MatchFirstOperand(exp.car, cframe, env, globals)).flatmap( 
		       new GenericInternalFunction(this, 
		       3, 
                       new object[] {exp.cdr, env, globals}));
                       
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        // ---------------------------------------------------------------------
        public Flowable ResolveOperand (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one trailing operand: it is bound to Z, then the frame is filtered through
            // ResolveMatchResult.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return ResolveMatchResult(BindSymbolOperand(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        // ---------------------------------------------------------------------
        public Flowable BindSymbolOperand (Sexp exp, Frame cframe, Environment env,
                          Globals globals)
        {
            // Binds Z without checks; ResolveOperand has already verified the operand count.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,
                           (Flowable) exp));
            return cframe;
        }

        // ---------------------------------------------------------------------
        public Flowable ResolveMatchResult (Flowable matchresult, Environment env,
                          Globals globals)
        {
            Flowable transientResult;

            // func body
            if (matchresult == KStream.theEmptyStream)
            {
                // A failed match short-circuits so the solver never runs without a frame.
                return KStream.theEmptyStream;
            }
            transientResult = null;
            // The solver sees the environment extended with the candidate frame, so it can look up
            // Z.
            transientResult = RunConstraintSolver(env.adjoin((Frame) matchresult), globals);
            // No solution means the candidate frame is discarded.
            if (transientResult == KStream.theEmptyStream)
            {
                transientResult = KStream.theEmptyStream;
            }
            else if (transientResult.isSingletonStream())
            {
                // A singleton result is compared directly with Globals.FALSE: any other value
                // keeps the frame, FALSE rejects it.
                if (transientResult != Globals.FALSE)
                {
                    transientResult = matchresult;
                }
                else
                {
                    transientResult = KStream.theEmptyStream;
                }
            }
            else
            {
                // Several solutions: label 2 in call maps each non-FALSE solution to the same
                // matchresult frame and each FALSE one to the empty stream, so the frame appears
                // once per true solution.
                transientResult = transientResult.flatmap(
                                  new GenericInternalFunction(this,
                                  2,
                                  new object[] {matchresult}));
            }
            return transientResult;
        }
        // ---------------------------------------------------------------------
        public Flowable RunConstraintSolver (Environment env,
                          Globals globals)
        {
            // SolveConstraints defines TheType as the result of running GetTypeSymbol over the
            // symbol table on IdMarker(Z), forcing all its solutions. It then requires
            // StringPredicate to hold for Z and IsVbUserType to hold for TheType; if either gives
            // FALSE, the result is Globals.FALSE. Otherwise it compares GetCompleteName(TheType)
            // with MSComctlImageListType and, through labels 1 and 0, falls back to
            // ComctlImageListType, so either name succeeds.
            return SolveConstraints(env, globals);
        }
        // ---------------------------------------------------------------------
        public Flowable SolveConstraints(Environment env,
                          Globals globals)
        {
        ((Sexp) env.defineVariable(SymbolCatalog.TheType, MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol,
		env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(
		env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil), null,
			globals).crossCons(Compound.nil), null, 
			globals))).forceAllSolutions();
		// TheType is defined before these tests because both later branches read it; this first
		// test looks only at Z.
		if (env.lookupVariable(SymbolCatalog.StringPredicate).apply(env.lookupVariable(SymbolCatalog.ZSymbol).
		crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
		{
			if (env.lookupVariable(SymbolCatalog.IsVbUserType).apply(env.lookupVariable(SymbolCatalog.TheType).
			crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// Each solution of the first name comparison is passed to ReduceConditional
				// through label 1.
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName,
				env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.TheType).
				crossCons(Compound.nil), null, globals).crossCons(((Sexp) LiteralCatalog.MSComctlImageListType).
				crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1,
				new object[] {env, globals}));
			}
			else
			{
				return Globals.FALSE;
			}
		}
		else
		{
			return Globals.FALSE;
		}
        }
        // ---------------------------------------------------------------------
        public Flowable ReduceConditional (Sexp arg, Environment env,
                      Globals globals)
        {
        // A symbolic condition cannot be decided here and aborts evaluation with an exception.
        if (arg.symbolicP())
        {
        throw new UnknownErrorException("Condition not reducible to constant");
        }
        else if (arg == Globals.FALSE)
        {
        // The first comparison gave FALSE, so the complete name is compared with
        // ComctlImageListType instead; those solutions pass through ReduceConstantCondition
        // through label 0.
        return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName,
        env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.TheType).crossCons(
        Compound.nil), null, globals).crossCons(((Sexp) LiteralCatalog.ComctlImageListType).crossCons(
        Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0,
        new object[] {env, globals}));
        }
        else
        {
        // A non-FALSE constant already satisfies the condition and is returned as is.
        return arg;
        }
        }
        // ---------------------------------------------------------------------
        public Flowable ReduceConstantCondition(Sexp arg, Environment env,
                      Globals globals)
        {
        // Final stage of the two-name test: symbolic values throw, FALSE stays FALSE, and any
        // other value passes through.
        if (arg.symbolicP())
        {
        throw new UnknownErrorException("Condition not reducible to constant");
        }
        else if (arg == Globals.FALSE)
        {
        return Globals.FALSE;
        }
        else
        {
        return arg;
        }
        }

        // ---------------------------------------------------------------------

        public Flowable MatchFirstOperand (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Used by pattern two for its first operand; it accepts the same shape as
            // MatchOperandList.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
	                SymbolCatalog.DotAmpMarker)) != null)
            {
	        return BindPairFirst (((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {   
               return KStream.theEmptyStream;
            }
        }
        // ---------------------------------------------------------------------
        public Flowable BindPairFirst (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // func body 
            if (exp.Length() == 2)
            {
                // Binds only the first of the two operands to X.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,
                               (Flowable) exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
		return cframe;
            }
	    else
            {
                return KStream.theEmptyStream;
	    }
        }
        // ---------------------------------------------------------------------
        public Flowable MatchPairExpression
	                                 (Sexp exp, Frame cframe, Environment env, 
				    Globals globals)
        {
            // Pattern one: the expression itself must be a DotAmpMarker form, not an operand of an
            // assignment.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
	                SymbolCatalog.DotAmpMarker)) != null)
            {
	        return BindPairSecond (((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {   
               return KStream.theEmptyStream;
            }
        }
        // ---------------------------------------------------------------------
        public Flowable BindPairSecond (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // func body 
            if (exp.Length() == 2)
            {
                // Like the other pair binders, requires two operands and binds only the first to
                // X.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,
                               (Flowable) exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
		return cframe;
            }
	    else
            {
                return KStream.theEmptyStream;
	    }
        }

        /// <summary>
        /// Entry point for the GenericInternalFunction continuations built in this class: label
        /// selects the step, state holds the values captured when the continuation was made, and
        /// arg is the current stream element.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		
		switch(label)
		{
			// Label 4 from ProcessOperandList: arg is the frame from the pair match, and state
			// holds the remaining operands, env and globals.
			case 4:
				result = BindSingleOperand((Compound) state[0],
				     (Frame)arg, 
				                 (Environment) state[1],
				                 (Globals) state[2]);
				break;
			// Label 3 from ProcessSecondOperands: same state layout, but resolved with the type
			// constraint.
			case 3:
				result = ResolveOperand((Compound) state[0],
				     (Frame)arg, 
				                 (Environment) state[1],
				                 (Globals) state[2]);
				break;
			// Label 2 from ResolveMatchResult keeps the captured frame for each non-FALSE
			// solution.
			case 2:
				if (arg != Globals.FALSE)
				{
				          result = (Flowable) state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			// Label 1 comes from SolveConstraints and label 0 from ReduceConditional; both carry
			// env and globals in state.
			case 1:
				result = ReduceConditional((Sexp) arg, 
				                 (Environment) state[0],
				                 (Globals) state[1]);
				break;
			case 0:
				result = ReduceConstantCondition((Sexp) arg, 
				                 (Environment) state[0],
				                 (Globals) state[1]);
				break;
		}
		// Labels not listed above leave result null.
		return result;
	}

        /** Slot for the closureid */
        public int closureid = 0;
	/// <summary>
	/// The base constructor keeps env, which apply reads as the closure's environment; globals is
	/// not stored.
	/// </summary>
	public SpecialFormClosure(int cid, Environment env, Globals globals)
	  : base(env)
        {
            closureid = cid;
        }

        // ---------------------------------------------------------------------
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable matchresult = null;
            Flowable nframe = null;

            // closureid picks the argument shape and body: 0 captures a property name, 1 rewrites
            // an expression, and 2 and 3 handle the three-argument forms.
            switch (closureid)
            {
             case 1:
                nframe = ParseOneOperand(args, env, globals);
                if (nframe != KStream.theEmptyStream) 
                {
                    // The parsed frame's head is adjoined to the captured environment so the body
                    // can look up the new bindings.
                    matchresult = EvaluateDispatch(env.adjoin((Frame) nframe.getHead()), globals);
                }
                break;
            case 3:
                nframe = ParseThreeOperands(args, env, globals);
                if (nframe != KStream.theEmptyStream) 
                {
                    matchresult = ExpandThreeArgForm(env.adjoin((Frame) nframe.getHead()), globals);
                }
                break;
            case 2:
                nframe = ParseKeywordForm(args, env, globals);
                if (nframe != KStream.theEmptyStream) 
                {
                    matchresult = ReturnFirstOperand(env.adjoin((Frame) nframe.getHead()), globals);
                }
                break;
            case 0:
                nframe = ParseSingleOperand(args, env, globals);
                if (nframe != KStream.theEmptyStream) 
                {
                    matchresult = MakeSubClosure(env.adjoin((Frame) nframe.getHead()), globals);
                }
                break;
            default:
                break;
            }

            // The arguments did not fit the shape: an exp equal to CallXOperator yields the empty
            // stream, any other symbol is returned itself, and anything else throws
            // OutOfTheLanguageException.
            if (nframe == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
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
             // On a successful match the body's result is returned.
             return matchresult;
        }

        public override ClosureAtom getcopy(Environment env)
        {
                 // Copies keep the closureid but use the given environment; globals is passed as
                 // null, which the constructor does not store.
                 return new SpecialFormClosure(this.closureid, env, null);
	}
       } 
}
