/*
 * Implements a closure whose closureid selects one of four behaviours when applied. Ids 3 and 1
 * return the single argument after binding it in a one-entry frame. Ids 2 and 0 scan a list for a
 * final element accepted by WfeHelper.wfeFunctorCheckExpression with AmpDefaultValue, and bind S1
 * to a SegmentAtom over the scanned list. Id 2 takes that list from a SegmentAtom argument and
 * feeds S1, crossCons'd with nil, to whatever RemoveLastDefaultValues names; id 0 scans the
 * argument list itself and returns S1. Each scan yields a lazy stream of frames, and a
 * CallXOperator operator makes apply process every frame through flatmap and call rather than only
 * the first.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
[Serializable()] 
public class CrossJoinClosure
    : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Chooses the branch in apply (0 to 3). It is copied into clones by getcopy, so every copy
    /// keeps the same behaviour.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Succeeds only when exp is a list of exactly one element. It returns a fresh frame that binds
    /// X to that element, and the frame itself serves as the Flowable result. Any other length,
    /// including nil, gives the empty stream, which apply treats as no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Starts from the empty frame so that the only binding present is X.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            cframe = cframe.addBinding
            (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X  , (Flowable)exp.car)
            );
            return cframe;
            
        }
        return KStream.theEmptyStream;
    }    
    /// <summary>
    /// Reads X back from an environment that apply has extended with the frame from
    /// BindFirstArgument, so the result is the original single argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  LookupBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {	
        return env.lookupVariable
            (SymbolAtoms.X  );
    }
    /// <summary>
    /// Also needs exactly one argument, but hands that element to the segment scan with an empty
    /// starting frame. If the element is not a SegmentAtom, the whole call yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {		
			return ExpandSegmentArgument 
                (
				exp.car , 
				cframe ,	
				env , 
				globals
				);
            
        }
        return KStream.theEmptyStream;
    }    
    /// <summary>
    /// Only a SegmentAtom is accepted. Its segmentValue compound becomes the list to scan, and any
    /// other Sexp gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
        {		
			return ExpandSegment 
                (
				((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue()  , 
				cframe ,	
				env , 
				globals
				);
            
        }
        return KStream.theEmptyStream;
    }    
    /// <summary>
    /// Starts the scan with the whole list as both the current position and the segment start iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {		
        return InterleaveSegments
            (
            exp ,
            exp ,
            cframe ,
            env , 
            globals
            );
                    
    }
    /// <summary>
    /// Walks exp from its current position toward nil and stops at the first position where
    /// EvaluateHead yields a frame. For (a b c), positions (a b c) and (b c) fail because they have
    /// more than one element, so only (c) can match, and it does so when c passes the functor
    /// check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Keeps the frame as it was before S1 is added, so the resuming promise can rebind S1 to a
        // new segment instead of stacking a second binding.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        // A new SegmentAtom is made on each call because setEnd below changes it in place. Sharing
        // one atom would change S1 in frames that were already returned.
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1  , (Flowable)sa));
        
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            if
                (	
                    (
                     (result = 
                     EvaluateHead(exp, 
                     cframe, 
                     env, 
                     globals)
                      ) != 
                      Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
                       )
                    )
            {
                // Returns the hit at once, followed lazily by a promise. The promise re-enters
                // call with label 2, which restarts this scan from exp.cdr using the same iseg and
                // the saved frame.
                return result
                    .interleave
                    (
					new Zenletia.Kablok.Runtime.utils.GenericPromise
                         (
                         this,
                         2, 
                         new object []{exp,iseg,cframe1,env,globals})  
                     );
            }
            {     
                // The end is moved before the next test, so the frame that finally matches sees S1
                // ending at the matching position.
                exp = exp.cdr;                
                sa.setEnd(exp);
            }
			
		
        }
        // exp is nil when the loop exits, so this call fails its one-element test and always
        // returns the empty stream. That ends the chain of promises.
        return EvaluateHead
            (
            exp, 
            cframe, 
            env,
            globals
            );
    }
    /// <summary>
    /// A match needs exactly one remaining element. Longer tails and nil both return the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {		
			return EvaluateFunctorTail 
                (
				exp.car , 
				cframe ,	
				env , 
				globals
				);
            
        }
        return KStream.theEmptyStream;
    }    
    /// <summary>
    /// Accepts the element only if the helper returns a non-null result for it together with
    /// AmpDefaultValue.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The helper's return value replaces exp, and the next step reads the cdr of that returned
        // compound, not the original element.
        if
            (	
                (
                    (
						exp =
                            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
							(exp ,
							SymbolAtoms.AmpDefaultValue  
							)
					) != null 
                )
            )
        {
            // The cast assumes that a non-null helper result is a Compound.
            return ReturnFrameIfExhausted(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)  exp).cdr  , 
            cframe , 
            env, 
            globals);
        }
		
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }    
    /// <summary>
    /// Passes the frame through unchanged when the given list is empty, and fails otherwise. Here
    /// the list is the cdr of the checked element, so a match requires nothing after its first
    /// part.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReturnFrameIfExhausted(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }    
    /// <summary>
    /// Looks up the function bound to RemoveLastDefaultValues in env. It applies that function to
    /// the S1 segment after crossCons with nil, passing null as the operator. This only works when
    /// env contains a frame from the segment scan, because S1 must be bound.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ApplyCrossJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {	
        return env.lookupVariable
            (SymbolAtoms.RemoveLastDefaultValues  )
			.apply
			(env.lookupVariable(SymbolAtoms.S1  )
			.crossCons   
            (Compound.nil )  , null ,globals);
    }
    /// <summary>
    /// Same single-argument rule as BindFirstArgument, but the element is bound to Rest instead of
    /// X.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            cframe = cframe.addBinding
            (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest  , (Flowable)exp.car)
            );
            return cframe;
            
        }
        return KStream.theEmptyStream;
    }    
    /// <summary>
    /// Returns the value bound to Rest by BindSecondArgument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  LookupSecondBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {	
        return env.lookupVariable
            (SymbolAtoms.Rest  );
    }
    /// <summary>
    /// Unlike ProcessFirstArgument, this scans the argument list itself and has no one-argument or
    /// SegmentAtom requirement. A nil argument list gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessSecondArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return InterleaveSecondSegments
            (exp,
            exp,
            iframe,
            env,
            globals);
    }    
    /// <summary>
    /// Mirrors EvaluateHead for the second scan: it needs exactly one remaining element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if
            (
                (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && 
                (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            )
        {
            return EvaluateSecondFunctor 
                (
    			exp.car , 
    			cframe ,	
    			env , 
    			globals
    			);
        }
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Mirrors EvaluateFunctorTail, using the same helper and the same AmpDefaultValue symbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if
            (	
                (
                    (
						exp =
                            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
							(exp ,
							SymbolAtoms.AmpDefaultValue  
							)
					) != null 
                )
            )
        {
            return ReturnSecondFrameIfExhausted(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)  exp).cdr  , 
            cframe , 
            env, 
            globals);
        }
		
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }    
    /// <summary>
    /// Mirrors ReturnFrameIfExhausted: it succeeds only when the remaining list is empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReturnSecondFrameIfExhausted(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }    
    /// <summary>
    /// Returns the S1 segment from a frame produced by either scan.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  LookupIterationSource(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {	
        return env.lookupVariable
            (SymbolAtoms.S1  );
    }

    /// <summary>
    /// Resumes work that was deferred by a promise or by flatmap. The label selects the step, and
    /// state holds the arguments captured when that work was deferred.
    /// </summary>
    public override Flowable call (int label, object[] state, Sexp arg) 
    {
        Flowable result = null;
        switch(label)
        {
            case 3: 
            // Extends this closure's own env with the frame carried in arg and stores it in the
            // static InternalFunction.addjoinresult, which the next line reads straight away.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult   = 
            env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead() );
            result = ApplyCrossJoin
                ( 
                InternalFunction.addjoinresult ,
                (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]
                );	
            break ;
                        
            // Continues the first scan one position past the previous hit. state holds exp, iseg,
            // the frame before S1 was bound, env and globals, in that order.
            case 2: 
            result = InterleaveSegments
                (
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr   , 
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]   ,
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]   ,
                (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]   , 
                (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]
                );			
            break ;
                
            // Per-frame step for id 0 under CallXOperator. It reads S1 from the adjoined
            // environment.
            case 1: 
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult   = 
            env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead() );
            result = LookupIterationSource
                ( 
                InternalFunction.addjoinresult ,
                (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]
                );			
            break ;
                        
            // Continues the second scan one position past the previous hit, using the same state
            // layout as label 2.
            case 0: 
            result = InterleaveSecondSegments
                (
    			((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)     state[0]).cdr   , 
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]   ,
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]   ,
                (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]   , 
                (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]
                );			
            break ;
        }
        return result;
    }

    /// <summary>
    /// Same scan as InterleaveSegments but built on EvaluateSecondHead. Its promises resume through
    /// call label 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  InterleaveSecondSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1  , (Flowable)sa));
        
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            if
                (	
                    (
                     (result = 
                     EvaluateSecondHead(exp, 
                     cframe, 
                     env, 
                     globals)
                      ) != 
                      Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
                       )
                    )
            {
                return result
                    .interleave
                    (
					new Zenletia.Kablok.Runtime.utils.GenericPromise
                         (
                         this,
                         0, 
                         new object []{exp,iseg,cframe1,env,globals})  
                     );
            }
            {     
                exp = exp.cdr;                
                sa.setEnd(exp);
            }
			
		
        }
        return EvaluateSecondHead
            (
            exp, 
            cframe, 
            env,
            globals
            );
    }

    public CrossJoinClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env,
Kablok.Runtime.evaluator.Globals globals)		
        : base(env) 
	{
		closureid = cid;
    }
    /// <summary>
    /// Dispatches on closureid. A scan that yields frames produces the result, and the empty stream
    /// falls through to the fallback at the end. If closureid is not 0 to 3, resultantFrames stays
    /// null, the fallback is skipped and null is returned.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultantFrames = null;
        switch(closureid)
        {
            case 3: 
				
				resultantFrames = BindFirstArgument(args,env,globals);
				if (resultantFrames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = LookupBoundValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultantFrames.getHead()),globals);
				}
				
			break;
                        
            case 2: 
				
				resultantFrames = ProcessFirstArgument(args,env,globals);
				if (resultantFrames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// For any operator other than CallXOperator, only the head of the frame stream
					// is used, so at most one match reaches ApplyCrossJoin.
					if(exp != SymbolAtoms.CallXOperator  )
					{
						result = ApplyCrossJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultantFrames.getHead()),globals);
					}
					else
					{						
						// With CallXOperator, each frame in the stream is mapped through call
						// label 3, and the resulting streams are joined by flatmap.
						result = resultantFrames.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
							(this, 3, new object[] { globals})
							);
					}
				}
				
			break;
                
            case 1: 
				
				resultantFrames = BindSecondArgument(args,env,globals);
				if (resultantFrames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = LookupSecondBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultantFrames.getHead()),globals);
				}
				
			break;
                        
            case 0: 
				
				resultantFrames = ProcessSecondArguments(args,env,globals);
				if (resultantFrames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp != SymbolAtoms.CallXOperator  )
					{
						result = LookupIterationSource(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultantFrames.getHead()),globals);
					}
					else
					{						
						// Each frame is mapped through call label 1, which returns that frame's S1
						// segment.
						result = resultantFrames.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
							(this, 1, new object[] { globals})
							);
					}
				}
				
			break;
                
        }

        // No frames were produced. CallXOperator then gets the empty stream, a symbol operator is
        // returned unchanged, and any other operator raises OutOfTheLanguageException.
        if (resultantFrames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		{
            if(exp == SymbolAtoms.CallXOperator  )             
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
				if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
            }           
        }
        return result;
    }
    /// <summary>
    /// Makes a clone with the same closureid over the given environment. It passes null for
    /// globals, which the constructor does not use.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new CrossJoinClosure(closureid,env,null);
    }
	
}
}
