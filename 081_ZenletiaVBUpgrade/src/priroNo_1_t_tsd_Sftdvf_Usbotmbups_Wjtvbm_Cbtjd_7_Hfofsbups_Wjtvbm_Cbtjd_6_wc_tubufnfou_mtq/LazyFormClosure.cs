/*
 * Pattern-matches argument lists against one of four method forms and, on a match, calls the
 * environment's segment-building functions to produce output. The form is chosen by closureid.
 * apply matches the arguments and builds a stream of binding frames, then adjoins those frames
 * onto the closure's environment and calls an InvokeXxx or BuildCompositeExpression builder. Lazy
 * steps pass through flatmap, interleave and GenericPromise callbacks back into call, which
 * dispatches on an integer label; the label number and the order of the state array must agree at
 * both ends. When nothing matches, apply falls back to returning the expression or the empty
 * stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
    /// <summary>
    /// A closure atom whose whole behaviour is picked by closureid: values 0 to 3 select a form in
    /// apply, and the same instance serves as the callback target for call.
    /// </summary>
    [Serializable()]
    public class LazyFormClosure : ClosureAtom
    {
        /// <summary>
        /// globals is not read here; env goes to the base class and is later read as env by apply
        /// and the builders.
        /// </summary>
        public LazyFormClosure(int cid, Environment env, Globals globals):base(env)
        {
            
            
            closureid = cid;
        }
        /// <summary>
        /// Selects the branch in apply; the constructor overwrites the initial 0.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// exp acts as a mode switch: if it is the CallX operator symbol, every matching frame is
        /// built into the result stream; otherwise only the first frame is used. Match failure is
        /// handled by the shared fallback after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = (Flowable) null;
            // Stays null for closureid outside 0–3, so the fallback is skipped and null is
            // returned.
            Flowable cframes = null;
            switch(closureid)
            {
                // Form 3 needs a method-marker form with at least three fields as the first
                // argument, and exactly one further argument equal to FALSE.
                case 3:
                    do
                    {
                        cframes = EvaluateArgumentsStream(args, env, globals);
                        // break only leaves the do-while; the fallback block below turns an empty
                        // match into a result.
                        if(cframes == KStream.theEmptyStream) break;
                        if(exp != SymbolRegistry.CallXOperatorSymbol)
                        {
                            // The head frame is adjoined onto the closure environment so that the
                            // builder can look up Name, Type and Args as variables.
                            result = InvokeThreeArgPrimitive(env.adjoin((Frame) cframes.getHead()), globals);
                        }
                        else
                        {
                            // Label 9 in call repeats the head-frame build for each frame in the
                            // stream.
                            result = cframes.flatmap(new GenericInternalFunction(this, 9, globals));
                        }
                    }
                    while (false);
                    break;
                // Form 2 is the indexer form: method fields Name and Type, an args-marker third
                // field holding a Variable form, and a final TRUE argument.
                case 2:
                    do
                    {
                        cframes = EvaluateArgumentsAlt(args, env, globals);
                        if(cframes == KStream.theEmptyStream) break;
                        if(exp != SymbolRegistry.CallXOperatorSymbol)
                        {
                            result = BuildCompositeExpression(env.adjoin((Frame) cframes.getHead()), globals);
                        }
                        else
                        {
                            result = cframes.flatmap(new GenericInternalFunction(this, 7, globals));
                        }
                    }
                    while (false);
                    break;
                // Form 1 takes the same method form as form 3, but the second argument can be any
                // single value.
                case 1:
                    do
                    {
                        cframes = EvaluateOperandsStream(args, env, globals);
                        if(cframes == KStream.theEmptyStream) break;
                        if(exp != SymbolRegistry.CallXOperatorSymbol)
                        {
                            result = InvokeBinaryPrimitive(env.adjoin((Frame) cframes.getHead()), globals);
                        }
                        else
                        {
                            result = cframes.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                    }
                    while (false);
                    break;
                // Form 0 matches only an empty argument list and calls the default-property
                // builder without bindings.
                case 0:
                    do
                    {
                        if(args == Compound.nil)
                        {
                            // PairFrame.nil is a frame, not the empty stream, so a successful
                            // zero-argument match bypasses the fallback.
                            cframes = PairFrame.nil;
                            result = InvokeEmptyPrimitive(env.adjoin((Frame) cframes.getHead()), globals);
                        }
                        else
                        {
                            cframes = KStream.theEmptyStream;
                        }
                    }
                    while (false);
                    break;
                default: break;
            }
            // Fallback on no match: in CallX mode it returns an empty stream; a bare symbol comes
            // back unchanged; any other expression throws.
            do
            {
                if(cframes == KStream.theEmptyStream)
                {
                    if(exp == SymbolRegistry.CallXOperatorSymbol)
                    {
                        result = KStream.theEmptyStream;
                    }
                    else if(exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else throw new OutOfTheLanguageException(exp);
                }
            }
            while(false);
            return result;
        }
        
        /// <summary>
        /// Continuation dispatcher for flatmap and interleave callbacks. state holds whatever was
        /// passed after the label when the callback was built. Most labels expect [remaining args,
        /// env, globals]; labels 9, 7 and 1 expect [globals]; label 4 expects five entries. An
        /// unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch(label)
            {
                case 9:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before use, so that field is shared by every
                    // caller.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = InvokeThreeArgPrimitive(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 8:
                    // Second argument of form 3 must be exactly FALSE.
                    result = FrameIfNotFalse((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = BuildCompositeExpression(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 6:
                    // Last argument of form 2 must be exactly TRUE.
                    result = FrameIfTrue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 5:
                    result = SegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 4:
                    // Resumes the segment search one position past the last match, starting from
                    // the frame that existed before Optional was bound.
                    result = InterleaveSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 3:
                    result = EvaluateEachOperandAlt((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 2:
                    result = BindSingleOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = InvokeBinaryPrimitive(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 0:
                    // Second argument of form 1 must be exactly one value.
                    result = FrameIfSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return result;
        }
                        
        /// <summary>
        /// Rebinds to a new environment while keeping the same form; globals is null because the
        /// constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new LazyFormClosure(closureid, env, null);
        }
        
        /// <summary>
        /// An empty argument list never matches. Otherwise the first argument yields candidate
        /// frames, and each is checked against the remaining arguments through label 8.
        /// </summary>
        public Flowable EvaluateArgumentsStream(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            Flowable result = exp == Compound.nil ? (Flowable) KStream.theEmptyStream : EvaluateSexpOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
            return result;
        }
        
        public Flowable FrameIfNotFalse(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For example, remaining args (FALSE) pass the frame through; () or (FALSE x) give the
            // empty stream.
            return (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Globals.FALSE)) ? (Flowable) cframe
                                       : (Flowable) KStream.theEmptyStream;
        }
        
        public Flowable EvaluateSexpOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the marker check means the argument is not in method form, so it
            // does not match.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol);
            Flowable result = exp != null ? (Flowable) BindOperandsAndRest(((Compound)exp).cdr, cframe, env, globals) 
                                      : KStream.theEmptyStream;
            return result;
        }
        
        /// <summary>
        /// Binds the first three fields in order. For fields (n t a x y): Name=n, Type=t, Args=a,
        /// and Modifiers covers (x y). Fewer than three fields fail. The same steps appear in
        /// BindThreeOperandsAlt.
        /// </summary>
        public Flowable BindOperandsAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgsSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            Flowable result = BindSegmentRest(exp, exp, cframe, env, globals);
            return result;
        }
        
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // SegmentAtom(exp, nil) spans from exp to the end of the list; an empty rest gives an
            // empty Modifiers segment. iseg is not read.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable InvokeThreeArgPrimitive(Environment env, Globals globals)
        {
            // Calls the Segment function with the list (Name Type Args), built right to left with
            // crossCons onto nil.
            return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons((Flowable) Compound.nil))), null, globals);
        }
        
        public Flowable EvaluateArgumentsAlt(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Continues through label 6, which requires the remaining arguments to be exactly
            // TRUE.
            Flowable result = exp == Compound.nil ? (Flowable) KStream.theEmptyStream : EvaluateOperandSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            return result;
        }
        
        public Flowable FrameIfTrue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Globals.TRUE)) ? (Flowable) cframe
                                       : (Flowable) KStream.theEmptyStream;
        }
        
        public Flowable EvaluateOperandSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol);
            Flowable result = exp != null ? (Flowable) BindThreeOperandsLazy(((Compound)exp).cdr, cframe, env, globals) 
                                      : KStream.theEmptyStream;
            return result;
        }
        
        /// <summary>
        /// Binds Name and Type like BindOperandsAndRest, but the third field must itself match the
        /// args-marker pattern. The fields after it are passed through label 5, which binds them as
        /// Modifiers.
        /// </summary>
        public Flowable BindThreeOperandsLazy(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if(exp != Compound.nil)
            {
                Flowable result = EvaluateThirdOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
                return result;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable SegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = BindSegment(exp, exp, cframe, env, globals);
            return result;
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable EvaluateThirdOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The third method field must pass the args-marker check; its cdr must then hold
            // exactly one element.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgsMarkerSymbol);
            Flowable result = exp != null ? (Flowable) EvaluateSingleOperand(((Compound)exp).cdr, cframe, env, globals) 
                                      : KStream.theEmptyStream;
            return result;
        }
        
        public Flowable EvaluateSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Fails unless exp has exactly one element, such as (v); that element must then be a
            // Variable form.
            return (exp == Compound.nil || (exp.cdr != Compound.nil)) ? (Flowable) KStream.theEmptyStream
                                       : (Flowable) EvaluateSexpFunctor(exp.car, cframe, env, globals);
        }
        
        public Flowable EvaluateSexpFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The cdr of the Variable form is the list that InterleaveSequence searches for the
            // index parameter.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableSymbol);
            Flowable result = exp != null ? (Flowable) BindRestOperands(((Compound)exp).cdr, cframe, env, globals) 
                                      : KStream.theEmptyStream;
            return result;
        }
        
        public Flowable BindRestOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = InterleaveSequence(exp, exp, cframe, env, globals);
            return result;
        }
        
        /// <summary>
        /// Finds each position in exp where the index-parameter pattern starts, and binds the
        /// elements skipped before it to Optional. Example for (x B V T), where B passes the Byval
        /// check with an empty cdr and V is a Var form with cdr (i). At x the pattern fails, so
        /// Optional grows to (x). At B it matches with Optional=(x), IndexName=i and IndexType=T.
        /// Later positions are tried lazily through the label 4 promise.
        /// </summary>
        public Flowable InterleaveSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame prevcframe = cframe;
            Flowable currentcframe = null;
            SegmentAtom cexp = new SegmentAtom(iseg, exp);
            // The binding holds cexp by reference, so each setEnd below widens the Optional
            // segment seen by frames built at the next position.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.OptionalSymbol, (Flowable) cexp));
            while(exp != Compound.nil)
            {
                if((currentcframe = EvaluateEachOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Returns as soon as one position matches. interleave merges these frames with
                    // those from later positions, which are produced only when the promise is
                    // forced.
                    return ((Flowable) currentcframe).interleave(new GenericPromise(this, 4, exp, iseg, prevcframe, env, globals));
                }
                exp = exp.cdr;
                cexp.setEnd(exp);
            }
            // The loop has consumed exp, so this gives the empty stream: no position matched.
            Flowable result = EvaluateEachOperand(exp, cframe, env, globals);
            return result;
        }
        
        public Flowable EvaluateEachOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                // The element at this position must be a Byval form with nothing after its head;
                // label 3 then checks the rest for a Var form.
                Flowable result = EvaluateOperandLazy(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
                return result;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateEachOperandAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                // Label 2 requires exactly one element after the Var form, and binds it as
                // IndexType.
                Flowable result = EvaluateUnaryOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
                return result;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds IndexType only when a single element remains; this is why a match needs
            // exactly three elements left at the matched position.
            if(exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.IndexTypeSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateUnaryOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VarSymbol);
            Flowable result = exp != null ? (Flowable) BindSingleNamedOperand(((Compound)exp).cdr, cframe, env, globals) 
                                      : KStream.theEmptyStream;
            return result;
        }
        
        public Flowable EvaluateOperandLazy(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ByvalSymbol);
            Flowable result = exp != null ? (Flowable) FrameIfEmpty(((Compound)exp).cdr, cframe, env, globals) 
                                      : KStream.theEmptyStream;
            return result;
        }
        
        public Flowable BindSingleNamedOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The Var form must carry exactly one field, which becomes IndexName.
            if(exp != Compound.nil && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.IndexNameSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable FrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for an empty cdr, so a Byval form with extra fields does not match.
            return exp == Compound.nil ? (Flowable) cframe
                                       : (Flowable) KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the indexer declaration. IndexType goes through GetTypeStr, and the result is
        /// evaluated with Eval in the Vb7ToCsharpEnvironment environment. StringAppend then joins
        /// ThisIndexerOpen, the evaluated type, Space, IndexName and CloseBracket. Segment receives
        /// that text, Type, and the result of calling ArgsMarker with no arguments. Each step uses
        /// the previous step's value, so this order is fixed.
        /// </summary>
        public Flowable BuildCompositeExpression(Environment env, Globals globals)
        {
            Flowable indexType = env.lookupVariable(SymbolRegistry.GetTypeStrSymbol).apply(env.lookupVariable(SymbolRegistry.IndexTypeSymbol).crossCons((Flowable) Compound.nil), null, globals);
            Flowable evaluatedType = env.lookupVariable(SymbolRegistry.EvalSymbol).apply(indexType.crossCons(env.lookupVariable(SymbolRegistry.Vb7ToCsharpEnvironmentSymbol).crossCons((Flowable) Compound.nil)), null, globals);
            Flowable indexerText = env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(((Sexp) WellKnownAtoms.ThisIndexerOpen).crossCons(evaluatedType.crossCons(((Sexp) WellKnownAtoms.Space).crossCons(env.lookupVariable(SymbolRegistry.IndexNameSymbol).crossCons(((Sexp) WellKnownAtoms.CloseBracket).crossCons((Flowable) Compound.nil))))), null, globals);
            return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(indexerText.crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgsMarkerSymbol).apply(Compound.nil, null, globals).crossCons((Flowable) Compound.nil))), null, globals);
        }
        
        public Flowable EvaluateOperandsStream(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Continues through label 0, which accepts any single remaining argument.
            Flowable result = exp == Compound.nil ? (Flowable) KStream.theEmptyStream : EvaluateOperandSexpAlt(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            return result;
        }
        
        public Flowable FrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (exp == Compound.nil || (exp.cdr != Compound.nil)) ? (Flowable) KStream.theEmptyStream
                                       : (Flowable) cframe;
        }
        
        public Flowable EvaluateOperandSexpAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol);
            Flowable result = exp != null ? (Flowable) BindThreeOperandsAlt(((Compound)exp).cdr, cframe, env, globals) 
                                      : KStream.theEmptyStream;
            return result;
        }
        
        public Flowable BindThreeOperandsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if(exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgsSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // As in BindOperandsAndRest, the fields after the first three become the Modifiers
            // segment.
            return BindSegmentAlt(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable InvokeBinaryPrimitive(Environment env, Globals globals)
        {
            // Has the same body as InvokeThreeArgPrimitive: it builds the segment from (Name Type
            // Args).
            return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons((Flowable) Compound.nil))), null, globals);
        }
        
        public Flowable InvokeEmptyPrimitive(Environment env, Globals globals)
        {
            // Gets its result only from the DefaultPropMarker function called with an empty list;
            // it uses no frame bindings.
            return env.lookupVariable(SymbolRegistry.DefaultPropMarkerSymbol).apply(Compound.nil, null, globals);
        }
    }
}
