/*
 * Implements five pattern-rewrite rules over s-expression argument lists, with closureid choosing
 * the rule. Each rule matches the arguments through a chain of small matcher methods. These pass a
 * Frame along, add a Binding for each captured piece, and return either the extended Frame or
 * KStream.theEmptyStream. Segment variables are matched by loops that try each split point. The
 * first success is interleaved with a GenericPromise that resumes at the next split, and nested
 * element matches are chained with flatmap over GenericInternalFunction continuations. Both kinds
 * of continuation re-enter through call, whose numeric labels pick the method to resume. apply
 * runs the chosen rule's matcher, adjoins the matching frame to the closure's environment and
 * calls a Build method that assembles the rewritten expression from the bound symbols.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq {
    /// <summary>
    /// A closure whose behaviour is fixed by closureid: 0 is the lambda rule, 1 the begin rule, 2
    /// the query rule, 3 the single-argument lookup rule and 4 the duplicate-removal rule. One
    /// instance also serves as the target of every continuation it creates, because the
    /// GenericPromise and GenericInternalFunction objects built here pass `this` and come back
    /// through call.
    /// </summary>
    [System.Serializable()]
    public class StreamClosure2 : ClosureAtom {
        
        /// <summary>
        /// Selects the rule run by apply and is carried over by getcopy. The switch in apply
        /// handles only the values 0 to 4.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; only the environment is kept, by the base class, and
        /// later reached through this.env.
        /// </summary>
        public StreamClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the rule's pattern. If exp is not
        /// TransformationSymbols.CallXOperator, only the first match (res.getHead()) is used to
        /// build a single result. If exp is that operator, every match is flatmapped through a
        /// build continuation, so all rewrites are returned as a stream. With no match, the
        /// operator yields the empty stream, a SymbolAtom exp is returned unchanged, and any other
        /// exp raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable answer = null;
            Flowable res = null;
            bool check;
            // Every case compares the matcher result by reference with the shared empty-stream
            // instance. A failed match must therefore return exactly KStream.theEmptyStream, not
            // some other empty stream.
            switch (closureid) {
                // Rule 3 has no CallXOperator branch: even under that operator only the first
                // frame is used, and its result comes from ApplyLookup.
                case 3:
                    res = SingleBinding(args, this.env, globals);
                    check = (object)(res) != (object)KStream.theEmptyStream;
                    if (check) {
                        // adjoin puts the frame's bindings in front of the closure's environment,
                        // so the lookups in ApplyLookup and the Build methods resolve against the
                        // matched values.
                        answer = ApplyLookup(this.env.adjoin(((Frame)(res.getHead()))), globals);
                    }
                    break;
                // Rule 4 removes a repeated element. For args (a x b x c V(p q)), where V passes
                // the Variable functor check, the first frame binds FirstMarker=(a), XSymbol=x,
                // SecondMarker=(b), ThirdMarker=(c) and SOne=(p q). The result is VariableList(a x
                // b c V(p q)).
                case 4:
                    res = EvaluateAll(args, this.env, globals);
                    check = (object)(res) != (object)KStream.theEmptyStream;
                    if (check) {
                        check = (object)(exp) != (object)TransformationSymbols.CallXOperator;
                        if (check) {
                            answer = BuildMainFlow(this.env.adjoin(((Frame)(res.getHead()))), globals);
                        }
                        else {
                            // Label 18 in call rebuilds BuildMainFlow once per frame, so each
                            // possible split of the arguments yields its own rewritten expression
                            // in the output stream.
                            answer = res.flatmap(((InternalFunction)(new GenericInternalFunction(this, 18, new object[] {
                                            globals
                                        }))));
                        }
                    }
                    break;
                // Rule 2 rewrites the first VariableList element that holds a Variable(Var(name,
                // InitValue(New(Array(...)))), Array(DimensionValue(...), IntType())) declaration.
                // The result is built by BuildChainBody, or per frame through label 14 under
                // CallXOperator.
                case 2:
                    res = StartQuery(args, this.env, globals);
                    check = (object)(res) != (object)KStream.theEmptyStream;
                    if (check) {
                        check = (object)(exp) != (object)TransformationSymbols.CallXOperator;
                        if (check) {
                            answer = BuildChainBody(this.env.adjoin(((Frame)(res.getHead()))), globals);
                        }
                        else {
                            answer = res.flatmap(((InternalFunction)(new GenericInternalFunction(this, 14, new object[] {
                                            globals
                                        }))));
                        }
                    }
                    break;
                // Rule 1 rewrites a VariableList element whose Variable holds Var(node,
                // InitValue(index)) followed by a non-excluded type. The result is built by
                // BuildBeginBody, or per frame through label 9 under CallXOperator.
                case 1:
                    res = BeginSequenceStart(args, this.env, globals);
                    check = (object)(res) != (object)KStream.theEmptyStream;
                    if (check) {
                        check = (object)(exp) != (object)TransformationSymbols.CallXOperator;
                        if (check) {
                            answer = BuildBeginBody(this.env.adjoin(((Frame)(res.getHead()))), globals);
                        }
                        else {
                            answer = res.flatmap(((InternalFunction)(new GenericInternalFunction(this, 9, new object[] {
                                            globals
                                        }))));
                        }
                    }
                    break;
                // Rule 0 keeps the first argument as NameValue and rewrites a following
                // VariableList(Variable(...)) element with BuildLambdaBody, or per frame through
                // label 2 under CallXOperator.
                case 0:
                    res = LambdaStart(args, this.env, globals);
                    check = (object)(res) != (object)KStream.theEmptyStream;
                    if (check) {
                        check = (object)(exp) != (object)TransformationSymbols.CallXOperator;
                        if (check) {
                            answer = BuildLambdaBody(this.env.adjoin(((Frame)(res.getHead()))), globals);
                        }
                        else {
                            answer = res.flatmap(((InternalFunction)(new GenericInternalFunction(this, 2, new object[] {
                                            globals
                                        }))));
                        }
                    }
                    break;
            }
            // This check runs for all five rules after the switch, so the no-match handling is the
            // same for each. When a match was found, answer already holds the built result and is
            // returned untouched.
            check = (object)(res) != (object)KStream.theEmptyStream;
            if (!check) {
                // Under CallXOperator a failed match is not an error; it simply contributes no
                // results.
                check = (object)(exp) != (object)TransformationSymbols.CallXOperator;
                if (!check) {
                    answer = KStream.theEmptyStream;
                }
                else {
                    // A bare symbol that matched no rule is passed through as its own rewrite.
                    check = exp is SymbolAtom;
                    if (check) {
                        answer = exp;
                    }
                    else {
                        // Anything else that is neither the operator nor a symbol and did not
                        // match is rejected.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return answer;
        }
        
        /// <summary>
        /// Produces the same rule bound to a different environment. Passing null for globals is
        /// harmless because the constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new StreamClosure2(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation dispatcher for the promises and internal functions created in this class.
        /// Each label matches the number given when the continuation was built, and state holds the
        /// values captured then. Labels with five-element state resume a segment loop one element
        /// further on. Labels with three-element state match the remaining list against the frame
        /// produced by the previous step. Labels 18, 14, 9 and 2 build output from a matched frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable answer = null;
            switch (label) {
                // Labels 18, 14, 9 and 2 each store the adjoined environment in the static
                // InternalFunction.addjoinresult before building from it. That field is shared by
                // every instance.
                case 18:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    answer = BuildMainFlow(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                // Resumes ProcessSequence at state[0].cdr, with the original segment start and the
                // frame saved before the segment binding. The loop therefore continues from the
                // next split point with a fresh SegmentAtom.
                case 17:
                    answer = ProcessSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 16:
                    answer = ProcessSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 15:
                    answer = ProcessPairs(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 14:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    answer = BuildChainBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 13:
                    answer = QuerySequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 12:
                    // arg is the frame produced by the preceding flatmap source, and state[0] is
                    // the list still to be matched after the element that source consumed.
                    answer = QueryBind(((Compound)(state[0])), (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 11:
                    answer = ChainTail(((Compound)(state[0])), (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 10:
                    answer = ChainFinal(((Compound)(state[0])), (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 9:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    answer = BuildBeginBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 8:
                    answer = BeginSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 7:
                    answer = BeginEnd(((Compound)(state[0])), (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 6:
                    answer = BeginArgumentsSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 5:
                    answer = BeginArgumentEnd(((Compound)(state[0])), (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    answer = BeginArgumentCheck(((Compound)(state[0])), (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    answer = BeginArgumentItem(((Compound)(state[0])), (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    answer = BuildLambdaBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 1:
                    answer = LambdaSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 0:
                    answer = LambdaBegin(((Compound)(state[0])), (Frame)arg, ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return answer;
        }
        
        /// <summary>
        /// Entry matcher for rule 4. It starts with an empty PairFrame and lets the FirstMarker
        /// segment begin at the head of the argument list.
        /// </summary>
        public Flowable EvaluateAll(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            return ProcessSequence(exp, exp, initialframe, env, globals);
        }
        
        /// <summary>
        /// Segment loop for FirstMarker. For (a b c) it tries FirstMarker=() with X=a, then (a)
        /// with X=b, then (a b) with X=c. Only the first success is computed eagerly; later splits
        /// come from the interleaved promise.
        /// </summary>
        public Flowable ProcessSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tmpcframe = cframe;
            Flowable retval = null;
            // The SegmentAtom spans iseg up to exp. Its end is moved in place with setEnd as the
            // loop advances, so the atom already bound in cframe always reflects the current
            // split.
            SegmentAtom frsexpr = new SegmentAtom(iseg, exp);
            // tmpcframe keeps the frame without this binding. The resuming promise uses it to bind
            // a new SegmentAtom, which leaves the atom inside a frame already returned unchanged.
            cframe = cframe.addBinding(new Binding(TransformationSymbols.FirstMarker, frsexpr));
            while ((object)(exp) != (object)Compound.nil) {
                if ((object)((retval = ProcessRest(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                    // $MPG INTERLEAVE
                    return retval.interleave(new GenericPromise(this, 17, new object[] {
                                    exp,
                                    iseg,
                                    tmpcframe,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                frsexpr.setEnd(exp);
            }
            // Reached only once exp is nil. ProcessRest returns the empty stream on nil, so this
            // call always fails here.
            return ProcessRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds XSymbol to the element right after the FirstMarker segment and starts the
        /// SecondMarker segment at the element after it.
        /// </summary>
        public Flowable ProcessRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.XSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return ProcessSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Segment loop for SecondMarker. It works the same way as ProcessSequence, with label 16
        /// resuming one element further on.
        /// </summary>
        public Flowable ProcessSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tmpcframe = cframe;
            Flowable retval = null;
            SegmentAtom frsexpr = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.SecondMarker, frsexpr));
            while ((object)(exp) != (object)Compound.nil) {
                if ((object)((retval = ProcessGuarded(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                    // $MPG INTERLEAVE
                    return retval.interleave(new GenericPromise(this, 16, new object[] {
                                    exp,
                                    iseg,
                                    tmpcframe,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                frsexpr.setEnd(exp);
            }
            // Only reached with exp nil, where ProcessGuarded returns the empty stream.
            return ProcessGuarded(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the element after the SecondMarker segment to be equalp to the XSymbol value
        /// bound earlier. This is the second occurrence that BuildMainFlow leaves out.
        /// </summary>
        public Flowable ProcessGuarded(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) != (object)Compound.nil) 
                        && cframe.getBinding(TransformationSymbols.XSymbol).firstValue().equalp(exp.car)) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return ProcessPairs(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Segment loop for ThirdMarker, resumed by label 15. For example, with (c V(p q)) left,
        /// ThirdMarker=() fails because two elements remain, and ThirdMarker=(c) succeeds.
        /// </summary>
        public Flowable ProcessPairs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tmpcframe = cframe;
            Flowable retval = null;
            SegmentAtom frsexpr = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.ThirdMarker, frsexpr));
            while ((object)(exp) != (object)Compound.nil) {
                if ((object)((retval = ProcessSingle(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                    // $MPG INTERLEAVE
                    return retval.interleave(new GenericPromise(this, 15, new object[] {
                                    exp,
                                    iseg,
                                    tmpcframe,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                frsexpr.setEnd(exp);
            }
            return ProcessSingle(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when exactly one element remains, so the Variable functor must be the last
        /// argument.
        /// </summary>
        public Flowable ProcessSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) != (object)Compound.nil) 
                        && ((object)(exp.cdr) == (object)Compound.nil)) {
                return ProcessFunctor(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null when the element fails the check for
        /// TransformationSymbols.Variable. Otherwise its cdr is treated as the functor's arguments.
        /// </summary>
        public Flowable ProcessFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Variable)) != null) {
                return ProcessArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ProcessArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindArguments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds SOne to a segment covering every argument of the Variable functor. The segment
        /// ends at Compound.nil, so no further matching is needed.
        /// </summary>
        public Flowable BindArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Builds VariableList applied to FirstMarker, then XSymbol, then SecondMarker, then
        /// ThirdMarker, then Variable applied to SOne. crossAppend splices segment contents and
        /// crossCons adds a single element. The second XSymbol occurrence is not rebuilt.
        /// </summary>
        public Flowable BuildMainFlow(Environment env, Globals globals) {
            return env.lookupVariable(TransformationSymbols.VariableList).apply(env.lookupVariable(TransformationSymbols.FirstMarker).crossAppend(env.lookupVariable(TransformationSymbols.XSymbol).crossCons(env.lookupVariable(TransformationSymbols.SecondMarker).crossAppend(env.lookupVariable(TransformationSymbols.ThirdMarker).crossAppend(env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for rule 2. The SOne segment starts empty at the head of the arguments.
        /// </summary>
        public Flowable StartQuery(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            return QuerySequence(exp, exp, initialframe, env, globals);
        }
        
        /// <summary>
        /// Segment loop for SOne, the elements before the declaration. Label 13 resumes it one
        /// element further on.
        /// </summary>
        public Flowable QuerySequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tmpcframe = cframe;
            Flowable retval = null;
            SegmentAtom frsexpr = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, frsexpr));
            while ((object)(exp) != (object)Compound.nil) {
                if ((object)((retval = QueryHead(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                    // $MPG INTERLEAVE
                    return retval.interleave(new GenericPromise(this, 13, new object[] {
                                    exp,
                                    iseg,
                                    tmpcframe,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                frsexpr.setEnd(exp);
            }
            return QueryHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head element as the declaration. Each resulting frame is passed through
        /// label 12, which binds the elements after it to STwo.
        /// </summary>
        public Flowable QueryHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                // $MPG FLATMAP
                return QueryFunctor(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 12, new object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable QueryBind(Compound exp, Frame cframe, Environment env, Globals globals) {
            return QueryBindAll(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds STwo to all elements after the matched declaration, up to the end of the argument
        /// list.
        /// </summary>
        public Flowable QueryBindAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(TransformationSymbols.STwo, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The declaration must pass the VariableList functor check and, through QueryArguments,
        /// have exactly one argument.
        /// </summary>
        public Flowable QueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.VariableList)) != null) {
                return QueryArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable QueryArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) != (object)Compound.nil) 
                        && ((object)(exp.cdr) == (object)Compound.nil)) {
                return QueryFunctorCheck(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// That single argument must pass the Variable functor check. Its arguments then go to
        /// QueryChain.
        /// </summary>
        public Flowable QueryFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Variable)) != null) {
                return QueryChain(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first Variable argument is matched by ChainHead, and each frame it yields continues
        /// through label 11 with the remaining Variable arguments.
        /// </summary>
        public Flowable QueryChain(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                // $MPG FLATMAP
                return ChainHead(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 11, new object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one Variable argument must remain after the Var element, and it must pass the
        /// Array check.
        /// </summary>
        public Flowable ChainTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) != (object)Compound.nil) 
                        && ((object)(exp.cdr) == (object)Compound.nil)) {
                return ChainFunctor(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChainFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Array)) != null) {
                return ChainRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first Array argument must be a DimensionValue functor. Label 10 then checks that the
        /// rest is one IntType element.
        /// </summary>
        public Flowable ChainRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                // $MPG FLATMAP
                return ChainStart(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 10, new object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChainFinal(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) != (object)Compound.nil) 
                        && ((object)(exp.cdr) == (object)Compound.nil)) {
                return ChainCheck(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// IntType must have no arguments at all; ChainEnd enforces this by accepting only an empty
        /// list.
        /// </summary>
        public Flowable ChainCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.IntType)) != null) {
                return ChainEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChainEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) == (object)Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// All arguments of DimensionValue are bound as one Dims segment by ChainBind.
        /// </summary>
        public Flowable ChainStart(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DimensionValue)) != null) {
                return ChainBegin(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChainBegin(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ChainBind(exp, exp, cframe, env, globals);
        }
        
        public Flowable ChainBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(TransformationSymbols.Dims, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Matches Var with exactly two arguments: the first is bound to VarName, and the second
        /// must be InitValue(New(Array(...))).
        /// </summary>
        public Flowable ChainHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Var)) != null) {
                return ChainHeadRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChainHeadRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.VarName, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // After VarName is taken, exactly one element must remain. Zero or two or more make
            // the match fail.
            if (((object)(exp) == (object)Compound.nil) 
                        || ((object)(exp.cdr) != (object)Compound.nil)) {
                return KStream.theEmptyStream;
            }
            return ChainPair(exp.car, cframe, env, globals);
        }
        
        /// <summary>
        /// InitValue and New must each have exactly one argument, checked by ChainPairRest and
        /// ChainItemRest.
        /// </summary>
        public Flowable ChainPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.InitValue)) != null) {
                return ChainPairRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChainPairRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) != (object)Compound.nil) 
                        && ((object)(exp.cdr) == (object)Compound.nil)) {
                return ChainItem(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChainItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.New)) != null) {
                return ChainItemRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChainItemRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) != (object)Compound.nil) 
                        && ((object)(exp.cdr) == (object)Compound.nil)) {
                return ChainItemCheck(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The innermost Array's arguments are bound to Arrays. BuildChainBody never reads that
        /// binding, so those arguments are left out of the rewrite.
        /// </summary>
        public Flowable ChainItemCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Array)) != null) {
                return ChainItemAll(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ChainItemAll(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ChainItemBind(exp, exp, cframe, env, globals);
        }
        
        public Flowable ChainItemBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(TransformationSymbols.Arrays, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Builds Structure applied to SOne, then VariableList(Variable(Var(VarName),
        /// Array(DimensionValue(MapSegment(rule-3 closure, Dims)...), IntType()))), then STwo. The
        /// InitValue part of the declaration is dropped. The dimension list is replaced by whatever
        /// MapSegment yields for a fresh rule-3 closure over the env that holds this match's
        /// bindings.
        /// </summary>
        public Flowable BuildChainBody(Environment env, Globals globals) {
            return env.lookupVariable(TransformationSymbols.Structure).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(env.lookupVariable(TransformationSymbols.VariableList).apply(env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.VarName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Array).apply(env.lookupVariable(TransformationSymbols.DimensionValue).apply(env.lookupVariable(TransformationSymbols.MapSegment).apply(new StreamClosure2(3, env, globals).crossCons(env.lookupVariable(TransformationSymbols.Dims).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.IntType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.STwo).crossAppend(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Rule 3 matcher: it accepts exactly one argument and binds it to XSymbol. An empty or
        /// longer list fails.
        /// </summary>
        public Flowable SingleBinding(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((object)(exp) == (object)Compound.nil) 
                        || ((object)(exp.cdr) != (object)Compound.nil)) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(TransformationSymbols.XSymbol, exp.car));
            return cframe;
        }
        
        /// <summary>
        /// Returns the Id binding applied to a one-element list holding KnownAtoms.EmptyString. The
        /// matched XSymbol value is not used in the result.
        /// </summary>
        public Flowable ApplyLookup(Environment env, Globals globals) {
            Flowable tmp1 = env.lookupVariable(TransformationSymbols.Id);
            Compound tmp2;
            // The argument list is created once and cached in the static KnownAtoms.CompoundSlot5.
            // Later calls, from any instance, reuse that same Compound.
            if ((object)(KnownAtoms.CompoundSlot5) != null) {
                tmp2 = KnownAtoms.CompoundSlot5;
            }
            else {
                tmp2 = new Compound(KnownAtoms.EmptyString, Compound.nil);
                KnownAtoms.CompoundSlot5 = tmp2;
            }
            return tmp1.apply(tmp2, null, globals);
        }
        
        /// <summary>
        /// Entry matcher for rule 1. The SOne segment starts empty at the head of the arguments.
        /// </summary>
        public Flowable BeginSequenceStart(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            return BeginSequence(exp, exp, initialframe, env, globals);
        }
        
        /// <summary>
        /// Segment loop for SOne, resumed through label 8. BeginStep returns empty on nil, so the
        /// final call after the loop always fails.
        /// </summary>
        public Flowable BeginSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tmpcframe = cframe;
            Flowable retval = null;
            SegmentAtom frsexpr = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, frsexpr));
            while ((object)(exp) != (object)Compound.nil) {
                if ((object)((retval = BeginStep(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                    // $MPG INTERLEAVE
                    return retval.interleave(new GenericPromise(this, 8, new object[] {
                                    exp,
                                    iseg,
                                    tmpcframe,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                frsexpr.setEnd(exp);
            }
            return BeginStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head element as a VariableList. Each frame continues through label 7, which
        /// binds the elements after it to STwo.
        /// </summary>
        public Flowable BeginStep(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                // $MPG FLATMAP
                return BeginFunctor(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 7, new object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BeginEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BeginBind(exp, exp, cframe, env, globals);
        }
        
        public Flowable BeginBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(TransformationSymbols.STwo, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Inside the VariableList, the arguments are split into ValueOne, one Variable element and
        /// ValueTwo by BeginArgumentsSequence.
        /// </summary>
        public Flowable BeginFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.VariableList)) != null) {
                return BeginArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BeginArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BeginArgumentsSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Segment loop for ValueOne, resumed through label 6. It moves the Variable match one
        /// position right on each step.
        /// </summary>
        public Flowable BeginArgumentsSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tmpcframe = cframe;
            Flowable retval = null;
            SegmentAtom frsexpr = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.ValueOne, frsexpr));
            while ((object)(exp) != (object)Compound.nil) {
                if ((object)((retval = BeginArgumentStep(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                    // $MPG INTERLEAVE
                    return retval.interleave(new GenericPromise(this, 6, new object[] {
                                    exp,
                                    iseg,
                                    tmpcframe,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                frsexpr.setEnd(exp);
            }
            return BeginArgumentStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Each frame from the Variable match continues through label 5, which binds the remaining
        /// VariableList arguments to ValueTwo.
        /// </summary>
        public Flowable BeginArgumentStep(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                // $MPG FLATMAP
                return BeginArgumentFunctor(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 5, new object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BeginArgumentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BeginArgumentBind(exp, exp, cframe, env, globals);
        }
        
        public Flowable BeginArgumentBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(TransformationSymbols.ValueTwo, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The Variable's first argument must be Var(node, InitValue(index)). Label 4 then checks
        /// its second and last argument.
        /// </summary>
        public Flowable BeginArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Variable)) != null) {
                return BeginArgumentList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BeginArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                // $MPG FLATMAP
                return BeginArgumentHead(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 4, new object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second Variable argument, which must be the last, is bound to TruthSymbol, but only
        /// when BeginArgumentPair fails on it. This is a negative test: any bindings made inside
        /// BeginArgumentPair are thrown away, and only its emptiness counts.
        /// </summary>
        public Flowable BeginArgumentCheck(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) == (object)Compound.nil) 
                        || ((object)(exp.cdr) != (object)Compound.nil)) {
                return KStream.theEmptyStream;
            }
            // The comparison is by reference against KStream.theEmptyStream, so any other result
            // counts as a match and rejects the rule here.
            if ((object)(BeginArgumentPair(exp.car, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(TransformationSymbols.TruthSymbol, exp.car));
            return cframe;
        }
        
        /// <summary>
        /// BeginArgumentPair matches Array(DimensionValue(first, rest...), type), where first does
        /// not match Id(EmptyString). A second argument of that shape blocks rule 1.
        /// </summary>
        public Flowable BeginArgumentPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Array)) != null) {
                return BeginArgumentPairRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first Array argument is matched by BeginArgumentItemRest, and label 3 requires
        /// exactly one more argument, which it binds to TypeKeyword.
        /// </summary>
        public Flowable BeginArgumentPairRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                // $MPG FLATMAP
                return BeginArgumentItemRest(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 3, new object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only with exactly one element left, binding it to TypeKeyword inside the
        /// negative test.
        /// </summary>
        public Flowable BeginArgumentItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) == (object)Compound.nil) 
                        || ((object)(exp.cdr) != (object)Compound.nil)) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(TransformationSymbols.TypeKeyword, exp.car));
            return cframe;
        }
        
        public Flowable BeginArgumentItemRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DimensionValue)) != null) {
                return BeginArgumentItemCheck(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Here the check is inverted again: the first dimension must not match Id with a single
        /// KnownAtoms.EmptyString argument. The remaining dimensions are bound to RestDims.
        /// </summary>
        public Flowable BeginArgumentItemCheck(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                if ((object)(BeginArgumentItemHead(exp.car, cframe, env, globals)) == (object)KStream.theEmptyStream) {
                    exp = exp.cdr;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            else {
                return KStream.theEmptyStream;
            }
            return BeginArgumentItemBind(exp, exp, cframe, env, globals);
        }
        
        public Flowable BeginArgumentItemBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(TransformationSymbols.RestDims, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable BeginArgumentItemHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id)) != null) {
                return BeginArgumentItemEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only an argument list with exactly one element that is equalp to
        /// KnownAtoms.EmptyString.
        /// </summary>
        public Flowable BeginArgumentItemEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) != (object)Compound.nil) 
                        && ((object)(exp.cdr) == (object)Compound.nil) 
                        && exp.car.equalp(KnownAtoms.EmptyString)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches Var with exactly two arguments: the first is bound to NodeSymbol, and the second
        /// must be InitValue with a single argument, bound to IndexSymbol.
        /// </summary>
        public Flowable BeginArgumentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Var)) != null) {
                return BeginArgumentHeadRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BeginArgumentHeadRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.NodeSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // Exactly one element must follow the node name; otherwise the Var match fails.
            if (((object)(exp) == (object)Compound.nil) 
                        || ((object)(exp.cdr) != (object)Compound.nil)) {
                return KStream.theEmptyStream;
            }
            return BeginArgumentHeadPair(exp.car, cframe, env, globals);
        }
        
        public Flowable BeginArgumentHeadPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.InitValue)) != null) {
                return BeginArgumentHeadBind(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// InitValue must have exactly one argument. That argument becomes IndexSymbol, which
        /// BuildBeginBody does not use.
        /// </summary>
        public Flowable BeginArgumentHeadBind(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) == (object)Compound.nil) 
                        || ((object)(exp.cdr) != (object)Compound.nil)) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(TransformationSymbols.IndexSymbol, exp.car));
            return cframe;
        }
        
        /// <summary>
        /// Builds Structure applied to SOne, then VariableList(ValueOne...,
        /// Variable(Var(NodeSymbol), TruthSymbol), ValueTwo...), then STwo. This drops the
        /// InitValue part of the matched Var.
        /// </summary>
        public Flowable BuildBeginBody(Environment env, Globals globals) {
            return env.lookupVariable(TransformationSymbols.Structure).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(env.lookupVariable(TransformationSymbols.VariableList).apply(env.lookupVariable(TransformationSymbols.ValueOne).crossAppend(env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.NodeSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.TruthSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.ValueTwo).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(TransformationSymbols.STwo).crossAppend(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for rule 0. At least one argument is required; the first is bound to
        /// NameValue, and the VarsOne segment starts after it.
        /// </summary>
        public Flowable LambdaStart(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            if ((object)(exp) != (object)Compound.nil) {
                initialframe = initialframe.addBinding(new Binding(TransformationSymbols.NameValue, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return LambdaSequence(exp, exp, initialframe, env, globals);
        }
        
        /// <summary>
        /// Segment loop for VarsOne, resumed through label 1. LambdaStep returns empty on nil, so
        /// the final call after the loop always fails.
        /// </summary>
        public Flowable LambdaSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tmpcframe = cframe;
            Flowable retval = null;
            SegmentAtom frsexpr = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.VarsOne, frsexpr));
            while ((object)(exp) != (object)Compound.nil) {
                if ((object)((retval = LambdaStep(exp, cframe, env, globals))) != (object)KStream.theEmptyStream) {
                    // $MPG INTERLEAVE
                    return retval.interleave(new GenericPromise(this, 1, new object[] {
                                    exp,
                                    iseg,
                                    tmpcframe,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                frsexpr.setEnd(exp);
            }
            return LambdaStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the current element as VariableList, and label 0 binds everything after it to
        /// VarsTwo.
        /// </summary>
        public Flowable LambdaStep(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp) != (object)Compound.nil) {
                // $MPG FLATMAP
                return LambdaFunctor(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 0, new object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable LambdaBegin(Compound exp, Frame cframe, Environment env, Globals globals) {
            return LambdaBind(exp, exp, cframe, env, globals);
        }
        
        public Flowable LambdaBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(TransformationSymbols.VarsTwo, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The VariableList must have exactly one argument, and that argument must pass the
        /// Variable check. All of the Variable's arguments become VarElems.
        /// </summary>
        public Flowable LambdaFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.VariableList)) != null) {
                return LambdaArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable LambdaArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp) != (object)Compound.nil) 
                        && ((object)(exp.cdr) == (object)Compound.nil)) {
                return LambdaFunctorArguments(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable LambdaFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Variable)) != null) {
                return LambdaArgumentsRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable LambdaArgumentsRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return LambdaArgumentsBind(exp, exp, cframe, env, globals);
        }
        
        public Flowable LambdaArgumentsBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(TransformationSymbols.VarElems, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Builds Structure applied to NameValue, then VarsOne, then VariableList(Public(),
        /// Variable(VarElems...)), then VarsTwo. The result is the matched list with a Public()
        /// element inserted before the Variable inside the VariableList.
        /// </summary>
        public Flowable BuildLambdaBody(Environment env, Globals globals) {
            return env.lookupVariable(TransformationSymbols.Structure).apply(env.lookupVariable(TransformationSymbols.NameValue).crossCons(env.lookupVariable(TransformationSymbols.VarsOne).crossAppend(env.lookupVariable(TransformationSymbols.VariableList).apply(env.lookupVariable(TransformationSymbols.Public).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.VarElems).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.VarsTwo).crossAppend(Compound.nil)))), null, globals);
        }
    }
}
