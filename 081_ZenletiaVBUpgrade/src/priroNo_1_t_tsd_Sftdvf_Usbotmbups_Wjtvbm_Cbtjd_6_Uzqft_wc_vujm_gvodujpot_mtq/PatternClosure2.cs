/*
 * Implements a compiled rewrite closure whose constructor id picks one of four rules. Each rule
 * matches the argument list into a binding frame, then evaluates a body in the closure's
 * environment extended by that frame. Matchers return a Frame or KStream.theEmptyStream, and later
 * steps are chained with flatmap or interleave through GenericInternalFunction and GenericPromise,
 * whose numeric labels are dispatched back into call. In rules 0 to 2, passing
 * Symbols.CallXOperator as exp evaluates the body lazily for each matching frame; otherwise only
 * the head frame is used. A failed match yields the empty stream, the exp symbol itself, or an
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    [Serializable]
    public class PatternClosure2 : ClosureAtom
    {

        /// <summary>
        /// Rule 3 matcher: succeeds only for an argument list of exactly one element, so (x) binds
        /// Expression to x, while () or (x y) give the empty stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Expression, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return (KStream.theEmptyStream);
            }

        }
        public Flowable ApplyFirstMatch(Environment env, Globals globals)
        {
            // Body of rule 3 applies the GetType entry of the SymbolTable value to the one-element
            // list (Expression), then passes the two-element list (that result, Expression) to the
            // GetDefaultPropsToScalar2 function found in the environment.
            return (env.lookupVariable(Symbols.GetDefaultPropsToScalar2).apply(MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Expression).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Expression).crossCons(Compound.nil)), null, globals));

        }
        /// <summary>
        /// Rule 2 matcher: the first argument must pass MatchHeadExpression, and for each frame
        /// that yields, label 7 checks that exactly one argument remains after it.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil)
            {
                // The rest of the list, env and globals travel in the state array so call can hand
                // them to BindLastArgument in that order.
                return MatchHeadExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return (KStream.theEmptyStream);
            }

        }
        /// <summary>
        /// Same length check as BindFirstArgument but on the frame produced upstream, so Expression
        /// is added next to the R and Type bindings.
        /// </summary>
        public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Expression, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return (KStream.theEmptyStream);
            }

        }
        /// <summary>
        /// Runs the functor check first and, through label 6, adds Type bound to the whole head
        /// expression to every frame it yields.
        /// </summary>
        public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable fcond = null;
            
            fcond = MatchFunctorTail(exp, cframe, env, globals);

            // Initial flow of items
            return fcond.flatmap(new GenericInternalFunction(this, 6, new object[] {exp, env, globals}));




        }
        /// <summary>
        /// Binds Type to the entire first argument, functor included, not to a part of it.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// WfeHelper decides whether exp is a form for TypeDotSymbol; a null result means no match,
        /// otherwise the returned compound's cdr is matched as the tail.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDotSymbol)) != null)
            {
                return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return (KStream.theEmptyStream);
            }

        }
        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // exp is passed as both the list and the segment start, so the whole tail is captured.
            return BindSegmentAtom(exp, exp, cframe, env, globals);

        }
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds R to a SegmentAtom spanning from exp to the end of the list, e.g. a tail (a b)
            // becomes a two-item segment; this never fails, even on an empty tail.
            return (cframe = cframe.addBinding(new Binding(Symbols.R, (Flowable)(new SegmentAtom(exp, Compound.nil)))));

        }
        public Flowable ApplyExpressionMatch(Environment env, Globals globals)
        {

            // Body of rule 2 invokes the Reduce entry of the bound Type with no arguments, then
            // passes (that result, Expression) to GetDefaultPropsToScalar2.
            return (env.lookupVariable(Symbols.GetDefaultPropsToScalar2).apply(MUtils.the_sexecuting(Symbols.Reduce, env.lookupVariable(Symbols.Type)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Expression).crossCons(Compound.nil)), null, globals));
        }
        /// <summary>
        /// Rule 1 matcher: same outline as rule 2, but the head must pass the FunTypeSymbol functor
        /// check, and label 4 then requires exactly one argument after it.
        /// </summary>
        public Flowable MatchArgumentSequence(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            
            if (exp != Compound.nil)
            {
                return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return (KStream.theEmptyStream);
            }

        }
        public Flowable BindTailArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Expression, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return (KStream.theEmptyStream);
            }

        }
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            // Same helper as MatchFunctorTail, checked against FunTypeSymbol instead.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null)
            {
                return MatchTailBinding(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Needs at least one element after the functor: the first becomes Type and the rest go to
        /// Params, so a tail (t p q) gives Type t and Params (p q), while an empty tail fails.
        /// </summary>
        public Flowable MatchTailBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp.car));
                exp = exp.cdr;
            }
        else
        {
            return (KStream.theEmptyStream);
        }
            return BindRestSegment(exp, exp, cframe, env, globals);

        }
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            

            // Like BindSegmentAtom, this never fails; an empty rest gives Params an empty segment.
            return (cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)(new SegmentAtom(exp, Compound.nil)))));

        }
        public Flowable ApplyConsMatch(Environment env, Globals globals)
        {

            // Body of rule 1 passes (Type, Expression) straight to GetDefaultPropsToScalar2 with
            // no symbol table lookup.
            return (env.lookupVariable(Symbols.GetDefaultPropsToScalar2).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.Expression).crossCons(Compound.nil)), null, globals));
        }
        /// <summary>
        /// Rule 0 matcher: needs exactly two arguments, binding Type to the first and Expression to
        /// the second, and keeps the frame only if the guard in ResolveMatchResult accepts it; (t
        /// e) can match, while (t) or (t e f) give the empty stream.
        /// </summary>
        public Flowable MatchPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            
            bool fcond1 = exp == Compound.nil;

            if (!fcond1)
            {

            cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp.car));
            exp = exp.cdr;
        }
        else
        {
            return (KStream.theEmptyStream);
	    }
            
		    // True when nothing or more than one item follows the first argument, which rejects
		    // the match.
		    bool fcond2 = (exp == Compound.nil) || exp.cdr != Compound.nil;

            if (!fcond2)
            {

            return (ResolveMatchResult(BindSymbolArgument(exp.car, cframe, env, globals), env, globals));
        }
        else
        {
            return (KStream.theEmptyStream);
		}

        }
        /// <summary>
        /// Evaluates the rule guard in the environment extended by matchresult and turns its answer
        /// into either matchresult or the empty stream.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable newEnv = null;
            
		    bool fcond22 = matchresult != KStream.theEmptyStream;
            

            if (!fcond22)
            {

            return (KStream.theEmptyStream);
	    }
            newEnv = null;
            // Adjoining the frame makes Type and Expression visible to the guard's variable
            // lookups.
            newEnv = AdjoinAndMatch(((Environment)env.adjoin((Frame)matchresult)), globals);

		    bool fcond21 = newEnv != KStream.theEmptyStream;
            

            if (!fcond21)
            {

            newEnv = KStream.theEmptyStream;
        }
        else
        {

		    // A guard result that is not a single value is walked with flatmap, where label 2
		    // passes matchresult on for each item that is not FALSE.
		    bool fcond20 = newEnv.isSingletonStream();

            if (!fcond20)
            {

                return (newEnv.flatmap(new GenericInternalFunction(this, 2, new object[] {matchresult})));
            }
            else
            {

		        // A single guard value keeps the frame unless it is FALSE.
		        bool fcond19 = newEnv != Globals.FALSE;

                if (!fcond19)
                {

                newEnv = KStream.theEmptyStream;
            }
            else
            {

                newEnv = matchresult;
            }
        }
		}

        return (newEnv);
        }
        /// <summary>
        /// Only delegates; the caller has already adjoined the frame to env.
        /// </summary>
        public Flowable AdjoinAndMatch(Environment env, Globals globals)
        {
            
            return (MatchPredicateResult(env, globals));
        }
        public Flowable BindSymbolArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            cframe = cframe.addBinding(new Binding(Symbols.Expression, (Flowable)exp));
            return cframe;

        }
        public Flowable MatchPredicateResult(Environment env, Globals globals)
        {
            // Applies the GetCompleteName entry of the SymbolTable value to (Type) and takes the
            // first element of its result as the name to test.
            Sexp head = MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals).getHead();
            Frame cframe = PairFrame.nil;

            // The guard answers TRUE when any of the three literal checks produces a frame and
            // FALSE otherwise; those frames are not kept.
            return ((MatchWithFrame(head, cframe, env, globals) != KStream.theEmptyStream) ? Globals.TRUE : Globals.FALSE);
        }
        public Flowable MatchWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Alternatives run third, second, first: the third literal is tried here, label 1 adds
            // the second and through label 0 the first, each joined by interleave so one success
            // is enough.
            Flowable fcond = CheckThirdLiteral(exp, cframe, env, globals);

            return fcond.interleave(new GenericPromise(this, 1, new object[] {exp, cframe, env, globals}));
        }
        public Flowable CheckFirstLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // equalp comparison against a fixed name from UpgradeSymbols; on a match the unchanged
            // frame is the success value.
            if (!exp.equalp((Sexp)UpgradeSymbols.StdolePictureName))
            {
                return (KStream.theEmptyStream);
            }
            return cframe;
        }
        public Flowable CheckSecondLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            

            if (!exp.equalp((Sexp)UpgradeSymbols.StdolePictureIconName))
            {
                return (KStream.theEmptyStream);
            }
            return cframe;
        }
        public Flowable CheckThirdLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)UpgradeSymbols.StdolePictureTypeName))
            {
                return (KStream.theEmptyStream);
            }
            return cframe;

        }
        /// <summary>
        /// Body of rule 0: the result is the second argument, unchanged.
        /// </summary>
        public Flowable LookupSymbolValue(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.Expression);
        }

        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction and GenericPromise: label picks the
        /// step, state holds values captured when the step was built, and arg is the frame or value
        /// produced upstream.
        /// </summary>
        public override Flowable call(int label,
				object[] state, Sexp arg)
        {
            Flowable fcond3 = null;
            switch (label)
            {
                case 8:

                    // Labels 8, 5 and 3 run a rule body for one frame: the closure's env is
                    // extended with the head of arg, stored in the static
                    // InternalFunction.addjoinresult, and used at once; state[0] carries globals.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    fcond3 = ApplyExpressionMatch(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                case 7:

                    fcond3 = BindLastArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 6:

                    fcond3 = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 5:

                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    fcond3 = ApplyConsMatch(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                case 4:

                    fcond3 = BindTailArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 3:

                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    fcond3 = LookupSymbolValue(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                case 2:

                    // Label 2 filters guard results: any value other than FALSE passes the
                    // captured frame on.
                    if (arg != Globals.FALSE)
                    {
                        fcond3 = (Flowable)state[0];
                    }
                    else
                    {
                        return (KStream.theEmptyStream);
                    }
                    break;
                
                case 1:
                    // Label 1 is the deferred second literal check, and it chains label 0, the
                    // first literal check, the same way.
                    Flowable f = CheckSecondLiteral((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    int j = 0;
                    object[] o = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};

                    fcond3 = f.interleave(new GenericPromise(this, j, o));
                    break;

                case 0:

                    fcond3 = CheckFirstLiteral((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;

            }
        return (fcond3);
        }
        /// <summary>
        /// Selects which rule apply runs; set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; env goes to the base ClosureAtom, whose env is what apply and
        /// call extend with matched frames.
        /// </summary>
        public PatternClosure2(int cid, Environment env, Globals globals) : base(env)
        {

            closureid = cid;
        }
        /// <summary>
        /// Runs the rule for closureid on args. exp is both a mode flag and the fallback:
        /// CallXOperator asks for a stream of results over the matching frames, while any other
        /// value asks for the head frame's result and is itself returned if it is a symbol and
        /// nothing matched.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable answer = null;
            Flowable env2 = null;
            
            switch (closureid)
		    {

		        case 3:

                    env2 = BindFirstArgument(args, env, globals);

                    if (env2 != KStream.theEmptyStream)
                    {
                        // Rule 3 has no CallXOperator branch, so it evaluates only the head frame.
                        answer = ApplyFirstMatch(env.adjoin((Frame)env2.getHead()), globals);

                    }

                    break;
                case 2:
                    env2 = MatchArgumentList(args, env, globals);

                    if (env2 != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {

                            answer = ApplyExpressionMatch((Environment)env.adjoin((Frame)env2.getHead()), globals);

                        }
                        else
                        {

                            // Lazy path: label 8 evaluates the rule 2 body for each frame of env2.
                            answer = env2.flatmap(new GenericInternalFunction(this, 8, new object[] {globals}));

                        }

                    }

                    break;
                case 1:

                    env2 = MatchArgumentSequence(args, env, globals);

                    if (env2 != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {

                            answer = ApplyConsMatch((Environment)env.adjoin((Frame)env2.getHead()), globals);

                        }
                        else
                        {

                            // Lazy path: label 5 evaluates the rule 1 body for each frame of env2.
                            answer = env2.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));

                        }

                    }

                    break;
                case 0:
                    env2 = MatchPairArguments(args, env, globals);

                    if (env2 != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {

                            answer = LookupSymbolValue((Environment)env.adjoin((Frame)env2.getHead()), globals);

                        }
                        else
                        {

                            // Lazy path: label 3 returns the bound Expression for each frame of
                            // env2.
                            answer = env2.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));

                        }

                    }

                    break;
    }

            // Failure handling for every rule: with CallXOperator a failed match is an empty
            // result stream; otherwise a symbol exp is handed back unchanged and any other exp
            // raises OutOfTheLanguageException.
            if (env2 == KStream.theEmptyStream)
            {

                if (exp == Symbols.CallXOperator)
                {
                    answer = KStream.theEmptyStream;
                }
                else
                {

                    if (exp is SymbolAtom)
                    {

                        answer = exp;

                    }
                    else
                    {

                        throw new OutOfTheLanguageException(exp);

                    }

                }

            }
            return (answer);

        }
        public override ClosureAtom getcopy(Environment env)
        {
            
            // The copy keeps the rule id but takes the given environment; null globals is passed
            // because the constructor does not use that parameter.
            return (ClosureAtom)(new PatternClosure2(closureid, env, null));
        }
    }
}
