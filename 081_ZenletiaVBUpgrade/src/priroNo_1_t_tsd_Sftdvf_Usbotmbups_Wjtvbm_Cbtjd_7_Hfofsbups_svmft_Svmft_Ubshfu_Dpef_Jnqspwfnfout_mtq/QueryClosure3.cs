/*
 * Matches an argument list against one of four fixed patterns, chosen by closureid, and rewrites
 * each match into a new expression built from functions looked up in the environment. Matching
 * runs through a chain of small methods, each testing one list position or functor and passing the
 * binding frame on. Where a step can yield several frames, the work left over is deferred into
 * GenericInternalFunction or GenericPromise objects that hold this closure, an integer label and a
 * state array. call is where those deferred objects come back in: it switches on the label and
 * unpacks the array, so creator and case must agree on slot order.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
    /// <summary>
    /// A closure atom whose rule is fixed by closureid. The environment passed to base(env) is the
    /// env field that apply and call extend with matched frames before building output, so the same
    /// closureid gives different results under different captured environments.
    /// </summary>
    [Serializable()]
    public class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule in apply: 3, 2, 1 and 0 are handled. Any other value leaves both r and
        /// result null there, so apply returns null without reaching the fallback or throwing.
        /// getcopy carries this value over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; it reaches the methods only through apply's own
        /// globals parameter or through the state arrays built for deferred steps.
        /// </summary>
        public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Re-entry point for every deferred step this class creates. The label picks the step.
        /// state is the array the creator filled. arg is either the element a flatmap is currently
        /// visiting or, for promises, unused. The comment on each case names its creator and slot
        /// order, and changing either side alone breaks the casts here.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Label 11 is the per-frame step of apply's closureid 3 in stream mode, with state
                // = [globals]. The adjoined environment goes through the static
                // InternalFunction.addjoinresult, which every instance and label shares, and is
                // read back at once on the next line. Nothing between the write and the read may
                // call another step that writes it.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ReturnMatchedResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Label 10 is the filter made in ExpandMatchResult, with state = [the match
                // frame]. Each value of the check stream that is not Globals.FALSE yields that
                // same frame. For example, a check stream of (x, FALSE, y) yields the frame twice
                // and drops the middle value.
                case 10:
                    if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else
                    {
                        // Returning here skips the shared return at the end, but the value is the
                        // same as assigning result and breaking.
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Label 9 is the per-frame step of apply's closureid 2 in stream mode, with state
                // = [globals]. It shares the static addjoinresult handoff described for label 11.
                case 9:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildLookupChainA(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Label 8 comes from ProcessBodyForms. arg is a frame that has passed the first
                // PercentCall argument check, and state = [remaining PercentCall arguments, env,
                // globals].
                case 8:
                    result = EvaluateSecondStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 7 is the promise from InterleaveWithPromise, with state = [element, frame,
                // env, globals]; arg is not read. When forced, it tests the same element against
                // FileSystemDirExpression as the second alternative to the DirFunction test
                // already run.
                case 7:
                    result = CheckSymbolOrFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Label 6 is the per-frame step of apply's closureid 1 in stream mode, with state
                // = [globals] and the same static handoff as label 11.
                case 6:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildLookupChainB(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Label 5 comes from FlatMapFirstExpr, with state = [apply's arguments after the
                // first, env, globals]. arg is a frame produced by matching the leading
                // PercentCall form.
                case 5:
                    result = ReturnFrameIfEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 4 comes from FlatMapRestArgs, with state = [PercentCall arguments after
                // the first, env, globals].
                case 4:
                    result = EvaluateCheckStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 3 is the promise from InterleaveNext, with state = [element, frame, env,
                // globals]. It is the deferred FileSystemDirExpression alternative for closureid
                // 1.
                case 3:
                    result = CheckSymbolOrFrameB((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Label 2 is the per-frame step of apply's closureid 0 in stream mode, with state
                // = [globals] and the same static handoff as label 11.
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildLookupChainC(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Label 1 comes from FlatMapBody, with state = [PercentCall arguments after the
                // first, env, globals].
                case 1:
                    result = EvaluateBodyStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 0 is the promise from InterleaveThird, with state = [element, frame, env,
                // globals]. It is the deferred FileSystemDirExpression alternative for closureid
                // 0.
                case 0:
                    result = CheckSymbolThird((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            // A label with no case here returns null, so every label a method passes to
            // GenericInternalFunction or GenericPromise needs a matching case above.
            return result;
        }
        /// <summary>
        /// args is the list to match. exp does two jobs: compared against
        /// ParserSymbols.CallXOperator it selects stream mode, and outside that mode it is the
        /// value returned when nothing matches. Each case runs its matcher from an empty frame. On
        /// success it either rewrites the first frame directly or flatmaps every frame through
        /// call, carrying globals in the state array.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            switch (closureid)
            {
                // Rule 3 accepts exactly one argument, binds it to ParserSymbols.N, and keeps it
                // only if the IsNumber check on it does not give Globals.FALSE. The output is the
                // Minus function applied to (N). For example, args (7) with a non-FALSE check
                // gives Minus applied to (7), and args (7 8) fails at once.
                case 3:

                    r = EvaluateFirstMatch(args, env, globals);
                    // The matchers return the shared KStream.theEmptyStream object for a failed
                    // test, so a reference comparison tells failure apart here. The same test
                    // after the switch picks the fallback.
                    if (r != KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.CallXOperator)
                        {
                            // Outside stream mode only the head frame is used, and any further
                            // matches in r are never examined.
                            result = ReturnMatchedResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
                        }
                        else
                        {
                            // Stream mode rewrites every frame lazily through label 11. globals
                            // has to travel in the state array because call receives none.
                            result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
                        }
                    }

                    break;
                // Rule 2 requires args shaped as (EmptyString (PercentCall (PercentId X)
                // (PercentParam F (PercentId DirectoryFileAttribute)))), where X equals
                // DirFunction or FileSystemDirExpression and F is any expression, which is bound
                // to Filename. Its output comes from BuildLookupChainA.
                case 2:

                    r = MatchSkipKeyword(args, env, globals);
                    if (r != KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.CallXOperator)
                        {
                            result = BuildLookupChainA(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
                        }
                        else
                        {
                            result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals }));
                        }
                    }

                    break;
                // Rule 1 requires the PercentCall form of rule 2 first and a trailing EmptyString:
                // ((PercentCall (PercentId X) (PercentParam F (PercentId DirectoryFileAttribute)))
                // EmptyString). Its output comes from BuildLookupChainB.
                case 1:

                    r = FlatMapFirstExpr(args, env, globals);
                    if (r != KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.CallXOperator)
                        {
                            result = BuildLookupChainB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
                        }
                        else
                        {
                            result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }

                    break;
                // Rule 0 matches the same argument shape as rule 2. The two differ only in output:
                // BuildLookupChainC wraps rule 2's expression in a further PercentNot application.
                case 0:

                    r = EvaluateFirstBinding(args, env, globals);
                    if (r != KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.CallXOperator)
                        {
                            result = BuildLookupChainC(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
                        }
                        else
                        {
                            result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }

                    break;
            }
            // This fallback runs for every handled closureid whose matcher failed. An unhandled
            // closureid leaves r null, which is not the empty stream, so this block is skipped.
            if (r == KStream.theEmptyStream)
            {
                // In stream mode a failed match is an empty stream of results rather than an
                // error.
                if (exp == ParserSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // A failed match on a symbol hands the symbol back unchanged. For example, if
                    // exp is a symbol and args do not fit the pattern, apply returns that symbol.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other exp that fits no pattern outside stream mode ends evaluation
                        // with OutOfTheLanguageException.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps the rule and takes the new environment; passing null for globals has no
        /// effect because the constructor does not use it.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure3(closureid, env, null);
        }
        /// <summary>
        /// Matcher for rule 3. It starts from the empty PairFrame.nil frame and requires a list of
        /// exactly one element. For example, (7) goes on to binding and checking, while () and (7
        /// 8) return the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Binding happens before the check, so the check can read ParserSymbols.N from the
                // frame.
                return ExpandMatchResult(BindMatchedItem(exp.car, dframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Validates a candidate frame by running the IsNumber check in env extended with it. There
        /// are three outcomes: an empty check stream rejects the frame; a single value rejects it
        /// only if that value is Globals.FALSE; and a longer stream is filtered lazily through
        /// label 10, giving the frame once per non-FALSE value.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty matchresult means the binding step failed, so there is no frame to check.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Adjoining the frame makes ParserSymbols.N resolve to the matched element while the
            // check runs.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = StartMatchStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Assigning the same object again leaves result unchanged; the branch only keeps
                // an empty check stream out of the tests below.
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                // A singleton stream is compared by reference with Globals.FALSE, so any other
                // single value, whatever it is, accepts the frame unchanged.
                if (result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    result = matchresult;
                }
            }
            else
            {
                // For a check stream with more than one value, each value is mapped through label
                // 10, which holds the frame in localctx[0].
                QueryClosure3 closure = this;
                int label = 10;
                object[] localctx = new object[1];
                localctx[0] = matchresult;
                result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure,
                                                                                                   label,
                                                                                                   localctx));
            }
            return result;
        }
        /// <summary>
        /// Looks up the functions bound to IsNumber and ParserSymbols.N in env. It calls the
        /// IsNumber function with a one-element argument list made by crossCons of N's value onto
        /// the empty compound. env must already contain the frame from BindMatchedItem, or N is not
        /// bound here.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartMatchStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.IsNumber).apply(
                env.lookupVariable(ParserSymbols.N).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                null,
                globals);
        }
        /// <summary>
        /// addBinding returns the extended frame, and that result is what the method returns. The
        /// returned frame also serves as the Flowable that ExpandMatchResult checks, so a
        /// successful bind is the frame itself.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.N, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Builds rule 3's output: the function bound to Minus, applied to a one-element list
        /// holding N's value from env. It is called with an environment adjoined with a match
        /// frame, either directly from apply or through label 11.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnMatchedResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.Minus).apply(
                env.lookupVariable(ParserSymbols.N).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                null,
                globals);
        }
        /// <summary>
        /// Matcher for rules 2's and 0's shared shape, written as a separate method. It consumes
        /// the leading EmptyString atom and then requires exactly one more element, which is passed
        /// to the PercentCall check with an empty frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSkipKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first element has to be equalp to the EmptyString keyword atom. An empty list or
            // any other first element fails before the rest is looked at.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.EmptyString))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the keyword is dropped, exactly one element must remain. For example,
            // (EmptyString A) continues with A, while (EmptyString) and (EmptyString A B) fail.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckFunctorBody(exp.car, dframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not an application of the PercentCall
        /// symbol. On a match its result is used as a compound whose cdr is the argument list, and
        /// that list moves on to ProcessBodyForms.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) !=
                null)
            {
                return ProcessBodyForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the argument list of the PercentCall form. The first argument goes through the
        /// PercentId check, which can produce several frames. Each of those frames is carried into
        /// label 8 together with the remaining arguments, env and globals, so the second argument
        /// is checked once per frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBodyForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A PercentCall with no arguments cannot match.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CheckFourthFunctor(exp.car, cframe, env, globals);
                QueryClosure3 closure = this;
                int label = 8;
                object[] localctx = new object[3];
                localctx[0] = exp.cdr;
                localctx[1] = env;
                localctx[2] = globals;
                return bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure,
                                                                                                   label,
                                                                                                   localctx));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The PercentCall form must have exactly one argument after the PercentId one. For
        /// example, with three arguments the rest list has two elements and every frame from the
        /// first check is dropped here.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckSecondFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second PercentCall argument has to be an application of PercentParam, and its own
        /// argument list goes on to BindSecondItem.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) !=
                null)
            {
                return BindSecondItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Filename to the first PercentParam argument, whatever its form, and then requires
        /// exactly one more argument. For example, (F (PercentId K)) binds F and checks (PercentId
        /// K), while (F) alone fails after binding.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Filename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckThirdFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The last PercentParam argument must be an application of PercentId, whose arguments go
        /// on to the end test.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) !=
                null)
            {
                return ReturnEndMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The negated condition accepts only a list that holds exactly the DirectoryFileAttribute
        /// atom. For example, (DirectoryFileAttribute) returns the frame with Filename already
        /// bound, while (), (DirectoryFileAttribute x) and any other single atom return the empty
        /// stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.DirectoryFileAttribute)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first PercentCall argument must be an application of PercentId; its argument list
        /// then goes on to EvaluateFourthStep.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) !=
                null)
            {
                return EvaluateFourthStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The PercentId form here must have exactly one argument, and that argument goes on to the
        /// two-way atom test.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return InterleaveWithPromise(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tests the single PercentId argument two ways. The DirFunction test runs now; the
        /// FileSystemDirExpression test is wrapped in a GenericPromise with label 7 and runs only
        /// when the interleaved stream forces it. Both use the same incoming frame, and interleave
        /// merges the frames they accept.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CheckOtherSymbol(exp, cframe, env, globals);
            QueryClosure3 closure = this;
            int label = 7;
            object[] localctx = new object[4];
            localctx[0] = exp;
            localctx[1] = cframe;
            localctx[2] = env;
            localctx[3] = globals;
            return bindings.interleave(
                (Zenletia.Kablok.Runtime.evaluator.streams.Forzable)
                new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, label, localctx));
        }
        /// <summary>
        /// Deferred alternative reached through label 7. On an equalp match it returns the frame
        /// unchanged; otherwise it returns the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSymbolOrFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.FileSystemDirExpression))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Immediate alternative. It returns the frame unchanged when the element equals
        /// DirFunction; no binding is added.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOtherSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.DirFunction))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Builds rule 2's output: PercentCall applied to two arguments. The first is PercentId
        /// applied to the result of CutUnsecureNamespace on the list (FALSE DirectoryExistsMethod).
        /// The second is PercentParam applied to the value Filename has in env. env must hold the
        /// match frame, or Filename is unbound.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLookupChainA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentCall = env.lookupVariable(ParserSymbols.PercentCall);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentId = env.lookupVariable(ParserSymbols.PercentId);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cutNamespace = env.lookupVariable(ParserSymbols.CutUnsecureNamespace);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound defaults;
            // KeywordAtomTable.CachedCompound16 is a static slot shared with BuildLookupChainB and
            // BuildLookupChainC. Each of them builds the same two-element list, so whichever runs
            // first fills the cache and the others reuse that object.
            if (KeywordAtomTable.CachedCompound16 != null)
                defaults = KeywordAtomTable.CachedCompound16;
            else
            {
                defaults =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,
                        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.DirectoryExistsMethod,
                            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                KeywordAtomTable.CachedCompound16 = defaults;
            }
            // Each crossCons onto the empty compound makes a one-element argument list, and the
            // middle crossCons joins the PercentId result onto the PercentParam list. This is how
            // PercentCall receives exactly two arguments.
            return percentCall.apply(
                percentId.apply(
                    cutNamespace.apply(
                        defaults,
                        null,
                        globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals).crossCons(
                        env.lookupVariable(ParserSymbols.PercentParam).apply(
                            env.lookupVariable(ParserSymbols.Filename).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null,
                            globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                null,
                globals);
        }
        /// <summary>
        /// Matcher for rule 1. The first argument must be the PercentCall form, and every frame it
        /// yields is continued through label 5, which requires the rest of the arguments to be
        /// exactly (EmptyString). An empty argument list fails at once.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFirstExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CheckFunctorFirst(exp.car, dframe, env, globals);
                QueryClosure3 closure = this;
                int label = 5;
                object[] localctx = new object[3];
                localctx[0] = exp.cdr;
                localctx[1] = env;
                localctx[2] = globals;
                return bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure,
                                                                                                   label,
                                                                                                   localctx));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only when what is left after the PercentCall form is exactly the EmptyString
        /// atom. For example, ((PercentCall ...) EmptyString) returns the frame, while
        /// ((PercentCall ...)) or a trailing list of two elements gives the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.EmptyString)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For rule 1, the leading argument must be an application of PercentCall, and its argument
        /// list goes to FlatMapRestArgs.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) !=
                null)
            {
                return FlatMapRestArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The same decomposition as ProcessBodyForms, but for rule 1. The first PercentCall
        /// argument passes the PercentId check, and each resulting frame continues through label 4
        /// with the remaining arguments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CheckFunctorNextB(exp.car, cframe, env, globals);
                QueryClosure3 closure = this;
                int label = 4;
                object[] localctx = new object[3];
                localctx[0] = exp.cdr;
                localctx[1] = env;
                localctx[2] = globals;
                return bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure,
                                                                                                   label,
                                                                                                   localctx));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one PercentCall argument after the PercentId one, in the same way
        /// EvaluateSecondStep does for rule 2.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckThirdFunctorB(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second PercentCall argument must be an application of PercentParam, and its
        /// arguments go on to BindNextItem.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdFunctorB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) !=
                null)
            {
                return BindNextItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Filename to the first PercentParam argument and requires exactly one further
        /// argument, which is passed to the closing PercentId check.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNextItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Filename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckFunctorNext(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The final PercentParam argument must be an application of PercentId; its argument list
        /// goes on to the DirectoryFileAttribute end test.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) !=
                null)
            {
                return ReturnFrameIfEndB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only an argument list consisting of the DirectoryFileAttribute atom alone, and
        /// returns the frame that now holds Filename.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEndB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.DirectoryFileAttribute)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For rule 1, the first PercentCall argument must be an application of PercentId; its
        /// argument list goes to EvaluateNextStep.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorNextB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) !=
                null)
            {
                return EvaluateNextStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The PercentId form must have exactly one argument, which then goes through the two-way
        /// atom test.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNextStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return InterleaveNext(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1's two-way test. DirFunction is tested at once, and FileSystemDirExpression is
        /// deferred as a label 3 promise that carries the element, the frame, env and globals.
        /// interleave merges the frames both tests accept.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CheckOtherSymbolB(exp, cframe, env, globals);
            QueryClosure3 closure = this;
            int label = 3;
            object[] localctx = new object[4];
            localctx[0] = exp;
            localctx[1] = cframe;
            localctx[2] = env;
            localctx[3] = globals;
            return bindings.interleave(
                (Zenletia.Kablok.Runtime.evaluator.streams.Forzable)
                new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, label, localctx));
        }
        /// <summary>
        /// Deferred alternative reached through label 3. It returns the frame unchanged on an
        /// equalp match with FileSystemDirExpression.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSymbolOrFrameB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.FileSystemDirExpression))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Immediate alternative for rule 1. It returns the frame unchanged when the element equals
        /// DirFunction and the empty stream otherwise.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOtherSymbolB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.DirFunction))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Builds rule 1's output, which is the same expression BuildLookupChainA builds:
        /// PercentCall over the PercentId and CutUnsecureNamespace result and over PercentParam
        /// applied to Filename. It shares the cached list in KeywordAtomTable.CachedCompound16.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLookupChainB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentCall = env.lookupVariable(ParserSymbols.PercentCall);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentId = env.lookupVariable(ParserSymbols.PercentId);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cutNamespace = env.lookupVariable(ParserSymbols.CutUnsecureNamespace);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound defaults;
            if (KeywordAtomTable.CachedCompound16 != null)
                defaults = KeywordAtomTable.CachedCompound16;
            else
            {
                defaults =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,
                        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.DirectoryExistsMethod,
                            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                KeywordAtomTable.CachedCompound16 = defaults;
            }
            return percentCall.apply(
                percentId.apply(
                    cutNamespace.apply(
                        defaults,
                        null,
                        globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals).crossCons(
                        env.lookupVariable(ParserSymbols.PercentParam).apply(
                            env.lookupVariable(ParserSymbols.Filename).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null,
                            globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                null,
                globals);
        }
        /// <summary>
        /// Matcher for rule 0. It tests the same leading EmptyString and single remaining element
        /// as MatchSkipKeyword, written with nomatch flags instead of nested branches.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // nomatch is true for an empty list or a first element that is not equalp to
            // EmptyString. Short-circuit evaluation keeps exp.car from being read on the empty
            // list.
            bool nomatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.EmptyString);
            if (nomatch)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
            }
            // After the keyword is dropped, nomatch is true unless exactly one element remains.
            // For example, (EmptyString A) continues with A, and (EmptyString A B) stops here.
            nomatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (nomatch)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return CheckFunctorStep(exp.car, dframe, env, globals);
        }
        /// <summary>
        /// For rule 0, the remaining element must be an application of PercentCall, and its
        /// argument list goes to FlatMapBody.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) !=
                null)
            {
                return FlatMapBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Splits the PercentCall arguments for rule 0. The first goes through the PercentId check,
        /// and each frame it yields continues through label 1 with the remaining arguments, env and
        /// globals.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CheckFunctorThird(exp.car, cframe, env, globals);
                QueryClosure3 closure = this;
                int label = 1;
                object[] localctx = new object[3];
                localctx[0] = exp.cdr;
                localctx[1] = env;
                localctx[2] = globals;
                return bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure,
                                                                                                   label,
                                                                                                   localctx));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one PercentCall argument after the PercentId one; any other count drops
        /// the frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckBodyFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second PercentCall argument must be an application of PercentParam, and its
        /// arguments go on to BindRestItems.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) !=
                null)
            {
                return BindRestItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Filename to the first PercentParam argument, then requires exactly one more
        /// argument, which goes to CheckBodyFunctorB.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Filename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckBodyFunctorB(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The last PercentParam argument must be an application of PercentId, whose arguments go
        /// on to the end test.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyFunctorB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) !=
                null)
            {
                return ReturnFrameIfEndC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns the frame only when the PercentId arguments are exactly
        /// (DirectoryFileAttribute); this is where a rule 0 match with Filename bound is completed.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEndC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.DirectoryFileAttribute)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For rule 0, the first PercentCall argument must be an application of PercentId; its
        /// argument list goes to EvaluateThirdStep.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp =
                Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) !=
                null)
            {
                return EvaluateThirdStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
                    .cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The PercentId form must have exactly one argument, which then goes through the two-way
        /// atom test.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return InterleaveThird(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0's two-way test. DirFunction is tested at once, and FileSystemDirExpression is
        /// deferred as a label 0 promise. interleave merges whichever frames the two tests produce.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CheckOtherThird(exp, cframe, env, globals);
            QueryClosure3 closure = this;
            int label = 0;
            object[] localctx = new object[4];
            localctx[0] = exp;
            localctx[1] = cframe;
            localctx[2] = env;
            localctx[3] = globals;
            return bindings.interleave(
                (Zenletia.Kablok.Runtime.evaluator.streams.Forzable)
                new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, label, localctx));
        }
        /// <summary>
        /// Deferred alternative reached through label 0. It returns the frame unchanged when the
        /// element equals FileSystemDirExpression.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSymbolThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.FileSystemDirExpression))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Immediate alternative for rule 0. It returns the frame unchanged when the element equals
        /// DirFunction and the empty stream otherwise.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOtherThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.DirFunction))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Builds rule 0's output: the expression from BuildLookupChainA, passed as the single
        /// argument of the function bound to PercentNot. All five functions and Filename are looked
        /// up in env, which must include the match frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLookupChainC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentNot = env.lookupVariable(ParserSymbols.PercentNot);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentCall = env.lookupVariable(ParserSymbols.PercentCall);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable percentId = env.lookupVariable(ParserSymbols.PercentId);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cutNamespace = env.lookupVariable(ParserSymbols.CutUnsecureNamespace);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound defaults;
            if (KeywordAtomTable.CachedCompound16 != null)
                defaults = KeywordAtomTable.CachedCompound16;
            else
            {
                defaults =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,
                        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordAtomTable.DirectoryExistsMethod,
                            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                KeywordAtomTable.CachedCompound16 = defaults;
            }
            // The outer crossCons onto the empty compound makes the PercentCall result a
            // one-element argument list for PercentNot. Inside it, the arguments are nested
            // exactly as in BuildLookupChainA.
            return percentNot.apply(
                percentCall.apply(
                    percentId.apply(
                        cutNamespace.apply(
                            defaults,
                            null,
                            globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                        null,
                        globals).crossCons(
                            env.lookupVariable(ParserSymbols.PercentParam).apply(
                                env.lookupVariable(ParserSymbols.Filename).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                null,
                                globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    null,
                    globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                null,
                globals);
        }
    }
}
