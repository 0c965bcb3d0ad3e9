/*
 * Rewrites one matched expression tree into a replacement tree, using one of four rule sets chosen
 * by closureid when the closure is applied. apply requires exactly one argument and binds it to
 * ExpressionSymbol in a fresh frame. It then hands the extended environment to one of four body
 * evaluators. Each body tries an (&. x y) pattern first and an (&= ...) assignment pattern second,
 * builds its result by applying operators looked up in the environment, and returns Compound.nil
 * when neither pattern fits. Steps that must continue over the rest of an operand list are
 * deferred through GenericInternalFunction or GenericPromise, which call back into call with a
 * numeric label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq
{

/// <summary>
/// Closure whose behaviour is fixed by closureid. Id 0 emits ControlHelperName calls with
/// GetDrawWidthName or SetDrawWidthName. Ids 1, 2 and 3 match assignments whose member identifier
/// equals VbControlAtoms.FontName, FontNameName or FontBoldName respectively.
/// </summary>
[System.Serializable]
public class QueryClosure3 : ClosureAtom
{
	/// <summary>
	/// Selects the body that apply runs. A value outside 0–3 matches no case, so result and rvalue
	/// both stay null and apply returns null without reaching the fallback.
	/// </summary>
	public int closureid = 0;


    /// <summary>
    /// The globals argument is not stored; only the id and the environment passed to the base class
    /// are kept, so getcopy can pass null for it.
    /// </summary>
    public QueryClosure3(int cid, Environment env, Globals globals): base(env)
	{
		closureid = cid;
    }

	/// <summary>
	/// Continuation entry used by the GenericInternalFunction and GenericPromise objects created
	/// below. For labels 0, 1, 2, 4 and 5, state holds {remaining operands, env, globals} and arg
	/// is the frame produced by the preceding match. Label 3 reads everything from state {exp,
	/// frame, env, globals} and ignores arg. An unknown label returns null.
	/// </summary>
	public override Flowable call(int label, System.Object[] state, Sexp arg) {
		Flowable rvalue;
		rvalue = null;

		switch(label) {

			// Continuation of MatchClauseList (closureid 3): binds Y to the single operand left
			// after the matched member access.
			case 5: {
				rvalue = BindSingleItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			// Continuation of MatchClauseItems (closureid 2), same shape as label 5.
			case 4: {
				rvalue = BindItemArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			// Deferred second alternative of EvaluateNegatedSubgoal. It is retried on the same
			// type expression and an empty frame, both taken from state.
			case 3: {
				rvalue = MatchSubgoalExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			}
			// Continuation of MatchSubgoalList: binds everything after the first &funtype operand
			// as a segment.
			case 2: {
				rvalue = CollectSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			// Continuation of MatchDisjunctList (closureid 1): binds NameSymbol rather than Y.
			case 1: {
				rvalue = BindDisjunctItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			// Continuation of MatchRuleList (closureid 0): binds Z to the assigned value.
			case 0: {
				rvalue = BindRuleItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
		}

		return (rvalue);
	}

    /// <summary>
    /// Each parser accepts only a one-element args list. For example, (e) gives a frame {Expression
    /// = e} and the body runs, while () or (e f) gives the empty stream and falls to the check on
    /// exp below. The body's own result, including Compound.nil when no pattern matched, is
    /// returned unchanged.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable rvalue = null;
        Flowable result = null;

        switch (closureid)
        {
			case 3: {
				result = MakeSingleVariableFrame(args, env, globals);
				// The parser returns the frame itself as the Flowable; its head is cast back to
				// Frame and adjoined so the body can look up ExpressionSymbol.
				if (result != KStream.theEmptyStream) rvalue = EvaluateBodyTop(env.adjoin((Frame) result.getHead()), globals);
				break;
			}
			case 2: {
				result = ParseSingleFrame(args, env, globals);
				if (result != KStream.theEmptyStream) rvalue = EvaluateAlternatives(env.adjoin((Frame) result.getHead()), globals);
				break;
			}
			case 1: {
				result = ParseAssertFrame(args, env, globals);
				if (result != KStream.theEmptyStream) rvalue = EvaluateNegation(env.adjoin((Frame) result.getHead()), globals);
				break;
			}
			case 0: {
				result = ParseQueryFrame(args, env, globals);
				if (result != KStream.theEmptyStream) rvalue = EvaluateRule(env.adjoin((Frame) result.getHead()), globals);
				break;
			}
        }

		// Argument-count mismatch. A call through CallXOperatorSymbol yields an empty stream, any
		// other symbol is returned as itself, and every other exp raises
		// OutOfTheLanguageException.
		if (result == KStream.theEmptyStream) {
			if (exp == SymbolAtoms.CallXOperatorSymbol) return (KStream.theEmptyStream);
			else {
				if (exp is SymbolAtom) return (exp);
				else throw new OutOfTheLanguageException(exp);
			}
		}

        return (rvalue);
    }

    /// <summary>
    /// The copy keeps the same closureid, so it runs the same body against the new environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return (new QueryClosure3(closureid, env, null));
    }



	/// <summary>
	/// Builds the one-element argument list on first use and caches it in a static VbControlAtoms
	/// slot. All instances and later calls reuse that same Compound.
	/// </summary>
	private static Compound FontNameArgs() {
		if (VbControlAtoms.CompoundSlot52 == null) VbControlAtoms.CompoundSlot52 = new Compound(VbControlAtoms.FontName, Compound.nil);
		return (VbControlAtoms.CompoundSlot52);
	}

	/// <summary>
	/// Same lazy caching as FontNameArgs. Each helper reads and writes its own slot number, so two
	/// helpers sharing a slot would hand back each other's lists.
	/// </summary>
	private static Compound BoldNameArgs() {
		if (VbControlAtoms.CompoundSlot46 == null) VbControlAtoms.CompoundSlot46 = new Compound(VbControlAtoms.BoldName, Compound.nil);
		return (VbControlAtoms.CompoundSlot46);
	}

	private static Compound FontHelperArgs() {
		if (VbControlAtoms.CompoundSlot47 == null) VbControlAtoms.CompoundSlot47 = new Compound(VbControlAtoms.FontHelperName, Compound.nil);
		return (VbControlAtoms.CompoundSlot47);
	}

	private static Compound ChangeNameArgs() {
		if (VbControlAtoms.CompoundSlot49 == null) VbControlAtoms.CompoundSlot49 = new Compound(VbControlAtoms.ChangeName, Compound.nil);
		return (VbControlAtoms.CompoundSlot49);
	}

	private static Compound NameNameArgs() {
		if (VbControlAtoms.CompoundSlot48 == null) VbControlAtoms.CompoundSlot48 = new Compound(VbControlAtoms.NameName, Compound.nil);
		return (VbControlAtoms.CompoundSlot48);
	}

	private static Compound StdoleNameArgs() {
		if (VbControlAtoms.CompoundSlot51 == null) VbControlAtoms.CompoundSlot51 = new Compound(VbControlAtoms.StdoleName, Compound.nil);
		return (VbControlAtoms.CompoundSlot51);
	}

	private static Compound StdFontNameArgs() {
		if (VbControlAtoms.CompoundSlot50 == null) VbControlAtoms.CompoundSlot50 = new Compound(VbControlAtoms.StdFontName, Compound.nil);
		return (VbControlAtoms.CompoundSlot50);
	}

	/// <summary>
	/// Used only by the closureid 0 assignment branch, to name the conversion applied to Z.
	/// </summary>
	private static Compound TwipsToPixelsXArgs() {
		if (VbControlAtoms.CompoundSlot70 == null) VbControlAtoms.CompoundSlot70 = new Compound(VbControlAtoms.TwipsToPixelsXLiteral, Compound.nil);
		return (VbControlAtoms.CompoundSlot70);
	}

	/// <summary>
	/// Applies the string predicate to the value bound to fontSymbol. If that is FALSE, the value
	/// is not tested further. Otherwise the IsTrueTypeFont result is compared with
	/// VbControlAtoms.ChangeEventCode through the equality predicate, and LogEwi is called with
	/// LogmNotSupportedNonTrueType only when that comparison is not FALSE. Callers force the result
	/// and discard it.
	/// </summary>
	private Flowable LogIfNonTrueTypeFont(SymbolAtom fontSymbol, Environment env, Globals globals) {
		Flowable candidate;
		if (env.lookupVariable(SymbolAtoms.StringPredicateSymbol).apply(env.lookupVariable(fontSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			candidate = Globals.FALSE;
		else
			candidate = env.lookupVariable(SymbolAtoms.EqualPredicateSymbol).apply(
				env.lookupVariable(SymbolAtoms.IsTrueTypeFontSymbol).apply(env.lookupVariable(fontSymbol).crossCons(Compound.nil), null, globals)
					.crossCons(VbControlAtoms.ChangeEventCode.crossCons(Compound.nil)), null, globals);

		// No log call: TRUE is returned both for a non-string value and for a failed comparison.
		if (candidate.getHead() == Globals.FALSE) return (Globals.TRUE);
		return (env.lookupVariable(SymbolAtoms.LogEwiSymbol).apply(
			env.lookupVariable(SymbolAtoms.LogmNotSupportedNonTrueTypeSymbol).crossCons(Compound.nil), null, globals));
	}



    /// <summary>
    /// Closureid 3 parser. It returns the empty stream unless args has exactly one element.
    /// </summary>
    public Flowable MakeSingleVariableFrame(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		frame = frame.addBinding(new Binding(SymbolAtoms.ExpressionSymbol, exp.car));
		return (frame);
	}

    /// <summary>
    /// Entry for closureid 3.
    /// </summary>
    public Flowable EvaluateBodyTop(Environment env, Globals globals) {
		return (EvaluateBody(env, globals));
    }

    /// <summary>
    /// Tries the two patterns in a fixed order. (&amp;. x y) with exactly two operands is checked
    /// first, then (&amp;= (&amp;. x (&amp;id FontBoldName)) y). Reversing them would not change
    /// which inputs match, since the heads differ, but the first branch wins whenever both could.
    /// </summary>
    public Flowable EvaluateBody(Environment env, Globals globals) {
		Sexp expression = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
		Frame cframe = PairFrame.nil;
		// Matching always starts from an empty frame, so bindings from the caller's environment
		// never constrain the pattern.
		Flowable rvalue = EvaluateHeadQuery(expression, cframe, env, globals);

		// Y is bound here but not read. The result is Dot(ArrowRes(x), Dot(Id FontName, Id
		// BoldName)), built with two separate lookups of the dot operator.
		if (rvalue != KStream.theEmptyStream) {
			env = env.adjoin((Frame) rvalue.getHead());
			Flowable outerDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
			Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
			Flowable innerDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
			Flowable fontId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(FontNameArgs(), null, globals);
			Flowable boldId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(BoldNameArgs(), null, globals);
			return (outerDot.apply(target.crossCons(
				innerDot.apply(fontId.crossCons(boldId.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
		}

		// Only the first frame of the match stream is used (getHead), so any further matches are
		// ignored.
		rvalue = MatchFirstClause(expression, cframe, env, globals);
		if (rvalue != KStream.theEmptyStream) {
			env = env.adjoin((Frame) rvalue.getHead());
			return (EvaluateWithDefinitions(env, globals));
		}

		return (Compound.nil);
	}

    /// <summary>
    /// Relies on X and Y being bound by MatchFirstClause. It first defines ResLeft as
    /// Dot(ArrowRes(x), Id FontName), so the later lookups of ResLeft read this definition. Each
    /// side-effect call is forced before the next step.
    /// </summary>
    public Flowable EvaluateWithDefinitions(Environment env, Globals globals) {
		Flowable dot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
		Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
		Flowable fontId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(FontNameArgs(), null, globals);
		((Sexp) env.defineVariable(SymbolAtoms.ResLeftSymbol,
			dot.apply(target.crossCons(fontId.crossCons(Compound.nil)), null, globals))).forceAllSolutions();

		// Passes (BlockLiteral FontInstanceFromAssignmentName ResLeft) to UseRule on the selective
		// rules manager. This must follow the definition above, because ResLeft is looked up here.
		MUtils.the_sexecuting(SymbolAtoms.UseRuleSymbol, env.lookupVariable(SymbolAtoms.SelectiveRulesManagerSymbol)).apply(
			VbControlAtoms.BlockLiteral.crossCons(VbControlAtoms.FontInstanceFromAssignmentName.crossCons(
				env.lookupVariable(SymbolAtoms.ResLeftSymbol).crossCons(Compound.nil))), null, globals).forceAllSolutions();

		// Requests the class reference for FontHelperName from the helpers object; only its forced
		// evaluation matters, since the value is dropped.
		MUtils.the_sexecuting(SymbolAtoms.GetClassRefSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol)).apply(
			FontHelperArgs(), null, globals).forceAllSolutions();

		// The result is Assign(ResLeft, Funcall(Dot(ResLeft, Id ChangeName),
		// NamedParameter(BoldLiteral, ForceTypeDynamic(&boolean(), y)))). ResLeft appears both as
		// the assignment target and as the receiver of the change call.
		Flowable assign = env.lookupVariable(SymbolAtoms.AssignKeywordSymbol);
		Flowable resLeft = env.lookupVariable(SymbolAtoms.ResLeftSymbol);
		Flowable funcall = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol);
		Flowable changeDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
		Flowable changeTarget = env.lookupVariable(SymbolAtoms.ResLeftSymbol);
		Flowable changeId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(ChangeNameArgs(), null, globals);
		Flowable changeCall = changeDot.apply(changeTarget.crossCons(changeId.crossCons(Compound.nil)), null, globals);

		// The named argument wraps Y in a dynamic type force whose type comes from calling the
		// &boolean operator with no arguments.
		Flowable boldArgument = env.lookupVariable(SymbolAtoms.NamedParameterKeywordSymbol).apply(
			VbControlAtoms.BoldLiteral.crossCons(
				env.lookupVariable(SymbolAtoms.ForceTypeDynamicSymbol).apply(
					env.lookupVariable(SymbolAtoms.AmpersandBooleanSymbol).apply(Compound.nil, null, globals)
						.crossCons(env.lookupVariable(SymbolAtoms.YSymbol).crossCons(Compound.nil)), null, globals)
					.crossCons(Compound.nil)), null, globals);

		return (assign.apply(resLeft.crossCons(
			funcall.apply(changeCall.crossCons(boldArgument.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
	}

    /// <summary>
    /// Strips the &amp;= head, leaving the operand list. A non-&amp;= expression returns the empty
    /// stream, which lets EvaluateBody fall through to Compound.nil.
    /// </summary>
    public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandEqualsSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchClauseList(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// Matches the first operand as the member access and defers the rest to label 5, which
    /// requires exactly one more operand. Example: ((&amp;. b (&amp;id FontBoldName)) v) binds X =
    /// b here, then Y = v in BindSingleItem. With three operands, label 5 rejects the tail, so no
    /// frame survives.
    /// </summary>
    public Flowable MatchClauseList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (KStream.theEmptyStream);
		Flowable matches = MatchFirstItem(exp.car, cframe, env, globals);
		return (matches.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals })));
	}

	/// <summary>
	/// Label 5 target. The remaining list must hold exactly one element; the frame from the earlier
	/// match is extended, not replaced.
	/// </summary>
	public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
		return (cframe);
	}

    /// <summary>
    /// Requires the first &amp;= operand to be an &amp;. form.
    /// </summary>
    public Flowable MatchFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchPairItems(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// Binds X to the receiver, then requires exactly one further operand, the member identifier.
    /// (&amp;. b) and (&amp;. b m extra) both fail.
    /// </summary>
    public Flowable MatchPairItems(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
		exp = exp.cdr;
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		return (MatchFunctorItem(exp.car, cframe, env, globals));
	}

    /// <summary>
    /// The member must be an &amp;id form.
    /// </summary>
    public Flowable MatchFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals));
    }

    public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The &id form must hold exactly one operand equal (by equalp) to FontBoldName. Any other
		// member makes the whole assignment pattern fail.
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)||!exp.car.equalp(VbControlAtoms.FontBoldName)) return (KStream.theEmptyStream);
		return (cframe);
	}

    /// <summary>
    /// First pattern for closureid 3: any &amp;. form.
    /// </summary>
    public Flowable EvaluateHeadQuery(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (BindPairItems(((Compound) exp).cdr, cframe, env, globals));
    }

    public Flowable BindPairItems(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Length must be exactly two. Unlike MatchPairItems, the second operand is not inspected,
		// so every two-operand member access matches here.
		if (exp.Length() != 2) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
		return (cframe);
	}

    /// <summary>
    /// Closureid 2 parser, identical in rule to MakeSingleVariableFrame.
    /// </summary>
    public Flowable ParseSingleFrame(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		frame = frame.addBinding(new Binding(SymbolAtoms.ExpressionSymbol, exp.car));
		return (frame);
	}

    public Flowable EvaluateAlternatives(Environment env, Globals globals) {
		return (EvaluateAlternativesBody(env, globals));
    }

    /// <summary>
    /// Same two-pattern order as EvaluateBody. Here the first branch yields Dot(ArrowRes(x), Dot(Id
    /// FontName, Id NameName)), and the second requires the member FontNameName.
    /// </summary>
    public Flowable EvaluateAlternativesBody(Environment env, Globals globals) {
		Sexp expression = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
		Frame cframe = PairFrame.nil;
		Flowable rvalue = MatchAssertHead(expression, cframe, env, globals);

		// Y is bound but unused in this branch.
		if (rvalue != KStream.theEmptyStream) {
			env = env.adjoin((Frame) rvalue.getHead());
			Flowable outerDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
			Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
			Flowable innerDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
			Flowable fontId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(FontNameArgs(), null, globals);
			Flowable nameId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(NameNameArgs(), null, globals);
			return (outerDot.apply(target.crossCons(
				innerDot.apply(fontId.crossCons(nameId.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
		}

		// Only the first frame from MatchBindingClauses is adjoined; it carries X and Y.
		rvalue = MatchBindingClauses(expression, cframe, env, globals);
		if (rvalue != KStream.theEmptyStream) {
			env = env.adjoin((Frame) rvalue.getHead());
			return (RunQueryPipeline(env, globals));
		}

		return (Compound.nil);
	}

    /// <summary>
    /// Defines Resx as ArrowRes(x) alone, whereas closureid 3 stores the whole Font access. The
    /// same UseRule and GetClassRef steps then run on Resx, and each is forced before the next.
    /// </summary>
    public Flowable RunQueryPipeline(Environment env, Globals globals) {
		((Sexp) env.defineVariable(SymbolAtoms.ResxSymbol,
			env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();

		MUtils.the_sexecuting(SymbolAtoms.UseRuleSymbol, env.lookupVariable(SymbolAtoms.SelectiveRulesManagerSymbol)).apply(
			VbControlAtoms.BlockLiteral.crossCons(VbControlAtoms.FontInstanceFromAssignmentName.crossCons(
				env.lookupVariable(SymbolAtoms.ResxSymbol).crossCons(Compound.nil))), null, globals).forceAllSolutions();

		MUtils.the_sexecuting(SymbolAtoms.GetClassRefSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol)).apply(
			FontHelperArgs(), null, globals).forceAllSolutions();

		// Logs for Y, the assigned font name, before the result is built. The log does not alter
		// the returned expression.
		LogIfNonTrueTypeFont(SymbolAtoms.YSymbol, env, globals).forceAllSolutions();

		// The target is Dot(Resx, Id FontName). The value is Funcall(Dot(Dot(Resx, Id FontName),
		// Id ChangeName), NamedParameter(NameLiteral, ForceTypeDynamic(&string(), y))). The inner
		// Font access is built a second time from fresh lookups rather than reusing fontAccess.
		Flowable assign = env.lookupVariable(SymbolAtoms.AssignKeywordSymbol);
		Flowable fontDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
		Flowable fontTarget = env.lookupVariable(SymbolAtoms.ResxSymbol);
		Flowable fontId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(FontNameArgs(), null, globals);
		Flowable fontAccess = fontDot.apply(fontTarget.crossCons(fontId.crossCons(Compound.nil)), null, globals);

		Flowable funcall = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol);
		Flowable changeDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
		Flowable innerDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
		Flowable innerTarget = env.lookupVariable(SymbolAtoms.ResxSymbol);
		Flowable innerFontId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(FontNameArgs(), null, globals);
		Flowable innerFontAccess = innerDot.apply(innerTarget.crossCons(innerFontId.crossCons(Compound.nil)), null, globals);
		Flowable changeId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(ChangeNameArgs(), null, globals);
		Flowable changeCall = changeDot.apply(innerFontAccess.crossCons(changeId.crossCons(Compound.nil)), null, globals);

		Flowable nameArgument = env.lookupVariable(SymbolAtoms.NamedParameterKeywordSymbol).apply(
			VbControlAtoms.NameLiteral.crossCons(
				env.lookupVariable(SymbolAtoms.ForceTypeDynamicSymbol).apply(
					env.lookupVariable(SymbolAtoms.AmpersandStringSymbol).apply(Compound.nil, null, globals)
						.crossCons(env.lookupVariable(SymbolAtoms.YSymbol).crossCons(Compound.nil)), null, globals)
					.crossCons(Compound.nil)), null, globals);

		return (assign.apply(fontAccess.crossCons(
			funcall.apply(changeCall.crossCons(nameArgument.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
	}

    /// <summary>
    /// Strips the &amp;= head for the closureid 2 assignment pattern.
    /// </summary>
    public Flowable MatchBindingClauses(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandEqualsSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchClauseItems(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// Defers the remaining operands to label 4, which demands exactly one, the assigned value.
    /// </summary>
    public Flowable MatchClauseItems(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (KStream.theEmptyStream);
		Flowable matches = MatchClauseFunctor(exp.car, cframe, env, globals);
		return (matches.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals })));
	}

	/// <summary>
	/// Label 4 target: binds Y to the single remaining operand.
	/// </summary>
	public Flowable BindItemArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
		return (cframe);
	}

    public Flowable MatchClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchPairClause(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// Same shape check as MatchPairItems: a receiver, then exactly one member operand.
    /// </summary>
    public Flowable MatchPairClause(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
		exp = exp.cdr;
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		return (MatchClauseTail(exp.car, cframe, env, globals));
	}

    public Flowable MatchClauseTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchEmptyClauseTail(((Compound) exp).cdr, cframe, env, globals));
    }

    public Flowable MatchEmptyClauseTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Only an &id whose single operand equals FontNameName is accepted.
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)||!exp.car.equalp(VbControlAtoms.FontNameName)) return (KStream.theEmptyStream);
		return (cframe);
	}

    /// <summary>
    /// First pattern for closureid 2, any two-operand &amp;. form.
    /// </summary>
    public Flowable MatchAssertHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (BindAssertPair(((Compound) exp).cdr, cframe, env, globals));
    }

    public Flowable BindAssertPair(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() != 2) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
		return (cframe);
	}

    /// <summary>
    /// Closureid 1 parser; the one-argument rule is the same as for the others.
    /// </summary>
    public Flowable ParseAssertFrame(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		frame = frame.addBinding(new Binding(SymbolAtoms.ExpressionSymbol, exp.car));
		return (frame);
	}

    public Flowable EvaluateNegation(Environment env, Globals globals) {
		return (EvaluateNegationBody(env, globals));
    }

    /// <summary>
    /// The first branch returns Dot(ArrowRes(x), Id FontName), ignoring Y. The assignment branch
    /// matches (&amp;= (&amp;. x (&amp;id FontName)) name). It then picks between two outputs by
    /// the symbol-table type of name.
    /// </summary>
    public Flowable EvaluateNegationBody(Environment env, Globals globals) {
		Sexp expression = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
		Frame cframe = PairFrame.nil;
		Flowable rvalue = MatchDisjunctClause(expression, cframe, env, globals);

		if (rvalue != KStream.theEmptyStream) {
			env = env.adjoin((Frame) rvalue.getHead());
			Flowable dot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
			Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
			Flowable fontId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(FontNameArgs(), null, globals);
			return (dot.apply(target.crossCons(fontId.crossCons(Compound.nil)), null, globals));
		}

		rvalue = MatchDisjunctHead(expression, cframe, env, globals);
		if (rvalue != KStream.theEmptyStream) {
			env = env.adjoin((Frame) rvalue.getHead());
			// When CheckNegatedGoal is not FALSE, that is when name's type is a string form, the
			// change-call output of EvaluateNotFound is used. Otherwise the code below assigns
			// name forced to the stdole StdFont type.
			if (CheckNegatedGoal(env, globals).getHead() != Globals.FALSE) return (EvaluateNotFound(env, globals));

			// Builds Assign(Dot(ArrowRes(x), Id FontName), ForceType(&typedot(&id stdole, &id
			// StdFont), name)). Here the &-prefixed id operator is used rather than the Id
			// keyword.
			Flowable assign = env.lookupVariable(SymbolAtoms.AssignKeywordSymbol);
			Flowable dot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
			Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
			Flowable fontId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(FontNameArgs(), null, globals);
			Flowable fontAccess = dot.apply(target.crossCons(fontId.crossCons(Compound.nil)), null, globals);

			Flowable forceType = env.lookupVariable(SymbolAtoms.ForceTypeSymbol);
			Flowable typeDot = env.lookupVariable(SymbolAtoms.AmpersandTypeDotSymbol);
			Flowable stdoleId = env.lookupVariable(SymbolAtoms.AmpersandIdSymbol).apply(StdoleNameArgs(), null, globals);
			Flowable stdFontId = env.lookupVariable(SymbolAtoms.AmpersandIdSymbol).apply(StdFontNameArgs(), null, globals);
			Flowable stdFontType = typeDot.apply(stdoleId.crossCons(stdFontId.crossCons(Compound.nil)), null, globals);

			return (assign.apply(fontAccess.crossCons(
				forceType.apply(stdFontType.crossCons(env.lookupVariable(SymbolAtoms.NameSymbol).crossCons(Compound.nil)), null, globals)
					.crossCons(Compound.nil)), null, globals));
		}

		return (Compound.nil);
	}

    /// <summary>
    /// Looks up the type of the value bound to NameSymbol through GetType on the symbol table. It
    /// returns TRUE when that type matches either string shape tried by EvaluateNegatedSubgoal. For
    /// example, (&amp;string) or (&amp;funtype (&amp;string) p q) gives TRUE, while (&amp;string
    /// extra) gives FALSE.
    /// </summary>
    public Flowable CheckNegatedGoal(Environment env, Globals globals) {
		Sexp nameType = MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTableSymbol)).apply(
			env.lookupVariable(SymbolAtoms.NameSymbol).crossCons(Compound.nil), null, globals).getHead();

		if (EvaluateNegatedSubgoal(nameType, PairFrame.nil, env, globals) != KStream.theEmptyStream) return (Globals.TRUE);
		return (Globals.FALSE);
    }

    /// <summary>
    /// Combines two alternatives: the type is (&amp;string) itself, or a promise for label 3 that
    /// checks the &amp;funtype form. The promise delays the second match until the interleaved
    /// stream needs it.
    /// </summary>
    public Flowable EvaluateNegatedSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable matches = MatchNegatedFunctor(exp, cframe, env, globals);
		return (matches.interleave(new GenericPromise(this, 3, new object[] { exp, cframe, env, globals })));
	}

    /// <summary>
    /// Label 3 target. It is a plain forward so the promise has a method taking the stored state
    /// directly.
    /// </summary>
    public Flowable MatchSubgoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return (MatchSubgoalFunctor(exp, cframe, env, globals));
    }

    public Flowable MatchSubgoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandFunTypeSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchSubgoalList(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// The first &amp;funtype operand must be a bare (&amp;string). The remaining operands go to
    /// label 2, and an &amp;funtype with no operands fails.
    /// </summary>
    public Flowable MatchSubgoalList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (KStream.theEmptyStream);
		Flowable matches = MatchSegmentFunctor(exp.car, cframe, env, globals);
		return (matches.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })));
	}

    /// <summary>
    /// Label 2 target. It accepts any remainder, including an empty one, so it never fails.
    /// </summary>
    public Flowable CollectSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return (AddSegmentBinding(exp, exp, cframe, env, globals));
    }

    /// <summary>
    /// Binds S1 to a SegmentAtom covering the operand list from exp to its end.
    /// </summary>
    public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, new SegmentAtom(exp, Compound.nil)));
		return (cframe);
    }

    public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandStringSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchSegmentEnd(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// Succeeds only when &amp;string has no operands, returning the unchanged frame.
    /// </summary>
    public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (cframe);
		return (KStream.theEmptyStream);
	}

    /// <summary>
    /// Same test as MatchSegmentFunctor, used for the bare-string alternative.
    /// </summary>
    public Flowable MatchNegatedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandStringSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchNegatedEnd(((Compound) exp).cdr, cframe, env, globals));
    }

    public Flowable MatchNegatedEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (cframe);
		return (KStream.theEmptyStream);
	}

    /// <summary>
    /// Logs using the value bound to NameSymbol. Both the assignment target and the change receiver
    /// are ArrowRes applied to the whole (&amp;. x (&amp;id FontName)) form. Other branches apply
    /// ArrowRes to x alone and then use the Dot keyword.
    /// </summary>
    public Flowable EvaluateNotFound(Environment env, Globals globals) {
		LogIfNonTrueTypeFont(SymbolAtoms.NameSymbol, env, globals).forceAllSolutions();

		Flowable assign = env.lookupVariable(SymbolAtoms.AssignKeywordSymbol);
		Flowable arrowRes = env.lookupVariable(SymbolAtoms.ArrowResSymbol);
		Flowable ampDot = env.lookupVariable(SymbolAtoms.AmpersandDotSymbol);
		Flowable target = env.lookupVariable(SymbolAtoms.XSymbol);
		Flowable fontId = env.lookupVariable(SymbolAtoms.AmpersandIdSymbol).apply(FontNameArgs(), null, globals);
		Flowable fontAccess = arrowRes.apply(ampDot.apply(target.crossCons(fontId.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);

		// The change call is built from fresh lookups rather than reusing fontAccess. Its named
		// argument forces name to the type returned by the &string operator.
		Flowable funcall = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol);
		Flowable changeDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
		Flowable innerArrowRes = env.lookupVariable(SymbolAtoms.ArrowResSymbol);
		Flowable innerAmpDot = env.lookupVariable(SymbolAtoms.AmpersandDotSymbol);
		Flowable innerTarget = env.lookupVariable(SymbolAtoms.XSymbol);
		Flowable innerFontId = env.lookupVariable(SymbolAtoms.AmpersandIdSymbol).apply(FontNameArgs(), null, globals);
		Flowable innerFontAccess = innerArrowRes.apply(innerAmpDot.apply(innerTarget.crossCons(innerFontId.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		Flowable changeId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(ChangeNameArgs(), null, globals);
		Flowable changeCall = changeDot.apply(innerFontAccess.crossCons(changeId.crossCons(Compound.nil)), null, globals);

		Flowable nameArgument = env.lookupVariable(SymbolAtoms.NamedParameterKeywordSymbol).apply(
			VbControlAtoms.NameLiteral.crossCons(
				env.lookupVariable(SymbolAtoms.ForceTypeDynamicSymbol).apply(
					env.lookupVariable(SymbolAtoms.AmpersandStringSymbol).apply(Compound.nil, null, globals)
						.crossCons(env.lookupVariable(SymbolAtoms.NameSymbol).crossCons(Compound.nil)), null, globals)
					.crossCons(Compound.nil)), null, globals);

		return (assign.apply(fontAccess.crossCons(
			funcall.apply(changeCall.crossCons(nameArgument.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
	}

    /// <summary>
    /// Strips &amp;= for the closureid 1 assignment pattern.
    /// </summary>
    public Flowable MatchDisjunctHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandEqualsSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchDisjunctList(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// Defers the remaining operands to label 1, which requires exactly one and binds it as
    /// NameSymbol.
    /// </summary>
    public Flowable MatchDisjunctList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (KStream.theEmptyStream);
		Flowable matches = MatchDisjunctFunctor(exp.car, cframe, env, globals);
		return (matches.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })));
	}

    /// <summary>
    /// Label 1 target. Unlike the other list continuations, it binds NameSymbol, which
    /// CheckNegatedGoal and EvaluateNotFound read.
    /// </summary>
    public Flowable BindDisjunctItem(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, exp.car));
		return (cframe);
	}

    public Flowable MatchDisjunctFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchDisjunctPair(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// Receiver binds to X, followed by exactly one member operand.
    /// </summary>
    public Flowable MatchDisjunctPair(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
		exp = exp.cdr;
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		return (MatchDisjunctTail(exp.car, cframe, env, globals));
	}

    public Flowable MatchDisjunctTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchDisjunctEnd(((Compound) exp).cdr, cframe, env, globals));
    }

    public Flowable MatchDisjunctEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Only an &id holding exactly VbControlAtoms.FontName (by equalp) is accepted.
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)||!exp.car.equalp(VbControlAtoms.FontName)) return (KStream.theEmptyStream);
		return (cframe);
	}

    /// <summary>
    /// First pattern for closureid 1, any two-operand &amp;. form.
    /// </summary>
    public Flowable MatchDisjunctClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (BindDisjunctPair(((Compound) exp).cdr, cframe, env, globals));
    }

    public Flowable BindDisjunctPair(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() != 2) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
		return (cframe);
	}

    /// <summary>
    /// Closureid 0 parser; the one-argument rule is the same as for the others.
    /// </summary>
    public Flowable ParseQueryFrame(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		frame = frame.addBinding(new Binding(SymbolAtoms.ExpressionSymbol, exp.car));
		return (frame);
	}

    public Flowable EvaluateRule(Environment env, Globals globals) {
		return (EvaluateRuleBody(env, globals));
    }

    /// <summary>
    /// A read (&amp;. x y) becomes the helper call (ControlHelperName GetDrawWidthName
    /// ArrowRes(x)). An assignment (&amp;= (&amp;. x y) z) becomes a SetDrawWidthName call. Neither
    /// pattern checks the member y, so any two-operand member access qualifies.
    /// </summary>
    public Flowable EvaluateRuleBody(Environment env, Globals globals) {
		Sexp expression = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
		Frame cframe = PairFrame.nil;
		Flowable rvalue = MatchRuleClause(expression, cframe, env, globals);

		if (rvalue != KStream.theEmptyStream) {
			env = env.adjoin((Frame) rvalue.getHead());
			// ScMethodCall is executed on the helpers object with class name, method name and the
			// converted receiver as its argument list.
			return (MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol)).apply(
				VbControlAtoms.ControlHelperName.crossCons(VbControlAtoms.GetDrawWidthName.crossCons(
					env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals)
						.crossCons(Compound.nil))), null, globals));
		}

		// MatchRuleHead binds X and Y from the access and Z from the single assigned value via
		// label 0.
		rvalue = MatchRuleHead(expression, cframe, env, globals);
		if (rvalue != KStream.theEmptyStream) {
			env = env.adjoin((Frame) rvalue.getHead());
			Flowable helperCall = MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol));
			Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
			Flowable funcall = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol);
			Flowable twipsId = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(TwipsToPixelsXArgs(), null, globals);
			// Z is forced to the type returned by calling the &single operator with no arguments
			// before being passed to the TwipsToPixelsX call.
			Flowable widthArgument = env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(
				env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol).apply(Compound.nil, null, globals)
					.crossCons(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons(Compound.nil)), null, globals);
			Flowable pixels = funcall.apply(twipsId.crossCons(widthArgument.crossCons(Compound.nil)), null, globals);

			// The argument list is (ControlHelperName SetDrawWidthName ArrowRes(x) pixels).
			return (helperCall.apply(VbControlAtoms.ControlHelperName.crossCons(VbControlAtoms.SetDrawWidthName.crossCons(
				target.crossCons(pixels.crossCons(Compound.nil)))), null, globals));
		}

		return (Compound.nil);
	}

    /// <summary>
    /// Strips &amp;= for the closureid 0 assignment pattern.
    /// </summary>
    public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandEqualsSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchRuleList(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// Defers the remaining operands to label 0, which requires exactly one.
    /// </summary>
    public Flowable MatchRuleList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp==Compound.nil) return (KStream.theEmptyStream);
		Flowable matches = MatchRuleFunctor(exp.car, cframe, env, globals);
		return (matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })));
	}

	/// <summary>
	/// Label 0 target: binds Z to the assigned value.
	/// </summary>
	public Flowable BindRuleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ((exp==Compound.nil)||(exp.cdr!=Compound.nil)) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.ZSymbol, exp.car));
		return (cframe);
	}

    public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchRulePair(((Compound) exp).cdr, cframe, env, globals));
    }

    /// <summary>
    /// Requires exactly two operands. X is the receiver and Y the member, taken without checking
    /// it.
    /// </summary>
    public Flowable MatchRulePair(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() != 2) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
		return (cframe);
	}

    /// <summary>
    /// First pattern for closureid 0, any two-operand &amp;. form.
    /// </summary>
    public Flowable MatchRuleClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
		if (exp == null) return (KStream.theEmptyStream);
		return (MatchRuleArgs(((Compound) exp).cdr, cframe, env, globals));
    }

    public Flowable MatchRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Exactly two operands; Y is bound but not read by the read branch that uses this frame.
		if (exp.Length() != 2) return (KStream.theEmptyStream);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
		return (cframe);
	}
}

} // namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq
