/*
 * Four no-argument closure bodies share this class, and closureid picks which one runs. When the
 * closure is applied with an empty argument list, it extends its captured environment with a frame
 * and looks up SymbolTable4.ProcedureVariable in it. It then applies that procedure to a
 * two-element list of AtomConstants.EmptyStringAtom and an integer atom that differs per body.
 * Each list is built on first use and kept in a static AtomConstants slot, so all instances and
 * later calls pass the same Compound.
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
	[Serializable] public class PrimaryClosure:ClosureAtom {
		public Flowable ApplyFirstArg(Environment env,Globals globals) {
			Flowable lookup_3864_0;
			lookup_3864_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			// If an earlier call from any instance built the list, it is reused. Otherwise the
			// list EmptyStringAtom then Integer135Atom is built and stored in CompoundSlot14921.
			if(AtomConstants.CompoundSlot14921!=null) {
				argList=AtomConstants.CompoundSlot14921;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer135Atom,Compound.nil));
				AtomConstants.CompoundSlot14921=argList;
			};
			// The procedure is looked up on every call, not captured once. It receives null for
			// exp.
			return lookup_3864_0.apply(argList,null,globals);
		}

		public Flowable ApplySecondArg(Environment env,Globals globals) {
			Flowable lookup_3865_0;
			lookup_3865_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			if(AtomConstants.CompoundSlot4914!=null) {
				argList=AtomConstants.CompoundSlot4914;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer134Atom,Compound.nil));
				AtomConstants.CompoundSlot4914=argList;
			};
			return lookup_3865_0.apply(argList,null,globals);
		}

		public Flowable ApplyThirdArg(Environment env,Globals globals) {
			Flowable lookup_3866_0;
			lookup_3866_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			if(AtomConstants.CompoundSlot14909!=null) {
				argList=AtomConstants.CompoundSlot14909;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer133Atom,Compound.nil));
				AtomConstants.CompoundSlot14909=argList;
			};
			return lookup_3866_0.apply(argList,null,globals);
		}

		public Flowable ApplyFourthArg(Environment env,Globals globals) {
			Flowable lookup_3867_0;
			lookup_3867_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			if(AtomConstants.CompoundSlot4904!=null) {
				argList=AtomConstants.CompoundSlot4904;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer132Atom,Compound.nil));
				AtomConstants.CompoundSlot4904=argList;
			};
			return lookup_3867_0.apply(argList,null,globals);
		}

		/// <summary>
		/// Values 3, 2, 1 and 0 select ApplyFirstArg, ApplySecondArg, ApplyThirdArg and
		/// ApplyFourthArg in that order.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only env, passed to the base class, and cid are kept.
		/// </summary>
		public PrimaryClosure(int cid,Environment env,Globals globals):base(env) {
			closureid=cid;
		}

		/// <summary>
		/// Every case accepts only Compound.nil as args. For example, closureid 0 with no arguments
		/// runs ApplyFourthArg, while any argument leaves body as the empty stream and falls
		/// through to the exp check.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable body=null;
			Flowable result=null;
			while(true) {
				switch(closureid) {
					case 3: {

						if(args==Compound.nil) {
							body=PairFrame.nil;
							// The head of PairFrame.nil is cast to Frame and adjoined to the
							// captured env, and the chosen body runs in that extended environment.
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

					// An unknown closureid leaves body and result null, so null is returned.
					default: {
						break;

					}
				}
				// This runs only when arguments were given. A nil-symbol exp yields the empty
				// stream, any other SymbolAtom is returned unchanged, and anything else throws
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
		/// The copy keeps closureid but closes over the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PrimaryClosure(closureid,env,null);
		}

	}
}
