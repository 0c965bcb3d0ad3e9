/*
 * Rewrites a matched expression into a call of the function bound under xxxx.z11625, passing a
 * list of quoted atoms. apply binds its arguments to one pattern variable, and z11657 reads that
 * variable's head and tests it against two functor patterns in order. Each pattern is a functor
 * check followed by a check that no arguments follow. The first match decides which argument list
 * is built; with no match the result is Compound.nil.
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
	public class SHDocVw_WebBrowser_DocumentComplete : ClosureAtom 
	{
		public SHDocVw_WebBrowser_DocumentComplete(Environment env) : base(env) {}

		/// <summary>
		/// Matches args against the pattern in xxxx.z11619 using the environment captured by the
		/// closure, then dispatches on the resulting bindings.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{ 
			Environment currentenv = null;
			currentenv = MUtils.mmpat(xxxx.z11619, args, env);
			return z11657(currentenv, globals);
		}

		public Flowable z11657(Environment env , Globals globals)  
		{
			Sexp exp = env.lookupVariable(xxxx.z11619).getHead();			
			Flowable nframe = null;
			Frame cframe = PairFrame.nil;


			// The m1624 pattern is tried first, so an expression passing both functor checks takes
			// this branch; KStream.theEmptyStream from a matcher means no match.
			if ((nframe = z11659(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)nframe.getHead());
				// crossCons nests right to left, so the list reads m1626, "DocumentCompleted", the
				// event-args type, the handler type, m1660, then Compound.nil.
				return env.lookupVariable(xxxx.z11625).apply((new QuotedAtom(xxxx.m1626)).
					crossCons((new QuotedAtom(new StringAtom("DocumentCompleted"))).
					crossCons((new QuotedAtom(new StringAtom("System.Windows.Forms.WebBrowserDocumentCompletedEventArgs"))).
					crossCons((new QuotedAtom(new StringAtom("System.Windows.Forms.WebBrowserDocumentCompletedEventHandler"))).
					crossCons((new QuotedAtom(xxxx.m1660)).
					crossCons(Compound.nil))))), null, globals);
			} 
			else if ((nframe = m1662(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)nframe.getHead());
				return env.lookupVariable(xxxx.z11625).apply((new QuotedAtom(xxxx.z11631)).
					crossCons((new QuotedAtom(new StringAtom("DocumentCompleted"))).
					crossCons((new QuotedAtom(xxxx.z11663)).
					crossCons(Compound.nil))), null, globals);
			} 
			else 
			{
				// Neither pattern matched, so an empty list is returned and the bound function is
				// not called.
				nframe = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable m1662(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1630))!=null) 
			{
				return z11661 (((Compound)exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z11661 (Compound exp , Frame cframe, Environment env, Globals globals) 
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
		public Flowable z11659 (Sexp exp , Frame cframe, Environment env, Globals globals) 
		{

			// A null result means the expression has a different functor; otherwise the elements
			// after the functor go on to the arity check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1624))!=null) 
			{
				return m1658(((Compound)exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only on an empty remainder and returns the incoming frame unchanged, because no
		/// variables are bound.
		/// </summary>
		public Flowable m1658 (Compound exp , Frame cframe, Environment env, Globals globals) 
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
