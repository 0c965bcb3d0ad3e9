/*
 * Runs one of four bodies, picked by closureid, and all four share one shape. Each checks that the
 * argument list holds exactly one element and binds that element to ClosureSymbols.z1238677 in a
 * new frame. It then adjoins the frame to the captured environment and applies the function found
 * under ClosureSymbols.m238708 to a cached one-element list. The cases differ only in which cached
 * list they pass, and the bound argument is not itself passed along. When the check fails, apply
 * returns the empty stream, returns exp, or throws, depending on exp.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using KEnv = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
	[Serializable()]
	public class FirstOperandAtom : ClosureAtom {
		/// <summary>
		/// A one-element list such as (y) yields a frame binding z1238677 to y. An empty list or a
		/// longer list such as (y z) yields the empty stream instead.
		/// </summary>
		public Flowable BindOperandForCase3(Compound exp,KEnv env,Globals globals) {
			Frame result = PairFrame.nil;
			// The condition is true only for a non-empty list whose cdr is nil.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				result = result.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
			} else {
				return KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ApplyCachedArgsCase3(KEnv env,Globals globals) {
			// ClosureCache.m238934 is filled on the first call and returned on every later one, so
			// the list is allocated once.
			return env.lookupVariable(ClosureSymbols.m238708).apply((ClosureCache.m238934 != null) ? ClosureCache.m238934 : (ClosureCache.m238934 = new Compound((Sexp)ClosureCache.z1238933,Compound.nil)), null, globals);
		}
		public Flowable BindOperandForCase2(Compound exp,KEnv env,Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				result = result.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
			} else {
				return KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ApplyCachedArgsCase2(KEnv env,Globals globals) {
			return env.lookupVariable(ClosureSymbols.m238708).apply((ClosureCache.m238926 != null) ? ClosureCache.m238926 : (ClosureCache.m238926 = new Compound((Sexp)ClosureCache.z1238925,Compound.nil)), null, globals);
		}
		public Flowable BindOperandForCase1(Compound exp,KEnv env,Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				result = result.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
			} else {
				return KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ApplyCachedArgsCase1(KEnv env,Globals globals) {
			return env.lookupVariable(ClosureSymbols.m238708).apply((ClosureCache.m238920 != null) ? ClosureCache.m238920 : (ClosureCache.m238920 = new Compound((Sexp)ClosureCache.z1238919,Compound.nil)), null, globals);
		}
		/// <summary>
		/// Unlike the case 0 bind step of the other closure type, this one binds the argument just
		/// as cases 1 to 3 do.
		/// </summary>
		public Flowable BindOperandForCase0(Compound exp,KEnv env,Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				result = result.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
			} else {
				return KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ApplyCachedArgsCase0(KEnv env,Globals globals) {
			return env.lookupVariable(ClosureSymbols.m238708).apply((ClosureCache.m238914 != null) ? ClosureCache.m238914 : (ClosureCache.m238914 = new Compound((Sexp)ClosureCache.z1238913,Compound.nil)), null, globals);
		}
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept; globals is not read.
		/// </summary>
		public FirstOperandAtom(int cid,KEnv env,Globals globals):base(env){
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable result = null, ext = null;
			// No case handles ids other than 0 to 3, so for those ids ext stays null and apply
			// returns null.
			switch(closureid) {
				case 3:
						ext = BindOperandForCase3(args,env,globals);
					if(ext != KStream.theEmptyStream) {
						// The bind result's head is cast to Frame and adjoined before the body
						// runs, so the body sees z1238677.
						result = ApplyCachedArgsCase3(env.adjoin((Frame)ext.getHead()),globals);
					}
					break;
				case 2:
						ext = BindOperandForCase2(args,env,globals);
					if(ext != KStream.theEmptyStream) {
						result = ApplyCachedArgsCase2(env.adjoin((Frame)ext.getHead()),globals);
					}
					break;
				case 1:
						ext = BindOperandForCase1(args,env,globals);
					if(ext != KStream.theEmptyStream) {
						result = ApplyCachedArgsCase1(env.adjoin((Frame)ext.getHead()),globals);
					}
					break;
				case 0:
						ext = BindOperandForCase0(args,env,globals);
					if(ext != KStream.theEmptyStream) {
						result = ApplyCachedArgsCase0(env.adjoin((Frame)ext.getHead()),globals);
					}
					break;
			}
			// A null ext from an unmatched id does not equal the empty stream, so this branch
			// handles only failed argument checks.
			if(ext == KStream.theEmptyStream) {
				// The comparison is by reference: only the exact z1238699 symbol gives the empty
				// stream. Any other SymbolAtom is returned as is, and other values throw
				// OutOfTheLanguageException.
				if(exp == ClosureSymbols.z1238699) {
					result = KStream.theEmptyStream;
				} else if(exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(KEnv env) {
			// Creates a copy with the same id over the given environment; the null globals
			// argument is never used by the constructor.
			return new FirstOperandAtom(closureid,env,null);
		}
	}
}
