/*
 * Implements several small pattern-matching goals for a nondeterministic evaluator: each goal
 * takes an expression and a frame and returns a stream of frames, where an unchanged or extended
 * frame means success and KStream.theEmptyStream means no match. Most goals are pairs: a functor
 * check through WfeHelper.wfeFunctorCheckExpression against a MigrationSymbols marker, then an
 * argument checker on the cdr that either requires zero arguments, requires one argument, or binds
 * arguments into the frame. ChainGoals and ChainDefaultGoals match the first argument and pass the
 * rest to a GenericInternalFunction continuation through flatmap. InterleaveGoals and
 * InterleaveAlternatives merge a direct match with a GenericPromise alternative. EvaluateToBoolean
 * and EvaluateHeadToBoolean start such a search from PairFrame.nil and turn its outcome into
 * Globals.TRUE or Globals.FALSE, while ExecuteAndForce builds a call through functions looked up
 * in the environment.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using S = Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;

    public partial class NondeterministicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Succeeds only for an IdReference form whose single argument equals
        /// SexpressionAtoms.ArrayTypeName. For example, (IdReference ArrayTypeName) yields cframe,
        /// while (IdReference) or (IdReference ArrayTypeName x) yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCdrIfMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result is the matched form. It is cast to Compound so its cdr, the
            // argument list, can be handed to ValidateSingleOperand. If the result is not a
            // Compound, the cast throws InvalidCastException.
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.IdReference)) != null){
                return ValidateSingleOperand(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The condition rejects an empty list first, so exp.cdr and exp.car are never read on nil.
        /// It then rejects lists with more than one element, and finally a single element that is
        /// not equalp to ArrayTypeName. The frame is returned unchanged, so a success adds no
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(((object)exp == (object)S::compounds.Compound.nil|| (object)exp.cdr != (object)S::compounds.Compound.nil|| !exp.car.equalp((Sexp)SexpressionAtoms.ArrayTypeName)))){
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Evaluates to Globals.TRUE when the goals built from the computed expression yield a
        /// stream other than the empty-stream singleton, and to Globals.FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateToBoolean(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Gets a function via MUtils.the_sexecuting from GetType and the value bound to
            // SymbolTableSymbol. It applies that function to a one-element list holding the
            // current value of Exp, and takes the head of the result as the expression to test.
            Sexp a = MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable( MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable( MigrationSymbols.Exp).crossCons((Flowable)S::compounds.Compound.nil), null, globals).getHead();
            Flowable b = null;
            Frame c = PairFrame.nil;
            // The search starts from PairFrame.nil, so no earlier bindings influence the match.
            // The test compares by reference with KStream.theEmptyStream, so only that exact
            // instance counts as failure.
            if(!(((b=InterleaveGoals(a, c, env, globals)) == KStream.theEmptyStream))){
                return Globals.TRUE;
            }
            else
            {
                b = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Combines two sources of solutions for the same expression: the direct
        /// StringMarker-with-no-arguments match and a deferred alternative. The caller sees frames
        /// from both through interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGoals(Sexp exp,
    Frame cframe,
    Environment env,
    Globals globals) {
            Frame a = cframe;
            Flowable b = null;
            b = MatchFormAndCdr(exp, cframe, env, globals);
            // The promise holds this closure, the tag 21, the expression and the incoming frame
            // saved in a. The deferred branch is therefore built from the same starting frame as
            // the direct match, and is only evaluated when the interleaved stream asks for it.
            return b.interleave(new GenericPromise (this, 21, exp,
        a,
        env,
        globals));
        }
        
        /// <summary>
        /// Kept as a separate entry point; it adds nothing beyond forwarding to MatchFormAndRun
        /// with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolve(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFormAndRun(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the StringMarker functor and then accepts any number of arguments. A matching
        /// form always yields one frame with the argument list bound to Size.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormAndRun(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.StringMarker)) != null){
                return RunWithCdr(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the argument list as both the segment start and the iseg parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentVariable(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Size to a SegmentAtom that spans from exp up to nil, that is, the whole
            // remaining argument list. For (StringMarker a b), Size is bound to a segment holding
            // a and b. For (StringMarker), the segment is empty and the match still succeeds.
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Size, new S::atoms.SegmentAtom(exp, S::compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Matches the same StringMarker functor as MatchFormAndRun but, unlike it, demands an
        /// empty argument list. (StringMarker) succeeds and (StringMarker a) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormAndCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.StringMarker)) != null){
                return CheckEmptyCdr(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only the exact nil instance, compared by reference, and returns the frame with
        /// no new bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((((object)exp == (object)S::compounds.Compound.nil))){
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs two calls through functions looked up in the environment. The first is forced
        /// completely before the second is built and returned as this method's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAndForce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies the function bound to LogEwi to the list (value of
            // LogmUpgradedToUseFunction, UnicodeGetBytesCallName). forceAllSolutions runs every
            // solution of that call before continuing, and its result is discarded, so the call
            // matters only for its effects.
            env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmUpgradedToUseFunction).crossCons(((Sexp)SexpressionAtoms.UnicodeGetBytesCallName).crossCons((Flowable)S::compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Returns FuncallKeyword applied to two arguments: IdKeyword applied to the
            // one-element list (UnicodeGetBytesMethod), and ResResult applied to ValArg applied to
            // the current value of Exp. The ?? assignment creates that one-element list once and
            // keeps reusing the same instance stored in SexpressionAtoms.CompoundSlot04.
            return env.lookupVariable(MigrationSymbols.FuncallKeyword).apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply(SexpressionAtoms.CompoundSlot04 ?? (SexpressionAtoms.CompoundSlot04 = new S::compounds.Compound(SexpressionAtoms.UnicodeGetBytesMethod, S::compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.ValArg).apply(env.lookupVariable(MigrationSymbols.Exp).crossCons((Flowable)S::compounds.Compound.nil), null, globals).crossCons((Flowable)S::compounds.Compound.nil), null, globals).crossCons((Flowable)S::compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Requires the CoerceMarker functor and hands its arguments to ChainGoals, which needs at
        /// least one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormAndFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.CoerceMarker)) != null){
                return ChainGoals(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fails on an empty argument list. Otherwise it matches the first argument with
        /// MatchFunctorHead2 and feeds every frame that match yields, one by one, into a
        /// continuation that handles the remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(((object)exp == (object)S::compounds.Compound.nil))){
                // The GenericInternalFunction holds this closure, the tag 20, the rest of the
                // list, env and globals. flatmap calls it for each frame from the first match and
                // joins the resulting streams. If the first match is empty, the continuation never
                // runs.
                return MatchFunctorHead2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, exp.cdr,
        env,
        globals));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds it to Exp in the frame. For (x), Exp is bound to
        /// x. For () or (x y), the empty stream is returned and no binding is made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The nil check comes first, so exp.cdr is not read when the list is empty.
            if(!(((object)exp == (object)S::compounds.Compound.nil|| (object)exp.cdr != (object)S::compounds.Compound.nil))){
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Exp, exp.car));
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a ByteMarker form that has no arguments. Within ChainGoals this is the test
        /// applied to each first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.ByteMarker)) != null){
                return CheckNilOperand(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only on the exact nil instance, compared by reference, and leaves the frame
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((((object)exp == (object)S::compounds.Compound.nil))){
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the ArrayMarker functor, then binds the first argument and the rest of the list
        /// separately through BindFirstAndRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.ArrayMarker)) != null){
                return BindFirstAndRest(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one argument. For (T a b), TypeSymbol is bound to T and SSymbol to the
        /// segment (a b). For (T) alone, SSymbol is bound to an empty segment. For an empty list,
        /// nothing is bound and the empty stream is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(((object)exp == (object)S::compounds.Compound.nil))){
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeSymbol, exp.car));
                // The cast to Compound assumes the tail of the argument list is itself a list. A
                // dotted tail that is not a Compound would throw InvalidCastException here.
                exp = (S::compounds.Compound)exp.cdr;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Reached only after TypeSymbol has been bound. The segment binding is therefore added
            // on top of the frame that already holds the first argument.
            return BindRestSegment2(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds SSymbol to everything from exp up to nil. This binding cannot fail, so every
            // list that reaches this point yields exactly one frame.
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.SSymbol, new S::atoms.SegmentAtom(exp, S::compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Binds Primitive to the whole expression without checking its shape, so any input
        /// produces one extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Primitive, expr));
            return cframe;
        }
        
        /// <summary>
        /// Takes the head of the value bound to VarType and reports Globals.TRUE when the
        /// alternatives for it produce a stream other than the empty-stream singleton. Otherwise it
        /// reports Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadToBoolean(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp a = env.lookupVariable(MigrationSymbols.VarType).getHead();
            Flowable b = null;
            Frame c = PairFrame.nil;
            // As in EvaluateToBoolean, the search starts from PairFrame.nil and failure is
            // detected by reference equality with KStream.theEmptyStream.
            if(!(((b=InterleaveAlternatives(a, c, env, globals)) == KStream.theEmptyStream))){
                return Globals.TRUE;
            }
            else
            {
                b = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Merges the type test from CheckTypeOrFrame with a deferred alternative for the same
        /// expression. Both start from the incoming frame saved in a.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame a = cframe;
            Flowable b = null;
            b = CheckTypeOrFrame(exp, cframe, env, globals);
            // The promise holds this closure, the tag 19 and the same expression, frame, env and
            // globals, so the deferred branch is evaluated only when the interleaved stream
            // reaches it.
            return b.interleave(new GenericPromise (this, 19, exp,
        a,
        env,
        globals));
        }
        
        /// <summary>
        /// Forwards unchanged to MatchFormAndSkip, which matches an ArrayMarker form with at least
        /// one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToAltPath(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFormAndSkip(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToAltPathTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFormNilCheck(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToAltPathThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFormCheckType(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Yields the unchanged frame when AMHelper.isType accepts the expression as
        /// VbAssignmentLateBindingType, and the empty stream otherwise. No bindings are added in
        /// either case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeOrFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(AMHelper.isType(MigrationSymbols.VbAssignmentLateBindingType, exp, env, globals))){
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }else return cframe;        }
        
        /// <summary>
        /// Uses the same ArrayMarker functor as MatchBindingForm. It does not bind anything,
        /// though: the argument list goes to ChainDefaultGoals, which matches each element in turn.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormAndSkip(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.ArrayMarker)) != null){
                return ChainDefaultGoals(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fails on an empty argument list. Otherwise it runs MatchFunctorAndRun on the first
        /// element and, for every frame that yields, continues with the remaining elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainDefaultGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(((object)exp == (object)S::compounds.Compound.nil))){
                // The continuation carries the tag 16 together with the tail of the list, env and
                // globals. flatmap joins the streams produced for each frame from the first match,
                // and an empty first match ends the chain.
                return MatchFunctorAndRun(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, exp.cdr,
        env,
        globals));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the whole argument list as a segment under Size through BindSegmentForm, passing
        /// the list as both parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefaultSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentForm(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same binding as BindSegmentVariable: Size gets a SegmentAtom running from exp to nil,
        /// and the match always succeeds, even for an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Size, new S::atoms.SegmentAtom(exp, S::compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Matches a ByteMarker form that has no arguments. It is the per-element test used by
        /// ChainDefaultGoals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAndRun(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.ByteMarker)) != null){
                return CheckNilResult(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Compares the argument list to nil by reference and returns the frame unchanged on
        /// success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((((object)exp == (object)S::compounds.Compound.nil))){
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchFunctorHead2 and MatchFunctorAndRun: the ByteMarker functor with no
        /// arguments. It is reached through DelegateToAltPathTwo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormNilCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.ByteMarker)) != null){
                return CheckNilTail(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((((object)exp == (object)S::compounds.Compound.nil))){
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Despite its name, this performs no type test. It requires the VariantMarker functor with
        /// no arguments, so (VariantMarker) succeeds and (VariantMarker x) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormCheckType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.VariantMarker)) != null){
                return CheckNilOnly(((S::compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only an empty argument list, compared by reference with nil, and leaves the
        /// frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((((object)exp == (object)S::compounds.Compound.nil))){
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
    }

}
