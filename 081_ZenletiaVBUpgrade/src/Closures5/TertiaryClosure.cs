/*
 * Defines four closure bodies that take no arguments, selected at apply time by closureid. A
 * matching empty call extends the closed-over environment with a frame and finds
 * SymbolTable4.ProcedureVariable in it. It then calls that procedure with a list of
 * AtomConstants.EmptyStringAtom and an integer atom. Each list is created once and parked in a
 * static AtomConstants slot, so later calls from any instance pass the identical Compound.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Closures5 {
	[Serializable] public class TertiaryClosure:ClosureAtom {
		public Flowable ApplyFirstArg(Environment env,Globals globals) {
			Flowable lookup_3872_0;
			lookup_3872_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			// The list is reused from the slot when present. On first use it is built as
			// EmptyStringAtom then Integer127Atom and saved.
			if(AtomConstants.CompoundSlot14877!=null) {
				argList=AtomConstants.CompoundSlot14877;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer127Atom,Compound.nil));
				AtomConstants.CompoundSlot14877=argList;
			};
			// ProcedureVariable is resolved on each call in the extended env; the call passes null
			// for exp.
			return lookup_3872_0.apply(argList,null,globals);
		}

		public Flowable ApplySecondArg(Environment env,Globals globals) {
			Flowable lookup_3873_0;
			lookup_3873_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			if(AtomConstants.CompoundSlot4870!=null) {
				argList=AtomConstants.CompoundSlot4870;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer126Atom,Compound.nil));
				AtomConstants.CompoundSlot4870=argList;
			};
			return lookup_3873_0.apply(argList,null,globals);
		}

		public Flowable ApplyThirdArg(Environment env,Globals globals) {
			Flowable lookup_3874_0;
			lookup_3874_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			if(AtomConstants.CompoundSlot14865!=null) {
				argList=AtomConstants.CompoundSlot14865;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer125Atom,Compound.nil));
				AtomConstants.CompoundSlot14865=argList;
			};
			return lookup_3874_0.apply(argList,null,globals);
		}

		public Flowable ApplyFourthArg(Environment env,Globals globals) {
			Flowable lookup_3875_0;
			lookup_3875_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			if(AtomConstants.CompoundSlot4860!=null) {
				argList=AtomConstants.CompoundSlot4860;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer124Atom,Compound.nil));
				AtomConstants.CompoundSlot4860=argList;
			};
			return lookup_3875_0.apply(argList,null,globals);
		}

		/// <summary>
		/// The mapping is 3 to ApplyFirstArg, 2 to ApplySecondArg, 1 to ApplyThirdArg and 0 to
		/// ApplyFourthArg, and any other value matches no body.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is ignored; cid and the env given to the base class are retained.
		/// </summary>
		public TertiaryClosure(int cid,Environment env,Globals globals):base(env) {
			closureid=cid;
		}

		/// <summary>
		/// Each body requires args to be Compound.nil. For example, closureid 1 with no arguments
		/// runs ApplyThirdArg with Integer125Atom. Any argument makes body the empty stream, so the
		/// result comes from exp instead.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable body=null;
			Flowable result=null;
			while(true) {
				switch(closureid) {
					case 3: {

						if(args==Compound.nil) {
							body=PairFrame.nil;
							// The chosen body runs in env extended by the Frame taken from the
							// head of PairFrame.nil.
							Environment new_env=env.adjoin((Frame)body.getHead());
							result=ApplyFirstArg(new_env,globals);
						} else {
							body=KStream.theEmptyStream;
						};
						break;
					}

					case 2: {

						if(args==Compound.nil) {
							body=PairFrame.nil;
							Environment new_env=env.adjoin((Frame)body.getHead());
							result=ApplySecondArg(new_env,globals);
						} else {
							body=KStream.theEmptyStream;
						};
						break;
					}

					case 1: {

						if(args==Compound.nil) {
							body=PairFrame.nil;
							Environment new_env=env.adjoin((Frame)body.getHead());
							result=ApplyThirdArg(new_env,globals);
						} else {
							body=KStream.theEmptyStream;
						};
						break;
					}

					case 0: {

						if(args==Compound.nil) {
							body=PairFrame.nil;
							Environment new_env=env.adjoin((Frame)body.getHead());
							result=ApplyFourthArg(new_env,globals);
						} else {
							body=KStream.theEmptyStream;
						};
						break;
					}

					// No body matches, so result stays null and is returned.
					default: {
						break;

					}
				}
				// On a call with arguments, a nil-symbol exp maps to the empty stream, a
				// SymbolAtom exp is handed back, and any other exp throws
				// OutOfTheLanguageException.
				if(body==KStream.theEmptyStream) {
					if(exp==SymbolTable4.NilSymbol) {
						result=KStream.theEmptyStream;
					} else {
						if(exp is SymbolAtom) {
							result=exp;
						} else {
							throw new OutOfTheLanguageException(exp);
						};
					};
				}
				;
				return result;
			}
		}

		/// <summary>
		/// Keeps closureid and closes over the new env, passing null for globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new TertiaryClosure(closureid,env,null);
		}

	}
}
