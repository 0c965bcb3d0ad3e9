/*
 * Implements four argument-matching procedures in one closure class, chosen by closureid. apply
 * first runs a matcher that binds the call's arguments into a fresh frame or yields the empty
 * stream, then evaluates a body in the closure's environment extended with that frame. Work that
 * must be lazy or must fan out over several frames is handed to a GenericInternalFunction or
 * GenericPromise as a numeric label plus a captured state array, and comes back through call,
 * which unpacks the state and resumes the right method. Form 3 returns its segment argument once
 * per bare (PublicTag) element in it, form 2 accepts a segment without one and passes it to
 * Segment behind a PublicTag result, form 1 returns its single argument, and form 0 builds an
 * expression from two or more arguments through procedures looked up in the environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
[System.Serializable]
public class SpecialFormClosure2 : ClosureAtom
{
	/// <summary>
	/// Matcher for form 3: accepts exactly one argument, e.g. (a) but not () or (a b), and matches
	/// it from an empty frame; any other count yields the empty stream so apply falls back.
	/// </summary>
	public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
	{
		Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return EvaluateAndContinue(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Finds every split of the segment around a bare (PublicTag) element, then label 8 adds the
	/// Modifiers binding to each resulting frame.
	/// </summary>
	public Flowable EvaluateAndContinue(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		Flowable tmp = null;
		tmp = EvaluateSegment(exp, cframe, env, globals);
		return tmp.flatmap(new GenericInternalFunction(this, 8, new object[]{exp, env, globals}));
	}
	public Flowable BindExpression(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		// Modifiers holds the whole argument, not the matched part, so the body of form 3 returns
		// the argument unchanged.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, ((Flowable)(exp))));
		return cframe;
	}
	public Flowable EvaluateSegment(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		// A non-segment argument fails here rather than being treated as a one-item list.
		if (exp is SegmentAtom)
		{
			return EvaluateSegmentList(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateSegmentList(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		return EvaluateSegmentElements(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Scans for the first element that is a bare (PublicTag) form, with S0 bound to the items
	/// before it and, through label 6, S1 to the items after it; later matches come lazily from the
	/// promise. For (a b (PublicTag) c) the first solution has S0 = (a b) and S1 = (c).
	/// </summary>
	public Flowable EvaluateSegmentElements(Compound exp, Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		// Keeps the frame without S0 so the resumed search binds a fresh prefix atom of its own.
		Kablok.Runtime.evaluator.environments.Frame ncframe = cframe;
		Flowable tmp = null;
		SegmentAtom sval = new SegmentAtom(iseg, exp);
		// The frame holds the same SegmentAtom object that setEnd later widens, so S0 grows as
		// elements are skipped without rebinding.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, ((Flowable)(sval))));
		while (exp != Compound.nil)
		{
			if ((tmp = EvaluateFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The promise restarts the scan after this element, so later occurrences are
				// produced only when the consumer asks for them.
				return ((Flowable)(tmp.interleave(new GenericPromise(this, 7, new object[]{exp, iseg, ncframe, env, globals}))));
			}
			exp = exp.cdr;
			sval.setEnd(exp);
		}
		// exp is nil here, so this yields the empty stream: no further occurrence exists.
		return EvaluateFirstElement(exp, cframe, env, globals);
	}
	public Flowable EvaluateFirstElement(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return EvaluateFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindSegmentList(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentFrame(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentFrame(Compound exp, Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		// The segment runs from exp to the end of the list, because its end is nil.
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
	}
	public Flowable EvaluateFunctorArguments(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		// Succeeds only when wfeFunctorCheckExpression accepts the element as a form with functor
		// PublicTag; the callee then requires no further arguments, so (PublicTag x) does not
		// match.
		if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PublicTag)) != null)
		{
			return ReturnFrameIfExhausted(((Compound)(exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ReturnFrameIfExhausted(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body of form 3: the value bound to Modifiers, which is the original argument.
	/// </summary>
	public Flowable LookupBoundValue(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.Modifiers);
	}
	/// <summary>
	/// Matcher for form 2: exactly one argument, which must be a segment; anything else yields the
	/// empty stream.
	/// </summary>
	public Flowable EvaluateSoleElement(Compound exp, Environment env, Globals globals)
	{
		Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return EvaluateSoleSegment(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateSoleSegment(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		if (exp is SegmentAtom)
		{
			return EvaluateSegmentSequence(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateSegmentSequence(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		return EvaluateSegmentForms(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches only when no element is a bare (PublicTag) form, binding Modifiers to the whole
	/// segment; e.g. (a b) succeeds and (a (PublicTag)) fails. Element checks use ncframe, which
	/// lacks the Modifiers binding.
	/// </summary>
	public Flowable EvaluateSegmentForms(Compound exp, Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		Flowable tmp = null;
		Kablok.Runtime.evaluator.environments.Frame ncframe = cframe;
		SegmentAtom sval = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, ((Flowable)(sval))));
		while (exp != Compound.nil)
		{
			if ((tmp = EvaluateFormOrFail(exp.car, ncframe, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				// One resulting frame is kept and the loop goes on in place; several frames each
				// need their own continuation, which label 4 supplies by restarting this scan from
				// the remaining elements.
				if (tmp.isSingletonStream())
				{
					ncframe = ((Kablok.Runtime.evaluator.environments.Frame)(tmp.getHead()));
				}
				else
				{
					return ((Flowable)(tmp.flatmap(new GenericInternalFunction(this, 4, new object[]{exp, iseg, env, globals}))));
				}
			}
			else
			{
				// Reaching here with exp non-nil means a forbidden element was found, so this
				// yields the empty stream.
				return ReturnFrameAtEnd(exp, cframe, env, globals);
			}
			sval.setEnd(exp);
		}
		// The whole segment was accepted; the returned frame carries Modifiers.
		return ReturnFrameAtEnd(exp, cframe, env, globals);
	}
	/// <summary>
	/// Negation: returns the frame when the element is not a bare PublicTag form and the empty
	/// stream when it is.
	/// </summary>
	public Flowable EvaluateFormOrFail(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		if ((EvaluateFormArguments(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			return KStream.theEmptyStream;
		}
		else
		{
			return cframe;
		}
	}
	public Flowable ReturnFrameAtEnd(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateFormArguments(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PublicTag)) != null)
		{
			return ReturnFrameIfNil(((Compound)(exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ReturnFrameIfNil(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ApplyBoundOperator(Environment env, Globals globals)
	{
		// Calls the Segment procedure with one argument list: first the result of calling the
		// PublicTag procedure with no arguments, then the elements of Modifiers appended. For
		// Modifiers = (a b) it receives (p a b), where p is that result.
		return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PublicTag).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(Compound.nil)), null, globals);
	}
	/// <summary>
	/// Matcher for form 1: exactly one argument, bound to Modifiers, which the body returns as is.
	/// </summary>
	public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
	{
		Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, ((Flowable)(exp.car))));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable LookupPrimaryBinding(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.Modifiers);
	}
	/// <summary>
	/// Matcher for form 0: needs at least two arguments, binding XSymbol to the first, Index to the
	/// second and ForceZeroBasedOpt to the rest. For (x i) the rest is an empty segment; (x) fails.
	/// </summary>
	public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
	{
		Kablok.Runtime.evaluator.environments.Frame descframe = PairFrame.nil;
		if (exp != Compound.nil)
		{
			descframe = descframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil)
		{
			descframe = descframe.addBinding(new Binding(SymbolCatalog.Index, ((Flowable)(exp.car))));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindRemainingSegment(exp, exp, descframe, env, globals);
	}
	/// <summary>
	/// The segment spans from exp to the end of the argument list.
	/// </summary>
	public Flowable BindRemainingSegment(Compound exp, Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.ForceZeroBasedOpt, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
	}
	/// <summary>
	/// Body of form 0: records IndexType, builds cfb from XSymbol and cfc from Index, and returns
	/// the ValInArrayMarker procedure applied to (cfb cfc). The definition is forced to all
	/// solutions at once so IndexType is set before IsVbStringType reads it.
	/// </summary>
	public Flowable EvaluateDefinitionForm(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.IndexType, MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.Index).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		Flowable cfalt = env.lookupVariable(SymbolCatalog.ValInArrayMarker);
		Flowable cfb;
		// When GenerateCSharp is bound to anything but FALSE, the ArrowRes result for XSymbol is
		// used directly; otherwise it is wrapped in a DotMarker call whose second argument is
		// IdMarker applied to (ExpressionTransformTag).
		if (env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() != Globals.FALSE)
		{
			cfb = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
		}
		else
		{
			Flowable conv = env.lookupVariable(SymbolCatalog.DotMarker);
			Flowable vbody = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
			Flowable seq = env.lookupVariable(SymbolCatalog.IdMarker);
			// The one-element argument list is built on first use and cached in a static field, so
			// later calls reuse the same list.
			Compound exptransf = VisualBasicNameTable.ExpressionTransformArgs != null?VisualBasicNameTable.ExpressionTransformArgs:(VisualBasicNameTable.ExpressionTransformArgs = new Compound(((Sexp)(VisualBasicNameTable.ExpressionTransformTag)), Compound.nil));
			cfb = conv.apply(vbody.crossCons(seq.apply(exptransf, null, globals).crossCons(Compound.nil)), null, globals);
		}
		Flowable cfc;
		// A string-typed index goes through ArrowRes; any other index is cast with ForceType using
		// LongTag and may have IndexOffset subtracted.
		if (env.lookupVariable(SymbolCatalog.IsVbStringType).apply(env.lookupVariable(SymbolCatalog.IndexType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
		{
			cfc = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Index).crossCons(Compound.nil), null, globals);
		}
		else
		{
			// bname tells whether the optional trailing segment is empty.
			Flowable bname = env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ForceZeroBasedOpt).crossCons(Compound.nil), null, globals);
			// Labels 2, 1 and 0 chain a left-to-right or: empty trailing segment, else its first
			// item, else IsFeatureOn over SwFeatureCollectionSpecMaps. If that yields FALSE the
			// cast index is used alone; otherwise IndexOffset is subtracted and the difference
			// simplified. An empty trailing segment therefore selects the subtraction.
			cfc = bname.flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals})).getHead() == Globals.FALSE?env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongTag).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Index).crossCons(Compound.nil)), null, globals):env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.MinusMarker).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongTag).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Index).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)VisualBasicNameTable.IndexOffset).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		return cfalt.apply(cfb.crossCons(cfc.crossCons(Compound.nil)), null, globals);
	}
	/// <summary>
	/// Label 2: a non-FALSE constant ends the or with that value; FALSE moves on to the first item
	/// of ForceZeroBasedOpt. A symbolic value cannot be decided here and throws.
	/// </summary>
	public Flowable ReduceConditionalArgument(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE)
		{
			Flowable cfc = env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.ForceZeroBasedOpt).crossCons(Compound.nil), null, globals);
			return cfc.flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}));
		}
		else
		{
			return arg;
		}
	}
	/// <summary>
	/// Label 1: same rule, falling back to the IsFeatureOn query when the first item is FALSE.
	/// </summary>
	public Flowable ReduceConditionalThenBranch(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE)
		{
			Flowable cfc = (MUtils.the_sexecuting(SymbolCatalog.IsFeatureOn, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeatureCollectionSpecMaps).crossCons(Compound.nil), null, globals));
			return cfc.flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
		}
		else
		{
			return arg;
		}
	}
	/// <summary>
	/// Label 0, the last operand: any constant is returned as is, FALSE included, so it becomes the
	/// result of the or.
	/// </summary>
	public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE)
		{
			return Globals.FALSE;
		}
		else
		{
			return arg;
		}
	}
	/// <summary>
	/// Resumes work queued by an internal function or promise: label picks the method, state holds
	/// the values captured when it was queued, and arg is the delivered value or frame. Labels 9, 5
	/// and 3 extend this closure's own environment with the head frame, store it in the shared
	/// static InternalFunction.addjoinresult and run the body of form 3, 2 or 0.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable tmp = null;
		switch (label)
		{
			case 9:
				InternalFunction.addjoinresult = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
				tmp = LookupBoundValue(InternalFunction.addjoinresult, ((Globals)state[0]));
				break;
			case 8:
				tmp = BindExpression(((Sexp)state[0]), ((Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));
				break;
			case 7:
				tmp = EvaluateSegmentElements(((Compound)state[0]).cdr, ((Compound)state[1]), ((Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Environment)state[3]), ((Globals)state[4]));
				break;
			case 6:
				tmp = BindSegmentList(((Compound)state[0]), ((Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));
				break;
			case 5:
				InternalFunction.addjoinresult = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
				tmp = ApplyBoundOperator(InternalFunction.addjoinresult, ((Globals)state[0]));
				break;
			case 4:
				tmp = EvaluateSegmentForms(((Compound)state[0]), ((Compound)state[1]), ((Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Environment)state[2]), ((Globals)state[3]));
				break;
			case 3:
				InternalFunction.addjoinresult = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
				tmp = EvaluateDefinitionForm(InternalFunction.addjoinresult, ((Globals)state[0]));
				break;
			case 2:
				tmp = ReduceConditionalArgument(arg, ((Environment)state[0]), ((Globals)state[1]));
				break;
			case 1:
				tmp = ReduceConditionalThenBranch(arg, ((Environment)state[0]), ((Globals)state[1]));
				break;
			case 0:
				tmp = ReduceConstantCondition(arg, ((Environment)state[0]), ((Globals)state[1]));
				break;
		}
		return tmp;
	}
	/// <summary>
	/// Selects which of the four forms apply runs; getcopy carries it over.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is accepted but not stored.
	/// </summary>
	public SpecialFormClosure2(int cid, Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// Runs the matcher for closureid and, on success, the body. Unless exp is CallXOperator only
	/// the first matching frame is used; with CallXOperator every frame is mapped through call.
	/// Form 1 always uses the first frame.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable tmp = null;
		Flowable vtmp = null;
		switch (closureid)
		{
			case 3:
				vtmp = EvaluateSingleArgument(args, env, globals);
				if (vtmp != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						tmp = LookupBoundValue(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(vtmp.getHead()))), globals);
					}
					else
					{
						tmp = vtmp.flatmap(new GenericInternalFunction(this, 9, new object[]{globals}));
					}
				}
				break;
			case 2:
				vtmp = EvaluateSoleElement(args, env, globals);
				if (vtmp != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						tmp = ApplyBoundOperator(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(vtmp.getHead()))), globals);
					}
					else
					{
						tmp = vtmp.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
					}
				}
				break;
			case 1:
				vtmp = BindFirstOperand(args, env, globals);
				if (vtmp != KStream.theEmptyStream)
				{
					tmp = LookupPrimaryBinding(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(vtmp.getHead()))), globals);
				}
				break;
			case 0:
				vtmp = BindTwoOperands(args, env, globals);
				if (vtmp != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						tmp = EvaluateDefinitionForm(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(vtmp.getHead()))), globals);
					}
					else
					{
						tmp = vtmp.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
					}
				}
				break;
		}
		// No match: under CallXOperator the result is the empty stream, a symbol exp is returned
		// unchanged, and any other exp throws OutOfTheLanguageException.
		if (vtmp == KStream.theEmptyStream)
		{
			if (exp == SymbolCatalog.CallXOperator)
			{
				tmp = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				tmp = exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
		}
		return tmp;
	}
	/// <summary>
	/// Rebinds the same form to another environment; globals is passed as null, which the
	/// constructor does not keep.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new SpecialFormClosure2(closureid, env, null);
	}
}

}
