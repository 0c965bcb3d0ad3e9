/*
 * Implements four pattern-matching rules as one closure, with closureid choosing the rule that
 * apply runs. Each rule first matches its argument list against a pattern. A match yields a frame
 * of variable bindings; a mismatch yields the empty stream. On a match, a body runs in the
 * closure's environment extended with that frame. Rules 3 and 2 choose one of two tables from a
 * condition variable and run an execute symbol on it, while rules 1 and 0 unpack functor terms and
 * pass the bound value through a combine function and an apply function; when apply receives the
 * end marker, rules 1 and 0 instead flatmap the match result through call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	[Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts an argument list of at most one element and binds that element to the
		/// first-argument variable in a fresh frame; a list of two or more yields the empty stream,
		/// which apply treats as no match.
		/// </summary>
		public Flowable  MatchFirstArguments (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (SymbolCatalog.FirstArgumentVar, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Chooses TableWhenFalse when the head of the condition value is FALSE, otherwise
		/// TableWhenTrue, stores the choice as the selected-table variable and forces all its
		/// solutions before the check below reads it.
		/// </summary>
		public Flowable  EvaluateFirst (Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable (SymbolCatalog.SelectedTableVar, ((env.lookupVariable (SymbolCatalog.ConditionVar)).getHead () == Globals.FALSE)
			? env.lookupVariable (SymbolCatalog.TableWhenFalse)
			: env.lookupVariable (SymbolCatalog.TableWhenTrue)))).forceAllSolutions ();
			// The empty-check function is applied to a one-element list holding the selected
			// table; only when its result's head is FALSE is the first execute symbol resolved
			// against that table and applied to the bound first argument, otherwise FALSE is
			// returned.
			return ((env.lookupVariable (SymbolCatalog.EmptyCheckFunction)).apply (env.lookupVariable (SymbolCatalog.SelectedTableVar).crossCons ((Flowable)(Compound.nil)), (Flowable)(null), globals).getHead () == Globals.FALSE)
			? (MUtils.the_sexecuting (SymbolCatalog.FirstExecuteSymbol, env.lookupVariable (SymbolCatalog.SelectedTableVar)).apply (env.lookupVariable (SymbolCatalog.FirstArgumentVar).crossCons ((Flowable)(Compound.nil)), (Flowable)(null), globals))
			: Globals.FALSE;
		}
		/// <summary>
		/// Same shape as MatchFirstArguments but binds the second-argument variable, which
		/// EvaluateSecond reads.
		/// </summary>
		public Flowable  MatchSecondArguments (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (SymbolCatalog.SecondArgumentVar, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Mirrors EvaluateFirst, differing only in running the second execute symbol on the second
		/// argument.
		/// </summary>
		public Flowable  EvaluateSecond (Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable (SymbolCatalog.SelectedTableVar, ((env.lookupVariable (SymbolCatalog.ConditionVar)).getHead () == Globals.FALSE)
			? env.lookupVariable (SymbolCatalog.TableWhenFalse)
			: env.lookupVariable (SymbolCatalog.TableWhenTrue)))).forceAllSolutions ();
			return ((env.lookupVariable (SymbolCatalog.EmptyCheckFunction)).apply (env.lookupVariable (SymbolCatalog.SelectedTableVar).crossCons ((Flowable)(Compound.nil)), (Flowable)(null), globals).getHead () == Globals.FALSE)
			? (MUtils.the_sexecuting (SymbolCatalog.SecondExecuteSymbol, env.lookupVariable (SymbolCatalog.SelectedTableVar)).apply (env.lookupVariable (SymbolCatalog.SecondArgumentVar).crossCons ((Flowable)(Compound.nil)), (Flowable)(null), globals))
			: Globals.FALSE;
		}
		/// <summary>
		/// Matches one argument that must be a term headed by OuterFunctor whose arguments are a
		/// head followed by one term headed by InnerFunctor; the head binds HeadVar and the inner
		/// term's argument binds ValueVar, and a mismatch at any level returns the empty stream.
		/// </summary>
		public Flowable  MatchNestedArguments (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				return MatchNestedFunctor (exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  MatchNestedFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is used as the functor term itself, whose cdr holds its arguments;
			// null means the argument is not headed by OuterFunctor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)(SymbolCatalog.OuterFunctor))) != null)
			{
				return MatchNestedFunctorArguments (((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  MatchNestedFunctorArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first functor argument is required and becomes HeadVar; an empty argument list
			// fails the match.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (SymbolCatalog.HeadVar, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the head, at most one argument may remain, and it must in turn match the inner
			// functor.
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				return MatchInnerFunctor (exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  MatchInnerFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)(SymbolCatalog.InnerFunctor))) != null)
			{
				return MatchInnerFunctorArguments (((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  MatchInnerFunctorArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The inner term's only argument is bound as ValueVar, extending the frame that
			// already carries HeadVar.
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (SymbolCatalog.ValueVar, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the combine function to (value context), then applies the apply-symbol function
		/// to (combined TRUE) and returns that result.
		/// </summary>
		public Flowable  EvaluateNested (Environment env, Globals globals)
		{
			return (env.lookupVariable (SymbolCatalog.ApplySymbol)).apply ((env.lookupVariable (SymbolCatalog.CombineFunction)).apply (env.lookupVariable (SymbolCatalog.ValueVar).crossCons (env.lookupVariable (SymbolCatalog.ContextVar).crossCons ((Flowable)(Compound.nil))), (Flowable)(null), globals).crossCons (((Sexp)(Globals.TRUE)).crossCons ((Flowable)(Compound.nil))), (Flowable)(null), globals);
		}
		/// <summary>
		/// Matches one argument that must be a term headed by SingleFunctor with at most one
		/// argument, which is bound to ValueVar.
		/// </summary>
		public Flowable  MatchSingleArguments (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				return MatchSingleFunctor (exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  MatchSingleFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)(SymbolCatalog.SingleFunctor))) != null)
			{
				return MatchSingleFunctorArguments (((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable  MatchSingleFunctorArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding (new Binding (SymbolCatalog.ValueVar, (Flowable)(exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same body as EvaluateNested, so rules 1 and 0 differ only in the pattern they accept.
		/// </summary>
		public Flowable  EvaluateSingle (Environment env, Globals globals)
		{
			return (env.lookupVariable (SymbolCatalog.ApplySymbol)).apply ((env.lookupVariable (SymbolCatalog.CombineFunction)).apply (env.lookupVariable (SymbolCatalog.ValueVar).crossCons (env.lookupVariable (SymbolCatalog.ContextVar).crossCons ((Flowable)(Compound.nil))), (Flowable)(null), globals).crossCons (((Sexp)(Globals.TRUE)).crossCons ((Flowable)(Compound.nil))), (Flowable)(null), globals);
		}
		/// <summary>
		/// Callback reached through GenericInternalFunction when apply defers rules 1 and 0: label
		/// picks the body, the head of arg is a match frame, and state[0] carries the globals
		/// captured in apply; any other label returns null.
		/// </summary>
		public override  Flowable  call (int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
			case (1):
				// The extended environment is also stored in the static
				// InternalFunction.addjoinresult field, which all callers share.
				InternalFunction.addjoinresult = env.adjoin ((Frame)(arg.getHead ()));
				ret = EvaluateNested (InternalFunction.addjoinresult, (Globals)(state[0]));
				break;
			case (0):
				InternalFunction.addjoinresult = env.adjoin ((Frame)(arg.getHead ()));
				ret = EvaluateSingle (InternalFunction.addjoinresult, (Globals)(state[0]));
				break;
			}
			return ret;
		}
		/// <summary>
		/// Selects the rule apply runs: 3 is the first-argument table rule, 2 the second-argument
		/// one, 1 the nested functor rule and 0 the single functor rule.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only the id and the environment handed to the base class are kept; globals is not
		/// stored.
		/// </summary>
		public RuleClosure (int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid against args; exp decides the result when the match
		/// fails and, for rules 1 and 0, whether evaluation is deferred.
		/// </summary>
		public override Flowable  apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable preret = null;
			switch (closureid)
			{
			case (3):
				preret = MatchFirstArguments (args, env, globals);
				if (preret != KStream.theEmptyStream)
				{
					ret = EvaluateFirst (env.adjoin ((Frame)(preret.getHead ())), globals);
				}
				break;
			case (2):
				preret = MatchSecondArguments (args, env, globals);
				if (preret != KStream.theEmptyStream)
				{
					ret = EvaluateSecond (env.adjoin ((Frame)(preret.getHead ())), globals);
				}
				break;
			case (1):
				preret = MatchNestedArguments (args, env, globals);
				if (preret != KStream.theEmptyStream)
				{
					// With any exp other than the end marker, the first frame of the match is
					// evaluated at once; with the end marker, the frame stream is flatmapped so
					// each frame is evaluated through call with label 1.
					if (exp != SymbolCatalog.EndMarker)
					{
						ret = EvaluateNested (env.adjoin ((Frame)(preret.getHead ())), globals);
					}
					else
					{
						ret = preret.flatmap (new GenericInternalFunction ((DelayedCallInterface)(this), 1, new object[] { globals }));
					}
				}
				break;
			case (0):
				preret = MatchSingleArguments (args, env, globals);
				if (preret != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.EndMarker)
					{
						ret = EvaluateSingle (env.adjoin ((Frame)(preret.getHead ())), globals);
					}
					else
					{
						ret = preret.flatmap (new GenericInternalFunction ((DelayedCallInterface)(this), 0, new object[] { globals }));
					}
				}
				break;
			}
			// A failed match resolves by exp: the end marker gives the empty stream, a symbol atom
			// is returned unchanged, and anything else throws OutOfTheLanguageException. For
			// example, rule 0 given two arguments with a symbol as exp returns that symbol.
			if (preret == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom )
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException (exp);
				}
			}
			return ret;
		}
		public override ClosureAtom getcopy (Environment env)
		{
			// Passes null globals, which the constructor ignores, and keeps closureid so the copy
			// runs the same rule in the new environment.
			return new RuleClosure (closureid, env, null);
		}
	}
}
