 /*
  * Implements a family of closures whose behaviour is picked by closureid in apply. Closure 0 maps
  * closure 1 over the list bound to Types. Closure 1 evaluates one item and formats it either as
  * an array type or as a general expression. Closures 2 and 3 pick a text by comparing Issueewiid
  * against a series of values, as continuation chains: each EqualP result is flatmapped into a
  * GenericInternalFunction whose label, through call, routes back into one of the Reduce methods
  * here, carrying env and globals as state. When argument matching fails, apply falls back on its
  * exp argument.
  */
 using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{
	/// <summary>
	/// The closure's environment comes from the base class; closureid is the only state of its own,
	/// so getcopy can rebuild an equivalent closure from it.
	/// </summary>
	[Serializable()]
	public class ConditionalAtom : ClosureAtom
	{
		/// <summary>
		/// Yields Itemtargetfunction when Issueewiid equals LogmNotNewRulesArrays,
		/// LogmCollectionIndexLowerbChanged or IssueParamarrayargumentdeclarationandusage, tested
		/// in that order through continuations 5, 4 and 3; otherwise the TRUE branch yields
		/// EmptyText.
		/// </summary>
		public Flowable EvaluateIfBranches(Environment env, Globals globals)
		{
			Flowable result_7 = null;
			result_7 = env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.LogmNotNewRulesArrays).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
			// Only the head of the result stream decides; a non-FALSE head means one of the
			// comparisons in the chain matched.
			if (result_7.getHead() != Globals.FALSE)
			{
				result_7 = env.lookupVariable(KablokSymbols.Itemtargetfunction);
			}
			else if (Globals.TRUE.getHead() != Globals.FALSE)
			{
				result_7 = MessageLabels.EmptyText;
			}
			else
			{
				result_7 = Globals.FALSE;
			}
			return result_7;
		}
		/// <summary>
		/// Continuation 5: a symbolic condition throws. A non-FALSE value short-circuits and is
		/// returned unchanged, while FALSE moves on to the next comparison,
		/// LogmCollectionIndexLowerbChanged, continued by label 4.
		/// </summary>
		public Flowable ReduceIfTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg) == (Globals.FALSE))
			{
				return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.LogmCollectionIndexLowerbChanged).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation 4: same pattern as label 5, trying
		/// IssueParamarrayargumentdeclarationandusage next and continuing with label 3.
		/// </summary>
		public Flowable ReduceIfTrueWithPredicate(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg) == (Globals.FALSE))
			{
				return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.IssueParamarrayargumentdeclarationandusage).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation 3 ends the chain: FALSE stays FALSE and anything else passes through, so
		/// the chain's result is the first non-FALSE comparison result.
		/// </summary>
		public Flowable ReduceIfFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg) == (Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Checks LogmDefaultProperty first, without a continuation. If equal, it calls Formatlist
		/// on a two-element list whose first element is nil and whose second is GetTypeNames
		/// applied to Issuelatebindinginferredtypes. Otherwise it runs the same three-way chain as
		/// EvaluateIfBranches through labels 2, 1 and 0 and picks Itemusage or EmptyText.
		/// </summary>
		public Flowable EvaluateAndOr(Environment env, Globals globals)
		{
			Flowable result_8 = null;
			if (env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.LogmDefaultProperty).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				result_8 = env.lookupVariable(KablokSymbols.Formatlist).apply(Compound.nil.crossCons(env.lookupVariable(KablokSymbols.GetTypeNames).apply(env.lookupVariable(KablokSymbols.Issuelatebindinginferredtypes).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				result_8 = env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.LogmNotNewRulesArrays).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
				if (result_8.getHead() != Globals.FALSE)
				{
					result_8 = env.lookupVariable(KablokSymbols.Itemusage);
				}
				else if (Globals.TRUE.getHead() != Globals.FALSE)
				{
					result_8 = MessageLabels.EmptyText;
				}
				else
				{
					result_8 = Globals.FALSE;
				}
			}
			return result_8;
		}
		/// <summary>
		/// Continuation 2: same as label 5 but continues with label 1.
		/// </summary>
		public Flowable ReduceIfTrueSecondary(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg) == (Globals.FALSE))
			{
				return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.LogmCollectionIndexLowerbChanged).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation 1: same as label 4 but continues with label 0.
		/// </summary>
		public Flowable ReduceIfTrueTertiary(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg) == (Globals.FALSE))
			{
				return env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.IssueParamarrayargumentdeclarationandusage).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation 0 ends the chain in the same way as label 3.
		/// </summary>
		public Flowable ReduceIfFalseTertiary(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg) == (Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Matches an argument list of exactly one element. For example, (x) yields a new frame
		/// binding Types to x, while () or (x y) yield the empty stream, which apply treats as a
		/// failed match.
		/// </summary>
		public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame result_9 = PairFrame.nil;
			if (!((exp) == (Compound.nil) || (exp.cdr) != (Compound.nil)))
			{
				result_9 = result_9.addBinding(new Binding(KablokSymbols.Types, exp.car));
				return result_9;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Maps a fresh closure 1, built on the current env, over the list bound to Types, so each
		/// element is formatted in turn.
		/// </summary>
		public Flowable ApplyBoundFrame(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.MapSegment).apply(new ConditionalAtom(1, env, globals).crossCons(env.lookupVariable(KablokSymbols.Types).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Uses the same one-element match as BuildSingleFrame, but binds T instead of Types.
		/// </summary>
		public Flowable BuildFrameFromCompound(Compound exp, Environment env, Globals globals)
		{
			Frame result_10 = PairFrame.nil;
			if (!((exp) == (Compound.nil) || (exp.cdr) != (Compound.nil)))
			{
				result_10 = result_10.addBinding(new Binding(KablokSymbols.T, exp.car));
				return result_10;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable DefineSolutions(Environment env, Globals globals)
		{
			// Evaluates T in the optimized environment and forces every solution before binding
			// the result to Uttype, so ResolveSolutions reads a settled result.
			env.defineVariable(KablokSymbols.Uttype, env.lookupVariable(KablokSymbols.Eval).apply(env.lookupVariable(KablokSymbols.T).crossCons(env.optimize().crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return ResolveSolutions(env, globals);
		}
		/// <summary>
		/// Inspects only the first solution, the head of Uttype. If it is an ArrayRef form with one
		/// argument, FormatArrayType formats it with ArrayT bound; otherwise the GetExpr entry of
		/// FormatExpression is applied.
		/// </summary>
		public Flowable ResolveSolutions(Environment env, Globals globals)
		{
			Sexp exp_11 = env.lookupVariable(KablokSymbols.Uttype).getHead();
			Flowable cframe_11 = null;
			Frame frameBindings_11 = PairFrame.nil;
			if ((cframe_11 = CollectMatches(exp_11, frameBindings_11, env, globals)) != KStream.theEmptyStream)
			{
				// The match frame is adjoined so that FormatArrayType can see ArrayT.
				env = env.adjoin((Frame)cframe_11.getHead());
				return env.lookupVariable(KablokSymbols.FormatArrayType).apply(env.lookupVariable(KablokSymbols.Uttype).crossCons(Compound.nil), null, globals);
			}
			else
			{
				frameBindings_11 = PairFrame.nil;
				env = env.adjoin((Frame)frameBindings_11.getHead());
				return MUtils.the_sexecuting(KablokSymbols.GetExpr, env.lookupVariable(KablokSymbols.FormatExpression)).apply(env.lookupVariable(KablokSymbols.Uttype).crossCons(Compound.nil), null, globals);
			}
		}
		public Flowable CollectMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp is not headed by ArrayRef; otherwise
			// its result replaces exp, and its cdr holds the arguments.
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, KablokSymbols.ArrayRef)))
			{
				return AddCollectedBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ArrayT to the sole argument on top of the incoming frame; any other argument count
		/// gives the empty stream.
		/// </summary>
		public Flowable AddCollectedBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil) || (exp.cdr) != (Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KablokSymbols.ArrayT, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation dispatch: the label numbers are fixed by the GenericInternalFunction
		/// constructors above, and state must be {env, globals} in that order. An unmatched label
		/// yields null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 5:
				result = ReduceIfTrue((Sexp) arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 4:
				result = ReduceIfTrueWithPredicate((Sexp) arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 3:
				result = ReduceIfFalse((Sexp) arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 2:
				result = ReduceIfTrueSecondary((Sexp) arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 1:
				result = ReduceIfTrueTertiary((Sexp) arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 0:
				result = ReduceIfFalseTertiary((Sexp) arg, (Environment) state[0], (Globals) state[1]);
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which closure body apply runs; values 0 to 3 are handled.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env reaches the base class.
		/// </summary>
		public ConditionalAtom(int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result_12 = null;
			Flowable ext_12 = null;
			// Cases 0 and 1 need exactly one argument. Cases 2 and 3 accept any non-empty list,
			// ignore its contents and adjoin an empty frame.
			switch (closureid)
			{
			case 1:
				ext_12 = BuildFrameFromCompound(args, env, globals);
				if (ext_12 != KStream.theEmptyStream)
				{
					result_12 = DefineSolutions(env.adjoin((Frame)ext_12.getHead()), globals);
				}
				break;
			case 3:
				if (!((args) == (Compound.nil)))
				{
					ext_12 = PairFrame.nil;
					result_12 = EvaluateIfBranches(env.adjoin((Frame)ext_12.getHead()), globals);
				}
				else
				{
					ext_12 = KStream.theEmptyStream;
				}
				break;
			case 2:
				if (!((args) == (Compound.nil)))
				{
					ext_12 = PairFrame.nil;
					result_12 = EvaluateAndOr(env.adjoin((Frame)ext_12.getHead()), globals);
				}
				else
				{
					ext_12 = KStream.theEmptyStream;
				}
				break;
			case 0:
				ext_12 = BuildSingleFrame(args, env, globals);
				if (ext_12 != KStream.theEmptyStream)
				{
					result_12 = ApplyBoundFrame(env.adjoin((Frame)ext_12.getHead()), globals);
				}
				break;
			}
			// On a failed argument match, Callxoperator yields no results, a symbol exp is
			// returned as is, and anything else is outside the language and throws.
			if (ext_12 == KStream.theEmptyStream)
			{
				if (exp == KablokSymbols.Callxoperator)
				{
					result_12 = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result_12 = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result_12;
		}
		/// <summary>
		/// Rebinds the same closure body to another environment; passing null for globals is
		/// harmless because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalAtom(closureid, env, null);
		}
	}
}
