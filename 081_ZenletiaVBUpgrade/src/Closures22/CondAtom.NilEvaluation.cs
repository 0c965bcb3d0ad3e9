/*
 * Matches parsed s-expressions against fixed patterns and reports success as a frame of bindings
 * or failure as the shared empty stream. Three chains work on a frame: a numeric-type check
 * followed by a single functor whose arguments are bound as a segment; a condition that applies
 * the function bound to EPair to the Exp1Type and Exp2Type values; and head or tail conditions
 * that try the no-argument forms of Currency, Double, Single and Decimal. Each condition entry
 * point starts from the empty PairFrame and turns a non-empty match result into Globals.TRUE,
 * otherwise Globals.FALSE.
 */
using System;



using Zenletia.Kablok.Runtime;

using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.evaluator.primitives;


using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures22 {
    public partial class CondAtom : ClosureAtom {
        /// <summary>
        /// Expects a list of exactly two elements: a value of VbNumericType, then a StringType
        /// functor form whose arguments get bound; any other shape yields the empty stream.
        /// </summary>
        public Flowable EvaluateTyped(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp!=Compound.nil) {
                // The first element must satisfy the VbNumericType check in the current
                // environment before the rest of the list is looked at.
                if(!AMHelper.isType(VbSymbolCatalog.VbNumericType,exp.car,env,globals)) 

                    return KStream.theEmptyStream;

                exp = exp.cdr;

            } else {

                return KStream.theEmptyStream;

            }

            // After dropping the type operand exactly one element must remain, so (n f) goes on to
            // f while (n) or (n f g) fail.
            if((exp!=Compound.nil)&&(exp.cdr == Compound.nil)) {
                 return EvaluateFunctorArgs(exp.car,cframe,env,globals);}else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals){
            // A non-null result is a Compound headed by StringType; its cdr is the argument list
            // that is handed on.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.StringType)) !=null) 

                return EvaluateArgs(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable EvaluateArgs(Compound exp, Frame cframe, Environment env, Globals globals){

            // The same argument list goes in both as the expression and as the iseg operand.
            return BindSegment(exp,        exp,        cframe,        env,        globals);
        }
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){

            // Binds S1Symbol to a SegmentAtom over the whole argument list with a nil tail, so
            // every argument is captured as one segment; the frame returned by addBinding is the
            // success result.
            return cframe.addBinding(new Binding(VbSymbolCatalog.S1Symbol,(Flowable)(
            new SegmentAtom((Compound)exp,(Compound)Compound.nil))));
        }
        public Flowable EvaluateCondition(Environment env, Globals globals){
            // Builds the list (Exp1Type value, Exp2Type value) with crossCons, applies the
            // EPair-bound function to it with no frame, and keeps only the head of the stream it
            // returns.
            Sexp match = env.lookupVariable(VbSymbolCatalog.EPair).apply(env.lookupVariable(VbSymbolCatalog.Exp1Type).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2Type).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead();

            Flowable cond;

            // Matching begins from the empty frame, so only bindings made during this match are
            // present.
            Frame result = PairFrame.nil;

            // Success is a reference comparison against the shared empty stream; any other
            // Flowable counts as a match.
            if((cond=EvaluateFunctorSegment(match,result,env,globals)) != KStream.theEmptyStream)
                return Globals.TRUE;

            return Globals.FALSE;
        }
        public Flowable EvaluateFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
            // Accepts only forms headed by EPair and passes their argument list on.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.EPair)) !=null) 

                return EvaluateSegmentHead(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Needs at least one argument: the first is matched as a StringType form and the rest are
        /// handled per resulting frame.
        /// </summary>
        public Flowable EvaluateSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp!=Compound.nil) {
                Flowable nextCframe = EvaluateFunctorHead(exp.car,cframe,env,globals);
                // Each frame produced by the first argument is fed through this atom's internal
                // function 15, which receives the remaining arguments, env and globals; the
                // results are flattened into one stream.
                return   nextCframe.flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchTypeOnly(Compound exp, Frame cframe, Environment env, Globals globals){
            // Succeeds only for a one-element list whose element has VbNumericType, returning the
            // frame unchanged with no new bindings.
            if((exp!=Compound.nil)&&(exp.cdr == Compound.nil)) {
                if(!AMHelper.isType(VbSymbolCatalog.VbNumericType,exp.car,env,globals)) 

                    return KStream.theEmptyStream;
                return cframe;}else{
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals){
            // Same check as EvaluateFunctorArgs: a StringType form whose arguments are bound as
            // one S1Symbol segment.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.StringType)) !=null) 

                return EvaluateHeadSegments(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable EvaluateHeadSegments(Compound exp, Frame cframe, Environment env, Globals globals){
            return BindHeadSegment(exp,        exp,        cframe,        env,        globals);
        }
        public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){

            return cframe.addBinding(new Binding(VbSymbolCatalog.S1Symbol,(Flowable)(
            new SegmentAtom((Compound)exp,(Compound)Compound.nil))));
        }
        public Flowable EvaluateHeadCondition(Environment env, Globals globals){
            // Only the head of the Exp1Type value is tested, against the alternatives started in
            // InterleaveHead.
            Sexp match = env.lookupVariable(VbSymbolCatalog.Exp1Type).getHead();

            Flowable cond;

            Frame result = PairFrame.nil;

            if((cond=InterleaveHead(match,result,env,globals)) != KStream.theEmptyStream)
                return Globals.TRUE;

            return Globals.FALSE;
        }
        public Flowable InterleaveHead(Sexp exp, Frame cframe, Environment env, Globals globals){
            Frame tempframe=cframe;

            Flowable nextCframe=null;            
// The Currency form with no arguments is the first alternative tried.
nextCframe = EvaluateFunctorFirst(exp,cframe,env,globals);

            // Other alternatives are deferred in promise 14, which holds the expression and the
            // frame as it was before this match; interleave merges their results with the Currency
            // result.
            return nextCframe.interleave(new GenericPromise(this, 14, new object[] { exp, tempframe, env, globals }));
        }
        public Flowable CheckTypeOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals){
            // Matches any expression that passes the VbTypeToObject check and adds no bindings.
            if(!AMHelper.isType(VbSymbolCatalog.VbTypeToObject,exp,env,globals)) 

                return KStream.theEmptyStream;

            return cframe;
        }
        /// <summary>
        /// Forwards to the zero-argument Double match without changing the frame.
        /// </summary>
        public Flowable DispatchIndexed(Sexp exp, Frame cframe, Environment env, Globals globals){

            return EvaluateFunctorNilCheck(exp,        cframe,        env,        globals);
        }
        public Flowable DispatchSecond(Sexp exp, Frame cframe, Environment env, Globals globals){

            return EvaluateFunctorTail(exp,        cframe,        env,        globals);
        }
        public Flowable DispatchThird(Sexp exp, Frame cframe, Environment env, Globals globals){

            return EvaluateFunctorRest(exp,        cframe,        env,        globals);
        }
        public Flowable EvaluateFunctorNilCheck(Sexp exp, Frame cframe, Environment env, Globals globals){
            // Only a form headed by Double gets past this check; its argument list is then
            // required to be empty.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.Double)) !=null) 

                return CheckNilOrEmpty(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable CheckNilOrEmpty(Compound exp, Frame cframe, Environment env, Globals globals){
            // A nil argument list means the functor appeared bare, as in (Double), and the frame
            // passes through; (Double x) fails.
            if(exp==Compound.nil) 

                return cframe;

            return KStream.theEmptyStream;
        }
        public Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals){
            // Matches Single with no arguments, following the same rule as the Double case.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.Single)) !=null) 

                return CheckTailNil(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable CheckTailNil(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp==Compound.nil) 

                return cframe;

            return KStream.theEmptyStream;
        }
        public Flowable EvaluateFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals){
            // Matches Decimal with no arguments, following the same rule as the Double case.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.Decimal)) !=null) 

                return CheckRestNil(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable CheckRestNil(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp==Compound.nil) 

                return cframe;

            return KStream.theEmptyStream;
        }
        public Flowable EvaluateFunctorFirst(Sexp exp, Frame cframe, Environment env, Globals globals){
            // Matches Currency with no arguments; InterleaveHead tries this one first.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.Currency)) !=null) 

                return CheckFirstNil(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable CheckFirstNil(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp==Compound.nil) 

                return cframe;

            return KStream.theEmptyStream;
        }
        public Flowable EvaluateTailCondition(Environment env, Globals globals){
            // Runs the same alternatives as EvaluateHeadCondition, this time on the head of the
            // Exp2Type value.
            Sexp match = env.lookupVariable(VbSymbolCatalog.Exp2Type).getHead();

            Flowable cond;

            Frame result = PairFrame.nil;

            if((cond=InterleaveTail(match,result,env,globals)) != KStream.theEmptyStream)
                return Globals.TRUE;

            return Globals.FALSE;
        }
        public Flowable InterleaveTail(Sexp exp, Frame cframe, Environment env, Globals globals){
            Frame tempframe=cframe;

            Flowable nextCframe=null;            
// Starts with the zero-argument Currency match, as InterleaveHead does.
nextCframe = EvaluateNinthFunctor(exp,cframe,env,globals);

            // The remaining alternatives are deferred through promise 10 rather than 14, carrying
            // the unchanged starting frame.
            return nextCframe.interleave(new GenericPromise(this, 10, new object[] { exp, tempframe, env, globals }));
        }
        public Flowable CheckTypeOnly(Sexp exp, Frame cframe, Environment env, Globals globals){
            // Repeats CheckTypeOrEmpty's VbTypeToObject test and returns the frame unchanged.
            if(!AMHelper.isType(VbSymbolCatalog.VbTypeToObject,exp,env,globals)) 

                return KStream.theEmptyStream;

            return cframe;
        }
        /// <summary>
        /// Forwards to the zero-argument Double match used by the tail chain.
        /// </summary>
        public Flowable DispatchFourth(Sexp exp, Frame cframe, Environment env, Globals globals){

            return EvaluateSixthFunctor(exp,        cframe,        env,        globals);
        }
        public Flowable DispatchFifth(Sexp exp, Frame cframe, Environment env, Globals globals){

            return EvaluateSeventhFunctor(exp,        cframe,        env,        globals);
        }
        public Flowable DispatchSixth(Sexp exp, Frame cframe, Environment env, Globals globals){

            return EvaluateEighthFunctor(exp,        cframe,        env,        globals);
        }
        /// <summary>
        /// Matches Double with no arguments, leaving the frame as it is.
        /// </summary>
        public Flowable EvaluateSixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.Double)) !=null) 

                return CheckSixthNil(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable CheckSixthNil(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp==Compound.nil) 

                return cframe;

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches Single with no arguments, leaving the frame as it is.
        /// </summary>
        public Flowable EvaluateSeventhFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.Single)) !=null) 

                return CheckSeventhNil(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable CheckSeventhNil(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp==Compound.nil) 

                return cframe;

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches Decimal with no arguments, leaving the frame as it is.
        /// </summary>
        public Flowable EvaluateEighthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.Decimal)) !=null) 

                return CheckEighthNil(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable CheckEighthNil(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp==Compound.nil) 

                return cframe;

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches Currency with no arguments; InterleaveTail calls this one first.
        /// </summary>
        public Flowable EvaluateNinthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbSymbolCatalog.Currency)) !=null) 

                return CheckNinthNil(((Compound)exp).cdr,cframe,env,globals);

            return KStream.theEmptyStream;

        }
        public Flowable CheckNinthNil(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp==Compound.nil) 

                return cframe;

            return KStream.theEmptyStream;
        }
    }
}
