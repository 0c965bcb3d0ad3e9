/*
 * Matches an &arg form in which no element is a zero-argument &byval form. On success it returns
 * the starting frame unchanged, and otherwise it returns the empty stream. smatch starts from an
 * empty frame. MatchArgFunctor strips the functor, and MatchElementsWithoutByval walks the element
 * list, asking RejectByval about each element in turn. The constructor registers the instance in
 * the environment it is given.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Closures20
{
	[System.Serializable]
	public class Vb6ByrefParamNotByvalProperty : Property
	{
		//bootstrap 
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				
				// Label 0 resumes MatchElementsWithoutByval for the flatmap continuation built
				// there. The state holds the remaining list, the segment start, the environment
				// and the globals, and arg is each frame of that stream.
				case 0:
					
					result = MatchElementsWithoutByval((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			
			return result;
		}
		
		//method constructor
		public Vb6ByrefParamNotByvalProperty(Environment e, Globals g) 
		{
			this.env = e;
			this.globals = g;
			
			// The type and the environment binding both use Vb6ByrefParam, so looking up that
			// symbol in e reaches this instance.
			this.type = UpgradeSymbols.Vb6ByrefParam;
			//Positive bind
			this.env.defineVariable(UpgradeSymbols.Vb6ByrefParam, this);
			
		}
		
		//simMatch method
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame startFrame = PairFrame.nil;
			result = MatchArgFunctor(exp, startFrame, env, globals);
			return result;
		}
		public Flowable MatchArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg)) != null)
			{
				return MatchArgBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchArgBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElementsWithoutByval(exp, exp, cframe, env, globals);
		}
		public Flowable MatchElementsWithoutByval(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame currentFrame = cframe;
			while (exp != Compound.nil)
			{
				// An element that is a byval form stops the walk early. Because exp is not nil at
				// that point, MatchEnd yields the empty stream and the whole match fails. For
				// example, (&arg x (&byval)) fails at its second element, while (&arg x (&byval
				// y)) passes, because MatchEmptyArgs only accepts a byval form with no arguments.
				if ((result = RejectByval(exp.car, currentFrame, env, globals)) == KStream.theEmptyStream)
				{
					return MatchEnd(exp, cframe, env, globals);
				}
				// The list advances before the frame check, so a flatmap continuation resumes at
				// the next element instead of rechecking this one.
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					currentFrame = (Frame)result.getHead();
				}
				else
				{
					// When the result holds several frames, each frame goes through call label 0
					// to a fresh walk of the rest of the list.
					return result.flatmap((InternalFunction)(new GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals})));
				}
			}
			// This is reached only after every element has passed, so exp is nil here and MatchEnd
			// returns cframe.
			return MatchEnd(exp, cframe, env, globals);
		}
		public Flowable RejectByval(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The test is inverted: a successful byval match becomes a failure, and any other
			// element leaves the frame untouched.
			if (MatchByvalFunctor(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchByvalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByval)) != null)
			{
				return MatchEmptyArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
	}
}
