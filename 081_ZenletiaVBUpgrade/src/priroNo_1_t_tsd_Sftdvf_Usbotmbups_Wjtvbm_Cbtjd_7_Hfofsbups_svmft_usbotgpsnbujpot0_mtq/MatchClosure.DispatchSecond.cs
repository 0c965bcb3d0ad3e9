/*
 * Matches s-expressions against fixed pattern forms and reports the outcome as a stream, where the
 * shared empty stream means no match and a returned frame means a match with that frame's
 * bindings. Six resolver pairs, and an identical Alt set, each check the expression against one
 * marker symbol and succeed only when the checked form's cdr is nil, handing back the incoming
 * frame unchanged; the Dispatch methods only forward to them. ResolveSegment walks a list one cell
 * at a time, binding AKey to a segment atom whose end advances, and at each cell tries
 * ResolveSeventh on the element there, chaining the remaining cells through flatmap and
 * interleaving further alternatives through numbered promises. Frames are threaded through every
 * call by value: the frame returned by addBinding replaces the local one, while the entry frame is
 * kept for deferred work.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
    #region Delegates
    #endregion
    
    #region Structs    
    #endregion
    
    #region Definitions
    #endregion
    
    #region Declassifier
    #endregion
    
    #region Classes
    public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Forwards unchanged to ResolveSecond; like the other Dispatch methods it adds no check of
        /// its own, so callers see exactly the stream that resolver produces.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return ResolveSecond(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards unchanged to ResolveThird, the StaticMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return ResolveThird(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards unchanged to ResolveFourth, the ProtectedMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return ResolveFourth(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards unchanged to ResolveFifth, the PublicMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return ResolveFifth(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The helper checks exp against PartialMarker; a null result means exp is not that
            // form.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PartialMarker);
            if(exprWFEval15 != null) 			{
                // A non-null result is cast to Compound without a type test, so the helper must
                // return a Compound whenever it returns anything; only its cdr, the operand list,
                // is examined further.
                return ResolveFirstTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15).cdr, cframe, env, globals);
            }
            else {
                // No match yields the shared empty stream object, which later code recognises by
                // reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds only when the operand list is exactly Compound.nil, compared by reference;
            // a form with even one operand after the marker has a non-nil cdr and fails.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A match adds no bindings, so the caller's frame itself is the result, standing
                // as the Flowable for one success.
                return cframe;
            }
            else {
                // Any operands make the pattern fail with the empty stream rather than being
                // ignored.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same shape as ResolveFirst but checks FriendMarker; a null result fails the match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15_ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FriendMarker);
            if(exprWFEval15_ != null) 			{
                // The non-null result is treated as a Compound and only its operand list goes on
                // to the tail check.
                return ResolveSecondTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15_).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only an operand-free form; any operand fails the pattern.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Success carries the caller's frame through untouched.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same shape as ResolveFirst but checks StaticMarker.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StaticMarker);
            if(exprWFEval15 != null) 			{
                // The operand list alone is passed on; the marker itself is not examined again.
                return ResolveThirdTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only when nothing follows the marker.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same shape as ResolveFirst but checks ProtectedMarker.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ProtectedMarker);
            if(exprWFEval15__ != null) 			{
                // Only the cdr of the checked form is tested by the tail method.
                return ResolveFourthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15__).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only when the operand list is Compound.nil.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same shape as ResolveFirst but checks PublicMarker.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15_ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker);
            if(exprWFEval15_ != null) 			{
                // Only the cdr of the checked form is tested by the tail method.
                return ResolveFifthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15_).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFifthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only when the operand list is Compound.nil; otherwise the empty stream.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSixth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same shape as ResolveFirst but checks PrivateMarker.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PrivateMarker);
            if(exprWFEval15__ != null) 			{
                // Only the cdr of the checked form is tested by the tail method.
                return ResolveSixthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15__).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSixthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only when the operand list is Compound.nil; otherwise the empty stream.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Combines two sources of matches: the PrivateMarker check made now through
        /// ResolveSixthAlt, and a deferred alternative held by promise number 8. The promise
        /// carries this closure, the index 8 and the arguments in the order exp, frame, env,
        /// globals, and that order must stay in step with whatever handles index 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The entry frame is kept in its own variable and this copy, not any later frame, is
            // what the deferred branch receives.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bq_cframe_final_2_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bq_stream_left_0 = null;
            // Yields either the empty stream or the unchanged frame, depending on whether exp is
            // an operand-free PrivateMarker form.
            bq_stream_left_0 = ResolveSixthAlt(exp, cframe, env, globals);
            // interleave merges the immediate result with the promised one, so the promised
            // alternative is offered even when the immediate check fails.
            return bq_stream_left_0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new Object[]{exp, bq_cframe_final_2_cframe, env, globals}));
        }
        
        /// <summary>
        /// The Alt resolvers repeat the non-Alt checks marker for marker, so a change to one set
        /// does not reach the other; this forwards to the PartialMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFirstAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return ResolveFirstAlt(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards unchanged to ResolveSecondAlt, the FriendMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecondAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return ResolveSecondAlt(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards unchanged to ResolveThirdAlt, the StaticMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchThirdAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return ResolveThirdAlt(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards unchanged to ResolveFourthAlt, the ProtectedMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFourthAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return ResolveFourthAlt(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards unchanged to ResolveFifthAlt, the PublicMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFifthAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return ResolveFifthAlt(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same check as ResolveFirst, against PartialMarker; a null result fails the match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PartialMarker);
            if(exprWFEval15 != null) 			{
                // The checked form is cast to Compound and its operand list is tested by the tail
                // method.
                return ResolveFirstAltTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only an operand-free form and returns the caller's frame unchanged.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same check as ResolveSecond, against FriendMarker.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15_ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FriendMarker);
            if(exprWFEval15_ != null) 			{
                // The checked form is cast to Compound and its operand list is tested by the tail
                // method.
                return ResolveSecondAltTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15_).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only when nothing follows the marker.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same check as ResolveThird, against StaticMarker.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15_ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StaticMarker);
            if(exprWFEval15_ != null) 			{
                // The checked form is cast to Compound and its operand list is tested by the tail
                // method.
                return ResolveThirdAltTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15_).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only when nothing follows the marker.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same check as ResolveFourth, against ProtectedMarker.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ProtectedMarker);
            if(exprWFEval15__ != null) 			{
                // The checked form is cast to Compound and its operand list is tested by the tail
                // method.
                return ResolveFourthAltTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15__).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only when nothing follows the marker.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFifthAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same check as ResolveFifth, against PublicMarker.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker);
            if(exprWFEval15__ != null) 			{
                // The checked form is cast to Compound and its operand list is tested by the tail
                // method.
                return ResolveFifthAltTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15__).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFifthAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only when nothing follows the marker.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSixthAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same check as ResolveSixth, against PrivateMarker; this is the immediate half of
            // EvaluateInterleaved.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PrivateMarker);
            if(exprWFEval15__ != null) 			{
                // The checked form is cast to Compound and its operand list is tested by the tail
                // method.
                return ResolveSixthAltTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15__).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSixthAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only when nothing follows the marker.
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only a SegmentAtom is accepted; any other expression, including a plain list, gives
            // the empty stream.
            if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                // segmentValue supplies the list of cells that the segment walk steps through.
                return ResolveSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts the walk with the current position and the segment start both at the head of
            // the list.
            return ResolveSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// exp is the cell being tried and iseg the fixed start of the segment; the two begin equal
        /// and only exp moves.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame as it was on entry, before AKey is bound, so the deferred
            // continuation starts without that binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bq_cframe_final_3_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bq_stream_left_0 = null;
            // xseg starts at iseg and ends at the current position; at entry both are the same
            // cell.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding is added once, before the loop; the frame returned by addBinding
            // replaces the local cframe and is the one every try below uses.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AKey, xseg));
            // Tries each cell in turn. Example with list (p q r): p is tried while xseg ends at (p
            // q r); if that fails the end moves to (q r) and q is tried, then r with the end at
            // (r); once the end reaches nil the loop stops.
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Failure is recognised only by identity with KStream.theEmptyStream, so every
                // resolver must return that exact object to signal no match.
                if((object) (bq_stream_left_0 = FlatMapCompound(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // At the first cell that yields results, returns them interleaved with promise
                    // 3, which carries the current cell, the segment start and the entry frame
                    // without AKey; any further alternatives come from the handler of index 3, not
                    // from this loop.
                    return bq_stream_left_0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new Object[]{exp, iseg, bq_cframe_final_3_cframe, env, globals}));
                }
                // Advances one cell after a failed try.
                exp = exp.cdr;
                // Moves the end of xseg rather than creating a new atom; xseg is the same object
                // that was handed to the AKey binding.
                xseg.setEnd(exp);
            }
            // Reached only with exp equal to nil, where FlatMapCompound takes its nil branch and
            // returns the empty stream.
            return FlatMapCompound(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A nil list has no element to resolve and fails at once.
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Resolves the head element with ResolveSeventh, then passes every frame it yields
                // to internal function 2 along with the remaining cells, env and globals; flatmap
                // combines the streams that function returns, so a head that fails leaves nothing
                // to continue.
                return ResolveSeventh(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Uses exp as both the current position and the segment start, the same seeding
            // ResolveSegmentTail uses.
            return BindSegmentRest2(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds B to a segment atom that starts at exp and ends at nil; the extended frame is
            // returned as the result, and the assignment changes only the local parameter, not the
            // caller's frame.
            return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.B, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSeventh(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Checks exp against ExtendsMarker; this is the per-element test used by
            // FlatMapCompound.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprWFEval15 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ExtendsMarker);
            if(exprWFEval15 != null) 			{
                // The checked form is cast to Compound and its operand list goes on to the tail
                // method.
                return ResolveSeventhTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exprWFEval15).cdr, cframe, env, globals);
            }
            else {
                // An element that is not this form ends that branch with the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSeventhTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Unlike the other tail methods, this does not require an empty operand list: it
            // passes the operand list twice, as both arguments to BindArgumentSegment, the same
            // seeding used by ResolveSegmentTail and BindSegmentEntry.
            return BindArgumentSegment(exp, exp, cframe, env, globals);
        }
    }
    #endregion
    
    #region Enumerations    
    #endregion
}
