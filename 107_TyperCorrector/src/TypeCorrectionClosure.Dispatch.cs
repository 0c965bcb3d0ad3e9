/*
 * Runs one of several pattern-match-then-evaluate rules, chosen by an integer closure id. In
 * apply, a matcher method turns the argument list into a stream of frames, and a body method runs
 * in the closure's environment extended with the first frame. Failure is signalled by
 * KStream.theEmptyStream, and a single frame stands for one result. When a step yields more than
 * one frame, the remaining work is packed into a GenericInternalFunction holding a numeric label
 * and a state array, and flatmap later hands each result to call, which unpacks that state and
 * resumes the right method. The nested DispatchMatcher walks a list of modifier-typed elements and
 * binds Modifiers to the segment it consumed.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;


namespace TyperCorrector
{
	public partial class TypeCorrectionClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the branch apply runs; getcopy passes it on so a copy behaves like the original.
		/// </summary>
		public int closureid = 0;
			
		/// <summary>
		/// The globals argument is not stored, and getcopy passes null for it.
		/// </summary>
		public TypeCorrectionClosure(int cid, Environment env, Globals globals):
				base(env)
		{closureid=cid;}
		
		[Serializable]
		public partial class DispatchMatcher:SchMatcherFunc
		{
			/// <summary>
			/// Set by the constructor, but every matcher method below takes its own env parameter,
			/// which hides this field inside those methods.
			/// </summary>
			private Environment env=null;
			public DispatchMatcher(Environment e)
			{env=e;}

			
			/// <summary>
			/// Succeeds only when WfeHelper reports exp as a form headed by AmpDimList; the
			/// elements after that head, the cdr of the returned compound, are then matched as a
			/// segment. Any other shape yields the empty stream, meaning no match.
			/// </summary>
			public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functor;
				if((functor=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.AmpDimList))!=null)
					return MatchSegments(((Compound)functor).cdr,cframe,env,globals);
				else return  KStream.theEmptyStream;
			}

			public Flowable MatchSegments(Compound exp, Frame cframe, Environment env, Globals globals){
				return MatchSegmentLoop(exp,exp,cframe,env,globals);
			}

			/// <summary>
			/// exp is the unconsumed rest of the list and iseg its start. Worked case: for (a b c)
			/// where a and b are modifiers and c is not, the segment ends at (b c), then at (c),
			/// and then c fails. FinishSegmentMatch then gets (c) and a frame whose Modifiers
			/// segment covers a and b.
			/// </summary>
			public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
				// currentFrame keeps the frame from before the Modifiers binding and is the one
				// each element test sees. cframe, after the next assignment, carries the binding
				// that FinishSegmentMatch receives.
				Flowable stepResult;	Frame currentFrame=cframe;
				SegmentAtom identsSegment = new SegmentAtom(iseg,exp);
				// addBinding returns a new frame, so it is assigned back. The SegmentAtom is bound
				// before the loop and is changed in place by setEnd, so the binding covers the
				// final extent of the segment.
				cframe =cframe.addBinding( new Binding(SymbolCatalog.Modifiers,identsSegment));
				while(exp!=Compound.nil){
					if((stepResult=MatchType(exp.car,currentFrame, env,  globals))!=KStream.theEmptyStream)
					{ exp=exp.cdr;
						// With several candidate frames the loop stops here, and the rest of the
						// list is handed to a continuation labelled 12 for each result.
						if(!stepResult.isSingletonStream())return stepResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							this, 12, new object[]{ exp,iseg,env,globals}));
						currentFrame=(Frame)stepResult.getHead();
					}else return FinishSegmentMatch(exp,cframe, env,  globals);
					// Moves the segment end past the element just accepted, so the segment always
					// spans iseg up to the current exp.
					identsSegment.setEnd(exp);
				}
				return FinishSegmentMatch(exp,cframe, env,  globals);
			}

			/// <summary>
			/// Never adds bindings. It passes the frame through unchanged when AMHelper.isType says
			/// exp is a VbModifier, and otherwise fails.
			/// </summary>
			public Flowable MatchType(Sexp exp, Frame cframe, Environment env, Globals globals){
				if(!AMHelper.isType(SymbolCatalog.VbModifier,exp, env,  globals))
				{
				return KStream.theEmptyStream;}
				 else return  cframe;
				}

			/// <summary>
			/// The leftover list becomes both the start and the rest for MatchSegmentPattern.
			/// </summary>
			public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals){
				return MatchSegmentPattern(exp,exp,cframe,env,globals);
			}
		}

		/// <summary>
		/// Same loop shape as MatchSegmentLoop, without a segment binding. PassThroughFrame accepts
		/// every element by returning the frame it was given, so the loop just walks to the end of
		/// the list. A multi-result step resumes through call label 0 with state {exp, iseg, env,
		/// globals}, in the order that case 0 reads it.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){Flowable stepResult;Frame currentFrame=cframe;
		while((exp!=Compound.nil)){
			if((stepResult=PassThroughFrame(exp.car, currentFrame,  env,  globals))!=KStream.theEmptyStream)
			{ exp=exp.cdr;if(!stepResult.isSingletonStream())return stepResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				this, 0, new object[]{ exp,iseg,env,globals}));currentFrame=(Frame)stepResult.getHead();
				}else return  FinishSequence(exp,cframe, env,  globals);
		}return FinishSequence(exp,cframe, env,  globals);}public Flowable PassThroughFrame(Sexp exp,Frame cframe,Environment env,Globals globals){
				return cframe;}

		/// <summary>
		/// Succeeds only when the whole list was consumed. For (x y), both elements pass, exp
		/// reaches nil, and cframe is returned. Any leftover element makes it fail.
		/// </summary>
		public Flowable FinishSequence(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp==Compound.nil)return cframe;
			else return  KStream.theEmptyStream;}
	
    /// <summary>
    /// Resumes a suspended step. Each label's state layout must match the array built where that
    /// label's GenericInternalFunction was created; a mismatch throws InvalidCastException at these
    /// casts. arg is the value flowing through flatmap, usually a frame.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label)
        {
            case 0:
                // The frame produced by the previous step arrives as arg and becomes the new
                // current frame, so the loop continues over the saved rest of the list.
                result = EvaluateSequence(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
                break;
            case 1:
                result = ReduceSimpleCondition(((Sexp)arg), ((Environment)state[0]), ((Globals)state[1]));
                break;
            case 2:
                result = ReduceOrderedCondition(((Sexp)arg), ((Environment)state[0]), ((Globals)state[1]));
                break;
            case 3:
                result = ParseInterleaveSource(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                break;
            case 4:
                result = ReduceConstantCondition(((Sexp)arg), ((Environment)state[0]), ((Globals)state[1]));
                break;
            case 5:
                result = ReduceDelayedCondition(((Sexp)arg), ((Environment)state[0]), ((Globals)state[1]));
                break;
            case 6:
                result = BindSingleExpression(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 7:
                // Labels 7, 11, 16 and 36 are the ones apply creates with state {globals}. Each
                // takes the head of arg as the frame and adjoins it to the closure's own env
                // field. The result goes through the static InternalFunction.addjoinresult, which
                // every such call overwrites.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = DefineAndSearchChoice(InternalFunction.addjoinresult, ((Globals)state[0]));
                break;
            case 8:
                // Labels 8, 12 and 27 act as filters: any arg other than FALSE yields the flowable
                // saved in state[0], and FALSE drops the result.
                if (arg != Globals.FALSE) { result = ((Flowable)state[0]); }
                else { return KStream.theEmptyStream; }
                break;
            case 9:
                result = BindSequenceAlternative(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 10:
                // Labels 10, 21, 30, 32 and 34 resume on the cdr of the saved list with the saved
                // frame in state[2]; arg itself is not used.
                result = InterleaveAlternatives(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                break;
            case 11:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = SelectOrApply(InternalFunction.addjoinresult, ((Globals)state[0]));
                break;
            case 12:
                if (arg != Globals.FALSE) { result = ((Flowable)state[0]); }
                else { return KStream.theEmptyStream; }
                break;
            case 13:
                Flowable lookupResult = null;
                // Runs the lookup in state[0] extended with the frame in arg. A single non-FALSE
                // result keeps the frame, a single FALSE or the empty stream drops it, and several
                // results go through filter label 12 with state {arg}. That returns the frame once
                // for each non-FALSE value, so a stream of true, FALSE, true keeps it twice.
                lookupResult = LookupMatcherEnvironment(((Environment)state[0]).adjoin(((Frame)arg)), ((Globals)state[1]));
                if (lookupResult != KStream.theEmptyStream)
                {
                    if (lookupResult.isSingletonStream())
                    {
                        if (lookupResult != Globals.FALSE)
                            return arg;
                        result = KStream.theEmptyStream;
                    }
                    else
                        return lookupResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { arg }));
                }
                else
                    result = KStream.theEmptyStream;
                break;
            case 14:
                result = BindWildcardValue(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 15:
                result = MatchSingleElementList(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 16:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = CorrectTypes(InternalFunction.addjoinresult, ((Globals)state[0]));
                break;
            case 17:
                result = BindRestMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                break;
            case 18:
                result = BindSequenceMatch(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 19:
                result = MatchMarkerExpression(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                break;
            case 20:
                result = BindExpression(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 21:
                result = MatchSegmentElements(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                break;
            case 22:
                result = EvaluateSegmentLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
                break;
            case 23:
                result = EvaluateSegmentFromCompound(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 24:
                result = ReduceConditionConstant(((Sexp)arg), ((Environment)state[0]), ((Globals)state[1]));
                break;
            case 25:
                result = EvaluateConditionNegated(((Sexp)arg), ((Environment)state[0]), ((Globals)state[1]));
                break;
            case 26:
                result = EvaluateConditionPositive(((Sexp)arg), ((Environment)state[0]), ((Globals)state[1]));
                break;
            case 27:
                if (arg != Globals.FALSE) { result = ((Flowable)state[0]); }
                else { return KStream.theEmptyStream; }
                break;
            case 28:
                Flowable variableResult = null;
                // Same keep-or-drop test as label 13, using EvaluateEnvironmentVariable and filter
                // label 27.
                variableResult = EvaluateEnvironmentVariable(((Environment)state[0]).adjoin(((Frame)arg)), ((Globals)state[1]));
                if (variableResult != KStream.theEmptyStream)
                {
                    if (variableResult.isSingletonStream())
                    {
                        if (variableResult != Globals.FALSE)
                            return arg;
                        result = KStream.theEmptyStream;
                    }
                    else
                        return variableResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] { arg }));
                }
                else
                    result = KStream.theEmptyStream;
                break;
            case 29:
                result = BindSegmentStart(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 30:
                result = EvaluateSegmentBody(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                break;
            case 31:
                result = EvaluateSegmentStart(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 32:
                result = EvaluateSegmentSequence(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                break;
            case 33:
                result = EvaluateSegmentEntry(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 34:
                result = EvaluateSegmentedSequence(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                break;
            case 35:
                result = EvaluateSingleElement(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            case 36:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildMatcherProcedure(InternalFunction.addjoinresult, ((Globals)state[0]));
                break;
        }
        // A label with no case leaves result null, and null is returned.
        return result;
    }

	//Main method of closure.
	public override Flowable apply(
			Compound args,Flowable exp,Globals globals)
	{Flowable result=null;Flowable matched=null;
		// Each closure id pairs one argument matcher with one body. Ids 0, 3, 5 and 6 have two
		// paths. With exp equal to CallXOperator, every matched frame is fed through a
		// continuation (16, 7, 11, 36) and the stream is returned at once. Otherwise only the head
		// frame is used. Ids 1, 2 and 4 always use just the head frame.
		switch(closureid)
		{
			case 0:
				matched =MatchPatternList(args,env,globals);
                if (matched != KStream.theEmptyStream)
                {
                    if (exp != SymbolCatalog.CallXOperator)
                        result = CorrectTypes(env.adjoin((Frame)matched.getHead()), globals);
                    else
                        return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { globals })); 
                } 
                break;
            case 1:
                matched = BindThreeArguments(args, env, globals);
                if (matched != KStream.theEmptyStream)
                    result = DefineResultVariable(env.adjoin((Frame)matched.getHead()), globals); 
                break;
            case 2:
                matched = BindSingleArgument(args, env, globals);
                if (matched != KStream.theEmptyStream)
                    result = LookupBoundValue(env.adjoin((Frame)matched.getHead()), globals); 
                break;
            case 3:
                matched = EvaluateFirstOperand(args, env, globals);
                if (matched != KStream.theEmptyStream)
                {
                    if (exp != SymbolCatalog.CallXOperator)
                        result = DefineAndSearchChoice(env.adjoin((Frame)matched.getHead()), globals);
                    else
                        return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals })); 
                } 
                break;
            case 4:
                matched = BindFirstArgument(args, env, globals);
                if (matched != KStream.theEmptyStream)
                {
                    result = EvaluateNegation(env.adjoin((Frame)matched.getHead()), globals); 
                }break;
            case 5:
                matched = EvaluateSequenceHead(args, env, globals);
                if (matched != KStream.theEmptyStream)
                {
                    if (exp != SymbolCatalog.CallXOperator)
                        result = SelectOrApply(env.adjoin((Frame)matched.getHead()), globals);
                    else
                        return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals })); 
                } break;
            case 6:
                matched = EvaluateFirstThenRest(args, env, globals);
                if (matched != KStream.theEmptyStream) 
                {
                    if (exp != SymbolCatalog.CallXOperator)
                        result = BuildMatcherProcedure(env.adjoin((Frame)matched.getHead()), globals);
                    else
                        return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, new object[] { globals })); 
                } break;
        }
        // Match failure depends on exp. CallXOperator gets the empty stream, a SymbolAtom is
        // returned as it is, and anything else throws OutOfTheLanguageException. A closureid
        // outside 0 to 6 leaves matched null, so it skips this and returns null.
        if (matched == KStream.theEmptyStream)
        {
            if (exp == SymbolCatalog.CallXOperator)return KStream.theEmptyStream;else       //FAILS
                if (exp is SymbolAtom)return exp;                                        //WORKS
					else throw new OutOfTheLanguageException(exp);
        }
        return result;
	}

    /// <summary>
    /// The copy keeps closureid, so it runs the same rule, but it closes over the given env rather
    /// than this closure's environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new TypeCorrectionClosure(closureid, env, null);
    }

    }
}
