/*
 * Translates a matched expression into a call of the function bound under xxxx.z11625, with quoted
 * atoms that include the name "FileDownload". apply binds its arguments to one pattern variable,
 * and m1686 reads that variable's head. It tries the m1624 pattern through m1688 first, then the
 * m1630 pattern through z11691. Each pattern accepts only the functor with no arguments. The first
 * match decides whether a five-element or a three-element list is built; with no match the result
 * is Compound.nil.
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
	public class SHDocVw_WebBrowser_FileDownload : ClosureAtom 
	{
		public SHDocVw_WebBrowser_FileDownload(Environment env) : base(env) {}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{ 
			Environment currentenv = null;
			// Binds args under xxxx.z11619 using the environment captured at construction.
			currentenv = MUtils.mmpat(xxxx.z11619, args, env);
			return m1686(currentenv, globals);
		}

		public Flowable m1686(Environment env , Globals globals)  
		{
			Sexp exp = env.lookupVariable(xxxx.z11619).getHead();			
			Flowable nframe = null;
			Frame cframe = PairFrame.nil;


			// KStream.theEmptyStream marks a failed match, so the m1630 branch runs only when this
			// check fails.
			if ((nframe = m1688(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// The matchers return the unchanged empty frame, so adjoining it adds no bindings.
				env = env.adjoin((Frame)nframe.getHead());
				// crossCons nests right to left, giving m1626, "FileDownload", the event-args type
				// name, an empty string atom and z11689, ending in Compound.nil.
				return env.lookupVariable(xxxx.z11625).apply((new QuotedAtom(xxxx.m1626)).
					crossCons((new QuotedAtom(new StringAtom("FileDownload"))).
					crossCons((new QuotedAtom(new StringAtom("System.ComponentModel.CancelEventArgs"))).
					crossCons((new QuotedAtom(new StringAtom(""))).
					crossCons((new QuotedAtom(xxxx.z11689)).
					crossCons(Compound.nil))))), null, globals);
			} 
			else if ((nframe = z11691(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)nframe.getHead());
				// The shorter form passes z11631, "FileDownload" and m1692, with null as the
				// expression argument.
				return env.lookupVariable(xxxx.z11625).apply((new QuotedAtom(xxxx.z11631)).
					crossCons((new QuotedAtom(new StringAtom("FileDownload"))).
					crossCons((new QuotedAtom(xxxx.m1692)).
					crossCons(Compound.nil))), null, globals);
			} 
			else 
			{
				nframe = PairFrame.nil;
				// Fallthrough: an empty list is returned and nothing is called.
				return Compound.nil;
			}
		}

		public Flowable m1688 (Sexp exp , Frame cframe, Environment env, Globals globals) 
		{

			// A null result means another functor; otherwise the tail after the functor goes to
			// the arity check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1624))!=null) 
			{
				return z11687(((Compound)exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z11687 (Compound exp , Frame cframe, Environment env, Globals globals) 
		{

			// Only an empty tail matches; the frame passes through untouched.
			if (exp == Compound.nil) 
			{
				return cframe;
			} 
			else 
			{
				return KStream.theEmptyStream;
			}

		}
		public Flowable z11691(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{

			// Same shape as m1688 but tests the m1630 functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1630))!=null) 
			{
				return m1690 (((Compound)exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m1690 (Compound exp , Frame cframe, Environment env, Globals globals) 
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
