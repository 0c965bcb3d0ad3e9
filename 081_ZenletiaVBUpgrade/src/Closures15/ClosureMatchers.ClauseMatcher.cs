/*
 * Checks parsed s-expressions against fixed rule shapes and returns a stream of frames. On success
 * the stream is the incoming frame, possibly extended with a binding; on failure it is
 * KStream.theEmptyStream. Each match override hands off to a chain of small steps, and each step
 * checks a functor through WfeHelper, checks a list's length, or compares one element with equalp
 * against a literal. Alternatives run one branch at once and interleave it with a GenericPromise,
 * which later re-enters through call with a label and packed state. Sequences are chained with
 * flatmap over a GenericInternalFunction whose call gets each resulting frame as arg, so labels
 * and state order must agree with each call switch.
 */
using System;
namespace Zenletia.VBUpgrade.Closures15{
    public partial class ClosureMatchers : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        /// <summary>
        /// ClauseMatcher accepts an expression that passes the IdKeyword functor check and whose
        /// cdr is a one-element list holding DirLabel or VbDirName. For each literal the element
        /// equals, it yields the frame unchanged; it adds no bindings.
        /// </summary>
        [Serializable()]
        public class ClauseMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc{
            /// <summary>
            /// Stores the environment in the private field; every matching method below takes its
            /// own env parameter, which shadows this field inside it.
            /// </summary>
            public ClauseMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e):base(){
                env=e;
            }
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
            /// <summary>
            /// WfeHelper returns null when the IdKeyword functor check fails, which gives the empty
            /// stream. Otherwise its result is cast to Compound and only its cdr is matched
            /// further. The assignment reuses exp, so after the test exp refers to the helper's
            /// result, not the caller's argument.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword))!=((object) (null))){
                    return MatchPairCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                // Lets through only a one-element list: nil fails, and so does any list whose cdr
                // is not nil. Example: (DirLabel) goes on to MatchFirstArg with DirLabel, while
                // (DirLabel VbDirName) yields the empty stream.
                if(!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
                    return MatchFirstArg(exp.car, cframe, env, globals);
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Offers two alternatives for the same element. The DirLabel test runs at once, and
            /// the VbDirName test waits in a promise under label 0. interleave merges the two
            /// streams, so an element equal to neither literal gives no frames.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                // The frame is copied into a local before the eager branch runs, and that copy is
                // what the promise captures.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe=cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable oldFlow=null;
                oldFlow=MatchTrailingSymbol(exp, cframe, env, globals);
                // The state array order is expression, frame, environment, globals. It must match
                // the casts in case 0 of call, or the promise's later call will throw on the
                // casts.
                return oldFlow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[]{exp, _cframe, env, globals}));
            }
            /// <summary>
            /// Deferred branch, reached through call label 0. On success the frame itself is
            /// returned as the result, with no binding added.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if(exp.equalp(FileRuleLiterals.VbDirName)){
                    return cframe;
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Eager branch of MatchFirstArg; it has the same shape as MatchLeadingSymbol but
            /// compares against DirLabel.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if(exp.equalp(FileRuleLiterals.DirLabel)){
                    return cframe;
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Re-entry point for deferred work. Label 0 is the promise built in MatchFirstArg with
            /// its four-item state; arg is not read. Any other label leaves result null, so a new
            /// label needs its own case here.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
                switch(label){
                    case 0:{
                        result=MatchLeadingSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
                    }
                }
                return result;
            }
            /// <summary>
            /// Entry point used by the matcher runtime. The whole test starts with the IdKeyword
            /// head check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                return TryMatchHead(exp, cframe, env, globals);
            }
        }
        public partial class AlternativeMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc{
            /// <summary>
            /// MatchExpression succeeds only when the expression itself equals DirLabel, and
            /// returns the frame unchanged.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if(exp.equalp(FileRuleLiterals.DirLabel)){
                    return cframe;
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Runs MatchTypedTail at once and MatchTypedHead later under label 0, then interleaves
            /// them. An expression that is either the equal or the not-equal keyword, bare or
            /// typed, yields the frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                // The local copy of the frame is what the promise's state captures, in the
                // four-item order that call case 0 unpacks.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe=cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable oldFlow=null;
                oldFlow=MatchTypedTail(exp, cframe, env, globals);
                return oldFlow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[]{exp, _cframe, env, globals}));
            }
            /// <summary>
            /// Accepts NotEqualKeyword as the expression itself, or as the inner expression of a
            /// typed expression. The || short-circuits, so getExpression is called only after
            /// typedExpressionp has returned true.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp.equalp(RuleSymbols.NotEqualKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.NotEqualKeyword)))){
                    return cframe;
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Mirrors MatchTypedHead for EqualKeyword; it is the eager branch of
            /// MatchAndInterleave.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp.equalp(RuleSymbols.EqualKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.EqualKeyword)))){
                    return cframe;
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The cases use two state layouts. Labels 0, 1, 2, 6, 7, 8 and 11 read four items
            /// (expression, frame, environment, globals), which is the promise layout. Labels 3, 4,
            /// 5, 9 and 10 read three items (a Compound, environment, globals) and take the frame
            /// from arg, which is the flatmap continuation layout SequenceMatcher also uses. Mixing
            /// the layouts makes the casts throw.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
                switch(label){
                    case 0:{
                        result=MatchTypedHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
                    }
                    case 1:{
                        result=MatchConstantC((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
                    }
                    case 2:{
                        result=BindPatternAlt((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
                    }
                    case 3:{
                        // Here the frame is the one produced by the preceding step and passed in
                        // as arg, not one stored when the continuation was built.
                        result=MatchSingleOptional((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
                    }
                    case 4:{
                        result=MatchKeywordAbsent((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
                    }
                    case 5:{
                        result=MatchSequenceStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
                    }
                    case 6:{
                        result=MatchTypedExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
                    }
                    case 7:{
                        result=MatchConstantA((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
                    }
                    case 8:{
                        result=BindPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
                    }
                    case 9:{
                        result=MatchSingleOrEmpty((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
                    }
                    case 10:{
                        result=MatchKeywordThenSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
                    }
                    case 11:{
                        result=MatchAlternativeHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
                    }
                }
                return result;
            }
            /// <summary>
            /// Entry point; all matching in this class starts from MatchAlternatives.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                return MatchAlternatives(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// SequenceMatcher accepts a NotEqualKeyword form whose cdr is (A B). A must be a
        /// FuncallKeyword form with cdr (C D E). C must be an IdKeyword form with cdr (VbDirName),
        /// E an IdKeyword form with cdr (DirectoryAttributeName), and B must equal EmptyString. D
        /// is not checked; it is bound to RuleSymbols.Path in each resulting frame.
        /// </summary>
        [Serializable()]
        public class SequenceMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc{
            /// <summary>
            /// Stores the environment in the private field; the matching methods take their own env
            /// parameter, which shadows it.
            /// </summary>
            public SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e):base(){
                env=e;
            }
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
            /// <summary>
            /// Head check with NotEqualKeyword. On success only the cdr of the helper's result is
            /// matched; a null result gives the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NotEqualKeyword))!=((object) (null))){
                    return MatchListRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Matches the first element with MatchElement. Then, for each frame it yields, call
            /// label 1 runs on the rest of the list, so the rest is checked in frames that already
            /// hold the Path binding made inside the first element. An empty list gives the empty
            /// stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastFlow=MatchElement(exp.car, cframe, env, globals);
                    // The state is rest list, environment, globals, matching case 1 of call; the
                    // frame arrives later as arg.
                    return lastFlow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr, env, globals}));
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Continuation for label 1: the remaining list must be exactly one element, and that
            /// element must equal EmptyString. Example: (EmptyString) returns the frame, while ()
            /// and (EmptyString X) both give the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if(!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(FileRuleLiterals.EmptyString)))){
                    return cframe;
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The element must pass the FuncallKeyword functor check before its cdr is examined.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeyword))!=((object) (null))){
                    return MatchElementRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Matches the first element of the call form's cdr with MatchMiddleElement. For each
            /// resulting frame, label 0 goes on with the remaining elements, which reach
            /// BindFirstElement.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastFlow=MatchMiddleElement(exp.car, cframe, env, globals);
                    return lastFlow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr, env, globals}));
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Continuation for label 0: binds the next element as it stands, without matching it,
            /// and then requires exactly one more element. Example: (D E) binds Path to D and
            /// passes E to MatchLastElement. (D) or (D E F) give the empty stream even though the
            /// binding was already made on the local frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                    // The cast throws InvalidCastException if the element is not a Flowable. The
                    // frame returned by addBinding replaces cframe, so the later step and any
                    // success result carry the binding.
                    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Path, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));exp=exp.cdr;
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // After the binding the list has been advanced by one. This test again demands a
                // single remaining element: not nil, and nil after it.
                if(!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
                    return MatchLastElement(exp.car, cframe, env, globals);
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The last element of the call form must pass the IdKeyword check; its cdr then goes
            /// to MatchEndMarker.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword))!=((object) (null))){
                    return MatchEndMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// That cdr must be exactly one element equal to DirectoryAttributeName. The frame
            /// returned here is the one that already holds the Path binding.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if(!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(FileRuleLiterals.DirectoryAttributeName)))){
                    return cframe;
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first element of the call form must pass the IdKeyword check; its cdr goes to
            /// MatchStartMarker.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword))!=((object) (null))){
                    return MatchStartMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// That cdr must be exactly one element equal to VbDirName. Success returns the frame
            /// without a binding, which then feeds the label 0 continuation.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                if(!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(FileRuleLiterals.VbDirName)))){
                    return cframe;
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Both labels take the frame from arg and read a three-item state (rest list,
            /// environment, globals). Label 0 is built in MatchElementRest and label 1 in
            /// MatchListRest. Any other label returns null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
                switch(label){
                    case 0:{
                        result=BindFirstElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
                    }
                    case 1:{
                        result=MatchEmptyPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
                    }
                }
                return result;
            }
            /// <summary>
            /// Entry point; the whole test starts with the NotEqualKeyword head check in
            /// TryMatchList.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
                return TryMatchList(exp, cframe, env, globals);
            }
        }
    }
}
