/*
 * Implements a closure whose `apply` picks one of four fixed two-argument expansions by a numeric
 * id. `apply` first calls the matching `BindArgsCase` method, which checks the argument count and
 * builds a frame binding `XSymbol` and `YSymbol` to the two arguments. If binding succeeds, the
 * matching `ExpandCase` method runs in the closure environment adjoined with that frame. It builds
 * its result by looking up operator closures and applying them to nested lists. If binding fails,
 * `apply` instead returns the empty stream or the symbol expression, or throws. `getcopy` rebuilds
 * the closure with the same id over another environment.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq {
	[Serializable]
	public class CallParamClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Selects the case in `apply`; only the values 0 to 3 have a matching branch.
		/// </summary>
		public int closureid = (int)0;

		/// <summary>
		/// The environment goes to the base class, and the id is kept for dispatch; `globals` is
		/// accepted but not stored, since `apply` receives its own.
		/// </summary>
		public CallParamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Returns the expansion for two arguments, or a fallback when the arguments do not bind.
		/// The `exp` parameter is consulted only in the fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null, args_new = null;
			// An id outside 0 to 3 matches no case, so `args_new` and `res` both stay null, the
			// fallback below is skipped, and null is returned.
			switch (closureid) {
				case (int)3:
					{args_new = BindArgsCase3(args, env, globals);
						// The empty stream is the failure signal from binding; any other result is
						// the frame, so its head is cast to `Frame` and adjoined to the closure
						// environment.
						if (args_new != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							{
								res = ExpandCase3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_new.getHead())), globals);
							}
						}
					}
					break;
				case (int)2:
					{args_new = BindArgsCase2(args, env, globals);
						if (args_new != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							{
								res = ExpandCase2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_new.getHead())), globals);
							}
						}
					}
					break;
				case (int)1:
					{args_new = BindArgsCase1(args, env, globals);
						if (args_new != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							{
								res = ExpandCase1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_new.getHead())), globals);
							}
						}
					}
					break;
				case (int)0:
					{args_new = BindArgsCase0(args, env, globals);
						if (args_new != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							{
								res = ExpandCase0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_new.getHead())), globals);
							}
						}
					}
					break;
			}
			// Reached after any binding failure, for example one argument instead of two, whatever
			// the case id.
			if (args_new == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Compares by reference: only the exact `CallXOperatorSymbol` instance yields the
				// empty stream.
				if (exp == Symbols.CallXOperatorSymbol) {
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					// Any other symbol is returned unchanged, so the form is left as written
					// rather than expanded.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						res = exp;
					} else {
						// Anything else that fails to bind is rejected with the original
						// expression attached.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Creates a fresh closure with the same id over the given environment; the null `globals`
		/// is harmless because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new CallParamClosure(closureid, env, null);
		}
		/// <summary>
		/// Binds the first argument to `XSymbol` and the second to `YSymbol` when there are exactly
		/// two arguments. For (a b) the frame holds X→a and Y→b; for (a) or (a b c) no frame is
		/// built and the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length check comes first, so `car` and `cdr` below are only read when both
			// elements exist.
			if (exp.Length() == (int)2) {
				new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return new_frame;
			} else {
			}
			// Returned in place of a frame so that `apply` can tell failure apart with a reference
			// comparison.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds Call applied to the list [Dot applied to [ResArrow of [X], Id of a cached
		/// constant], Param applied to [ResArrow of [Y]]]. X and Y come from the frame made by
		/// `BindArgsCase3`. `crossCons` with `Compound.nil` builds each argument list. Inner
		/// applies run before the outer ones, so each operator receives already-built values. The
		/// cached constant is created on first use and then reused by this method and
		/// `ExpandCase2`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply((CachedCompounds.m9622 != null ? CachedCompounds.m9622 : CachedCompounds.m9622 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedCompounds.z19621, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same two-argument binding as case 3: X takes the first argument, Y the second, and any
		/// other count yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == (int)2) {
				new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return new_frame;
			} else {
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Wraps exactly the case 3 form in one more application: Not applied to a one-element list
		/// holding the Call result, so the inner form and its shared cached constant match case 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.NotSymbol).apply(env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply((CachedCompounds.m9622 != null ? CachedCompounds.m9622 : CachedCompounds.m9622 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedCompounds.z19621, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Same two-argument binding as the other cases; the frame it returns is what gives X and Y
		/// their values in `ExpandCase1`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == (int)2) {
				new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return new_frame;
			} else {
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds Call applied to [Dot applied to [Id of a first cached constant, Id of a second
		/// cached constant], Param applied to [ResArrow of [X], ResArrow of [Y]]]. Unlike cases 2
		/// and 3, both arguments go into a single Param list. The first constant is shared with
		/// case 0, and the second is specific to this case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply((CachedCompounds.z19593 != null ? CachedCompounds.z19593 : CachedCompounds.z19593 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedCompounds.m9592, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply((CachedCompounds.z19615 != null ? CachedCompounds.z19615 : CachedCompounds.z19615 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedCompounds.m9614, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same two-argument binding as the other cases; with a frame from here, `apply` goes on to
		/// `ExpandCase0`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == (int)2) {
				new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return new_frame;
			} else {
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same shape as case 1, Call of [Dot of two Ids, Param of [ResArrow of X, ResArrow of Y]],
		/// differing only in the second cached constant passed to Id. Each cached compound is a
		/// one-element list created lazily on first use.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply((CachedCompounds.z19593 != null ? CachedCompounds.z19593 : CachedCompounds.z19593 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedCompounds.m9592, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply((CachedCompounds.z19609 != null ? CachedCompounds.z19609 : CachedCompounds.z19609 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedCompounds.m9608, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.YSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
	}

}
