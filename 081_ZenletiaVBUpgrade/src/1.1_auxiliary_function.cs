/*
 * Implements a pattern-matching predicate closure whose closureid picks one of four behaviours.
 * Ids 0 and 2 answer false for any single argument. Id 1 answers true when its single argument is
 * a non-empty segment made only of fourteen fixed characters. Id 3 answers true when its argument
 * is an AmpType form whose complete name equals the VB collection type text. Matching yields
 * streams of frames, and each continuation is a GenericInternalFunction or GenericPromise carrying
 * a label and a state array that call dispatches back to the right step.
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
using VbNameMappings = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings;

[System.Serializable]
public class PatternClosure : ClosureAtom {
	private const int FormatCharacterCount = 14;
	/// <summary>
	/// Labels 0 to 12 are leading-character promises, where label L resumes at position 13 - L. The
	/// promise made after position 0 has label 12 and resumes at position 1, and position 12 leads
	/// to label 0, which resumes at position 13.
	/// </summary>
	private const int LeadingCharacterLabelBase = 13;
	/// <summary>
	/// Labels 13 to 25 do the same with base 26 for trailing characters. ResumeTrailingLabel also
	/// equals 26, but the range check in call stops at 25, so the two uses never collide.
	/// </summary>
	private const int TrailingCharacterLabelBase = 26;
	private const int ResumeTrailingLabel = 26;
	private const int StartTrailingLabel = 27;
	private const int FormatStringBodyLabel = 28;
	private const int BindTypeLabel = 29;
	private const int CollectionTypeBodyLabel = 30;

	/// <summary>
	/// Values other than 0 to 3 match no case in apply, so frames stays null and apply returns
	/// null.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// globals is not stored, which is why getcopy can pass null for it.
	/// </summary>
	public PatternClosure(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable frames = null;
		switch (closureid) {
		case 3:
			frames = MatchTypeArgument(args, env, globals);
			if (!IsEmpty(frames)) {
				// Under CallxOperator every matched frame is evaluated and the results are
				// flat-mapped into one stream; otherwise only the first frame is used.
				if (!object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)) {
					result = EvaluateCollectionCheck(env.adjoin(AsFrame(frames.getHead())), globals);
				} else {
					result = frames.flatmap(new GenericInternalFunction(this, CollectionTypeBodyLabel, new object[] { globals }));
				}
			}
			break;
		case 2:
			frames = MatchSingleArgument(args);
			if (!IsEmpty(frames)) {
				result = EvaluateFalse(env.adjoin(AsFrame(frames.getHead())), globals);
			}
			break;
		case 1:
			frames = MatchFormatArgument(args, env, globals);
			if (!IsEmpty(frames)) {
				if (!object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)) {
					result = EvaluateTrue(env.adjoin(AsFrame(frames.getHead())), globals);
				} else {
					result = frames.flatmap(new GenericInternalFunction(this, FormatStringBodyLabel, new object[] { globals }));
				}
			}
			break;
		case 0:
			frames = MatchSingleArgument(args);
			if (!IsEmpty(frames)) {
				result = EvaluateFalse(env.adjoin(AsFrame(frames.getHead())), globals);
			}
			break;
		}
		// When nothing matched, a CallxOperator call yields the empty stream, a symbol expression
		// comes back unchanged, and anything else is rejected.
		if (IsEmpty(frames)) {
			if (object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)) {
				result = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				result = exp;
			} else {
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	}

	public override Flowable call(int label, object[] state, Sexp arg) {
		switch (label) {
		case CollectionTypeBodyLabel:
			// The adjoined environment is also left in the shared static
			// InternalFunction.addjoinresult before the body runs.
			InternalFunction.addjoinresult = env.adjoin(AsFrame(arg.getHead()));
			return EvaluateCollectionCheck(InternalFunction.addjoinresult, (Globals)state[0]);
		case BindTypeLabel:
			return BindType((Sexp)state[0], AsFrame(arg));
		case FormatStringBodyLabel:
			InternalFunction.addjoinresult = env.adjoin(AsFrame(arg.getHead()));
			return EvaluateTrue(InternalFunction.addjoinresult, (Globals)state[0]);
		case StartTrailingLabel:
		case ResumeTrailingLabel:
			return MatchTrailingCharacters((Compound)state[0], (Compound)state[1], AsFrame(arg), (Environment)state[2], (Globals)state[3]);
		}
		// For example, label 12 resumes at position 13 - 12 = 1, so the next character tested
		// after position 0 is CharLowerH.
		if (label >= 0 && label < LeadingCharacterLabelBase) {
			return MatchFormatCharacter(LeadingCharacterLabelBase - label, LeadingCharacterLabelBase, (Sexp)state[0], AsFrame(state[1]), (Environment)state[2], (Globals)state[3]);
		}
		if (label >= LeadingCharacterLabelBase && label < TrailingCharacterLabelBase) {
			return MatchFormatCharacter(TrailingCharacterLabelBase - label, TrailingCharacterLabelBase, (Sexp)state[0], AsFrame(state[1]), (Environment)state[2], (Globals)state[3]);
		}
		return null;
	}

	public override ClosureAtom getcopy(Environment env) {
		return new PatternClosure(closureid, env, null);
	}

	private static bool IsEmpty(Flowable stream) {
		return object.ReferenceEquals(stream, KStream.theEmptyStream);
	}

	private static bool IsNil(Compound list) {
		return object.ReferenceEquals(list, Compound.nil);
	}

	private static bool IsSingleElement(Compound list) {
		return !IsNil(list) && IsNil(list.cdr);
	}

	private static Frame AsFrame(object value) {
		return (Frame)value;
	}

	/// <summary>
	/// Success is the empty frame PairFrame.nil, since these branches bind nothing.
	/// </summary>
	private Flowable MatchSingleArgument(Compound args) {
		if (IsSingleElement(args)) {
			return PairFrame.nil;
		}
		return KStream.theEmptyStream;
	}

	private Flowable EvaluateTrue(Environment bodyEnv, Globals globals) {
		return Globals.TRUE;
	}

	private Flowable EvaluateFalse(Environment bodyEnv, Globals globals) {
		return Globals.FALSE;
	}

	private Flowable MatchTypeArgument(Compound args, Environment env, Globals globals) {
		if (!IsSingleElement(args)) {
			return KStream.theEmptyStream;
		}
		Sexp argument = args.car;
		Flowable frames = MatchAmpType(argument, PairFrame.nil);
		// Each frame from the shape check is extended with TheType bound to the whole argument
		// expression.
		return frames.flatmap(new GenericInternalFunction(this, BindTypeLabel, new object[] { argument, env, globals }));
	}

	private Flowable MatchAmpType(Sexp exp, Frame cframe) {
		// A null result means the expression is not an AmpType functor form, and the next check
		// then demands exactly one operand after the functor.
		Sexp checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpType);
		if (checkedExp == null) {
			return KStream.theEmptyStream;
		}
		if (IsSingleElement(((Compound)checkedExp).cdr)) {
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	private Flowable BindType(Sexp exp, Frame cframe) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.TheType, (Flowable)exp));
		return cframe;
	}

	private Flowable EvaluateCollectionCheck(Environment bodyEnv, Globals globals) {
		// Resolves StarSymbolTable in the body environment, applies its GetCompleteName closure to
		// a one-element list holding TheType, and keeps the first result.
		Sexp completeName = MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, bodyEnv.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(bodyEnv.lookupVariable(SymbolCatalog.TheType).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
		if (!IsEmpty(MatchCollectionType(completeName, PairFrame.nil))) {
			return Globals.TRUE;
		}
		return Globals.FALSE;
	}

	private Flowable MatchCollectionType(Sexp expr, Frame cframe) {
		if (!expr.equalp((Sexp)VbNameMappings.VbCollectionTypeText)) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}

	private Flowable MatchFormatArgument(Compound args, Environment env, Globals globals) {
		if (!IsSingleElement(args)) {
			return KStream.theEmptyStream;
		}
		return MatchFormatSegment(args.car, PairFrame.nil, env, globals);
	}

	private Flowable MatchFormatSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp is SegmentAtom)) {
			return KStream.theEmptyStream;
		}
		// A segment that is not a SegmentAtom, or whose value is empty, fails, so a match needs at
		// least one character.
		Compound segment = ((SegmentAtom)exp).segmentValue();
		if (IsNil(segment)) {
			return KStream.theEmptyStream;
		}
		Flowable leading = MatchFormatCharacter(0, LeadingCharacterLabelBase, segment.car, cframe, env, globals);
		// Each frame from the first character continues into the remaining characters through
		// StartTrailingLabel.
		return leading.flatmap(new GenericInternalFunction(this, StartTrailingLabel, new object[] { segment.cdr, segment, env, globals }));
	}

	private Flowable MatchTrailingCharacters(Compound rest, Compound segment, Frame cframe, Environment env, Globals globals) {
		Frame frame = cframe;
		// Characters are checked one by one; any character outside the set ends the match with the
		// empty stream.
		while (!IsNil(rest)) {
			Flowable matched = MatchFormatCharacter(0, TrailingCharacterLabelBase, rest.car, frame, env, globals);
			if (IsEmpty(matched)) {
				return KStream.theEmptyStream;
			}
			rest = rest.cdr;
			// A stream that is not a singleton is resumed through flatmap with rest already
			// advanced, so no character is checked twice.
			if (!matched.isSingletonStream()) {
				return matched.flatmap(new GenericInternalFunction(this, ResumeTrailingLabel, new object[] { rest, segment, env, globals }));
			}
			frame = AsFrame(matched.getHead());
		}
		// Character matches add no bindings, so the incoming frame is the result.
		return cframe;
	}

	private Flowable MatchFormatCharacter(int position, int labelBase, Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable matched;
		// Each call tests one position and interleaves a lazy promise for the next position. Since
		// the fourteen characters differ, at most one position succeeds for a given character.
		if (exp.equalp(FormatCharacter(position))) {
			matched = cframe;
		} else {
			matched = KStream.theEmptyStream;
		}
		// Position 13 is the last one, so no further promise is created there.
		if (position == FormatCharacterCount - 1) {
			return matched;
		}
		return matched.interleave(new GenericPromise(this, labelBase - position - 1, new object[] { exp, cframe, env, globals }));
	}

	private static Sexp FormatCharacter(int position) {
		switch (position) {
		case 0:
			return (Sexp)VbNameMappings.CharLowerD;
		case 1:
			return (Sexp)VbNameMappings.CharLowerH;
		case 2:
			return (Sexp)VbNameMappings.CharLowerM;
		case 3:
			return (Sexp)VbNameMappings.CharLowerY;
		case 4:
			return (Sexp)VbNameMappings.CharLowerS;
		case 5:
			return (Sexp)VbNameMappings.CharLowerN;
		case 6:
			return (Sexp)VbNameMappings.CharCloseParen;
		case 7:
			return (Sexp)VbNameMappings.CharOpenParen;
		case 8:
			return (Sexp)VbNameMappings.CharComma;
		case 9:
			return (Sexp)VbNameMappings.CharSpace;
		case 10:
			return (Sexp)VbNameMappings.CharPeriod;
		case 11:
			return (Sexp)VbNameMappings.CharColon;
		case 12:
			return (Sexp)VbNameMappings.CharSlash;
		default:
			// Position 13, and any position outside 0 to 12, maps to CharDash.
			return (Sexp)VbNameMappings.CharDash;
		}
	}
}
