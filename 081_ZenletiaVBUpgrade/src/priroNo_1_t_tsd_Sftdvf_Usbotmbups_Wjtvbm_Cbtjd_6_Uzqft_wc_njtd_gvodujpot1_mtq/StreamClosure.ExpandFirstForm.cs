/*
 * Matches nested expressions against a frame and returns a stream of frames. A match succeeds by
 * returning the incoming frame and fails by returning KStream.theEmptyStream. Single-argument
 * forms pass WfeHelper.wfeFunctorCheckExpression with RuleSymbols.IdSymbol, and their lone
 * argument must be equalp to one VbConstantMappings constant. Forms checked with
 * RuleSymbols.DotSymbol match only their first argument here, then flatmap the resulting stream
 * through a GenericInternalFunction built from this closure, a numeric code and an sdata array.
 * InterleaveWithFallback pairs an immediate ZeroValue test with a GenericPromise, and these
 * methods keep no fields of their own, so a later step gets only what its sdata array carries.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public partial class StreamClosure : ClosureAtom {
        
        /// <summary>
        /// A non-null result of the IdSymbol check replaces exp and is cast to Compound, so its cdr
        /// is the argument list passed on; the cast assumes that result is a Compound. A null
        /// result gives the empty stream.
        /// </summary>
        public Flowable ExpandFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)) {
                return this.ExpandFirstFormArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs exactly one argument, equalp to ListColumnAlignmentConstants. For example, a list
        /// holding only that constant returns cframe; adding a second element makes cdr non-nil and
        /// gives the empty stream; nil gives the empty stream too.
        /// </summary>
        public Flowable ExpandFirstFormArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.ListColumnAlignmentConstants)))) {
                // Success binds nothing new: the caller's frame is handed back as the result
                // stream.
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same entry test as ExpandFirstForm, but with DotSymbol, whose argument list may hold
        /// several elements.
        /// </summary>
        public Flowable ExpandSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol))) != null)) {
                return this.ExpandSecondFormArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only the first argument is matched here; exp.cdr is not inspected, so a one-element list
        /// still reaches the flatmap with nil as the remaining arguments.
        /// </summary>
        public Flowable ExpandSecondFormArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // ResolveFirstOperand accepts only the id form of MsComCtlLib; if it fails, st is
                // empty and the flatmap below yields nothing.
                Flowable st = this.ResolveFirstOperand(exp.car, cframe, env, globals);
                StreamClosure self = this;
                // This code goes to GenericInternalFunction together with this closure and sdata;
                // changing it, or the order of sdata, changes what that function receives.
                int programcounter = 8;
                // The current frame is not stored here, because flatmap supplies each frame
                // produced by st; only the remaining arguments, env and globals travel in sdata.
                object[] sdata = new object[] {
                        exp.cdr,
                        env,
                        globals};
                return st.flatmap(new GenericInternalFunction(self, programcounter, sdata));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a one-element list only and resolves that element; nil or a longer list gives
        /// the empty stream.
        /// </summary>
        public Flowable ResolveSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return this.ResolveSingleOperandExpr(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same entry test as ExpandFirstForm; the arguments go to ResolveSingleOperandArgs.
        /// </summary>
        public Flowable ResolveSingleOperandExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)) {
                return this.ResolveSingleOperandArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds for exactly one argument equalp to LvwColumnRight, the same test
        /// ResolveTailFormArgs makes.
        /// </summary>
        public Flowable ResolveSingleOperandArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.LvwColumnRight)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Called by ExpandSecondFormArgs on its first argument.
        /// </summary>
        public Flowable ResolveFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)) {
                return this.ResolveFirstOperandArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Because of this test, ExpandSecondForm can succeed only when its first argument is the
        /// id form of MsComCtlLib.
        /// </summary>
        public Flowable ResolveFirstOperandArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.MsComCtlLib)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the same input as ResolveSingleOperandExpr: an id form whose only argument is
        /// LvwColumnRight.
        /// </summary>
        public Flowable ResolveTailForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)) {
                return this.ResolveTailFormArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One argument equalp to LvwColumnRight returns cframe; anything else gives the empty
        /// stream.
        /// </summary>
        public Flowable ResolveTailFormArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.LvwColumnRight)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Combines two streams for the same exp and frame: an immediate ZeroValue test and a
        /// second stream wrapped in a GenericPromise instead of being computed here.
        /// </summary>
        public Flowable InterleaveWithFallback(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // localframe is the same frame reference, kept for the promise's data.
            Frame localframe = cframe;
            Flowable result = null;
            // Gives cframe when exp is equalp to ZeroValue and the empty stream otherwise, so the
            // first stream holds the frame only for that marker.
            result = this.CheckEmptyMarker(exp, cframe, env, globals);
            Flowable brr = result;
            StreamClosure self = this;
            int programcounter = 7;
            // Unlike the flatmap cases, a promise gets no frame from a stream, so exp and the
            // frame are carried in sdata along with env and globals.
            object[] sdata = new object[] {
                    exp,
                    localframe,
                    env,
                    globals};
            // interleave merges results from the immediate stream with those of the promise under
            // code 7, so when the first stream is empty only the promise side can supply frames.
            return brr.interleave(new GenericPromise(self, programcounter, sdata));
        }
        
        /// <summary>
        /// Each EvaluateWith method passes its arguments unchanged to one expansion method and adds
        /// no logic.
        /// </summary>
        public Flowable EvaluateWithPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.ExpandSequenceForm(exp, cframe, env, globals);
        }
        
        public Flowable EvaluateWithSuffix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.ExpandChainForm(exp, cframe, env, globals);
        }
        
        public Flowable EvaluateWithRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.ExpandRestForm(exp, cframe, env, globals);
        }
        
        public Flowable EvaluateWithHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.ExpandHeadForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Note the negation: any exp not equalp to ZeroValue gives the empty stream, and only a
        /// match passes cframe through.
        /// </summary>
        public Flowable CheckEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(VbConstantMappings.ZeroValue)) {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }
        
        /// <summary>
        /// Needs a dot form whose first argument is itself a dot form led by the id form of
        /// MsComCtlLib, checked through ResolveSequenceHead and ResolveSequenceRest.
        /// </summary>
        public Flowable ExpandSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol))) != null)) {
                return this.ExpandSequenceFormArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ExpandSequenceFormArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // If the nested head fails, st is empty and the whole result is empty.
                Flowable st = this.ResolveSequenceHead(exp.car, cframe, env, globals);
                StreamClosure self = this;
                // The outer level uses code 3 and the nested level in ResolveSequenceHeadArgs uses
                // code 2, so each level's remaining arguments go to a differently coded function.
                int programcounter = 3;
                object[] sdata = new object[] {
                        exp.cdr,
                        env,
                        globals};
                return st.flatmap(new GenericInternalFunction(self, programcounter, sdata));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a one-element list only and resolves that element; nil or a longer list gives
        /// the empty stream.
        /// </summary>
        public Flowable ResolveSequenceOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return this.ResolveSequenceOperandExpr(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same entry test as ExpandFirstForm; the arguments go to ResolveSequenceOperandArgs.
        /// </summary>
        public Flowable ResolveSequenceOperandExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)) {
                return this.ResolveSequenceOperandArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as ResolveChainOperandArgs: exactly one argument, equalp to LvwColumnLeft.
        /// </summary>
        public Flowable ResolveSequenceOperandArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.LvwColumnLeft)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The inner dot form: a non-null DotSymbol check passes its arguments to
        /// ResolveSequenceHeadArgs.
        /// </summary>
        public Flowable ResolveSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol))) != null)) {
                return this.ResolveSequenceHeadArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ResolveSequenceHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // The inner first argument must be the id form of MsComCtlLib; the inner exp.cdr
                // travels in sdata to the code 2 function.
                Flowable st = this.ResolveSequenceRest(exp.car, cframe, env, globals);
                StreamClosure self = this;
                int programcounter = 2;
                object[] sdata = new object[] {
                        exp.cdr,
                        env,
                        globals};
                return st.flatmap(new GenericInternalFunction(self, programcounter, sdata));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a one-element list only and resolves that element; nil or a longer list gives
        /// the empty stream.
        /// </summary>
        public Flowable ResolveSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return this.ResolveSequenceTailExpr(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same entry test as ExpandFirstForm; the arguments go to ResolveSequenceTailArgs.
        /// </summary>
        public Flowable ResolveSequenceTailExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)) {
                return this.ResolveSequenceTailArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument, equalp to ListColumnAlignmentConstants, returns cframe; anything
        /// else gives the empty stream.
        /// </summary>
        public Flowable ResolveSequenceTailArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.ListColumnAlignmentConstants)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Called by ResolveSequenceHeadArgs on the first argument of the inner dot form.
        /// </summary>
        public Flowable ResolveSequenceRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)) {
                return this.ResolveSequenceRestArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as ResolveFirstOperandArgs: exactly one argument, equalp to MsComCtlLib.
        /// </summary>
        public Flowable ResolveSequenceRestArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.MsComCtlLib)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached through EvaluateWithSuffix: a dot form whose first argument must pass
        /// ResolveChainHead.
        /// </summary>
        public Flowable ExpandChainForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol))) != null)) {
                return this.ExpandChainFormArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// For example, with arguments (id ListColumnAlignmentConstants) followed by two more
        /// items, ResolveChainHead returns cframe, and the flatmap hands those two items, env and
        /// globals to the code 1 function.
        /// </summary>
        public Flowable ExpandChainFormArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                Flowable st = this.ResolveChainHead(exp.car, cframe, env, globals);
                StreamClosure self = this;
                int programcounter = 1;
                object[] sdata = new object[] {
                        exp.cdr,
                        env,
                        globals};
                return st.flatmap(new GenericInternalFunction(self, programcounter, sdata));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a one-element list only and resolves that element; nil or a longer list gives
        /// the empty stream.
        /// </summary>
        public Flowable ResolveChainOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return this.ResolveChainOperandExpr(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same entry test as ExpandFirstForm; the arguments go to ResolveChainOperandArgs.
        /// </summary>
        public Flowable ResolveChainOperandExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)) {
                return this.ResolveChainOperandArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument, equalp to LvwColumnLeft, returns cframe; anything else gives the
        /// empty stream.
        /// </summary>
        public Flowable ResolveChainOperandArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.LvwColumnLeft)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the same input as ExpandFirstForm: an id form whose only argument is
        /// ListColumnAlignmentConstants.
        /// </summary>
        public Flowable ResolveChainHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)) {
                return this.ResolveChainHeadArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A single argument equalp to ListColumnAlignmentConstants returns cframe; a longer list
        /// or nil gives the empty stream, which also empties ExpandChainForm's result.
        /// </summary>
        public Flowable ResolveChainHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(VbConstantMappings.ListColumnAlignmentConstants)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
