/*
 * Matches list expressions against two shapes and rebuilds a matched expression from its parts.
 * SegmentPatternConstructor splits a list greedily: leading elements of the modifier rule go to
 * ModsKey, then elements of the implementation rule go to ImplsKey, then one element goes to
 * InterfaceNameKey, and the rest goes to DeclsKey. QueryConstructor binds leading module headers
 * to ClassHeaderKey and module declarations to ClassDeclarationsKey, and it matches only when the
 * whole list is used up. Each constructor's execbody installs a closure under ResToKey. That
 * closure reads the bound variables back and hands them to an accessor. When a match yields
 * several frames, matching goes on through flatmap, which calls back into the constructor's call
 * method with a label saying which loop to resume.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_efdmbsbujpot1_mtq {
	/// <summary>
	/// Closure installed by SegmentPatternConstructor.execbody; with id 0 and no arguments it calls
	/// InterfaceAccessor on the four segments bound by a match.
	/// </summary>
	[System.Serializable]
	public class PatternMatchClosure : ClosureAtom {
		public int closureid = 0;

		public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Arguments go in match order, mods, impls, name, decls, built as a proper list by
		/// crossCons onto Compound.nil.
		/// </summary>
		public Flowable InvokeLookup(Environment env, Globals globals) {
			return env.lookupVariable(SymbolNames.InterfaceAccessor).apply(
				env.lookupVariable(SymbolNames.ModsKey).crossCons(
				env.lookupVariable(SymbolNames.ImplsKey).crossCons(
				env.lookupVariable(SymbolNames.InterfaceNameKey).crossCons(
				env.lookupVariable(SymbolNames.DeclsKey).crossCons((Flowable)Compound.nil)))),
				null, globals);
		}

		/// <summary>
		/// Any argument at all makes id 0 fail, because the closure takes none.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable frames = null;
			if (closureid == 0) {
				if (ReferenceEquals(args, Compound.nil)) {
					frames = PairFrame.nil;
					// The frame is the empty PairFrame.nil, so adjoin only opens a new scope, and
					// every lookup in InvokeLookup resolves through the closure's captured
					// environment.
					result = InvokeLookup(env.adjoin((Frame)(object)frames.getHead()), globals);
				} else {
					frames = KStream.theEmptyStream;
				}
			}
			// On failure, the call-operator key gives an empty stream, any other symbol is
			// returned unchanged, and anything else throws OutOfTheLanguageException.
			if (ReferenceEquals(frames, KStream.theEmptyStream)) {
				if (ReferenceEquals(exp, SymbolNames.CallXOperatorKey)) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// The constructor never stores globals, so passing null here loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PatternMatchClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Type constructor registered under InterfaceRule whose match yields a frame with the four
	/// segment bindings, or the empty stream.
	/// </summary>
	[System.Serializable]
	public class SegmentPatternConstructor : TypeConstructor {
		public SegmentPatternConstructor(Environment e, Globals g) : base(SymbolNames.InterfaceKeyword) {
			env = e;
			globals = g;
			type = SymbolNames.InterfaceRule;
			// Self-registration puts this constructor under the rule symbol it describes.
			e.defineVariable(SymbolNames.InterfaceRule, this);
		}

		public static Flowable DefineSegmentPattern(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new SegmentPatternConstructor(env, globals));
		}

		/// <summary>
		/// The IsInitialized check means running the body again does not redefine ResToKey.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(SymbolNames.ResToKey, new PatternMatchClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			return MatchHeadSequence(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Greedy loop. It takes elements while they satisfy ModifierRule and never retries a
		/// shorter run, so a name that is itself a modifier gets absorbed into mods. Example with
		/// (m1 m2 i1 N d1): mods=(m1 m2), impls=(i1), name=N, decls=(d1).
		/// </summary>
		public Flowable MatchHeadSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			Frame current = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The binding is added to cframe once, before the loop, while current keeps the
			// unbound frame that each element is tested against.
			cframe = cframe.addBinding(new Binding(SymbolNames.ModsKey, (Flowable)segment));
			while (!ReferenceEquals(exp, Compound.nil)) {
				result = MatchHeadElement(exp.car, current, env, globals);
				if (ReferenceEquals(result, KStream.theEmptyStream)) {
					return FinishHeadMatch(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (result.isSingletonStream()) {
					current = (Frame)(object)result.getHead();
				} else {
					// For several frames, the already-advanced exp and the original iseg are
					// saved, so call label 1 restarts this loop per frame with a segment still
					// starting at iseg.
					return result.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
				}
				// Moves the segment end past the element just accepted, so the segment spans iseg
				// up to the first unconsumed cell.
				segment.setEnd(exp);
			}
			return FinishHeadMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns the incoming frame unchanged on success, so this test never adds bindings.
		/// </summary>
		public Flowable MatchHeadElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolNames.ModifierRule, exp, env, globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable FinishHeadMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchTailSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same greedy scheme as the head loop, but over ImplementationRule elements; the segment
		/// starts where the modifier run stopped and may be empty.
		/// </summary>
		public Flowable MatchTailSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			Frame current = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.ImplsKey, (Flowable)segment));
			while (!ReferenceEquals(exp, Compound.nil)) {
				result = MatchTailElement(exp.car, current, env, globals);
				if (ReferenceEquals(result, KStream.theEmptyStream)) {
					return BindNextSegment(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (result.isSingletonStream()) {
					current = (Frame)(object)result.getHead();
				} else {
					// Label 0 resumes this tail loop rather than the head loop.
					return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
				}
				segment.setEnd(exp);
			}
			return BindNextSegment(exp, cframe, env, globals);
		}

		public Flowable MatchTailElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolNames.ImplementationRule, exp, env, globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Needs at least one element left for the name; for (m1 i1), nothing remains after impls,
		/// so the whole match fails.
		/// </summary>
		public Flowable BindNextSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (ReferenceEquals(exp, Compound.nil)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.InterfaceNameKey, (Flowable)exp.car));
			exp = exp.cdr;
			return BindRemainder(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Decls always binds, even to an empty segment, because the remainder from exp to nil is
		/// taken without checks.
		/// </summary>
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolNames.DeclsKey, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Continuation entry for flatmap: arg is the next frame, and state holds exp, iseg, env
		/// and globals in the order they were packed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 1:
				result = MatchHeadSequence((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 0:
				result = MatchTailSequence((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
				break;
			}
			return result;
		}
	}

	/// <summary>
	/// Closure behind QueryConstructor. Id 0 with no arguments rebuilds a class from its header and
	/// mapped declarations, and id 1 converts a single declaration.
	/// </summary>
	[System.Serializable]
	public class QueryClosure : ClosureAtom {
		public int closureid = 0;

		public QueryClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Maps id 1 over the ClassDeclarationsKey segment via MapSegmentKey, defines
		/// DeclarationsKey with the result, and calls forceAllSolutions on what defineVariable
		/// returns, all before DeclarationsKey is read back for ClassAccessor.
		/// </summary>
		public Flowable DefineAndRunQuery(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolNames.DeclarationsKey,
				env.lookupVariable(SymbolNames.MapSegmentKey).apply(
					new QueryClosure(1, env, globals).crossCons(
					env.lookupVariable(SymbolNames.ClassDeclarationsKey).crossCons((Flowable)Compound.nil)),
					null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.ClassAccessor).apply(
				env.lookupVariable(SymbolNames.ClassHeaderKey).crossCons(
				env.lookupVariable(SymbolNames.DeclarationsKey).crossCons((Flowable)Compound.nil)),
				null, globals);
		}

		/// <summary>
		/// Succeeds only on a list of exactly one element, binding it to XSymbol; zero or two or
		/// more arguments give the empty stream.
		/// </summary>
		public Flowable ExtractSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolNames.XSymbol, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reads XSymbol from the frame adjoined in apply and passes it alone to
		/// ConvertSubOptionalArgs.
		/// </summary>
		public Flowable ApplyResultQuery(Environment env, Globals globals) {
			return env.lookupVariable(SymbolNames.ConvertSubOptionalArgs).apply(
				env.lookupVariable(SymbolNames.XSymbol).crossCons((Flowable)Compound.nil),
				null, globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable frames = null;
			switch (closureid) {
			case 1:
				frames = ExtractSingleArgument(args, env, globals);
				if (!ReferenceEquals(frames, KStream.theEmptyStream)) {
					// When the argument count is wrong, result stays null here, and the shared
					// failure branch below replaces it.
					result = ApplyResultQuery(env.adjoin((Frame)(object)frames.getHead()), globals);
				}
				break;
			case 0:
				if (ReferenceEquals(args, Compound.nil)) {
					frames = PairFrame.nil;
					result = DefineAndRunQuery(env.adjoin((Frame)(object)frames.getHead()), globals);
				} else {
					frames = KStream.theEmptyStream;
				}
				break;
			}
			// Same failure rule as PatternMatchClosure, shared by both ids.
			if (ReferenceEquals(frames, KStream.theEmptyStream)) {
				if (ReferenceEquals(exp, SymbolNames.CallXOperatorKey)) {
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
			return new QueryClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Type constructor registered under ModuleDeclarationRule; unlike the segment pattern, it
	/// rejects lists with leftover elements.
	/// </summary>
	[System.Serializable]
	public class QueryConstructor : TypeConstructor {
		public QueryConstructor(Environment e, Globals g) : base(SymbolNames.ClassKeyword) {
			env = e;
			globals = g;
			type = SymbolNames.ModuleDeclarationRule;
			e.defineVariable(SymbolNames.ModuleDeclarationRule, this);
		}

		public static Flowable DefineQuery(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new QueryConstructor(env, globals));
		}

		/// <summary>
		/// Guarded like the segment pattern's body, so ResToKey is defined once per environment.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(SymbolNames.ResToKey, new QueryClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			return MatchQuerySequence(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Greedily gathers leading ModuleHeaderRule elements into ClassHeaderKey, then passes the
		/// rest on; label 1 resumes here after a multi-frame result.
		/// </summary>
		public Flowable MatchQuerySequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			Frame current = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.ClassHeaderKey, (Flowable)segment));
			while (!ReferenceEquals(exp, Compound.nil)) {
				result = MatchQueryHead(exp.car, current, env, globals);
				if (ReferenceEquals(result, KStream.theEmptyStream)) {
					return FinishQueryMatch(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (result.isSingletonStream()) {
					current = (Frame)(object)result.getHead();
				} else {
					return result.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
				}
				segment.setEnd(exp);
			}
			return FinishQueryMatch(exp, cframe, env, globals);
		}

		public Flowable MatchQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolNames.ModuleHeaderRule, exp, env, globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable FinishQueryMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchQueryTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Gathers ModuleDeclarationRule elements into ClassDeclarationsKey, the same rule this
		/// constructor registers under.
		/// </summary>
		public Flowable MatchQueryTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			Frame current = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.ClassDeclarationsKey, (Flowable)segment));
			while (!ReferenceEquals(exp, Compound.nil)) {
				result = MatchQueryElement(exp.car, current, env, globals);
				if (ReferenceEquals(result, KStream.theEmptyStream)) {
					return CheckQueryEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (result.isSingletonStream()) {
					current = (Frame)(object)result.getHead();
				} else {
					return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
				}
				segment.setEnd(exp);
			}
			return CheckQueryEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Each element is tested with the rule this constructor registers under,
		/// ModuleDeclarationRule, rather than with a separate element rule.
		/// </summary>
		public Flowable MatchQueryElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolNames.ModuleDeclarationRule, exp, env, globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds only on an exhausted list: for (h1 d1 x) where x is neither header nor
		/// declaration, the match fails.
		/// </summary>
		public Flowable CheckQueryEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 1 resumes the header loop and label 0 the declaration loop, mirroring the labels
		/// packed in the two flatmap calls.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 1:
				result = MatchQuerySequence((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 0:
				result = MatchQueryTail((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
				break;
			}
			return result;
		}
	}
}
