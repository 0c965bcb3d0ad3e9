/*
 * Checks an expression against two one-argument patterns and returns a stream of the frames that
 * match. smatch supplies PairFrame.nil; EvaluateMapped runs the first pattern immediately through
 * BuildMappedStream and CheckMapArgs and interleaves it with a GenericPromise whose call runs the
 * second through DispatchMapped, MapBody and CheckMapTail. Each pattern needs an IdOpSymbol
 * functor with exactly one argument, equal to TwipsToPixelsXAtom first and TwipsToPixelsYAtom
 * second. The constructor binds the instance under DotnetTwipsToPixelsRefSymbol in the given
 * environment.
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
    public class StreamMapForm : Property
    {
        /// <summary>
        /// The X-atom pattern is evaluated eagerly; the Y-atom pattern is captured in a promise
        /// with the saved arguments and evaluated only through call.
        /// </summary>
        public Flowable EvaluateMapped(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame _cframe_ = cframe;
            Flowable res = null;
            res = BuildMappedStream(exp, cframe, env, globals);
            Flowable _res_ = res;
            // exp is still the original expression here, because BuildMappedStream reassigns only
            // its local parameter, so MapBody can redo the functor check; call relies on this
            // element order.
            object[] state= {exp, _cframe_, env, globals};
            return _res_.interleave(new GenericPromise(this, 0, state));
        }

        public Flowable DispatchMapped(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MapBody(exp, cframe, env, globals);
        }


        public Flowable MapBody(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            // A null result from the functor check means no match and yields the empty stream; a
            // non-null one is cast to Compound so its argument list in cdr can be tested.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdOpSymbol)) != null)
            {
                return CheckMapTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;

        }



        public Flowable CheckMapTail(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            // Passes only when the argument list has exactly one element that equalp
            // TwipsToPixelsYAtom, returning the incoming frame unchanged; nil, or a list like (a
            // b) whose cdr is not nil, produces the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.TwipsToPixelsYAtom)))
        	{
                return cframe;
            }
            return KStream.theEmptyStream;
        }



        public Flowable BuildMappedStream(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdOpSymbol)) != null)
            {
                return CheckMapArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;

        }


        public Flowable CheckMapArgs(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Same exactly-one-argument test, compared with TwipsToPixelsXAtom.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.TwipsToPixelsXAtom)))
        	{
                return cframe;
            }
            return KStream.theEmptyStream;
        }


        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;

 // The promise from EvaluateMapped always carries label 0, which unpacks the four saved arguments
 // by position; arg is unused, and an unknown label would return null.
 switch (label)
 {
case 0:
res =DispatchMapped((Sexp)state[0], (Frame)state[1], (Kablok.Runtime.evaluator.environments.Environment)state[2],(Globals)state[3]  );
break;
 }
return res;

        }


        public StreamMapForm(Kablok.Runtime.evaluator.environments.Environment e, Globals g)
            : base()
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.DotnetTwipsToPixelsRefSymbol;
            // The instance is stored in the environment under the same symbol recorded as its
            // type, along with the environment and globals it was created with.
            env.defineVariable(RuleSymbols.DotnetTwipsToPixelsRefSymbol, this);
        }

        public override Flowable smatch(Sexp exp, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable res = null;
            // This empty starting frame is what each matching pattern hands back unchanged.
            Frame cframe = PairFrame.nil;

            res = EvaluateMapped(exp, cframe, env, globals);


            return res;

        }

    }

}
