/*
 * Two pattern properties register themselves in an environment under a symbol and match an
 * expression into a stream of binding frames, starting from the empty frame. StringSetup accepts
 * either a DotnetType or a VoidKeyword form with no arguments. ListSetup accepts a list whose
 * first element is MethodKeyword, BlockCommentStart or SetProperty, bare or inside a typed
 * expression, and binds Rest to the remaining elements. Later alternatives are packed into a
 * GenericPromise or GenericInternalFunction that holds this object, a label and a state array, and
 * lead back to call, which dispatches on the label. The labels and state layouts built in each
 * matcher must match the cases in call.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    /// <summary>
    /// The property stored under DiscardTypes. It matches a DotnetType, or the VoidKeyword form
    /// with no arguments, and adds no bindings.
    /// </summary>
    [Serializable()]
    public class StringSetup : Property
    {
        /// <summary>
        /// The DotnetType test runs at once. The void alternative is packed into a promise with
        /// label 0, and its results are joined by interleave.
        /// </summary>
        public Flowable MatchTypeOrVoid(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            var closure = cframe;
            Flowable result = MatchDotnetType(exp, cframe, env, globals);
            DelayedCallInterface tail = this;
            // The layout {exp, frame, env, globals} must match the casts in case 0 of call.
            var state = new object[] { exp, closure, env, globals };
            int label = 0;
            return result.interleave(new GenericPromise(tail, label, state));
        }
        public Flowable MatchVoidAlternative(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchVoidFunctor(exp, cframe, env, globals);
        }
        public Flowable MatchDotnetType(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // On success the incoming frame itself is returned as the result, unchanged.
            return AMHelper.isType(ParserSymbols.DotnetType, exp, env, globals) ? cframe : KStream.theEmptyStream;
        }
        public Flowable MatchVoidFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The helper's result replaces exp and is then used as a Compound, so its cdr holds
            // the elements after the functor.
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VoidKeyword)) != null)
            {
                return this.MatchNoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchNoArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Only an empty argument list succeeds, so a bare VoidKeyword form matches and a
            // VoidKeyword form with any argument gives the empty stream.
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 0 is the only case here, and it resumes the void alternative deferred by
        /// MatchTypeOrVoid.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
             Flowable result = null;
             switch (label)
             {                
                     case 0:
                         result = this.MatchVoidAlternative((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                         break;
                     
             }
             return result;
        }

        public StringSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = ParserSymbols.DiscardTypes;
            // Defining the variable makes this object the value of DiscardTypes in the given
            // environment as soon as it is constructed.
            this.env.defineVariable(ParserSymbols.DiscardTypes, this);
        }

        public override Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable result = null;
            // Matching starts from PairFrame.nil, so every binding in the result comes from this
            // match.
            Frame nullframe = PairFrame.nil;
            result = MatchTypeOrVoid(exp, nullframe, env, globals);
            return result;
        }
    }
    /// <summary>
    /// The property stored under NonDiscardableStructure. It matches a non-empty list by its head
    /// keyword and binds the tail to Rest.
    /// </summary>
    [Serializable()]
    public class ListSetup : Property
    {
        public Flowable MatchList(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // When the check gives null, the expression is not taken as a list and no frames
            // result.
            if ((exp = (Sexp)WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.MatchHeadAndRest((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchHeadAndRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // An empty list has no head to test, so it fails instead of matching.
            if (exp != Compound.nil)
            {
                Flowable mapResult = this.MatchHead(exp.car, cframe, env, globals);
                DelayedCallInterface tail = this;
                int label = 2;
                // Only the tail, env and globals are captured. The frame comes from each head
                // match as the arg of call with label 2.
                var state = new object[] { exp.cdr, env, globals };
                // Flatmap runs the Rest binding once for every frame that the head match yields.
                return mapResult.flatmap(new GenericInternalFunction(tail, label, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindRestEntry(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return this.BindRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // For the list (MethodKeyword a b), the head match gives the incoming frame and this
            // step adds Rest bound to the segment (a b). For a one-element list, Rest is bound to
            // an empty segment.
            cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        public Flowable MatchHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            var closure = cframe;
            // The three head keywords are tried as a chain: MethodKeyword now, then
            // BlockCommentStart through label 1, then SetProperty through label 0, with each step
            // joined by interleave.
            Flowable result = MatchMethodKeyword(exp, cframe, env, globals);
            DelayedCallInterface tail = this;
            int label = 1;
            var state = new object[] { exp, closure, env, globals };
            return result.interleave(new GenericPromise(tail, label, state));
        }
        public Flowable MatchSetProperty(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // A typed expression matches when its inner expression equals the symbol, so a type
            // annotation does not stop the head from matching.
            return exp.equalp(ParserSymbols.SetProperty) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.SetProperty)) ? cframe : KStream.theEmptyStream;
        }
        public Flowable MatchBlockCommentStart(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return exp.equalp(ParserSymbols.BlockCommentStart) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.BlockCommentStart)) ? cframe : KStream.theEmptyStream;
        }
        public Flowable MatchMethodKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return exp.equalp(ParserSymbols.MethodKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.MethodKeyword)) ? cframe : KStream.theEmptyStream;
        }

        /// <summary>
        /// Labels 1 and 0 continue the keyword chain from MatchHead and share one four-element
        /// state layout. Label 2 binds Rest for one head-match frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
             Flowable result = null;
             switch (label)
             {                
                     case 2:
                         // Here arg is the frame produced by the head match. It is cast through
                         // object to Frame and is the frame that Rest is added to.
                         result = this.BindRestEntry((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                         break;
                     case 1:
                         Flowable commentResult = this.MatchBlockCommentStart((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                         DelayedCallInterface tail = this;
                         // The same four entries are carried forward so that case 0 reads exp,
                         // frame, env and globals at the same positions.
                         var nextState = new object[] { state[0], state[1], state[2], state[3] };
                         result = commentResult.interleave(new GenericPromise(tail, 0, nextState));
                         break;
                     case 0:
                         result = this.MatchSetProperty((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                         break;
                     
             }
             return result;
        }

        public ListSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = ParserSymbols.NonDiscardableStructure;
            // Construction registers the object, so the NonDiscardableStructure symbol refers to
            // this matcher in the environment that was passed in.
            this.env.defineVariable(ParserSymbols.NonDiscardableStructure, this);
        }

        public override Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable result = null;
            // Each top-level match begins with an empty frame, so the only binding in a successful
            // result is Rest.
            Frame nullframe = PairFrame.nil;
            result = MatchList(exp, nullframe, env, globals);
            return result;
        }
    }
}
