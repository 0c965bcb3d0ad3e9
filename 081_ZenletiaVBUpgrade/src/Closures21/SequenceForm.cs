/*
 * Matches a list expression whose head is one of three keyword symbols and returns a lazy stream
 * of frames. smatch starts from an empty frame, and Evaluate checks the expression and passes the
 * list to EvaluateCompound. EvaluateCompound matches the head through EvaluateInterleaved, then
 * flatmaps each resulting frame into EvaluateBody, which walks the rest of the list. Deferred
 * steps are GenericPromise and GenericInternalFunction objects that hold a label and a state array
 * and later come back through call. The constructor binds the instance in its environment under
 * symbol m68348.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures21
{
    /*Evaluation of Property------------------------------------------------------------------*/
    [Serializable]
    public class SequenceForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
        #region call
        /// <summary>
        /// Runs a deferred step by label; each case unpacks state in the order its creator stored
        /// it. For labels 2 and 3, arg is the frame produced by the upstream flatmap; labels 0 and
        /// 1 ignore arg. For example, EvaluateInterleaved builds label 1 with (exp, cO, env,
        /// globals), so state[1] is the frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __value__ = null;
            switch(label)
            {
                // Label 3 comes from EvaluateCompound, whose state holds the list tail, env and
                // globals; the matched head frame arrives as arg.
                case 3:__value__ = EvaluateBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                // Label 2 comes from IterateBody, whose state holds the remaining elements, the
                // original list, env and globals.
                case 2:__value__ = IterateBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
                // Label 1 tries the second keyword and defers the first through label 0, so head
                // matches are produced in the order third, second, first.
                case 1:__value__ = MatchSecondKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3])); break;
                case 0:__value__ = MatchFirstKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
            }
            // Stays null for any label outside 0 to 3.
            return __value__;
        }
        #endregion call
        #region smatch
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __value__ = null;
            // Matching starts with no bindings; any frame produced comes from this empty frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame wcframe = PairFrame.nil;
            __value__ = Evaluate(exp, wcframe, env, globals);
            return __value__;
        }
        #endregion smatch
        #region Evaluate

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result from wfeCheckExpression gives the empty stream; a non-null result is
            // cast to Compound, so it must be a list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
               return EvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
               return KStream.theEmptyStream;
        }
        #endregion
        #region EvaluateCompound

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
               // The empty list yields no frames; otherwise the head must match a keyword, and
               // each matching frame continues on the tail through label 3.
               if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    return EvaluateInterleaved(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
                    return KStream.theEmptyStream;
        }
        #endregion
        #region EvaluateBody

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is passed twice; the second copy travels unchanged as iseg through every
            // label-2 continuation.
            return IterateBody(exp, exp, cframe, env, globals);
        }
        #endregion
        #region IterateBody

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cframe_imp tracks the frame while elements are consumed in the loop; cframe keeps
            // the frame the call was given.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_imp = cframe;
            // ReturnFrame returns the frame itself, so a frame that is a single-element stream
            // lets the loop advance inline. A list (a b) with frame F goes a to F, b to F, then
            // ends with an empty list.
            for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;)
                if ((res = ReturnFrame(exp.car, cframe_imp, env, globals)) != KStream.theEmptyStream)
                {
                    // The list advances before any flatmap, so the label-2 continuation resumes at
                    // the next element rather than repeating this one.
                    exp = exp.cdr;
                    // A single frame is unwrapped and the loop continues; a stream with several
                    // frames hands the rest of the walk to flatmap for each frame.
                    if (res.isSingletonStream())
                        cframe_imp = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
                    else
                        return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, iseg, env, globals));
                }
                else
                    return FrameAtEnd(exp, cframe, env, globals);
                // Reached only when the list is exhausted, so FrameAtEnd returns the frame passed
                // into this call.
                return FrameAtEnd(exp, cframe, env, globals);
        }
        #endregion
        #region ReturnFrame

        /// <summary>
        /// Every element is accepted regardless of its form; the frame is returned unchanged as its
        /// own stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A Frame is itself a Flowable, so it serves directly as the result stream.
            return cframe;
        }
        #endregion
        #region FrameAtEnd

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                // A list that is not yet empty means the walk stopped early, which yields the
                // empty stream.
                if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    return cframe;
                    return KStream.theEmptyStream;
        }
        #endregion
        #region EvaluateInterleaved

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The third-keyword match runs now. The other two are deferred in a label-1 promise
            // that captures the original frame as cO, and interleave merges their results.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cO = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; result = MatchThirdKeyword(exp, cframe, env, globals); return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, cO, env, globals));
        }
        #endregion
        #region MatchFirstKeyword

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches the bare symbol m67644 or a typed expression wrapping it; a match returns
            // the frame unchanged, without adding bindings.
            if (exp.equalp(Closures21.Symbols.m67644) || ((exp.typedExpressionp()) && (exp.getExpression()).equalp(Closures21.Symbols.m67644)))
                return cframe;
            return KStream.theEmptyStream;
        }
        #endregion
        #region MatchSecondKeyword

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same test as MatchFirstKeyword but against z167643; it runs only when the label-1
            // promise is forced.
            if (exp.equalp(Closures21.Symbols.z167643) || ((exp.typedExpressionp()) && (exp.getExpression()).equalp(Closures21.Symbols.z167643)))
                return cframe;
            return KStream.theEmptyStream;
        }
        #endregion
        #region MatchThirdKeyword

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same test against m67642; this is the only head match run without deferral.
            if (exp.equalp(Closures21.Symbols.m67642) || ((exp.typedExpressionp()) && (exp.getExpression()).equalp(Closures21.Symbols.m67642)))
                return cframe;
            return KStream.theEmptyStream;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Stores e and globals, and sets type to m68348. It then registers the form in e under
        /// that same symbol, so e must be non-null.
        /// </summary>
        public SequenceForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base()
        {
            this.env = e;
            this.globals = g;
            this.type = Closures21.Symbols.m68348;
            this.env.defineVariable(Closures21.Symbols.m68348, this);
        }
        #endregion
    }
}
