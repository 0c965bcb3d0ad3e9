/*
 * Two closure types each turn a one-argument call into the result of a mapper procedure applied to
 * one fixed constant from VbConstantMappings, with closureid choosing which of four rules the
 * instance runs. In apply, a Match method first checks that the argument list has exactly one
 * element and puts it in a new frame; the paired Map method then runs in the environment extended
 * by that frame. Map looks up MapperSymbol there and calls it with a one-element list that is
 * built once and kept in a static ReservedCompound slot. When the match fails, apply's exp
 * argument decides the outcome: fail, a symbol, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.ClosureAtoms
{
	/// <summary>
	/// Ids 3, 2, 1 and 0 select DefaultButton1, Critical, AbortRetryIgnore and ApplicationModal.
	/// </summary>
	[Serializable]
	public class ProcedureClosureA : ClosureAtom {
		/// <summary>
		/// Returns a frame when args has one element, otherwise KStream.theEmptyStream as the
		/// no-match signal that apply tests for by reference.
		/// </summary>
		public Flowable MatchDefaultButton1(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			// True only for a non-empty list with no tail: (x) matches and binds ArgumentSymbol to
			// x, while () and (x y) both fail.
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))  {
				result = result.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
				return result;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reads only MapperSymbol from env, so the mapper must be visible through the extended
		/// environment or an outer one.
		/// </summary>
		public Flowable MapDefaultButton1(Environment env, Globals globals) {
			Flowable method0 = env.lookupVariable(SymbolNames.MapperSymbol);
			Compound compound;
			// The list holding the constant is created on the first call and reused afterwards, so
			// every call passes the same Compound instance to the mapper.
			if (VbConstantMappings.ReservedCompound117!=null) compound=VbConstantMappings.ReservedCompound117; else { compound=new Compound(VbConstantMappings.MsgBoxDefaultButton1Enum, Compound.nil); VbConstantMappings.ReservedCompound117=compound; };
			// Passes null as the fallback expression, so what happens when the mapper itself does
			// not match depends on the mapper's own apply.
			return method0.apply(compound, (Flowable) null, globals);
		}
		/// <summary>
		/// Same one-element check as MatchDefaultButton1.
		/// </summary>
		public Flowable MatchCritical(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))  {
				result = result.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
				return result;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same lookup and caching pattern as MapDefaultButton1, using its own ReservedCompound
		/// slot.
		/// </summary>
		public Flowable MapCritical(Environment env, Globals globals) {
			Flowable method0 = env.lookupVariable(SymbolNames.MapperSymbol);
			Compound compound;
			if (VbConstantMappings.ReservedCompound118!=null) compound=VbConstantMappings.ReservedCompound118; else { compound=new Compound(VbConstantMappings.MsgBoxCriticalEnum, Compound.nil); VbConstantMappings.ReservedCompound118=compound; };
			return method0.apply(compound, (Flowable) null, globals);
		}
		public Flowable MatchAbortRetryIgnore(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))  {
				result = result.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
				return result;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MapAbortRetryIgnore(Environment env, Globals globals) {
			Flowable method0 = env.lookupVariable(SymbolNames.MapperSymbol);
			Compound compound;
			if (VbConstantMappings.ReservedCompound119!=null) compound=VbConstantMappings.ReservedCompound119; else { compound=new Compound(VbConstantMappings.MsgBoxAbortRetryIgnoreEnum, Compound.nil); VbConstantMappings.ReservedCompound119=compound; };
			return method0.apply(compound, (Flowable) null, globals);
		}
		public Flowable MatchApplicationModal(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))  {
				result = result.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
				return result;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MapApplicationModal(Environment env, Globals globals) {
			Flowable method0 = env.lookupVariable(SymbolNames.MapperSymbol);
			Compound compound;
			if (VbConstantMappings.ReservedCompound120!=null) compound=VbConstantMappings.ReservedCompound120; else { compound=new Compound(VbConstantMappings.MsgBoxApplicationModalEnum, Compound.nil); VbConstantMappings.ReservedCompound120=compound; };
			return method0.apply(compound, (Flowable) null, globals);
		}
		/// <summary>
		/// Fixed at construction and kept by getcopy; it is the only thing apply uses to pick a
		/// rule.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored, so a null value is accepted.
		/// </summary>
		public ProcedureClosureA(int cid, Environment env, Globals globals)
			: base(env) {
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;Flowable arg = null;
			// An id outside 0 to 3 leaves arg null, so the fallback block below is skipped and
			// apply returns null.
			switch (closureid) {
			case 3:
				arg = MatchDefaultButton1(args, env, globals);
				if (arg!=KStream.theEmptyStream)  {
					// The environment is extended only for the Map call, so the binding does not
					// leak into env itself.
					res = MapDefaultButton1(env.adjoin((Frame) arg.getHead()), globals);
				}
				break;
			case 2:
				arg = MatchCritical(args, env, globals);
				if (arg!=KStream.theEmptyStream)  {
					res = MapCritical(env.adjoin((Frame) arg.getHead()), globals);
				}
				break;
			case 1:
				arg = MatchAbortRetryIgnore(args, env, globals);
				if (arg!=KStream.theEmptyStream)  {
					res = MapAbortRetryIgnore(env.adjoin((Frame) arg.getHead()), globals);
				}
				break;
			case 0:
				arg = MatchApplicationModal(args, env, globals);
				if (arg!=KStream.theEmptyStream)  {
					res = MapApplicationModal(env.adjoin((Frame) arg.getHead()), globals);
				}
				break;
			}
			// Reached only when a Match method ran and rejected args.
			if (arg==KStream.theEmptyStream)  {
				// The fail symbol turns a non-match into an empty stream, which lets a caller try
				// other alternatives.
				if (exp==SymbolNames.FailSymbol) {
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					res = exp;
				}
				else {
					// A non-symbol fallback, including null, ends evaluation with an exception
					// that carries exp.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// Builds a fresh closure over the given environment with the same rule id, leaving this
		/// instance unchanged.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ProcedureClosureA(closureid, env,null);
		}
	}
	/// <summary>
	/// Same structure as ProcedureClosureA; ids 3, 2, 1 and 0 map to the Yes, Retry, Ok and No
	/// dialog results.
	/// </summary>
	[Serializable]
	public class ProcedureClosureB : ClosureAtom {
		/// <summary>
		/// Matches only a one-element argument list and binds its single item to ArgumentSymbol.
		/// </summary>
		public Flowable MatchYes(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))  {
				result = result.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
				return result;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the mapper to a cached one-element list holding DialogResultYes.
		/// </summary>
		public Flowable MapYes(Environment env, Globals globals) {
			Flowable method0 = env.lookupVariable(SymbolNames.MapperSymbol);
			Compound compound;
			if (VbConstantMappings.ReservedCompound121!=null) compound=VbConstantMappings.ReservedCompound121; else { compound=new Compound(VbConstantMappings.DialogResultYes, Compound.nil); VbConstantMappings.ReservedCompound121=compound; };
			return method0.apply(compound, (Flowable) null, globals);
		}
		/// <summary>
		/// Matches only a one-element argument list and binds its single item to ArgumentSymbol.
		/// </summary>
		public Flowable MatchRetry(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))  {
				result = result.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
				return result;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the mapper to a cached one-element list holding DialogResultRetry.
		/// </summary>
		public Flowable MapRetry(Environment env, Globals globals) {
			Flowable method0 = env.lookupVariable(SymbolNames.MapperSymbol);
			Compound compound;
			if (VbConstantMappings.ReservedCompound122!=null) compound=VbConstantMappings.ReservedCompound122; else { compound=new Compound(VbConstantMappings.DialogResultRetry, Compound.nil); VbConstantMappings.ReservedCompound122=compound; };
			return method0.apply(compound, (Flowable) null, globals);
		}
		/// <summary>
		/// Matches only a one-element argument list and binds its single item to ArgumentSymbol.
		/// </summary>
		public Flowable MatchOk(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))  {
				result = result.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
				return result;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the mapper to a cached one-element list holding DialogResultOk.
		/// </summary>
		public Flowable MapOk(Environment env, Globals globals) {
			Flowable method0 = env.lookupVariable(SymbolNames.MapperSymbol);
			Compound compound;
			if (VbConstantMappings.ReservedCompound123!=null) compound=VbConstantMappings.ReservedCompound123; else { compound=new Compound(VbConstantMappings.DialogResultOk, Compound.nil); VbConstantMappings.ReservedCompound123=compound; };
			return method0.apply(compound, (Flowable) null, globals);
		}
		/// <summary>
		/// Matches only a one-element argument list and binds its single item to ArgumentSymbol.
		/// </summary>
		public Flowable MatchNo(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))  {
				result = result.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
				return result;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the mapper to a cached one-element list holding DialogResultNo.
		/// </summary>
		public Flowable MapNo(Environment env, Globals globals) {
			Flowable method0 = env.lookupVariable(SymbolNames.MapperSymbol);
			Compound compound;
			if (VbConstantMappings.ReservedCompound124!=null) compound=VbConstantMappings.ReservedCompound124; else { compound=new Compound(VbConstantMappings.DialogResultNo, Compound.nil); VbConstantMappings.ReservedCompound124=compound; };
			return method0.apply(compound, (Flowable) null, globals);
		}
		public int closureid=0;
		public ProcedureClosureB(int cid, Environment env, Globals globals)
			: base(env) {
			closureid=cid;
		}
		/// <summary>
		/// For example, with closureid 1 and args (x), MatchOk binds x and MapOk returns the
		/// mapper's result for DialogResultOk; with args () the fallback below decides the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;Flowable arg = null;
			switch (closureid) {
			case 3:
				arg = MatchYes(args, env, globals);
				if (arg!=KStream.theEmptyStream)  {
					res = MapYes(env.adjoin((Frame) arg.getHead()), globals);
				}
				break;
			case 2:
				arg = MatchRetry(args, env, globals);
				if (arg!=KStream.theEmptyStream)  {
					res = MapRetry(env.adjoin((Frame) arg.getHead()), globals);
				}
				break;
			case 1:
				arg = MatchOk(args, env, globals);
				if (arg!=KStream.theEmptyStream)  {
					res = MapOk(env.adjoin((Frame) arg.getHead()), globals);
				}
				break;
			case 0:
				arg = MatchNo(args, env, globals);
				if (arg!=KStream.theEmptyStream)  {
					res = MapNo(env.adjoin((Frame) arg.getHead()), globals);
				}
				break;
			}
			// Same fallback rules as ProcedureClosureA: the fail symbol gives an empty stream,
			// another symbol is returned, and anything else throws.
			if (arg==KStream.theEmptyStream)  {
				if (exp==SymbolNames.FailSymbol) {
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					res = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// Keeps closureid and swaps only the environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ProcedureClosureB(closureid, env,null);
		}
	}
}
