/*
 * Implements four rewrite rules in one closure, and closureid picks the rule. apply matches the
 * argument list against that rule's pattern and binds pattern variables such as CodeSymbol,
 * AttributeSymbol, FunctorSymbol and the Step segments into a frame. It then builds a result
 * expression from those bindings in the closure's environment. Patterns with a segment search
 * return a lazy stream of frames, and apply either takes the first frame or, when exp is
 * CallXOperatorSymbol, flat-maps over every frame. Stream continuations re-enter the object
 * through call, whose labels choose which helper resumes and how its state array is unpacked. When
 * no frame matches, exp decides the fallback: the empty stream, exp itself, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_EfgbvmuQspqfsuzSvmft_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    
    
    /// <summary>
    /// A ClosureAtom that serves as a rule function; getcopy rebinds it to another environment and
    /// keeps closureid.
    /// </summary>
    [System.Serializable()]
    public class StreamJoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Rule selector read by apply: 0 rewrites a (code upgraded) pair, 1 and 2 rewrite an
        /// (attribute expression) pair, and 3 returns the code of a (code propname) pair.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals parameter is not stored; only the id and the environment passed to the base
        /// constructor are kept, which is why getcopy can pass null for it.
        /// </summary>
        public StreamJoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Returns a stream of rewritten expressions for args, or falls back as below when the
        /// pattern fails. The exp parameter is never matched; it is only compared with
        /// CallXOperatorSymbol to choose all frames or the first, and it serves as the fallback
        /// value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpValue = null;
            bool tmpResult;
            object[] parms;
            // Each branch calls a Bind helper with the closure's own env field, since apply has no
            // env parameter. A non-empty result is a frame or stream of frames whose head is
            // adjoined to env, so the builders can look the bound symbols up.
            switch (this.closureid) {
                case 3:
                    // Rule 3 accepts exactly two arguments; e.g. (c p) binds CodeSymbol to c, and
                    // the result is just c from LookupFirstArgument.
                    tmpValue = this.BindTwoArguments(args, env, globals);
                    tmpResult = tmpValue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!tmpResult) {
                        retValue = this.LookupFirstArgument(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpValue.getHead()))), globals);
                    }
                    break;
                case 2:
                    // Rule 2 needs exactly two arguments, and the second must be a list containing
                    // some element accepted as an attribute-list form; the segment search can
                    // yield several frames, one per such element.
                    tmpValue = this.BindSequenceHead(args, env, globals);
                    tmpResult = tmpValue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!tmpResult) {
                        // With CallXOperatorSymbol every match is rewritten and the results are
                        // joined by flatmap; otherwise only the first frame is used, so later
                        // split points are never evaluated.
                        tmpResult = exp == RuleSymbols.CallXOperatorSymbol;
                        if (!tmpResult) {
                            retValue = this.BuildApplyExpression(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpValue.getHead()))), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpInnerResult = tmpValue;
                            StreamJoinClosure tmpInnerObj = this;
                            int tmpInnerId = 3;
                            parms = new object[1];
                            parms[0] = globals;
                            // Continuation label 3 in call adjoins each frame and runs
                            // BuildApplyExpression with the globals kept in parms[0].
                            retValue = tmpInnerResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpInnerObj, tmpInnerId, parms));
                        }
                    }
                    break;
                case 1:
                    // Rule 1 has the same two-element shape as rule 2 but binds all operands after
                    // the functor as one segment, so it yields a single frame.
                    tmpValue = this.BindOperatorArguments(args, env, globals);
                    tmpResult = tmpValue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!tmpResult) {
                        tmpResult = exp == RuleSymbols.CallXOperatorSymbol;
                        if (!tmpResult) {
                            retValue = this.BuildOperatorExpression(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpValue.getHead()))), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpInnerResult = tmpValue;
                            StreamJoinClosure tmpInnerObj = this;
                            int tmpInnerId = 0;
                            parms = new object[1];
                            parms[0] = globals;
                            // Label 0 in call does the same adjoin-and-build step, but with
                            // BuildOperatorExpression.
                            retValue = tmpInnerResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpInnerObj, tmpInnerId, parms));
                        }
                    }
                    break;
                case 0:
                    // Rule 0 accepts exactly two arguments, binds CodeSymbol to the first and
                    // UpgradedExprSymbol to the second, and hands both to the helper bound to
                    // DefaultPropertyRuleHelperSymbol.
                    tmpValue = this.BindLetArguments(args, env, globals);
                    tmpResult = tmpValue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!tmpResult) {
                        retValue = this.BuildLetExpression(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpValue.getHead()))), globals);
                    }
                    break;
            }
            // The fallback runs only when the chosen pattern produced the empty stream. An id
            // outside 0 to 3 leaves tmpValue null, which is not the empty stream, so the fallback
            // is skipped and null is returned.
            tmpResult = tmpValue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!tmpResult) {
                // In all-matches mode a failed match contributes no results; otherwise a bare
                // symbol is returned unchanged and any other exp is rejected with
                // OutOfTheLanguageException.
                tmpResult = exp != RuleSymbols.CallXOperatorSymbol;
                if (!tmpResult) {
                    retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    tmpResult = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!tmpResult) {
                        retValue = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retValue;
        }
        
        /// <summary>
        /// Creates a fresh closure with the same rule id bound to env; globals is null because the
        /// constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new StreamJoinClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Resumes work scheduled by flatmap or interleave. label is the tmpInnerId given when the
        /// continuation was made, state is the object array stored with it, and arg is the stream
        /// element being processed. Labels 0 and 3 get frames from apply, label 1 gets a frame from
        /// EvaluateBody, and label 2 ignores arg because it is a promise for the remaining split
        /// points.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
            switch (label) {
                case 3:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult, so each label 0 or 3 call overwrites it just
                    // before reading it on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retValue = this.BuildApplyExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    // state holds the search position, the list start, the frame without Step1,
                    // env and globals saved by EvaluateSegments; resuming from state[0].cdr
                    // extends the Step1 prefix by one element.
                    retValue = this.EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 1:
                    // Here arg itself is the frame produced by BindOperandSegment, and state[0] is
                    // the list after the matched element, which becomes Step3.
                    retValue = this.CollectSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retValue = this.BuildOperatorExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return retValue;
        }
        
        /// <summary>
        /// Matches a list of exactly two elements and binds CodeSymbol and PropNameSymbol; any
        /// other length returns the empty stream. The frame itself is returned as the Flowable
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeSymbol, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PropNameSymbol, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns the value bound to CodeSymbol, so rule 3 maps (c p) to c and ignores the
        /// PropNameSymbol binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.CodeSymbol);
        }
        
        /// <summary>
        /// Matches (attribute expr) with exactly two elements: the first is bound to
        /// AttributeSymbol and the second goes to EvaluateHead. Empty args, one element, or three
        /// or more elements give the empty stream; e.g. (a) fails at the second check because exp
        /// is then nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool tmpLet15;
            tmpLet15 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmpLet15) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.AttributeSymbol, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // tmpLet15 ends false only when exactly one element remains.
            tmpLet15 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmpLet15) {
                tmpLet15 = exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            if (!tmpLet15) {
                return EvaluateHead(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continues only when WfeHelper.wfeCheckExpression returns non-null, and then treats that
        /// result as a compound list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return BindCarAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the list's first element to FunctorSymbol and searches the remaining elements; an
        /// empty list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCarAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool tmpLet15;
            tmpLet15 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (tmpLet15) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FunctorSymbol, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice because the search starts with an empty Step1 prefix, the
            // segment from iseg to exp.
            return EvaluateSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each position of exp, starting at the given one, as the place of the
        /// attribute-list element, with Step1 as the prefix from iseg up to that position. At the
        /// first position where EvaluateBody matches, its frames are interleaved with a promise
        /// that resumes the search one position later, so further matches are found lazily.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept without the Step1 binding so the resumed search can add its own fresh Step1
            // instead of stacking a second one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The Step1 segment is shared by the frame and advanced in place by setEnd while no
            // match is found; a returned match leaves the loop, so its segment end is not moved
            // afterward.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ctnGV34 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Step1Symbol, ctnGV34));
            bool boolDoWhileResult35 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            while (boolDoWhileResult35) {
                // Example: for remaining operands (x L y) where only L passes EvaluateFunctor,
                // position x fails, setEnd moves Step1 to (x), position L matches with Step1 =
                // (x), and the promise later retries from y.
                bool tmpIfTest74 = (res = EvaluateBody(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (tmpIfTest74) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpInnerResult = res;
                    StreamJoinClosure tmpInnerObj = this;
                    int tmpInnerId = 2;
                    var tmpInnerArgs = new object[5];
                    tmpInnerArgs[0] = exp;
                    tmpInnerArgs[1] = iseg;
                    tmpInnerArgs[2] = initialframe;
                    tmpInnerArgs[3] = env;
                    tmpInnerArgs[4] = globals;
                    return tmpInnerResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmpInnerObj, tmpInnerId, tmpInnerArgs));
                }
                exp = exp.cdr;
                ctnGV34.setEnd(exp);
                boolDoWhileResult35 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            // Reached once exp is nil, where EvaluateBody returns the empty stream, so a list with
            // no matching element yields no frames.
            return EvaluateBody(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries the element at exp.car; its frames are flat-mapped through label 1, which binds
        /// the elements after it to Step3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpInnerResult = EvaluateFunctor(exp.car, cframe, env, globals);
                StreamJoinClosure tmpInnerObj = this;
                int tmpInnerId = 1;
                var tmpInnerArgs = new object[3];
                tmpInnerArgs[0] = exp.cdr;
                tmpInnerArgs[1] = env;
                tmpInnerArgs[2] = globals;
                return tmpInnerResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpInnerObj, tmpInnerId, tmpInnerArgs));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Entry used by call label 1; the frame it receives already holds Step1 and Step2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Step3 to the whole list from exp to the end and returns the frame; iseg is not
        /// read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Step3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts exp only when wfeFunctorCheckExpression returns non-null for it with
        /// AttributeListKeySymbol, then passes its cdr, the elements after its head, on as
        /// operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AttributeListKeySymbol)) != null) {
                return EvaluateOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindOperandSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Step2 to all operands of the accepted element, from exp to the end, and returns
        /// the single frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Step2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Evaluates FunctorSymbol by applying the EvalSymbol value to (functor env), then applies
        /// the result to the rebuilt list Step1 ++ [K(Step2 ++ [attribute])] ++ Step3, where K is
        /// the value of AttributeListKeySymbol. Example: args (a (f x L y)) with L = (h p q)
        /// accepted give Step1 (x), Step2 (p q) and Step3 (y), so f receives (x K(p q a) y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildApplyExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).apply(env.lookupVariable(RuleSymbols.Step1Symbol).crossAppend(env.lookupVariable(RuleSymbols.AttributeListKeySymbol).apply(env.lookupVariable(RuleSymbols.Step2Symbol).crossAppend(env.lookupVariable(RuleSymbols.AttributeSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(RuleSymbols.Step3Symbol).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Same two-element shape check as BindSequenceHead: binds AttributeSymbol to the first
        /// element and sends the second, which must be the last, to EvaluateOperatorHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool tmpLet23;
            tmpLet23 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmpLet23) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.AttributeSymbol, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            tmpLet23 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmpLet23) {
                tmpLet23 = exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            if (!tmpLet23) {
                return EvaluateOperatorHead(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Proceeds only when wfeCheckExpression returns non-null, and treats the result as a
        /// compound list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return BindOperatorFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the list head to FunctorSymbol; an empty list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool tmpLet23;
            tmpLet23 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (tmpLet23) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FunctorSymbol, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindOperatorSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds every element after the functor to Step1 as one segment, with no split search, so
        /// this rule produces exactly one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Step1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Evaluates the functor as BuildApplyExpression does, then applies it to K applied to
        /// (attribute), followed by the Step1 elements, where K is the value of
        /// AttributeListKeySymbol. Example: (a (f x y)) gives f applied to (K(a) x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOperatorExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).apply(env.lookupVariable(RuleSymbols.AttributeListKeySymbol).apply(env.lookupVariable(RuleSymbols.AttributeSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.Step1Symbol).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Matches exactly two elements and binds CodeSymbol, then UpgradedExprSymbol; other
        /// lengths give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeSymbol, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.UpgradedExprSymbol, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Calls the value bound to DefaultPropertyRuleHelperSymbol with the two arguments in
        /// reverse order, the upgraded expression first and the code second; e.g. args (c u) become
        /// a call with (u c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLetExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.DefaultPropertyRuleHelperSymbol).apply(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons(env.lookupVariable(RuleSymbols.CodeSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
    }
}
