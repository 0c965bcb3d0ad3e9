/*
 * Matches parsed expression trees against fixed shapes and reports the outcome as a stream of
 * frames. A match yields the incoming frame unchanged, and a failure yields
 * KStream.theEmptyStream. Each small method checks one layer and hands the rest to the next. The
 * DispatchFunctorTail methods require a term headed by IdSymbol or DotSymbol and pass on its
 * argument list; the FrameIfSoleMarker methods require that list to hold exactly one element equal
 * to a given VbConstantMappings constant; and the FlatMapTailAfterHead methods match a list's
 * head, then continue on its tail through a numbered delayed call on this object. Every method
 * takes the same four parameters, none alters the frame, and env and globals are only carried
 * along to later steps.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
public partial class AmbSpecialForm:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        /// <summary>
        /// Succeeds only for a one-element list whose element is equalp to
        /// ToolbarTextAlignConstants. The ternary tests for Compound.nil first, so car and cdr are
        /// read only on a non-empty list. For example, a list holding just that constant returns
        /// cframe. The same constant followed by any second element fails because cdr is not nil,
        /// and nil itself fails through the false branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSoleMarkerOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ToolbarTextAlignConstants)):false)) {return cframe;}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// The result of wfeFunctorCheckExpression with IdSymbol replaces exp, and a null result
        /// gives the empty stream. Otherwise that result is cast to Compound, and its cdr, the
        /// arguments after the functor, must be exactly MsComCtlLib as checked by
        /// FrameIfSoleMarkerTwo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol))!=null) {return FrameIfSoleMarkerTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// This is the same one-element test as FrameIfSoleMarkerOne, but against MsComCtlLib. The
        /// comparison goes through equalp on the element, so that element's own equality rule
        /// decides the match. Success adds no bindings and simply returns cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSoleMarkerTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.MsComCtlLib)):false)) {return cframe;}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Accepts a term headed by DotSymbol and hands its argument list to FlatMapTailAfterHead.
        /// That method requires the first argument to be an Id term holding
        /// ToolbarTextAlignConstants and leaves the remaining arguments to delayed call 23.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotSymbol))!=null) {return FlatMapTailAfterHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Matches the first element through DispatchFunctorTailFour. Through flatmap, it then runs
        /// the GenericInternalFunction numbered 23 on this object for each frame that match yields,
        /// with exp.cdr, env and globals captured when the function is built. If the head fails,
        /// its empty stream leaves flatmap nothing to apply the function to, so the tail is never
        /// examined. An empty list fails at once rather than matching vacuously.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTailAfterHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return DispatchFunctorTailFour(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this ,23,new System.Object[]{exp.cdr,env,globals}));}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Requires exactly one element and matches it, through DispatchFunctorTailThree, as an Id
        /// term holding TbrTextAlignRight. Lists of zero elements, or of two or more, give the
        /// empty stream without any further check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSoleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:false)) {return DispatchFunctorTailThree(exp.car,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Runs the IdSymbol functor check. FrameIfSoleMarkerThree then demands that the Id term's
        /// argument list be the single constant TbrTextAlignRight, so an Id term with extra
        /// arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol))!=null) {return FrameIfSoleMarkerThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// One-element test against TbrTextAlignRight. A match returns the frame it received,
        /// unchanged; any other list, including nil, returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSoleMarkerThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TbrTextAlignRight)):false)) {return cframe;}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Head matcher used by FlatMapTailAfterHead. The term must pass the IdSymbol check, and
        /// its arguments must be the single constant ToolbarTextAlignConstants, as tested by
        /// FrameIfSoleMarkerFour.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol))!=null) {return FrameIfSoleMarkerFour(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Performs the same test as FrameIfSoleMarkerOne against ToolbarTextAlignConstants.
        /// Because the two are separate methods, editing one leaves the other's behaviour
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSoleMarkerFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ToolbarTextAlignConstants)):false)) {return cframe;}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Accepts a DotSymbol term and passes its arguments to FlatMapTailAfterHeadB. There the
        /// first argument must be an Id term for MsComCtlLib, and the remaining arguments go to
        /// delayed call 22.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotSymbol))!=null) {return FlatMapTailAfterHeadB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Has the same structure as FlatMapTailAfterHead, but uses DispatchFunctorTailSeven as the
        /// head matcher and passes 22 to GenericInternalFunction along with this as the
        /// DelayedCallInterface target. The captured array keeps the order tail, env, globals used
        /// by the other FlatMap steps in this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTailAfterHeadB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return DispatchFunctorTailSeven(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this ,22,new System.Object[]{exp.cdr,env,globals}));}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Requires a one-element list whose element, checked through DispatchFunctorTailSix, is an
        /// Id term whose only argument is TbrTextAlignRight.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSoleHeadB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:false)) {return DispatchFunctorTailSix(exp.car,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Runs the IdSymbol functor check, then passes the term's argument list to
        /// FrameIfSoleMarkerSix. A null check result ends the match with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol))!=null) {return FrameIfSoleMarkerSix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Tests for a single element equal to TbrTextAlignRight, the same test as
        /// FrameIfSoleMarkerThree and FrameIfSoleMarkerEight.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSoleMarkerSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TbrTextAlignRight)):false)) {return cframe;}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Head matcher for FlatMapTailAfterHeadB. The term must be an Id term whose sole argument
        /// is MsComCtlLib, as checked by FrameIfSoleMarkerSeven.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol))!=null) {return FrameIfSoleMarkerSeven(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// One-element test against MsComCtlLib. For example, a list of MsComCtlLib followed by
        /// another item fails because its cdr is not nil, even though the head matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSoleMarkerSeven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.MsComCtlLib)):false)) {return cframe;}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Runs the IdSymbol functor check and, on success, requires the argument list to be
        /// exactly TbrTextAlignRight through FrameIfSoleMarkerEight.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailEight(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol))!=null) {return FrameIfSoleMarkerEight(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Single-element equalp test against TbrTextAlignRight, returning cframe on a match and
        /// the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSoleMarkerEight(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TbrTextAlignRight)):false)) {return cframe;}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Combines two alternatives with interleave. The eager side succeeds only when exp itself
        /// equals ZeroValue. The other side is a GenericPromise numbered 21 that captures exp, the
        /// entry frame, env and globals, and it is passed as a Forzable rather than evaluated here.
        /// savedFrame holds cframe as received, so the delayed side starts from the same frame as
        /// the eager check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {var savedFrame=cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable results=null;
// If exp is not ZeroValue, results is the empty stream, so the interleaved output consists only of
// what the promise produces once forced.
results=FrameIfEquatesFlag(exp,cframe,env,globals);return results.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this ,21,new System.Object[]{exp,savedFrame,env,globals}));}
        /// <summary>
        /// Delegates unchanged to DispatchFunctorTailThirteen. That method expects a Dot term whose
        /// first argument is itself a Dot term, whose own first argument is an Id term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToSequenceEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {return DispatchFunctorTailThirteen(exp,cframe,env,globals);}
        /// <summary>
        /// Passes all four arguments unchanged to ExpandSingleArgument and returns its stream as
        /// is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToDispatchTen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {return ExpandSingleArgument(exp,cframe,env,globals);}
        /// <summary>
        /// Passes all four arguments unchanged to ExpandRestArgument and returns its stream without
        /// filtering.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToDispatchEleven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {return ExpandRestArgument(exp,cframe,env,globals);}
        /// <summary>
        /// Passes all four arguments unchanged to ExpandHeadArgument and returns its stream without
        /// filtering.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToDispatchTwelve(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {return ExpandHeadArgument(exp,cframe,env,globals);}
        /// <summary>
        /// Compares the whole expression with ZeroValue through equalp, rather than the element of
        /// a one-element list. A mismatch gives the empty stream. Unlike the FrameIfSoleMarker
        /// methods, exp here need not be a Compound list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfEquatesFlag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ZeroValue)) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// Reached only when exp equalp ZeroValue; the frame is returned unchanged as the single success.
return cframe;}
        /// <summary>
        /// Accepts a DotSymbol term and passes its arguments to FlatMapTailAfterHeadC, the outer
        /// level of the nested Dot chain started by ForwardToSequenceEvaluation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailThirteen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotSymbol))!=null) {return FlatMapTailAfterHeadC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Matches the head through DispatchFunctorTailFifteen, which requires another Dot term,
        /// and continues on the tail with delayed call 17. Tracing Dot(Dot(Id(a), ...), ...):
        /// DispatchFunctorTailThirteen checks the outer Dot, DispatchFunctorTailFifteen checks its
        /// first argument, and DispatchFunctorTailSeventeen checks the inner Id term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTailAfterHeadC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return DispatchFunctorTailFifteen(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this ,17,new System.Object[]{exp.cdr,env,globals}));}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Requires exactly one element, which must be an Id term whose only argument is
        /// TbrTextAlignBottom, checked through DispatchFunctorTailFourteen.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSoleHeadC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:false)) {return DispatchFunctorTailFourteen(exp.car,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Runs the IdSymbol functor check and, if it passes, checks the argument list with
        /// FrameIfSoleMarkerNine.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailFourteen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol))!=null) {return FrameIfSoleMarkerNine(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// One-element test against TbrTextAlignBottom, the only method in this class that compares
        /// with that constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSoleMarkerNine(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TbrTextAlignBottom)):false)) {return cframe;}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Inner Dot check in the ForwardToSequenceEvaluation chain. It passes its arguments to
        /// FlatMapTailAfterHeadD and gives the empty stream when the DotSymbol check returns null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailFifteen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotSymbol))!=null) {return FlatMapTailAfterHeadD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Innermost list step of the nested chain. It matches the head with
        /// DispatchFunctorTailSeventeen, then applies delayed call 16, capturing the tail, env and
        /// globals, to each frame that head match yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTailAfterHeadD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return DispatchFunctorTailSeventeen(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this ,16,new System.Object[]{exp.cdr,env,globals}));}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Requires a one-element list whose element, checked through DispatchFunctorTailSixteen,
        /// is an Id term holding ToolbarTextAlignConstants.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSoleHeadD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:false)) {return DispatchFunctorTailSixteen(exp.car,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Runs the IdSymbol functor check, then passes the argument list to FrameIfSoleMarkerTen;
        /// a null check result gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailSixteen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol))!=null) {return FrameIfSoleMarkerTen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Single-element test against ToolbarTextAlignConstants, the same comparison made by
        /// FrameIfSoleMarkerOne and FrameIfSoleMarkerFour.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfSoleMarkerTen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ToolbarTextAlignConstants)):false)) {return cframe;}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
        /// <summary>
        /// Runs the IdSymbol functor check and passes the Id term's argument list to
        /// ValidateSingleArgument. Unlike the other Id steps here, this one does not compare the
        /// argument with a fixed VbConstantMappings constant at this point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorTailSeventeen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol))!=null) {return ValidateSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
}
}
