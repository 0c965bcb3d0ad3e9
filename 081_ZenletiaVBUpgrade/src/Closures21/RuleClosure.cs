/*
 * Evaluate takes a one-element list, EvaluateOperands checks that element's functor, and
 * BuildFrame returns the starting empty frame only when no arguments follow it; every other case
 * yields the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;

namespace Zenletia.VBUpgrade.Closures21
{
	[System.Serializable]
	public partial class RuleClosure : ClosureAtom
	{
		public Flowable Evaluate(Compound exp, Environment env, Globals globals)
		{		
			// Matching starts from the empty frame, and BuildFrame hands it back unchanged on
			// success.
			Frame kframe = PairFrame.nil;
			// A list of two or more elements falls through to the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateOperands(exp.car, kframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor check failed; the cast below expects any non-null
			// result to be a Compound.
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m68346)))
				return BuildFrame(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BuildFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable ApplyProcedure(Environment env, Globals globals)
		{
			// Applies one looked-up value to a single argument: the result of applying another
			// value to a two-element list that ends with TRUE.
			return env.lookupVariable(Symbols.z167677)
				.apply(MUtils.the_sexecuting(Symbols.z168023, env.lookupVariable(Symbols.m67838))
					.apply(env.lookupVariable(Symbols.z167769)
						.crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)), null, globals)
					.crossCons(Compound.nil), null, globals);
		}
	}
}
