/*
 * Defines pattern-matching type constructors and their companion method closures for VB-upgrade
 * statements and expressions on the Kablok runtime. A static Install or Define creates a
 * constructor and binds it under a functor symbol, and the constructor itself also binds the
 * instance under its type symbol. match splits a compound by position into a Frame of symbol
 * bindings, or returns the empty stream when the shape does not fit. execbody registers closures
 * with id 0 and id 1 under ExpressionType and ResTo. Those closures read the matched names back
 * from their environment and pass them as an argument list to an arrow looked up by symbol.
 */
namespace Zenletia.VBUpgrade.Interpreter {
    /// <summary>
    /// Constructor for the Coerce functor, typed RescueVbExpression, that accepts only
    /// three-element compounds.
    /// </summary>
    [System.Serializable]
	public class ThreeArgTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Binds a new instance under functor in env. The constructor has already bound the same
		/// instance under RescueVbExpression, so afterwards it can be reached by either name.
		/// Returns whatever defineVariable returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, new ThreeArgTypeConstructor(env, globals));
		}
		/// <summary>
		/// Methods are registered only while the given environment reports it is not initialized,
		/// so calling this again on an initialized environment adds nothing. Id 0 goes to
		/// ExpressionType and id 1 goes to ResTo; ListBuildClosure decides what each id does.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(LispSymbols.ExpressionType, new ListBuildClosure(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new ListBuildClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Positional split: (e f t) yields a frame binding Expression=e, FromType=f and ToType=t,
		/// in that order. Any other length, such as 2 or 4, returns the empty stream, which means
		/// no match rather than an error.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Bindings are added to the empty frame one at a time, and the result of each
			// addBinding is kept by reassigning frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.FromType, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ToType, exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Coerce is passed to the base as the functor. Construction also binds this instance under
		/// RescueVbExpression in e, so creating one changes e even if Install is never called.
		/// </summary>
		public ThreeArgTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.Coerce) {
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}
    /// <summary>
    /// Method closure that TwoArgTypeConstructor.execbody installs, with id 0 for ExpressionType
    /// and id 1 for ResTo. It reads Var and Value, the names that TwoArgTypeConstructor.match
    /// binds.
    /// </summary>
    [System.Serializable]
	public class ThreeArgClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Builds the two-element list (Var Value) from the current bindings with crossCons, ending
		/// in Compound.nil. It applies the value bound to VbScalarAssignmentArrow to that list and
		/// passes null as the expression argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.VbScalarAssignmentArrow).apply(env.lookupVariable(LispSymbols.Var).crossCons(env.lookupVariable(LispSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Id 0 body: calls whatever Variant is bound to with an empty argument list and ignores
		/// every matched binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Selects the apply branch: 0 runs InvokeEmpty and 1 runs InvokeWithHead. Any other value
		/// falls through the switch, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Keeps only cid and the environment handed to the base. globals is not stored, which is
		/// why getcopy can pass null for it.
		/// </summary>
		public ThreeArgClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// The closure accepts only an empty argument list. When args is Compound.nil, it extends
		/// its own inherited env with the frame taken from PairFrame.nil and runs the body for its
		/// id. For any other args it falls back: Callxoperator gives the empty stream, any other
		/// SymbolAtom exp is returned unchanged, and anything else throws
		/// OutOfTheLanguageException. For example, args (x) with exp a symbol s returns s.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			switch(closureid) {
			case 1:
				// Reference comparison against the shared nil compound; a non-empty list takes the
				// fallback path.
				if (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeWithHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
				}
				// The fallback runs when frames holds the empty stream, which only the non-nil
				// args branch sets.
				if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp == LispSymbols.Callxoperator) {
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						// A null exp also fails this cast and therefore throws
						// OutOfTheLanguageException(null).
						if (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null) {
							result = exp;
						} else {
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				break;
			// Same logic as case 1, except that the body is InvokeEmpty.
			case 0:
				if (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
				}
				if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp == LispSymbols.Callxoperator) {
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						if (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null) {
							result = exp;
						} else {
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				break;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds the closure over another environment with the same id. Because the constructor
		/// does not keep globals, passing null loses nothing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ThreeArgClosure(closureid, env, null);
		}
	}
    /// <summary>
    /// Constructor for VbScalarAssignment, typed RescueVbStatement. It matches two-element
    /// compounds and installs ThreeArgClosure as its methods.
    /// </summary>
    [System.Serializable]
    public class TwoArgTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Plays the same role as Install on the other constructors: it binds a new instance under
		/// functor after the constructor has bound it under RescueVbStatement.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, new TwoArgTypeConstructor(env, globals));
		}
		/// <summary>
		/// Guarded by IsInitialized like the other execbody methods. The ResTo closure (id 1) later
		/// rebuilds (Var Value) from the bindings made by match.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(LispSymbols.ExpressionType, new ThreeArgClosure(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new ThreeArgClosure(1, env, globals));
			}
		}
		/// <summary>
		/// (v x) binds Var=v and Value=x. Any other length returns the empty stream, so a
		/// three-element compound does not match here even though ThreeArgTypeConstructor would
		/// accept it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Var, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Value, exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Construction binds this instance under RescueVbStatement in e. SegmentTypeConstructor
		/// binds the same symbol in whatever environment it receives.
		/// </summary>
		public TwoArgTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.VbScalarAssignment) {
			env = e;
			globals = g;
			type = LispSymbols.RescueVbStatement;
			e.defineVariable(LispSymbols.RescueVbStatement, this);
		}
	}
    /// <summary>
    /// Closure installed by SegmentTypeConstructor. Id 1 forwards Functor, SubexpName and the
    /// Params segment to VbImplicitCallArrow; id 0 calls Variant.
    /// </summary>
    [System.Serializable]
	public class SegmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Functor and SubexpName are consed in front, while Params is joined with crossAppend
		/// instead of crossCons because it was bound as a SegmentAtom by BindSegment. Passes null
		/// as the expression argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.VbImplicitCallArrow).apply(env.lookupVariable(LispSymbols.Functor).crossCons(env.lookupVariable(LispSymbols.SubexpName).crossCons(env.lookupVariable(LispSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Ignores every matched binding and calls Variant with an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// 0 selects InvokeEmpty and 1 selects InvokeSegment; any other value makes apply return
		/// null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not retained, so getcopy passes null for it.
		/// </summary>
		public SegmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Same argument check and fallback as ThreeArgClosure.apply. Nil args run the body in the
		/// closure's env extended with the frame from PairFrame.nil. Non-nil args give the empty
		/// stream for Callxoperator, exp itself for any other symbol, and OutOfTheLanguageException
		/// otherwise.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			switch(closureid) {
			case 1:
				if (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
				}
				if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp == LispSymbols.Callxoperator) {
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						// A null exp fails the cast and reaches the throw.
						if (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null) {
							result = exp;
						} else {
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				break;
			// Same as case 1 except that the body is InvokeEmpty.
			case 0:
				if (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
				}
				if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp == LispSymbols.Callxoperator) {
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						if (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null) {
							result = exp;
						} else {
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				break;
			}
			return result;
		}
		/// <summary>
		/// Copies the id onto a new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SegmentClosure(closureid, env, null);
		}
	}
    /// <summary>
    /// Constructor for VbImplicitCall, typed RescueVbStatement. It accepts compounds of two or more
    /// elements and collects everything after the second element into one segment.
    /// </summary>
    [System.Serializable]
    public class SegmentTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Binds a new instance under functor; the constructor has already bound it under
		/// RescueVbStatement.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, new SegmentTypeConstructor(env, globals));
		}
		/// <summary>
		/// Registers SegmentClosure ids 0 and 1 only on an environment that is not yet initialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(LispSymbols.ExpressionType, new SegmentClosure(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new SegmentClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Needs at least two elements. (f n a b) binds Functor=f and SubexpName=n, and binds
		/// Params to a segment over (a b). (f n) still matches, with Params over the empty list.
		/// (f) or () returns the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each element is checked before car is taken, so a short compound ends in the empty
            // stream instead of reading past the end.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Functor, exp.car));
                exp = exp.cdr;
            } else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SubexpName, exp.car));
                exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now holds the tail after the first two elements and is passed for both list
			// parameters.
			return BindSegment(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Adds one Params binding holding a SegmentAtom built from exp and Compound.nil, then
		/// returns the extended frame. The whole remaining tail becomes a single segment, so
		/// exactly one frame comes back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Binds this instance under RescueVbStatement in e, the same symbol TwoArgTypeConstructor
		/// uses.
		/// </summary>
		public SegmentTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.VbImplicitCall) {
			env = e;
			globals = g;
			type = LispSymbols.RescueVbStatement;
			e.defineVariable(LispSymbols.RescueVbStatement, this);
		}
	}
    /// <summary>
    /// Mirror of SegmentClosure, installed by SegmentPairTypeConstructor. Id 1 targets
    /// VbImplicitFuncallArrow instead of VbImplicitCallArrow.
    /// </summary>
    [System.Serializable]
    public class SegmentPairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Builds the same list as SegmentClosure.InvokeSegment, with Functor and SubexpName consed
		/// in front of the appended Params segment; only the arrow looked up is different.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.VbImplicitFuncallArrow).apply(env.lookupVariable(LispSymbols.Functor).crossCons(env.lookupVariable(LispSymbols.SubexpName).crossCons(env.lookupVariable(LispSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Ignores the matched bindings and calls Variant with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// 0 selects InvokeEmpty and 1 selects InvokeSegment; other values leave apply returning
		/// null.
		/// </summary>
		public int closureid = 0;
		public SegmentPairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Identical control flow to SegmentClosure.apply. Only nil args run the body; otherwise
		/// Callxoperator yields the empty stream, another symbol is returned as is, and anything
		/// else throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			switch(closureid) {
			case 1:
				if (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
				}
				if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp == LispSymbols.Callxoperator) {
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						// A null exp fails this cast and throws.
						if (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null) {
							result = exp;
						} else {
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				break;
			// Same as case 1 except that the body is InvokeEmpty.
			case 0:
				if (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
				}
				if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp == LispSymbols.Callxoperator) {
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						if (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null) {
							result = exp;
						} else {
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				break;
			}
			return result;
		}
		/// <summary>
		/// Copies the id onto a new environment; globals is not kept by the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SegmentPairClosure(closureid, env, null);
		}
	}
    /// <summary>
    /// Constructor for VbImplicitFuncall, typed RescueVbExpression. It has the same
    /// two-plus-segment shape as SegmentTypeConstructor.
    /// </summary>
    [System.Serializable]
    public class SegmentPairTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, new SegmentPairTypeConstructor(env, globals));
		}
		/// <summary>
		/// Registers SegmentPairClosure ids 0 and 1 under ExpressionType and ResTo when the
		/// environment is not initialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(LispSymbols.ExpressionType, new SegmentPairClosure(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new SegmentPairClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Needs at least two elements: the first is bound to Functor, the second to SubexpName,
		/// and the rest, possibly empty, to Params. Fewer than two elements returns the empty
		/// stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Functor, exp.car));
                exp = exp.cdr;
            } else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SubexpName, exp.car));
                exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Passes the tail left after the first two elements.
			return BindSegment(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Returns the frame with a single Params binding wrapping the whole tail as a SegmentAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Binds this instance under RescueVbExpression in e, the same symbol
		/// ThreeArgTypeConstructor uses.
		/// </summary>
		public SegmentPairTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.VbImplicitFuncall) {
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}
    /// <summary>
    /// Method closure with the same apply and getcopy structure as the others. Id 1 sends (Object
    /// SubexpName Value) to VbSetImplicitFieldArrow; id 0 calls Variant.
    /// </summary>
    [System.Serializable]
    public class TwoArgClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Builds a three-element list of Object, SubexpName and Value with crossCons ending in
		/// Compound.nil. All three names are looked up in the environment the body runs in, then
		/// the list is applied with a null expression argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.VbSetImplicitFieldArrow).apply(env.lookupVariable(LispSymbols.Object).crossCons(env.lookupVariable(LispSymbols.SubexpName).crossCons(env.lookupVariable(LispSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Ignores the matched bindings and calls Variant with an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// 0 selects InvokeEmpty and 1 selects InvokeWithHead; any other value makes apply return
		/// null.
		/// </summary>
		public int closureid = 0;
		public TwoArgClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Only an empty argument list runs the body, in the inherited env extended with the frame
		/// from PairFrame.nil. Otherwise Callxoperator yields the empty stream, another symbol is
		/// returned unchanged, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			switch(closureid) {
			case 1:
				if (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeWithHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
				}
				if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp == LispSymbols.Callxoperator) {
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						// A null exp fails the cast and reaches the throw.
						if (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null) {
							result = exp;
						} else {
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				break;
			// Same as case 1 except that the body is InvokeEmpty.
			case 0:
				if (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = InvokeEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
				}
				if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp == LispSymbols.Callxoperator) {
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						if (exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom != null) {
							result = exp;
						} else {
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				break;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds the closure with the same id over the given environment; passing null for
		/// globals loses nothing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new TwoArgClosure(closureid, env, null);
		}
	}
}
