/*
 * Defines two closure atoms for the Kablok evaluator, each of which picks one of four argument
 * patterns by its closureid when apply is called. For a given id, apply matches the argument list
 * by length and builds a frame that binds the arguments to fixed symbols. It then extends the
 * closure's captured environment with that frame and evaluates a body that looks up functions by
 * symbol and applies them to the bound values. A failed match yields theEmptyStream as the frame,
 * and apply then returns the empty stream, returns the call expression symbol, or throws,
 * depending on exp. getcopy rebinds the same id to another environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq {
		[Serializable()]
		public class PairProductClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

			/// <summary>
			/// Chooses which argument pattern and body apply uses. Only 0 to 3 are handled; any
			/// other value leaves both frame and result null, so apply returns null.
			/// </summary>
			public int closureid=0;

			/// <summary>
			/// globals is accepted but not stored; the environment goes to the base ClosureAtom and
			/// is later read as env in apply.
			/// </summary>
			public PairProductClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
				closureid = cid;
			}


			/// <summary>
			/// Matches exactly two arguments: the first is bound to NameSymbol and the second to
			/// ValueSymbol in a fresh frame, which is returned as the match result. Any other
			/// length returns theEmptyStream, which apply treats as no match. For args (x y) the
			/// frame holds Name=x, Value=y.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = PairFrame.nil;
				if(exp.Length()==2) {
						inframe = inframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
						inframe = inframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ValueSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
					return (inframe);
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Runs in the environment extended by the pair frame. ResArrowSymbol's function is
			/// applied once to the one-element list (Name) and once to (Value), and the two results
			/// are consed into a two-element list for AttributeObjectInitializerSymbol's function.
			/// With Name=x and Value=y that is AttributeObjectInitializer(ResArrow(x),
			/// ResArrow(y)). Inner calls pass null as exp.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductFirstCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return env.lookupVariable(Symbols.AttributeObjectInitializerSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.NameSymbol).crossCons (Compound.nil) ,null,globals).crossCons (env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).crossCons (Compound.nil) ,null,globals).crossCons (Compound.nil)),null,globals);
			}

			/// <summary>
			/// Same two-argument match as BindPairArguments, binding NameSymbol and ValueSymbol; it
			/// feeds case 2 instead of case 3.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = PairFrame.nil;
				if(exp.Length()==2) {
						inframe = inframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
						inframe = inframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ValueSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
					return (inframe);
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Builds the same two-element list of ResArrow results as ProductFirstCase but hands
			/// it to NamedParameterSymbol's function.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductSecondCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return env.lookupVariable(Symbols.NamedParameterSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.NameSymbol).crossCons (Compound.nil) ,null,globals).crossCons (env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).crossCons (Compound.nil) ,null,globals).crossCons (Compound.nil)),null,globals);
			}

			/// <summary>
			/// Used by case 1 after an empty argument list matched; NothingSymbol's function is
			/// called with no arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return env.lookupVariable(Symbols.NothingSymbol).apply(Compound.nil,null,globals);
			}

			/// <summary>
			/// Same body as ApplyEmptyList, reached through case 0.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return env.lookupVariable(Symbols.NothingSymbol).apply(Compound.nil,null,globals);
			}


			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// result stays null unless a case matches; frame records the match outcome and is
				// checked after the switch.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
				switch (closureid) {
					case 3: {
						frame = BindPairArguments(args, env, globals);
						if(frame!=KStream.theEmptyStream) {
							// The binder's result is read through getHead and adjoined to the
							// captured environment, so the body's lookups of NameSymbol and
							// ValueSymbol find the arguments.
							result = ProductFirstCase(env.adjoin((Frame)frame.getHead()), globals);
						}
					} break;
					case 2: {
						frame = BindPairFrame(args, env, globals);
						if(frame!=KStream.theEmptyStream) {
							result = ProductSecondCase(env.adjoin((Frame)frame.getHead()), globals);
						}
					} break;
					case 1: {
						// Zero-argument patterns match only the nil list. An empty PairFrame is
						// adjoined before the body runs, and any argument makes the call a
						// mismatch.
						if(args==Compound.nil) {
							frame = PairFrame.nil;
							result = ApplyEmptyList(env.adjoin((Frame)frame.getHead()), globals);
						} else {
							frame = KStream.theEmptyStream;
						}
					} break;
					case 0: {
						if(args==Compound.nil) {
							frame = PairFrame.nil;
							result = ApplyEmptyFirst(env.adjoin((Frame)frame.getHead()), globals);
						} else {
							frame = KStream.theEmptyStream;
						}
					} break;

				}
				// On a mismatch the outcome depends on exp. For CallXOperatorSymbol the empty
				// stream is returned and any other symbol is returned unchanged. A non-symbol,
				// including the null that the inner calls in this file pass, raises
				// OutOfTheLanguageException.
				if(frame==KStream.theEmptyStream) {
					if(exp==Symbols.CallXOperatorSymbol) {
						return (KStream.theEmptyStream);
					}
					if (exp is SymbolAtom) {
						return exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
				return result;
			}
			/// <summary>
			/// Produces a closure with the same closureid over a different environment; globals is
			/// passed as null since the constructor does not use it.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return new PairProductClosure(closureid, env, null);
			}
	

} // End PairProductClosure class.

		[Serializable()]
		public class TripleProductClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

			/// <summary>
			/// Selects one of the four patterns in apply; ids outside 0 to 3 make apply return
			/// null.
			/// </summary>
			public int closureid=0;

			public TripleProductClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
				closureid = cid;
			}


			/// <summary>
			/// Case 3 body: applies IdSymbol's function to a one-element list holding
			/// CachedCompounds.IdArgument. The list is built on the first call and stored in
			/// CachedCompounds.IdArguments, so later calls from any instance reuse the same
			/// compound.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySingleNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(Symbols.IdSymbol);
				if (CachedCompounds.IdArguments == null) {
					CachedCompounds.IdArguments = new Compound((Sexp) (CachedCompounds.IdArgument), (Compound) Compound.nil);
				}
				return idFunction.apply(CachedCompounds.IdArguments,null,globals);
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = PairFrame.nil;
				// Matches exactly one argument: the list must be non-empty and its tail nil. For
				// args (d) the frame binds DateSymbol=d, while () or (d e) return theEmptyStream.
				if((exp != Compound.nil) && (exp.cdr ==Compound.nil)) {
						inframe = inframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DateSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					return (inframe);
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Applies ResArrowSymbol's function to the one-element list (Date) and passes the
			/// result, wrapped in a one-element list, to DateValueSymbol's function.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductOfSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return env.lookupVariable(Symbols.DateValueSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.DateSymbol).crossCons (Compound.nil) ,null,globals).crossCons (Compound.nil),null,globals);
			}

			/// <summary>
			/// Two-argument match binding ASymbol to the first argument and BSymbol to the second;
			/// other lengths give theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTriplePairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = PairFrame.nil;
				if(exp.Length()==2) {
						inframe = inframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ASymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
						inframe = inframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.BSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
					return (inframe);
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// For A=p and B=q this computes Like(ResArrow(p), ResArrow(q)), with each ResArrow
			/// call taking a one-element list.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductOfPairs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return env.lookupVariable(Symbols.LikeSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ASymbol).crossCons (Compound.nil) ,null,globals).crossCons (env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.BSymbol).crossCons (Compound.nil) ,null,globals).crossCons (Compound.nil)),null,globals);
			}

			/// <summary>
			/// Same match as BindTriplePairArguments; used by case 0.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTriplePairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = PairFrame.nil;
				if(exp.Length()==2) {
						inframe = inframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ASymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
						inframe = inframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.BSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
					exp = exp.cdr;
					return (inframe);
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Same list of ResArrow results as ProductOfPairs, handed to ToSymbol's function
			/// instead.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductOfPairsAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return env.lookupVariable(Symbols.ToSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ASymbol).crossCons (Compound.nil) ,null,globals).crossCons (env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.BSymbol).crossCons (Compound.nil) ,null,globals).crossCons (Compound.nil)),null,globals);
			}


			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
				switch (closureid) {
					case 3: {
						// Case 3 takes no arguments: an empty frame is adjoined before
						// ApplySingleNil runs, and any argument makes the call a mismatch.
						if(args==Compound.nil) {
							frame = PairFrame.nil;
							result = ApplySingleNil(env.adjoin((Frame)frame.getHead()), globals);
						} else {
							frame = KStream.theEmptyStream;
						}
					} break;
					case 2: {
						frame = BindSingleArgument(args, env, globals);
						if(frame!=KStream.theEmptyStream) {
							result = ProductOfSingle(env.adjoin((Frame)frame.getHead()), globals);
						}
					} break;
					case 1: {
						frame = BindTriplePairArguments(args, env, globals);
						if(frame!=KStream.theEmptyStream) {
							result = ProductOfPairs(env.adjoin((Frame)frame.getHead()), globals);
						}
					} break;
					case 0: {
						frame = BindTriplePairFrame(args, env, globals);
						if(frame!=KStream.theEmptyStream) {
							result = ProductOfPairsAlt(env.adjoin((Frame)frame.getHead()), globals);
						}
					} break;

				}
				// Mismatch handling is the same as in PairProductClosure.apply: the empty stream
				// for CallXOperatorSymbol, the symbol itself for other symbols, and
				// OutOfTheLanguageException otherwise.
				if(frame==KStream.theEmptyStream) {
					if(exp==Symbols.CallXOperatorSymbol) {
						return (KStream.theEmptyStream);
					}
					if (exp is SymbolAtom) {
						return exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
				return result;
			}
			/// <summary>
			/// Copies keep closureid and take the new environment; globals is not stored, so null
			/// is passed.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return new TripleProductClosure(closureid, env, null);
			}
	

} // End TripleProductClosure class.

} // End namespace.
