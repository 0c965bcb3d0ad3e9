/*
 * Matches parsed expression trees against fixed shapes, going down one level per method. A functor
 * check strips off the head symbol, and an argument method checks the list length and hands single
 * elements to the next matcher. Every matcher returns the current frame on success, possibly with
 * new bindings, or the empty stream on failure, so results can be chained with flatmap. When a
 * shape goes on past a nested match, the remaining arguments, env and globals are captured in a
 * GenericInternalFunction, which receives the frames the nested match produced. MatchDefinition
 * reads a GlobalVarSymbol binding that must already be in the frame.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.PatternMatching2 {
    public partial class PatternClosure : ClosureAtom {
        /// <summary>
        /// Entry for a call whose one argument is a dot ending in the GetHdc id. When the functor
        /// check returns non-null, its value is cast to Compound and its cdr, the argument list, is
        /// passed on. A different head yields the empty stream.
        /// </summary>
        public Flowable MatchGetHdcCall ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.FuncallSymbol )) != null) {
            return this.MatchGetHdcCallArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// The test accepts exactly one argument. For (A), exp.cdr is nil and matching goes on. An
        /// empty list fails, and so does (A B), whose cdr is (B).
        /// </summary>
        public Flowable MatchGetHdcCallArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) ) {
            return MatchGetHdcDot ( exp.car, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires the call's single argument to be a dot expression.
        /// </summary>
        public Flowable MatchGetHdcDot ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.DotSymbol )) != null) {
            return this.MatchGetHdcDotArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// The dot's first argument is the receiver. It is bound under GlobalVarArrowSymbol before
        /// the second argument is checked, so the binding travels with the frame into the id match.
        /// </summary>
        public Flowable MatchGetHdcDotArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { bool a = exp == Compound.nil;
            if ( !a ) {
                cframe = cframe.addBinding ( new Binding ( CommonSymbols.GlobalVarArrowSymbol, (Flowable) exp.car ) );
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // After the receiver, exactly one element must remain, the member id. A dot with one
            // argument or with three arguments fails here.
            a = exp == Compound.nil || exp.cdr != Compound.nil;
            if ( !a ) {
                return MatchGetHdcId ( exp.car, cframe, env, globals );
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchGetHdcId ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.IdSymbol )) != null) {
            return this.MatchGetHdcIdArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when the id has exactly one argument that compares equalp to GetHdcName.
        /// The frame is then returned unchanged as the only result.
        /// </summary>
        public Flowable MatchGetHdcIdArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp ( TeeChartMappingNames.GetHdcName ) ) ) {
            return cframe;
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a long expression only when it has no arguments at all: (long) succeeds and
        /// (long X) fails.
        /// </summary>
        public Flowable MatchLong ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.LongSymbol )) != null) {
            return this.MatchLongArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchLongArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( exp == Compound.nil ) {
            return cframe;
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an assignment whose target is an id. The target name is bound under VarSymbol,
        /// and the rest of the assignment is matched by the function captured in
        /// MatchAssignmentArgs.
        /// </summary>
        public Flowable MatchAssignment ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.AssignOperatorSymbol )) != null) {
            return this.MatchAssignmentArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchAssignmentArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( exp != Compound.nil ) {
            // MatchVarId runs first, so the frames the continuation receives already carry the
            // VarSymbol binding. exp.cdr, the assigned side, travels in the captured arguments
            // together with env and globals.
            return this.MatchVarId ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals } ) );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Takes the remaining operand list and requires exactly one value, which must be a call to
        /// a dot expression.
        /// </summary>
        public Flowable MatchAssignedValue ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) ) {
            return MatchToInt32Call ( exp.car, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchToInt32Call ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.FuncallSymbol )) != null) {
            return this.MatchToInt32CallArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same single-argument rule as the other call matchers: (funcall D) continues with D, and
        /// anything shorter or longer fails.
        /// </summary>
        public Flowable MatchToInt32CallArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) ) {
            return MatchToInt32Dot ( exp.car, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchToInt32Dot ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.DotSymbol )) != null) {
            return this.MatchToInt32DotArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// The dot's receiver must itself match MatchInnerGetHdcCall. Each frame it yields is
        /// handed to the captured function together with the dot's remaining arguments.
        /// </summary>
        public Flowable MatchToInt32DotArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( exp != Compound.nil ) {
            return this.MatchInnerGetHdcCall ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction(this, 36, new object[] { exp.cdr, env, globals } ) );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Expects the dot's remaining arguments to be exactly one element, an id naming
        /// ToInt32Name.
        /// </summary>
        public Flowable MatchToInt32IdRest ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) ) {
            return MatchToInt32Id ( exp.car, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchToInt32Id ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.IdSymbol )) != null) {
            return this.MatchToInt32IdArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for an id with exactly one argument that is equalp to ToInt32Name, and
        /// returns the frame it was given.
        /// </summary>
        public Flowable MatchToInt32IdArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp ( TeeChartMappingNames.ToInt32Name ) ) ) {
            return cframe;
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape as MatchGetHdcCall, but a separate chain, so the nested receiver match can
        /// run inside the ToInt32 dot.
        /// </summary>
        public Flowable MatchInnerGetHdcCall ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.FuncallSymbol )) != null) {
            return this.MatchInnerGetHdcCallArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchInnerGetHdcCallArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) ) {
            return MatchInnerGetHdcDot ( exp.car, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchInnerGetHdcDot ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.DotSymbol )) != null) {
            return this.MatchInnerGetHdcDotArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchInnerGetHdcDotArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { bool a = exp == Compound.nil;
            if ( !a ) {
                // Binds the inner receiver under GlobalVarArrowSymbol, the same key the outer
                // GetHdc chain uses.
                cframe = cframe.addBinding ( new Binding ( CommonSymbols.GlobalVarArrowSymbol, (Flowable) exp.car ) );
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            a = exp == Compound.nil || exp.cdr != Compound.nil;
            if ( !a ) {
                return MatchInnerGetHdcId ( exp.car, cframe, env, globals );
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchInnerGetHdcId ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.IdSymbol )) != null) {
            return this.MatchInnerGetHdcIdArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Final check of the inner chain: a single argument equalp to GetHdcName. Any other name
        /// or count gives the empty stream.
        /// </summary>
        public Flowable MatchInnerGetHdcIdArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp ( TeeChartMappingNames.GetHdcName ) ) ) {
            return cframe;
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchVarId ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.IdSymbol )) != null) {
            return this.MatchVarIdArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the single id argument under VarSymbol, and the frame returned by addBinding is
        /// the result. An id with zero arguments or with several arguments fails.
        /// </summary>
        public Flowable MatchVarIdArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) ) {
            return cframe.addBinding ( new Binding ( CommonSymbols.VarSymbol, (Flowable) exp.car ) );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a definition whose first argument equals the value already bound under
        /// GlobalVarSymbol. The second argument is then passed to EvaluateAlternateForm.
        /// </summary>
        public Flowable MatchDefinition ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.DefSymbol )) != null) {
            return this.MatchDefinitionArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// The nil test comes first, so getBinding is consulted only when there is a first
        /// argument. The frame must already hold a GlobalVarSymbol binding, and its first value is
        /// compared with equalp.
        /// </summary>
        public Flowable MatchDefinitionArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { bool a = exp == Compound.nil || !cframe.getBinding ( CommonSymbols.GlobalVarSymbol ).firstValue ().equalp ( exp.car );
            if ( !a ) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            a = exp == Compound.nil;
            if ( !a ) {
                // A second argument is required. The frames EvaluateAlternateForm yields for it
                // flow into the captured function along with any further arguments.
                return EvaluateAlternateForm ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction(this, 35, new object[] { exp.cdr, env, globals } ) );
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one remaining element, which must be a call with a single dot argument.
        /// </summary>
        public Flowable MatchTrailingCallRest ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) ) {
            return MatchTrailingCall ( exp.car, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchTrailingCall ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.FuncallSymbol )) != null) {
            return this.MatchTrailingCallArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchTrailingCallArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( !( exp == Compound.nil || exp.cdr != Compound.nil ) ) {
            return MatchTrailingDot ( exp.car, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        public Flowable MatchTrailingDot ( Sexp exp, Frame cframe, Environment env, Globals globals ) { if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, CommonSymbols.DotSymbol )) != null) {
            return this.MatchTrailingDotArgs ( ( (Compound) exp ).cdr, cframe, env, globals );
        }
        return KStream.theEmptyStream;
        }
        /// <summary>
        /// The dot's first argument goes through EvaluateSecondSingleForm instead of a fixed-shape
        /// matcher. Each frame it yields is passed, with the remaining dot arguments, to the
        /// captured function.
        /// </summary>
        public Flowable MatchTrailingDotArgs ( Compound exp, Frame cframe, Environment env, Globals globals ) { if ( exp != Compound.nil ) {
            return this.EvaluateSecondSingleForm ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction(this, 34, new object[] { exp.cdr, env, globals } ) );
        }
        return KStream.theEmptyStream;
        }
    }
}
