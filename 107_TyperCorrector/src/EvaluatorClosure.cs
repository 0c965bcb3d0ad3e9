/*
 * Rewrites the declarations in a syntax tree to match the types those declarations have been
 * given, through a pattern-matching closure whose closureid picks one of seven bodies in apply.
 * Closure 3 takes the tree and a declaration segment and hands closure 4 to IterN. Closure 4 runs
 * closure 5 under TryCatch, with closure 6 as the handler that logs the exception message. Closure
 * 5 fetches declaration I, matches its type against a fixed series of shapes and replaces
 * CurrentAst through a Change* procedure. Suspended matching steps resume in call by label, and
 * the variables CurrentAst, Elem and ElemExt carry state between iterations.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace TyperCorrector {
/// <summary>
/// Closure atom whose behaviour is fixed by closureid at construction. apply binds the call
/// arguments for that id and runs the matching body. call resumes matching steps that were
/// suspended as numbered GenericInternalFunction or GenericPromise continuations.
/// </summary>
[System.Serializable]
public class EvaluatorClosure:ClosureAtom {
/// <summary>
/// Argument binder for closure 3. It accepts exactly two arguments and binds the first to
/// CurrentAst and the second to Declarations in a fresh frame. So (ast decls) yields a frame with
/// both names, while a call with one or three arguments yields the empty stream and apply falls
/// back to its mismatch handling.
/// </summary>
public  Flowable BindPairArguments(Compound exp,Environment env,Globals globals) {
{
            Frame frame=PairFrame.nil;
            if(exp.Length()==2)
            	{
            	frame=frame.addBinding(new Binding(SymbolCatalog.CurrentAst,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	frame=frame.addBinding(new Binding(SymbolCatalog.Declarations,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	return frame;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

/// <summary>
/// Body of closure 3. It defines SegLenght, Elem and ElemExt in the adjoined environment, and
/// closures 4 and 5 are built over that environment, so their setVariable calls find these
/// bindings. When the loop ends, CurrentAst holds the tree as rewritten by all iterations.
/// </summary>
public  Flowable EvaluatePairBindings(Environment env,Globals globals) {
((Sexp)env.defineVariable(SymbolCatalog.SegLenght,env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Declarations).crossCons(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.Elem,Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ElemExt,Compound.nil)).forceAllSolutions();
// Closure 4 is passed with the segment length to IterN. It takes one argument, bound to I, which
// closure 5 uses as the index into Declarations. forceAllSolutions makes the loop run here, before
// CurrentAst is read on the next line.
env.lookupVariable(SymbolCatalog.IterN).apply(env.lookupVariable(SymbolCatalog.SegLenght).crossCons(((ClosureAtom)(new EvaluatorClosure(4,env,globals))).crossCons(Compound.nil)),null,globals).forceAllSolutions();
// The declarations in NewVarDecls, looked up through the environment chain, are merged into the
// rewritten tree. The result is stored back into CurrentAst and then returned.
env.setVariable(SymbolCatalog.CurrentAst,env.lookupVariable(SymbolCatalog.AddImplicitlyDeclaredVars).apply(env.lookupVariable(SymbolCatalog.NewVarDecls).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.CurrentAst);

 }

/// <summary>
/// Argument binder for closure 4. It succeeds only for a one-element argument list and binds that
/// element to I.
/// </summary>
public  Flowable BindSingleArgument(Compound exp,Environment env,Globals globals) {
{
            Frame frame=PairFrame.nil;
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	{
            	frame=frame.addBinding(new Binding(SymbolCatalog.I,(Flowable)(exp.car)));
            	return frame;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

public  Flowable ApplyCrossedPair(Environment env,Globals globals) {
return env.lookupVariable(SymbolCatalog.TryCatch).apply(((ClosureAtom)(new EvaluatorClosure(5,env,globals))).crossCons(((ClosureAtom)(new EvaluatorClosure(6,env,globals))).crossCons(Compound.nil)),null,globals);

 }

/// <summary>
/// Argument binder for the TryCatch handler, closure 6. It needs exactly two arguments, bound to
/// ExceptionMessage and StackTrace in that order. StackTrace is bound but RunProcedureBody reads
/// only the message.
/// </summary>
public  Flowable BindNamedPair(Compound exp,Environment env,Globals globals) {
{
            Frame frame=PairFrame.nil;
            if(exp.Length()==2)
            	{
            	frame=frame.addBinding(new Binding(SymbolCatalog.ExceptionMessage,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	frame=frame.addBinding(new Binding(SymbolCatalog.StackTrace,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	return frame;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

public  Flowable RunProcedure(Environment env,Globals globals) {

return RunProcedureBody(env,globals);

 }

/// <summary>
/// Handler body, which sends the message out twice. First it goes through LogMessage at
/// VbLogLevelError, with AstErrorPrefix prepended by StringAppend. Then it goes unchanged through
/// ReportErrorToConsole. The handler returns nil.
/// </summary>
public  Flowable RunProcedureBody(Environment env,Globals globals) {
env.lookupVariable(SymbolCatalog.LogMessage).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)(ComAtomTable.AstErrorPrefix)).crossCons(env.lookupVariable(SymbolCatalog.ExceptionMessage).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.VbLogLevelError).crossCons(Compound.nil)),null,globals).forceAllSolutions();
env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(env.lookupVariable(SymbolCatalog.ExceptionMessage).crossCons(Compound.nil),null,globals).forceAllSolutions();
return Compound.nil;

 }

public  Flowable BeginIteration(Environment env,Globals globals) {

return PrepareIteration(env,globals);

 }

/// <summary>
/// Body of closure 5, one step of the declaration loop. It fills the shared Elem and ElemExt before
/// IterateClauses reads ElemExt, so the order of these steps cannot change.
/// </summary>
public  Flowable PrepareIteration(Environment env,Globals globals) {
// Elem becomes the entry of Declarations that SegmentRef returns for index I.
env.setVariable(SymbolCatalog.Elem,env.lookupVariable(SymbolCatalog.SegmentRef).apply(env.lookupVariable(SymbolCatalog.I).crossCons(env.lookupVariable(SymbolCatalog.Declarations).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
// ElemExt is Elem as returned by ConsiderExternalTypingInfo. All later matching works on this
// value, not on the raw entry.
env.setVariable(SymbolCatalog.ElemExt,env.lookupVariable(SymbolCatalog.ConsiderExternalTypingInfo).apply(env.lookupVariable(SymbolCatalog.Elem).crossCons(Compound.nil),null,globals)).forceAllSolutions();
            return IterateClauses(env,globals);

 }

/// <summary>
/// ElemExt must have the shape (Epair name type) to be handled; any other shape returns nil and
/// leaves CurrentAst untouched. On a match, FullName and Type are bound, and the right side of the
/// name, evaluated in ParentEnv, is checked against SymbDeclsToIgnore. A hit returns TRUE without
/// any rewrite; otherwise EvaluateAlternatives picks the rewrite from Type.
/// </summary>
public  Flowable IterateClauses(Environment env,Globals globals) {
{
              Sexp clause=env.lookupVariable(SymbolCatalog.ElemExt).getHead();
              Flowable matchresult=null;
              Frame frame=PairFrame.nil;
            // Only the head of the match stream is used. MatchFirstClause yields at most one
            // frame, because each of its steps returns either a frame or the empty stream
            // directly.
            if( !((matchresult=MatchFirstClause(clause,frame,env,globals)) == KStream.theEmptyStream))
            	{
            	env=env.adjoin((Frame)(matchresult.getHead()));
            	// ParentEnv and SymbDeclsToIgnore come from the environment chain. Any value other
            	// than FALSE from SegmentIncludes counts as a hit, so this is a truth test, not a
            	// comparison with TRUE.
            	return (env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.SymbDeclsToIgnore).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE?Globals.TRUE:EvaluateAlternatives(env,globals));
            	}
            	else
            	{
            	// ElemExt is not an Epair form, so nothing is changed for this declaration.
            	return Compound.nil;
            	}
            }
 }

/// <summary>
/// Picks the rewrite for the declaration from the shape of Type. Seven patterns are tried in a
/// fixed order and only the first match runs; if none matches, the result is nil and CurrentAst
/// stays as it was. Five patterns are headed by KeywordRest and differ in their first argument.
/// Each branch adjoins the frame of its match, so names it binds such as R, Any or Name become
/// visible.
/// </summary>
public  Flowable EvaluateAlternatives(Environment env,Globals globals) {
{
              Sexp clause=env.lookupVariable(SymbolCatalog.Type).getHead();
              Flowable matchresult=null;
              Frame frame=PairFrame.nil;
            // First shape: (KeywordRest (KeywordArrow ...) (KeywordArrow ...)), where either arrow
            // form may have any arguments and nothing is bound. It leads to FinishSingleClause,
            // the only branch that rewrites through ChangeSubDecl or ChangeEventDecl.
            if( !((matchresult=MatchElseClause(clause,frame,env,globals)) == KStream.theEmptyStream))
            	{
            	env=env.adjoin((Frame)(matchresult.getHead()));
            	return FinishSingleClause(env,globals);
            	}
            	else
            	{
            	 // Second shape: (KeywordRest (KeywordVariant) x) or (KeywordRest (KeywordObject)
            	 // x), where x can be anything.
            	 if( !((matchresult=MatchCondClause(clause,frame,env,globals)) == KStream.theEmptyStream))
            	 {
            	 env=env.adjoin((Frame)(matchresult.getHead()));
            	 // The rewrite through ChangeVarDecl runs only when ConvertElemTypeToType returns
            	 // FALSE for FullName and Type. Any other answer returns nil with no change. The
            	 // new declaration pairs the evaluated right side of FullName with Type.
            	 return (env.lookupVariable(SymbolCatalog.ConvertElemTypeToType).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE?Compound.nil:env.setVariable(SymbolCatalog.CurrentAst,env.lookupVariable(SymbolCatalog.ChangeVarDecl).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals)));
            	 }
            	 else
            	 {
            	  // Third shape: (KeywordRest (KeywordArray any ...) r). The first array argument
            	  // is bound to Any and the last element to R.
            	  if( !((matchresult=MatchLambdaPattern(clause,frame,env,globals)) == KStream.theEmptyStream))
            	  {
            	  env=env.adjoin((Frame)(matchresult.getHead()));
            	  // The test takes Type passed through MUtils.the_sexecuting, once with Static and
            	  // once with Dynamic. The polarity is the reverse of the second shape: here a
            	  // FALSE answer returns nil, and any other answer rewrites through ChangeVarDecl.
            	  return (env.lookupVariable(SymbolCatalog.IsConvertedToSpecificOrInconsistentArray).apply(MUtils.the_sexecuting(SymbolCatalog.Static,env.lookupVariable(SymbolCatalog.Type)).crossCons(MUtils.the_sexecuting(SymbolCatalog.Dynamic,env.lookupVariable(SymbolCatalog.Type)).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE?Compound.nil:env.setVariable(SymbolCatalog.CurrentAst,env.lookupVariable(SymbolCatalog.ChangeVarDecl).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals)));
            	  }
            	  else
            	  {
            	   // Fourth shape: (KeywordRest k r), where k is one of the argument-less forms
            	   // KeywordByte, KeywordInteger, KeywordIsInteger, KeywordLong or KeywordIsLong,
            	   // and r is bound to R.
            	   if( !((matchresult=MatchArrowClause(clause,frame,env,globals)) == KStream.theEmptyStream))
            	   {
            	   env=env.adjoin((Frame)(matchresult.getHead()));
            	   // PerformNumericConversion receives the result of applying, with no arguments,
            	   // what MUtils.theexecuting returns for the path (Dynamic Deref) on Type. A
            	   // FALSE answer returns TRUE and leaves the tree alone; any other answer
            	   // rewrites through ChangeVarDecl.
            	   return (env.lookupVariable(SymbolCatalog.PerformNumericConversion).apply(MUtils.theexecuting(new Compound(SymbolCatalog.Dynamic,new Compound(SymbolCatalog.Deref,Compound.nil)),env.lookupVariable(SymbolCatalog.Type)).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE?Globals.TRUE:env.setVariable(SymbolCatalog.CurrentAst,env.lookupVariable(SymbolCatalog.ChangeVarDecl).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals)));
            	   }
            	   else
            	   {
            	    // Fifth shape: (KeywordInstance (KeywordClass (AmpType c) ...) ...), where c
            	    // is equalp to VbaCollectionTypeName. Extra elements after the AmpType form
            	    // and after the KeywordClass form are accepted. The rewrite goes through
            	    // ChangeVarDeclCollection in ReturnCaseResult.
            	    if( !((matchresult=MatchCaseClause(clause,frame,env,globals)) == KStream.theEmptyStream))
            	    {
            	    env=env.adjoin((Frame)(matchresult.getHead()));
            	     return ReturnCaseResult(env,globals);
            	    }
            	    else
            	    {
            	     // Sixth shape: (KeywordRest (KeywordClass p ...) n), where AMHelper.isType
            	     // accepts p as ParentType and ParentTypeToSpecific(FullName, n) is not FALSE;
            	     // n is bound to NewTypeDash. Once matched, the ChangeVarDecl rewrite is
            	     // unconditional.
            	     if( !((matchresult=MatchWhenClause(clause,frame,env,globals)) == KStream.theEmptyStream))
            	     {
            	     env=env.adjoin((Frame)(matchresult.getHead()));
            	     return env.setVariable(SymbolCatalog.CurrentAst,env.lookupVariable(SymbolCatalog.ChangeVarDecl).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals));
            	     }
            	     else
            	     {
            	      // Seventh and last shape: (KeywordClass (AmpType name) ...). name is bound
            	      // to Name, and any number of further elements is accepted.
            	      if( !((matchresult=MatchUnlessClause(clause,frame,env,globals)) == KStream.theEmptyStream))
            	      {
            	      env=env.adjoin((Frame)(matchresult.getHead()));
            	       Flowable evalProcedure=env.lookupVariable(SymbolCatalog.Eval);
            	       Flowable condition;
            	       // First condition: TRUE when looking up FullName, with the project removed,
            	       // in TypeDeclInfo through GetHash gives a non-null value. The answer of
            	       // IsNull is inverted here.
            	       if((env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.RemoveProject).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.TypeDeclInfo).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE))
            	       condition=(Flowable)Globals.FALSE;
            	       else
            	       condition=(Flowable)Globals.TRUE;
            	       Flowable result;
            	       // C# attaches each else to the nearest if: the first else belongs to the
            	       // AspAutoInstanceObj test and the last to the outer Eval test. So the final
            	       // condition is TRUE only when the lookup found something and
            	       // AspAutoInstanceObj(FullName, Name) is FALSE. For example, a found entry
            	       // with AspAutoInstanceObj TRUE gives FALSE, and nil is returned.
            	       if((evalProcedure.apply(condition.crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE))
            	       if((env.lookupVariable(SymbolCatalog.AspAutoInstanceObj).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE))
            	       condition=(Flowable)Globals.FALSE;
            	       else
            	       condition=(Flowable)Globals.TRUE;
            	       else
            	       condition=(Flowable)Globals.FALSE;
            	       result=condition;
            	       // Only the TRUE outcome rewrites. RecordUnlessResult changes a type
            	       // declaration rather than a variable declaration.
            	       return (result.getHead() == Globals.FALSE?Compound.nil:RecordUnlessResult(env,globals));
            	      }
            	      else
            	      {
            	      // No shape matched, so the declaration is left as it is.
            	      return Compound.nil;
            	      }
            	     }
            	    }
            	   }
            	  }
            	 }
            	}
            }
 }

/// <summary>
/// CurrentAst becomes ChangeTypeDecl applied to (Epair right-side Type) and the current tree, where
/// the right side is FullName's GetRightSide evaluated in ParentEnv. forceAllSolutions makes the
/// assignment happen before nil is returned.
/// </summary>
public  Flowable RecordUnlessResult(Environment env,Globals globals) {
env.setVariable(SymbolCatalog.CurrentAst,env.lookupVariable(SymbolCatalog.ChangeTypeDecl).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
            return Compound.nil;

 }

/// <summary>
/// Matching starts with wfeFunctorCheckExpression against KeywordClass. A null result gives the
/// empty stream; otherwise the arguments after the functor are matched. Every other Match* head in
/// this file follows the same pattern with its own keyword.
/// </summary>
public  Flowable MatchUnlessClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordClass))!=null)
            	return EvaluateUnlessBody(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Needs at least one argument, and the first must match (AmpType name). Each resulting frame goes
/// through flatmap with label 28 to EvaluateSequence, together with the remaining arguments.
/// </summary>
public  Flowable EvaluateUnlessBody(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchGuardExpression(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,28,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable EvaluateSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
{
return EvaluateSequenceLoop(exp,exp,cframe,env,globals);
 }
}

/// <summary>
/// Segment walk shared by all the *Loop methods. KeepSequenceFrame returns the frame it is given,
/// so every element is accepted with no new binding. The loop then reaches nil and FinishSequence
/// returns the frame, which means any tail matches, including an empty one. A step that yields more
/// than one frame is continued through label 27 with the rest of the list.
/// </summary>
public  Flowable EvaluateSequenceLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepSequenceFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,27,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishSequence(exp,cframe,env,globals);
            		 }
            return FinishSequence(exp,cframe,env,globals);
            }
 }

public  Flowable KeepSequenceFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

/// <summary>
/// Succeeds only at the end of the list. Leftover elements from a loop that stopped early make the
/// match fail.
/// </summary>
public  Flowable FinishSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Matches (AmpType x) and lets ExtendGuardFrame bind x.
/// </summary>
public  Flowable MatchGuardExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpType))!=null)
            	return ExtendGuardFrame(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Same exactly-one test as BindSingleArgument: (T) binds Name to T, while () or (T U) fails.
/// </summary>
public  Flowable ExtendGuardFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	{
            	cframe=cframe.addBinding(new Binding(SymbolCatalog.Name,(Flowable)(exp.car)));
            	return cframe;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

public  Flowable MatchWhenClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordRest))!=null)
            	return MatchWhenClauses(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Needs at least one argument, and the first must match MatchPatternSequence. Label 26 then hands
/// the rest to MatchPatternList, which requires exactly one more element.
/// </summary>
public  Flowable MatchWhenClauses(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchPatternSequence(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,26,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The single remaining element is bound to NewTypeDash. The frame is kept only if
/// ParentTypeToSpecific accepts it.
/// </summary>
public  Flowable MatchPatternList(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	return ProcessMatchResult(BindMatchResult(exp.car,cframe,env,globals),env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Filters a candidate frame by a test evaluated with that frame adjoined. An empty candidate stays
/// empty, and a single answer keeps the frame unless that answer is FALSE. When the test yields
/// several answers, they are flatmapped through label 25, which keeps the frame once per non-FALSE
/// answer and drops it for each FALSE.
/// </summary>
public  Flowable ProcessMatchResult(Flowable matchresult,Environment env,Globals globals) {
{
              Flowable reduced;
            if( !((matchresult == KStream.theEmptyStream)))
            	{
            	// The candidate is adjoined as a frame, so NewTypeDash is visible to
            	// ReducePatternMatch on top of FullName and Type from the caller's environment.
            	reduced=ReducePatternMatch(env.adjoin((Frame)(matchresult)),globals);
            		 if( !((reduced == KStream.theEmptyStream)))
            		 {
            		 if(!reduced.isSingletonStream())
            		 	return reduced.flatmap((InternalFunction)new GenericInternalFunction(this,25,new object[]{matchresult}));
            		 	else
            		 	return ((reduced != (Globals.FALSE))?matchresult:KStream.theEmptyStream);
            		 }
            		 else
            		 	return KStream.theEmptyStream;
            	}
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The test used by ProcessMatchResult: ParentTypeToSpecific(FullName, NewTypeDash).
/// </summary>
public  Flowable ReducePatternMatch(Environment env,Globals globals) {

return env.lookupVariable(SymbolCatalog.ParentTypeToSpecific).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(env.lookupVariable(SymbolCatalog.NewTypeDash).crossCons(Compound.nil)),null,globals);

 }

/// <summary>
/// Binds the whole element to NewTypeDash, whatever its shape, so this step cannot fail.
/// </summary>
public  Flowable BindMatchResult(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
cframe=cframe.addBinding(new Binding(SymbolCatalog.NewTypeDash,(Flowable)(exp)));
return cframe;
 }
}

/// <summary>
/// Matches (KeywordClass p ...) for the sixth shape.
/// </summary>
public  Flowable MatchPatternSequence(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordClass))!=null)
            	return MatchPatternTail(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first argument must exist; an empty argument list fails before any type check.
/// </summary>
public  Flowable MatchPatternTail(Compound exp,Frame cframe,Environment env,Globals globals) {
{
             bool matched=exp == Compound.nil;
            if((!(matched)))
            	{
            	// p must pass AMHelper.isType with ParentType. After this check
            	// ExpandPatternSequence accepts any remaining arguments.
            	matched=AMHelper.isType(SymbolCatalog.ParentType,exp.car,env,globals);
            		 if((!(matched)))
            		 	return KStream.theEmptyStream;
            	exp=exp.cdr;
            	}
            	else
            	return KStream.theEmptyStream;
            		 return ExpandPatternSequence(exp,exp,cframe,env,globals);
            }
 }

/// <summary>
/// Same any-tail walk as EvaluateSequenceLoop, resumed through label 24.
/// </summary>
public  Flowable ExpandPatternSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepPatternFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,24,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishPatternSequence(exp,cframe,env,globals);
            		 }
            return FinishPatternSequence(exp,cframe,env,globals);
            }
 }

public  Flowable KeepPatternFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

public  Flowable FinishPatternSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Rewrite for the fifth shape. CurrentAst becomes ChangeVarDeclCollection applied to (Epair
/// right-side Type) and the current tree, forced before nil is returned.
/// </summary>
public  Flowable ReturnCaseResult(Environment env,Globals globals) {
env.setVariable(SymbolCatalog.CurrentAst,env.lookupVariable(SymbolCatalog.ChangeVarDeclCollection).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
            return Compound.nil;

 }

public  Flowable MatchCaseClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordInstance))!=null)
            	return MatchCaseBranches(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first Instance argument must be a KeywordClass form. Label 23 then lets MatchCaseSequence
/// accept any remaining Instance arguments.
/// </summary>
public  Flowable MatchCaseBranches(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchCaseHead(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,23,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchCaseSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
{
return MatchCaseSequenceLoop(exp,exp,cframe,env,globals);
 }
}

/// <summary>
/// Any-tail walk, resumed through label 22.
/// </summary>
public  Flowable MatchCaseSequenceLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepCaseFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,22,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishCaseSequence(exp,cframe,env,globals);
            		 }
            return FinishCaseSequence(exp,cframe,env,globals);
            }
 }

public  Flowable KeepCaseFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

public  Flowable FinishCaseSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchCaseHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordClass))!=null)
            	return MatchCaseRest(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first Class argument must be the collection AmpType form. Label 21 then lets
/// MatchCaseClauses accept the rest.
/// </summary>
public  Flowable MatchCaseRest(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchCaseGuard(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,21,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchCaseClauses(Compound exp,Frame cframe,Environment env,Globals globals) {
{
return MatchCaseClauseLoop(exp,exp,cframe,env,globals);
 }
}

/// <summary>
/// Any-tail walk, resumed through label 20.
/// </summary>
public  Flowable MatchCaseClauseLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepCaseClauseFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,20,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishCaseClauses(exp,cframe,env,globals);
            		 }
            return FinishCaseClauses(exp,cframe,env,globals);
            }
 }

public  Flowable KeepCaseClauseFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

public  Flowable FinishCaseClauses(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Matches (AmpType ...) and hands its arguments to ValidateCaseElse.
/// </summary>
public  Flowable MatchCaseGuard(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpType))!=null)
            	return ValidateCaseElse(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Accepts exactly one argument that is equalp to VbaCollectionTypeName. The test negates "empty,
/// or has a second element, or not equalp". So for (c), with c equalp to the name, the frame passes
/// unchanged and nothing is bound.
/// </summary>
public  Flowable ValidateCaseElse(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil)|| !exp.car.equalp(ComAtomTable.VbaCollectionTypeName))))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchArrowClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordRest))!=null)
            	return MatchWhenBranches(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first argument goes to InterleaveWhenBranch. Each frame it yields continues through label 19
/// to ExtendWhenFrame with the remaining arguments.
/// </summary>
public  Flowable MatchWhenBranches(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return InterleaveWhenBranch(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,19,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Exactly one remaining element, bound to R.
/// </summary>
public  Flowable ExtendWhenFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	{
            	cframe=cframe.addBinding(new Binding(SymbolCatalog.R,(Flowable)(exp.car)));
            	return cframe;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

/// <summary>
/// Builds the alternatives for the first argument as a chain. KeywordByte is tried here; the
/// promise with label 18 adds KeywordInteger, which chains label 17 for KeywordIsInteger, label 16
/// for KeywordLong and label 15 for KeywordIsLong. startframe keeps the incoming frame, so every
/// alternative starts from the same bindings.
/// </summary>
public  Flowable InterleaveWhenBranch(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
              Frame startframe=cframe;
              Flowable matchresult=null;
			matchresult=MatchDefinePattern(exp,cframe,env,globals);
			return matchresult.interleave(new GenericPromise(this,18,new object[]{exp,startframe,env,globals}));
}
}

/// <summary>
/// The Dispatch* methods only forward to the matching Match*Pattern. They are what the promise
/// labels in call invoke.
/// </summary>
public  Flowable DispatchBeginPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return MatchBeginPattern(exp,cframe,env,globals);
 }
}

public  Flowable DispatchLetPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return MatchLetPattern(exp,cframe,env,globals);
 }
}

public  Flowable DispatchDoPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return MatchDoPattern(exp,cframe,env,globals);
 }
}

public  Flowable DispatchSetPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return MatchSetPattern(exp,cframe,env,globals);
 }
}

/// <summary>
/// Each of the five keyword matchers accepts its form only with no arguments. For example,
/// (KeywordIsLong) matches, while (KeywordIsLong x) fails in the Finish step.
/// </summary>
public  Flowable MatchBeginPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordIsLong))!=null)
            	return FinishBeginPattern(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable FinishBeginPattern(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchLetPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordLong))!=null)
            	return FinishLetPattern(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable FinishLetPattern(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDoPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordIsInteger))!=null)
            	return FinishDoPattern(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable FinishDoPattern(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchSetPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordInteger))!=null)
            	return FinishSetPattern(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable FinishSetPattern(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first alternative tried for the fourth shape: (KeywordByte) with no arguments.
/// </summary>
public  Flowable MatchDefinePattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordByte))!=null)
            	return FinishDefinePattern(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable FinishDefinePattern(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchLambdaPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordRest))!=null)
            	return MatchLambdaBody(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first argument must match the KeywordArray form. Label 14 then lets BindLambdaName bind the
/// single remaining element to R.
/// </summary>
public  Flowable MatchLambdaBody(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchLambdaParams(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,14,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Exactly one element remains, and it is bound to R.
/// </summary>
public  Flowable BindLambdaName(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	{
            	cframe=cframe.addBinding(new Binding(SymbolCatalog.R,(Flowable)(exp.car)));
            	return cframe;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

public  Flowable MatchLambdaParams(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordArray))!=null)
            	return BindLambdaFirstParam(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Needs at least one KeywordArray argument, binds it to Any and lets MatchLambdaRestParams accept
/// the rest. (KeywordArray) with no arguments fails.
/// </summary>
public  Flowable BindLambdaFirstParam(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	{
            	cframe=cframe.addBinding(new Binding(SymbolCatalog.Any,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	}
            	else
            	return KStream.theEmptyStream;
            		 return MatchLambdaRestParams(exp,exp,cframe,env,globals);
            }
 }

/// <summary>
/// Any-tail walk, resumed through label 13.
/// </summary>
public  Flowable MatchLambdaRestParams(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepLambdaFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,13,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishLambdaParams(exp,cframe,env,globals);
            		 }
            return FinishLambdaParams(exp,cframe,env,globals);
            }
 }

public  Flowable KeepLambdaFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

public  Flowable FinishLambdaParams(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchCondClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordRest))!=null)
            	return MatchLetBindingList(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first argument is matched by MatchLetBinding. Label 12 then needs exactly one more element,
/// which is not bound.
/// </summary>
public  Flowable MatchLetBindingList(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchLetBinding(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,12,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Exactly-one test with no binding: the last element of the second shape is checked only for being
/// present.
/// </summary>
public  Flowable FinishLetBinding(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Tries (KeywordVariant) first and then, through the promise with label 11, (KeywordObject),
/// interleaving the two. startframe keeps the incoming frame for the second alternative.
/// </summary>
public  Flowable MatchLetBinding(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame startframe=cframe;
			matchresult=MatchLetValue(exp,cframe,env,globals);
			return matchresult.interleave(new GenericPromise(this,11,new object[]{exp,startframe,env,globals}));
}
}

public  Flowable DispatchLetValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return MatchLetValueForm(exp,cframe,env,globals);
 }
}

/// <summary>
/// Accepts (KeywordObject) with no arguments.
/// </summary>
public  Flowable MatchLetValueForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordObject))!=null)
            	return FinishLetValueForm(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable FinishLetValueForm(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Accepts (KeywordVariant) with no arguments.
/// </summary>
public  Flowable MatchLetValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordVariant))!=null)
            	return FinishLetValue(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable FinishLetValue(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Rewrite for the first shape. DeclIdent is defined as the right side of FullName evaluated in
/// ParentEnv. The entry counts as an event when ProcessingEvents is not FALSE, or else when
/// CodeHasEventDecl finds DeclIdent in CurrentAst (labels 10 and 9). An event goes through
/// ChangeEventDecl and anything else through ChangeSubDecl, each given (Epair DeclIdent Type) and
/// the tree.
/// </summary>
public  Flowable FinishSingleClause(Environment env,Globals globals) {
((Sexp)env.defineVariable(SymbolCatalog.DeclIdent,env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
((env.lookupVariable(SymbolCatalog.ProcessingEvents).flatmap((InternalFunction)new GenericInternalFunction(this,10,new object[]{env,globals}))).getHead() == Globals.FALSE?env.setVariable(SymbolCatalog.CurrentAst,env.lookupVariable(SymbolCatalog.ChangeSubDecl).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.DeclIdent).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals)):env.setVariable(SymbolCatalog.CurrentAst,env.lookupVariable(SymbolCatalog.ChangeEventDecl).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.DeclIdent).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
            // The rewrite has already been forced into CurrentAst, so only nil is returned.
            return Compound.nil;

 }

/// <summary>
/// Continuation for label 10, the first half of an "or". A value other than FALSE is returned as
/// the answer. FALSE moves on to CodeHasEventDecl(DeclIdent, CurrentAst), whose answer label 9
/// checks. A symbolic value cannot be decided and raises UnknownErrorException.
/// </summary>
public  Flowable ReduceConditionConstant(Sexp arg,Environment env,Globals globals) {
{
if((arg.symbolicP()))
			throw new UnknownErrorException("Condition not reducible to constant");
if((arg == Globals.FALSE))
{
return env.lookupVariable(SymbolCatalog.CodeHasEventDecl).apply(env.lookupVariable(SymbolCatalog.DeclIdent).crossCons(env.lookupVariable(SymbolCatalog.CurrentAst).crossCons(Compound.nil)),null,globals).flatmap((InternalFunction)new GenericInternalFunction(this,9,new object[]{env,globals}));
}
else
return arg;
}
}

/// <summary>
/// Continuation for label 9. After rejecting symbolic values the same way, it returns the
/// CodeHasEventDecl answer unchanged, FALSE included.
/// </summary>
public  Flowable CheckConditionConstant(Sexp arg,Environment env,Globals globals) {
{
if((arg.symbolicP()))
			throw new UnknownErrorException("Condition not reducible to constant");
if((arg == Globals.FALSE))
{
return Globals.FALSE;
}
else
return arg;
}
}

public  Flowable MatchElseClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordRest))!=null)
            	return MatchIfArguments(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Needs at least one argument, and the first must be a KeywordArrow form. Label 8 checks the rest
/// with MatchIfOperands.
/// </summary>
public  Flowable MatchIfArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchIfConsequent(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Exactly one remaining element, which must also be a KeywordArrow form.
/// </summary>
public  Flowable MatchIfOperands(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	return MatchIfCondition(exp.car,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Matches the second KeywordArrow form and accepts whatever its arguments are.
/// </summary>
public  Flowable MatchIfCondition(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordArrow))!=null)
            	return MatchIfBody(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchIfBody(Compound exp,Frame cframe,Environment env,Globals globals) {
{
			return MatchIfBranches(exp,exp,cframe,env,globals);
}
}

/// <summary>
/// Any-tail walk, resumed through label 7.
/// </summary>
public  Flowable MatchIfBranches(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepIfFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,7,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishIfBranches(exp,cframe,env,globals);
            		 }
            return FinishIfBranches(exp,cframe,env,globals);
            }
 }

public  Flowable KeepIfFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

public  Flowable FinishIfBranches(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Matches the first KeywordArrow form with any arguments.
/// </summary>
public  Flowable MatchIfConsequent(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordArrow))!=null)
            	return MatchIfAlternative(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchIfAlternative(Compound exp,Frame cframe,Environment env,Globals globals) {
{
return MatchIfAlternativeLoop(exp,exp,cframe,env,globals);
 }
}

/// <summary>
/// Any-tail walk, resumed through label 6.
/// </summary>
public  Flowable MatchIfAlternativeLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepIfAlternativeFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishIfAlternative(exp,cframe,env,globals);
            		 }
            return FinishIfAlternative(exp,cframe,env,globals);
            }
 }

public  Flowable KeepIfAlternativeFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

public  Flowable FinishIfAlternative(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Matches (Epair name type) in ElemExt.
/// </summary>
public  Flowable MatchFirstClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!=null)
            	return BindIfOperands(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Exactly two arguments, bound to FullName and Type. For (Epair n t) the frame gets FullName n and
/// Type t; any other count fails, and IterateClauses returns nil.
/// </summary>
public  Flowable BindIfOperands(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if(exp.Length()==2)
            	{
            	cframe=cframe.addBinding(new Binding(SymbolCatalog.FullName,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	cframe=cframe.addBinding(new Binding(SymbolCatalog.Type,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	return cframe;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

/// <summary>
/// Argument binder for closure 2. The first argument is bound to EventName, and exactly one more
/// argument is then matched against SchemaMatchClosure, so the call needs exactly two arguments.
/// The stream of frames from the matcher is flatmapped through SchMatcherInternalFunction, with the
/// same matcher and argument.
/// </summary>
public  Flowable MatchSchemePattern(Compound exp,Environment env,Globals globals) {
{
              Frame frame=PairFrame.nil;
             bool unmatched=exp == Compound.nil;
            if((!(unmatched)))
            	{
            	frame=frame.addBinding(new Binding(SymbolCatalog.EventName,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	}
            	else
            	return KStream.theEmptyStream;
            // unmatched is reused here: it is true when nothing, or more than one element, follows
            // the event name.
            unmatched=exp == Compound.nil || !(exp.cdr == Compound.nil);
            if((!(unmatched)))
            	return new MatchSchArgs().apply(new SchMatcherFuncList(new SchemaMatchClosure(env),null),exp.car,frame,env,globals).flatmap((InternalFunction)new SchMatcherInternalFunction(SymbolCatalog.Sch,new SchMatcherFuncList(new SchemaMatchClosure(env),null),exp.car,env));
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Result of closure 2 when its arguments match.
/// </summary>
public  Flowable ReturnTrueValue(Environment env,Globals globals) {

return Globals.TRUE;

 }

/// <summary>
/// Argument binder for closure 1: exactly two arguments, bound to EventName and CurrentCode.
/// </summary>
public  Flowable BindPairNames(Compound exp,Environment env,Globals globals) {
{
            Frame frame=PairFrame.nil;
            if(exp.Length()==2)
            	{
            	frame=frame.addBinding(new Binding(SymbolCatalog.EventName,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	frame=frame.addBinding(new Binding(SymbolCatalog.CurrentCode,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	return frame;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

/// <summary>
/// Result of closure 1 whenever its two arguments bind. Neither bound value is read.
/// </summary>
public  Flowable ReturnFalseValue(Environment env,Globals globals) {

return Globals.FALSE;

 }

/// <summary>
/// Argument binder for closure 0: exactly one argument, bound to Elem.
/// </summary>
public  Flowable BindSingleName(Compound exp,Environment env,Globals globals) {
{
            Frame frame=PairFrame.nil;
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	{
            	frame=frame.addBinding(new Binding(SymbolCatalog.Elem,(Flowable)(exp.car)));
            	return frame;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

/// <summary>
/// Body of closure 0. Res starts as the entry itself, so any path that does not set Res returns the
/// entry unchanged.
/// </summary>
public  Flowable EvaluateDefinition(Environment env,Globals globals) {
((Sexp)env.defineVariable(SymbolCatalog.Res,env.lookupVariable(SymbolCatalog.Elem))).forceAllSolutions();
// The checks are forced before Res is read, because FinalizeDefinition may replace it.
PrepareDefinition(env,globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Res);

 }

/// <summary>
/// The entry must be (Epair v t), which binds V and T. Any other shape returns nil, and Res keeps
/// the original entry.
/// </summary>
public  Flowable PrepareDefinition(Environment env,Globals globals) {
{
              Sexp definition=env.lookupVariable(SymbolCatalog.Elem).getHead();
              Flowable matchresult=null;
              Frame frame=PairFrame.nil;
            if( !((matchresult=MatchDefinedNameSexp(definition,frame,env,globals)) == KStream.theEmptyStream))
            	{
            	env=env.adjoin((Frame)(matchresult.getHead()));
            	return RunDefinitionChecks(env,globals);
            	}
            	else
            	{
            	return Compound.nil;
            	}
            }
 }

/// <summary>
/// Looks up the fully qualified name of V and the external type correction for that name.
/// </summary>
public  Flowable RunDefinitionChecks(Environment env,Globals globals) {
{
            ((Sexp)env.defineVariable(SymbolCatalog.CompleteName,env.lookupVariable(SymbolCatalog.GetFullyQualifiedName).apply(env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.ExternalType,env.lookupVariable(SymbolCatalog.GetExternalTypeCorrection).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil),null,globals))).forceAllSolutions();
// When the correction is null, TRUE is returned and nothing changes. Otherwise FinalizeDefinition
// may substitute the external type.
return (env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.ExternalType).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE?Globals.TRUE:FinalizeDefinition(env,globals));
            }
 }

/// <summary>
/// If T has the first-shape form (KeywordRest (KeywordArrow ...) (KeywordArrow ...)), the entry is
/// left as it is. Otherwise Res becomes (Epair V ExternalType) when the external type is the
/// collection Instance form. For any other external type, Res becomes (Epair V r), where r is
/// KeywordRest applied to KeywordVariant() and KeywordBang(ExternalType).
/// </summary>
public  Flowable FinalizeDefinition(Environment env,Globals globals) {
{
              Sexp definitionType=env.lookupVariable(SymbolCatalog.T).getHead();
              Flowable matchresult=null;
              Frame frame=PairFrame.nil;
            if( !((matchresult=MatchDefinedSegment(definitionType,frame,env,globals)) == KStream.theEmptyStream))
            	return Compound.nil;
            	else
            	{
			// An empty frame is adjoined on this path, so the environment seen below has no new
			// bindings.
			matchresult=PairFrame.nil;
			env=env.adjoin((Frame)(matchresult.getHead()));
			return env.setVariable(SymbolCatalog.Res,((EvaluateDefinedTest(env,globals).getHead() == Globals.FALSE)?env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.KeywordRest).apply(env.lookupVariable(SymbolCatalog.KeywordVariant).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordBang).apply(env.lookupVariable(SymbolCatalog.ExternalType).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals):env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.ExternalType).crossCons(Compound.nil)),null,globals)));
            	}
            }
 }

/// <summary>
/// TRUE when ExternalType has the shape (KeywordInstance (KeywordClass (AmpType c) ...) ...) with c
/// equalp to VbaCollectionTypeName, and FALSE otherwise.
/// </summary>
public  Flowable EvaluateDefinedTest(Environment env,Globals globals) {
{
              Sexp externalType=env.lookupVariable(SymbolCatalog.ExternalType).getHead();
              Flowable matchresult=null;
              Frame frame=PairFrame.nil;
            if( !((matchresult=MatchDefinedTest(externalType,frame,env,globals)) == KStream.theEmptyStream))
            	return Globals.TRUE;
            	else
            	{
            	return Globals.FALSE;
            	}
            }
 }

public  Flowable MatchDefinedTest(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordInstance))!=null)
            	return MatchDefinedArgs(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first Instance argument must be the KeywordClass form. Label 4 binds the remaining Instance
/// arguments.
/// </summary>
public  Flowable MatchDefinedArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchDefinedHead(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDefinedSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
{
return BindDefinedSegment(exp,exp,cframe,env,globals);
 }
}

/// <summary>
/// Binds Rest2 to a SegmentAtom over the remaining list. This succeeds even when the list is nil.
/// </summary>
public  Flowable BindDefinedSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
            return cframe=cframe.addBinding(new Binding(SymbolCatalog.Rest2,(Flowable)(new SegmentAtom(exp,Compound.nil))));
            }
 }

public  Flowable MatchDefinedHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordClass))!=null)
            	return MatchDefinedItems(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first Class argument must be the collection AmpType form. Label 3 binds the rest to Rest1.
/// </summary>
public  Flowable MatchDefinedItems(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchDefinedFirst(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDefinedRest(Compound exp,Frame cframe,Environment env,Globals globals) {
{
return BindDefinedRestSegment(exp,exp,cframe,env,globals);
 }
}

/// <summary>
/// Binds Rest1 to the remaining Class arguments as a segment.
/// </summary>
public  Flowable BindDefinedRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
            return cframe=cframe.addBinding(new Binding(SymbolCatalog.Rest1,(Flowable)(new SegmentAtom(exp,Compound.nil))));
            }
 }

public  Flowable MatchDefinedFirst(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpType))!=null)
            	return FinishDefinedFirst(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Same check as ValidateCaseElse: exactly one argument, equalp to VbaCollectionTypeName.
/// </summary>
public  Flowable FinishDefinedFirst(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil)|| !exp.car.equalp(ComAtomTable.VbaCollectionTypeName))))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDefinedSegment(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordRest))!=null)
            	return MatchDefinedSegmentItems(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first argument of T must be a KeywordArrow form. Label 2 then requires exactly one more
/// element, which must also be a KeywordArrow form.
/// </summary>
public  Flowable MatchDefinedSegmentItems(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchDefinedItem(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDefinedWrapper(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	return MatchDefinedBody(exp.car,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDefinedBody(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordArrow))!=null)
            	return MatchDefinedBodyItems(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDefinedBodyItems(Compound exp,Frame cframe,Environment env,Globals globals) {
{
			return MatchDefinedBodyLoop(exp,exp,cframe,env,globals);
}
}

/// <summary>
/// Any-tail walk, resumed through label 1.
/// </summary>
public  Flowable MatchDefinedBodyLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepDefinedBodyFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,1,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishDefinedBody(exp,cframe,env,globals);
            		 }
            return FinishDefinedBody(exp,cframe,env,globals);
            }
 }

public  Flowable KeepDefinedBodyFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

public  Flowable FinishDefinedBody(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDefinedItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.KeywordArrow))!=null)
            	return MatchDefinedTerms(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDefinedTerms(Compound exp,Frame cframe,Environment env,Globals globals) {
{
return MatchDefinedTermLoop(exp,exp,cframe,env,globals);
 }
}

/// <summary>
/// Any-tail walk, resumed through label 0.
/// </summary>
public  Flowable MatchDefinedTermLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepDefinedTermFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishDefinedTerms(exp,cframe,env,globals);
            		 }
            return FinishDefinedTerms(exp,cframe,env,globals);
            }
 }

public  Flowable KeepDefinedTermFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

public  Flowable FinishDefinedTerms(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchDefinedNameSexp(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!=null)
            	return BindDefinedNameArgs(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Exactly two arguments, bound to V and T.
/// </summary>
public  Flowable BindDefinedNameArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if(exp.Length()==2)
            	{
            	cframe=cframe.addBinding(new Binding(SymbolCatalog.V,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	cframe=cframe.addBinding(new Binding(SymbolCatalog.T,(Flowable)(exp.car)));
            	exp=exp.cdr;
            	return cframe;
            	}
            	else
            	{
            	return KStream.theEmptyStream;
            	}
            }
 }

/// <summary>
/// Resumes a suspended matching step. label names the step, and state holds what was saved when the
/// continuation was created, in parameter order without the frame. arg is the value the previous
/// step produced, usually the frame to extend. Labels 15 to 18 instead use a saved expression and
/// frame to build the chain of interleaved keyword alternatives.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {Flowable ret=null;
switch(label){case 28:
			ret=EvaluateSequence((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 27:
			ret=EvaluateSequenceLoop((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		case 26:
			ret=MatchPatternList((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 25:
						// Label 25 is the frame filter: a FALSE answer from the test drops the
						// saved frame, and any other answer keeps it.
						if((!((arg == Globals.FALSE))))
							ret=(Flowable)state[0];
							else
							return KStream.theEmptyStream;
						break; 
		case 24:
			ret=ExpandPatternSequence((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		case 23:
			ret=MatchCaseSequence((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 22:
			ret=MatchCaseSequenceLoop((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		case 21:
			ret=MatchCaseClauses((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 20:
			ret=MatchCaseClauseLoop((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		case 19:
			ret=ExtendWhenFrame((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		// Each of these labels runs one alternative and interleaves it with a promise for the next
		// label down. The chain ends at label 15, which has no successor.
		case 18:
			ret=DispatchSetPattern((Sexp)state[0], (Frame)state[1], 
							(Environment)state[2], 
							(Globals)state[3]).interleave(new GenericPromise(this,17,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], 
							(Globals)state[3]}));break; 
		case 17:
			ret=DispatchDoPattern((Sexp)state[0], (Frame)state[1], 
							(Environment)state[2], 
							(Globals)state[3]).interleave(new GenericPromise(this,16,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], 
							(Globals)state[3]}));break; 
		case 16:
			ret=DispatchLetPattern((Sexp)state[0], (Frame)state[1], 
							(Environment)state[2], 
							(Globals)state[3]).interleave(new GenericPromise(this,15,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], 
							(Globals)state[3]}));break; 
		case 15:
			ret=DispatchBeginPattern((Sexp)state[0], (Frame)state[1], 
							(Environment)state[2], 
							(Globals)state[3]);break; 
		case 14:
			ret=BindLambdaName((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 13:
			ret=MatchLambdaRestParams((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		case 12:
			ret=FinishLetBinding((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 11:
			ret=DispatchLetValue((Sexp)state[0], (Frame)state[1], 
							(Environment)state[2], 
							(Globals)state[3]);break; 
		case 10:
			ret=ReduceConditionConstant((Sexp)arg, 
							(Environment)state[0], 
							(Globals)state[1]);break; 
		case 9:
			ret=CheckConditionConstant((Sexp)arg, 
							(Environment)state[0], 
							(Globals)state[1]);break; 
		case 8:
			ret=MatchIfOperands((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 7:
			ret=MatchIfBranches((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		case 6:
			ret=MatchIfAlternativeLoop((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		case 5:
					// Label 5 serves closure 2 under CallXOperator. Each matching frame is
					// adjoined to the closure's own environment, the result is kept in
					// InternalFunction.addjoinresult, and TRUE is produced for that frame. state
					// holds only globals here.
					InternalFunction.addjoinresult=env.adjoin((Frame)(arg.getHead()));
					ret=ReturnTrueValue(InternalFunction.addjoinresult,(Globals)state[0]);
					break; 
		case 4:
			ret=MatchDefinedSequence((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 3:
			ret=MatchDefinedRest((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 2:
			ret=MatchDefinedWrapper((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 1:
			ret=MatchDefinedBodyLoop((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		case 0:
			ret=MatchDefinedTermLoop((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		}return ret;
						}

/// <summary>
/// Selects the body that apply runs. It is set by the constructor and carried over by getcopy.
/// </summary>
public int closureid=0;
/// <summary>
/// The globals argument is not stored; only the environment is passed to the base class.
/// </summary>
public  EvaluatorClosure(int cid,Environment env,Globals globals):base(env) {
closureid=cid;
        }
/// <summary>
/// Binds args with the binder for closureid and, on success, runs the body in the environment
/// adjoined with the new frame. exp decides what happens when the arguments do not fit. For
/// CallXOperator the empty stream is returned, a SymbolAtom exp is returned as it is, and anything
/// else raises OutOfTheLanguageException.
/// </summary>
public override Flowable apply(Compound args,  Flowable exp,Globals globals) {
{
            Flowable ret=null;
             Flowable matchresult=null;
             bool hasArguments;
             switch(closureid)
             {
             // Closure 6, the TryCatch handler, called with (message stacktrace).
             case 6:
            matchresult=BindNamedPair(args,env,globals);
			if(!((matchresult == KStream.theEmptyStream)))
			ret=RunProcedure(env.adjoin((Frame)(matchresult.getHead())),globals);
			break;
			
             // Closure 5 accepts only an empty argument list. A non-empty list is marked as a
             // mismatch for the handling after the switch.
             case 5:
             hasArguments=!((args == Compound.nil));
			if( !((hasArguments)))
			{
			matchresult=PairFrame.nil;
			ret=BeginIteration(env.adjoin((Frame)(matchresult.getHead())),globals);
			}
			else
			matchresult=KStream.theEmptyStream;
			break;
			
             // Closure 4, called with (i) on each IterN step.
             case 4:
            matchresult=BindSingleArgument(args,env,globals);
			if(!((matchresult == KStream.theEmptyStream)))
			ret=ApplyCrossedPair(env.adjoin((Frame)(matchresult.getHead())),globals);
			break;
			
             // Closure 3, called with (ast decls): the entry point of the rewrite.
             case 3:
            matchresult=BindPairArguments(args,env,globals);
			if(!((matchresult == KStream.theEmptyStream)))
			ret=EvaluatePairBindings(env.adjoin((Frame)(matchresult.getHead())),globals);
			break;
			
             case 2:
            matchresult=MatchSchemePattern(args,env,globals);
			if(!((matchresult == KStream.theEmptyStream)))
			{
			// With CallXOperator, the result is a stream with one TRUE per matching frame, built
			// through label 5. Any other exp collapses all matches to a single TRUE.
			if((exp != SymbolCatalog.CallXOperator))
			ret=ReturnTrueValue(env.adjoin((Frame)(matchresult.getHead())),globals);
			else
			ret=matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,5,new object[]{globals}));
			}
			break;
			
             // Closure 1, called with (event code), answers FALSE whenever its arguments bind.
             case 1:
            matchresult=BindPairNames(args,env,globals);
			if(!((matchresult == KStream.theEmptyStream)))
			ret=ReturnFalseValue(env.adjoin((Frame)(matchresult.getHead())),globals);
			break;
			
             // Closure 0, called with (entry), returns the entry corrected by its external type.
             case 0:
            matchresult=BindSingleName(args,env,globals);
			if(!((matchresult == KStream.theEmptyStream)))
			ret=EvaluateDefinition(env.adjoin((Frame)(matchresult.getHead())),globals);
			break;
			}
			
			// Reached when the binder gave the empty stream, which includes closure 5 called with
			// arguments.
			if((matchresult == KStream.theEmptyStream))
			{
			if((exp == SymbolCatalog.CallXOperator))
			ret=KStream.theEmptyStream;
			else
			if((exp is SymbolAtom))
			ret=exp;
			else
			throw new OutOfTheLanguageException(exp);
			}
			return ret;
 }
		}

/// <summary>
/// Copies the closure onto another environment. The same closureid keeps the same body.
/// </summary>
public override ClosureAtom getcopy( Environment env)
				{
					return new EvaluatorClosure(closureid,env,null);
				}
/// <summary>
/// Matcher that closure 2 hands to MatchSchArgs. It accepts (AmpEventDecl (AmpVoid) name
/// (AmpArgList ...)) when IsEqual finds name equal to EventName. name is bound to Name, and
/// AmpArgList may carry any arguments.
/// </summary>
[System.Serializable]
public class SchemaMatchClosure:SchMatcherFunc {
private Environment env=null;
public SchemaMatchClosure(Environment e)
        {
        env=e;
        }
public  Flowable MatchSchemaExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpEventDecl))!=null)
            	return MatchSchemaArgs(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The first argument must be (AmpVoid) with no arguments. Label 3 continues with
/// MatchSchemaSequence.
/// </summary>
public  Flowable MatchSchemaArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return MatchSchemaHead(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// The next argument is bound to Name, and the frame is kept only if IsEqual(Name, EventName) is
/// not FALSE. Label 2 then requires exactly one more element.
/// </summary>
public  Flowable MatchSchemaSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil)))
            	return ReduceSchemaMatch(BindSchemaVariable(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Exactly one element remains, and it must be an AmpArgList form.
/// </summary>
public  Flowable MatchSchemaItems(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if( !((exp == Compound.nil?true:!(exp.cdr == Compound.nil))))
            	return MatchSchemaItem(exp.car,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchSchemaItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpArgList))!=null)
            	return MatchSchemaItemBody(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchSchemaItemBody(Compound exp,Frame cframe,Environment env,Globals globals) {
{
			return MatchSchemaLoop(exp,exp,cframe,env,globals);
}
}

/// <summary>
/// Any-tail walk over the AmpArgList arguments, resumed through label 1.
/// </summary>
public  Flowable MatchSchemaLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
{
              Flowable matchresult=null;
              Frame curframe=cframe;
            while( !((exp == Compound.nil)))
            	{
            		 if( !((matchresult=KeepSchemaFrame(exp.car,curframe,env,globals)) == KStream.theEmptyStream))
            		 {
            		 exp=exp.cdr;
            		 if(!matchresult.isSingletonStream())
            		 	return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this,1,new object[]{exp,iseg,env,globals}));
            		 	else
            		 	curframe=(Frame)(matchresult.getHead());
            		 }
            		 else
            		 	return FinishSchemaLoop(exp,cframe,env,globals);
            		 }
            return FinishSchemaLoop(exp,cframe,env,globals);
            }
 }

public  Flowable KeepSchemaFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
return cframe;
 }
}

public  Flowable FinishSchemaLoop(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Same filter as ProcessMatchResult, using label 0 when the test yields several answers.
/// </summary>
public  Flowable ReduceSchemaMatch(Flowable matchresult,Environment env,Globals globals) {
{
              Flowable reduced;
            if( !((matchresult == KStream.theEmptyStream)))
            	{
            	reduced=LookupSchemaMatcher(env.adjoin((Frame)(matchresult)),globals);
            		 if( !((reduced == KStream.theEmptyStream)))
            		 {
            		 if(!reduced.isSingletonStream())
            		 	return reduced.flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[]{matchresult}));
            		 	else
            		 	return ((reduced != (Globals.FALSE))?matchresult:KStream.theEmptyStream);
            		 }
            		 else
            		 	return KStream.theEmptyStream;
            	}
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// EventName must be visible in the environment adjoined with the candidate frame, either through
/// that frame or through env.
/// </summary>
public  Flowable LookupSchemaMatcher(Environment env,Globals globals) {

return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.EventName).crossCons(Compound.nil)),null,globals);

 }

/// <summary>
/// Binds the element to Name; this step cannot fail.
/// </summary>
public  Flowable BindSchemaVariable(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
cframe=cframe.addBinding(new Binding(SymbolCatalog.Name,(Flowable)(exp)));
return cframe;
 }
}

public  Flowable MatchSchemaHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpVoid))!=null)
            	return MatchSchemaHeadFrame(((Compound)exp).cdr,cframe,env,globals);
            	else
            	return KStream.theEmptyStream;
            }
 }

public  Flowable MatchSchemaHeadFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
{
            if((exp == Compound.nil))
            	return cframe;
            	else
            	return KStream.theEmptyStream;
            }
 }

/// <summary>
/// Resumes the suspended steps of the schema matcher in the same way as EvaluatorClosure.call.
/// Label 0 is the frame filter.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {Flowable ret=null;
switch(label){case 3:
			ret=MatchSchemaSequence((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 2:
			ret=MatchSchemaItems((Compound)state[0], (Frame)arg, 
							(Environment)state[1], 
							(Globals)state[2]);break; 
		case 1:
			ret=MatchSchemaLoop((Compound)state[0], 
									(Compound)state[1], (Frame)arg, 
									(Environment)state[2], 
									(Globals)state[3]);break; 
		case 0:
						// A FALSE answer from IsEqual drops the saved frame, and any other answer
						// keeps it.
						if((!((arg == Globals.FALSE))))
							ret=(Flowable)state[0];
							else
							return KStream.theEmptyStream;
						break; 
		}return ret;
						}

/// <summary>
/// Entry point for the schema matcher. It starts at the AmpEventDecl check with the frame and
/// environment it is given.
/// </summary>
public override Flowable match(Sexp exp,  Frame cframe,Environment env,Globals globals) {
{
            return MatchSchemaExpression(exp,cframe,env,globals); }
		}
}
}
}
