/*
 * Takes six arguments, binds them by position in a new frame, may unwrap a marked Type value, and
 * then passes the bindings to two rules looked up in the environment. apply builds the frame and
 * calls EvaluateQuery, which runs ProcessNextMatch before it reads any binding, because that step
 * may replace Type. Matching runs through MatchFunctor, MatchArguments, BindArgument,
 * ResolveMatchResult and InvokeGoal. Stream flatmaps resume that work through call with label 0 or
 * 1, and the state array carries what each step needs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq
{
    [Serializable]
    public class RuleApplicationClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the behaviour of apply: only id 0 builds a frame and runs the query.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the id and the environment are kept.
        /// </summary>
        public RuleApplicationClosure(int cid, Environment env, Globals globals)
            :
            base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {

            Flowable result = null;
            Flowable extendedstreamslistleftr = null;

            if (closureid == 0)
            {


                // Returns the empty stream unless args has exactly six elements, which sends
                // control to the fallback below.
                extendedstreamslistleftr = BuildArgumentFrame(args,env,globals);
                if (extendedstreamslistleftr != KStream.theEmptyStream)
                {
                    result = EvaluateQuery(env.adjoin((Frame)extendedstreamslistleftr.getHead()), globals);
                }

            }



            // Fallback when the argument count is wrong: the operator-call symbol yields no
            // solutions, any other bare symbol is returned as itself, and anything else throws.
            if (extendedstreamslistleftr == KStream.theEmptyStream)
            {
                if (exp == LispSymbols.CallXOperatorSymbol)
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

        #region continuations of this closure

        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Copies keep the id but capture the given environment; passing null globals is
            // harmless because the constructor ignores it.
            return new RuleApplicationClosure(this.closureid, env, null);
        }

        public Flowable BuildArgumentFrame(Compound exp,
        Environment env,
        Globals globals)
        {
            Frame nframe = PairFrame.nil;


            // Binding is by position, so order matters: for (c n cn r t g) the frame gets Code=c,
            // IteratorName=n, IteratorCompleteName=cn, IteratorResult=r, Type=t and Group=g.
            if (exp.Length() == 6)
            {
                nframe = nframe.addBinding(new Binding(LispSymbols.CodeSymbol, exp.car));
                exp = exp.cdr;

                nframe = nframe.addBinding(new Binding(LispSymbols.IteratorNameSymbol, exp.car));
                exp = exp.cdr;

                nframe = nframe.addBinding(new Binding(LispSymbols.IteratorCompleteNameSymbol, exp.car));
                exp = exp.cdr;

                nframe = nframe.addBinding(new Binding(LispSymbols.IteratorResultSymbol, exp.car));
                exp = exp.cdr;

                nframe = nframe.addBinding(new Binding(LispSymbols.TypeSymbol, exp.car));
                exp = exp.cdr;

                nframe = nframe.addBinding(new Binding(LispSymbols.GroupSymbol, exp.car));
                exp = exp.cdr;

                return nframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Keeps a candidate frame only if InvokeGoal accepts it. A single answer other than FALSE
        /// returns the frame, while FALSE or no answer gives the empty stream. A stream with
        /// several answers is flatmapped through call label 0, so each non-FALSE answer yields the
        /// frame again.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult,
        Environment env,
        Globals globals)
        {
            Flowable nexttry;
            if (matchresult != KStream.theEmptyStream)
            {
                nexttry = InvokeGoal(env.adjoin((Frame)matchresult),globals);
                if (nexttry != KStream.theEmptyStream)
                {
                    if (!nexttry.isSingletonStream())
                    {
                        Flowable pendingStream = nexttry;
                        RuleApplicationClosure closureInstance = this;
                        nexttry = pendingStream.flatmap((InternalFunction)new GenericInternalFunction(closureInstance,0,new object[]{matchresult}));
                        return nexttry;
                    }

                    if (nexttry != Globals.FALSE)
                    {
                        return matchresult;
                    }

                    return KStream.theEmptyStream;
                }
                return KStream.theEmptyStream;
            }
            return KStream.theEmptyStream;
        }

        public Flowable InvokeGoal(Environment env,
        Globals globals)
        {
            // Applies the environment's Equal binding to the list (Name ControlArrayString),
            // comparing the argument that BindArgument stored against that literal.
            return env.lookupVariable(LispSymbols.EqualSymbol).apply(env.lookupVariable(LispSymbols.NameSymbol).crossCons(((Sexp)LiteralAtoms.ControlArrayString).crossCons(Compound.nil)),null,globals);
        }

        public Flowable BindArgument(Sexp exp,
        Frame cframe,
        Environment env,
        Globals globals)
        {
            // Name holds the candidate first argument for InvokeGoal to compare.
            cframe = cframe.addBinding(new Binding(LispSymbols.NameSymbol, exp));
            return cframe;
        }

        public Flowable MatchArguments(Compound exp,
        Frame cframe,
        Environment env,
        Globals globals)
        {
            // The first argument must pass the comparison, and each frame that survives continues
            // at call label 1, which binds the rest of the list.
            if (exp != Compound.nil)
            {
                Flowable matches = ResolveMatchResult(BindArgument(exp.car,cframe,env,globals),env,globals);
                RuleApplicationClosure closureInstance = this;
                return matches.flatmap((InternalFunction)new GenericInternalFunction(closureInstance,1,new object[]{exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindSingleArgument(Compound exp,
        Frame cframe,
        Environment env,
        Globals globals)
        {
            // Succeeds only when exactly one element is left: a rest of (x) binds InnerType=x,
            // while () or (x y) give the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.InnerTypeSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public override Flowable call(int label,Object[] state,Sexp arg)
        {

            Flowable result = null;



            // Labels match the flatmaps. Label 0 comes from ResolveMatchResult with state [frame];
            // label 1 comes from MatchArguments with state [rest, env, globals] and the frame as
            // arg.
            switch (label)
            {
                case 0:
                    // A FALSE answer drops the candidate; any other answer returns the saved
                    // frame.
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];

                        break;
                    }
                    return KStream.theEmptyStream;


                case 1:
                    result = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;

        }

        public Flowable EvaluateQuery(Environment env,
        Globals globals)
        {
            // Runs first and only for its effect, since it may replace Type before the six values
            // are read. Its solutions are forced so the rewrite happens now rather than lazily.
            this.ProcessNextMatch(env,globals).forceAllSolutions();
            // Passes the bindings to SelectiveRuleVarInForEach in the order IteratorName,
            // IteratorCompleteName, IteratorResult, Type, Group, Code, with Code moved last.
            // ChangeForEachType is then applied to IteratorName and that result.
            return env.lookupVariable(LispSymbols.ChangeForEachTypeSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.SelectiveRuleVarInForEachSymbol).apply(env.lookupVariable(LispSymbols.IteratorNameSymbol).crossCons(env.lookupVariable(LispSymbols.IteratorCompleteNameSymbol).crossCons(env.lookupVariable(LispSymbols.IteratorResultSymbol).crossCons(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(env.lookupVariable(LispSymbols.GroupSymbol).crossCons(env.lookupVariable(LispSymbols.CodeSymbol).crossCons(Compound.nil)))))),null,globals).crossCons(Compound.nil)),null,globals);
        }

        public Flowable ProcessNextMatch(Environment env,
        Globals globals)
        {
            // Only the head of the Type value is examined.
            Sexp typeValue = env.lookupVariable(LispSymbols.TypeSymbol).getHead();
            Flowable matchresult = null;
            Frame matchframe = PairFrame.nil;
            if ((matchresult = MatchFunctor(typeValue, matchframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());

                // When the match succeeds, Type is overwritten with the InnerType value, the last
                // argument of the marked form. Otherwise nil is returned and Type keeps its value.
                return env.setVariable(LispSymbols.TypeSymbol, env.lookupVariable(LispSymbols.InnerTypeSymbol));

            }
            else
            {
                return Compound.nil;

            }
        }

        public Flowable MatchFunctor(Sexp exp,
        Frame cframe,
        Environment env,
        Globals globals)
        {
            // A null result means the functor check failed and nothing can match. Otherwise the
            // functor is dropped through cdr and only its arguments are matched.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.TypeMarker);
            if (exp != null)
            {
                return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        #endregion

    }
}
