using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace TyperCorrector{
		/// <summary>
		/// A ClosureAtom whose behaviour is selected by closureid in apply; the matcher helpers
		/// below return a Frame on success or KStream.theEmptyStream on failure, and callers test
		/// for failure by comparing against that exact stream object.
		/// </summary>
		[global::System.Serializable]
	public class LogicClosure : ClosureAtom {
		/// <summary>
		/// Entry matcher for closure 3. It accepts only an argument list of exactly one element and
		/// starts from the empty frame PairFrame.nil; any other arity returns the empty stream,
		/// which apply treats as no match.
		/// </summary>
		public Flowable EvaluateFirstGoal(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// True only for a one-element list: not nil, and cdr is nil. For (a) it proceeds; for
			// () or (a b) it fails.
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
				return ExpandGoalStream(exp.car, cframe, env, globals);
			} 
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the argument against a KeywordArray form, then continues every resulting frame
		/// through label 15, which binds Type to the same argument. The argument is captured in the
		/// state array before MatchFunctorCall runs, so Type receives the whole form, not its tail.
		/// </summary>
		public Flowable ExpandGoalStream(Sexp exp,Frame cframe,Environment env,Globals globals) {
Flowable join1x2 = null;
join1x2 = MatchFunctorCall(exp,cframe,env,globals);
Flowable join1x3 = join1x2;
LogicClosure closure1x2 = this;
int index1x2 = 15;
DelayedCallInterface defnCallObj = (DelayedCallInterface) closure1x2;
// Label 15 in call resumes at BindGoalFrame with state {exp, env, globals} and the frame from the
// stream as arg.
return join1x3.flatmap(new GenericInternalFunction(defnCallObj,index1x2,new object[]{exp,env,globals}));
}
		
/// <summary>
/// Adds a Type binding to the incoming frame and returns the extended frame as a one-frame result.
/// </summary>
public Flowable BindGoalFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
						cframe = cframe.addBinding(new Binding(SymbolCatalog.Type,(Flowable)exp));
			return cframe; 
}
		
/// <summary>
/// wfeFunctorCheckExpression returns null unless exp is a form headed by KeywordArray; on success
/// the arguments after the head go to SolveGoalList. Reassigning exp here does not affect the
/// caller's value.
/// </summary>
public Flowable MatchFunctorCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordArray))!=null)
			{
				return SolveGoalList(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable SolveGoalList(Compound exp,Frame cframe,Environment env,Globals globals) {
						return SolveGoalSequence(exp,exp,cframe,env,globals);; 
}
		
/// <summary>
/// Walks the argument list one element at a time, threading a frame. Since PassThroughFrame hands
/// the frame back unchanged, any number of arguments, including none, is accepted without adding
/// bindings. iseg keeps the list start for the resumed call.
/// </summary>
public Flowable SolveGoalSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
						Flowable join1x4 = null;
			Frame cframe1x5 = cframe;
			while(!(exp == Compound.nil))
			{
				if(!((join1x4 = PassThroughFrame(exp.car,cframe1x5,env,globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// If an element step yields more than one frame, the rest of the list is
					// resumed through label 14 for each frame instead of continuing inline, so
					// every alternative is explored.
					if (!( join1x4.isSingletonStream() ))
					{
						return join1x4.flatmap(new GenericInternalFunction(this, 14, new object[]{exp,iseg,env,globals}));
					}
					cframe1x5 = (Frame)(join1x4.getHead());
				}
				else
				{
					// Reached when an element step fails; exp is then not nil, so
					// FinishGoalSequence returns the empty stream.
					return FinishGoalSequence(exp,cframe,env,globals);; 
				}
			}
			return FinishGoalSequence(exp,cframe,env,globals);; 
}
		
/// <summary>
/// Accepts any element and binds nothing.
/// </summary>
public Flowable PassThroughFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
						return cframe; 
}
		
/// <summary>
/// Succeeds only when the whole list was consumed, returning the frame it was given.
/// </summary>
public Flowable FinishGoalSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
						if((exp == Compound.nil))
			{
				return cframe; 
			}
			return KStream.theEmptyStream;; 
}
		
/// <summary>
/// Body of closure 3, run with Type bound. It defines Dims from Type, an empty ResultDims from
/// Segment, and nil starting values for the lengths and LastLowerBound, forcing each definition at
/// once so closures 4 to 6 see them. The order matters: these must exist before IterSegment calls
/// closure 4, which reads and sets them.
/// </summary>
public Flowable ProveQuery(Environment env,Globals globals) {
						((Sexp)(env.defineVariable(SymbolCatalog.Dims,MUtils.the_sexecuting(SymbolCatalog.Dims,env.lookupVariable(SymbolCatalog.Type))))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.ResultDims,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.ResultDimsLength,Compound.nil))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.RangesLength,Compound.nil))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.LastLowerBound,Compound.nil))).forceAllSolutions();
			// Closure 4 is built over this same env, so its setVariable calls update the variables
			// defined just above.
			env.lookupVariable(SymbolCatalog.IterSegment).apply(new LogicClosure(4,env,globals).crossCons(env.lookupVariable(SymbolCatalog.Dims).crossCons(Compound.nil)),null,globals).forceAllSolutions();
			Flowable join1x6 = null;
// join1x6 is the negation of the flag: FALSE when IsLastTypeArrayInconsistent is anything but
// FALSE, TRUE otherwise.
if (env.lookupVariable(SymbolCatalog.IsLastTypeArrayInconsistent).getHead() != Globals.FALSE)
{
join1x6 = Globals.FALSE; 
}
else 
{
join1x6 = Globals.TRUE;
}
;
			((join1x6.getHead() == Globals.FALSE) ? (Flowable)(Globals.TRUE) : (Flowable)(env.setVariable(SymbolCatalog.ResultDims,env.lookupVariable(SymbolCatalog.MapSegment).apply(new LogicClosure(6,env,globals).crossCons(env.lookupVariable(SymbolCatalog.ResultDims).crossCons(Compound.nil)),null,globals)))).forceAllSolutions();
			// Returns ResultDims only if the flag, IsNull(ResultDims) and
			// SegmentLength(ResultDims) less than one all come back FALSE; labels 13, 12 and 11
			// chain these checks. If any is not FALSE, a new empty Segment result is returned
			// instead. For example, a flag set by closure 6 during mapping makes the result empty.
			return ((env.lookupVariable(SymbolCatalog.IsLastTypeArrayInconsistent).flatmap(new GenericInternalFunction(this, 13, new object[]{env,globals})).getHead() == Globals.FALSE) ? (Flowable)(env.lookupVariable(SymbolCatalog.ResultDims)) : (Flowable)(env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)));
}
		
/// <summary>
/// First link of the condition chain begun in ProveQuery. A symbolic arg cannot be judged, so it
/// throws. A non-FALSE arg is returned as the chain's result; FALSE moves on to IsNull(ResultDims)
/// via label 12.
/// </summary>
public Flowable ReduceConditionTrue(Sexp arg,Environment env,Globals globals) {
						{
				bool cond1x7 = (!(arg.symbolicP()));
				if(!cond1x7)
				{
					{ 
						throw new UnknownErrorException("Condition not reducible to constant");
					}
				}
			}
			{
				bool cond1x8 = (!(arg == Globals.FALSE));
				if(!cond1x8)
				{
					{ 
						// Evaluated only when the previous condition was FALSE, giving or-style
						// short-circuiting.
						return env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.ResultDims).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this, 12, new object[]{env,globals}));
					}
				}
			}
			return arg; 
}
		
/// <summary>
/// Second link: if IsNull(ResultDims) was FALSE, tests whether SegmentLength(ResultDims) is Less
/// than one and passes that on via label 11; otherwise returns the non-FALSE value.
/// </summary>
public Flowable ReduceNegatedGoal(Sexp arg,Environment env,Globals globals) {
						{
				bool cond1x9 = (!(arg.symbolicP()));
				if(!cond1x9)
				{
					{ 
						throw new UnknownErrorException("Condition not reducible to constant");
					}
				}
			}
			{
				bool cond1x10 = (!(arg == Globals.FALSE));
				if(!cond1x10)
				{
					{ 
						return env.lookupVariable(SymbolCatalog.Less).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.ResultDims).crossCons(Compound.nil),null,globals).crossCons(ComAtomTable.OneValue.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this, 11, new object[]{env,globals}));
					}
				}
			}
			return arg; 
}
		
/// <summary>
/// Last link: after the same symbolic check, hands back FALSE or the non-FALSE value unchanged,
/// ending the chain.
/// </summary>
public Flowable ReduceConstantCheck(Sexp arg,Environment env,Globals globals) {
						{
				bool cond1x11 = (!(arg.symbolicP()));
				if(!cond1x11)
				{
					{ 
						throw new UnknownErrorException("Condition not reducible to constant");
					}
				}
			}
			{
				bool cond1x12 = (!(arg == Globals.FALSE));
				if(!cond1x12)
				{
					{ 
						return Globals.FALSE;
					}
				}
			}
			return arg; 
}
		
/// <summary>
/// Entry matcher for closure 6: binds R to the sole argument, or fails for any other arity.
/// </summary>
public Flowable CollectSingleArgument(Compound exp,Environment env,Globals globals) {
						Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.R,exp.car));;
			return cframe;
			}
			
			return KStream.theEmptyStream;}
		
public Flowable EvaluateRuleBody(Environment env,Globals globals) {
						return EvaluateRuleClauses(env,globals);; 
}
		
/// <summary>
/// Body of closure 6, applied to each element of ResultDims through MapSegment. The element is
/// tried against three forms in order. A KeywordDimRange form with two arguments goes to
/// ApplyResolvedRule. A bare KeywordConflictedRange form sets the flag. Everything else, including
/// a bare KeywordUndetRange form, is left alone. Each path returns ComAtomTable.MinusOneValue, so
/// mapping turns every element into that value.
/// </summary>
public Flowable EvaluateRuleClauses(Environment env,Globals globals) {
						Sexp argList = env.lookupVariable(SymbolCatalog.R).getHead();
			Flowable join1x13 = null;
			Frame cframe = PairFrame.nil;
			if(!((join1x13 = MatchHeadFunctor(argList,cframe,env,globals)) == KStream.theEmptyStream))
			{
				// Only the first frame is used; CollectHeadArguments produces at most one.
				env = env.adjoin((Frame)(join1x13.getHead()));
				return ApplyResolvedRule(env,globals); 
			}
			{
							if(!((join1x13 = MatchAssertFunctor(argList,cframe,env,globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)(join1x13.getHead()));
					return MarkResolved(env,globals); 
				}
				{
								// Both outcomes below return the same value, so this match decides
								// nothing about the result.
								if(!((join1x13 = MatchRuleFunctor(argList,cframe,env,globals)) == KStream.theEmptyStream))
					{
						return ComAtomTable.MinusOneValue; 
					}
					else
					{
						join1x13 = PairFrame.nil;
						return ComAtomTable.MinusOneValue; 
					}
				}
			}
}
		
/// <summary>
/// Matches only a KeywordUndetRange form with no arguments, since CollectRuleArguments succeeds
/// only on an empty tail.
/// </summary>
public Flowable MatchRuleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordUndetRange))!=null)
			{
				return CollectRuleArguments(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable CollectRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
						if((exp == Compound.nil))
			{
				return cframe; 
			}
			return KStream.theEmptyStream;; 
}
		
/// <summary>
/// Sets the shared inconsistency flag and forces it at once, so ProveQuery sees it after MapSegment
/// finishes.
/// </summary>
public Flowable MarkResolved(Environment env,Globals globals) {
						env.setVariable(SymbolCatalog.IsLastTypeArrayInconsistent,Globals.TRUE).forceAllSolutions();
			return ComAtomTable.MinusOneValue; 
}
		
/// <summary>
/// Matches only a KeywordConflictedRange form with no arguments.
/// </summary>
public Flowable MatchAssertFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordConflictedRange))!=null)
			{
				return CollectAssertArguments(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable CollectAssertArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
						if((exp == Compound.nil))
			{
				return cframe; 
			}
			return KStream.theEmptyStream;; 
}
		
/// <summary>
/// Flags the type as inconsistent when Start is neither 0 nor 1, as judged by IsEqual. For Start 0
/// the first test gives join1x14 FALSE, so join1x15 is FALSE and nothing is set. For Start 2,
/// join1x14 is TRUE and IsEqual(2, 1) is FALSE, so join1x15 is TRUE and the flag is set. End is
/// bound but not read.
/// </summary>
public Flowable ApplyResolvedRule(Environment env,Globals globals) {
						Flowable join1x14;
			if (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Start).crossCons(ComAtomTable.ZeroValue.crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)
			{
			join1x14 = Globals.FALSE; 
			}
			else 
			{
			join1x14 = Globals.TRUE;
			}
			;
			Flowable join1x15;
			// The second comparison runs only if the first found Start not equal to 0.
			if (join1x14.getHead() != Globals.FALSE)
			{
			if (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Start).crossCons(ComAtomTable.OneValue.crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)
			{
			join1x15 = Globals.FALSE; 
			}
			else 
			{
			join1x15 = Globals.TRUE;
			}
			;
			}
			else 
			{
			join1x15 = Globals.FALSE;
			}
			;
			((join1x15.getHead() == Globals.FALSE) ? (Flowable)(Globals.TRUE) : (Flowable)(env.setVariable(SymbolCatalog.IsLastTypeArrayInconsistent,Globals.TRUE))).forceAllSolutions();
			return ComAtomTable.MinusOneValue; 
}
		
/// <summary>
/// Matches a KeywordDimRange form and binds its two arguments to Start and End.
/// </summary>
public Flowable MatchHeadFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordDimRange))!=null)
			{
				return CollectHeadArguments(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
/// <summary>
/// Requires exactly two arguments: (KeywordDimRange a b) binds Start to a and End to b, while one
/// or three arguments fail.
/// </summary>
public Flowable CollectHeadArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
						if(exp.Length() == (2))
			{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Start,exp.car));;
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.End,exp.car));;
			exp = exp.cdr;
			return cframe;
			}
			
			return KStream.theEmptyStream; 
}
		
/// <summary>
/// Entry matcher for closure 4: binds Dim to the sole argument, one of the Dims elements passed in
/// by IterSegment.
/// </summary>
public Flowable CollectFirstArgument(Compound exp,Environment env,Globals globals) {
						Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Dim,exp.car));;
			return cframe;
			}
			
			return KStream.theEmptyStream;}
		
public Flowable EvaluateFromArgs(Environment env,Globals globals) {
						return EvaluateArgumentList(env,globals);; 
}
		
/// <summary>
/// Body of closure 4. Dim must be a KeywordDimList form; it is split into Ranges, every argument
/// but the last, and Last, the final argument. Only the first split is used. A non-matching Dim
/// returns Compound.nil and leaves the shared state as it was.
/// </summary>
public Flowable EvaluateArgumentList(Environment env,Globals globals) {
						Sexp argList = env.lookupVariable(SymbolCatalog.Dim).getHead();
			Flowable join1x16 = null;
			Frame cframe = PairFrame.nil;
			if(!((join1x16 = MatchSecondFunctor(argList,cframe,env,globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(join1x16.getHead()));
				return ApplyBoundQuery(env,globals); 
			}
			
			join1x16 = PairFrame.nil;
			return Compound.nil; 
}
		
/// <summary>
/// Compares this dimension list with the ResultDims built so far. It records both segment lengths
/// and passes each range to closure 5. It sets the flag when ResultDims is non-empty and its length
/// differs. Then it adopts Ranges as ResultDims if ResultDims is shorter, or if the lengths are
/// equal and CheckSegmentNonEmpty finds a bare KeywordUndetRange element in ResultDims.
/// </summary>
public Flowable ApplyBoundQuery(Environment env,Globals globals) {
						env.setVariable(SymbolCatalog.ResultDimsLength,env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.ResultDims).crossCons(Compound.nil),null,globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.RangesLength,env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Ranges).crossCons(Compound.nil),null,globals)).forceAllSolutions();
			// Closure 5 is built over this env, which holds the Ranges binding, and it updates
			// LastLowerBound and the flag through the shared chain.
			env.lookupVariable(SymbolCatalog.IterSegment).apply(new LogicClosure(5,env,globals).crossCons(env.lookupVariable(SymbolCatalog.Ranges).crossCons(Compound.nil)),null,globals).forceAllSolutions();
			Flowable join1x17;
			// join1x17 is TRUE only when IsEmptySegment reports ResultDims as non-empty.
			if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ResultDims).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
			{
			join1x17 = Globals.FALSE; 
			}
			else 
			{
			join1x17 = Globals.TRUE;
			}
			;
			((((join1x17.getHead() == Globals.FALSE)) ? (Flowable)(Globals.FALSE) : (Flowable)(env.lookupVariable(SymbolCatalog.NotEqual).apply(env.lookupVariable(SymbolCatalog.ResultDimsLength).crossCons(env.lookupVariable(SymbolCatalog.RangesLength).crossCons(Compound.nil)),null,globals))).getHead() == Globals.FALSE ? (Flowable)(Globals.TRUE) : (Flowable)(env.setVariable(SymbolCatalog.IsLastTypeArrayInconsistent,Globals.TRUE))).forceAllSolutions();
			// Worked cases: lengths 0 and 2 adopt Ranges without flagging; 2 and 3 flag, then
			// adopt Ranges; 3 and 2 flag and return Compound.nil, keeping ResultDims; 2 and 2
			// adopt Ranges only when a KeywordUndetRange element is present, otherwise return
			// Compound.nil.
			return ((env.lookupVariable(SymbolCatalog.Less).apply(env.lookupVariable(SymbolCatalog.ResultDimsLength).crossCons(env.lookupVariable(SymbolCatalog.RangesLength).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE) ? (Flowable)(env.setVariable(SymbolCatalog.ResultDims,env.lookupVariable(SymbolCatalog.Ranges))) : (Flowable)(((env.lookupVariable(SymbolCatalog.Equal).apply(env.lookupVariable(SymbolCatalog.ResultDimsLength).crossCons(env.lookupVariable(SymbolCatalog.RangesLength).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE) ? (Flowable)(Globals.FALSE) : (Flowable)(CheckSegmentNonEmpty(env,globals))).getHead() != Globals.FALSE ? (Flowable)(env.setVariable(SymbolCatalog.ResultDims,env.lookupVariable(SymbolCatalog.Ranges))) : (Flowable)(((Sexp)(Globals.TRUE)).getHead() != Globals.FALSE ? (Flowable)(Compound.nil) : (Flowable)(Globals.FALSE)))); 
}
		
/// <summary>
/// Returns TRUE when ResultDims is a SegmentAtom containing at least one element that is exactly a
/// KeywordUndetRange form with no arguments, and FALSE otherwise, including when it is not a
/// SegmentAtom.
/// </summary>
public Flowable CheckSegmentNonEmpty(Environment env,Globals globals) {
						Sexp argList = env.lookupVariable(SymbolCatalog.ResultDims).getHead();
			Flowable join1x19 = null;
			Frame cframe = PairFrame.nil;
			if(!((join1x19 = MatchSegmentArgument(argList,cframe,env,globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE; 
			}
			else
			{
				join1x19 = PairFrame.nil;
				return Globals.FALSE; 
			}
}
		
/// <summary>
/// Only a SegmentAtom is searched; its underlying list comes from segmentValue.
/// </summary>
public Flowable MatchSegmentArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if(exp is SegmentAtom)
			{
				return CollectSegmentArgument(((SegmentAtom)(exp)).segmentValue(),cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable CollectSegmentArgument(Compound exp,Frame cframe,Environment env,Globals globals) {
						return InterleaveSegments(exp,exp,cframe,env,globals);; 
}
		
/// <summary>
/// Tries each split point of the list, binding S1 to the prefix before the current element, and
/// succeeds where that element is a bare KeywordUndetRange form. The same SegmentAtom is widened
/// with setEnd on each step, so the S1 binding always covers the elements skipped so far.
/// </summary>
public Flowable InterleaveSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
						Frame cframe1x20 = cframe;
			Flowable join1x21 = null;
			SegmentAtom useg = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1,useg));
			while(!(exp == Compound.nil))
			{
				if(!((join1x21 = SolveRemainingGoals(exp,cframe,env,globals)) == KStream.theEmptyStream))
				{
					// On the first hit, further split points are offered lazily through label 10,
					// which restarts one element later with the frame that lacks S1.
					return join1x21.interleave(new GenericPromise(this, 10, new object[]{exp,iseg,cframe1x20,env,globals}));
				}
				exp = exp.cdr;
				useg.setEnd(exp);
			}
			// exp is nil here, so this always yields the empty stream, which means no element
			// matched.
			return SolveRemainingGoals(exp,cframe,env,globals); 
}
		
/// <summary>
/// Matches the current element as a bare KeywordUndetRange form, then label 9 binds S2 to the
/// elements after it.
/// </summary>
public Flowable SolveRemainingGoals(Compound exp,Frame cframe,Environment env,Globals globals) {
						if(!(exp == Compound.nil))
			{
				return MatchGoalFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr,env,globals})); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable BindSegmentAtom(Compound exp,Frame cframe,Environment env,Globals globals) {
						return BindSegmentFrame(exp,exp,cframe,env,globals);; 
}
		
/// <summary>
/// S2 is a segment from exp up to the end of the list.
/// </summary>
public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
						return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2,new SegmentAtom(exp,Compound.nil)));; 
}
		
/// <summary>
/// Same check as MatchRuleFunctor: KeywordUndetRange with no arguments.
/// </summary>
public Flowable MatchGoalFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordUndetRange))!=null)
			{
				return CollectGoalArguments(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable CollectGoalArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
						if((exp == Compound.nil))
			{
				return cframe; 
			}
			return KStream.theEmptyStream;; 
}
		
/// <summary>
/// Entry matcher for closure 5: binds Range to the sole argument.
/// </summary>
public Flowable CollectSingleGoal(Compound exp,Environment env,Globals globals) {
						Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Range,exp.car));;
			return cframe;
			}
			
			return KStream.theEmptyStream;}
		
public Flowable EvaluateSecondClause(Environment env,Globals globals) {
						return EvaluateSecondClauseBody(env,globals);; 
}
		
/// <summary>
/// Body of closure 5, called for each range of a dimension list. For a KeywordDimRange form, the
/// first Start seen is stored in LastLowerBound. Each later Start that NotEqual reports as
/// different sets the flag. Any other form returns Compound.nil with no effect.
/// </summary>
public Flowable EvaluateSecondClauseBody(Environment env,Globals globals) {
						Sexp argList = env.lookupVariable(SymbolCatalog.Range).getHead();
			Flowable join1x22 = null;
			Frame cframe = PairFrame.nil;
			if(!((join1x22 = MatchRangeFunctor(argList,cframe,env,globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(join1x22.getHead()));
				// Nothing here resets LastLowerBound after ProveQuery defines it, so all ranges of
				// all Dims lists are compared with the first Start. For Starts 0, 0, 1, the first
				// stores 0, the second passes, and the third sets the flag.
				return (((env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.LastLowerBound).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE) ? (Flowable)(((env.lookupVariable(SymbolCatalog.NotEqual).apply(env.lookupVariable(SymbolCatalog.LastLowerBound).crossCons(env.lookupVariable(SymbolCatalog.Start).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE) ? (Flowable)(Globals.TRUE) : (Flowable)(env.setVariable(SymbolCatalog.IsLastTypeArrayInconsistent,Globals.TRUE)))) : (Flowable)(env.setVariable(SymbolCatalog.LastLowerBound,env.lookupVariable(SymbolCatalog.Start))))); 
			}
			
			join1x22 = PairFrame.nil;
			return Compound.nil; 
}
		
/// <summary>
/// Same two-argument KeywordDimRange match as MatchHeadFunctor, binding Start and End.
/// </summary>
public Flowable MatchRangeFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordDimRange))!=null)
			{
				return CollectRangeArguments(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable CollectRangeArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
						if(exp.Length() == (2))
			{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Start,exp.car));;
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.End,exp.car));;
			exp = exp.cdr;
			return cframe;
			}
			
			return KStream.theEmptyStream; 
}
		
/// <summary>
/// Matches a KeywordDimList form and splits its arguments in InterleaveGoals.
/// </summary>
public Flowable MatchSecondFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordDimList))!=null)
			{
				return CollectSecondArguments(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable CollectSecondArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
						return InterleaveGoals(exp,exp,cframe,env,globals);; 
}
		
/// <summary>
/// Looks for a split where the remaining list has exactly one element. For (r1 r2 r3), the first
/// two steps fail and exp advances. At (r3) it binds Last to r3, and Ranges becomes the segment
/// from iseg up to (r3), that is (r1 r2). An empty argument list never matches.
/// </summary>
public Flowable InterleaveGoals(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
						Frame cframe1x23 = cframe;
			Flowable join1x24 = null;
			SegmentAtom useg = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Ranges,useg));
			while(!(exp == Compound.nil))
			{
				if(!((join1x24 = SolveGoalOrFrame(exp,cframe,env,globals)) == KStream.theEmptyStream))
				{
					// Label 8 resumes one element later from the frame without the Ranges binding.
					// That later search cannot succeed for a list that has already reached its
					// last element, but it keeps the stream lazy.
					return join1x24.interleave(new GenericPromise(this, 8, new object[]{exp,iseg,cframe1x23,env,globals}));
				}
				exp = exp.cdr;
				useg.setEnd(exp);
			}
			return SolveGoalOrFrame(exp,cframe,env,globals); 
}
		
/// <summary>
/// Succeeds only on a one-element list, binding Last to that element.
/// </summary>
public Flowable SolveGoalOrFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
						if(!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Last,exp.car));;
			return cframe;
			}
			
			return KStream.theEmptyStream; 
}
		
/// <summary>
/// Entry matcher for closure 2: the sole argument must be a KeywordBang form, after which label 6
/// binds Type to the whole form.
/// </summary>
public Flowable CollectLeadingArgument(Compound exp,Environment env,Globals globals) {
						Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return ExpandLeadingGoal(exp.car,cframe,env,globals);
			}
			
			return KStream.theEmptyStream;}
		
public Flowable ExpandLeadingGoal(Sexp exp,Frame cframe,Environment env,Globals globals) {
Flowable join1x25 = null;
join1x25 = MatchLeadingFunctor(exp,cframe,env,globals);
Flowable join1x26 = join1x25;
LogicClosure closure1x7 = this;
int index1x7 = 6;
DelayedCallInterface defnCallObj = (DelayedCallInterface) closure1x7;
return join1x26.flatmap(new GenericInternalFunction(defnCallObj,index1x7,new object[]{exp,env,globals}));
}
		
/// <summary>
/// Binds Type to the complete matched form, captured before matching.
/// </summary>
public Flowable BindLeadingFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
						cframe = cframe.addBinding(new Binding(SymbolCatalog.Type,exp));
			return cframe; 
}
		
/// <summary>
/// Accepts a KeywordBang form with any number of arguments, as SolveLeadingSequence binds nothing.
/// </summary>
public Flowable MatchLeadingFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordBang))!=null)
			{
				return CollectLeadingArguments(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable CollectLeadingArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
						return SolveLeadingSequence(exp,exp,cframe,env,globals);; 
}
		
/// <summary>
/// Same walk as SolveGoalSequence: every element is accepted by PassLeadingFrame, and label 5
/// resumes the rest of the list for each frame when a step yields several.
/// </summary>
public Flowable SolveLeadingSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
						Flowable join1x27 = null;
			Frame cframe1x28 = cframe;
			while(!(exp == Compound.nil))
			{
				if(!((join1x27 = PassLeadingFrame(exp.car,cframe1x28,env,globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (!( join1x27.isSingletonStream() ))
					{
						return join1x27.flatmap(new GenericInternalFunction(this, 5, new object[]{exp,iseg,env,globals}));
					}
					cframe1x28 = (Frame)(join1x27.getHead());
				}
				else
				{
					return FinishLeadingSequence(exp,cframe,env,globals);; 
				}
			}
			return FinishLeadingSequence(exp,cframe,env,globals); 
}
		
public Flowable PassLeadingFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
						return cframe; 
}
		
public Flowable FinishLeadingSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
						if((exp == Compound.nil))
			{
				return cframe; 
			}
			return KStream.theEmptyStream;; 
}
		
/// <summary>
/// Body reached from closure 2: fetches the Deref value for Type, applies it to no arguments, and
/// hands the result to DetermineArraySizes.
/// </summary>
public Flowable SolveTailGoal(Environment env,Globals globals) {
						return env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(MUtils.the_sexecuting(SymbolCatalog.Deref,env.lookupVariable(SymbolCatalog.Type)).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals); 
}
		
/// <summary>
/// Entry matcher for closure 1: requires a single KeywordRest form, then label 3 binds Type to it.
/// </summary>
public Flowable CollectTailArgument(Compound exp,Environment env,Globals globals) {
						Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return ExpandTailGoal(exp.car,cframe,env,globals);
			}
			
			return KStream.theEmptyStream;}
		
public Flowable ExpandTailGoal(Sexp exp,Frame cframe,Environment env,Globals globals) {
Flowable join1x29 = null;
join1x29 = MatchTailFunctor(exp,cframe,env,globals);
Flowable join1x30 = join1x29;
LogicClosure closure1x9 = this;
int index1x9 = 3;
DelayedCallInterface defnCallObj = (DelayedCallInterface) closure1x9;
return join1x30.flatmap(new GenericInternalFunction(defnCallObj,index1x9,new object[]{exp,env,globals}));
}
		
public Flowable BindTailFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
						cframe = cframe.addBinding(new Binding(SymbolCatalog.Type,exp));
			return cframe; 
}
		
/// <summary>
/// Accepts a KeywordRest form with any number of arguments.
/// </summary>
public Flowable MatchTailFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordRest))!=null)
			{
				return CollectTailArguments(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable CollectTailArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
						return SolveTailSequence(exp,exp,cframe,env,globals);; 
}
		
/// <summary>
/// Same element walk as SolveGoalSequence, resuming through label 2 when a step yields several
/// frames.
/// </summary>
public Flowable SolveTailSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
						Flowable join1x31 = null;
			Frame cframe1x32 = cframe;
			while(!(exp == Compound.nil))
			{
				if(!((join1x31 = PassTailFrame(exp.car,cframe1x32,env,globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (!( join1x31.isSingletonStream() ))
					{
						return join1x31.flatmap(new GenericInternalFunction(this, 2, new object[]{exp,iseg,env,globals}));
					}
					cframe1x32 = (Frame)(join1x31.getHead());
				}
				else
				{
					return FinishTailSequence(exp,cframe,env,globals);; 
				}
			}
			return FinishTailSequence(exp,cframe,env,globals); 
}
		
public Flowable PassTailFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
						return cframe; 
}
		
public Flowable FinishTailSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
						if((exp == Compound.nil))
			{
				return cframe; 
			}
			return KStream.theEmptyStream;; 
}
		
/// <summary>
/// Body reached from closure 1: passes the Dynamic value for Type, without applying it, to
/// DetermineArraySizes.
/// </summary>
public Flowable SolveAssertGoal(Environment env,Globals globals) {
						return env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(MUtils.the_sexecuting(SymbolCatalog.Dynamic,env.lookupVariable(SymbolCatalog.Type)).crossCons(Compound.nil),null,globals); 
}
		
/// <summary>
/// Entry matcher for closure 0: requires a single KeywordArrow form, then label 0 binds Type to it.
/// </summary>
public Flowable CollectNegationArgument(Compound exp,Environment env,Globals globals) {
						Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return ExpandNegationGoal(exp.car,cframe,env,globals);
			}
			
			return KStream.theEmptyStream;}
		
public Flowable ExpandNegationGoal(Sexp exp,Frame cframe,Environment env,Globals globals) {
Flowable join1x33 = null;
join1x33 = MatchNegationFunctor(exp,cframe,env,globals);
Flowable join1x34 = join1x33;
LogicClosure closure1x11 = this;
int index1x11 = 0;
DelayedCallInterface defnCallObj = (DelayedCallInterface) closure1x11;
return join1x34.flatmap(new GenericInternalFunction(defnCallObj,index1x11,new object[]{exp,env,globals}));
}
		
public Flowable BindNegationFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
						cframe = cframe.addBinding(new Binding(SymbolCatalog.Type,exp));
			return cframe; 
}
		
/// <summary>
/// Accepts a KeywordArrow form and binds Func to all of its arguments.
/// </summary>
public Flowable MatchNegationFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
						if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordArrow))!=null)
			{
				return CollectNegationArguments(((Compound)(exp)).cdr,cframe,env,globals); 
			}
			return KStream.theEmptyStream;; 
}
		
public Flowable CollectNegationArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
						return BindNegationSegment(exp,exp,cframe,env,globals);; 
}
		
/// <summary>
/// Func covers every argument from exp to the end, so no further splitting is tried.
/// </summary>
public Flowable BindNegationSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
						return cframe = cframe.addBinding(new Binding(SymbolCatalog.Func,new SegmentAtom(exp,Compound.nil)));; 
}
		
/// <summary>
/// Body reached from closure 0: passes the Obj value for Type to DetermineArraySizes.
/// </summary>
public Flowable SolveNegatedGoal(Environment env,Globals globals) {
						return env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(MUtils.the_sexecuting(SymbolCatalog.Obj,env.lookupVariable(SymbolCatalog.Type)).crossCons(Compound.nil),null,globals); 
}
		/// <summary>
		/// Resumes a deferred step. The label selects the method, state holds the values captured
		/// when the continuation was built, and arg is the stream element, usually a frame. Each
		/// label is paired with exactly one construction site above, and the casts depend on that
		/// state layout.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg){
			Flowable returnValue = null;
					switch(label){
					// Labels 16, 7, 4 and 1 extend this closure's own env with the frame before
					// running the body, matching the direct path in apply.
					case 16: InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
						returnValue = ProveQuery(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 15: returnValue = BindGoalFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
						break;
					case 14: returnValue = SolveGoalSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
						break;
					case 13: returnValue = ReduceConditionTrue(arg,(Environment)state[0],(Globals)state[1]);
						break;
					case 12: returnValue = ReduceNegatedGoal(arg,(Environment)state[0],(Globals)state[1]);
						break;
					case 11: returnValue = ReduceConstantCheck(arg,(Environment)state[0],(Globals)state[1]);
						break;
					// state[0] is the list position of the split just yielded, so taking cdr moves
					// on to the next candidate split.
					case 10: returnValue = InterleaveSegments(((Compound)(state[0])).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
						break;
					case 9: returnValue = BindSegmentAtom((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
						break;
					case 8: returnValue = InterleaveGoals(((Compound)(state[0])).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
						break;
					case 7: InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
						returnValue = SolveTailGoal(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 6: returnValue = BindLeadingFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
						break;
					case 5: returnValue = SolveLeadingSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
						break;
					case 4: InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
						returnValue = SolveAssertGoal(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 3: returnValue = BindTailFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
						break;
					case 2: returnValue = SolveTailSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
						break;
					case 1: InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
						returnValue = SolveNegatedGoal(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 0: returnValue = BindNegationFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
						break;
			}
			return returnValue;
		}
		public int closureid = 0;
			/// <summary>
			/// The globals argument is not stored; evaluation receives globals again through apply
			/// and call.
			/// </summary>
			public LogicClosure(int cid, Environment env, Globals globals) :base(env) {
				closureid = cid;
			}
			/// <summary>
			/// Runs the closure selected by closureid. The matching arguments are bound into a
			/// frame that extends env, and then the body runs. For closures 0 to 3, when exp is
			/// CallXOperator, every matching frame is run through a call label and the result is a
			/// stream. Otherwise only the first frame is used.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Flowable returnValue = null;
				Flowable join = null;
				// An id outside 0 to 6 leaves join and returnValue null, so apply returns null.
				switch(closureid){
				case 6: join = CollectSingleArgument(args, env, globals);
						if (join != KStream.theEmptyStream) {
							returnValue = EvaluateRuleBody(env.adjoin((Frame)(join.getHead())), globals);
						}
						break;
				case 5: join = CollectSingleGoal(args, env, globals);
						if (join != KStream.theEmptyStream) {
							returnValue =  EvaluateSecondClause(env.adjoin((Frame)(join.getHead())), globals);
						}
						break;
				case 4: join = CollectFirstArgument(args, env, globals); 
						if ( join != KStream.theEmptyStream ) { 
							returnValue =  EvaluateFromArgs(env.adjoin((Frame)(join.getHead())), globals);
						}
						break;
				case 3: join = EvaluateFirstGoal(args, env, globals);
						if ( join != KStream.theEmptyStream ) {					
							// Any other exp evaluates the body at once on the first frame;
							// CallXOperator defers it over all frames via label 16.
							if(exp != SymbolCatalog.CallXOperator){
								returnValue =  ProveQuery(env.adjoin((Frame)(join.getHead())), globals);
							} else {
								returnValue =  join.flatmap(new GenericInternalFunction(this, 16, new object[]{globals}));
							}						
						}
						break;
				case 2: join = CollectLeadingArgument(args, env, globals);
						if ( join != KStream.theEmptyStream ) {
							if(exp != SymbolCatalog.CallXOperator){
								returnValue =  SolveTailGoal(env.adjoin((Frame)(join.getHead())), globals);
							} else {
								returnValue =  join.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
							}
						}
						break;
				case 1: join = CollectTailArgument(args, env, globals);
						if ( join != KStream.theEmptyStream ) {
							if(exp != SymbolCatalog.CallXOperator){
								returnValue =  SolveAssertGoal(env.adjoin((Frame)(join.getHead())), globals);
							} else {
								returnValue =  join.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
							}
						}
						break;
				case 0: join = CollectNegationArgument(args, env, globals);
						if ( join != KStream.theEmptyStream ) {
							if(exp != SymbolCatalog.CallXOperator){
								returnValue =  SolveNegatedGoal(env.adjoin((Frame)(join.getHead())), globals);
							} else {							
								returnValue =  join.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
							}
						}
						break;
				}
						
				// On a failed match, CallXOperator gets the empty stream (no solutions), a
				// SymbolAtom exp is returned unchanged, and any other exp throws
				// OutOfTheLanguageException.
				if(join == KStream.theEmptyStream){
					if(exp == SymbolCatalog.CallXOperator){
						returnValue = KStream.theEmptyStream;
					} else if(exp is SymbolAtom) {
						returnValue = exp;
					} else {
						throw new OutOfTheLanguageException(exp);;
					}
					
				}
				return returnValue;
			}
					/// <summary>
					/// Copies only the closure id onto a new environment; passing null for globals
					/// is harmless because the constructor ignores it.
					/// </summary>
					public override ClosureAtom getcopy(Environment env){
						return new LogicClosure(closureid,env,null);
			}
	}
}
