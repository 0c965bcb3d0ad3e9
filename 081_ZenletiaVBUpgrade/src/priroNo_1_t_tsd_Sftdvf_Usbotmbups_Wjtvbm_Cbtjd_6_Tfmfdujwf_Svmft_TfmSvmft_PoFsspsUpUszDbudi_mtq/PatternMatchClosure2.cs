/*
 * Implements four rewrite rules as one closure, and closureid picks which rule apply runs. Each
 * rule matches the argument list against a fixed shape. Matching produces Frame streams, where an
 * empty stream means no match and a Frame stands for a single result. The bindings are adjoined to
 * the closure's environment, and a result expression is built from them. Where a match can
 * continue in more than one way, the rest of the work is deferred through a
 * GenericInternalFunction or GenericPromise. Its label names a case of call, and its object array
 * holds the arguments that case casts back in the same order.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq{
        /// <summary>
        /// Marked serializable like its ClosureAtom base; getcopy rebuilds an instance around a
        /// different environment, keeping the same closureid.
        /// </summary>
        [Serializable]
        public  class PatternMatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
        {
			/// <summary>
			/// Selects the rule branch in apply: 3, 2, 1 or 0.
			/// </summary>
			public int closureid = 0;
            
            
            /// <summary>
            /// The globals argument is not stored, which is why getcopy can pass null for it.
            /// </summary>
            public PatternMatchClosure2( int cid, Environment env , Globals globals ) : base( env )

            {
                  closureid = cid;
                  
            }
        /// <summary>
        /// Rule 3 entry: the first argument must be a segment that matches the
        /// comment/return/comment shape. Each resulting frame then goes through label 10, which
        /// binds the single remaining argument.
        /// </summary>
        public  Flowable MatchSequence( Compound exp,  Environment env,  Globals globals)                      
            {                                  const int label = 10;
Frame cframe = PairFrame.nil;
if( exp != Compound.nil ) 
{return MatchSexp(exp.car, cframe, env, globals)
.flatmap( new GenericInternalFunction (this, label, new Object [] 
{exp.cdr,env,globals}) );}
return KStream.theEmptyStream;
              
            }
/// <summary>
/// Succeeds only when exactly one argument is left. For example, a tail of (x) binds Reason to x,
/// while () or (x y) yields the empty stream.
/// </summary>
public  Flowable BindSingleElement( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                               if(((exp == Compound.nil) || !(exp.cdr == Compound.nil))) { return KStream.theEmptyStream;}
cframe = cframe.addBinding( new Binding( RuleSymbols.Reason , exp.car ) );return cframe;
              
            }
/// <summary>
/// Non-segment arguments never match, so a plain list in first position fails rule 3.
/// </summary>
public  Flowable MatchSexp( Sexp exp, Frame cframe,  Environment env,  Globals globals)                      
            {                                  if((exp is SegmentAtom)) {return MatchSegmentCompound((exp as SegmentAtom).segmentValue(), cframe, env, globals);}
return KStream.theEmptyStream;
              
            }
public  Flowable MatchSegmentCompound( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                         return MatchSegmentElements(exp, exp, cframe, env, globals);
              
            }
/// <summary>
/// Greedily consumes leading elements that pass the RCommentStatement check and binds S1 to that
/// run. The SegmentAtom is created first and its end moves forward with setEnd, so the binding
/// already in cframe sees the final extent. Shorter runs are never retried. For [c1, c2, r, c3], S1
/// covers [c1, c2] and matching resumes at r.
/// </summary>
public  Flowable MatchSegmentElements( Compound exp, Compound iseg, Frame cframe,  Environment env,  Globals globals)                      
            {                         Frame _cframe_ = cframe;
Flowable fterm = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding( new Binding( RuleSymbols.S1 , segment ) );
// A multi-valued element match stops the loop and resumes each alternative frame through case 9
// with the current position. This re-enters this method, which binds a fresh S1 starting again at
// iseg.
while( exp != Compound.nil ) 
{if( (fterm = MatchAtomType(exp.car, _cframe_, env, globals)) != KStream.theEmptyStream)
{exp = exp.cdr;
segment.setEnd( exp );
if(fterm.isSingletonStream()){_cframe_ = (Frame)fterm.getHead();
}
else{return fterm
.flatmap( new GenericInternalFunction (this, 9, new Object [] 
{exp, iseg,env,globals}) );}
}
else{return MatchListPattern(exp, cframe, env, globals);}
}
return MatchListPattern(exp, cframe, env, globals);
              
            }
/// <summary>
/// Returns the frame unchanged on success, so a matched element adds no binding of its own.
/// </summary>
public  Flowable MatchAtomType( Sexp exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if(!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals)) {return KStream.theEmptyStream;}

return cframe;
              
            }
/// <summary>
/// The element right after S1 must pass the RReturnStatement check. It is consumed without being
/// bound, so it does not appear in the rule's result.
/// </summary>
public  Flowable MatchListPattern( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if(exp != Compound.nil) 
{if( !AMHelper.isType(RuleSymbols.RReturnStatement, exp.car, env, globals) == true)
{return KStream.theEmptyStream;}
exp = exp.cdr;}
else{return KStream.theEmptyStream;}
return MatchOptionalElements(exp, exp, cframe, env, globals);
              
            }
/// <summary>
/// Same greedy scan as MatchSegmentElements, but it binds S2 and needs the run to reach the end of
/// the segment. Continuing the example, S2 covers [c3] after r.
/// </summary>
public  Flowable MatchOptionalElements( Compound exp, Compound iseg, Frame cframe,  Environment env,  Globals globals)                      
            {                         Frame _cframe_ = cframe;
Flowable fterm = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding( new Binding( RuleSymbols.S2 , segment ) );
while( exp != Compound.nil ) 
{if( (fterm = MatchAtomTypeOrFrame(exp.car, _cframe_, env, globals)) != KStream.theEmptyStream)
{exp = exp.cdr;
segment.setEnd( exp );
if(fterm.isSingletonStream()){_cframe_ = (Frame)fterm.getHead();
}
else{return fterm
.flatmap( new GenericInternalFunction (this, 8, new Object [] 
{exp, iseg,env,globals}) );}
}
else{return RequireEndOfList(exp, cframe, env, globals);}
}
return RequireEndOfList(exp, cframe, env, globals);
              
            }
public  Flowable MatchAtomTypeOrFrame( Sexp exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if(!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals)) {return KStream.theEmptyStream;}

return cframe;
              
            }
/// <summary>
/// Anything left in the segment after S2 means the whole rule 3 match fails.
/// </summary>
public  Flowable RequireEndOfList( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if(exp == Compound.nil) 
{return cframe;}
return KStream.theEmptyStream;
              
            }
/// <summary>
/// Calls Seq on S1 spliced before S2. For the example above this gives Seq applied to c1, c2, c3,
/// so the return statement is dropped.
/// </summary>
public  Flowable BuildResultFromBindings( Environment env,  Globals globals)                                              
              { return env.lookupVariable(RuleSymbols.Seq ).apply(env.lookupVariable(RuleSymbols.S1 ).crossAppend(env.lookupVariable(RuleSymbols.S2 ).crossAppend(Compound.nil)) , null , globals) ; }

/// <summary>
/// Rule 2 entry: binds Code to the first argument and filters it through ApplyGuard. Surviving
/// frames go to label 6, which needs exactly one more argument and binds it to Reason.
/// </summary>
public  Flowable MatchPairedElements( Compound exp,  Environment env,  Globals globals)                      
            {                                  const int label = 6;
Frame cframe = PairFrame.nil;
if( exp != Compound.nil ) 
{return ApplyGuard(BindSexpToSymbol(exp.car, cframe, env, globals), env, globals)
.flatmap( new GenericInternalFunction (this, label, new Object [] 
{exp.cdr,env,globals}) );}
return KStream.theEmptyStream;
              
            }
public  Flowable BindSingleTail( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                               if(((exp == Compound.nil) || !(exp.cdr == Compound.nil))) { return KStream.theEmptyStream;}
cframe = cframe.addBinding( new Binding( RuleSymbols.Reason , exp.car ) );return cframe;
              
            }
/// <summary>
/// Runs EvaluateCondition in the environment extended by the candidate frame. It keeps the frame
/// when the outcome is not Globals.FALSE and drops it otherwise. A multi-valued outcome is checked
/// value by value through case 5.
/// </summary>
public  Flowable ApplyGuard( Flowable matchresult,  Environment env,  Globals globals)                      
            {                               if( matchresult == KStream.theEmptyStream) 
{return KStream.theEmptyStream;}
Flowable result = null;
result = EvaluateCondition(env.adjoin(matchresult as Frame), globals);
if( !(result == KStream.theEmptyStream)) 
{if( result.isSingletonStream())
{if( !(result == Globals.FALSE ))
{result = matchresult;}
else{result = KStream.theEmptyStream;}
}
else{const int label = 5;
return result
.flatmap( new GenericInternalFunction (this, label, new Object [] 
{matchresult}) );}
}
else{result = KStream.theEmptyStream;}
return result;
              
            }
/// <summary>
/// Three tests must all pass. SegmentPredicate of Code must not be FALSE. GreaterOrEqual on
/// SegmentLength of Code and ErrorToTryCatchAtoms.OneInteger must not be FALSE.
/// TestSequenceNonEmpty must then succeed. Only the head of each call's result is compared.
/// </summary>
public  Flowable EvaluateCondition( Environment env,  Globals globals)                      
            {                               if (env.lookupVariable(RuleSymbols.SegmentPredicate ).apply(env.lookupVariable(RuleSymbols.Code ).crossCons(Compound.nil) , null , globals).getHead() != Globals.FALSE)
return env.lookupVariable(RuleSymbols.GreaterOrEqual ).apply(env.lookupVariable(RuleSymbols.SegmentLength ).apply(env.lookupVariable(RuleSymbols.Code ).crossCons(Compound.nil) , null , globals).crossCons(ErrorToTryCatchAtoms.OneInteger .crossCons(Compound.nil)) , null , globals).getHead() == Globals.FALSE ? Globals.FALSE : TestSequenceNonEmpty(env, globals);else return Globals.FALSE;
              
            }
/// <summary>
/// Always succeeds; the pattern places no constraint on the first element itself.
/// </summary>
public  Flowable BindSexpToSymbol( Sexp exp, Frame cframe,  Environment env,  Globals globals)                      
              { cframe = cframe.addBinding( new Binding( RuleSymbols.Code , exp ) ); return cframe ; }

/// <summary>
/// Returns TRUE as soon as the segment in Code yields any match, and FALSE otherwise. For [c1, x]
/// with x failing the comment check, the scan skips c1, stops at x and succeeds.
/// </summary>
public  Flowable TestSequenceNonEmpty( Environment env,  Globals globals)                                  {
Sexp fterm = env.lookupVariable(RuleSymbols.Code ).getHead();
Flowable result = null;
Frame cframe = PairFrame.nil;
if( (result = MatchSexpSegment(fterm, cframe, env, globals)) != KStream.theEmptyStream)
{return Globals.TRUE;}
result = PairFrame.nil;
return Globals.FALSE;
              }
public  Flowable MatchSexpSegment( Sexp exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if((exp is SegmentAtom)) {return MatchSegmentValue((exp as SegmentAtom).segmentValue(), cframe, env, globals);}
return KStream.theEmptyStream;
              
            }
public  Flowable MatchSegmentValue( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                         return MatchRepeatedSegment(exp, exp, cframe, env, globals);
              
            }
/// <summary>
/// Searches the segment for a position whose element fails the RCommentStatement check. S1 is bound
/// to the part before that position. The first hit returns at once, and later positions are left to
/// the promise.
/// </summary>
public  Flowable MatchRepeatedSegment( Compound exp, Compound iseg, Frame cframe,  Environment env,  Globals globals)                      
            {                         Frame _cframe_ = cframe;
Flowable fterm = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding( new Binding( RuleSymbols.S1 , segment ) );
while( exp != Compound.nil ) 
{if( (fterm = MatchRepeatedHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
{const int label = 4;
// Interleaving with the case 4 promise makes the later split points available lazily. The promise
// restarts from the element after the one just matched, using the frame as it was on entry.
return fterm.interleave( new GenericPromise (this, label, new Object [] 
{exp,iseg,_cframe_,env,globals}) );}
exp = exp.cdr;
segment.setEnd( exp );
}
return MatchRepeatedHead(exp, cframe, env, globals);
              
            }
/// <summary>
/// Inverted test: the element must fail the RCommentStatement check. It is then consumed, and the
/// rest of the list becomes S2.
/// </summary>
public  Flowable MatchRepeatedHead( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if(exp != Compound.nil) 
{if( MatchSingleAtom(exp.car, cframe, env, globals) != KStream.theEmptyStream)
{return KStream.theEmptyStream;}
exp = exp.cdr;}
else{return KStream.theEmptyStream;}
return BindRemainingSegment(exp, exp, cframe, env, globals);
              
            }
/// <summary>
/// S2 runs from the element after the match to the end of the segment.
/// </summary>
public  Flowable BindRemainingSegment( Compound exp, Compound iseg, Frame cframe,  Environment env,  Globals globals)                      
              { return cframe = cframe.addBinding( new Binding( RuleSymbols.S2 , new SegmentAtom(exp, Compound.nil) ) ); }

public  Flowable MatchSingleAtom( Sexp exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if(!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals)) {return KStream.theEmptyStream;}

return cframe;
              
            }
/// <summary>
/// Calls Seq on two values. The first is LogAndGetEwi applied to LogmDeadcode,
/// ErrorToTryCatchAtoms.CodeBlockName and Reason. The second is Rem applied to the spliced contents
/// of Code.
/// </summary>
public  Flowable BuildPairResult( Environment env,  Globals globals)                                  {
return env.lookupVariable(RuleSymbols.Seq ).apply(env.lookupVariable(RuleSymbols.LogAndGetEwi ).apply(env.lookupVariable(RuleSymbols.LogmDeadcode ).crossCons(ErrorToTryCatchAtoms.CodeBlockName .crossCons(env.lookupVariable(RuleSymbols.Reason ).crossCons(Compound.nil))) , null , globals).crossCons(env.lookupVariable(RuleSymbols.Rem ).apply(env.lookupVariable(RuleSymbols.Code ).crossAppend(Compound.nil) , null , globals).crossCons(Compound.nil)) , null , globals);}
/// <summary>
/// Rule 1 needs exactly two arguments: the first is bound to Code and the second to Reason.
/// </summary>
public  Flowable MatchTwoElements( Compound exp,  Environment env,  Globals globals)                      
            {                               Frame cframe = PairFrame.nil;
if( exp.Length() != 2) {return KStream.theEmptyStream;}
cframe = cframe.addBinding( new Binding( RuleSymbols.Code , exp.car ) );
exp = exp.cdr;
cframe = cframe.addBinding( new Binding( RuleSymbols.Reason , exp.car ) );
exp = exp.cdr;
return cframe;
              
            }
/// <summary>
/// Rule 1's result is only the first argument. Reason is bound but not used here.
/// </summary>
public  Flowable LookupHeadBinding( Environment env,  Globals globals)                                              
              { return env.lookupVariable(RuleSymbols.Code ) ; }

/// <summary>
/// Rule 0 entry: binds OnErrorLabelName to the first argument. It then needs exactly one more
/// argument, which must be a segment.
/// </summary>
public  Flowable MatchFirstOfTwo( Compound exp,  Environment env,  Globals globals)                      
            {                                  Frame cframe = PairFrame.nil;
if(exp != Compound.nil) 
{cframe = cframe.addBinding( new Binding( RuleSymbols.OnErrorLabelName , exp.car ) );
exp = exp.cdr;}
else{return KStream.theEmptyStream;}
// The tail must hold exactly one element; both an empty tail and a longer one fail.
if(!(exp == Compound.nil) && (exp.cdr == Compound.nil)) 
{return MatchSegmentTail(exp.car, cframe, env, globals);}
return KStream.theEmptyStream;
              
            }
public  Flowable MatchSegmentTail( Sexp exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if((exp is SegmentAtom)) {return MatchSegmentList((exp as SegmentAtom).segmentValue(), cframe, env, globals);}
return KStream.theEmptyStream;
              
            }
public  Flowable MatchSegmentList( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                         return MatchSegmentInterleave(exp, exp, cframe, env, globals);
              
            }
/// <summary>
/// Tries each split point of the segment: S1 covers what comes before, and MatchEachElement tests
/// the element at the split. For [a, g, c1], where g is an on-error goto with the required argument
/// and c1 a comment statement, S1 is [a].
/// </summary>
public  Flowable MatchSegmentInterleave( Compound exp, Compound iseg, Frame cframe,  Environment env,  Globals globals)                      
            {                         Frame _cframe_ = cframe;
Flowable fterm = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding( new Binding( RuleSymbols.S1 , segment ) );
while( exp != Compound.nil ) 
{if( (fterm = MatchEachElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
{const int label = 2;
// Every successful split is returned. Further split points are tried lazily through case 2,
// starting one element later.
return fterm.interleave( new GenericPromise (this, label, new Object [] 
{exp,iseg,_cframe_,env,globals}) );}
exp = exp.cdr;
segment.setEnd( exp );
}
return MatchEachElement(exp, cframe, env, globals);
              
            }
/// <summary>
/// The element at the split must be the on-error goto form. Each resulting frame then passes
/// through label 1 to check everything after it.
/// </summary>
public  Flowable MatchEachElement( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                                  const int label = 1;
if(exp != Compound.nil) 
{return MatchFunctorPrefix(exp.car, cframe, env, globals)
.flatmap( new GenericInternalFunction (this, label, new Object [] 
{exp.cdr,env,globals}) );}
return KStream.theEmptyStream;
              
            }
public  Flowable MatchSequenceNoSplice( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                         return MatchAllElements(exp, exp, cframe, env, globals);
              
            }
/// <summary>
/// Binds Comments to the rest of the segment, then requires each element to pass the
/// RCommentStatement check through the end. A single other element fails this split.
/// </summary>
public  Flowable MatchAllElements( Compound exp, Compound iseg, Frame cframe,  Environment env,  Globals globals)                      
            {                         Frame _cframe_ = cframe;
Flowable fterm = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding( new Binding( RuleSymbols.Comments , segment ) );
while( exp != Compound.nil ) 
{if( (fterm = MatchSingleSexp(exp.car, _cframe_, env, globals)) != KStream.theEmptyStream)
{exp = exp.cdr;
segment.setEnd( exp );
if(fterm.isSingletonStream()){_cframe_ = (Frame)fterm.getHead();
}
else{const int label = 0;
return fterm
.flatmap( new GenericInternalFunction (this, label, new Object [] 
{exp, iseg,env,globals}) );}
}
else{return RequireEmptyList(exp, cframe, env, globals);}
}
return RequireEmptyList(exp, cframe, env, globals);
              
            }
public  Flowable MatchSingleSexp( Sexp exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if(!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals)) {return KStream.theEmptyStream;}

return cframe;
              
            }
public  Flowable RequireEmptyList( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if(exp == Compound.nil) 
{return cframe;}
return KStream.theEmptyStream;
              
            }
/// <summary>
/// Checks that the element is a VbOnErrorGoto functor form. When the check returns non-null, the
/// cdr of what it returns holds the arguments tested next.
/// </summary>
public  Flowable MatchFunctorPrefix( Sexp exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorGoto as Sexp)) != null) return MatchSingletonSymbol((exp as Compound).cdr, cframe, env, globals);
return KStream.theEmptyStream;
              
            }
/// <summary>
/// Accepts only a single argument that is equalp to ErrorToTryCatchAtoms.ZeroString; zero or
/// several arguments fail.
/// </summary>
public  Flowable MatchSingletonSymbol( Compound exp, Frame cframe,  Environment env,  Globals globals)                      
            {                      if(!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !(exp.car.equalp(ErrorToTryCatchAtoms.ZeroString )))) return cframe;
return KStream.theEmptyStream;
              
            }
/// <summary>
/// Calls ChangeGotosInTryCode with OnErrorLabelName and Segment applied to S1 spliced before
/// Comments. The goto element itself is left out; for the example this is Segment(a, c1).
/// </summary>
public  Flowable BuildPairList( Environment env,  Globals globals)                                              
              { return env.lookupVariable(RuleSymbols.ChangeGotosInTryCode ).apply(env.lookupVariable(RuleSymbols.OnErrorLabelName ).crossCons(env.lookupVariable(RuleSymbols.Segment ).apply(env.lookupVariable(RuleSymbols.S1 ).crossAppend(env.lookupVariable(RuleSymbols.Comments ).crossAppend(Compound.nil)) , null , globals).crossCons(Compound.nil)) , null , globals) ; }


        /// <summary>
        /// Resumes deferred matching. A flatmap continuation passes one stream value in arg. The
        /// promise cases 4 and 2 ignore arg and read only the saved state.
        /// </summary>
        public override Flowable call( int label, object [] state, Sexp arg )
        {
            Flowable result = null;
            switch(label)
            {
              // Cases 11, 7 and 3 build a result for each matching frame under CallXOperator.
              // Before building, they store the extended environment in the shared static
              // InternalFunction.addjoinresult.
              case 11:
                   InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                   result = BuildResultFromBindings(InternalFunction.addjoinresult, (Globals)state[0]);
                   break;
              case 10:
                   result = BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                   break;
              case 9:
                   result = MatchSegmentElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                   break;
              case 8:
                   result = MatchOptionalElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                   break;
              case 7:
                   InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                   result = BuildPairResult(InternalFunction.addjoinresult, (Globals)state[0]);
                   break;
              case 6:
                   result = BindSingleTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                   break;
              // Keeps the candidate frame saved by ApplyGuard for each condition value that is not
              // FALSE.
              case 5:
                   if( !(arg == Globals.FALSE))
                   {result = (Flowable)state[0];}
                   else {return KStream.theEmptyStream;}
                   break;
              case 4:
                   result = MatchRepeatedSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                   break;
              case 3:
                   InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                   result = BuildPairList(InternalFunction.addjoinresult, (Globals)state[0]);
                   break;
              case 2:
                   result = MatchSegmentInterleave(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                   break;
              case 1:
                   result = MatchSequenceNoSplice((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                   break;
              case 0:
                   result = MatchAllElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                   break;
            }
            return result;
        }

        
        /// <summary>
        /// Runs the chosen rule. Under CallXOperator, every match is mapped lazily to a result
        /// stream. Otherwise only the first matching frame is used to build one result.
        /// </summary>
        public override Flowable apply( Compound args, Flowable exp,  Globals globals )
        {
            Flowable result = null,cargsresult = null;bool tempb;
	        switch(closureid)
            {
              
              case 3:
                   cargsresult = MatchSequence( args, env, globals );
                   if(cargsresult != KStream.theEmptyStream)
                   { tempb = (exp == RuleSymbols.CallXOperator);
if(!tempb) 
{result = BuildResultFromBindings(env.adjoin(cargsresult.getHead() as Frame), globals);}
else {result = cargsresult.flatmap( new GenericInternalFunction (this, 11, new Object [] {globals}));}
                   }
                   break;

              
              case 2:
                   cargsresult = MatchPairedElements( args, env, globals );
                   if(cargsresult != KStream.theEmptyStream)
                   { tempb = (exp == RuleSymbols.CallXOperator);
if(!tempb) 
{result = BuildPairResult(env.adjoin(cargsresult.getHead() as Frame), globals);}
else {result = cargsresult.flatmap( new GenericInternalFunction (this, 7, new Object [] {globals}));}
                   }
                   break;

              
              // Rule 1 never checks for CallXOperator and always returns the value bound to Code.
              case 1:
                   cargsresult = MatchTwoElements( args, env, globals );
                   if(cargsresult != KStream.theEmptyStream)
                   { result = LookupHeadBinding(env.adjoin(cargsresult.getHead() as Frame), globals);}
                   break;

              
              case 0:
                   cargsresult = MatchFirstOfTwo( args, env, globals );
                   if(cargsresult != KStream.theEmptyStream)
                   { tempb = (exp == RuleSymbols.CallXOperator);
if(!tempb) 
{result = BuildPairList(env.adjoin(cargsresult.getHead() as Frame), globals);}
else {result = cargsresult.flatmap( new GenericInternalFunction (this, 3, new Object [] {globals}));}
                   }
                   break;

                   
	        }

            // No match: CallXOperator gets the empty stream, a symbol argument is returned
            // unchanged, and any other argument raises OutOfTheLanguageException.
            if(cargsresult == KStream.theEmptyStream)
            {
                if( exp == RuleSymbols.CallXOperator)
				                    result = KStream.theEmptyStream;
			    else if( exp is SymbolAtom)
			            result = exp;
			    else
			            throw new OutOfTheLanguageException(exp);

            }	                   

            return result;
        }
        

         /// <summary>
         /// Keeps the rule selection but binds the copy to the given environment.
         /// </summary>
         public override ClosureAtom getcopy(Environment env)
         {
             return new PatternMatchClosure2(closureid,env,null);
         }
        }
}
