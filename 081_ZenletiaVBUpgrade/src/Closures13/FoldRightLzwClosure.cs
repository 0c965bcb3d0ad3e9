/*
 * Implements a one-argument closure with the same dispatch as FoldLeftLzwClosure. Here too,
 * closureid selects one of four MatchArguments/EvaluateBody pairs, and a match binds the sole
 * argument to z1238677 in a frame adjoined to the captured environment. A failed match falls back
 * on exp. Variants 0 and 3 just call m238708 with a cached constant list. Variants 1 and 2 first
 * test z1239027. If the test passes, they call m239024 on the result of m238700 and apply what
 * that returns to the bound argument; otherwise they call m238708. Every cached list sits in a
 * static ClosureCache field shared by all instances.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
	[Serializable]
	public class FoldRightLzwClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list. For (a) it yields a frame binding z1238677 to a.
		/// For nil or (a b) it yields KStream.theEmptyStream, which apply reads as no match.
		/// </summary>
		public Flowable MatchArguments3(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the list around ClosureCache.m239042 once, keeps it in ClosureCache.z1239043, and
		/// applies m238708 to it.
		/// </summary>
		public Flowable EvaluateBody3(Environment env, Globals globals)
		{
			Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.z1239043 != null)
				args = ClosureCache.z1239043;
			else
			{
				args = new Compound((Sexp)ClosureCache.m239042, (Compound)Compound.nil);
				ClosureCache.z1239043 = args;
			}
			
			return proc.apply(args, null, globals);
		}
		/// <summary>
		/// Same matching rule as MatchArguments3.
		/// </summary>
		public Flowable MatchArguments2(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Chooses between two calls by testing z1239027, and only the true branch uses the bound
		/// argument.
		/// </summary>
		public Flowable EvaluateBody2(Environment env, Globals globals)
		{
			Flowable result;
			// The procedure z1239027 is called with an empty argument list, and only the head of
			// its result is compared. Any head other than Globals.FALSE takes the first branch.
			if (env.lookupVariable(ClosureSymbols.z1239027).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
			{
				Flowable proc = env.lookupVariable(ClosureSymbols.m239024);
				Flowable proc0 = env.lookupVariable(ClosureSymbols.m238700);
				Compound args;
				if (ClosureCache.z1239035 != null)
					args = ClosureCache.z1239035;
				else
				{
					args = new Compound((Sexp)ClosureCache.m239034, (Compound)Compound.nil);
					ClosureCache.z1239035 = args;
				}
				
				// Reads left to right in three steps. The first applies m238700 to the cached list
				// around ClosureCache.m239034. The second crossConses that result onto
				// Compound.nil and passes it to m239024. The third applies the value m239024
				// returns, crossConsed the same way, to the argument bound under z1238677.
				result = proc.apply(proc0.apply(args, null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(ClosureSymbols.z1238677).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// Fallback branch, shaped like EvaluateBody0 but with its own cached list in
				// ClosureCache.z1239033.
				Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
				Compound args;
				if (ClosureCache.z1239033 != null)
					args = ClosureCache.z1239033;
				else
				{
					args = new Compound((Sexp)ClosureCache.m239032, (Compound)Compound.nil);
					ClosureCache.z1239033 = args;
				}
				
				result = proc.apply(args, null, globals);
			}
			return result;
		}
		/// <summary>
		/// Same matching rule as MatchArguments3.
		/// </summary>
		public Flowable MatchArguments1(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same as EvaluateBody2 except for the caches. The true branch uses ClosureCache.z1239025,
		/// stored in m239026, and the false branch uses ClosureCache.m239022, stored in z1239023.
		/// </summary>
		public Flowable EvaluateBody1(Environment env, Globals globals)
		{
			Flowable result;
			if (env.lookupVariable(ClosureSymbols.z1239027).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
			{
				Flowable proc = env.lookupVariable(ClosureSymbols.m239024);
				Flowable proc0 = env.lookupVariable(ClosureSymbols.m238700);
				Compound args;
				if (ClosureCache.m239026 != null)
					args = ClosureCache.m239026;
				else
				{
					args = new Compound((Sexp)ClosureCache.z1239025, (Compound)Compound.nil);
					ClosureCache.m239026 = args;
				}
				
				result = proc.apply(proc0.apply(args, null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(ClosureSymbols.z1238677).crossCons(Compound.nil), null, globals);
			}
			else
			{
				Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
				Compound args;
				if (ClosureCache.z1239023 != null)
					args = ClosureCache.z1239023;
				else
				{
					args = new Compound((Sexp)ClosureCache.m239022, (Compound)Compound.nil);
					ClosureCache.z1239023 = args;
				}
				
				result = proc.apply(args, null, globals);
			}
			return result;
		}
		/// <summary>
		/// Same matching rule as MatchArguments3.
		/// </summary>
		public Flowable MatchArguments0(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Caches the list around ClosureCache.m239016 in ClosureCache.z1239017 and applies m238708
		/// to it.
		/// </summary>
		public Flowable EvaluateBody0(Environment env, Globals globals)
		{
			Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.z1239017 != null)
				args = ClosureCache.z1239017;
			else
			{
				args = new Compound((Sexp)ClosureCache.m239016, (Compound)Compound.nil);
				ClosureCache.z1239017 = args;
			}
			
			return proc.apply(args, null, globals);
		}
		/// <summary>
		/// Picks the pair apply runs; any value outside 0 to 3 makes apply return null.
		/// </summary>
		public int closureid = 0;
	
		/// <summary>
		/// Keeps only the id and, through the base class, the environment; globals is ignored.
		/// </summary>
		public FoldRightLzwClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
	
		/// <summary>
		/// Runs the selected matcher and, on success, evaluates the body in env adjoined with the
		/// frame taken from getHead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable newargs = null;
			switch (closureid)
			{
				case 3:
					newargs = MatchArguments3(args, env, globals);
					if (newargs != KStream.theEmptyStream)
					{
						result = EvaluateBody3(env.adjoin((Frame)newargs.getHead()), globals);
					}
					break;
				case 2:
					newargs = MatchArguments2(args, env, globals);
					if (newargs != KStream.theEmptyStream)
					{
						result = EvaluateBody2(env.adjoin((Frame)newargs.getHead()), globals);
					}
					break;
				case 1:
					newargs = MatchArguments1(args, env, globals);
					if (newargs != KStream.theEmptyStream)
					{
						result = EvaluateBody1(env.adjoin((Frame)newargs.getHead()), globals);
					}
					break;
				case 0:
					newargs = MatchArguments0(args, env, globals);
					if (newargs != KStream.theEmptyStream)
					{
						result = EvaluateBody0(env.adjoin((Frame)newargs.getHead()), globals);
					}
					break;
			}
			// On a failed match, z1238699 yields the empty stream, another SymbolAtom is returned
			// as is, and anything else throws OutOfTheLanguageException.
			if (newargs == KStream.theEmptyStream)
			{
				if ((exp == ClosureSymbols.z1238699))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Produces a closure of the same variant over the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FoldRightLzwClosure(closureid, env, null);
		}
	
	}
}
