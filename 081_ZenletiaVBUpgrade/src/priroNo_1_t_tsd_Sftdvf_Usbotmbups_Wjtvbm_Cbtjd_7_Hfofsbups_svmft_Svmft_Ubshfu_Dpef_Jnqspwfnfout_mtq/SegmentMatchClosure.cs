/*
 * Runs four pattern-matching rewrite rules from one closure, with closureid choosing which rule
 * apply runs. Each rule turns the argument list into one or more binding frames, and a body then
 * evaluates against the closure's environment adjoined with a frame. Matching steps extend frames
 * with addBinding, test bound values by calling functions looked up in the environment, and chain
 * further steps through flatmap, interleave and promises. Those promises carry a numeric label
 * plus captured state back into call, so each label used when building a GenericInternalFunction
 * or GenericPromise must stay in step with its case in call. When no frame is produced, apply
 * returns an empty stream, hands a symbol back unchanged, or throws, depending on the caller's exp
 * argument.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	/// <summary>
	/// Besides closureid the class holds no state of its own; the environment the bodies run in
	/// comes from the ClosureAtom base, set by the constructor and replaced per copy by getcopy.
	/// The matching methods return KStream.theEmptyStream for no match, a Frame for a single match,
	/// or a stream of frames.
	/// </summary>
	[Serializable]
	public class SegmentMatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Rule 3 needs at least one argument: it binds the first to ErrorNumber and the remaining
		/// list to Params through BindSegmentFrame. An empty argument list yields the empty stream,
		/// which apply treats as no match. For args (e m1 m2) the frame binds ErrorNumber to e and
		/// Params to a segment starting at (m1 m2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// addBinding's result is assigned back because the extended frame, not the starting
			// one, is what becomes the match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ErrorNumber,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) );
				// Drops the first argument so the Params segment starts at the second one.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The frame built here is returned as the single match result.
			return BindSegmentFrame(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Params to a segment from exp to the end of the list; the binding is made even when
		/// exp is nil, so this step has no failing branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Params,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
		}
		/// <summary>
		/// Rule 3 body, run in env adjoined with a frame from StartSegmentMatch. It first defines
		/// ExceptionName as GetExceptionName applied to ErrorNumber. It then defines
		/// ErrorNumberString: if IsNumber on ErrorNumber gives a head other than FALSE, it is
		/// NumberToString of ErrorNumber; otherwise it is a PercentCall built from PercentDot over
		/// ErrorNumber and PercentId of the ToStringMethod compound, plus an empty PercentParam.
		/// KeywordAtomTable.CachedCompound15 is built on first use and reused. forceAllSolutions is
		/// called on each definition before the next step reads the variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteMatchQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.ExceptionName,env.lookupVariable(ParserSymbols.GetExceptionName).apply(env.lookupVariable(ParserSymbols.ErrorNumber).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.ErrorNumberString,env.lookupVariable(ParserSymbols.IsNumber).apply(env.lookupVariable(ParserSymbols.ErrorNumber).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(ParserSymbols.NumberToString).apply(env.lookupVariable(ParserSymbols.ErrorNumber).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals):env.lookupVariable(ParserSymbols.PercentCall).apply(env.lookupVariable(ParserSymbols.PercentDot).apply(env.lookupVariable(ParserSymbols.ErrorNumber).crossCons(env.lookupVariable(ParserSymbols.PercentId).apply((KeywordAtomTable.CachedCompound15 = KeywordAtomTable.CachedCompound15 == null?new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KeywordAtomTable.ToStringMethod,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):KeywordAtomTable.CachedCompound15),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.PercentParam).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
			// Returns PercentThrow of a PercentNew over PercentUserType(ExceptionName), whose one
			// parameter is PercentPlus over CollapseConcatenations of ErrorNumberString followed
			// by GetNewExceptionParams(Params). Params is a segment and is added with crossAppend,
			// while single values use crossCons.
			return env.lookupVariable(ParserSymbols.PercentThrow).apply(env.lookupVariable(ParserSymbols.PercentNew).apply(env.lookupVariable(ParserSymbols.PercentUserType).apply(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ParserSymbols.PercentParam).apply(env.lookupVariable(ParserSymbols.PercentPlus).apply(env.lookupVariable(ParserSymbols.CollapseConcatenations).apply(env.lookupVariable(ParserSymbols.ErrorNumberString).crossCons(env.lookupVariable(ParserSymbols.GetNewExceptionParams).apply(env.lookupVariable(ParserSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Rule 2 looks anywhere in the argument list for two adjacent elements that both pass the
		/// IsString test. It binds S1 to the elements before them, X and Y to the pair, and S2 to
		/// everything after. An empty list is not rejected here; MatchSequenceFrom then yields the
		/// empty stream because its loop never runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSequenceMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// exp and iseg start equal; iseg stays fixed as the start of S1 while exp advances.
			return MatchSequenceFrom(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries each split point from exp onwards, stops at the first position where the pair
		/// matches, and defers later positions to a promise so alternatives are produced lazily.
		/// Example: for (a "p" "q" b), position a fails because X=a is not a string, so S1 widens
		/// to (a). At "p", X="p", Y="q" and S2=(b) give a frame, and the promise resumes the search
		/// at ("q" b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The promise gets the frame as passed in, without this call's S1 binding, so a
			// resumed search starts from it and binds its own S1.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame currentcframe=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchrestult=null;
			// The segment runs from iseg to exp. It starts empty and is widened in place through
			// setEnd as the loop advances, so the S1 binding made below follows the new end
			// without rebinding.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segvar));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// MatchFirstElement returns the empty stream unless both the element here and the
				// one after it pass the tests.
				if((matchrestult= MatchFirstElement(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 7 in call resumes this search at exp.cdr with the same iseg and
					// original frame, and interleave combines those later matches with the ones
					// found here.
					return matchrestult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,(int)(7),new object[]{exp,iseg,currentcframe,env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals}));
				}
				// Advancing exp and then setting the segment end keeps S1 equal to the elements
				// skipped so far.
				exp = exp.cdr;
				segvar.setEnd(exp);
			}
			// exp is nil here, so this call yields the empty stream, meaning no position matched.
			return MatchFirstElement(exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds X to the current element and keeps the frame only when the IsString test accepts
		/// X, through CompleteMatchStep. It then continues through label 6 with the rest of the
		/// list to bind Y. A nil list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// flatmap runs label 6 once for each frame that survived the test, passing that
				// frame as arg and the list tail in state[0].
				return CompleteMatchStep(BindElementFrame(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(int)(6),new object[]{exp.cdr,env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Handles the second element of the pair: it needs a non-nil rest, binds Y to its head,
		/// filters with FinishMatchStep, and then label 5 binds S2 to what follows. A string that
		/// is the last element therefore cannot start a match, since nothing is left for Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return FinishMatchStep(BindMatchedElement(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(int)(5),new object[]{exp.cdr,env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for label 5; S2 takes every element after Y, possibly none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentPattern(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds S2 to the segment from exp to the end of the list and returns the frame, with no
		/// failing branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
		}
		/// <summary>
		/// Filters a frame by running the IsString test on Y in env adjoined with that frame. An
		/// empty answer stream drops the frame. A single answer keeps the frame unless that answer
		/// is FALSE. Several answers go through label 4, which yields the frame once per non-FALSE
		/// answer, so the same frame can appear more than once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatchStep(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			result=MatchEnvironmentStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				if(result.isSingletonStream() )
			{
				    // The singleton stream itself is compared against Globals.FALSE, not its head.
				    if(result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				    {
					        // On success the frame, not the test's value, becomes the result, so
					        // later steps can keep extending it.
					        result = matchresult;
				    }
				    else
				    {
					        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				    }
			}
			else
			{
				// Label 4 receives the frame in state[0] and each answer as arg.
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(int)(4),new object[]{matchresult}));
			}
			return result;
		}
		/// <summary>
		/// Looks up both IsString and Y in env, so env must already include the frame binding Y;
		/// FinishMatchStep performs that adjoin.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnvironmentStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Returns the extended frame itself as a one-frame result, so the caller can treat it as a
		/// match stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Y,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Applies the same filtering as FinishMatchStep, but to X through ApplyElementMatcher and
		/// label 3; if the acceptance rule changes, both methods need the same change.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteMatchStep(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			result=ApplyElementMatcher(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				if(result.isSingletonStream() )
			{
				    if(result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				    {
					        result = matchresult;
				    }
				    else
				    {
					        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				    }
			}
			else
			{
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(int)(3),new object[]{matchresult}));
			}
			return result;
		}
		/// <summary>
		/// Needs env to contain X, which the adjoin in CompleteMatchStep supplies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyElementMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Binds X to the element without evaluating or checking it; the check happens afterwards
		/// in CompleteMatchStep.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Rule 2 body: rebuilds the list as S1 spliced, then StringAppend(X, Y) as one element,
		/// then S2 spliced, and passes that list to CollapseConcatenations. With S1=(a), X="p",
		/// Y="q" and S2=(b), the list holds a, the StringAppend result for "p" and "q", then b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegmentResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.CollapseConcatenations).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.StringAppend).apply(env.lookupVariable(ParserSymbols.X).crossCons(env.lookupVariable(ParserSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}
		/// <summary>
		/// Rule 1 binds Elements to a segment covering the whole argument list, including an empty
		/// one, so this rule does not reject any argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentSequenceFrame(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSequenceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Elements,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
		}
		/// <summary>
		/// Rule 1 body: returns the Elements binding as it stands, so the result is the segment of
		/// all arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSegmentValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Elements);
		}
		/// <summary>
		/// Rule 0 requires the first argument to pass WfeHelper.wfeFunctorCheckExpression against
		/// PercentNothing and to have nothing after its head; the remaining arguments are then
		/// bound to RestParams through label 0. An empty argument list, or a first argument that
		/// fails either check, yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Label 0 receives the frame from CheckFunctorHead as arg and the argument tail in
				// state[0].
				return CheckFunctorHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(int)(0),new object[]{exp.cdr,env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Entry point for label 0; RestParams is bound to an empty tail when the first
			// argument was the only one.
			return BindSegmentBody(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds RestParams to the segment from exp to the end of the list and returns the frame,
		/// with no failing branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.RestParams,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
		}
		/// <summary>
		/// Replaces exp with what the WfeHelper check returns, and treats a null result as no
		/// match. A non-null result is cast to Compound, and CheckEmptyTail then requires its cdr
		/// to be nil. The frame passes through unchanged because this check binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentNothing)) != null)
			{
				return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the frame untouched as the match when exp is nil, and the empty stream
		/// otherwise, so any extra element makes the rule fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0 body: applies GetNewExceptionParams to the RestParams segment spliced into its
		/// argument list and returns that result directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.GetNewExceptionParams).apply(env.lookupVariable(ParserSymbols.RestParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Dispatches GenericInternalFunction and GenericPromise continuations created in this
		/// class; label picks the step and state holds what was captured when the continuation was
		/// built. Labels 9, 8, 2 and 1 run the bodies of rules 3, 2, 1 and 0 on one frame. Label 7
		/// resumes the rule 2 search. Labels 6, 5 and 0 continue a match with arg as the frame so
		/// far. Labels 4 and 3 filter by a predicate answer. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,Object []state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label)
			{
				case (9):
					// Here arg is a stream whose head is the frame. The adjoined environment goes
					// into the static InternalFunction.addjoinresult field and is read back from
					// there for the body call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = ExecuteMatchQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case (8):
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = AppendSegmentResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case (7):
					// state[0] is the position where the previous match was found; starting at its
					// cdr skips that position, so a split point is not tried twice.
					result = MatchSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case (6):
					// Here arg is the frame itself rather than a stream of frames, so it is cast
					// directly.
					result = MatchRestElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case (5):
					result = StartSegmentPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case (4):
					// Yields the captured frame for a non-FALSE answer and the empty stream for
					// FALSE; this is the multi-answer counterpart of the singleton branch in
					// FinishMatchStep.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case (3):
					// Same as label 4, but for answers from the X test in CompleteMatchStep.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case (2):
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = LookupSegmentValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case (1):
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = CollectSegmentResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case (0):
					result = MatchSegmentBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the rule apply runs, 0 to 3; any other value leaves both matchresult and result
		/// null, so apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// env goes to the ClosureAtom base, where call and apply read it as env.
		/// </summary>
		public SegmentMatchClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is ParserSymbols.CallXOperator,
		/// every matching frame is passed through the body by flatmap and the results form a
		/// stream. For any other exp only the first frame (getHead) is used and the body result is
		/// returned directly. With no match, CallXOperator gets the empty stream, a SymbolAtom exp
		/// is returned unchanged, and anything else raises OutOfTheLanguageException carrying exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// Declared outside the switch so the no-match check after it can see the chosen rule's
			// result.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
			switch(closureid)
			{
				case(3):
					matchresult= StartSegmentMatch(args,env,globals);
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != ParserSymbols.CallXOperator)
						{
							result = ExecuteMatchQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()),globals);
						}
						else
						{
							// Label 9 leads to ExecuteMatchQuery for each frame, with globals
							// captured as state[0].
							result = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(int)(9),new object[]{globals}));
						}
					}
					break;
				case(2):
					matchresult= StartSequenceMatch(args,env,globals);
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != ParserSymbols.CallXOperator)
						{
							result = AppendSegmentResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()),globals);
						}
						else
						{
							// Label 8 leads to AppendSegmentResults for each frame.
							result = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(int)(8),new object[]{globals}));
						}
					}
					break;
				case(1):
					matchresult= StartSegmentSequence(args,env,globals);
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != ParserSymbols.CallXOperator)
						{
							result = LookupSegmentValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()),globals);
						}
						else
						{
							// Label 2 leads to LookupSegmentValue for each frame.
							result = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(int)(2),new object[]{globals}));
						}
					}
					break;
				case(0):
					matchresult= MatchSegmentArguments(args,env,globals);
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != ParserSymbols.CallXOperator)
						{
							result = CollectSegmentResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()),globals);
						}
						else
						{
							// Label 1 leads to CollectSegmentResults for each frame.
							result = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,(int)(1),new object[]{globals}));
						}
					}
					break;
			}
			// Runs only when the chosen rule produced no frame; otherwise the result set inside
			// the switch is kept.
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == ParserSymbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol is given back as its own value, so a call on an unmatched symbol
					// stays as it was.
					result = exp;
				}
				else
				{
					// Any other non-matching exp falls outside what these rules accept and raises
					// the exception with exp attached.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a closure for the same rule bound to another environment; globals is passed as
		/// null because the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentMatchClosure(this.closureid,env,null);
		}
	}
}
