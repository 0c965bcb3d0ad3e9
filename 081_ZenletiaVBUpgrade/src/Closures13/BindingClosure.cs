/*
 * Implements four one-argument closure bodies, and closureid selects which one runs. apply first
 * calls a Bind method, which checks the arity and returns a frame binding ClosureSymbols.z1238677.
 * It then calls the paired Apply method in the environment extended by that frame. The Apply
 * method calls the handler under ClosureSymbols.m238708 with a one-element list kept in a static
 * ClosureCache field. When the arity does not match, a shared rule based on the exp argument
 * decides the result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
    [Serializable]
	public class BindingClosure : ClosureAtom
	{
		
		/// <summary>
		/// Accepts only a one-element list, because the condition holds when exp is non-empty and
		/// its cdr is nil. For (a) it returns a fresh frame with z1238677 bound to a. For () or (a
		/// b) it returns the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				localFrame = localFrame.addBinding(new Binding(ClosureSymbols.z1238677, exp.car));
				return localFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyCachedArguments(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.m238708);
			// The argument list is built on the first call and stored in the static field, so
			// every later call from any instance passes the same Compound. The handler receives
			// null as its exp.
			Compound x = ClosureCache.m238732;
			if (x == null)
			{
				x = new Compound(ClosureCache.z1238731, Compound.nil);
				ClosureCache.m238732 = x;
			}
			return handler.apply(x, null, globals);
		}
		
		public Flowable BindLeadingArgument(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				localFrame = localFrame.addBinding(new Binding(ClosureSymbols.z1238677, exp.car));
				return localFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyBackupArguments(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.m238708);
			// ClosureCache.m238720 is shared with ApplyAltArguments, so whichever of the two runs
			// first builds the list that both then reuse.
			Compound x = ClosureCache.m238720;
			if (x == null)
			{
				x = new Compound(ClosureCache.z1238719, Compound.nil);
				ClosureCache.m238720 = x;
			}
			return handler.apply(x, null, globals);
		}
		
		public Flowable BindTailArgument(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				localFrame = localFrame.addBinding(new Binding(ClosureSymbols.z1238677, exp.car));
				return localFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyAltArguments(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.m238708);
			Compound x = ClosureCache.m238720;
			if (x == null)
			{
				x = new Compound(ClosureCache.z1238719, Compound.nil);
				ClosureCache.m238720 = x;
			}
			return handler.apply(x, null, globals);
		}
		
		public Flowable BindOperandArgument(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				localFrame = localFrame.addBinding(new Binding(ClosureSymbols.z1238677, exp.car));
				return localFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyOperandArguments(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.m238708);
			Compound x = ClosureCache.m238710;
			if (x == null)
			{
				x = new Compound(ClosureCache.z1238709, Compound.nil);
				ClosureCache.m238710 = x;
			}
			return handler.apply(x, null, globals);
		}
		
		/// <summary>
		/// Selects the Bind/Apply pair that apply runs. Ids 0 to 3 are handled; any other value
		/// leaves evaluation and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		public BindingClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable evaluation = null;
			// Each case binds the arguments first and calls its Apply method only when binding
			// produced a frame. getHead takes that frame out of the returned Flowable.
			switch (closureid)
			{
				case 3: 
				{
 
			evaluation = BindHeadArgument(args, env, globals);
			if (evaluation != KStream.theEmptyStream)
			{
				result = ApplyCachedArguments(env.adjoin((Frame)evaluation.getHead()), globals);
			}
					break;
				}
				case 2: 
				{
 
			evaluation = BindLeadingArgument(args, env, globals);
			if (evaluation != KStream.theEmptyStream)
			{
				result = ApplyBackupArguments(env.adjoin((Frame)evaluation.getHead()), globals);
			}
					break;
				}
				case 1: 
				{
 
			evaluation = BindTailArgument(args, env, globals);
			if (evaluation != KStream.theEmptyStream)
			{
				result = ApplyAltArguments(env.adjoin((Frame)evaluation.getHead()), globals);
			}
					break;
				}
				case 0: 
				{
 
			evaluation = BindOperandArgument(args, env, globals);
			if (evaluation != KStream.theEmptyStream)
			{
				result = ApplyOperandArguments(env.adjoin((Frame)evaluation.getHead()), globals);
			}
					break;
				}
			}
			// Reached when the argument count was not one. If exp is ClosureSymbols.z1238699 the
			// result is the empty stream; a symbol is returned unchanged; any other exp throws
			// OutOfTheLanguageException.
			if (evaluation == KStream.theEmptyStream)
			{
				if (exp == ClosureSymbols.z1238699)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps the id but is bound to the supplied environment. The constructor stores
		/// only cid and env, so passing null for globals is enough.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { return new BindingClosure(closureid, env, null); }
	}
}
