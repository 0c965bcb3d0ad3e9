/*
 * Implements four procedures for the Kablok runtime in one closure class, and closureid chooses
 * among them. One opens a StreamWriter on a result file and stores it as the output port. One
 * builds a text label for an expression from its category and position. One writes S followed by
 * TildePercentText to the port through Format, and one resets a set of item and issue variables.
 * apply checks the argument list, builds a frame of bindings and runs the chosen body in env
 * adjoined with that frame. The labelling path matches the head of V against Epair forms, compares
 * their arguments with EqualP to values taken from CodeStats through MUtils.the_sexecuting, and
 * resumes multi-solution comparisons through call, keyed by the integer label each
 * GenericInternalFunction receives.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using System.IO;
using System.Text;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{
    /// <summary>
    /// Holds only closureid and the environment passed to the ClosureAtom base. Every other value a
    /// body needs is looked up in that environment by symbol, so a copy made by getcopy behaves
    /// according to the environment it receives.
    /// </summary>
    [Serializable()]
    public class QueryClosure : ClosureAtom
    {
        
        /// <summary>
        /// Selects the body that apply runs: 3 opens the port, 2 builds the usage text, 1 writes
        /// through the port and 0 resets the item and issue variables. Any other value matches no
        /// case in apply.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored. Only cid and env shape the instance, and env is
        /// passed to the base constructor.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) :
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Resumes matching after a stream step, dispatched on the label that a matching method
        /// gave its GenericInternalFunction. state holds the values captured at that point, and arg
        /// is one element of the stream being flat-mapped. Labels 0, 1, 3, 5, 7 and 8 filter EqualP
        /// solutions, while labels 2, 4 and 6 go on to match the arguments left after the first
        /// one.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable ret = null;
            bool bfalse;
            switch(label)
            {
            // Filter for ResolveMatchResult. A solution that is the Globals.FALSE object drops the
            // candidate by yielding the empty stream, and any other solution yields the captured
            // frame in state[0]. The test compares references, so only that exact object counts as
            // false.
            case 8:
                 bfalse = arg == Globals.FALSE;
                if (!bfalse)
                {
                    ret = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            // Same filter for ResolveFirstMatch. Labels 5, 3, 1 and 0 repeat it for the third,
            // fourth, pattern and seventh resolvers.
            case 7:
                 bfalse = arg == Globals.FALSE;
                if (!bfalse)
                {
                    ret = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            // Continuation from MatchThirdArgs. state holds the argument list after the first
            // element, the outer environment and globals, and arg is a frame in which C already
            // passed its comparison. The remainder must be exactly one element, which is bound as
            // Elem.
            case 6:
                ret = BindThirdExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                 bfalse = arg == Globals.FALSE;
                if (!bfalse)
                {
                    ret = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            // Continuation from MatchFourthArgs, built the same way as label 6.
            case 4:
                ret = BindFourthExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                 bfalse = arg == Globals.FALSE;
                if (!bfalse)
                {
                    ret = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            // Continuation from MatchFifthArgs. The single remaining argument is bound as E and
            // must pass the Completearrayaccessed comparison as well, so this case returns a
            // further filtered stream rather than just a frame.
            case 2:
                ret = ApplyPatternForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                 bfalse = arg == Globals.FALSE;
                if (!bfalse)
                {
                    ret = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            case 0:
                 bfalse = arg == Globals.FALSE;
                if (!bfalse)
                {
                    ret = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            }
            // A label outside 0 to 8 matches no case and returns null.
            return ret;
        }
        
        /// <summary>
        /// Runs when the closure is invoked with args. Each case first checks the argument count,
        /// leaving in frameresult either a frame of bindings or the empty stream. The body runs
        /// only on success, in env adjoined with that frame, so the body sees its parameters as
        /// variables alongside those of the defining environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable frameresult = null;
            bool bfalse;
            switch(closureid)
            {
            // Takes exactly one argument, bound as Resultfile. For args (p) the frame binds
            // Resultfile to p and OpenOutputPort runs. For () or (p q), frameresult is the empty
            // stream and the fallback below decides the result.
            case 3:
                frameresult = BindSingleArgument(args,env,globals);
                 bfalse = frameresult != KStream.theEmptyStream;
                if (bfalse)
                {
                    ret = OpenOutputPort(env.adjoin((Frame)frameresult.getHead()),globals);
                }
                break;
            // Takes exactly one argument, bound as V, whose head RunSequence labels.
            case 2:
                frameresult = BindNamedArgument(args,env,globals);
                 bfalse = frameresult != KStream.theEmptyStream;
                if (bfalse)
                {
                    ret = RunSequence(env.adjoin((Frame)frameresult.getHead()),globals);
                }
                break;
            // Takes exactly one argument, bound as S, which is the text ExpandRuleBody sends to
            // the output port.
            case 1:
                frameresult = BindRuleHead(args,env,globals);
                 bfalse = frameresult != KStream.theEmptyStream;
                if (bfalse)
                {
                    ret = ExpandRuleBody(env.adjoin((Frame)frameresult.getHead()),globals);
                }
                break;
            // Takes no arguments. Only an empty args list gets the empty PairFrame, so the body
            // runs with no new bindings; any argument gives the empty stream.
            case 0:
                 bfalse = args != Compound.nil;
                if (!bfalse)
                {
                    frameresult = PairFrame.nil;
                    ret = InitializeDefaults(env.adjoin((Frame)frameresult.getHead()),globals);
                }
                else
                {
                    frameresult = KStream.theEmptyStream;
                }
                break;
            }
            // Fallback for an argument-count mismatch. If closureid is outside 0 to 3, frameresult
            // stays null, which differs from the empty stream, so this block is skipped and ret
            // stays null.
            bfalse = frameresult != KStream.theEmptyStream;
            if (!bfalse)
            {
                // When exp is the Callxoperator symbol, the call yields the empty stream.
                // Otherwise a symbol exp is returned in place of a result, and anything else
                // raises OutOfTheLanguageException carrying exp.
                bfalse = exp != KablokSymbols.Callxoperator;
                if (!bfalse)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                     bfalse = !(exp is SymbolAtom);
                    if (!bfalse)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Rebinds the same body to another environment. The constructor does not use globals, so
        /// passing null here changes nothing.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Accepts args only when the list has exactly one element; that element becomes the
        /// Resultfile binding in a fresh frame.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            bool bfalse;
            // The two tests leave bfalse true when the list is empty or has a second element. Only
            // a one-element list reaches the binding; every other list yields the empty stream.
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                 bfalse = exp.cdr != Compound.nil;
            }
            if (!bfalse)
            {
                frame = frame.addBinding(new Binding(KablokSymbols.Resultfile, ((Flowable)exp.car)));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires Resultfile to be bound, which apply case 3 arranges.
        /// </summary>
        public Flowable OpenOutputPort(Environment env, Globals globals)
        {
            // EncodingDefault must exist before the next statement looks it up to choose the
            // writer's encoding, so this definition's result is forced first.
            env.defineVariable(KablokSymbols.EncodingDefault, ImportUtils.wrapNetObject(Utils.GetDefaultEncoding())).forceAllSolutions();
            // Opens a StreamWriter on the path held in Resultfile, passing the unwrapped
            // Globals.TRUE as the append flag and the encoding just defined. The writer passes
            // through wrapNetObject and unWrapAsObject and is then wrapped as a PortAtom in
            // Outputport, which ExpandRuleBody later reads. The setVariable result goes back to
            // apply.
            return env.setVariable(KablokSymbols.Outputport, ImportUtils.wrapSexp(new PortAtom((TextWriter)(StreamWriter)ImportUtils.unWrapAsObject(ImportUtils.wrapNetObject(new StreamWriter(ImportUtils.unWrapAsString(env.lookupVariable(KablokSymbols.Resultfile)), ImportUtils.unWrapAsBoolean(Globals.TRUE), (Encoding)ImportUtils.unWrapAsObject(env.lookupVariable(KablokSymbols.EncodingDefault))))))));
        }
        
        /// <summary>
        /// Same one-argument check as BindSingleArgument, but it binds V.
        /// </summary>
        public Flowable BindNamedArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            bool bfalse;
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                 bfalse = exp.cdr != Compound.nil;
            }
            if (!bfalse)
            {
                frame = frame.addBinding(new Binding(KablokSymbols.V, ((Flowable)exp.car)));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires V to be bound. Joins the category label and the position label with
        /// StringAppend, in the order category, SpaceText, position. For example, ArrayUsage and
        /// OnRhsUsage concatenate around SpaceText. When no position form matches, Where is
        /// EmptyText and the result ends with SpaceText.
        /// </summary>
        public Flowable RunSequence(Environment env, Globals globals)
        {
            // Where is defined before Usagecategory, and both results are forced so that both
            // variables exist when the next statement looks them up.
            env.defineVariable(KablokSymbols.Where, ComputeResultForm(env, globals)).forceAllSolutions();
            env.defineVariable(KablokSymbols.Usagecategory, ClassifyExpression(env, globals)).forceAllSolutions();
            // StringAppend comes from the environment and gets a list built with crossCons onto
            // Compound.nil, with null as exp.
            return env.lookupVariable(KablokSymbols.StringAppend).apply(env.lookupVariable(KablokSymbols.Usagecategory).crossCons(((Sexp)MessageLabels.SpaceText).crossCons(env.lookupVariable(KablokSymbols.Where).crossCons((Flowable)Compound.nil))),null,globals);
        }
        
        /// <summary>
        /// Labels the head of V by trying two Epair forms in order. The first form that yields a
        /// non-empty stream decides the label; the match frame itself is not returned.
        /// </summary>
        public Flowable ClassifyExpression(Environment env, Globals globals)
        {
            // getHead takes the first element of V's value, and that element is what the forms are
            // matched against.
            Sexp head = env.lookupVariable(KablokSymbols.V).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            bool bfalse;
            // First form is (Epair c e) where e equals the Completearrayaccessed value from
            // CodeStats. c is bound but never compared.
            bfalse = (matchresult = TryMatchFirstForm(head,cframe,env,globals)) != KStream.theEmptyStream;
            if (bfalse)
            {
                return MessageLabels.ArrayUsage;
            }
            else
            {
                // Second form has the same shape, with e compared to the Arrayelementaccessed
                // value.
                bfalse = (matchresult = TryMatchSecondForm(head,cframe,env,globals)) != KStream.theEmptyStream;
                if (bfalse)
                {
                    return MessageLabels.ArrayElementUsage;
                }
                else
                {
                    // Reached when neither form matched, including heads that are not Epair forms
                    // or have other than two arguments.
                    matchresult = PairFrame.nil;
                    return MessageLabels.UnknownSyntaxContextLabel;
                }
            }
        }
        
        /// <summary>
        /// Checks the functor against Epair. WfeHelper returns null on a mismatch and otherwise a
        /// compound whose cdr is the argument list.
        /// </summary>
        public Flowable TryMatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KablokSymbols.Epair);
            if (exp != null)
            {
                return MatchRemainingArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first argument as C and then requires exactly one more, bound as E. An empty
        /// list, a single argument, or three or more arguments give the empty stream.
        /// </summary>
        public Flowable MatchRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                cframe = cframe.addBinding(new Binding(KablokSymbols.C, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                 bfalse = exp.cdr != Compound.nil;
            }
            if (!bfalse)
            {
                // The frame passed on carries both C and E, so SolveWithMatcher can read E.
                return ResolveMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Turns the EqualP result for a candidate frame into a stream of frames. No solutions
        /// gives the empty stream, and a single solution keeps the frame unless it is
        /// Globals.FALSE. A longer stream is flat-mapped through call label 8, which keeps the
        /// frame for each solution other than Globals.FALSE. For three solutions where only the
        /// middle one is Globals.FALSE, the frame is kept for the first and third.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = matchresult == KStream.theEmptyStream;
            if (bfalse)
            {
                return KStream.theEmptyStream;
            }
            Flowable funcval = null;
            // The comparison runs in env adjoined with the candidate frame, so C and E resolve to
            // the bound arguments.
            funcval = SolveWithMatcher(env.adjoin((Frame)matchresult), globals);
            bfalse = funcval == KStream.theEmptyStream;
            if (bfalse)
            {
                funcval = KStream.theEmptyStream;
            }
            else
            {
                bfalse = !funcval.isSingletonStream();
                if (!bfalse)
                {
                    bfalse = funcval == Globals.FALSE;
                    if (!bfalse)
                    {
                        funcval = matchresult;
                    }
                    else
                    {
                        funcval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    funcval = funcval.flatmap(new GenericInternalFunction(this, 8, matchresult));
                }
            }
            return funcval;
        }
        
        /// <summary>
        /// Calls EqualP on E and on the value MUtils.the_sexecuting returns for
        /// Arrayelementaccessed and CodeStats. EqualP and CodeStats are both looked up in the
        /// environment.
        /// </summary>
        public Flowable SolveWithMatcher(Environment env, Globals globals)
        {
            return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.E).crossCons(MUtils.the_sexecuting(KablokSymbols.Arrayelementaccessed, env.lookupVariable(KablokSymbols.CodeStats)).crossCons((Flowable)Compound.nil)),null,globals);
        }
        
        /// <summary>
        /// Returns the extended frame as a Flowable so the resolver can test it against the empty
        /// stream before casting it back to Frame.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KablokSymbols.E, ((Flowable)exp)));
            return cframe;
        }
        
        /// <summary>
        /// Same Epair check as TryMatchSecondForm, feeding the Completearrayaccessed comparison
        /// instead.
        /// </summary>
        public Flowable TryMatchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KablokSymbols.Epair);
            if (exp != null)
            {
                return MatchFirstArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same two-argument shape as MatchRemainingArgs, binding C and then E.
        /// </summary>
        public Flowable MatchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                cframe = cframe.addBinding(new Binding(KablokSymbols.C, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                 bfalse = exp.cdr != Compound.nil;
            }
            if (!bfalse)
            {
                return ResolveFirstMatch(BindFirstArgument(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same resolution as ResolveMatchResult, continuing through call label 7.
        /// </summary>
        public Flowable ResolveFirstMatch(Flowable matchresult, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = matchresult == KStream.theEmptyStream;
            if (bfalse)
            {
                return KStream.theEmptyStream;
            }
            Flowable funcval = null;
            funcval = SolveFirstWithMatcher(env.adjoin((Frame)matchresult), globals);
            bfalse = funcval == KStream.theEmptyStream;
            if (bfalse)
            {
                funcval = KStream.theEmptyStream;
            }
            else
            {
                bfalse = !funcval.isSingletonStream();
                if (!bfalse)
                {
                    bfalse = funcval == Globals.FALSE;
                    if (!bfalse)
                    {
                        funcval = matchresult;
                    }
                    else
                    {
                        funcval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    funcval = funcval.flatmap(new GenericInternalFunction(this, 7, matchresult));
                }
            }
            return funcval;
        }
        
        /// <summary>
        /// Compares E with the Completearrayaccessed value from CodeStats.
        /// </summary>
        public Flowable SolveFirstWithMatcher(Environment env, Globals globals)
        {
            return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.E).crossCons(MUtils.the_sexecuting(KablokSymbols.Completearrayaccessed, env.lookupVariable(KablokSymbols.CodeStats)).crossCons((Flowable)Compound.nil)),null,globals);
        }
        
        public Flowable BindFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KablokSymbols.E, ((Flowable)exp)));
            return cframe;
        }
        
        /// <summary>
        /// Labels where V's head sits by trying three Epair forms in a fixed order. The fifth form
        /// requires everything the fourth does plus a check on the second argument, so it must come
        /// first; otherwise every fifth-form match would be reported as InExprOnRhsUsage. For
        /// example, with c equal to the Assignmentrightside value and e equal to the
        /// Completearrayaccessed value, the result is OnRhsUsage. If e differs, the fifth form
        /// fails and the fourth gives InExprOnRhsUsage.
        /// </summary>
        public Flowable ComputeResultForm(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(KablokSymbols.V).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            bool bfalse;
            bfalse = (matchresult = TryMatchFifthForm(head,cframe,env,globals)) != KStream.theEmptyStream;
            if (bfalse)
            {
                return MessageLabels.OnRhsUsage;
            }
            else
            {
                bfalse = (matchresult = TryMatchFourthForm(head,cframe,env,globals)) != KStream.theEmptyStream;
                if (bfalse)
                {
                    return MessageLabels.InExprOnRhsUsage;
                }
                else
                {
                    bfalse = (matchresult = TryMatchThirdForm(head,cframe,env,globals)) != KStream.theEmptyStream;
                    if (bfalse)
                    {
                        return MessageLabels.OnLhsUsage;
                    }
                    else
                    {
                        // Reached when no form matched, so Where becomes EmptyText.
                        matchresult = PairFrame.nil;
                        return MessageLabels.EmptyText;
                    }
                }
            }
        }
        
        /// <summary>
        /// Epair check for the Assignmentleftside form.
        /// </summary>
        public Flowable TryMatchThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KablokSymbols.Epair);
            if (exp != null)
            {
                return MatchThirdArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only the first argument is checked here. The count of the remaining arguments is checked
        /// afterwards in call label 6, once for each frame in which C passed the comparison.
        /// </summary>
        public Flowable MatchThirdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = exp != Compound.nil;
            if (!bfalse)
            {
                return KStream.theEmptyStream;
            }
            // The GenericInternalFunction captures exp.cdr, env and globals in that order,
            // matching the casts of state[0] through state[2] in call.
            return ResolveThirdMatch(BindThirdArgument(exp.car, cframe, env, globals),env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
        }
        
        /// <summary>
        /// Accepts only a one-element remainder and binds it as Elem in the frame where C already
        /// matched; any other remainder gives the empty stream.
        /// </summary>
        public Flowable BindThirdExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                 bfalse = exp.cdr != Compound.nil;
            }
            if (!bfalse)
            {
                cframe = cframe.addBinding(new Binding(KablokSymbols.Elem, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Resolution for the Assignmentleftside comparison, continuing through call label 5.
        /// </summary>
        public Flowable ResolveThirdMatch(Flowable matchresult, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = matchresult == KStream.theEmptyStream;
            if (bfalse)
            {
                return KStream.theEmptyStream;
            }
            Flowable funcval = null;
            funcval = SolveThirdWithMatcher(env.adjoin((Frame)matchresult), globals);
            bfalse = funcval == KStream.theEmptyStream;
            if (bfalse)
            {
                funcval = KStream.theEmptyStream;
            }
            else
            {
                bfalse = !funcval.isSingletonStream();
                if (!bfalse)
                {
                    bfalse = funcval == Globals.FALSE;
                    if (!bfalse)
                    {
                        funcval = matchresult;
                    }
                    else
                    {
                        funcval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    funcval = funcval.flatmap(new GenericInternalFunction(this, 5, matchresult));
                }
            }
            return funcval;
        }
        
        /// <summary>
        /// Compares C with the Assignmentleftside value from CodeStats.
        /// </summary>
        public Flowable SolveThirdWithMatcher(Environment env, Globals globals)
        {
            return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.C).crossCons(MUtils.the_sexecuting(KablokSymbols.Assignmentleftside, env.lookupVariable(KablokSymbols.CodeStats)).crossCons((Flowable)Compound.nil)),null,globals);
        }
        
        public Flowable BindThirdArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KablokSymbols.C, ((Flowable)exp)));
            return cframe;
        }
        
        /// <summary>
        /// Epair check for the Assignmentrightside form, without the second-argument check of the
        /// fifth form.
        /// </summary>
        public Flowable TryMatchFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KablokSymbols.Epair);
            if (exp != null)
            {
                return MatchFourthArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same as MatchThirdArgs, with the C comparison against Assignmentrightside and the
        /// remainder handled by call label 4.
        /// </summary>
        public Flowable MatchFourthArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = exp != Compound.nil;
            if (!bfalse)
            {
                return KStream.theEmptyStream;
            }
            return ResolveFourthMatch(BindFourthArgument(exp.car, cframe, env, globals),env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
        }
        
        /// <summary>
        /// Same logic as BindThirdExpression, reached through call label 4.
        /// </summary>
        public Flowable BindFourthExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                 bfalse = exp.cdr != Compound.nil;
            }
            if (!bfalse)
            {
                cframe = cframe.addBinding(new Binding(KablokSymbols.Elem, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Resolution for the Assignmentrightside comparison, continuing through call label 3.
        /// </summary>
        public Flowable ResolveFourthMatch(Flowable matchresult, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = matchresult == KStream.theEmptyStream;
            if (bfalse)
            {
                return KStream.theEmptyStream;
            }
            Flowable funcval = null;
            funcval = SolveFourthWithMatcher(env.adjoin((Frame)matchresult), globals);
            bfalse = funcval == KStream.theEmptyStream;
            if (bfalse)
            {
                funcval = KStream.theEmptyStream;
            }
            else
            {
                bfalse = !funcval.isSingletonStream();
                if (!bfalse)
                {
                    bfalse = funcval == Globals.FALSE;
                    if (!bfalse)
                    {
                        funcval = matchresult;
                    }
                    else
                    {
                        funcval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    funcval = funcval.flatmap(new GenericInternalFunction(this, 3, matchresult));
                }
            }
            return funcval;
        }
        
        /// <summary>
        /// Compares C with the Assignmentrightside value. SolveSeventhWithMatcher makes the same
        /// comparison for the fifth form.
        /// </summary>
        public Flowable SolveFourthWithMatcher(Environment env, Globals globals)
        {
            return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.C).crossCons(MUtils.the_sexecuting(KablokSymbols.Assignmentrightside, env.lookupVariable(KablokSymbols.CodeStats)).crossCons((Flowable)Compound.nil)),null,globals);
        }
        
        public Flowable BindFourthArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KablokSymbols.C, ((Flowable)exp)));
            return cframe;
        }
        
        /// <summary>
        /// Epair check for the most specific position form.
        /// </summary>
        public Flowable TryMatchFifthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KablokSymbols.Epair);
            if (exp != null)
            {
                return MatchFifthArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks C against Assignmentrightside first. Then, through call label 2, it requires
        /// exactly one remaining argument, which must pass the E check in ApplyPatternForm.
        /// </summary>
        public Flowable MatchFifthArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = exp != Compound.nil;
            if (!bfalse)
            {
                return KStream.theEmptyStream;
            }
            return ResolveSeventhMatch(BindSeventhArgument(exp.car, cframe, env, globals),env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
        }
        
        /// <summary>
        /// Runs once for each frame in which C matched. The remainder must be exactly one element,
        /// which is bound as E and compared with the Completearrayaccessed value; failing either
        /// step gives the empty stream.
        /// </summary>
        public Flowable ApplyPatternForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                 bfalse = exp.cdr != Compound.nil;
            }
            if (!bfalse)
            {
                return ResolvePatternMatch(BindPatternArgument(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Resolution for the E comparison of the fifth form, continuing through call label 1. The
        /// frames it keeps carry both C and E.
        /// </summary>
        public Flowable ResolvePatternMatch(Flowable matchresult, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = matchresult == KStream.theEmptyStream;
            if (bfalse)
            {
                return KStream.theEmptyStream;
            }
            Flowable funcval = null;
            funcval = SolvePatternWithMatcher(env.adjoin((Frame)matchresult), globals);
            bfalse = funcval == KStream.theEmptyStream;
            if (bfalse)
            {
                funcval = KStream.theEmptyStream;
            }
            else
            {
                bfalse = !funcval.isSingletonStream();
                if (!bfalse)
                {
                    bfalse = funcval == Globals.FALSE;
                    if (!bfalse)
                    {
                        funcval = matchresult;
                    }
                    else
                    {
                        funcval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    funcval = funcval.flatmap(new GenericInternalFunction(this, 1, matchresult));
                }
            }
            return funcval;
        }
        
        /// <summary>
        /// Same comparison as SolveFirstWithMatcher, reached through the fifth form.
        /// </summary>
        public Flowable SolvePatternWithMatcher(Environment env, Globals globals)
        {
            return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.E).crossCons(MUtils.the_sexecuting(KablokSymbols.Completearrayaccessed, env.lookupVariable(KablokSymbols.CodeStats)).crossCons((Flowable)Compound.nil)),null,globals);
        }
        
        public Flowable BindPatternArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KablokSymbols.E, ((Flowable)exp)));
            return cframe;
        }
        
        /// <summary>
        /// Resolution for the fifth form's C comparison, continuing through call label 0.
        /// </summary>
        public Flowable ResolveSeventhMatch(Flowable matchresult, Environment env, Globals globals)
        {
            bool bfalse;
            bfalse = matchresult == KStream.theEmptyStream;
            if (bfalse)
            {
                return KStream.theEmptyStream;
            }
            Flowable funcval = null;
            funcval = SolveSeventhWithMatcher(env.adjoin((Frame)matchresult), globals);
            bfalse = funcval == KStream.theEmptyStream;
            if (bfalse)
            {
                funcval = KStream.theEmptyStream;
            }
            else
            {
                bfalse = !funcval.isSingletonStream();
                if (!bfalse)
                {
                    bfalse = funcval == Globals.FALSE;
                    if (!bfalse)
                    {
                        funcval = matchresult;
                    }
                    else
                    {
                        funcval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    funcval = funcval.flatmap(new GenericInternalFunction(this, 0, matchresult));
                }
            }
            return funcval;
        }
        
        /// <summary>
        /// Same comparison as SolveFourthWithMatcher.
        /// </summary>
        public Flowable SolveSeventhWithMatcher(Environment env, Globals globals)
        {
            return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.C).crossCons(MUtils.the_sexecuting(KablokSymbols.Assignmentrightside, env.lookupVariable(KablokSymbols.CodeStats)).crossCons((Flowable)Compound.nil)),null,globals);
        }
        
        public Flowable BindSeventhArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KablokSymbols.C, ((Flowable)exp)));
            return cframe;
        }
        
        /// <summary>
        /// One-argument check that binds S, for apply case 1.
        /// </summary>
        public Flowable BindRuleHead(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            bool bfalse;
            bfalse = exp == Compound.nil;
            if (!bfalse)
            {
                 bfalse = exp.cdr != Compound.nil;
            }
            if (!bfalse)
            {
                frame = frame.addBinding(new Binding(KablokSymbols.S, ((Flowable)exp.car)));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires S and Outputport in the environment, and reads the port that OpenOutputPort
        /// stores. Appends TildePercentText to S with StringAppend, then passes the port and that
        /// text to Format, whose result is returned.
        /// </summary>
        public Flowable ExpandRuleBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KablokSymbols.Format).apply(env.lookupVariable(KablokSymbols.Outputport).crossCons(env.lookupVariable(KablokSymbols.StringAppend).apply(env.lookupVariable(KablokSymbols.S).crossCons(((Sexp)MessageLabels.TildePercentText).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
        }
        
        /// <summary>
        /// Sets each item and issue variable to EmptyText with setVariable. Every result except the
        /// last is forced before the next statement; the last setVariable result is returned
        /// unforced to apply.
        /// </summary>
        public Flowable InitializeDefaults(Environment env, Globals globals)
        {
            env.setVariable(KablokSymbols.Itemfeature, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itempath, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemlibraryname, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemversion, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemguid, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemseverity, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemdescription, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemparameters, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemscope, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemusage, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemtargetfunction, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemsyntaxcontext, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Itemstatname, MessageLabels.EmptyText).forceAllSolutions();
            // Issueewiid is the only variable set to the empty list Compound.nil instead of
            // EmptyText.
            env.setVariable(KablokSymbols.Issueewiid, Compound.nil).forceAllSolutions();
            env.setVariable(KablokSymbols.Issueaffectedobject, MessageLabels.EmptyText).forceAllSolutions();
            env.setVariable(KablokSymbols.Issuelatebindingcontextdescription, MessageLabels.EmptyText).forceAllSolutions();
            return env.setVariable(KablokSymbols.Issuelatebindingdetectedtype, MessageLabels.EmptyText);
        }
    }
}
