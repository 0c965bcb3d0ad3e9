/*
 * Holds four parameterless closure bodies, one of which is chosen by closureid when apply is
 * called. A call with no arguments adjoins a frame to the captured environment and resolves
 * SymbolTable4.ProcedureVariable there. It then applies that procedure to a cached two-element
 * list of AtomConstants.EmptyStringAtom and an integer atom. The cached lists live in static
 * AtomConstants slots filled on first use, so every instance shares them.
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
	[Serializable] public class SecondaryClosure:ClosureAtom {
		public Flowable ApplyFirstArg(Environment env,Globals globals) {
			Flowable lookup_3868_0;
			lookup_3868_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			// A null slot means no call has built the list yet. The first call builds
			// EmptyStringAtom followed by Integer131Atom and stores it for later calls.
			if(AtomConstants.CompoundSlot14899!=null) {
				argList=AtomConstants.CompoundSlot14899;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer131Atom,Compound.nil));
				AtomConstants.CompoundSlot14899=argList;
			};
			// The looked-up procedure gets null as exp and the shared list as args.
			return lookup_3868_0.apply(argList,null,globals);
		}

		public Flowable ApplySecondArg(Environment env,Globals globals) {
			Flowable lookup_3869_0;
			lookup_3869_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			if(AtomConstants.CompoundSlot4892!=null) {
				argList=AtomConstants.CompoundSlot4892;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer130Atom,Compound.nil));
				AtomConstants.CompoundSlot4892=argList;
			};
			return lookup_3869_0.apply(argList,null,globals);
		}

		public Flowable ApplyThirdArg(Environment env,Globals globals) {
			Flowable lookup_3870_0;
			lookup_3870_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			if(AtomConstants.CompoundSlot14887!=null) {
				argList=AtomConstants.CompoundSlot14887;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer129Atom,Compound.nil));
				AtomConstants.CompoundSlot14887=argList;
			};
			return lookup_3870_0.apply(argList,null,globals);
		}

		public Flowable ApplyFourthArg(Environment env,Globals globals) {
			Flowable lookup_3871_0;
			lookup_3871_0=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound argList;
			if(AtomConstants.CompoundSlot4882!=null) {
				argList=AtomConstants.CompoundSlot4882;
			} else {
				argList=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer128Atom,Compound.nil));
				AtomConstants.CompoundSlot4882=argList;
			};
			return lookup_3871_0.apply(argList,null,globals);
		}

		/// <summary>
		/// 3 maps to ApplyFirstArg, 2 to ApplySecondArg, 1 to ApplyThirdArg and 0 to
		/// ApplyFourthArg. Any other value runs no body.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Only cid and env are kept; globals is accepted but unused.
		/// </summary>
		public SecondaryClosure(int cid,Environment env,Globals globals):base(env) {
			closureid=cid;
		}

		/// <summary>
		/// Only an empty args list runs a body. For example, closureid 2 with Compound.nil calls
		/// ApplySecondArg, which passes Integer130Atom. A non-empty args list sets body to the
		/// empty stream, and the exp check below decides the result.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable body=null;
			Flowable result=null;
			while(true) {
				switch(closureid) {
					case 3: {

						if(args==Compound.nil) {
							body=PairFrame.nil;
							// The Frame at the head of PairFrame.nil is adjoined to the captured
							// env, giving the body a new environment in front of it.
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

					// With an unmatched closureid, body stays null, the exp check is skipped, and
					// the result is null.
					default: {
						break;

					}
				}
				// For an argument mismatch, a nil-symbol exp gives the empty stream, a symbol exp
				// is returned as is, and any other exp raises OutOfTheLanguageException.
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
		/// The same body is rebound to env; null is passed for globals, which the constructor does
		/// not keep.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SecondaryClosure(closureid,env,null);
		}

	}
}
