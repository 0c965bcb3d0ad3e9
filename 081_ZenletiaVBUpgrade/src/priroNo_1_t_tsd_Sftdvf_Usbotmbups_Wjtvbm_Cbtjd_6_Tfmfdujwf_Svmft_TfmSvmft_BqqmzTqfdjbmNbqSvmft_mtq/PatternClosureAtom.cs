/*
 * Implements one closure object that takes one of four behaviours, chosen by a numeric id fixed at
 * construction. Ids 3 and 2 bind their single argument in a fresh frame and then read it back or
 * pass it to a looked-up procedure. Ids 1 and 0 match their single argument against a nested
 * functor pattern (SequenceMatcher or AlternateSequenceMatcher), then build an expansion from the
 * variables the match bound. When there is a match, apply either expands the first result directly
 * or defers each result to call through a GenericInternalFunction, depending on the identity of
 * its exp argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq
{
	using System;

	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	/// <summary>
	/// Closure whose apply dispatches on closureid: 3 binds and returns the argument, 2 binds and
	/// applies, 1 and 0 pattern-match and expand. A matcher returning theEmptyStream means no
	/// match, and apply then falls back to the flag, symbol or exception handling at its end.
	/// </summary>
	[Serializable]
	public class PatternClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument. For args (x), exp.car is x and exp.cdr is nil, so x is
		/// bound. For (x y) or nil it returns theEmptyStream without binding anything.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty PairFrame.nil, so the result holds only the one binding made
			// below.
			Frame newregister = PairFrame.nil;
			if ((System.Object)(exp) == (System.Object)Compound.nil || (System.Object)(exp.cdr) != (System.Object)Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The returned frame is what apply checks against theEmptyStream and then adjoins to
			// the closure environment.
			newregister = newregister.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193707, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return newregister;
		}
		/// <summary>
		/// Runs in the environment that apply built by adjoining BindFirstArgument's frame, so the
		/// lookup finds the value just bound under the same symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBoundValue(Environment env, Globals globals)
		{
			return env.lookupVariable(SchemeSymbols.z1193707);
		}
		/// <summary>
		/// Same one-argument check as BindFirstArgument but binds under a different symbol, the one
		/// that ApplyBoundProcedure reads back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newregister = PairFrame.nil;
			if ((System.Object)(exp) == (System.Object)Compound.nil || (System.Object)(exp.cdr) != (System.Object)Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			newregister = newregister.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.z1193679, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return newregister;
		}
		/// <summary>
		/// Applies the procedure bound under z1193703 to an argument list built by crossCons of the
		/// value bound under z1193679 onto Compound.nil. The exp argument of that inner apply is
		/// null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SchemeSymbols.z1193703).apply(env.lookupVariable(SchemeSymbols.z1193679).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Checks for exactly one argument, then matches it with a fresh SequenceMatcher, starting
		/// from an empty frame. The resulting stream is flatmapped through a
		/// SchMatcherInternalFunction that carries symbol m193712, a second fresh matcher list and
		/// the same argument. BuildFirstExpansion later looks up that same symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Compound exp, Environment env, Globals globals)
		{
			Frame newregister = PairFrame.nil;
			if ((System.Object)(exp) == (System.Object)Compound.nil || (System.Object)(exp.cdr) != (System.Object)Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, newregister, env, globals).flatmap(new SchMatcherInternalFunction(SchemeSymbols.m193712, new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, env));
		}
		/// <summary>
		/// Rebuilds a nested structure by applying looked-up procedures from the inside out.
		/// z1193717 is applied to the one-element list of IndexOfAtom. That result, preceded by the
		/// m193716 value, is passed to z1193715. The result of z1193715, followed by the m193720
		/// value, is passed to m193714. That result, preceded by the m193712 value, is passed to
		/// z1193711. Finally z1193703 is applied to the result. The nesting mirrors the functor
		/// order that SequenceMatcher checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstExpansion(Environment env, Globals globals)
		{
			// ListBoxSymbols.IndexOfCompound is created on first use and stored in that static
			// field, so later calls reuse the same Compound instance.
			return env.lookupVariable(SchemeSymbols.z1193703).apply(env.lookupVariable(SchemeSymbols.z1193711).apply(env.lookupVariable(SchemeSymbols.m193712).crossCons(env.lookupVariable(SchemeSymbols.m193714).apply(env.lookupVariable(SchemeSymbols.z1193715).apply(env.lookupVariable(SchemeSymbols.m193716).crossCons(env.lookupVariable(SchemeSymbols.z1193717).apply(ListBoxSymbols.IndexOfCompound != null?ListBoxSymbols.IndexOfCompound:(ListBoxSymbols.IndexOfCompound = new Compound(ListBoxSymbols.IndexOfAtom, Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SchemeSymbols.m193720).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Identical to MatchFirstPattern except that it uses AlternateSequenceMatcher, which
		/// expects a different outer functor and a ZeroAtom in the last position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Compound exp, Environment env, Globals globals)
		{
			Frame newregister = PairFrame.nil;
			if ((System.Object)(exp) == (System.Object)Compound.nil || (System.Object)(exp.cdr) != (System.Object)Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new SchMatcherFuncList(new AlternateSequenceMatcher(env), null), exp.car, newregister, env, globals).flatmap(new SchMatcherInternalFunction(SchemeSymbols.m193712, new SchMatcherFuncList(new AlternateSequenceMatcher(env), null), exp.car, env));
		}
		/// <summary>
		/// Same construction as BuildFirstExpansion, with one extra layer. The m193714 result is
		/// passed, together with ListBoxSymbols.ZeroAtom, to z1193713, and that result is what
		/// follows m193712 into z1193711.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondExpansion(Environment env, Globals globals)
		{
			return env.lookupVariable(SchemeSymbols.z1193703).apply(env.lookupVariable(SchemeSymbols.z1193711).apply(env.lookupVariable(SchemeSymbols.m193712).crossCons(env.lookupVariable(SchemeSymbols.z1193713).apply(env.lookupVariable(SchemeSymbols.m193714).apply(env.lookupVariable(SchemeSymbols.z1193715).apply(env.lookupVariable(SchemeSymbols.m193716).crossCons(env.lookupVariable(SchemeSymbols.z1193717).apply(ListBoxSymbols.IndexOfCompound != null?ListBoxSymbols.IndexOfCompound:(ListBoxSymbols.IndexOfCompound = new Compound(ListBoxSymbols.IndexOfAtom, Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SchemeSymbols.m193720).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(ListBoxSymbols.ZeroAtom.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Continuation entry that apply reaches through GenericInternalFunction(this, 1 or 0,
		/// globals). state[0] is read as the Globals, and arg's head is taken as the match frame
		/// for one result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
			switch(label)
			{
				case 1:
				// Adjoins the match frame to the closure's own env. The result passes through the
				// static InternalFunction.addjoinresult, which every call overwrites before it is
				// read.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				ret_val = BuildFirstExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				// Label 0 comes from closureid 0 in apply, so it expands with the alternate
				// (ZeroAtom) form.
				case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				ret_val = BuildSecondExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			}
			return ret_val;
		}
		/// <summary>
		/// Selects the behaviour in apply. Values other than 0 to 3 match no case, so tmpvar_impl
		/// and ret_val stay null and apply returns null.
		/// </summary>
		public System.Int32 closureid = 0;
		
		/// <summary>
		/// Only cid is kept here. env goes to the ClosureAtom base, and globals is not stored.
		/// </summary>
		public PatternClosureAtom(System.Int32 cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// The args list goes to the id-specific binder or matcher. exp is used only by reference
		/// comparison against SchemeSymbols.z1193701, as a mode switch, and as the fallback value
		/// when nothing matched.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpvar_impl = null;
			
			switch(closureid)
			{
				// A successful bind yields a frame whose head is adjoined to this.env, so
				// ReturnBoundValue sees the new binding over the closure environment.
				case 3:
				tmpvar_impl = BindFirstArgument(args, this.env, globals);
				if (!((System.Object)(tmpvar_impl) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					ret_val = ReturnBoundValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpvar_impl.getHead()), globals);
				}
				break;
				case 2:
				tmpvar_impl = BindSecondArgument(args, this.env, globals);
				if (!((System.Object)(tmpvar_impl) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					ret_val = ApplyBoundProcedure(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpvar_impl.getHead()), globals);
				}
				break;
				// On a match there are two modes. If exp is not the z1193701 flag, only the head
				// of the match stream is expanded. Otherwise every result is handed to call with
				// label 1 through flatmap.
				case 1:
				tmpvar_impl = MatchFirstPattern(args, this.env, globals);
				if (!((System.Object)(tmpvar_impl) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if ((System.Object)(exp) != (System.Object)SchemeSymbols.z1193701)
					{
						ret_val = BuildFirstExpansion(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpvar_impl.getHead()), globals);
					}
					else
					{
						// The label 1 given here selects the BuildFirstExpansion branch of call,
						// with globals at state[0].
						ret_val = tmpvar_impl.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
					}
				}
				break;
				// Same as case 1 but with the alternate matcher and label 0, so call runs
				// BuildSecondExpansion.
				case 0:
				tmpvar_impl = MatchSecondPattern(args, this.env, globals);
				if (!((System.Object)(tmpvar_impl) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if ((System.Object)(exp) != (System.Object)SchemeSymbols.z1193701)
					{
						ret_val = BuildSecondExpansion(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpvar_impl.getHead()), globals);
					}
					else
					{
						ret_val = tmpvar_impl.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, globals));
					}
				}
				break;
			}
			// Reached for every id when the binder or matcher reported no match (theEmptyStream).
			// Because the comparison is by reference, only the theEmptyStream instance itself
			// counts as no match.
			if ((System.Object)(tmpvar_impl) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// In flag mode a failed match is not an error, and the caller gets an empty
				// stream.
				if ((System.Object)(exp) == (System.Object)SchemeSymbols.z1193701)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Outside flag mode a symbol exp is returned unchanged as the result.
					if (exp is SymbolAtom)
					{
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp);
					}
					else
					{
						// Any other exp, such as a compound, is reported through
						// OutOfTheLanguageException carrying that exp.
						throw new OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
					}
				}
			}
			return ret_val;
		}
		
		/// <summary>
		/// Produces a closure with the same closureid over a different environment. The globals
		/// argument is null, which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.PatternClosureAtom(this.closureid, env, null);
		}
		/// <summary>
		/// Matches the pattern z1193765(z1193741(m193738(m193714(z1193715(A,
		/// z1193717(IndexOfAtom)), B), OneAtom)), OneAtom). A is bound to m193716 and B to m193720.
		/// Each Match method checks one functor or argument count and passes the frame on.
		/// theEmptyStream means failure at any step.
		/// </summary>
		[Serializable]
		public class SequenceMatcher : SchMatcherFunc
		{
			Environment env = null;
			
			public SequenceMatcher(Environment e)
			{
				env = e;
			}
			
			/// <summary>
			/// Entry step. A non-null result from wfeFunctorCheckExpression is cast to Compound,
			/// and its cdr is used as the argument list.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193765)) != null)
				{
					return MatchElements(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Matches the first argument as z1193741(...) and flatmaps the outcome to call label 2
			/// with the remaining arguments, environment and globals as state. A nil list fails at
			/// once.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((System.Object) (exp) == (System.Object) Compound.nil))
				{
					return MatchWrappedTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Label 2 continuation. The remaining arguments must be exactly one element that
			/// equalp OneAtom, such as (OneAtom). Both an empty remainder and (OneAtom x) fail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil || !exp.car.equalp (ListBoxSymbols.OneAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			
			/// <summary>
			/// Requires functor z1193741 and hands its argument list to MatchSingleElement.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193741)) != null)
				{
					return MatchSingleElement(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// z1193741 must have exactly one argument. An empty list or two or more arguments
			/// fail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((System.Object) (exp) == (System.Object) Compound.nil) && ((System.Object) (exp.cdr) == (System.Object) Compound.nil))
				{
					return MatchWrappedElement(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Requires functor m193738. Its arguments are split into a first element and a
			/// remainder by MatchRemainingElements.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193738)) != null)
				{
					return MatchRemainingElements(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The first argument must match m193714(...). The remainder is checked by call label 1
			/// (MatchSingleSymbol) on each resulting frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((System.Object) (exp) == (System.Object) Compound.nil))
				{
					return MatchFirstOfList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Label 1 continuation. It applies the same rule as MatchEmptyTail: the remainder must
			/// be exactly (OneAtom).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil || !exp.car.equalp (ListBoxSymbols.OneAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			
			/// <summary>
			/// Requires functor m193714 and passes its arguments to MatchListTail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOfList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193714)) != null)
				{
					return MatchListTail(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The first argument must match z1193715(...). The remaining arguments go to call
			/// label 0, which binds m193720.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((System.Object) (exp) == (System.Object) Compound.nil))
				{
					return MatchWrappedBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Label 0 continuation. It requires exactly one remaining element and binds it under
			/// m193720 in the frame that the earlier steps produced.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternVariable(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193720, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			
			/// <summary>
			/// Requires functor z1193715. Its arguments must form the pair that MatchBindingPair
			/// checks.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193715)) != null)
				{
					return MatchBindingPair(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Binds the first argument under m193716, then requires exactly one more argument. For
			/// args (a r), a is bound and r must match z1193717(IndexOfAtom). With (a) or (a r s)
			/// it fails even though the binding was already added to the local frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193716, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return MatchWrappedRest(exp.car, cframe, env, globals);
			}
			
			/// <summary>
			/// Requires functor z1193717 and hands its arguments to MatchTerminator.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193717)) != null)
				{
					return MatchTerminator(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The innermost check: the arguments must be exactly (IndexOfAtom). On success the
			/// frame, carrying every binding made so far, is returned as the match result.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminator(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil || !exp.car.equalp (ListBoxSymbols.IndexOfAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			
			/// <summary>
			/// Continuation dispatcher for the flatmap steps above. Labels 2, 1 and 0 read state as
			/// remaining arguments, environment and globals, and arg as the frame produced so far.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
				switch(label)
				{
					case 2:
					ret_val = MatchEmptyTail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
					case 1:
					ret_val = MatchSingleSymbol(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
					case 0:
					ret_val = BindPatternVariable(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				return ret_val;
			}
			/// <summary>
			/// SchMatcherFunc entry point. Matching always starts at the outermost z1193765 check.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchWrappedList(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches the same nested shape as SequenceMatcher, but the outermost functor must be
		/// m193744 and its trailing element must equalp ZeroAtom instead of OneAtom. The inner
		/// m193738 level still requires OneAtom.
		/// </summary>
		[Serializable]
		public class AlternateSequenceMatcher : SchMatcherFunc
		{
			Environment env = null;
			
			public AlternateSequenceMatcher(Environment e)
			{
				env = e;
			}
			
			/// <summary>
			/// Entry step that requires functor m193744. The rest of the chain parallels
			/// SequenceMatcher step for step.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193744)) != null)
				{
					return MatchAlternativeList(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((System.Object) (exp) == (System.Object) Compound.nil))
				{
					return MatchAlternativeHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Label 2 continuation, where this matcher differs from SequenceMatcher: the outer
			/// remainder must be exactly (ZeroAtom).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil || !exp.car.equalp (ListBoxSymbols.ZeroAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193741)) != null)
				{
					return MatchAlternativeItems(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeItems(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((System.Object) (exp) == (System.Object) Compound.nil) && ((System.Object) (exp.cdr) == (System.Object) Compound.nil))
				{
					return MatchAlternativeItem(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193738)) != null)
				{
					return MatchAlternativeRest(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((System.Object) (exp) == (System.Object) Compound.nil))
				{
					return MatchAlternativeGroup(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Label 1 continuation for the m193738 level, which still requires exactly (OneAtom).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSingle(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil || !exp.car.equalp (ListBoxSymbols.OneAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193714)) != null)
				{
					return MatchAlternativeGroupItems(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeGroupItems(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((System.Object) (exp) == (System.Object) Compound.nil))
				{
					return MatchAlternativeTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Label 0 continuation. It requires exactly one remaining element of the m193714
			/// arguments and binds it under m193720.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeVariable(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193720, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193715)) != null)
				{
					return MatchAlternativeTerms(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Binds the first z1193715 argument under m193716, then requires exactly one further
			/// argument, which must match z1193717(IndexOfAtom).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTerms(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SchemeSymbols.m193716, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return MatchAlternativeFinal(exp.car, cframe, env, globals);
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFinal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193717)) != null)
				{
					return MatchAlternativeClose(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Innermost check, the same as SequenceMatcher.MatchTerminator: the arguments must be
			/// exactly (IndexOfAtom).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeClose(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((System.Object) (exp) == (System.Object) Compound.nil || (System.Object) (exp.cdr) != (System.Object) Compound.nil || !exp.car.equalp (ListBoxSymbols.IndexOfAtom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			
			/// <summary>
			/// The same label layout as SequenceMatcher.call, routed to the alternate
			/// continuations.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
				switch(label)
				{
					case 2:
					ret_val = MatchAlternativeEnd(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
					case 1:
					ret_val = MatchAlternativeSingle(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
					case 0:
					ret_val = BindAlternativeVariable(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				return ret_val;
			}
			/// <summary>
			/// SchMatcherFunc entry point, which starts at the m193744 check.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchAlternatives(exp, cframe, env, globals);
			}
		}
	}
}
