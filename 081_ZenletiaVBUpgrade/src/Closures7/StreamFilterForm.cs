/*
 * Tests an expression against two one-argument patterns and yields the matching frames as a
 * stream. smatch begins with PairFrame.nil; EvaluateFiltered evaluates the first pattern directly
 * through BuildFilterStream and CheckFilterArgs, then interleaves it with a GenericPromise whose
 * call evaluates the second pattern through DispatchFiltered, FilterBody and CheckFilterTail. Both
 * require an IdKeywordSymbol functor whose only argument equals TwipsPerPixelXAtom for the first
 * pattern or TwipsPerPixelYAtom for the second. The constructor registers the instance in the
 * environment under TwipsPerPixelRefSymbol.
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
    public class StreamFilterForm : Property
    {
        /// <summary>
        /// Only the X-atom pattern is checked here; the Y-atom pattern waits in the promise and is
        /// run through call with label 0.
        /// </summary>
        public Flowable EvaluateFiltered(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame _cframe_ = cframe;
            Flowable res = null;
            res = BuildFilterStream(exp, cframe, env, globals);
            Flowable _res_ = res;
            // The unmodified expression is saved, since BuildFilterStream changes only its own
            // copy of the parameter; call casts these elements back by position, so their order
            // matters.
            object[] state= {exp, _cframe_, env, globals};
            return _res_.interleave(new GenericPromise(this, 0, state));
        }

        public Flowable DispatchFiltered(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return FilterBody(exp, cframe, env, globals);
        }


        public Flowable FilterBody(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            // If the functor check returns null the form does not match and the empty stream
            // results; otherwise the returned expression's cdr is treated as the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol)) != null)
            {
                return CheckFilterTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;

        }



        public Flowable CheckFilterTail(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            // Equivalent to requiring a non-empty list with no second element whose car equalp
            // TwipsPerPixelYAtom; on success the incoming frame comes back as is. Example: a list
            // with no elements, or one with three, yields the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.TwipsPerPixelYAtom)))
        	{
                return cframe;
            }
            return KStream.theEmptyStream;
        }



        public Flowable BuildFilterStream(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol)) != null)
            {
                return CheckFilterArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;

        }


        public Flowable CheckFilterArgs(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Same arity rule as CheckFilterTail, matched against TwipsPerPixelXAtom instead.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.TwipsPerPixelXAtom)))
        	{
                return cframe;
            }
            return KStream.theEmptyStream;
        }


        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;

 // Only label 0 is ever given to the promise built in EvaluateFiltered; it unpacks exp, frame,
 // environment and globals in that order and ignores arg, and any other label returns null.
 switch (label)
 {
case 0:
res =DispatchFiltered((Sexp)state[0], (Frame)state[1], (Kablok.Runtime.evaluator.environments.Environment)state[2],(Globals)state[3]  );
break;
 }
return res;

        }


        public StreamFilterForm(Kablok.Runtime.evaluator.environments.Environment e, Globals g)
            : base()
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.TwipsPerPixelRefSymbol;
            // The symbol stored as type is also the name bound to this instance in the supplied
            // environment.
            env.defineVariable(RuleSymbols.TwipsPerPixelRefSymbol, this);
        }

        public override Flowable smatch(Sexp exp, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable res = null;
            // Both patterns start from this same frame, which is returned untouched whenever a
            // pattern matches.
            Frame cframe = PairFrame.nil;

            res = EvaluateFiltered(exp, cframe, env, globals);


            return res;

        }

    }

}
