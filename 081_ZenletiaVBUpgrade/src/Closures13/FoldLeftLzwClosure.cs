/*
 * Implements a closure that accepts exactly one argument and answers by calling the procedure
 * bound to m238708 with a fixed one-element argument list. The id given to the constructor picks
 * which of four MatchArguments/EvaluateBody pairs apply runs. Each pair first binds the argument
 * to z1238677 in a new frame, adjoins that frame to the captured environment, and evaluates the
 * body in the result. The argument lists are built on first use and kept in static ClosureCache
 * fields, so every instance shares them.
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
	public class FoldLeftLzwClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list. For (a) it returns a new frame binding z1238677 to
		/// a. For nil, or for (a b), whose cdr is not nil, it returns KStream.theEmptyStream, which
		/// apply treats as no match.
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
		/// Wraps ClosureCache.z1239009 as a single-element list on the first call and stores it in
		/// ClosureCache.m239010. Later calls, from any instance, reuse that same Compound. The list
		/// is then applied to m238708 as found in the environment that apply extended.
		/// </summary>
		public Flowable EvaluateBody3(Environment env, Globals globals)
		{
			Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.m239010 != null)
				args = ClosureCache.m239010;
			else
			{
				args = new Compound((Sexp)ClosureCache.z1239009, (Compound)Compound.nil);
				ClosureCache.m239010 = args;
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
		/// As EvaluateBody3, with ClosureCache.z1239001 cached in ClosureCache.m239002.
		/// </summary>
		public Flowable EvaluateBody2(Environment env, Globals globals)
		{
			Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.m239002 != null)
				args = ClosureCache.m239002;
			else
			{
				args = new Compound((Sexp)ClosureCache.z1239001, (Compound)Compound.nil);
				ClosureCache.m239002 = args;
			}
			
			return proc.apply(args, null, globals);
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
		/// As EvaluateBody3, with ClosureCache.z1238995 cached in ClosureCache.m238996.
		/// </summary>
		public Flowable EvaluateBody1(Environment env, Globals globals)
		{
			Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.m238996 != null)
				args = ClosureCache.m238996;
			else
			{
				args = new Compound((Sexp)ClosureCache.z1238995, (Compound)Compound.nil);
				ClosureCache.m238996 = args;
			}
			
			return proc.apply(args, null, globals);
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
		/// As EvaluateBody3, with ClosureCache.z1238985 cached in ClosureCache.m238986.
		/// </summary>
		public Flowable EvaluateBody0(Environment env, Globals globals)
		{
			Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
			Compound args;
			if (ClosureCache.m238986 != null)
				args = ClosureCache.m238986;
			else
			{
				args = new Compound((Sexp)ClosureCache.z1238985, (Compound)Compound.nil);
				ClosureCache.m238986 = args;
			}
			
			return proc.apply(args, null, globals);
		}
		/// <summary>
		/// Selects the pair apply runs. Only 0 to 3 have a case; any other value leaves newargs and
		/// result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
	
		/// <summary>
		/// The globals argument is not stored; only the id and the environment handed to the base
		/// class are kept.
		/// </summary>
		public FoldLeftLzwClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
	
		/// <summary>
		/// The body is evaluated only when the matcher yields a frame, which is taken with getHead
		/// and adjoined to the captured env.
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
			// Handles a failed match. The symbol z1238699 gives the empty stream, any other
			// SymbolAtom is returned unchanged, and any other exp throws
			// OutOfTheLanguageException.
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
		/// Rebinds the same variant to a new environment. Globals is passed as null, and the
		/// constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FoldLeftLzwClosure(closureid, env, null);
		}
	
	}
}
