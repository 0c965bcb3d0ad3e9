/*
 * Provides four closures that take no arguments, distinguished by closureid. When apply gets
 * Compound.nil, it extends its environment with a frame and calls the matching InvokeWithSlot
 * method. That method applies the procedure variable to EmptyStringAtom and one of the atoms
 * Integer412Atom through Integer415Atom. Each argument list is created lazily and kept in a static
 * AtomConstants slot, so the same list object is reused across calls and instances.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures5{
	[Serializable]
		public class PairClosureThree: ClosureAtom{
			/// <summary>
			/// Resolves the procedure variable in the freshly extended env and calls it with
			/// (EmptyStringAtom, Integer415Atom) and no expression, returning whatever it yields.
			/// </summary>
			public Flowable InvokeWithSlotI(Environment env, Globals globals){
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				Compound ret;
				// CompoundSlot16461 is filled on the first call and reused afterwards by this and
				// every other instance.
				if(AtomConstants.CompoundSlot16461!=null)ret=AtomConstants.CompoundSlot16461;else{
					ret = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer415Atom,(Compound)Compound.nil));
					AtomConstants.CompoundSlot16461 = ret;
				}
				return	procedure.apply(ret,null,globals);
			}

			/// <summary>
			/// Identical to InvokeWithSlotI apart from Integer414Atom and its slot,
			/// CompoundSlot6454.
			/// </summary>
			public Flowable InvokeWithSlotJ(Environment env, Globals globals){
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				Compound ret;
				if(AtomConstants.CompoundSlot6454!=null)ret=AtomConstants.CompoundSlot6454;else{
					ret = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer414Atom,(Compound)Compound.nil));
					AtomConstants.CompoundSlot6454 = ret;
				}
				return	procedure.apply(ret,null,globals);
			}

			public Flowable InvokeWithSlotK(Environment env, Globals globals){
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				Compound ret;
				if(AtomConstants.CompoundSlot16449!=null)ret=AtomConstants.CompoundSlot16449;else{
					ret = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer413Atom,(Compound)Compound.nil));
					AtomConstants.CompoundSlot16449 = ret;
				}
				return	procedure.apply(ret,null,globals);
			}

			public Flowable InvokeWithSlotL(Environment env, Globals globals){
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				Compound ret;
				if(AtomConstants.CompoundSlot6444!=null)ret=AtomConstants.CompoundSlot6444;else{
					ret = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer412Atom,(Compound)Compound.nil));
					AtomConstants.CompoundSlot6444 = ret;
				}
				return	procedure.apply(ret,null,globals);
			}

			/// <summary>
			/// Chooses the slot method: 3 maps to InvokeWithSlotI, 2 to J, 1 to K and 0 to L.
			/// </summary>
			public int closureid = 0;
			public PairClosureThree(int cid, Environment env, Globals globals) : base (env) {
				closureid = cid;
			}

			public override Flowable apply(Compound args, Flowable exp, Globals globals){
				Flowable ret = null;
				Flowable Eret = null;
				bool ifTemp = false;
				switch(closureid)
				{
					case 3:
						// A non-empty argument list skips the body entirely.
						ifTemp = args!=Compound.nil;
						if(ifTemp == false){
							Eret = PairFrame.nil;
							// Example: closureid 3 with no arguments reaches InvokeWithSlotI,
							// which passes Integer415Atom. The frame cast through object is
							// checked at run time.
							ret = InvokeWithSlotI(env.adjoin((Frame)(object)Eret.getHead()),globals);
						}
						else
						{
							// Eret doubles as a marker, and the empty stream tells the check after
							// the switch to handle exp.
							Eret = KStream.theEmptyStream;
						}
						break;
					case 2:
						ifTemp = args!=Compound.nil;
						if(ifTemp == false){
							Eret = PairFrame.nil;
							ret = InvokeWithSlotJ(env.adjoin((Frame)(object)Eret.getHead()),globals);
						}
						else
						{
							Eret = KStream.theEmptyStream;
						}
						break;
					case 1:
						ifTemp = args!=Compound.nil;
						if(ifTemp == false){
							Eret = PairFrame.nil;
							ret = InvokeWithSlotK(env.adjoin((Frame)(object)Eret.getHead()),globals);
						}
						else
						{
							Eret = KStream.theEmptyStream;
						}
						break;
					case 0:
						ifTemp = args!=Compound.nil;
						if(ifTemp == false){
							Eret = PairFrame.nil;
							ret = InvokeWithSlotL(env.adjoin((Frame)(object)Eret.getHead()),globals);
						}
						else
						{
							Eret = KStream.theEmptyStream;
						}
						break;
				}
				ifTemp = Eret != KStream.theEmptyStream;
				if(ifTemp == false){
					// If exp equals NilSymbol, the result is the empty stream. A different
					// SymbolAtom is returned as the result, and any other value throws
					// OutOfTheLanguageException.
					ifTemp = exp != SymbolTable4.NilSymbol;
					if(ifTemp == false){
						ret = KStream.theEmptyStream;
					}
					else
					{
						ifTemp = exp is SymbolAtom;
						if(ifTemp == false){
							throw new OutOfTheLanguageException(exp);
						}
						else
						{
							ret = exp;
						}
					}
				}
				return ret;
			}

			/// <summary>
			/// Rebinds to env while keeping closureid, so the copy dispatches to the same slot
			/// method.
			/// </summary>
			public override ClosureAtom getcopy(Environment env)
			{
				return new PairClosureThree(closureid,env,null);
			}
		}
}
