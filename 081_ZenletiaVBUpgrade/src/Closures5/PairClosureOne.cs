/*
 * Runs one of four parameterless closures picked by closureid. When the argument list is empty,
 * apply looks up the procedure variable in an extended environment and applies it to a two-element
 * list of EmptyStringAtom and an integer atom. Each list is built once and cached in a static
 * AtomConstants slot that all instances share. When arguments are present, apply returns the empty
 * stream for NilSymbol, returns any other symbol exp as it is, and throws for everything else.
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
		public class PairClosureOne: ClosureAtom{
			/// <summary>
			/// Resolves SymbolTable4.ProcedureVariable in env and applies it to (EmptyStringAtom,
			/// Integer423Atom) with a null expression, returning the procedure's result unchanged.
			/// </summary>
			public Flowable InvokeWithSlotA(Environment env, Globals globals){
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				Compound ret;
				// The list is built on the first call only and stored in CompoundSlot16505, so
				// later calls from any instance pass the very same Compound.
				if(AtomConstants.CompoundSlot16505!=null)ret=AtomConstants.CompoundSlot16505;else{
					ret = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer423Atom,(Compound)Compound.nil));
					AtomConstants.CompoundSlot16505 = ret;
				}
				return	procedure.apply(ret,null,globals);
			}

			/// <summary>
			/// Same as InvokeWithSlotA, but with Integer422Atom cached in CompoundSlot6498.
			/// </summary>
			public Flowable InvokeWithSlotB(Environment env, Globals globals){
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				Compound ret;
				if(AtomConstants.CompoundSlot6498!=null)ret=AtomConstants.CompoundSlot6498;else{
					ret = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer422Atom,(Compound)Compound.nil));
					AtomConstants.CompoundSlot6498 = ret;
				}
				return	procedure.apply(ret,null,globals);
			}

			public Flowable InvokeWithSlotC(Environment env, Globals globals){
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				Compound ret;
				if(AtomConstants.CompoundSlot16493!=null)ret=AtomConstants.CompoundSlot16493;else{
					ret = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer421Atom,(Compound)Compound.nil));
					AtomConstants.CompoundSlot16493 = ret;
				}
				return	procedure.apply(ret,null,globals);
			}

			public Flowable InvokeWithSlotD(Environment env, Globals globals){
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				Compound ret;
				if(AtomConstants.CompoundSlot6488!=null)ret=AtomConstants.CompoundSlot6488;else{
					ret = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer420Atom,(Compound)Compound.nil));
					AtomConstants.CompoundSlot6488 = ret;
				}
				return	procedure.apply(ret,null,globals);
			}

			/// <summary>
			/// Picks the branch in apply: 3 runs InvokeWithSlotA, 2 runs B, 1 runs C and 0 runs D.
			/// </summary>
			public int closureid = 0;
			public PairClosureOne(int cid, Environment env, Globals globals) : base (env) {
				closureid = cid;
			}

			public override Flowable apply(Compound args, Flowable exp, Globals globals){
				Flowable ret = null;
				Flowable Eret = null;
				bool ifTemp = false;
				switch(closureid)
				{
					case 3:
						// Compound.nil means the call had no arguments, and only then is the body
						// run.
						ifTemp = args!=Compound.nil;
						if(ifTemp == false){
							Eret = PairFrame.nil;
							// The head of PairFrame.nil is adjoined to env as a new frame. The
							// cast through object is checked at run time and throws
							// InvalidCastException if that head is not a Frame.
							ret = InvokeWithSlotA(env.adjoin((Frame)(object)Eret.getHead()),globals);
						}
						else
						{
							// The empty stream flags that arguments were given, which steers
							// control into the exp checks after the switch.
							Eret = KStream.theEmptyStream;
						}
						break;
					case 2:
						ifTemp = args!=Compound.nil;
						if(ifTemp == false){
							Eret = PairFrame.nil;
							ret = InvokeWithSlotB(env.adjoin((Frame)(object)Eret.getHead()),globals);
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
							ret = InvokeWithSlotC(env.adjoin((Frame)(object)Eret.getHead()),globals);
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
							ret = InvokeWithSlotD(env.adjoin((Frame)(object)Eret.getHead()),globals);
						}
						else
						{
							Eret = KStream.theEmptyStream;
						}
						break;
				}
				// For example, closureid 2 called with a non-empty list and an exp that is a
				// symbol other than NilSymbol returns exp itself.
				ifTemp = Eret != KStream.theEmptyStream;
				if(ifTemp == false){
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
			/// Keeps closureid but binds the given env, so the copy runs the same InvokeWithSlot
			/// method against the new environment.
			/// </summary>
			public override ClosureAtom getcopy(Environment env)
			{
				return new PairClosureOne(closureid,env,null);
			}
		}
}
