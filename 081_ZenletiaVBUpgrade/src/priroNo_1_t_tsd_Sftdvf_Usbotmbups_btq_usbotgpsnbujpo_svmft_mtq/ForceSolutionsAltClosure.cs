/*
 * Defines two closure atoms whose apply picks one of several near-identical one-argument bodies by
 * a stored closure id. For each id, apply first checks that the argument list holds exactly one
 * element. If it does, apply binds that element to XSymbol in a new frame and adjoins the frame to
 * the closure's environment. The body calls the procedure bound to EwiLog with a fixed
 * three-element list and forces all its solutions, then applies the procedure bound to IdKeyword
 * to a cached one-element list holding that id's identifier. When the argument count does not
 * match, apply uses the caller-supplied exp to decide the result.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	using Binda = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Eenv = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frname = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Framing = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using OnPrologSideEffect = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using Flowing = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Compounding = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SemanticsAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Kstream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using KGlobals = Zenletia.Kablok.Runtime.evaluator.Globals;
	/// <summary>
	/// Serves ids 2, 1 and 0, mapped to the head, tail and pair identifiers. getcopy keeps the id,
	/// so a copy takes the same branch.
	/// </summary>
	[Serializable()]
	public class ForceSolutionsClosure : Atom
	{
		/// <summary>
		/// Returns a one-binding frame only when exp is a list of exactly one element: (a) gives
		/// XSymbol bound to a. Nil, or a list of two or more such as (a b), gives the empty stream,
		/// which apply reads as a failed match.
		/// </summary>
		public Flowing BindFirstArgument(Compounding exp, Eenv env, KGlobals globals)
		{
			Framing frame = Frname.nil;
			if (!(exp == Compounding.nil || exp.cdr != Compounding.nil))
			{
				frame = frame.addBinding(new Binda(SymbolCatalog.XSymbol, (Flowing) exp.car));
				return frame;
			}
			else
			{
				return Kstream.theEmptyStream;
			}
		}
		public Flowing ApplyCachedHeadArgs(Eenv env, KGlobals globals)
		{
			// Calls the EwiLog procedure with the list (UndeclaredConstantLog value,
			// HeadIdentifier, SharedLogDetail). forceAllSolutions drains its result stream so its
			// work runs before the IdKeyword call, and the stream itself is discarded.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.HeadIdentifier).crossCons(((Sexp) MigrationConstants.SharedLogDetail).crossCons((Flowing) Compounding.nil))), (Flowing) null, globals).forceAllSolutions();
			Flowing exp1 = env.lookupVariable(SymbolCatalog.IdKeyword);
			// The argument list is built on first use and stored back in MigrationConstants, so
			// later calls from any instance reuse the same Compound. It is rebuilt only while that
			// field is null.
			Compounding argv1 = MigrationConstants.HeadIdentifierArgs == null ? (MigrationConstants.HeadIdentifierArgs = new Compounding((Sexp) MigrationConstants.HeadIdentifier, Compounding.nil)) : MigrationConstants.HeadIdentifierArgs;
			// This result stream is what apply returns for id 2.
			return exp1.apply(argv1, (Flowing) null, globals);
		}
		/// <summary>
		/// Same one-element check as BindFirstArgument, used for id 1.
		/// </summary>
		public Flowing BindFirstArgumentAlt(Compounding exp, Eenv env, KGlobals globals)
		{
			Framing frame = Frname.nil;
			if (!(exp == Compounding.nil || exp.cdr != Compounding.nil))
			{
				frame = frame.addBinding(new Binda(SymbolCatalog.XSymbol, (Flowing) exp.car));
				return frame;
			}
			else
			{
				return Kstream.theEmptyStream;
			}
		}
		public Flowing ApplyCachedTailArgs(Eenv env, KGlobals globals)
		{
			// Same steps as the head case, with TailIdentifier in both the logged list and the
			// cached argument list.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.TailIdentifier).crossCons(((Sexp) MigrationConstants.SharedLogDetail).crossCons((Flowing) Compounding.nil))), (Flowing) null, globals).forceAllSolutions();
			Flowing exp1 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compounding argv1 = MigrationConstants.TailIdentifierArgs == null ? (MigrationConstants.TailIdentifierArgs = new Compounding((Sexp) MigrationConstants.TailIdentifier, Compounding.nil)) : MigrationConstants.TailIdentifierArgs;
			return exp1.apply(argv1, (Flowing) null, globals);
		}
		/// <summary>
		/// Same one-element check, used for id 0.
		/// </summary>
		public Flowing BindFirstArgumentB(Compounding exp, Eenv env, KGlobals globals)
		{
			Framing frame = Frname.nil;
			if (!(exp == Compounding.nil || exp.cdr != Compounding.nil))
			{
				frame = frame.addBinding(new Binda(SymbolCatalog.XSymbol, (Flowing) exp.car));
				return frame;
			}
			else
			{
				return Kstream.theEmptyStream;
			}
		}
		public Flowing ApplyCachedPairArgs(Eenv env, KGlobals globals)
		{
			// Unlike the head and tail cases, this one logs CommonLogDetail rather than
			// SharedLogDetail.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.PairIdentifier).crossCons(((Sexp) MigrationConstants.CommonLogDetail).crossCons((Flowing) Compounding.nil))), (Flowing) null, globals).forceAllSolutions();
			Flowing exp1 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compounding argv1 = MigrationConstants.PairIdentifierArgs == null ? (MigrationConstants.PairIdentifierArgs = new Compounding((Sexp) MigrationConstants.PairIdentifier, Compounding.nil)) : MigrationConstants.PairIdentifierArgs;
			return exp1.apply(argv1, (Flowing) null, globals);
		}
		/// <summary>
		/// Chooses the branch in apply. Only the constructor sets it, and getcopy passes it on.
		/// </summary>
		public int closureid = 0;
		public ForceSolutionsClosure(int cid, Eenv env, KGlobals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args are the call's arguments. exp is consulted only when args fail the one-element
		/// check.
		/// </summary>
		public override Flowing apply(Compounding args, Flowing exp, KGlobals globals)
		{
			Flowing retval = null;
			Flowing rib = null;
			switch (closureid)
			{
				case 2: 
					rib = BindFirstArgument(args, env, globals);
					if (rib != Kstream.theEmptyStream)
					{
						// The rib's head becomes the innermost frame of the body's environment, so
						// the XSymbol binding is in place before the lookups there run.
						retval = ApplyCachedHeadArgs(env.adjoin((Framing) (object) rib.getHead()), globals);
					}
					break;
				case 1: 
					rib = BindFirstArgumentAlt(args, env, globals);
					if (rib != Kstream.theEmptyStream)
					{
						retval = ApplyCachedTailArgs(env.adjoin((Framing) (object) rib.getHead()), globals);
					}
					break;
				case 0: 
					rib = BindFirstArgumentB(args, env, globals);
					if (rib != Kstream.theEmptyStream)
					{
						retval = ApplyCachedPairArgs(env.adjoin((Framing) (object) rib.getHead()), globals);
					}
					break;
			}
			// Entered only when a bind step rejected args. An id outside the cases leaves rib and
			// retval null, skips this block and returns null.
			if (rib == Kstream.theEmptyStream)
			{
				// Reference comparison: when exp is exactly CallXOperatorSymbol, the call yields
				// the empty stream, meaning no solutions.
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					retval = Kstream.theEmptyStream;
				}
				else if (exp is SemanticsAtom)
				{
					// Any other symbol atom is handed back unchanged as the result.
					retval = exp;
				}
				else
				{
					// Any other exp raises OutOfTheLanguageException carrying that exp.
					throw new OnPrologSideEffect(exp);
				}
			}
			return retval;
		}
		public override Atom getcopy(Eenv env)
		{
			// The copy shares the id but is bound to the given env; null is passed for globals
			// because the constructor does not keep it.
			return new ForceSolutionsClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Second closure with four ids: 3 maps to the third, 2 to the fourth, 1 to the fifth and 0 to
	/// the sixth identifier. Its fallback on a failed match is the same as ForceSolutionsClosure's.
	/// </summary>
	[Serializable()]
	public class ForceSolutionsAltClosure : Atom
	{
		/// <summary>
		/// One-element check for id 3: a single argument is bound to XSymbol, and any other list
		/// yields the empty stream.
		/// </summary>
		public Flowing BindFirstArgumentC(Compounding exp, Eenv env, KGlobals globals)
		{
			Framing frame = Frname.nil;
			if (!(exp == Compounding.nil || exp.cdr != Compounding.nil))
			{
				frame = frame.addBinding(new Binda(SymbolCatalog.XSymbol, (Flowing) exp.car));
				return frame;
			}
			else
			{
				return Kstream.theEmptyStream;
			}
		}
		public Flowing ApplyCachedThirdArgs(Eenv env, KGlobals globals)
		{
			// Logs ThirdIdentifier with CommonLogDetail, drains that stream, then applies
			// IdKeyword to the cached ThirdIdentifier list.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.ThirdIdentifier).crossCons(((Sexp) MigrationConstants.CommonLogDetail).crossCons((Flowing) Compounding.nil))), (Flowing) null, globals).forceAllSolutions();
			Flowing exp1 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compounding argv1 = MigrationConstants.ThirdIdentifierArgs == null ? (MigrationConstants.ThirdIdentifierArgs = new Compounding((Sexp) MigrationConstants.ThirdIdentifier, Compounding.nil)) : MigrationConstants.ThirdIdentifierArgs;
			return exp1.apply(argv1, (Flowing) null, globals);
		}
		/// <summary>
		/// One-element check for id 2.
		/// </summary>
		public Flowing BindFirstArgumentD(Compounding exp, Eenv env, KGlobals globals)
		{
			Framing frame = Frname.nil;
			if (!(exp == Compounding.nil || exp.cdr != Compounding.nil))
			{
				frame = frame.addBinding(new Binda(SymbolCatalog.XSymbol, (Flowing) exp.car));
				return frame;
			}
			else
			{
				return Kstream.theEmptyStream;
			}
		}
		public Flowing ApplyCachedFourthArgs(Eenv env, KGlobals globals)
		{
			// Same pattern for FourthIdentifier; its cached list lives in FourthIdentifierArgs.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.FourthIdentifier).crossCons(((Sexp) MigrationConstants.CommonLogDetail).crossCons((Flowing) Compounding.nil))), (Flowing) null, globals).forceAllSolutions();
			Flowing exp1 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compounding argv1 = MigrationConstants.FourthIdentifierArgs == null ? (MigrationConstants.FourthIdentifierArgs = new Compounding((Sexp) MigrationConstants.FourthIdentifier, Compounding.nil)) : MigrationConstants.FourthIdentifierArgs;
			return exp1.apply(argv1, (Flowing) null, globals);
		}
		/// <summary>
		/// One-element check for id 1.
		/// </summary>
		public Flowing BindFirstArgumentE(Compounding exp, Eenv env, KGlobals globals)
		{
			Framing frame = Frname.nil;
			if (!(exp == Compounding.nil || exp.cdr != Compounding.nil))
			{
				frame = frame.addBinding(new Binda(SymbolCatalog.XSymbol, (Flowing) exp.car));
				return frame;
			}
			else
			{
				return Kstream.theEmptyStream;
			}
		}
		public Flowing ApplyCachedFifthArgs(Eenv env, KGlobals globals)
		{
			// Same pattern for FifthIdentifier, still logging CommonLogDetail.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.FifthIdentifier).crossCons(((Sexp) MigrationConstants.CommonLogDetail).crossCons((Flowing) Compounding.nil))), (Flowing) null, globals).forceAllSolutions();
			Flowing exp1 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compounding argv1 = MigrationConstants.FifthIdentifierArgs == null ? (MigrationConstants.FifthIdentifierArgs = new Compounding((Sexp) MigrationConstants.FifthIdentifier, Compounding.nil)) : MigrationConstants.FifthIdentifierArgs;
			return exp1.apply(argv1, (Flowing) null, globals);
		}
		/// <summary>
		/// One-element check for id 0.
		/// </summary>
		public Flowing BindFirstArgumentF(Compounding exp, Eenv env, KGlobals globals)
		{
			Framing frame = Frname.nil;
			if (!(exp == Compounding.nil || exp.cdr != Compounding.nil))
			{
				frame = frame.addBinding(new Binda(SymbolCatalog.XSymbol, (Flowing) exp.car));
				return frame;
			}
			else
			{
				return Kstream.theEmptyStream;
			}
		}
		public Flowing ApplyCachedSixthArgs(Eenv env, KGlobals globals)
		{
			// The only body in this class that logs SixthLogDetail instead of CommonLogDetail.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.SixthIdentifier).crossCons(((Sexp) MigrationConstants.SixthLogDetail).crossCons((Flowing) Compounding.nil))), (Flowing) null, globals).forceAllSolutions();
			Flowing exp1 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compounding argv1 = MigrationConstants.SixthIdentifierArgs == null ? (MigrationConstants.SixthIdentifierArgs = new Compounding((Sexp) MigrationConstants.SixthIdentifier, Compounding.nil)) : MigrationConstants.SixthIdentifierArgs;
			return exp1.apply(argv1, (Flowing) null, globals);
		}
		/// <summary>
		/// Same role as in ForceSolutionsClosure, but valid values here run from 0 to 3.
		/// </summary>
		public int closureid = 0;
		public ForceSolutionsAltClosure(int cid, Eenv env, KGlobals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Same shape as ForceSolutionsClosure.apply: bind, then run the body only if binding
		/// succeeded, otherwise fall back on exp.
		/// </summary>
		public override Flowing apply(Compounding args, Flowing exp, KGlobals globals)
		{
			Flowing retval = null;
			Flowing rib = null;
			switch (closureid)
			{
				case 3: 
					rib = BindFirstArgumentC(args, env, globals);
					if (rib != Kstream.theEmptyStream)
					{
						retval = ApplyCachedThirdArgs(env.adjoin((Framing) (object) rib.getHead()), globals);
					}
					break;
				case 2: 
					rib = BindFirstArgumentD(args, env, globals);
					if (rib != Kstream.theEmptyStream)
					{
						// Runs the id 2 body in the environment extended with the XSymbol frame.
						retval = ApplyCachedFourthArgs(env.adjoin((Framing) (object) rib.getHead()), globals);
					}
					break;
				case 1: 
					rib = BindFirstArgumentE(args, env, globals);
					if (rib != Kstream.theEmptyStream)
					{
						retval = ApplyCachedFifthArgs(env.adjoin((Framing) (object) rib.getHead()), globals);
					}
					break;
				case 0: 
					rib = BindFirstArgumentF(args, env, globals);
					if (rib != Kstream.theEmptyStream)
					{
						retval = ApplyCachedSixthArgs(env.adjoin((Framing) (object) rib.getHead()), globals);
					}
					break;
			}
			// Reached after a rejected argument list. An unmatched id leaves rib null and returns
			// null without touching exp.
			if (rib == Kstream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					// A failed match under CallXOperatorSymbol means no solutions rather than an
					// error.
					retval = Kstream.theEmptyStream;
				}
				else if (exp is SemanticsAtom)
				{
					retval = exp;
				}
				else
				{
					// Non-symbol exp values after a failed match are reported through
					// OutOfTheLanguageException.
					throw new OnPrologSideEffect(exp);
				}
			}
			return retval;
		}
		public override Atom getcopy(Eenv env)
		{
			// Rebinds to env while keeping closureid, so the copy dispatches to the same body.
			return new ForceSolutionsAltClosure(closureid, env, null);
		}
	}
}
