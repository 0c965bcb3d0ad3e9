/*
 * Implements four migration-log closures, chosen by the closure id set at construction. Ids 0 and
 * 2 take no arguments and read the current object type or Pme. Ids 1 and 3 take one argument and
 * set the current Pme or Pme type. apply checks the argument count, binds the argument to Pme in a
 * frame adjoined to the captured environment, and runs the matching body; a wrong argument count
 * goes to a shared fallback.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq {
	/// <summary> Closure </summary>
	[Serializable()] 
	public class MigrationLogPmeClosure : ClosureAtom {
		/// <summary>
		/// Accepts only a one-element argument list. For (x), exp.car is x and exp.cdr is nil, so a
		/// frame binding Pme to x is returned. For nil or (x y) the empty stream is returned, which
		/// apply treats as an arity mismatch.
		/// </summary>
		public Flowable BindPmeTypeArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Pme, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable SetCurrentPmeTypeBody(Environment env, Globals globals) {
			// Copies Pme into LogPmeTypeValue first, and forceAllSolutions runs that assignment
			// fully before the setter is called with (RsMigrationLog Pme).
			env.setVariable(SymbolCatalog.LogPmeTypeValue, env.lookupVariable(SymbolCatalog.Pme)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.QualaraMigrationLogSetCurrentPmeType).apply(env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(env.lookupVariable(SymbolCatalog.Pme).crossCons(Compound.nil)), null, globals);
		}
		public Flowable GetCurrentPmeBody(Environment env, Globals globals) {
			Flowable negated;
			// A non-FALSE IsZeroPredicate result on RsMigrationLog sets negated to FALSE, so the
			// next line returns TRUE without reading the log; only a FALSE head reaches the
			// getter.
			if ((object)env.lookupVariable(SymbolCatalog.IsZeroPredicate).apply(env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE) {
				negated = Globals.FALSE;
			} else {
				negated = Globals.TRUE;
			}
			return (object)negated.getHead() == (object)Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.QualaraMigrationLogGetCurrentPme).apply(env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindPmeArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Pme, exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable SetCurrentPmeBody(Environment env, Globals globals) {
			// The setter gets RsMigrationLog and the result of calling FormatKeyword with nil, a
			// reserved atom and Pme, so the formatted value is stored rather than the raw
			// argument.
			return env.lookupVariable(SymbolCatalog.QualaraMigrationLogSetCurrentPme).apply(env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(env.lookupVariable(SymbolCatalog.FormatKeyword).apply(((Sexp)Compound.nil).crossCons(((Sexp)ReservedAtoms.m143992).crossCons(env.lookupVariable(SymbolCatalog.Pme).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable GetCurrentObjectTypeBody(Environment env, Globals globals) {
			Flowable negated;
			// Same guard as GetCurrentPmeBody: a non-FALSE predicate result returns TRUE instead
			// of the object type.
			if ((object)env.lookupVariable(SymbolCatalog.IsZeroPredicate).apply(env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE) {
				negated = Globals.FALSE;
			} else {
				negated = Globals.TRUE;
			}
			return (object)negated.getHead() == (object)Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.QualaraMigrationLogGetCurrentObjectType).apply(env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(Compound.nil), null, globals);
		}
        public int closureid = 0;
        public MigrationLogPmeClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable frames = null;
			switch (closureid) {
				case 3:
					frames = BindPmeTypeArgs(args, env, globals);
					if (frames != KStream.theEmptyStream) {
						result = SetCurrentPmeTypeBody(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				case 2:
					// Ids 0 and 2 accept only an empty argument list; an empty PairFrame is still
					// adjoined so the body runs in a fresh scope.
					if (args == Compound.nil) {
						frames = PairFrame.nil;
						result = GetCurrentPmeBody(env.adjoin((Frame)frames.getHead()), globals);
					} else {
						frames = KStream.theEmptyStream;
					}
					break;
				case 1:
					frames = BindPmeArgs(args, env, globals);
					if (frames != KStream.theEmptyStream) {
						result = SetCurrentPmeBody(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				case 0:
					if (args == Compound.nil) {
						frames = PairFrame.nil;
						result = GetCurrentObjectTypeBody(env.adjoin((Frame)frames.getHead()), globals);
					} else {
						frames = KStream.theEmptyStream;
					}
					break;
			}
			// On an arity mismatch, a CallXOperator exp yields the empty stream, any other symbol
			// is returned as is, and anything else throws OutOfTheLanguageException.
			if (frames == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperator) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
        }
        public override ClosureAtom getcopy(Environment env) {
            // Keeps the closure id but captures the given environment; the constructor never
            // stores globals, so passing null loses nothing.
            return new MigrationLogPmeClosure(this.closureid, env, null);
        }
	}
}
