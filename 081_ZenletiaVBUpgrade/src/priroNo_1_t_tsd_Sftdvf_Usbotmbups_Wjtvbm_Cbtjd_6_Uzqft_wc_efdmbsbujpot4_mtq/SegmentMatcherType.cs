/*
 * Defines an argument type object that matches an argument expression and sets up per-instance
 * state. Install creates the instance and binds it under the given functor, and the constructor
 * also binds it under a second fixed symbol in the same environment. execbody supplies accessor
 * methods and default flags. match turns a list into a frame that binds its head and wraps its
 * tail.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	
	
	/// <summary> A unifier is a constuct which tries to unify with a given pattern
	/// 
	/// </summary>
	[Serializable]
	public class SegmentMatcherType:TypeConstructor
	{
		/// <summary>
		/// Wraps the tail in a SegmentAtom whose second list is empty and binds it under the type
		/// keyword on top of the frame built by match. The result is the extended frame itself, not
		/// a stream. For (x a b), the frame holds ArgName bound to x and the type keyword bound to
		/// a segment of (a b).
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, new SegmentAtom(exp, Compound.nil)));
		}

		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentMatcherType(env, globals));
		}
		public SegmentMatcherType(Environment e, Globals g):base(MigrationSymbols.ArgParamarrayType)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbArgument;
			// Because of this line, after Install the same instance is reachable under both
			// functor and VbArgument.
			e.defineVariable(MigrationSymbols.VbArgument, this);
		}
		
		public override void  execbody(Environment env, Globals globals)
		{
			// Methods are added only the first time an environment is set up, while the five
			// variables below are reset on every call.
			if (!env.IsInitialized())
			{
				env.defineMethod(MigrationSymbols.GetIsInparam, new SlotBinderClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.SetIsInparam, new SlotBinderClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.GetIsOutparam, new SlotBinderClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.SetIsOutparam, new SlotBinderClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.GetIsPtrparam, new ArgumentBinderClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.SetIsPtrparam, new ArgumentBinderClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.GetStr, new ArgumentBinderClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.SetPrintByrefEwi, new ArgumentBinderClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.GetArgType, new QueryClosure2(0, env, globals));
				env.defineMethod(MigrationSymbols.MakeByval, new QueryClosure2(1, env, globals));
				env.defineMethod(MigrationSymbols.ConvertToRes, new QueryClosure2(2, env, globals));
			}
			// Defaults: the in, out and pointer flags are false, IsPrintByrefEwi is true and
			// ArgType is nil.
			env.defineVariable(MigrationSymbols.IsInparam, Globals.FALSE);
			env.defineVariable(MigrationSymbols.IsOutparam, Globals.FALSE);
			env.defineVariable(MigrationSymbols.IsPtrparam, Globals.FALSE);
			env.defineVariable(MigrationSymbols.IsPrintByrefEwi, Globals.TRUE);
			env.defineVariable(MigrationSymbols.ArgType, Compound.nil);
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty expression has no head to bind as the name, so it yields the empty
				// stream instead of a frame.
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp, exp, cframe, env, globals);
		}
	}
}
