/*
 * Implements four closure bodies, selected by closureid, each pairing an argument-list matcher
 * with an expansion that applies a helper closure found in the environment. apply runs the matcher
 * for the chosen id. The matcher checks the shape of args and returns either a frame binding slots
 * such as Renames to the elements, or KStream.theEmptyStream when the shape is wrong. On a match
 * the frame is adjoined to the closure's environment, and the expansion reads the bound slots and
 * helper closures from there. On a mismatch the result depends on exp: the empty stream, exp
 * itself, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	[Serializable]
	public class LetFormClosure2 : ClosureAtom
	{
		public Flowable ParseSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame oldFrame = PairFrame.nil;
			// The test passes only for a list of exactly one element: (a) binds Renames to a,
			// while () and (a b) both give the empty stream.
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				oldFrame = oldFrame.addBinding(new Binding(Symbols.Renames, (Flowable) exp.car));
				return oldFrame;
			}
			else
			{
				return KStream.theEmptyStream;
            }
		}
		public Flowable ApplyWithEmptyArgs(Environment env, Globals globals)
		{
			// Builds the one-element list (Renames value) and applies StandardFieldOptionsForEnum
			// to it; both names are resolved in env, so Renames must come from the adjoined frame.
			return env.lookupVariable(Symbols.StandardFieldOptionsForEnum).apply(env.lookupVariable(Symbols.Renames).crossCons((Flowable) Compound.nil), null, globals);
		}
		public Flowable ParseFiveBindings(Compound exp, Environment env, Globals globals)
		{
			Frame oldFrame = PairFrame.nil;
			// Exactly five elements are required, bound in order, so (r n m t a) gives Renames=r,
			// Name=n, CurModule=m, NewType=t, AccessLevel=a.
			if (exp.Length() == 5)
			{
				oldFrame = oldFrame.addBinding(new Binding(Symbols.Renames, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.CurModule, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.NewType, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.AccessLevel, (Flowable) exp.car));
				exp = exp.cdr;
				return oldFrame;
			}
			else
			{
				return KStream.theEmptyStream;
            }
		}
		public Flowable ExpandFiveBindings(Environment env, Globals globals)
		{
			// Epair is first applied to (CondForOverrideProp CurModule Name NewType AccessLevel),
			// then StandardFieldOptionsDynamicName is applied to (Renames Name epairResult
			// NewType), so NewType appears in both calls; Epair and CondForOverrideProp are not
			// bound by ParseFiveBindings and must already be visible through the closure
			// environment.
			return env.lookupVariable(Symbols.StandardFieldOptionsDynamicName).apply(env.lookupVariable(Symbols.Renames).crossCons(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.CondForOverrideProp).crossCons(env.lookupVariable(Symbols.CurModule).crossCons(env.lookupVariable(
				Symbols.Name).crossCons(env.lookupVariable(Symbols.NewType).crossCons(env.lookupVariable(Symbols.AccessLevel).crossCons((Flowable) Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.NewType).crossCons((Flowable) Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Same one-element check as ParseSingleBinding; it feeds ApplySecondaryEmpty.
		/// </summary>
		public Flowable ParseSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame oldFrame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				oldFrame = oldFrame.addBinding(new Binding(Symbols.Renames, (Flowable) exp.car));
				return oldFrame;
			}
			else
			{
				return KStream.theEmptyStream;
            }
		}
		public Flowable ApplySecondaryEmpty(Environment env, Globals globals)
		{
			// This reads Renames, the slot the parser fills, so the value comes from the bound
			// argument.
			return env.lookupVariable(Symbols.StandardFunArgsForcedOptions).apply(env.lookupVariable(Symbols.Renames).crossCons((Flowable) Compound.nil), null, globals);
		}
		public Flowable ParseLoneOperand(Compound exp, Environment env, Globals globals)
		{
			Frame oldFrame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				oldFrame = oldFrame.addBinding(new Binding(Symbols.Renames, (Flowable) exp.car));
				return oldFrame;
			}
			else
			{
				return KStream.theEmptyStream;
            }
		}
		/// <summary>
		/// Same one-element call as ApplyWithEmptyArgs, but the helper is
		/// StandardSubArgsForcedOptions.
		/// </summary>
		public Flowable ApplyFallbackEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.StandardSubArgsForcedOptions).apply(env.lookupVariable(Symbols.Renames).crossCons((Flowable) Compound.nil), null, globals);
		}
		/// <summary>
		/// Chooses the case in apply: 3, 2, 1 and 0 pair the matchers above with
		/// ApplyWithEmptyArgs, ExpandFiveBindings, ApplySecondaryEmpty and ApplyFallbackEmpty.
		/// </summary>
		public int closureid = 0;
		public LetFormClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;

			Flowable arglist = null;
			// A closureid outside 0..3 matches no case, so arglist stays null, the mismatch branch
			// below is skipped and null is returned.
			switch (this.closureid)
			{
					case 3: 
					arglist = ParseSingleBinding(args, this.env, globals);
					if (arglist != KStream.theEmptyStream)
					{
						// getHead yields the Frame the matcher built, which is adjoined to the
						// closure environment so the expansion can look up its slots.
						ret = ApplyWithEmptyArgs(this.env.adjoin((Frame) arglist.getHead()), globals);
					}
					break;
					case 2: 
					arglist = ParseFiveBindings(args, this.env, globals);
					if (arglist != KStream.theEmptyStream)
					{
						ret = ExpandFiveBindings(this.env.adjoin((Frame) arglist.getHead()), globals);
					}
					break;
					case 1: 
					arglist = ParseSingleOperand(args, this.env, globals);
					if (arglist != KStream.theEmptyStream)
					{
						ret = ApplySecondaryEmpty(this.env.adjoin((Frame) arglist.getHead()), globals);
					}
					break;
					case 0: 
					arglist = ParseLoneOperand(args, this.env, globals);
					if (arglist != KStream.theEmptyStream)
					{
						ret = ApplyFallbackEmpty(this.env.adjoin((Frame) arglist.getHead()), globals);
					}
					break;
			}
			// On a shape mismatch, the CallxOperator symbol yields the empty stream, any other
			// symbol is returned unchanged, and any other value raises OutOfTheLanguageException.
			if (arglist == KStream.theEmptyStream)
			{
				if ((object) exp == Symbols.CallxOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but takes the new environment; passing null globals works
			// because the constructor does not read it.
			return new LetFormClosure2(this.closureid, env, null);
		}
	}
}
