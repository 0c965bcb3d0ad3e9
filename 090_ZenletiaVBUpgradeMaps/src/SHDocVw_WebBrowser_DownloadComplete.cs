/*
 * Turns a matched expression into a call of the function bound under xxxx.z11625, with a single
 * quoted atom as its argument. apply binds its arguments to one pattern variable, and z11677 reads
 * that variable's head. It tests the head first against the m1624 pattern through z11679, then
 * against the m1630 pattern through z11681. Either pattern matches only the functor with no
 * arguments. The matching pattern selects m1640 or z11643, and with no match the result is
 * Compound.nil.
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
	public class SHDocVw_WebBrowser_DownloadComplete : ClosureAtom 
	{
		public SHDocVw_WebBrowser_DownloadComplete(Environment env) : base(env) {}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{ 
			Environment currentenv = null;
			// Binds args under xxxx.z11619 against the captured environment before dispatching.
			currentenv = MUtils.mmpat(xxxx.z11619, args, env);
			return z11677(currentenv, globals);
		}

		public Flowable z11677(Environment env , Globals globals)  
		{
			Sexp exp = env.lookupVariable(xxxx.z11619).getHead();			
			Flowable nframe = null;
			Frame cframe = PairFrame.nil;


			// Order matters: an expression accepted by both checks always takes this first branch.
			if ((nframe = z11679(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// The adjoined frame comes back from the matcher unchanged from PairFrame.nil, so
				// no new bindings appear.
				env = env.adjoin((Frame)nframe.getHead());
				// The bound function receives the list (m1640) and a null expression argument.
				return env.lookupVariable(xxxx.z11625).apply((new QuotedAtom(xxxx.m1640)).
					crossCons(Compound.nil), null, globals);
			} 
			else if ((nframe = z11681(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)nframe.getHead());
				return env.lookupVariable(xxxx.z11625).apply((new QuotedAtom(xxxx.z11643)).
					crossCons(Compound.nil), null, globals);
			} 
			else 
			{
				nframe = PairFrame.nil;
				// No pattern matched, so Compound.nil is returned without calling the bound
				// function.
				return Compound.nil;
			}
		}
		public Flowable z11681(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{

			// On a functor match the tail after the functor is checked for emptiness; otherwise no
			// match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1630))!=null) 
			{
				return m1680 (((Compound)exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m1680 (Compound exp , Frame cframe, Environment env, Globals globals) 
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
		public Flowable z11679 (Sexp exp , Frame cframe, Environment env, Globals globals) 
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1624))!=null) 
			{
				return m1678(((Compound)exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m1678 (Compound exp , Frame cframe, Environment env, Globals globals) 
		{

			// Any remaining argument makes the match fail.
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
