/*
 * Implements a runtime closure whose apply runs one of four bodies chosen by closureid, and each
 * body first matches its argument list against a pattern. Body 3 splits a function reference's Id
 * string at its last UnderscoreChar into a component name and an event name. It then gathers facts
 * about them through environment variables and rewrites the call parameters through a chain of
 * looked-up functions. Body 2 searches a segment for an OptParam element, body 1 answers FALSE for
 * one argument, and body 0 splits an Id string and asks EventIsFromUser. Searches that yield
 * several frames continue through call by integer label, and an unmatched pattern falls back on
 * exp.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// closureid is the only field declared here, set by the constructor and carried over by
	/// getcopy. Other data lives in the environment the closure holds or receives. Each matcher
	/// returns a frame or value on success and KStream.theEmptyStream on no match, and callers test
	/// for that exact object.
	/// </summary>
	[Serializable]
	public class QueryClosure6 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Pattern for body 3. It succeeds only when args has exactly three elements and returns a
		/// frame binding them, in order, to FunctionRef, CallParams and IsIndexer. Any other length
		/// gives the empty stream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeTripleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// frame is reassigned from each addBinding result, so the frame returned below holds
			// all three bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, exp.car));
				// exp is advanced by cdr after each binding so that the next car is the next
				// argument.
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CallParams, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsIndexer, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body 3, run in the environment holding MakeTripleFrame's bindings. It first defines
		/// every variable later steps read, with defaults: no event, not a control array, event
		/// supported and nil names. FirstParam is taken from CallParams before any trimming. It
		/// then fills the names from FunctionRef, gathers component and event facts only when the
		/// names differ, and passes the parameter list through FunctionArgs, RelocateArguments,
		/// optionally FixOptionalDefaultValues, and conditionally ApplyFixByRef. Each step's result
		/// is forced with forceAllSolutions before the next step reads the variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsEvent, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsEventFromUser, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsControlArrayCheck, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsEventSupported, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.FirstParam, env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.CallParams).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EventName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComponentNameKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// Sets EventName and ComponentNameKey when FunctionRef fits one of SolveFirstClause's
			// two patterns. When neither fits, both remain the nil defined just above, and those
			// are the values compared next.
			SolveFirstClause(env, globals).forceAllSolutions();
			// namesDiffer is true only when Equal returns FALSE for the pair. For example, a
			// reference that splits into component Text1 and event Change compares two different
			// strings, so the component and event facts are gathered next.
			bool namesDiffer = env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.ComponentNameKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if (namesDiffer)
			{
				// AdvanceSearch overwrites the four flags defined at the top. When it is skipped
				// they keep their defaults, so IsControlArrayCheck stays FALSE and the parameter
				// list is never trimmed or prefixed again.
				AdvanceSearch(env, globals).forceAllSolutions();
			}
			// For a control array the first call parameter is dropped from CallParams. FirstParam
			// already holds that parameter, which is why it had to be defined before this step,
			// and the final return puts it back in front.
			if (env.lookupVariable(Symbols.IsControlArrayCheck).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				env.setVariable(Symbols.CallParams, env.lookupVariable(Symbols.SegmentRest).apply(env.lookupVariable(Symbols.CallParams).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ModifiedParameters, env.lookupVariable(Symbols.CallParams))).forceAllSolutions();
			// FunctionArgs receives FunctionRef followed by the parameters spread out as separate
			// arguments (crossAppend). RelocateArguments on the next line receives the list as one
			// argument (crossCons). Each result replaces ModifiedParameters, so these rewrites
			// compose in the order written.
			env.setVariable(Symbols.ModifiedParameters, env.lookupVariable(Symbols.FunctionArgs).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.ModifiedParameters).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.ModifiedParameters, env.lookupVariable(Symbols.RelocateArguments).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.ModifiedParameters).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// FixOptionalDefaultValues runs only when the GenerateCsharp variable holds anything
			// other than FALSE.
			if (env.lookupVariable(Symbols.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				env.setVariable(Symbols.ModifiedParameters, env.lookupVariable(Symbols.FixOptionalDefaultValues).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.ModifiedParameters).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventCheck;
			// eventCheck is IsEventSupported only for an event that EventIsFromUser answered FALSE
			// for; in every other case it is FALSE. With the defaults from the top of this method,
			// IsEvent is FALSE, so eventCheck is FALSE.
			if (env.lookupVariable(Symbols.IsEvent).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
				&& env.lookupVariable(Symbols.IsEventFromUser).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				eventCheck = env.lookupVariable(Symbols.IsEventSupported);
			}
			else
			{
				eventCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			// The flatmap chain through labels 12, 11 and 10 acts as an ordered or. It yields
			// eventCheck if that is not FALSE, otherwise IsIndexer if that is not FALSE, otherwise
			// the result of IsDataEnvironmentElement on FunctionRef. It yields FALSE only if all
			// three are FALSE. ApplyFixByRef runs only in that all-FALSE case. A symbolic value
			// reaching any link throws UnknownErrorException.
			if (eventCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// ApplyFixByRef gets four arguments: FunctionRef, the current parameter list, a
				// literal FALSE and the control-array flag.
				env.setVariable(Symbols.ModifiedParameters, env.lookupVariable(Symbols.ApplyFixByRef).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.ModifiedParameters).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(Symbols.IsControlArrayCheck).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
			}
			// Without a control array the rewritten list is returned as it stands.
			if (env.lookupVariable(Symbols.IsControlArrayCheck).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(Symbols.ModifiedParameters);
			}
			// For a control array, Segment receives FirstParam followed by the rewritten
			// parameters spread out, so the parameter removed earlier is restored in front of
			// them.
			return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.FirstParam).crossCons(env.lookupVariable(Symbols.ModifiedParameters).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Label 12, the first link of RunQuery's condition chain. A non-FALSE constant is returned
		/// unchanged. FALSE moves on to IsIndexer, whose value is passed to label 11. A symbolic
		/// argument cannot be decided and raises UnknownErrorException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWithFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(Symbols.IsIndexer).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{env, globals}));
			}
			return arg;
		}
		/// <summary>
		/// Label 11. A non-FALSE value passes through unchanged. On FALSE, IsDataEnvironmentElement
		/// is applied to FunctionRef and its result goes to label 10. Symbolic input throws, as in
		/// the other links.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWithNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isDataEnvironment = env.lookupVariable(Symbols.IsDataEnvironmentElement).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				return isDataEnvironment.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{env, globals}));
			}
			return arg;
		}
		/// <summary>
		/// Label 10, the last link. Any constant, FALSE or not, comes back as it is, so this value
		/// becomes the result of the chain; only a symbolic argument is rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Gathers facts about the component named by ComponentNameKey and the event named by
		/// EventName, both set by SolveFirstClause by this point. ComponentType comes from running
		/// GetType against SymbolTable on IdSymbol of the component name. It is defined here
		/// because the EventIsFromUser call two steps later reads it. The value returned is the
		/// stream from the final setVariable, which RunQuery forces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdvanceSearch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComponentType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.ComponentNameKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// IsControlArrayCheck is derived from the same IdSymbol form of the component name
			// that ComponentType used.
			env.setVariable(Symbols.IsControlArrayCheck, env.lookupVariable(Symbols.IsControlArray).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.ComponentNameKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// CheckIfThisIsAnEvent receives FunctionRef and SegmentLength of CallParams, taken
			// before any control-array trimming.
			env.setVariable(Symbols.IsEvent, env.lookupVariable(Symbols.CheckIfThisIsAnEvent).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.CallParams).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// EventIsFromUser needs ComponentType, so this line must stay after the definition
			// above.
			env.setVariable(Symbols.IsEventFromUser, env.lookupVariable(Symbols.EventIsFromUser).apply(env.lookupVariable(Symbols.ComponentType).crossCons(env.lookupVariable(Symbols.EventName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			return env.setVariable(Symbols.IsEventSupported, env.lookupVariable(Symbols.IsUcArraySupportedEvent).apply(env.lookupVariable(Symbols.EventName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		/// <summary>
		/// Tries two patterns against the head of FunctionRef, each starting from an empty
		/// PairFrame. Only the first frame of a successful match is used. The first pattern needs
		/// an Id form whose single argument is a string containing the UnderscoreChar marker, and
		/// it binds ComponentName and EventNameText. The second accepts an Id form with any single
		/// argument and binds only EventNameText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functionRef = env.lookupVariable(Symbols.FunctionRef).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Pattern order matters. A string that splits at a marker is handled here. Any other
			// single-argument Id form, including a string with no marker, reaches the second
			// pattern.
			if ((result = TryFirstClause(functionRef, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// env is reassigned only locally, so the caller never sees ComponentName or
				// EventNameText. Results travel back only through setVariable on EventName and
				// ComponentNameKey.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return UpdateSearchState(env, globals);
			}
			if ((result = TryAlternateFrame(functionRef, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return FinishWithFrame(env, globals);
			}
			// Neither pattern matched. Nothing is set, and RunQuery forces and then drops this
			// nil.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Result of the second pattern. EventName takes the Id argument exactly as matched,
		/// without passing it through String, and the component key falls back to
		/// CurrentModuleName. For example, an Id form holding the string Load, which has no marker,
		/// gives EventName Load and the current module name as ComponentNameKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(Symbols.EventName, env.lookupVariable(Symbols.EventNameText)).forceAllSolutions();
			return env.setVariable(Symbols.ComponentNameKey, env.lookupVariable(Symbols.CurrentModuleName));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternateFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression means the form is headed by
			// IdSymbol. It is then used as a Compound whose cdr holds the arguments; null means
			// the head did not match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return AddSingleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument: the list must be non-nil with a nil tail. That argument is
		/// bound to EventNameText. Zero arguments, or two or more, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventNameText, exp.car));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Result of the first pattern. ComponentName and EventNameText are bound to segments of
		/// the string's character list, so their characters are spread out as separate arguments to
		/// String through crossAppend. For Command1_Click, with the marker written as _, the
		/// results are String of Command1 as ComponentNameKey and String of Click as EventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateSearchState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(Symbols.EventName, env.lookupVariable(Symbols.String).apply(env.lookupVariable(Symbols.EventNameText).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			return env.setVariable(Symbols.ComponentNameKey, env.lookupVariable(Symbols.String).apply(env.lookupVariable(Symbols.ComponentName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		/// <summary>
		/// Same Id check as TryAlternateFrame, but the argument list goes to TryClauseBody, which
		/// demands a single string argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return TryClauseBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument is required, as in AddSingleBinding, and that argument is then
		/// tested for being a string atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryClauseBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchStringAtom(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a StringAtom can match, and the segment search walks its toCharList characters. Any
		/// other atom or compound gives the empty stream, which lets SolveFirstClause try the
		/// second pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the split with the component segment anchored at the first character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches for where ComponentName ends. ComponentName is a SegmentAtom starting at iseg
		/// whose end moves forward with exp, so it covers the characters before the current
		/// position. At that position SkipLeadingToken needs the marker followed by a remainder
		/// with no marker. A hit is interleaved with a label 9 promise that resumes one character
		/// later from startFrame. For a_b_c with marker _, the first _ fails because b_c still
		/// holds a marker. The second _ succeeds with ComponentName a_b and EventNameText c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// startFrame keeps the frame without the ComponentName binding, so a resumed search
			// binds a fresh segment rather than the one mutated by this loop.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ComponentName, segment));
			// The first attempt uses an empty ComponentName, so a string starting with the marker
			// matches with an empty component part.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = SkipLeadingToken(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[]{exp, iseg, startFrame, env, globals}));
				}
				// ComponentName is extended by one character before the next attempt; setEnd
				// changes the segment already held in cframe.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so SkipLeadingToken returns the empty stream, and a string with no
			// usable marker gives no match.
			return SkipLeadingToken(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingToken(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The current character must be the UpgradeSymbols.UnderscoreChar marker; the end of
			// the list or any other character gives the empty stream. The marker is skipped and
			// belongs to neither segment.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.UnderscoreChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return ProcessSegmentItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds EventNameText to the characters from iseg to the end of the list, checking each
		/// one through ContinueIfNotEmpty, which rejects the marker. The first marker found stops
		/// the walk, and ReturnIfAtEnd then fails because characters remain. Reaching nil returns
		/// cframe, so the event part contains no further marker. A string ending in the marker
		/// matches with an empty EventNameText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// cframe gains the binding once, before the walk. The per-item checks receive
			// itemFrame, which is not the frame returned.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventNameText, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = ContinueIfNotEmpty(exp.car, itemFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return ReturnIfAtEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// When an item check yields something other than a single frame, label 8 resumes
				// this loop for each frame it yields, with the remaining characters and iseg
				// carried in its state.
				if (!result.isSingletonStream())
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp, iseg, env, globals}));
				}
				itemFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				// The segment is extended only after the item has passed, so it never includes a
				// rejected marker.
				segment.setEnd(exp);
			}
			return ReturnIfAtEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts MatchesMarker: an item equal to the marker gives the empty stream, and any other
		/// item returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueIfNotEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (MatchesMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with cframe only when the whole list has been consumed. A walk stopped early by
		/// a marker leaves exp non-nil and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns cframe when exp is equalp to UnderscoreChar; otherwise it returns the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(UpgradeSymbols.UnderscoreChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Pattern for body 2. args must hold exactly one element, and that element must be a
		/// SegmentAtom. The elements it spans are searched for an OptParam form, starting from an
		/// empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return EvaluateSegmentArg(exp.car, frame, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Any value other than a SegmentAtom gives the empty stream. For a segment, segmentValue
		/// supplies the list of elements it spans.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ProcessSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position for an OptParam element that ProcessArgList accepts. S0 is a
		/// SegmentAtom over the elements before that position and is extended with setEnd as the
		/// search moves on. Each hit is interleaved with a label 6 promise that resumes one element
		/// later from startFrame, so every fitting element can yield a solution. For example, in
		/// [a, (OptParam (Id x) 5), b] the attempt fails at a and succeeds at the second element
		/// with S0 = [a].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S0, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = ProcessArgList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// At nil ProcessArgList returns the empty stream, which ends the search.
			return ProcessArgList(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element at the current position must be an OptParam form. Each frame from that match
		/// goes, with the elements after it, to label 5, which binds them to S1; in the example
		/// above S1 becomes [b].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return EvaluateFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddRestBinding(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds S1 to a SegmentAtom from exp through to the end of the list. It always
			// succeeds, including when exp is nil and the segment is empty.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires an OptParamSymbol head, whose argument list goes on to the ByVal, Id and
			// value checks.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptParamSymbol)) != null)
			{
				return EvaluateFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateArgsLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds IsByVal to the run of leading arguments that are each a ByValSymbol form with no
		/// arguments, extending the segment with setEnd; no shorter run is tried. The first
		/// argument that does not fit goes to FinishArguments. Running out of arguments sends nil
		/// there, which fails. For example, in (OptParam (ByVal) (Id x) 5) IsByVal covers (ByVal),
		/// Name is x and Value is 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = EvaluateArgument(exp.car, itemFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return FinishArguments(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// A ByVal check that yields something other than a single frame is resumed through
				// label 4 with the remaining arguments.
				if (!result.isSingletonStream())
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, iseg, env, globals}));
				}
				itemFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				segment.setEnd(exp);
			}
			return FinishArguments(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each argument in the run is checked by EvaluateWithFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateWithFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs an element where the run stopped, and that element must be an Id form. The
		/// elements after it go through label 3, which demands exactly one more. cframe, which
		/// carries IsByVal, is the frame extended here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return EvaluateHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Value to the single element after the Id form; no element, or more than one,
			// fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, exp.car));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Id head check for the element that ends the ByVal run.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return BindHeadFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Id form must have exactly one argument, and that argument is bound to Name.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, exp.car));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A ByValSymbol form counts only if it has no arguments of its own, as CheckNoArgsLeft
			// requires.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol)) != null)
			{
				return CheckNoArgsLeft(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoArgsLeft(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds with the frame only for an empty argument list.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Result of body 2 and of label 7. It is TRUE whatever the frame binds; the frame only
		/// shows that the pattern matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Pattern for body 1. Exactly one argument of any kind gives an empty frame, and the
		/// argument itself is not inspected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrameForArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Result of body 1 once its pattern has matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Pattern for body 0. There must be exactly one argument, an Id form holding one string.
		/// The string's characters are split at a marker as on the SolveFirstClause path, but here
		/// C is bound to the part before the marker and E to the part after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ExpandFunctor(exp.car, frame, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same IdSymbol head check as TryFirstClause, used with the C and E bindings.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return ExpandArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Id form must have exactly one argument.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ExpandStringAtom(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a StringAtom continues; any other argument gives the empty stream and body 0
			// falls back on exp.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ExpandCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the split with C anchored at the first character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProcessClauseSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split as ProcessSegment, with C in place of ComponentName. Marker positions are
		/// tried from the left, and a hit is interleaved with a label 1 promise that resumes one
		/// character later. Only a marker with no later marker gives a frame, so for a_b_c, with
		/// marker _, C is a_b and E is c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.C, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = ProcessClauseItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reaching nil makes ProcessClauseItems fail at once, so a string with no usable
			// marker gives no frame.
			return ProcessClauseItems(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The current character must be the marker. The characters after it become the
			// candidate E.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.UnderscoreChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return ProcessClauseList(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds E to the characters from iseg to the end and fails if another marker appears. A
		/// result that is not a single frame continues through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.E, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = ContinueClauseIfNotEmpty(exp.car, itemFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return ReturnClauseFrame(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!result.isSingletonStream())
				{
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));
				}
				itemFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				segment.setEnd(exp);
			}
			return ReturnClauseFrame(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueClauseIfNotEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rejects the marker and returns cframe for any other character, as ContinueIfNotEmpty
			// does.
			if (MatchesClauseMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnClauseFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only after every character has been accepted.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesClauseMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns cframe only for an item equalp to UnderscoreChar.
			if (!exp.equalp(UpgradeSymbols.UnderscoreChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Result of body 0, run with the split frame adjoined. ComponentType is defined by running
		/// GetType against SymbolTable on IdSymbol of String's result for C's characters. The
		/// answer is EventIsFromUser on that type and on String's result for E's characters. This
		/// matches AdvanceSearch's ComponentType and EventIsFromUser steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteClauseQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComponentType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.String).apply(env.lookupVariable(Symbols.C).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.EventIsFromUser).apply(env.lookupVariable(Symbols.ComponentType).crossCons(env.lookupVariable(Symbols.String).apply(env.lookupVariable(Symbols.E).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created in this class. label selects the method, state holds values captured when the
		/// continuation was made, and arg is the value or frame passed along. Promise labels 9, 6
		/// and 1 resume a segment search at state[0].cdr, one position after the last hit, from the
		/// start frame in state[2]. Flatmap labels 8, 4 and 0 resume an item loop with arg as
		/// itemFrame. Labels 12, 11 and 10 form RunQuery's chain, and an unknown label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fw_return = null;
			switch (label)
			{
				case 12: 
					fw_return = ReduceWithFallback(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 11: 
					fw_return = ReduceWithNegation(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 10: 
					fw_return = ReduceToFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 9: 
					fw_return = ProcessSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 8: 
					fw_return = ProcessSegmentItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 7:
					// Labels 7 and 2 serve CallXOperator calls. Each solution frame is adjoined to
					// the closure's own env, and the result is held in
					// InternalFunction.addjoinresult while the body runs; state[0] carries only
					// globals.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					fw_return = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 6: 
					fw_return = ProcessSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 5: 
					// Labels 5 and 3 receive the matched frame as arg and the elements still to be
					// checked in state[0].
					fw_return = BindRestFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 4: 
					fw_return = EvaluateArgsLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 3: 
					fw_return = BindFirstArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					fw_return = ExecuteClauseQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 1: 
					fw_return = ProcessClauseSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 0: 
					fw_return = ProcessClauseList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return fw_return;
		}
		
		/// <summary>
		/// Selects the body that apply runs: 3 for RunQuery, 2 for the OptParam search, 1 for the
		/// single-argument FALSE, and 0 for the split-string query.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Stores cid in closureid and passes env to the base ClosureAtom constructor.
		/// </summary>
		public QueryClosure6(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the body chosen by closureid. Each body first matches args against its pattern. A
		/// successful match has its first frame adjoined to the closure's env before the body runs.
		/// Bodies 2 and 0 differ when exp is Symbols.CallXOperator: they flatmap over every match
		/// frame through labels 7 and 2, giving one result per solution.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fw_return = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fw1 = null;
			switch (closureid)
			{
				case 3: 
					fw1 = MakeTripleFrame(args, env, globals);
					if (fw1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						fw_return = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fw1.getHead()), globals);
					}
					
					break;
				case 2: 
					fw1 = EvaluateFirstArg(args, env, globals);
					if (fw1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Any exp other than CallXOperator uses only the first frame.
						if (exp != Symbols.CallXOperator)
						{
							fw_return = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fw1.getHead()), globals);
						}
						else
						{
							fw_return = fw1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
					
					break;
				case 1: 
					fw1 = EmptyFrameForArgs(args, env, globals);
					if (fw1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						fw_return = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fw1.getHead()), globals);
					}
					
					break;
				case 0: 
					fw1 = ExpandFirstClause(args, env, globals);
					if (fw1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							fw_return = ExecuteClauseQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fw1.getHead()), globals);
						}
						else
						{
							fw_return = fw1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
					
					break;
			}
			// A failed pattern falls back on exp. CallXOperator gets the empty stream, and a
			// SymbolAtom is returned unchanged. Any other expression raises
			// OutOfTheLanguageException carrying exp.
			if (fw1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					fw_return = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					fw_return = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				
			}
			
			return fw_return;
		}
		
		/// <summary>
		/// Makes a new closure with the same closureid bound to the given env. closureid is the
		/// only field declared here, so nothing else is carried over.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure6(closureid, env, null);
		}
	}
}
