/*
 * Rewrites s-expression arguments by pattern matching and returns the rebuilt forms, choosing one
 * of four behaviours by the closure id passed at construction. Ids 3 and 2 bind a fixed-length
 * argument list and either return the second argument or pass three arguments to the value of
 * SelectiveRuleVarInForSymbol. Ids 1 and 0 run a backtracking matcher over a VbSubDecl form, or
 * over a Seq form that holds one, that contains a nested Seq. They rebuild the form with that Seq
 * and the remaining arguments wrapped in a SelectiveRuleVarInFor application. Each matching step
 * returns a frame stream, and later steps resume through flatmap or interleave, which call back
 * into call with a numeric label and saved state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq {
    /// <summary>
    /// Closure whose apply output depends on closureid. The apply, matching and rebuilding methods
    /// all read variables through env, the environment given to the base constructor. Frames built
    /// by the matchers are adjoined onto that environment before any template is rebuilt.
    /// </summary>
    [System.Serializable]
    public class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Binds an argument list of exactly two elements: the first to VarNameSymbol and the
        /// second to CodeSymbol, in a new frame. Any other length returns the empty stream, which
        /// apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame flist = PairFrame.nil;

        // Length must be exactly 2. For example, (a b) binds a and b, while (a) or (a b c) gives
        // the empty stream.
        if (exp.Length() == 2)
        {
            flist = flist.addBinding(new Binding(LispSymbols.VarNameSymbol, ((Flowable)exp.car)));
            exp = exp.cdr;
            flist = flist.addBinding(new Binding(LispSymbols.CodeSymbol, ((Flowable)exp.car)));
            exp = exp.cdr;
            return flist;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Reads back the value that BindPairFrame bound to CodeSymbol. Closure id 3 therefore
        /// returns its second argument unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.CodeSymbol);
        }

        /// <summary>
        /// Same as BindPairFrame, but for exactly three arguments, bound in order to XSymbol,
        /// YSymbol and TSymbol. Any other length returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame flist = PairFrame.nil;

        if (exp.Length() == 3)
        {
            flist = flist.addBinding(new Binding(LispSymbols.XSymbol, ((Flowable)exp.car)));
            exp = exp.cdr;
            flist = flist.addBinding(new Binding(LispSymbols.YSymbol, ((Flowable)exp.car)));
            exp = exp.cdr;
            flist = flist.addBinding(new Binding(LispSymbols.TSymbol, ((Flowable)exp.car)));
            exp = exp.cdr;
            return flist;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Builds the list (X Y T) from the three bound values, ending in Compound.nil, and applies
        /// the value bound to SelectiveRuleVarInForSymbol to it, passing null as the apply
        /// expression argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTripleTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.SelectiveRuleVarInForSymbol).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(env.lookupVariable(LispSymbols.YSymbol).crossCons(env.lookupVariable(LispSymbols.TSymbol).crossCons((Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Entry of the id 1 matcher. The first argument must be a VbSubDecl form, and its matches
        /// are then extended by label 8, which binds the remaining arguments to ParamsSymbol. An
        /// empty argument list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = PairFrame.nil;

        if (!(exp == (Compound.nil)))
        {
            // Each frame produced by matching the first argument is passed to call with label 8.
            // The state array holds exp.cdr, env and globals in that order.
            return (MatchFunctorHead(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Label 8 target: binds every argument after the first as the Params segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Params covers all of exp up to Compound.nil, so it takes every remaining argument, and
        /// it is added on top of the frame from the head match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((cframe).addBinding(new Binding(LispSymbols.ParamsSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }

        /// <summary>
        /// Checks that exp is a form headed by VbSubDeclSymbol. The helper's non-null result is
        /// then used as a Compound whose cdr holds the form's elements. A null result means no
        /// match and returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.VbSubDeclSymbol))) != null)
        {
            return ContinueSegmentMatch(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Starts the segment scan over the VbSubDecl elements, with the segment start and the scan
        /// position both at the first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Backtracking segment match. S1 is bound to the elements from iseg up to exp, and at each
        /// position the rest must start with a Seq form. For example, with elements (a b (Seq x y)
        /// c), positions a and b fail and S1 grows to (a b). At (Seq x y) the match gives
        /// Statements = (x y) and S2 = (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame from before S1 was added, so a resumed scan can bind a fresh S1
            // rather than the segment object changed below.
            Frame jframe = cframe;
        Flowable left = null;
        // The segment starts empty, with start and end both iseg. It is mutated by setEnd as the
        // scan advances, and the frame sees the change because it holds this same object.
        SegmentAtom segment = new SegmentAtom(iseg, exp);

        cframe = ((cframe).addBinding(new Binding(LispSymbols.S1Symbol, ((Flowable)(segment)))));
        while (!(exp == (Compound.nil)))
        {
            // A non-empty stream means the rest matched at this split point.
            if (!(((left = MatchRestSequence(exp, cframe, env, globals))) == KStream.theEmptyStream))
            {
                // Returns the matches for this split first, interleaved with a deferred
                // continuation. Label 7 resumes the scan one element further on, so later split
                // points are produced only on demand.
                return (left).interleave(new GenericPromise(this, 7, exp, iseg, jframe, env, globals));
            }

            // No match here, so this element joins S1: the scan advances and the shared segment's
            // end moves with it.
            exp = exp.cdr;
            segment.setEnd(exp);
        }

        // Reached with exp at Compound.nil, where MatchRestSequence returns the empty stream.
        return MatchRestSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp against a Seq form. The elements after it are then bound to
        /// S2 through label 6. A nil exp gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == (Compound.nil)))
        {
            // The label 6 state is exp.cdr, env and globals, which holds the elements after the
            // Seq form.
            return (MatchFunctorTail(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Label 6 target: binds the elements that follow the matched Seq form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddSegmentBindingTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 covers every element after the Seq form, through to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBindingTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((cframe).addBinding(new Binding(LispSymbols.S2Symbol, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }

        /// <summary>
        /// Checks that exp is a form headed by SeqSymbol, then binds that form's elements as
        /// Statements. Otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.SeqSymbol))) != null)
        {
            return BindFunctorTail(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Binds every element of the matched Seq form, as one segment, to the Statements symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddFunctorBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment runs from exp to Compound.nil, so it holds all elements of the Seq form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFunctorBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((cframe).addBinding(new Binding(LispSymbols.StatementsSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }

        /// <summary>
        /// Rebuilds the id 1 result from the adjoined bindings. It applies VbSubDecl to S1 followed
        /// by one new element and then S2. That element applies SelectiveRuleVarInFor to (Seq
        /// Statements...) followed by the Params elements. Each apply passes null as its expression
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RebuildMatchedExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.VbSubDeclSymbol).apply(env.lookupVariable(LispSymbols.S1Symbol).crossAppend(env.lookupVariable(LispSymbols.SelectiveRuleVarInForSymbol).apply(env.lookupVariable(LispSymbols.SeqSymbol).apply((env.lookupVariable(LispSymbols.StatementsSymbol).crossAppend((Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.ParamsSymbol).crossAppend((Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.S2Symbol).crossAppend((Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Entry of the id 0 matcher. The first argument must be a Seq form, which is scanned for a
        /// VbSubDecl element. The remaining arguments are then bound to Params through label 4. An
        /// empty argument list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = PairFrame.nil;

        if (!(exp == (Compound.nil)))
        {
            // The label 4 state is args.cdr, env and globals.
            return (MatchAlternativeHead(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Label 4 target: binds every argument after the first as the Params segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginAlternativeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddAlternativeBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Params again spans every remaining argument up to Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddAlternativeBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((cframe).addBinding(new Binding(LispSymbols.ParamsSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }

        /// <summary>
        /// Checks that the outer argument is headed by SeqSymbol, then scans its elements.
        /// Otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.SeqSymbol))) != null)
        {
            return BindAlternativeSegment(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Starts the outer scan with the PreStats segment empty at the first element of the Seq
        /// form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAlternativeRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Outer backtracking scan, of the same shape as MatchSegmentRest. PreStats grows over the
        /// elements that come before a VbSubDecl element that itself matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame jframe = cframe;
        Flowable left = null;
        SegmentAtom segment = new SegmentAtom(iseg, exp);

        // PreStats holds the mutable segment, and jframe keeps the frame from before it was added,
        // for the resumed scan.
        cframe = ((cframe).addBinding(new Binding(LispSymbols.PreStatsSymbol, ((Flowable)(segment)))));
        while (!(exp == (Compound.nil)))
        {
            if (!(((left = MatchAlternativeTail(exp, cframe, env, globals))) == KStream.theEmptyStream))
            {
                // Label 3 resumes this scan at exp.cdr with the original iseg and jframe, so later
                // split points stay lazy.
                return (left).interleave(new GenericPromise(this, 3, exp, iseg, jframe, env, globals));
            }

            exp = exp.cdr;
            // The element failed to match, so it is absorbed into PreStats.
            segment.setEnd(exp);
        }

        return MatchAlternativeTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp as a VbSubDecl form, then binds the elements after it to
        /// PostStats through label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == (Compound.nil)))
        {
            return (MatchAlternativeFunctor(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Label 2 target: binds the elements that follow the matched VbSubDecl element in the
        /// outer Seq.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddAlternativeTailBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// PostStats covers every element after the matched VbSubDecl form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddAlternativeTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((cframe).addBinding(new Binding(LispSymbols.PostStatsSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }

        /// <summary>
        /// Checks for a VbSubDecl head, then runs the inner segment scan over that form's elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.VbSubDeclSymbol))) != null)
        {
            return BindAlternativeFunctor(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Starts the inner scan with S1 empty at the first element of the VbSubDecl form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAlternativeSpread(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Inner backtracking scan. S1 grows over the VbSubDecl elements that come before a Seq
        /// element, the same way as in MatchSegmentRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSpread(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame jframe = cframe;
        Flowable left = null;
        SegmentAtom segment = new SegmentAtom(iseg, exp);

        cframe = ((cframe).addBinding(new Binding(LispSymbols.S1Symbol, ((Flowable)(segment)))));
        while (!(exp == (Compound.nil)))
        {
            // At each position it tries for a Seq element here. Success returns the matches
            // interleaved with a label 1 continuation, which resumes one element further on.
            if (!(((left = MatchOptionalSequence(exp, cframe, env, globals))) == KStream.theEmptyStream))
            {
                return (left).interleave(new GenericPromise(this, 1, exp, iseg, jframe, env, globals));
            }

            exp = exp.cdr;
            segment.setEnd(exp);
        }

        // With exp at Compound.nil, MatchOptionalSequence returns the empty stream.
        return MatchOptionalSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp as a Seq form, then binds the elements after it to S2 through
        /// label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == (Compound.nil)))
        {
            return (MatchOptionalHead(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Label 0 target: binds the VbSubDecl elements that follow the inner Seq.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginOptionalMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddOptionalBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 covers every element after the inner Seq up to Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOptionalBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((cframe).addBinding(new Binding(LispSymbols.S2Symbol, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }

        /// <summary>
        /// Checks for a Seq head, then binds that form's elements as Statements. Otherwise it
        /// returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.SeqSymbol))) != null)
        {
            return BindOptionalSegment(((Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
        }

        /// <summary>
        /// Binds every element of the inner Seq form, as one segment, to Statements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddOptionalSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment runs from exp to Compound.nil, covering the whole Seq body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((cframe).addBinding(new Binding(LispSymbols.StatementsSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }

        /// <summary>
        /// Rebuilds the id 0 result as Seq applied to PreStats, then the rewritten VbSubDecl
        /// element, then PostStats. The VbSubDecl element is built the same way as in
        /// RebuildMatchedExpression, from S1, Statements, Params and S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RebuildAlternativeExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.SeqSymbol).apply(env.lookupVariable(LispSymbols.PreStatsSymbol).crossAppend(env.lookupVariable(LispSymbols.VbSubDeclSymbol).apply(env.lookupVariable(LispSymbols.S1Symbol).crossAppend(env.lookupVariable(LispSymbols.SelectiveRuleVarInForSymbol).apply(env.lookupVariable(LispSymbols.SeqSymbol).apply((env.lookupVariable(LispSymbols.StatementsSymbol).crossAppend((Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.ParamsSymbol).crossAppend((Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.S2Symbol).crossAppend((Compound.nil)))), null, globals).crossCons(env.lookupVariable(LispSymbols.PostStatsSymbol).crossAppend((Compound.nil)))), null, globals);
        }

        // auxiliary function to do the inlined calls
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable ret = null;
            // The labels match the ones passed to GenericInternalFunction and GenericPromise
            // above. Each case casts the state array in the order those constructors received it.
            switch (label)
            {
                
            case 9: 
                {
                    // Label 9 serves id 1 when every match is wanted. It adjoins one match frame
                    // onto the closure's environment through the static addjoinresult field, then
                    // rebuilds from it.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    ret = RebuildMatchedExpression(InternalFunction.addjoinresult,((Globals)state[0]));
                    break;
                }
                
            case 8: 
                {
                    // Label 8: arg is a frame from the VbSubDecl head match, and state holds the
                    // remaining arguments, env and globals.
                    ret = BindSegmentHead(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                
            case 7: 
                {
                    // Label 7 resumes MatchSegmentRest one element past the saved position. The
                    // state holds exp, iseg, jframe, env and globals.
                    ret = MatchSegmentRest(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                }
                
            case 6: 
                {
                    ret = BeginSegmentMatch(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                
            case 5: 
                {
                    // Label 5 is the id 0 version of label 9: it adjoins one match frame and
                    // rebuilds with RebuildAlternativeExpression.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    ret = RebuildAlternativeExpression(InternalFunction.addjoinresult,((Globals)state[0]));
                    break;
                }
                
            case 4: 
                {
                    ret = BeginAlternativeMatch(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                
            case 3: 
                {
                    // Label 3 resumes the outer PreStats scan one element further on, starting
                    // from the frame saved before PreStats was bound.
                    ret = MatchAlternativeRest(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                }
                
            case 2: 
                {
                    // Label 2: arg is the frame from the inner VbSubDecl match, and state[0] holds
                    // the outer elements after it.
                    ret = BindAlternativeTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                
            case 1: 
                {
                    // Label 1 resumes the inner S1 scan one element further on.
                    ret = MatchAlternativeSpread(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                }
                
            case 0: 
                {
                    // Label 0: arg is the frame with Statements bound, and state[0] holds the
                    // VbSubDecl elements after the inner Seq.
                    ret = BeginOptionalMatch(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                
            
        }

            // A label outside 0 to 9 leaves ret as null.
            return ret;
        }

        /// <summary>
        /// Selects the behaviour of apply. Values 0 to 3 have cases, and any other value makes
        /// apply return null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored. Only the id and the base environment are kept.
        /// </summary>
        public SegmentMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the matcher chosen by closureid against args. When exp is CallXOperatorSymbol,
        /// every match is rebuilt and returned as a stream. Otherwise only the first match frame is
        /// rebuilt. When nothing matches, the fallback after the switch decides the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable ret = null;
        Flowable join = null;

        // join stays null for an unknown id, so the no-match fallback below is skipped for that
        // case.
        switch (closureid)
        {
            
            // Id 3 returns the second of exactly two arguments.
            case 3: 
                {
                    if (!((join = BindPairFrame(args, env, globals)) == KStream.theEmptyStream))
                {
                    ret = LookupBoundValue(env.adjoin(((Frame)join.getHead())), globals);
                }
                else
                {
                    ret = null;
                }
                    break;
                }
                
            // Id 2 applies the SelectiveRuleVarInFor value to exactly three arguments.
            case 2: 
                {
                    if (!((join = BindTripleFrame(args, env, globals)) == KStream.theEmptyStream))
                {
                    ret = ApplyTripleTemplate(env.adjoin(((Frame)join.getHead())), globals);
                }
                else
                {
                    ret = null;
                }
                    break;
                }
                
            // Id 1 rewrites a VbSubDecl form that contains a Seq.
            case 1: 
                {
                    if (!((join = MatchSequenceHead(args, env, globals)) == KStream.theEmptyStream))
                {
                    // The check is by reference equality with CallXOperatorSymbol. Any other exp
                    // takes only the head frame of the match stream.
                    if (!(exp == LispSymbols.CallXOperatorSymbol))
                    {
                        ret = RebuildMatchedExpression(env.adjoin(((Frame)join.getHead())), globals);
                    }
                    else
                    {
                        // Flatmaps over all matches, so each split point found by the lazy scans
                        // gives one rebuilt form.
                        ret = (join).flatmap(new GenericInternalFunction(this, 9, globals));
                    }
                }
                else
                {
                    ret = null;
                }
                    break;
                }
                
            // Id 0 rewrites a Seq whose elements include a VbSubDecl that contains a Seq.
            case 0: 
                {
                    if (!((join = MatchAlternativeSequence(args, env, globals)) == KStream.theEmptyStream))
                {
                    if (!(exp == LispSymbols.CallXOperatorSymbol))
                    {
                        ret = RebuildAlternativeExpression(env.adjoin(((Frame)join.getHead())), globals);
                    }
                    else
                    {
                        ret = (join).flatmap(new GenericInternalFunction(this, 5, globals));
                    }
                }
                else
                {
                    ret = null;
                }
                    break;
                }
                
            
        }

        // No match from any id: the result depends on what exp is.
        if (join == KStream.theEmptyStream)
        {
            // In stream mode, failure is the empty stream.
            if (exp == LispSymbols.CallXOperatorSymbol)
            {
                ret = KStream.theEmptyStream;
            }
            else if ((exp is SymbolAtom))
            {
                // A symbol exp is returned unchanged as the failure result.
                ret = exp;
            }
            else
            {
                // Any other exp on failure raises OutOfTheLanguageException carrying that exp.
                throw new OutOfTheLanguageException(exp);
            }
        }

            return ret;
        }

        /// <summary>
        /// Makes a closure with the same id over the given environment. The null globals is ignored
        /// by the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SegmentMatchClosure(closureid, env, null);
        }

    }

}
