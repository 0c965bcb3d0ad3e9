/*
 * Three closures, for the grid events BeforeSort, AfterSort and CellButtonClick, each turn one
 * matched expression into a call on a procedure looked up in the environment. In each class, apply
 * binds the incoming arguments to the pattern variable xxxx.z14353, and a dispatcher method takes
 * the head of that binding and tries two matchers in a fixed order. Each matcher checks the
 * expression's functor against one constant and then requires that nothing follows it. On success
 * it returns the frame it was given unchanged; on failure it returns KStream.theEmptyStream. The
 * first matcher that succeeds decides which quoted argument list is passed to the procedure bound
 * to xxxx.z14359, and when neither succeeds the result is Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using global::System.Reflection;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.primitives;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeSort implementation class.
	/// </summary>
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeSort : ClosureAtom
	{
		/// <summary>
		/// The stored environment is the base that apply hands to MUtils.mmpat, so later lookups
		/// see it plus the new argument binding.
		/// </summary>
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeSort(Environment env) : base(env){}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Environment menv = null;
			// Binds args to xxxx.z14353 in an environment built on the closure's own; the
			// dispatcher reads the value back under that same name, so both places must use one
			// symbol.
			menv = MUtils.mmpat(xxxx.z14353, args, env);
			return z14579 (menv, globals);

		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable z14579 (Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is matched, and cframe starts as PairFrame.nil
			// because neither matcher adds bindings of its own.
			Sexp exp = env.lookupVariable(xxxx.z14353).getHead();
			Flowable frms = null;
			Frame cframe = PairFrame.nil;
			// The xxxx.m4358 matcher is tried first, so an expression that could pass both checks
			// always takes this five-element call.
			if ((frms = z14581(exp,cframe,env, globals)) != KStream.theEmptyStream) 
			{
				// The head of the match result is cast to Frame and adjoined, so the lookup below
				// runs in the extended environment.
				env = env.adjoin((Frame)frms.getHead());
				// Example: a head whose functor passes the xxxx.m4358 check, with nothing after
				// it, yields the list (m4360, "BeforeSort", the SortColEventArgs type name, the
				// SortColEventHandler type name, m4582), each element wrapped in QuotedAtom; the
				// second argument to apply is null.
				return env.lookupVariable(xxxx.z14359).apply( new QuotedAtom(xxxx.m4360).crossCons(new QuotedAtom(new StringAtom("BeforeSort")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.SortColEventArgs")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.SortColEventHandler")).crossCons(new QuotedAtom(xxxx.m4582).crossCons(Compound.nil))))),null, globals);

			}
			else if ((frms = m4584(exp,cframe,env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)frms.getHead());
				// The xxxx.m4364 branch passes only three elements (z14365, the event name and
				// z14585), with no argument or handler type names.
				return env.lookupVariable(xxxx.z14359).apply( new QuotedAtom(xxxx.z14365).crossCons(new QuotedAtom(new StringAtom("BeforeSort")).crossCons(new QuotedAtom(xxxx.z14585).crossCons(Compound.nil))),null, globals);

			}
			else
			{
				// Reached when the functor matches neither constant or extra elements follow it;
				// nil is returned here, not the empty stream.
				return Compound.nil;
			}
		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable m4584 (Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means the functor check failed; a non-null result replaces exp and is
			// then treated as a Compound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != null)
			{
				// Only the cdr, the part after the functor, is passed on, so the functor is not
				// inspected again.
				return z14583 (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable z14583 (Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only on an empty cdr: (functor) returns the frame unchanged, while (functor
			// x) falls through to the empty stream.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}




		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable z14581 (Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Same shape as m4584 but checks against xxxx.m4358, and this is the matcher the
			// dispatcher tries first.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != null)
			{
				return m4580 (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable m4580 (Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Returning cframe itself signals success with no new bindings.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}




	}

	/// <summary>
	/// _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterSort implementation class.
	/// </summary>
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterSort : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterSort(Environment env) : base(env){}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Environment menv = null;
			menv = MUtils.mmpat(xxxx.z14353, args, env);
			// Same binding step as BeforeSort; only the dispatcher and the constants it passes
			// differ.
			return m4590 (menv, globals);

		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable m4590 (Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.z14353).getHead();
			Flowable frms = null;
			Frame cframe = PairFrame.nil;
			// Same order as in BeforeSort: the xxxx.m4358 check wins over xxxx.m4364.
			if ((frms = m4592(exp,cframe,env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)frms.getHead());
				// Builds the same five-element shape, with "AfterSort" and the constant z14593 in
				// place of the BeforeSort values; both events share the SortColEventArgs and
				// SortColEventHandler type names.
				return env.lookupVariable(xxxx.z14359).apply( new QuotedAtom(xxxx.m4360).crossCons(new QuotedAtom(new StringAtom("AfterSort")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.SortColEventArgs")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.SortColEventHandler")).crossCons(new QuotedAtom(xxxx.z14593).crossCons(Compound.nil))))),null, globals);

			}
			else if ((frms = z14595(exp,cframe,env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)frms.getHead());
				// The three-element fallback for the xxxx.m4364 functor ends in m4596.
				return env.lookupVariable(xxxx.z14359).apply( new QuotedAtom(xxxx.z14365).crossCons(new QuotedAtom(new StringAtom("AfterSort")).crossCons(new QuotedAtom(xxxx.m4596).crossCons(Compound.nil))),null, globals);

			}
			else
			{
				// No matcher succeeded, so nil is returned.
				return Compound.nil;
			}
		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable z14595 (Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts only a head whose functor passes the xxxx.m4364 check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != null)
			{
				return m4594 (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable m4594 (Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-empty cdr, meaning the functor has arguments, rejects the match.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}




		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable m4592 (Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// This is the first matcher tried for AfterSort.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != null)
			{
				return z14591 (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable z14591 (Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// The empty-cdr test is the whole pattern; no variables are bound.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}




	}

	/// <summary>
	/// _PRIDALIN_VSFlexGrid_VSFlexGrid_CellButtonClick implementation class.
	/// </summary>
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_CellButtonClick : ClosureAtom
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_CellButtonClick(Environment env) : base(env){}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Environment menv = null;
			menv = MUtils.mmpat(xxxx.z14353, args, env);
			// Binds the arguments under xxxx.z14353, as the sort closures do.
			return z14601 (menv, globals);

		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable z14601 (Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.z14353).getHead();
			Flowable frms = null;
			Frame cframe = PairFrame.nil;
			// xxxx.m4358 is checked before xxxx.m4364 here too.
			if ((frms = z14603(exp,cframe,env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)frms.getHead());
				// Unlike the sort events, this call names the RowColEventArgs and
				// RowColEventHandler types and ends in m4604.
				return env.lookupVariable(xxxx.z14359).apply( new QuotedAtom(xxxx.m4360).crossCons(new QuotedAtom(new StringAtom("CellButtonClick")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs")).crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventHandler")).crossCons(new QuotedAtom(xxxx.m4604).crossCons(Compound.nil))))),null, globals);

			}
			else if ((frms = m4606(exp,cframe,env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame)frms.getHead());
				// The fallback list is z14365, "CellButtonClick" and z14607.
				return env.lookupVariable(xxxx.z14359).apply( new QuotedAtom(xxxx.z14365).crossCons(new QuotedAtom(new StringAtom("CellButtonClick")).crossCons(new QuotedAtom(xxxx.z14607).crossCons(Compound.nil))),null, globals);

			}
			else
			{
				// Returned when neither functor matches bare.
				return Compound.nil;
			}
		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable m4606 (Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the check sends back the empty stream, which tells the dispatcher
			// to give up.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != null)
			{
				return z14605 (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable z14605 (Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the bare functor with no arguments is accepted.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}




		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable z14603 (Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Matcher tried first for CellButtonClick.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != null)
			{
				return m4602 (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Auto-generated mapping method
		/// </summary>
		public Flowable m4602 (Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Success passes back the caller's frame untouched.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}




	}
}
