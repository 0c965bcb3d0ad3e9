/*
 * Implements four pattern-matching clauses of one closure, chosen by closureid in apply. Each
 * clause turns the argument list into a Frame of named bindings, then computes a result in the
 * closure's environment extended by that frame. Matching is written in continuation style. Steps
 * return a Flowable: a Frame on success, KStream.theEmptyStream on failure, or a value. Further
 * steps are chained through flatmap or interleave, using GenericInternalFunction or GenericPromise
 * objects that carry a numeric label and a state array back into call, so each label's state
 * layout must match the site that packs it. When exp is SymbolCatalog.CallXOperator, apply returns
 * the lazy stream of results; otherwise it uses the first frame at once, and a failed match falls
 * back to the symbol, the empty stream or an exception.
 */
using System;
using System.Reflection;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation2
{
    /// <summary>
    /// Closure whose behaviour is chosen by closureid; the methods below are the match steps and
    /// bodies of its clauses, and the state they share is the inherited env plus the static
    /// InternalFunction.addjoinresult slot written inside call.
    /// </summary>
    [Serializable()]
    public class MatchClosure2 : ClosureAtom
    {

#pragma warning disable 0649
        /// <summary>
        /// Selects the clause run by apply: 0 captures the whole argument list, 1 a four-part class
        /// and mapping form, 2 an event-name form, 3 a one-element list; getcopy carries it over to
        /// copies.
        /// </summary>
        public int closureid = 0;
#pragma warning restore 0649

        /// <summary>
        /// Succeeds only for a list of exactly one element: (x) yields the empty frame, while () or
        /// (x y) yield the empty stream. Nothing from the item is bound.
        /// </summary>
        public Flowable MatchSingleItem(Compound exp,Environment env, Globals globals)
        {
            Frame matchresult = PairFrame.nil;
	
            if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
            {
                return matchresult;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of clause 3: the bindings are ignored and the result is always
        /// WellKnownAtoms.UnresolvedAtom.
        /// </summary>
        public Flowable EmptyResult(Environment env, Globals globals)
        {
            return WellKnownAtoms.UnresolvedAtom;
        }

        /// <summary>
        /// Continuation dispatcher. Each label is a resumption point created elsewhere in this
        /// class, and state holds exactly the objects packed there, in that order. arg is the value
        /// coming out of the previous stream step, usually a Frame. Unknown labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable matchexpr = null;
            switch (label)
            {

                // Label 10 resumes clause 2 under CallXOperator: the head of arg is taken as the
                // matched frame, env is extended with it through the shared static slot, and the
                // body returns nil.
                case 10  :
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    matchexpr = ReturnNilList(InternalFunction.addjoinresult, (Globals)state[0]); 
                    break;

                // Label 9 runs after the event-name guard passed; state[0] is the list after the
                // first element, matched against the frame in arg.
                case 9  :
                    matchexpr = MatchFirstElement((Compound)state[0], ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2])); 
                    break;

                // Label 8 binds everything after the second element as a segment.
                case 8  :
                    matchexpr = MatchWholeSegment((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]); 
                    break;

                // Label 7 is the deferred alternative for the second element, forced by
                // interleave; it reads the frame from state[1] rather than from arg.
                case 7  :
                    matchexpr = MatchLiteralToken(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])); 
                    break;

                // Label 6 filters a multi-valued guard: any non-FALSE value keeps the frame saved
                // in state[0], while FALSE drops it by returning the empty stream directly.
                case 6  :
                    if (!(arg == Globals.FALSE))
                    {
                        matchexpr = ((Flowable)state[0]);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;

                // Labels 5 and 4 reduce the two halves of the event-name guard; their state is
                // {env, globals}.
                case 5  :
                    matchexpr = ReduceConditionTrue(arg, (Environment)state[0], (Globals)state[1]); 
                    break;

                case 4  :
                    matchexpr = ReduceConditionFalse(arg, (Environment)state[0], (Globals)state[1]); 
                    break;

                // Label 3 resumes clause 1 under CallXOperator, extending env with the matched
                // frame before running the class lookup body.
                case 3  :
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    matchexpr = EvaluateBindings(InternalFunction.addjoinresult, (Globals)state[0]); 
                    break;

                // Label 2 runs after the third element matched: the tail must be exactly one
                // element, which is bound as MappingP.
                case 2  :
                    matchexpr = BindSingleElement(((Compound)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2])); 
                    break;

                // Label 1 runs once the third element passed the ToMultipleHashtable check, and
                // binds that whole element as ClassDefinition.
                case 1  :
                    matchexpr = BindExpression(((Sexp)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2])); 
                    break;

                // Label 0 resumes clause 0 under CallXOperator; its body returns nil.
                case 0  :
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    matchexpr = ReturnNilResult(InternalFunction.addjoinresult, (Globals)state[0]); 
                    break;
                default:
                    break;
            }

            return matchexpr;
        }

        /// <summary>
        /// Clause 2 match. The first element is bound as IdName, and the frame is kept only if the
        /// guard in ResolveMatchResult passes; label 9 then continues on the rest. For (e F x y),
        /// where F equals WellKnownAtoms.VbFormAtom and e passes the guard, this gives IdName=e and
        /// Rest=(x y).
        /// </summary>
        public Flowable MatchSequence(Compound exp,Environment env, Globals globals)
        {
            Frame matchresult = PairFrame.nil;
		
            if ((exp != Compound.nil))
            {
                Flowable matchresult2 = ResolveMatchResult(BindFirstValue(exp.car,matchresult,env,globals),env,globals);
                return  matchresult2.flatmap(new GenericInternalFunction(this, 9, new Object[] {exp.cdr, env, globals}));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second element must exist; its match may yield several frames, and label 8 continues
        /// each of them with the elements after it.
        /// </summary>
        public Flowable MatchFirstElement(Compound exp,Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable matchexpr = MatchInterleaved(exp.car,cframe,env,globals);
                return  matchexpr.flatmap(new GenericInternalFunction(this, 8, new Object[] {exp.cdr, env, globals}));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Whatever follows the second element matches, including nothing, so this step never
        /// fails.
        /// </summary>
        public Flowable MatchWholeSegment(Compound exp,Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom running from exp to the end of the list; the returned frame
        /// serves as a one-result stream.
        /// </summary>
        public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals)
        {
            return  cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Tries two alternatives for one element. The VbFormAtom test runs now, and the
        /// VbUserControlAtom test is wrapped as a promise with label 7, so interleave draws results
        /// from both streams; the element is accepted if it equals either atom.
        /// </summary>
        public Flowable MatchInterleaved(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
            // The frame is captured here so the promise's state can carry it.
            Frame matchexpr = cframe;
            Flowable matchresult = null;
            matchresult = MatchKeywordToken(exp, cframe, env, globals);
            return matchresult.interleave(new GenericPromise(this, 7, new Object[] {exp, matchexpr, env, globals}));
        }

        /// <summary>
        /// Succeeds with the unchanged frame only when exp is equalp to
        /// WellKnownAtoms.VbUserControlAtom; nothing is bound.
        /// </summary>
        public Flowable MatchLiteralToken(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
            
            if (!exp.equalp(WellKnownAtoms.VbUserControlAtom))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }
        

        /// <summary>
        /// Succeeds with the unchanged frame only when exp is equalp to WellKnownAtoms.VbFormAtom;
        /// nothing is bound.
        /// </summary>
        public Flowable MatchKeywordToken(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
		
            if (!exp.equalp(WellKnownAtoms.VbFormAtom))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Guard for clause 2. ApplyMatchFunction is evaluated in env extended by the candidate
        /// frame, and its truth value is turned back into either the frame or the empty stream. A
        /// single value is checked directly; a stream of several values goes through label 6, so
        /// each non-FALSE value yields the frame once.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult,Environment env, Globals globals)
        {
            Flowable matchexpr;
            // A failed earlier match skips the guard entirely.
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }

            matchexpr = null;
            // The cast takes matchresult to be a Frame, which is what BindFirstValue returns.
            matchexpr = ApplyMatchFunction(env.adjoin(((Frame)matchresult)),globals);
            {
                if ((matchexpr == KStream.theEmptyStream))
                {
                    matchexpr = KStream.theEmptyStream;
                }
                else
                {
                    if (matchexpr.isSingletonStream())
                    {
                        // A single result is compared directly against Globals.FALSE.
                        if ((matchexpr != Globals.FALSE))
                        {
                            matchexpr = matchresult;
                        }
                        else
                        {
                            matchexpr = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        matchexpr = matchexpr.flatmap(new GenericInternalFunction(this, 6, new Object[] {matchresult}));
                    }
                }
            }return matchexpr;
        }

        /// <summary>
        /// First half of the guard: SegmentIncludesP is applied to (IdName AmbiguousFormEvents).
        /// Label 5 then tries AmbiguousUserControlEvents only if this gives FALSE, so the guard
        /// acts as an or of the two membership tests.
        /// </summary>
        public Flowable ApplyMatchFunction(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SegmentIncludesP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.AmbiguousFormEvents).crossCons(((Flowable)Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 5, new Object[] {env, globals}));
        }

        /// <summary>
        /// Always succeeds, adding IdName to the given frame.
        /// </summary>
        public Flowable BindFirstValue(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
		
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, ((Flowable)exp)));
            return cframe;
        }

        /// <summary>
        /// A value for which symbolicP holds cannot be decided and raises UnknownErrorException.
        /// FALSE means the first membership test failed, so the second test runs and label 4
        /// reduces its result; any other value is returned as the guard's answer.
        /// </summary>
        public Flowable ReduceConditionTrue(Sexp arg,Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if ((arg == Globals.FALSE))
            {
                return env.lookupVariable(SymbolCatalog.SegmentIncludesP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.AmbiguousUserControlEvents).crossCons(((Flowable)Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 4, new Object[] {env, globals}));
            }

            return arg;
        }

        /// <summary>
        /// Last step of the guard: the same symbolicP check, after which the value passes through
        /// unchanged, FALSE included.
        /// </summary>
        public Flowable ReduceConditionFalse(Sexp arg,Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if ((arg == Globals.FALSE))
            {
                return Globals.FALSE;
            }

            return arg;
        }

        /// <summary>
        /// Body of clause 2: the bindings are not used and the result is always nil.
        /// </summary>
        public Flowable ReturnNilList(Environment env, Globals globals)
        {
            return Compound.nil;
        }

        /// <summary>
        /// Clause 1 match for a list of exactly four elements: IdName, ClassName, a
        /// ToMultipleHashtable form with one argument kept whole as ClassDefinition, and MappingP
        /// through label 2. For example, (a B (ToMultipleHashtable h) m) binds a, B, the whole form
        /// and m, while (a B) or (a B c) fail.
        /// </summary>
        public Flowable BindThreeElements(Compound exp,Environment env, Globals globals)
        {
            Frame matchresult = PairFrame.nil;
            // Each step returns the empty stream as soon as the list runs out.
            if ((exp != Compound.nil))
            {
                matchresult = matchresult.addBinding(new Binding(SymbolCatalog.IdName, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
		
            if ((exp != Compound.nil))
            {
                matchresult = matchresult.addBinding(new Binding(SymbolCatalog.ClassName, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
		
            if ((exp != Compound.nil))
            {
                Flowable matchresult2 = MatchPatternElement(exp.car,matchresult,env,globals);
                return matchresult2.flatmap(new GenericInternalFunction(this, 2, new Object[] {exp.cdr, env, globals}));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Fails unless exactly one element remains: (m) binds MappingP=m, while () or (m n) fail.
        /// </summary>
        public Flowable BindSingleElement(Compound exp,Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil ? true : (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }

            cframe = cframe.addBinding(new Binding(SymbolCatalog.MappingP, ((Flowable)exp.car)));
            return cframe;
        }

        /// <summary>
        /// The element's shape is checked first, and only then is the element itself bound through
        /// label 1, so ClassDefinition holds the whole form rather than its argument.
        /// </summary>
        public Flowable MatchPatternElement(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
            Flowable matchexpr = null;
            matchexpr = MatchFunctorTail(exp, cframe, env, globals);
            return matchexpr.flatmap(new GenericInternalFunction(this, 1, new Object[] {exp, env, globals}));
        }

        public Flowable BindExpression(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ClassDefinition, ((Flowable)exp)));
            return cframe;
        }

        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression yields null when exp is not headed by the given
        /// functor; otherwise exp is reassigned to the returned form, whose cdr holds the arguments
        /// and must contain exactly one item.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
		
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ToMultipleHashtable)) != null)
            {
                return ReturnFrameIfSingle(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Returns the frame for exactly one element and the empty stream for none or for more.
        /// </summary>
        public Flowable ReturnFrameIfSingle(Compound exp,Frame cframe, Environment env, Globals globals)
        {
		
            if (!(exp == Compound.nil ? true : (exp.cdr != Compound.nil)))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of clause 1. Result is defined in env as the value from MUtils.the_sexecuting with
        /// GetBag on ClassDefinition, applied to (IdName FALSE). All of its solutions are forced
        /// before DispatchMatchOutcome reads the first one.
        /// </summary>
        public Flowable EvaluateBindings(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Result, MUtils.the_sexecuting(SymbolCatalog.GetBag, env.lookupVariable(SymbolCatalog.ClassDefinition)).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(((Sexp)Globals.FALSE).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
            return DispatchMatchOutcome(env, globals);
        }

        /// <summary>
        /// Three-way case on the head of Result. Nil falls through to the ancestor search in
        /// ResolveNextStep; a Bag form with one or with two arguments calls the Bag function;
        /// anything else raises OutOfTheLanguageException. The one- and two-argument checks cannot
        /// both match, so their order does not change the outcome.
        /// </summary>
        public Flowable DispatchMatchOutcome(Environment env, Globals globals)
        {
            Sexp matchcheck = env.lookupVariable(SymbolCatalog.Result).getHead();
            Flowable matchexpr = null;
            Frame matchresult = PairFrame.nil;
            if ((matchexpr = MatchEmptyHead(matchcheck,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)matchexpr.getHead()));
                return ResolveNextStep(env,globals);
            }
		
            else if ((matchexpr = MatchThirdFunctor(matchcheck,matchresult,env,globals)) != KStream.theEmptyStream)
            {
                // One-argument Bag: calls Bag with (CurrentModuleName TypeSymbol MappingP), where
                // TypeSymbol comes from the Result head and MappingP from the clause's match.
                env = env.adjoin(((Frame)matchexpr.getHead()));
                return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.MappingP).crossCons(((Flowable)Compound.nil)))), null, globals);
            }
		
            else if ((matchexpr = MatchSecondFunctor(matchcheck,matchresult,env,globals)) != KStream.theEmptyStream)
            {
                // Two-argument Bag: if IsEnumP of TypeSymbol gives FALSE, the current module name
                // is passed; otherwise the Module taken from the Result head is passed.
                env = env.adjoin(((Frame)matchexpr.getHead()));
                return env.lookupVariable(SymbolCatalog.IsEnumP).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.MappingP).crossCons(((Flowable)Compound.nil)))), null, globals) : env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.MappingP).crossCons(((Flowable)Compound.nil)))), null, globals);
            }
            else
            {
                throw new OutOfTheLanguageException(WellKnownAtoms.MatchCaseBangAtom);
            }
        }

        /// <summary>
        /// Accepts a Bag form with exactly two arguments, binding Module and TypeSymbol.
        /// </summary>
        public Flowable MatchSecondFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
		
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Bag)) != null)
            {
                return BindTwoElements(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Length must be exactly 2: (m t) binds Module=m and TypeSymbol=t. This single check also
        /// covers the later unguarded car.
        /// </summary>
        public Flowable BindTwoElements(Compound exp,Frame cframe, Environment env, Globals globals)
        {
		
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Module, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
		
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, ((Flowable)exp.car)));
            exp = exp.cdr;
            return cframe;
        }

        /// <summary>
        /// Accepts a Bag form with exactly one argument, binding it as TypeSymbol.
        /// </summary>
        public Flowable MatchThirdFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
		
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Bag)) != null)
            {
                return BindLastElement(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindLastElement(Compound exp,Frame cframe, Environment env, Globals globals)
        {
		
            if ((exp == Compound.nil ? true : (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }

            cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, ((Flowable)exp.car)));
            return cframe;
        }

        /// <summary>
        /// Reads the first result of GetAncestorAllSources for ClassName. Nil ends with nil;
        /// otherwise that result is bound as Parent. If Parent's CompleteName equals ClassName the
        /// result is nil; otherwise GetFieldInfoFromClass is applied to IdName plus Parent's
        /// CompleteName, TypeSymbol and MappingP.
        /// </summary>
        public Flowable ResolveNextStep(Environment env, Globals globals)
        {
            Sexp matchcheck = env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(((Flowable)Compound.nil)), null, globals).getHead();
            Flowable matchexpr = null;
            Frame matchresult = PairFrame.nil;
            if ((matchexpr = MatchEmptyTail(matchcheck,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
            {
                return Compound.nil;
            }
		
            else if ((matchexpr = BindSubexpression(matchcheck,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)matchexpr.getHead()));
                // matchcheck2 is the negation of the EqualP test: FALSE when the names are equal,
                // TRUE otherwise.
                Flowable matchcheck2 = (Flowable)((env.lookupVariable(SymbolCatalog.EqualP).apply(MUtils.the_sexecuting(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.Parent)).crossCons(env.lookupVariable(SymbolCatalog.ClassName).crossCons(((Flowable)Compound.nil))), null, globals)).getHead() != Globals.FALSE ? ((Flowable)Globals.FALSE) : ((Flowable)Globals.TRUE));
                return (matchcheck2.getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolCatalog.GetFieldInfoFromClass).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(MUtils.the_sexecuting(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.Parent)).crossCons(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.Parent)).crossCons(MUtils.the_sexecuting(SymbolCatalog.MappingP, env.lookupVariable(SymbolCatalog.Parent)).crossCons(((Flowable)Compound.nil))))), null, globals));
            }

            else
            {
                throw new OutOfTheLanguageException(WellKnownAtoms.MatchCaseBangAtom);
            }
        }

        /// <summary>
        /// Always succeeds, so any non-nil ancestor result takes the second branch of
        /// ResolveNextStep.
        /// </summary>
        public Flowable BindSubexpression(Sexp expr,Frame cframe, Environment env, Globals globals)
        {
		
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Parent, ((Flowable)expr)));
            return cframe;
        }

        /// <summary>
        /// Succeeds only for nil, returning the frame unchanged; MatchEmptyHead below has the same
        /// test.
        /// </summary>
        public Flowable MatchEmptyTail(Sexp expr,Frame cframe, Environment env, Globals globals)
        {
            if ((expr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        public Flowable MatchEmptyHead(Sexp expr,Frame cframe, Environment env, Globals globals)
        {
            if ((expr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Clause 0 match: always succeeds, binding the entire argument list as Whatever, the empty
        /// list included.
        /// </summary>
        public Flowable StartSegmentMatch(Compound exp,Environment env, Globals globals)
        {
            Frame matchresult = PairFrame.nil;
            return BindSegmentAtom(exp,exp,matchresult,env,globals);
        }

        public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals)
        {
            return  cframe = cframe.addBinding(new Binding(SymbolCatalog.Whatever, new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Body of clause 0: the result is always nil.
        /// </summary>
        public Flowable ReturnNilResult(Environment env, Globals globals)
        {
            return Compound.nil;
        }

        /// <summary>
        /// Stores the clause selector; env goes to the base class, and globals is not kept.
        /// </summary>
        public MatchClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the clause chosen by closureid: match args into a frame, then evaluate that
        /// clause's body. With exp equal to SymbolCatalog.CallXOperator, clauses 0 to 2 run the
        /// body over every frame through flatmap; with any other exp, only the first frame is used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matchresult = null;
            switch (closureid)
            {
                case 3  :
                    // Clause 3 evaluates its body eagerly, whatever exp is.
                    matchresult = MatchSingleItem(args, env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        result = EmptyResult(env.adjoin(((Frame)matchresult.getHead())), globals);
                    }
                    break;

                case 2  :
                    matchresult = MatchSequence(args, env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = ReturnNilList(env.adjoin(((Frame)matchresult.getHead())), globals);
                        }
                        else
                        {
                            result = matchresult.flatmap(new GenericInternalFunction(this, 10, new Object[] {globals}));
                        }
                    }
                    break;

                case 1  :
                    matchresult = BindThreeElements(args, env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = EvaluateBindings(env.adjoin(((Frame)matchresult.getHead())), globals);
                        }
                        else
                        {
                            result = matchresult.flatmap(new GenericInternalFunction(this, 3, new Object[] {globals}));
                        }
                    }
                    break;

                case 0  :
                    matchresult = StartSegmentMatch(args, env, globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = ReturnNilResult(env.adjoin(((Frame)matchresult.getHead())), globals);
                        }
                        else
                        {
                            result = matchresult.flatmap(new GenericInternalFunction(this, 0, new Object[] {globals}));
                        }
                    }
                    break;
                default:
                    break;
            }

            // On a failed match: under CallXOperator the result is the empty stream, a SymbolAtom
            // exp is returned as it is, and any other exp raises OutOfTheLanguageException. An
            // unknown closureid leaves matchresult null, skips this step and returns null.
            if ((matchresult == KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the same clause, rebound to the given environment; the constructor does not keep
        /// globals, so null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchClosure2(closureid, env, null);
        }
    }
}
