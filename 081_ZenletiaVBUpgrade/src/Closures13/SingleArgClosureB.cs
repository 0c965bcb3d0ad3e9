/*
 * Defines a second set of four one-argument closures chosen by closureid, with the same control
 * flow as SingleArgClosureA. apply binds a lone argument to z1238677 through BuildFrame and
 * adjoins that frame to the environment. ApplyCached then calls whatever m238708 resolves to
 * there. The classes differ only in which ClosureCache values and slots supply the cached argument
 * list.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System.Runtime.Remoting.Messaging;
using Ling = System.Linq;
using Zenletia.Kablok.Runtime.exceptions;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;


namespace Zenletia.VBUpgrade.Closures13
{
	/// <summary>
	/// Serializable, like SingleArgClosureA. An instance carries only its id and the base
	/// environment.
	/// </summary>
	[Serializable()]
	public class SingleArgClosureB : ClosureAtom
	{
		/// <summary>
		/// Chooses the case in apply. Ids other than 0 to 3 fall through the switch, and apply
		/// returns null because val is never set.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is accepted but not stored.
		/// </summary>
		public SingleArgClosureB(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable val = null;
			bool tb_cond;
			switch (closureid)
			{
				case 3: 
					val = BuildFrame3(args, env, globals);
					// If BuildFrame3 rejected the arguments, the branch does nothing, and the
					// shared fallback below decides res.
					tb_cond = (object) val != (object) KStream.theEmptyStream;
					if (!(tb_cond))
					{
					}
					else
					{
						// Only a successful one-argument match reaches this call, with z1238677
						// now bound in the adjoined environment.
						res = ApplyCached3(env.adjoin((Frame) val.getHead()), globals);
					}
					
					break;
				case 2: 
					val = BuildFrame2(args, env, globals);
					tb_cond = (object) val != (object) KStream.theEmptyStream;
					if (!(tb_cond))
					{
					}
					else
					{
						res = ApplyCached2(env.adjoin((Frame) val.getHead()), globals);
					}
					
					break;
				case 1: 
					val = BuildFrame1(args, env, globals);
					tb_cond = (object) val != (object) KStream.theEmptyStream;
					if (!(tb_cond))
					{
					}
					else
					{
						res = ApplyCached1(env.adjoin((Frame) val.getHead()), globals);
					}
					
					break;
				case 0: 
					val = BuildFrame0(args, env, globals);
					tb_cond = (object) val != (object) KStream.theEmptyStream;
					if (!(tb_cond))
					{
					}
					else
					{
						res = ApplyCached0(env.adjoin((Frame) val.getHead()), globals);
					}
					
					break;
			}
			// This runs only when BuildFrame signalled a wrong argument count, such as a call with
			// no arguments.
			tb_cond = ! ((object) val == (object) KStream.theEmptyStream);
			if (!(tb_cond))
			{
				// When exp is exactly the z1238699 object, the result is the empty stream rather
				// than a symbol.
				tb_cond = ! ((object) exp == (object) ClosureSymbols.z1238699);
				if (!(tb_cond))
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					tb_cond = ! (exp is SymbolAtom);
					if (!(tb_cond))
					{
						res = exp;
					}
					else
					{
						// Anything that is not a symbol, null included, ends evaluation with
						// OutOfTheLanguageException.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Returns a binding frame for a single-element list and the empty stream otherwise. For
		/// example, () and (a b) are both refused. BuildFrame2, BuildFrame1 and BuildFrame0 repeat
		/// this logic.
		/// </summary>
		public Flowable BuildFrame3(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Calls the function found under m238708 with a one-element list of ClosureCache.z1239511.
		/// The list is created once, kept in ClosureCache.m239512, and reused on every later call.
		/// </summary>
		public Flowable ApplyCached3(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(ClosureSymbols.m238708);
			Compound callArgs;
			if ((object) ClosureCache.m239512 != null)
				callArgs = ClosureCache.m239512;
			else
			{
				callArgs = new Compound((Sexp) ClosureCache.z1239511, (Compound) Compound.nil);
				ClosureCache.m239512 = callArgs;
			}
			return function.apply(callArgs, null, globals);
		}
		
		public Flowable BuildFrame2(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same pattern as ApplyCached3, with z1239503 as the element and m239504 as the cache
		/// slot.
		/// </summary>
		public Flowable ApplyCached2(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(ClosureSymbols.m238708);
			Compound callArgs;
			if ((object) ClosureCache.m239504 != null)
				callArgs = ClosureCache.m239504;
			else
			{
				callArgs = new Compound((Sexp) ClosureCache.z1239503, (Compound) Compound.nil);
				ClosureCache.m239504 = callArgs;
			}
			return function.apply(callArgs, null, globals);
		}
		
		public Flowable BuildFrame1(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same pattern as ApplyCached3, with z1239497 as the element and m239498 as the cache
		/// slot.
		/// </summary>
		public Flowable ApplyCached1(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(ClosureSymbols.m238708);
			Compound callArgs;
			if ((object) ClosureCache.m239498 != null)
				callArgs = ClosureCache.m239498;
			else
			{
				callArgs = new Compound((Sexp) ClosureCache.z1239497, (Compound) Compound.nil);
				ClosureCache.m239498 = callArgs;
			}
			return function.apply(callArgs, null, globals);
		}
		
		public Flowable BuildFrame0(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				frame = frame.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same pattern as ApplyCached3, with z1239491 as the element and m239492 as the cache
		/// slot.
		/// </summary>
		public Flowable ApplyCached0(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(ClosureSymbols.m238708);
			Compound callArgs;
			if ((object) ClosureCache.m239492 != null)
				callArgs = ClosureCache.m239492;
			else
			{
				callArgs = new Compound((Sexp) ClosureCache.z1239491, (Compound) Compound.nil);
				ClosureCache.m239492 = callArgs;
			}
			return function.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Copies the closure onto a new environment while keeping closureid, so it still
		/// dispatches to the same case.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SingleArgClosureB(this.closureid, env, null);
		}
	}
}
