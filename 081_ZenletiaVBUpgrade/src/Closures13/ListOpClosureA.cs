/*
 * Two closure classes, each packing four one-parameter variants picked by an integer id fixed at
 * construction. apply dispatches on that id to a BindArgument method, which accepts exactly one
 * argument and binds it under ClosureSymbols.z1238677 in a fresh frame. If binding succeeds, that
 * frame is adjoined to the closure's env, and the matching EvaluateBody fetches a function value
 * and applies it to a short argument list. Each argument list is built once and kept in a static
 * ClosureCache field. If binding fails, apply falls back on its exp parameter, and getcopy
 * rebuilds a closure with the same id over another environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
	
	/// <summary>
	/// Variants 0, 1 and 3 call the value of ClosureSymbols.m238708, while variant 2 obtains its
	/// function through MUtils.the_sexecuting.
	/// </summary>
	[Serializable()]public class ListOpClosureA : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list: (a) binds a to ClosureSymbols.z1238677, while ()
		/// or (a b) fail.
		/// </summary>
		public Flowable BindArgument3
			(Compound exp, 
			Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			// Starts from the empty frame so the result holds the single parameter binding and
			// nothing else.
			Frame newF = PairFrame.nil;
			// The second test rejects lists longer than one, so arity is checked in a single step.
			if ((exp != Compound.nil && (((object)exp.cdr == Compound.nil))))
			{
				newF = newF.addBinding(new Binding(ClosureSymbols.z1238677, ((Flowable)exp.car)));
				return newF;
			}
			// KStream.theEmptyStream is the failure marker; apply compares against it by
			// reference, so returning any other value here would count as a successful bind.
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBody3(Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			// env already contains the parameter frame, so this lookup resolves
			// ClosureSymbols.m238708 from the frame first and then the outer environment.
			Flowable exp2 = env.lookupVariable(ClosureSymbols.m238708);
			Compound comp2;
			// The argument list is created on first use and then reused, so every call and every
			// instance shares one Compound; a callee that changed it would affect all later calls.
			if (ClosureCache.m239828 != null)
				comp2 = ClosureCache.m239828;
			else
			{
                comp2 = new Compound(ClosureCache.z1239827, Compound.nil);
				ClosureCache.m239828 = comp2;
			}
			// Passes null as exp, so the callee gets no fallback value if its own argument binding
			// fails.
			exp2 = exp2.apply(comp2, null, globals);
			return exp2;
		}
		public Flowable BindArgument2
			(Compound exp, 
			Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			Frame newF = PairFrame.nil;
			if ((exp != Compound.nil && (((object)exp.cdr == Compound.nil))))
			{
				newF = newF.addBinding(new Binding(ClosureSymbols.z1238677, ((Flowable)exp.car)));
				return newF;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBody2(Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			// The function is produced by MUtils.the_sexecuting from ClosureSymbols.m239758 and
			// the current value of ClosureSymbols.z1239759, not by a plain variable lookup.
			Flowable exp2 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ClosureSymbols.m239758, env.lookupVariable(ClosureSymbols.z1239759));
			Compound comp2;
			if (ClosureCache.m239820 != null)
				comp2 = ClosureCache.m239820;
			else
			{
				// Builds the two-element list (ClosureCache.m239760 ClosureCache.z1239819) and
				// caches it in m239820, unlike the one-element lists of the other variants.
				comp2 = new Compound(ClosureCache.m239760, new Compound(ClosureCache.z1239819, Compound.nil));
				ClosureCache.m239820 = comp2;
			}
			exp2 = exp2.apply(comp2, null, globals);
			return exp2;
		}
		public Flowable BindArgument1
			(Compound exp, 
			Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			Frame newF = PairFrame.nil;
			if ((exp != Compound.nil && (((object)exp.cdr == Compound.nil))))
			{
				newF = newF.addBinding(new Binding(ClosureSymbols.z1238677, ((Flowable)exp.car)));
				return newF;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBody1(Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			// Same pattern as EvaluateBody3, but with its own cached list stored in
			// ClosureCache.m239814.
			Flowable exp2 = env.lookupVariable(ClosureSymbols.m238708);
			Compound comp2;
			if (ClosureCache.m239814 != null)
				comp2 = ClosureCache.m239814;
			else
			{
                comp2 = new Compound(ClosureCache.z1239813, Compound.nil);
				ClosureCache.m239814 = comp2;
			}
			exp2 = exp2.apply(comp2, null, globals);
			return exp2;
		}
		public Flowable BindArgument0
			(Compound exp, 
			Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			Frame newF = PairFrame.nil;
			if ((exp != Compound.nil && (((object)exp.cdr == Compound.nil))))
			{
				newF = newF.addBinding(new Binding(ClosureSymbols.z1238677, ((Flowable)exp.car)));
				return newF;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBody0(Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			// Same pattern again, with the cached list stored in ClosureCache.m239808.
			Flowable exp2 = env.lookupVariable(ClosureSymbols.m238708);
			Compound comp2;
			if (ClosureCache.m239808 != null)
				comp2 = ClosureCache.m239808;
			else
			{
                comp2 = new Compound(ClosureCache.z1239807, Compound.nil);
				ClosureCache.m239808 = comp2;
			}
			exp2 = exp2.apply(comp2, null, globals);
			return exp2;
		}
		/// <summary>
		/// Picks the variant in apply: ids 0 to 3 each have a case, and any other id matches no
		/// case and leaves arguments null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id is stored; env goes to the base ClosureAtom, and apply later reads it back
		/// as env.
		/// </summary>
		public ListOpClosureA(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

        /// <summary>
        /// args are the call's actual arguments; exp is used only when binding fails, to decide
        /// between an empty stream, returning a symbol, or throwing.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable arguments = null;
			switch (closureid)
			{
				case 3 : 
					 
					arguments = BindArgument3(args, env, globals);
					 
					if ((arguments != KStream.theEmptyStream))
					{
						
						// Adjoining the bound frame to the closure's env forms the environment in
						// which the body runs.
						result = EvaluateBody3(env.adjoin((Frame) arguments.getHead()), globals);
					}
					break;
				case 2 : 
					 
					arguments = BindArgument2(args, env, globals);
					 
					if ((arguments != KStream.theEmptyStream))
					{
						
						result = EvaluateBody2(env.adjoin((Frame) arguments.getHead()), globals);
					}
					break;
				case 1 : 
					 
					arguments = BindArgument1(args, env, globals);
					 
					if ((arguments != KStream.theEmptyStream))
					{
						
						result = EvaluateBody1(env.adjoin((Frame) arguments.getHead()), globals);
					}
					break;
				case 0 : 
					 
					arguments = BindArgument0(args, env, globals);
					 
					if ((arguments != KStream.theEmptyStream))
					{
						
						result = EvaluateBody0(env.adjoin((Frame) arguments.getHead()), globals);
					}
					break;
			}
			// Fallback after a failed bind. If exp is ClosureSymbols.z1238699, the result is the
			// empty stream; if exp is any other SymbolAtom s, the result is s itself; otherwise
			// OutOfTheLanguageException is thrown. For example, a two-argument call with exp = s
			// yields s.
			if ((arguments == KStream.theEmptyStream))
			{
				
				if ((exp == ClosureSymbols.z1238699))
				{
					
					result = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid but captures the given environment; globals is passed as null
		/// because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListOpClosureA(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Same structure as ListOpClosureA, but with its own ClosureCache fields, and here variant 0
	/// (not 2) is the one using MUtils.the_sexecuting.
	/// </summary>
	[Serializable()]public class ListOpClosureB : ClosureAtom
	{
		public Flowable BindArgument3
			(Compound exp, 
			Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			Frame newF = PairFrame.nil;
			if ((exp != Compound.nil && (((object)exp.cdr == Compound.nil))))
			{
				newF = newF.addBinding(new Binding(ClosureSymbols.z1238677, ((Flowable)exp.car)));
				return newF;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBody3(Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			// Looks up ClosureSymbols.m238708 and applies it to the list cached in
			// ClosureCache.m239802.
			Flowable exp2 = env.lookupVariable(ClosureSymbols.m238708);
			Compound comp2;
			if (ClosureCache.m239802 != null)
				comp2 = ClosureCache.m239802;
			else
			{
                comp2 = new Compound(ClosureCache.z1239801, Compound.nil);
				ClosureCache.m239802 = comp2;
			}
			exp2 = exp2.apply(comp2, null, globals);
			return exp2;
		}
		public Flowable BindArgument2
			(Compound exp, 
			Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			Frame newF = PairFrame.nil;
			if ((exp != Compound.nil && (((object)exp.cdr == Compound.nil))))
			{
				newF = newF.addBinding(new Binding(ClosureSymbols.z1238677, ((Flowable)exp.car)));
				return newF;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBody2(Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			// Same as EvaluateBody3, with the list cached in ClosureCache.m239794.
			Flowable exp2 = env.lookupVariable(ClosureSymbols.m238708);
			Compound comp2;
			if (ClosureCache.m239794 != null)
				comp2 = ClosureCache.m239794;
			else
			{
                comp2 = new Compound(ClosureCache.z1239793, Compound.nil);
				ClosureCache.m239794 = comp2;
			}
			exp2 = exp2.apply(comp2, null, globals);
			return exp2;
		}
		public Flowable BindArgument1
			(Compound exp, 
			Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			Frame newF = PairFrame.nil;
			if ((exp != Compound.nil && (((object)exp.cdr == Compound.nil))))
			{
				newF = newF.addBinding(new Binding(ClosureSymbols.z1238677, ((Flowable)exp.car)));
				return newF;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBody1(Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			// Same again, with the list cached in ClosureCache.m239788.
			Flowable exp2 = env.lookupVariable(ClosureSymbols.m238708);
			Compound comp2;
			if (ClosureCache.m239788 != null)
				comp2 = ClosureCache.m239788;
			else
			{
                comp2 = new Compound(ClosureCache.z1239787, Compound.nil);
				ClosureCache.m239788 = comp2;
			}
			exp2 = exp2.apply(comp2, null, globals);
			return exp2;
		}
		public Flowable BindArgument0
			(Compound exp, 
			Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			Frame newF = PairFrame.nil;
			if ((exp != Compound.nil && (((object)exp.cdr == Compound.nil))))
			{
				newF = newF.addBinding(new Binding(ClosureSymbols.z1238677, ((Flowable)exp.car)));
				return newF;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBody0(Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
		{
			// This is the B variant built on MUtils.the_sexecuting, using the same symbols as
			// ListOpClosureA.EvaluateBody2.
			Flowable exp2 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ClosureSymbols.m239758, env.lookupVariable(ClosureSymbols.z1239759));
			Compound comp2;
			if (ClosureCache.m239782 != null)
				comp2 = ClosureCache.m239782;
			else
			{
				// Shares ClosureCache.m239760 as its first element with ListOpClosureA's
				// two-element list, but its second element and cache slot (z1239781, m239782) are
				// its own.
				comp2 = new Compound(ClosureCache.m239760, new Compound(ClosureCache.z1239781, Compound.nil));
				ClosureCache.m239782 = comp2;
			}
			exp2 = exp2.apply(comp2, null, globals);
			return exp2;
		}
		/// <summary>
		/// Chooses among the four B variants in the same way as ListOpClosureA.closureid.
		/// </summary>
		public int closureid = 0;
		public ListOpClosureB(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

        /// <summary>
        /// Dispatch and fallback work exactly as in ListOpClosureA.apply.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable arguments = null;
			switch (closureid)
			{
				case 3 : 
					 
					arguments = BindArgument3(args, env, globals);
					 
					if ((arguments != KStream.theEmptyStream))
					{
						
						result = EvaluateBody3(env.adjoin((Frame) arguments.getHead()), globals);
					}
					break;
				case 2 : 
					 
					arguments = BindArgument2(args, env, globals);
					 
					if ((arguments != KStream.theEmptyStream))
					{
						
						result = EvaluateBody2(env.adjoin((Frame) arguments.getHead()), globals);
					}
					break;
				case 1 : 
					 
					arguments = BindArgument1(args, env, globals);
					 
					if ((arguments != KStream.theEmptyStream))
					{
						
						result = EvaluateBody1(env.adjoin((Frame) arguments.getHead()), globals);
					}
					break;
				case 0 : 
					 
					arguments = BindArgument0(args, env, globals);
					 
					if ((arguments != KStream.theEmptyStream))
					{
						
						result = EvaluateBody0(env.adjoin((Frame) arguments.getHead()), globals);
					}
					break;
			}
			// Applies the same z1238699 / symbol / exception fallback order as ListOpClosureA.
			if ((arguments == KStream.theEmptyStream))
			{
				
				if ((exp == ClosureSymbols.z1238699))
				{
					
					result = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns a ListOpClosureB with the same id, bound to the supplied environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListOpClosureB(this.closureid, env, null);
		}
	}
}
