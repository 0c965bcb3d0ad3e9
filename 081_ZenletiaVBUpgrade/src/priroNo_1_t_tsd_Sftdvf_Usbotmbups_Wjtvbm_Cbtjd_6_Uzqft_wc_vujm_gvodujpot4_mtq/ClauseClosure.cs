/*
 * Holds four one-argument bodies chosen by closureid, plus a lazy matcher that body 3 uses. Body 3
 * matches its argument against IdColon, DotColon or DotWithColon forms that wrap one string. It
 * splits that string's characters at an UnderscoreCharacter into segments bound to CompNameSymbol
 * and EventNameSymbol, then passes the first segment to the StringSymbol function. Bodies 2 and 1
 * compare a value with its right or left side, and body 0 rebuilds ControlExtendersTypesSymbol and
 * tests a lookup in it. Further match solutions are deferred through objects that re-enter call
 * with a numeric label, so labels and state layouts must stay in step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;
/// <summary>
/// A closure atom whose behaviour is picked by closureid when apply runs. Each matcher step below
/// receives the frame built so far and returns either a frame of bindings, standing as a
/// one-solution stream, or KStream.theEmptyStream for no match.
/// </summary>
[System.Serializable()]
public class ClauseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Continuation entry point. The GenericPromise and GenericInternalFunction objects created in
	/// this class carry this closure, a label and extra constructor arguments, and the casts below
	/// expect state to hold those arguments in that order. Promise labels (7, 5, 3, 1) rebuild
	/// every argument from state. Function labels (4, 2, 0) take the frame from arg, because
	/// flatmap supplies one frame per solution. An unknown label leaves result null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

		switch (label)
		{
			// Created by InterleaveClause. After the IdColon shape's solutions, this tries the
			// DotColon shape, then the DotWithColon shape through label 6, so all three
			// alternatives form one interleaved stream.
			case 7:
				result = ResolveClauseStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]))); 
			break;
			case 6:
				result=ProcessSexpClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Created by ScanSegmentSequence after a success at position state[0]. Restarting at
			// its cdr with the same start iseg makes the CompNameSymbol segment one element longer
			// and looks for the next separator. state[2] is the frame from before the
			// CompNameSymbol binding, so the retry does not stack a second binding.
			case 5:
				result=ScanSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			// Created by the flatmap in ScanRestSegments. arg is one frame yielded by the element
			// check, and scanning resumes from the saved position state[0] with segment start
			// state[1].
			case 4:
				result=ScanRestSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Same retry as label 5, for ScanPairSegments on the DotColon path.
			case 3:
				result=ScanPairSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			// Same resume as label 4, for ScanPairRest.
			case 2:
				result=ScanPairRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Same retry as label 5, for ScanTripleSegments on the IdColon path.
			case 1:
				result=ScanTripleSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			// Same resume as label 4, for ScanTripleRest.
			case 0:
				result=ScanTripleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
		}

		return result;
	}


	/// <summary>
	/// Selects which body apply runs (3, 2, 1 or 0). getcopy carries it over to copies.
	/// </summary>
	public int closureid = 0;
	
	
	/// <summary>
	/// The globals argument is not stored; only cid and the environment handed to the base class
	/// are kept, which is why getcopy can pass null for it.
	/// </summary>
	public ClauseClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		closureid = cid;
	}
	
	
	/// <summary>
	/// Each body first builds a one-binding frame from args, which must hold exactly one element.
	/// It adjoins that frame to the closure's environment and evaluates in the extended
	/// environment. When args does not fit, the outcome depends on exp: CallXOperatorSymbol gives
	/// an empty stream, any other SymbolAtom is returned as is, and anything else raises
	/// OutOfTheLanguageException.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
	switch (closureid)
	{
		case 3:
			fmatch = BindSingleArgument(args, env, globals);
			// Binders return either a frame or the shared theEmptyStream instance, so a reference
			// comparison with it is the failure test.
			if (fmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The binder's frame is taken from the head of its result and adjoined to env, so
				// FunRefSymbol lookups inside ForwardEvaluate see the argument.
				result = ForwardEvaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fmatch.getHead()), globals);
			}
		break;
		case 2:
			fmatch = BindFirstArgument(args, env, globals);
			if (fmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = ApplyConditionalPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fmatch.getHead()), globals);
			}
		break;
		case 1:
			fmatch = BindFirstCandidate(args, env, globals);
			if (fmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = ApplyConditionalSwap(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fmatch.getHead()), globals);
			}
		break;
		case 0:
			fmatch = BindSecondArgument(args, env, globals);
			if (fmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = DefineNegatedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fmatch.getHead()), globals);
			}
		break;
	}

		// Reached only when the selected binder rejected args; a body's own result is left as it
		// is otherwise.
		if (fmatch == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
		// Compared by reference with the registered symbol before the broader SymbolAtom test, so
		// this symbol yields an empty stream instead of being echoed back.
		if (exp == SymbolRegistry.CallXOperatorSymbol)
		{
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
		{
		result = exp;
		}
		else
		{
			// Any non-symbol exp paired with an unfit argument list is treated as outside the
			// handled language.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
		}

		return result; 
	}
	
	
	/// <summary>
	/// Copies keep closureid but capture the new environment, so the same body runs against
	/// different bindings.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new ClauseClosure(closureid, env, null);
	}
	
	
	/// <summary>
	/// Body 3 binder. It succeeds only for a list of exactly one element: (x) binds FunRefSymbol to
	/// x, while () or (x y) give theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			fframe = fframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunRefSymbol, exp.car));
			result = fframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Body 3 after binding; it delegates unchanged to EvaluateFirstClause.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = EvaluateFirstClause(env, globals);

		return result; 
	}
	
	
	/// <summary>
	/// Matches the bound argument against the three shapes in InterleaveClause and uses only the
	/// first solution, leaving later ones unforced. With a match, the StringSymbol function is
	/// applied to the CompNameSymbol value. With none, it returns Compound.nil rather than an empty
	/// stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		// FunRefSymbol was bound by BindSingleArgument; its value is read back as a stream whose
		// head is the argument expression.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp clause = env.lookupVariable(SymbolRegistry.FunRefSymbol).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
		// Matching starts from an empty frame, so the solution frame holds only what the matcher
		// binds: CompNameSymbol, EventNameSymbol and, on the DotColon path, ItemSymbol.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((fmatch = InterleaveClause(clause, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fmatch.getHead());
			// CompNameSymbol's value is the segment before the chosen separator. crossAppend onto
			// Compound.nil forms the argument list for the StringSymbol function, whose answer
			// becomes the result.
			result = env.lookupVariable(SymbolRegistry.StringSymbol).apply(env.lookupVariable(SymbolRegistry.CompNameSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		else
		{
		// No shape matched, so Compound.nil is returned as the value.
		result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Starts the three-way search. IdColon-shaped solutions come first, and the promise with label
	/// 7 computes the DotColon and DotWithColon alternatives only when the stream is read past
	/// them.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ProcessTripleHead(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, exp, cframe, env, globals));;

		return result; 
	}
	
	
	/// <summary>
	/// DotWithColon alternative, reached through promise label 6.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSexpClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = MatchFunctorTail(exp, cframe, env, globals);

		return result; 
	}
	
	
	/// <summary>
	/// DotColon alternative, reached through promise label 7 ahead of the DotWithColon one.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveClauseStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ProcessMarkedTail(exp, cframe, env, globals);

		return result; 
	}
	
	
	/// <summary>
	/// Accepts exp only when wfeFunctorCheckExpression returns a DotWithColonSymbol compound rather
	/// than null; that compound's cdr is the argument list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
		fmatch = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotWithColonSymbol); if (fmatch != null)
		{
			result = ProcessArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)fmatch).cdr, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// The DotWithColon form must have exactly one argument, and that argument must itself be an
	/// IdColon form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			result = MatchSecondFunctor(exp.car, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Requires the inner IdColon form; its single string argument is then split.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
		fmatch = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdColonSymbol); if (fmatch != null)
		{
			result = ProcessSecondArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)fmatch).cdr, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Exactly one argument is required; zero, or two or more, give theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			result = ProcessStringAtom(exp.car, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Non-string arguments fail. A string is turned into a list of character atoms for segment
	/// scanning.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			result = ProcessCharSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// exp is passed twice: once as the scan position and once as the start of the CompNameSymbol
	/// segment, which is therefore empty at first.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ScanSegmentSequence(exp, exp, cframe, env, globals);

		return result; 
	}
	
	
	/// <summary>
	/// Tries every split point in order, shortest first. The CompNameSymbol segment runs from iseg
	/// up to position exp. At each position SkipSeparatorTail is tried, and the first success is
	/// returned with a label-5 promise that resumes one element later. For the characters a, S, b,
	/// S, c, with S equal to UnderscoreCharacter, the split after a fails because the rest b, S, c
	/// holds S. The split after a, S, b succeeds with CompNameSymbol a, S, b and EventNameSymbol c.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Kept without the CompNameSymbol binding, so a resumed scan adds its own fresh segment
		// instead of a second one.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframerin = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom siseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// The segment atom is bound once and then widened in place by setEnd, so the binding
		// always covers the characters skipped so far.
		cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CompNameSymbol, siseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((result = SkipSeparatorTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Returning here keeps the search lazy: later split points are scanned only if a
				// caller reads past this solution.
				return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, iseg, cframerin, env, globals));
			}
			exp = exp.cdr;
		// Moves the segment end to the new position. After skipping a, for example, the segment
		// covers a.
		siseg.setEnd(exp);
		}
		// At the end of the list SkipSeparatorTail always fails, since it needs a current element.
		// A string with no separator, or an empty string, therefore yields no solution.
		return SkipSeparatorTail(exp, cframe, env, globals);

	}
	
	
	/// <summary>
	/// Succeeds only when the current element equals UnderscoreCharacter. It consumes that element
	/// and scans the remainder as the EventNameSymbol segment, which is empty when the separator is
	/// last.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipSeparatorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeAtomTable.UnderscoreCharacter))
		{
			exp = exp.cdr;
		}
		else
		{
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return ScanRestSegments(exp, exp, cframe, env, globals);

	}
	
	
	/// <summary>
	/// Binds EventNameSymbol to the segment from iseg to the scan position, then walks the rest of
	/// the list, requiring every element to pass CheckAbsentMarker. An element equal to
	/// UnderscoreCharacter stops the walk, and FinishSegmentScan then fails because the list is not
	/// exhausted. Reaching the end returns the frame holding the segment, which by then covers the
	/// whole remainder.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanRestSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		// cframerin is the frame without EventNameSymbol; it is what each element check receives
		// and what a multi-solution check is flatmapped from.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframerin = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom siseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventNameSymbol, siseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((result = CheckAbsentMarker(exp.car, cframerin, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				exp = exp.cdr;
				// A single-frame result is taken over directly and the loop continues; otherwise
				// each frame resumes the scan through label 4. Frames from the check feed later
				// checks only, since the value returned at the end is cframe, built before the
				// loop.
				if (result.isSingletonStream())
				{
					cframerin = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				}
				else
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp, iseg, env, globals));
				}
			}
			else
			{
	// A rejected element ends the scan early; with elements still left, FinishSegmentScan returns
	// theEmptyStream.
	return FinishSegmentScan(exp, cframe, env, globals);
			}
		// Keeps the EventNameSymbol segment aligned with the elements accepted so far.
		siseg.setEnd(exp);
		}
		// The loop ended because the list ran out, so FinishSegmentScan succeeds with cframe.
		return FinishSegmentScan(exp, cframe, env, globals);

	}
	
	
	/// <summary>
	/// Negates MatchMarkerAtom: an element equal to UnderscoreCharacter gives theEmptyStream, and
	/// any other element returns the frame unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAbsentMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (MatchMarkerAtom(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
		result = cframe;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Succeeds only at the end of the list; called with a non-empty list, it reports that a
	/// rejected element remained.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegmentScan(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			result = cframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Uses equalp, not reference equality, to compare the element with UnderscoreCharacter.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (exp.equalp(UpgradeAtomTable.UnderscoreCharacter))
		{
			result = cframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// DotColon alternative. It expects an argument list whose first element becomes ItemSymbol and
	/// whose second and last element is an IdColon form holding a string.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMarkedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
		fmatch = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotColonSymbol); if (fmatch != null)
		{
			result = BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)fmatch).cdr, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// For (x y), ItemSymbol is bound to x and y goes on to MatchFirstFunctor. () fails before any
	/// binding, and (x) or (x y z) fail at the length check.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ItemSymbol, exp.car));
			exp = exp.cdr;
		}
		else
		{
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			result = MatchFirstFunctor(exp.car, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Same IdColon check as MatchSecondFunctor, feeding the pair-path scan methods.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
		fmatch = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdColonSymbol); if (fmatch != null)
		{
			result = ProcessPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)fmatch).cdr, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Exactly one argument is required.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			result = ProcessPairString(exp.car, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Only a string argument continues, as its character list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			result = ProcessPairChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Starts the split with an empty CompNameSymbol segment at the first character.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ScanPairSegments(exp, exp, cframe, env, globals);

		return result; 
	}
	
	
	/// <summary>
	/// Same split as ScanSegmentSequence, on the DotColon path; its retry promise uses label 3,
	/// which call maps back here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanPairSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframerin = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom siseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CompNameSymbol, siseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((result = SkipPairSeparator(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, iseg, cframerin, env, globals));
			}
			exp = exp.cdr;
		siseg.setEnd(exp);
		}
		return SkipPairSeparator(exp, cframe, env, globals);

	}
	
	
	/// <summary>
	/// Same as SkipSeparatorTail, continuing into ScanPairRest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipPairSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeAtomTable.UnderscoreCharacter))
		{
			exp = exp.cdr;
		}
		else
		{
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return ScanPairRest(exp, exp, cframe, env, globals);

	}
	
	
	/// <summary>
	/// Same as ScanRestSegments; a multi-frame check resumes through label 2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframerin = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom siseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventNameSymbol, siseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((result = CheckPairAbsent(exp.car, cframerin, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					cframerin = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				}
				else
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, iseg, env, globals));
				}
			}
			else
			{
	return FinishPairScan(exp, cframe, env, globals);
			}
		siseg.setEnd(exp);
		}
		return FinishPairScan(exp, cframe, env, globals);

	}
	
	
	/// <summary>
	/// Same negated marker test as CheckAbsentMarker.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairAbsent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (MatchPairMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
		result = cframe;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Succeeds only when the list is exhausted.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishPairScan(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			result = cframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Same equalp test against UnderscoreCharacter as MatchMarkerAtom.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (exp.equalp(UpgradeAtomTable.UnderscoreCharacter))
		{
			result = cframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// IdColon alternative, tried first by InterleaveClause. The IdColon form itself must hold
	/// exactly one string argument.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTripleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable fmatch = null;
		fmatch = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdColonSymbol); if (fmatch != null)
		{
			result = ProcessTripleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)fmatch).cdr, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Exactly one argument is required.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTripleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			result = ProcessTripleString(exp.car, cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Only a string argument continues, as its character list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTripleString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			result = ProcessTripleChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Starts the split with an empty CompNameSymbol segment at the first character.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTripleChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ScanTripleSegments(exp, exp, cframe, env, globals);

		return result; 
	}
	
	
	/// <summary>
	/// Same split as ScanSegmentSequence, on the IdColon path; its retry promise uses label 1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTripleSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframerin = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom siseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CompNameSymbol, siseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((result = SkipTripleSeparator(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, cframerin, env, globals));
			}
			exp = exp.cdr;
		siseg.setEnd(exp);
		}
		return SkipTripleSeparator(exp, cframe, env, globals);

	}
	
	
	/// <summary>
	/// Same as SkipSeparatorTail, continuing into ScanTripleRest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipTripleSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeAtomTable.UnderscoreCharacter))
		{
			exp = exp.cdr;
		}
		else
		{
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return ScanTripleRest(exp, exp, cframe, env, globals);

	}
	
	
	/// <summary>
	/// Same as ScanRestSegments; a multi-frame check resumes through label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTripleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframerin = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom siseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventNameSymbol, siseg));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((result = CheckTripleAbsent(exp.car, cframerin, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					cframerin = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				}
				else
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, iseg, env, globals));
				}
			}
			else
			{
	return FinishTripleScan(exp, cframe, env, globals);
			}
		siseg.setEnd(exp);
		}
		return FinishTripleScan(exp, cframe, env, globals);

	}
	
	
	/// <summary>
	/// Same negated marker test as CheckAbsentMarker.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTripleAbsent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (MatchTripleMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
		result = cframe;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Succeeds only when the list is exhausted.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTripleScan(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			result = cframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Same equalp test against UnderscoreCharacter as MatchMarkerAtom.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if (exp.equalp(UpgradeAtomTable.UnderscoreCharacter))
		{
			result = cframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Body 2 binder. A one-element list binds ExpStrSymbol to its element; any other length fails,
	/// and apply falls back on exp.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			fframe = fframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ExpStrSymbol, exp.car));
			result = fframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Calls the IsEqualSymbol function with the GetRightSideSymbol result for the ExpStrSymbol
	/// value and with that value itself. When the head of the answer is Globals.FALSE, it returns
	/// GetMostRightSymbol applied to the right side; otherwise it returns the ExpStrSymbol value
	/// unchanged. On the FALSE path the GetRightSideSymbol function is called twice. If the right
	/// side of v is judged equal to v, for example, v comes back without GetMostRightSymbol being
	/// called.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConditionalPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(SymbolRegistry.GetRightSideSymbol).apply(env.lookupVariable(SymbolRegistry.ExpStrSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ExpStrSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.GetMostRightSymbol).apply(env.lookupVariable(SymbolRegistry.GetRightSideSymbol).apply(env.lookupVariable(SymbolRegistry.ExpStrSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(SymbolRegistry.ExpStrSymbol));

		return result; 
	}
	
	
	/// <summary>
	/// Body 1 binder, with the same length check and ExpStrSymbol binding as BindFirstArgument.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstCandidate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			fframe = fframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ExpStrSymbol, exp.car));
			result = fframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Mirror of ApplyConditionalPair that uses GetLeftSideSymbol and GetMostLeftSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConditionalSwap(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(SymbolRegistry.GetLeftSideSymbol).apply(env.lookupVariable(SymbolRegistry.ExpStrSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ExpStrSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.GetMostLeftSymbol).apply(env.lookupVariable(SymbolRegistry.GetLeftSideSymbol).apply(env.lookupVariable(SymbolRegistry.ExpStrSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(SymbolRegistry.ExpStrSymbol));

		return result; 
	}
	
	
	/// <summary>
	/// Body 0 binder: binds PmeSymbol to the single argument.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			fframe = fframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PmeSymbol, exp.car));
			result = fframe;
		}
		else
		{
	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return result; 
	}
	
	
	/// <summary>
	/// Defines ControlExtendersTypesSymbol in env on every call, then looks the PmeSymbol value up
	/// in it through GetSymbol and turns the IsNullSymbol answer into Globals.TRUE or
	/// Globals.FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNegatedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		// The argument list holding ControlExtenderName is built on first use and cached in
		// UpgradeAtomTable.PendingCompound13, so later calls reuse the same compound. The
		// AmpTypeSymbol function is applied to that list, and its result goes to the callable that
		// MUtils.the_sexecuting forms from GetTypeSymbol and the SymbolTableSymbol value.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp definition = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.ControlExtendersTypesSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.AmpTypeSymbol).apply((UpgradeAtomTable.PendingCompound13 != null ? UpgradeAtomTable.PendingCompound13 : UpgradeAtomTable.PendingCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeAtomTable.ControlExtenderName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		// Evaluates every pending solution of the defined value, so it is fully computed before
		// ControlExtendersTypesSymbol is read on the next line.
		definition.forceAllSolutions();
		// The inner conditional negates the IsNullSymbol answer: a non-FALSE head gives
		// Globals.FALSE, and a FALSE head gives Globals.TRUE. The outer conditional then maps the
		// head of that negation to Globals.TRUE or Globals.FALSE, so the returned value is always
		// one of those two.
		result = (env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetSymbol, env.lookupVariable(SymbolRegistry.ControlExtendersTypesSymbol)).apply(env.lookupVariable(SymbolRegistry.PmeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

		return result; 
	}
	
	
}
}
