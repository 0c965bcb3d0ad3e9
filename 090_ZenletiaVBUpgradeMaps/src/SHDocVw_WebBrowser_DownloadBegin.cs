/*
 * Maps a matched expression to a call of the function bound under xxxx.z11625 with a single quoted
 * atom. apply binds its arguments to one pattern variable. m1668 takes that variable's head and
 * tries the m1624 pattern through m1670 before the m1630 pattern through m1672. Each pattern
 * requires the functor with no arguments, and the first match picks the atom passed. With no match
 * the result is Compound.nil.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator;

	[Serializable]
	public class SHDocVw_WebBrowser_DownloadBegin : ClosureAtom 
	{
		public SHDocVw_WebBrowser_DownloadBegin(Environment env) : base(env) {}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{ 
			Environment currentenv = null;
			// Binds args under xxxx.z11619 against the closure's captured environment.
			currentenv = MUtils.mmpat(xxxx.z11619, args, env);
			return m1668(currentenv, globals);
		}

		public Flowable m1668(Environment env , Globals globals)  
		{
			Sexp exp = env.lookupVariable(xxxx.z11619).getHead();			
			Flowable nframe = null;
			Frame cframe = PairFrame.nil;


			if ((nframe = m1670(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// The frame from a match is the empty starting frame, since the checks bind
				// nothing, so the adjoined environment adds no bindings.
				env = env.adjoin((Frame)nframe.getHead());
				// Builds the one-element list (m1640) and passes null as the expression argument.
				return env.lookupVariable(xxxx.z11625).apply((new QuotedAtom(xxxx.m1640)).
					crossCons(Compound.nil), null, globals);
			} 
			else if ((nframe = m1672(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)nframe.getHead());
				// The second pattern passes z11643 instead, in the same one-element form.
				return env.lookupVariable(xxxx.z11625).apply((new QuotedAtom(xxxx.z11643)).
					crossCons(Compound.nil), null, globals);
			} 
			else 
			{
				nframe = PairFrame.nil;
				// Fallthrough when neither pattern matched: an empty list, not an error.
				return Compound.nil;
			}
		}
		public Flowable m1672(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{

			// A null from the functor check means a different functor, so the empty stream signals
			// no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1630))!=null) 
			{
				return z11671 (((Compound)exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z11671 (Compound exp , Frame cframe, Environment env, Globals globals) 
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
		public Flowable m1670 (Sexp exp , Frame cframe, Environment env, Globals globals) 
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1624))!=null) 
			{
				return z11669(((Compound)exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z11669 (Compound exp , Frame cframe, Environment env, Globals globals) 
		{

			// Only the bare functor, with nothing after it, matches here.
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
