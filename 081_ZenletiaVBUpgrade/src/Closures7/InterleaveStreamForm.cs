/*
 * Matches an expression against two alternative argument patterns and returns the matching frames
 * as a stream. smatch starts from PairFrame.nil; EvaluateInterleaved runs the first pattern at
 * once through BuildInterleavedStream and CheckInterleavedArgs, and joins it by interleave with a
 * GenericPromise whose call runs the second pattern through DispatchInterleaved,
 * EvaluateInterleavedBody and CheckInterleavedTail. Both patterns need an IdOpSymbol functor with
 * exactly one argument, equal to TwipsPerPixelXAtom in the first case and TwipsPerPixelYAtom in
 * the second. The constructor binds the instance in the environment under
 * DotnetTwipsPerPixelRefSymbol.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures7
{
    [Serializable()]
    public class InterleaveStreamForm : Property
    {
        /// <summary>
        /// The first pattern's result is computed here, while the second is handed to a promise
        /// together with the saved arguments, so it runs only when call is invoked with label 0.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame _cframe_ = cframe;
            Flowable res = null;
            res = BuildInterleavedStream(exp, cframe, env, globals);
            Flowable _res_ = res;
            // This is the caller's original expression, since BuildInterleavedStream reassigns
            // only its own parameter, so the deferred branch repeats the functor check itself; the
            // order of the elements must match the casts in call.
            object[] state= {exp, _cframe_, env, globals};
            return _res_.interleave(new GenericPromise(this, 0, state));
        }

        public Flowable DispatchInterleaved(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return EvaluateInterleavedBody(exp, cframe, env, globals);
        }


        public Flowable EvaluateInterleavedBody(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            // A null result means the expression is not the expected functor form and the empty
            // stream is returned; otherwise the result is cast to Compound and its cdr, the
            // argument list, is checked.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdOpSymbol)) != null)
            {
                return CheckInterleavedTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;

        }



        public Flowable CheckInterleavedTail(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            // Succeeds only for a one-element argument list whose element equalp
            // TwipsPerPixelYAtom, returning the incoming frame unchanged; an empty list (nil) or a
            // two-element list such as (a b), whose cdr is not nil, gives the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.TwipsPerPixelYAtom)))
        	{
                return cframe;
            }
            return KStream.theEmptyStream;
        }



        public Flowable BuildInterleavedStream(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdOpSymbol)) != null)
            {
                return CheckInterleavedArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;

        }


        public Flowable CheckInterleavedArgs(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Same one-argument test as CheckInterleavedTail, but against TwipsPerPixelXAtom.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.TwipsPerPixelXAtom)))
        	{
                return cframe;
            }
            return KStream.theEmptyStream;
        }


        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;

 // Label 0 is the only label the promise in EvaluateInterleaved is created with; it restores the
 // four saved arguments in stored order, and arg is not used, while any other label leaves res
 // null.
 switch (label)
 {
case 0:
res =DispatchInterleaved((Sexp)state[0], (Frame)state[1], (Kablok.Runtime.evaluator.environments.Environment)state[2],(Globals)state[3]  );
break;
 }
return res;

        }


        public InterleaveStreamForm(Kablok.Runtime.evaluator.environments.Environment e, Globals g)
            : base()
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.DotnetTwipsPerPixelRefSymbol;
            // Binding the instance under the same symbol it stores as its type lets the
            // environment find it by that symbol; env and globals keep the construction-time
            // context.
            env.defineVariable(RuleSymbols.DotnetTwipsPerPixelRefSymbol, this);
        }

        public override Flowable smatch(Sexp exp, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable res = null;
            // Matching starts from PairFrame.nil, which the check methods pass back unchanged on
            // success.
            Frame cframe = PairFrame.nil;

            res = EvaluateInterleaved(exp, cframe, env, globals);


            return res;

        }

    }
}
