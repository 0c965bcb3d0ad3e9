/*
 * Runs one of four bodies, picked by closureid, after checking that the argument list holds
 * exactly one element. apply builds a frame through a bind step, adjoins that frame to the
 * captured environment and runs the matching body in the result. Cases 1 to 3 bind the lone
 * argument to ClosureSymbols.z1238677 and apply the function found under ClosureSymbols.m238708 to
 * a cached one-element list. Case 0 binds nothing and chooses between two calls by testing a
 * looked-up value. When the argument check fails, apply falls back on its exp argument instead of
 * running a body.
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
	public class ConditionalAtom2 : ClosureAtom {
		/// <summary>
		/// Returns a one-binding frame, or the empty stream to signal failure; for example, args
		/// (x) binds z1238677 to x, while () and (x y) both fail.
		/// </summary>
		public Flowable BindOperandForCase3(Compound exp,KEnv env,Globals globals) {
			Frame result = PairFrame.nil;
			// The negated test passes only when exp is non-empty and its cdr is nil, which means
			// exactly one element.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				result = result.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
			} else {
				return KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ApplyCachedArgsCase3(KEnv env,Globals globals) {
			// The argument list is built on the first call, stored in ClosureCache.m238908 and
			// reused afterwards, so later calls pass the same Compound instance.
			return env.lookupVariable(ClosureSymbols.m238708).apply((ClosureCache.m238908 != null) ? ClosureCache.m238908 : (ClosureCache.m238908 = new Compound((Sexp)ClosureCache.z1238907,Compound.nil)), null, globals);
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
			// This differs from case 3 only in which cached list it passes.
			return env.lookupVariable(ClosureSymbols.m238708).apply((ClosureCache.m238900 != null) ? ClosureCache.m238900 : (ClosureCache.m238900 = new Compound((Sexp)ClosureCache.z1238899,Compound.nil)), null, globals);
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
			return env.lookupVariable(ClosureSymbols.m238708).apply((ClosureCache.m238894 != null) ? ClosureCache.m238894 : (ClosureCache.m238894 = new Compound((Sexp)ClosureCache.z1238893,Compound.nil)), null, globals);
		}
		/// <summary>
		/// Makes the same one-element check but returns an empty frame, so the argument is never
		/// bound and only its count matters.
		/// </summary>
		public Flowable BindNoOperandForCase0(Compound exp,KEnv env,Globals globals) {
			Frame result = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			} else {
				return KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable SelectBranchCase0(KEnv env,Globals globals) {
			Flowable result;
			// Any head other than Globals.FALSE counts as true.
			if(env.lookupVariable(ClosureSymbols.m238834).getHead() != Globals.FALSE) {
				// Applies the function under m238830 to a cached two-element list and wraps that
				// result with crossCons(Compound.nil). It then passes the wrapped value as the
				// argument list to the function under z1238829.
				result = env.lookupVariable(ClosureSymbols.z1238829).apply(env.lookupVariable(ClosureSymbols.m238830).apply((ClosureCache.m238888 != null) ? ClosureCache.m238888 : (ClosureCache.m238888 = new Compound((Sexp)ClosureCache.z1238831,new Compound((Sexp)ClosureCache.z1238887,Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
			} else {
				// The false branch matches cases 1 to 3: a single call on a cached one-element
				// list.
				result = env.lookupVariable(ClosureSymbols.m238708).apply((ClosureCache.m238886 != null) ? ClosureCache.m238886 : (ClosureCache.m238886 = new Compound((Sexp)ClosureCache.z1238885,Compound.nil)), null, globals);
			}
			return result;
		}
		public int closureid = 0;
		/// <summary>
		/// The constructor keeps only the id and the captured environment and never reads globals.
		/// </summary>
		public ConditionalAtom2(int cid,KEnv env,Globals globals):base(env){
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable result = null, ext = null;
			// An id outside 0 to 3 matches no case, leaving ext and result null. The fallback
			// below is then skipped and null is returned.
			switch(closureid) {
				case 3:
						ext = BindOperandForCase3(args,env,globals);
					if(ext != KStream.theEmptyStream) {
						// The head of ext is cast back to Frame before it is adjoined to the
						// captured environment.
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
						ext = BindNoOperandForCase0(args,env,globals);
					if(ext != KStream.theEmptyStream) {
						result = SelectBranchCase0(env.adjoin((Frame)ext.getHead()),globals);
					}
					break;
			}
			// This is reached only after a failed argument check, because a null ext from an
			// unmatched id is not the empty stream.
			if(ext == KStream.theEmptyStream) {
				// Reference equality applies here: exp equal to z1238699 yields the empty stream,
				// any other SymbolAtom is returned unchanged, and anything else raises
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
			// Copies keep the same id but close over the given environment; passing null for
			// globals has no effect because the constructor ignores it.
			return new ConditionalAtom2(closureid,env,null);
		}
	}
}
