/*
 * Implements five pattern-matching closures, and apply picks one by closureid. Ids 4 and 2 accept
 * a one-element argument list, bind it to X and pass it to GetOnlyType. Ids 3 and 1 bind the whole
 * argument list as a segment under Expressions, map a fresh closure of id 4 or 2 over it, and
 * reduce the results with LowestNumericType or HighestNumericType. Id 0 accepts one expression of
 * the AmpId functor form with one argument, binds it to Ref, and answers TRUE or FALSE from
 * GetModule's result. Matching steps return a Frame as a one-result stream, or
 * KStream.theEmptyStream on failure; when apply gets CallXOperator, the next step runs via flatmap
 * through call, whose labels route back to the same helpers.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Evaluation2{
    
/// <summary>
/// Each instance carries a closureid fixed at construction and the environment handed to the base
/// ClosureAtom; apply and call resolve variables through that base env, so a copy from getcopy
/// behaves the same but looks names up in its new environment.
/// </summary>
[System.Serializable()]
public class MatchClosure4 : ClosureAtom
{
	/// <summary>
	/// Starts from the empty PairFrame and binds Expressions to a SegmentAtom wrapping the whole
	/// argument list, so it succeeds for any args, the empty list included; closure id 3 therefore
	/// never reaches apply's failure branch.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return AddSegmentBinding(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// The returned Frame doubles as the one-result stream that apply reads back with getHead
	/// before adjoining it to env.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expressions, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Builds a new closure of id 4 and applies MapSegment to the list (closure, Expressions),
	/// appends nil to that result, and applies LowestNumericType to it as the argument list. The
	/// null expression passed to each apply puts those calls in direct mode. For example, args (a
	/// b) bound under Expressions lead to closure 4 being mapped over the segment, with each
	/// element going through GetOnlyType.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProductFour(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.LowestNumericType).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new MatchClosure4(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Expressions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Succeeds only for a list of exactly one element, because the test rejects nil and any list
	/// with a tail. For args (a) it binds X to a; for () or (a b) it returns the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
			return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Calls GetOnlyType with the one-element list holding X's value and a null expression, and
	/// returns that call's stream as the result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProjectFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.GetOnlyType).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Same never-failing Expressions binding as BindSegmentArgs, used by closure id 1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return AddSegmentBindingAlt(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBindingAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expressions, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Mirrors BuildCrossProductFour but maps a closure of id 2 over the segment and reduces with
	/// HighestNumericType instead.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProductTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.HighestNumericType).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new MatchClosure4(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Expressions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Same one-element test and X binding as BindSingleElement, used by closure id 2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElementCopy(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
			return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Same steps as ProjectFirstVariable; closure id 2 reaches it after BindSingleElementCopy
	/// succeeds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProjectSecondVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.GetOnlyType).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Requires exactly one argument, then hands that element and an empty frame to
	/// FlatMapExpression; any other list shape gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return FlatMapExpression(exp.car, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// MatchFunctorHead yields a frame only when exp has the AmpId form with one argument; each
	/// such frame is then flatmapped through call label 1, which adds Ref. The exp packed in state
	/// is the value before MatchFunctorHead, because that method reassigns only its own parameter.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable qrecurse = null;
		qrecurse = MatchFunctorHead(exp, cframe, env, globals);
		return qrecurse.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
	}
	/// <summary>
	/// Extends the matched frame with Ref bound to the whole matched expression, not just its
	/// argument, and returns it as the single result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Ref, exp));
		return cframe;
	}
	/// <summary>
	/// wfeFunctorCheckExpression returns null when exp isn't headed by AmpId; otherwise its result
	/// is cast to Compound and its cdr holds the arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
		{
			return CheckSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Same exactly-one-element test as BindSingleElement, but it adds no binding and doesn't
	/// inspect the argument itself.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return TestMembership(env, globals);
	}
	/// <summary>
	/// Applies GetModule to Ref's value and takes the head of its result stream. That value must
	/// then match either the ToLocal form with no arguments or the atom MinusOneAtom.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMembership(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(SymbolCatalog.GetModule).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Any result other than the shared empty-stream instance counts as a match and yields
		// Globals.TRUE; only that identical empty stream yields FALSE.
		if (!((result = InterleaveWithPromise(arg, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// rframe keeps the caller's frame for the second branch. The ToLocal test runs here, and the
	/// literal test goes in a GenericPromise with label 0 whose state holds exp, frame, env and
	/// globals in the order call case 0 reads them.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame rframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		result = MatchSecondFunctor(exp, cframe, env, globals);
		return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, rframe, env, globals }));
	}
	/// <summary>
	/// Succeeds with the frame unchanged only when exp is equalp to MinusOneAtom; no binding is
	/// added.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(WellKnownAtoms.MinusOneAtom))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Matches the ToLocal functor form and then requires it to carry no arguments at all.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToLocal)) != null)
		{
			return CheckEmptyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation entry for GenericInternalFunction and GenericPromise. Labels differ from
	/// closure ids: label 4 continues closure 3, label 3 continues closure 1, label 2 continues
	/// closure 0, label 1 comes from FlatMapExpression and label 0 from InterleaveWithPromise. An
	/// unknown label returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		switch (label)
		{
			case 4:
				// Labels 2 to 4 take the frame from arg's head and adjoin it to this closure's
				// env. The result passes through the static InternalFunction.addjoinresult field
				// and is read at once, with globals at state[0] as apply packed it.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
				res = BuildCrossProductFour(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 3:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
				res = BuildCrossProductTwo(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 2:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
				res = EvaluateTest(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
				break;
			case 1:
				// Here arg is the Frame produced by MatchFunctorHead, so it is cast directly
				// rather than read through getHead; state holds exp, env and globals in
				// FlatMapExpression's order.
				res = AddExpressionBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			case 0:
				// State order is exp, saved frame, env and globals, as packed by
				// InterleaveWithPromise.
				res = MatchLiteralEquality(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
				break;
		}
		return res;
	}
	/// <summary>
	/// Selects which of the five behaviours apply uses, and is passed on by getcopy; values outside
	/// 0 to 4 match no case.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals isn't stored: only env goes to the base and cid to closureid.
	/// </summary>
	public MatchClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// exp acts as a mode flag. When it is the CallXOperator instance, the next step runs through
	/// flatmap over every matched frame; otherwise only the head frame is adjoined and evaluated
	/// directly. Ids 4 and 2 ignore the flag when they match.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable testres = null;
		switch (closureid)
		{
			case 4:
				testres = BindSingleElement(args, env, globals);
				if (testres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					res = ProjectFirstVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)testres.getHead())), globals);
				}
				break;
			case 2:
				testres = BindSingleElementCopy(args, env, globals);
				if (testres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					res = ProjectSecondVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)testres.getHead())), globals);
				}
				break;
			case 3:
				testres = BindSegmentArgs(args, env, globals);
				if (testres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The test is by reference against SymbolCatalog.CallXOperator, so only that
					// exact instance selects stream mode.
					if (exp != SymbolCatalog.CallXOperator)
					{
						res = BuildCrossProductFour(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)testres.getHead())), globals);
					}
					else
					{
						// In stream mode, globals goes into state[0] for call label 4, which
						// adjoins each frame and runs BuildCrossProductFour on it.
						res = testres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
					}
				}
				break;
			case 1:
				testres = BindSegmentFromExpression(args, env, globals);
				if (testres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						res = BuildCrossProductTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)testres.getHead())), globals);
					}
					else
					{
						// Label 3 makes call run BuildCrossProductTwo for each frame.
						res = testres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
					}
				}
				break;
			case 0:
				testres = ProcessSingleExpression(args, env, globals);
				if (testres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						res = EvaluateTest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)testres.getHead())), globals);
					}
					else
					{
						// Label 2 makes call run EvaluateTest, giving one TRUE or FALSE per
						// matched frame.
						res = testres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
					}
				}
				break;
		}
		// On a failed match, stream mode yields the empty stream, a SymbolAtom exp is returned as
		// is, and anything else throws OutOfTheLanguageException. Nested calls made with a null
		// exp, as in BuildCrossProductFour, therefore throw on failure. For an id outside 0 to 4,
		// testres stays null, this block is skipped and null is returned.
		if (testres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			if (exp == SymbolCatalog.CallXOperator)
			{
				res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				res = exp;
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return res;
	}
	/// <summary>
	/// Keeps the same closureid but binds it to the given env; the null globals has no effect since
	/// the constructor doesn't keep it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new MatchClosure4(closureid, env, null);
	}
}
}
