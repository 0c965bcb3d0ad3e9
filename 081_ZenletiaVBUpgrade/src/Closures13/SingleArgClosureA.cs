/*
 * Implements four one-argument closures, and closureid picks which one apply runs. apply asks the
 * matching BuildFrame method to check that exactly one argument was passed and to bind it to
 * z1238677 in a fresh frame. On success, that frame is adjoined to the closure's environment, and
 * the matching ApplyCached method looks up m238708 there and calls it with a lazily cached
 * one-element argument list. When the argument count is wrong, apply falls back on exp: it returns
 * the empty stream or a symbol, or it throws.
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
	/// Marked serializable so that instances, which hold only the id plus the environment given to
	/// the ClosureAtom base, can be serialized.
	/// </summary>
	[Serializable()]
	public class SingleArgClosureA : ClosureAtom
	{
		/// <summary>
		/// Selects the BuildFrame/ApplyCached pair that apply uses. Only 0 to 3 have cases. For any
		/// other value, val stays null, never equals the empty stream, and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The constructor ignores globals and keeps only the id and the environment.
		/// </summary>
		public SingleArgClosureA(int cid, Environment env, Globals globals):base(env)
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
					// The empty stream is BuildFrame's marker for a wrong argument count. The
					// empty true branch leaves res unset so that the fallback after the switch
					// handles that case.
					tb_cond = (object) val != (object) KStream.theEmptyStream;
					if (!(tb_cond))
					{
					}
					else
					{
						// The frame is taken through getHead and cast to Frame, then adjoined to
						// this closure's environment. The m238708 lookup in ApplyCached3 then runs
						// against the extended environment.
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
			// This is the fallback for a wrong argument count. For example, applying to (a b)
			// makes BuildFrame return the empty stream, so exp alone decides the result.
			tb_cond = ! ((object) val == (object) KStream.theEmptyStream);
			if (!(tb_cond))
			{
				// The comparison is by reference: only the z1238699 instance itself yields the
				// empty stream.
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
						// Any other symbol is returned unchanged as the result.
						res = exp;
					}
					else
					{
						// A non-symbol exp, including null, is rejected with
						// OutOfTheLanguageException carrying exp.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Accepts exactly one argument. A nil list (no arguments) or a non-nil cdr (two or more)
		/// gives the empty stream. For (x), it returns a frame built from PairFrame.nil with
		/// z1238677 bound to x. BuildFrame0 to BuildFrame2 below behave the same way.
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
		/// Resolves m238708 in the given environment and applies it with a one-element list holding
		/// ClosureCache.z1239485, passing null as the expression. The list is built on the first
		/// call and stored in ClosureCache.m239486, so later calls reuse that same Compound.
		/// </summary>
		public Flowable ApplyCached3(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(ClosureSymbols.m238708);
			Compound callArgs;
			if ((object) ClosureCache.m239486 != null)
				callArgs = ClosureCache.m239486;
			else
			{
				callArgs = new Compound((Sexp) ClosureCache.z1239485, (Compound) Compound.nil);
				ClosureCache.m239486 = callArgs;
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
		/// Works like ApplyCached3, but uses z1239477 as the element and m239478 as the cache slot.
		/// </summary>
		public Flowable ApplyCached2(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(ClosureSymbols.m238708);
			Compound callArgs;
			if ((object) ClosureCache.m239478 != null)
				callArgs = ClosureCache.m239478;
			else
			{
				callArgs = new Compound((Sexp) ClosureCache.z1239477, (Compound) Compound.nil);
				ClosureCache.m239478 = callArgs;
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
		/// Works like ApplyCached3, but uses z1239471 as the element and m239472 as the cache slot.
		/// </summary>
		public Flowable ApplyCached1(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(ClosureSymbols.m238708);
			Compound callArgs;
			if ((object) ClosureCache.m239472 != null)
				callArgs = ClosureCache.m239472;
			else
			{
				callArgs = new Compound((Sexp) ClosureCache.z1239471, (Compound) Compound.nil);
				ClosureCache.m239472 = callArgs;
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
		/// Works like ApplyCached3, but uses z1239465 as the element and m239466 as the cache slot.
		/// </summary>
		public Flowable ApplyCached0(Environment env, Globals globals)
		{
			Flowable function = env.lookupVariable(ClosureSymbols.m238708);
			Compound callArgs;
			if ((object) ClosureCache.m239466 != null)
				callArgs = ClosureCache.m239466;
			else
			{
				callArgs = new Compound((Sexp) ClosureCache.z1239465, (Compound) Compound.nil);
				ClosureCache.m239466 = callArgs;
			}
			return function.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Returns a new closure with the same closureid over another environment. Passing null for
		/// globals is harmless because the constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SingleArgClosureA(this.closureid, env, null);
		}
	}
}
