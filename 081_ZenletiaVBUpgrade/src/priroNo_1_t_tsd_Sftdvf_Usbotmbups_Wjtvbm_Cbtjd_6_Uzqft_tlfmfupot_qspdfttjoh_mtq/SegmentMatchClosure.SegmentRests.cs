/*
 * Matches s-expression lists against nested patterns, carrying bindings in frames and returning
 * lazy streams of frames when more than one match is possible. ApplyPatternRule takes the first
 * value of MySkeleton and requires an ActiveXSkeletonType form whose first argument is VbKey. It
 * then splits the remaining items into three parts: a leading run accepted by MatchFunctor, bound
 * as IsAlias; a following run of RenamesToType forms, bound as IsRenames; and the leftover tail,
 * bound as Rest. A parallel chain from MatchSegmentPrefix does the same with AliasType forms as
 * its first run. Every matcher returns KStream.theEmptyStream for failure, a frame for one match,
 * or a stream that callers continue through flatmap or interleave. The S binding is shared along a
 * chain, so once set, later RenamesToType forms are checked against it.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser.sexpressions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq {
	
	public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Consumes from the front of exp the longest run of items that MatchSingleElement2 accepts,
    /// then passes the rest to MatchSegmentRest. IsAlias is bound to a SegmentAtom covering that
    /// run. Example: for (A B c), where A and B are AliasType forms and c is not, the segment spans
    /// A and B, and MatchSegmentRest receives (c).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalResult = null;
			// previousFrame starts as the frame without the IsAlias binding, and each element
			// match builds on it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame previousFrame = cframe;
			// Start is iseg and end is the current position; on a fresh call both are the same
			// cell, so the segment starts empty.
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			// Only cframe gets the IsAlias binding, and it is cframe that is passed on once the
			// run ends.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.IsAlias), seg));
			
			while (exp!= Compound.nil ){					
				// Any result other than the empty stream counts as success and consumes exactly
				// one item.
				if( (internalResult= MatchSingleElement2((Sexp)exp.car, previousFrame, env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
					exp=exp.cdr;
					
					// With one result frame the loop continues in place. With several, flatmap
					// applies a GenericInternalFunction on this closure to each frame, carrying
					// the unconsumed list, the segment start, env and globals, and the combined
					// stream is returned at once.
					if(internalResult.isSingletonStream()){
						previousFrame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)internalResult.getHead();
					}else{
						return internalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((ClosureAtom)this, 5, exp,iseg, env, globals));
					}
				}else{
					// The first item not accepted ends the run; matching of the rest starts at
					// that item, from cframe.
					return MatchSegmentRest(exp, cframe, env, globals);
				}
				// Moves the segment end past the item just consumed, so the segment covers iseg up
				// to the current exp.
				seg.setEnd(exp);
			}
										
			// Reached when every item was accepted, so the rest is nil.
			return MatchSegmentRest(exp, cframe, env, globals);
		}

    /// <summary>
    /// Element test for MatchSegmentPrefix; it delegates to MatchSingleVariableForm.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return MatchSingleVariableForm(exp, cframe, env, globals);
		}

    /// <summary>
    /// Starts the IsRenames run at the current position, with the segment start equal to exp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return MatchSegmentRestLoop(exp, exp, cframe, env, globals);
		}

    /// <summary>
    /// Same loop as MatchSegmentPrefix, but it binds IsRenames and accepts items through
    /// MatchSegmentElement. When the run ends, the remainder goes to MatchSegmentTail3 and becomes
    /// Rest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRestLoop( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame previousFrame = cframe;
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.IsRenames), seg));
			
			while (exp!= Compound.nil ){					
				if( (internalResult= MatchSegmentElement((Sexp)exp.car, previousFrame, env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
					exp=exp.cdr;
					
					if(internalResult.isSingletonStream()){
						previousFrame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)internalResult.getHead();
					}else{
						// Several alternative frames: each one continues through flatmap with the
						// unconsumed list and segment start.
						return internalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((ClosureAtom)this, 4, exp,iseg, env, globals));
					}
				}else{
					// The first item that is not a RenamesToType form ends the run; it and
					// everything after it become Rest.
					return MatchSegmentTail3(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
										
			return MatchSegmentTail3(exp, cframe, env, globals);
		}

    /// <summary>
    /// Element test for the IsRenames run; it delegates to MatchFunctorTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return MatchFunctorTail(exp, cframe, env, globals);
		}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail3( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

    /// <summary>
    /// Binds Rest to a SegmentAtom from exp to nil, covering everything the earlier runs left over,
    /// and returns the extended frame as the single match. For remainder (c d), Rest covers c and
    /// d; for nil, Rest is an empty segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.Rest),new SegmentAtom(exp, Compound.nil)));
		}

    /// <summary>
    /// wfeFunctorCheckExpression gives null for anything but a RenamesToType form, which yields the
    /// empty stream. Otherwise the form's arguments (its cdr) go to MatchTailPattern.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RenamesToType))!=null){
				return MatchTailPattern(((Compound)exp).cdr, cframe, env,globals);
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
		}

    /// <summary>
    /// If S already has a value in this frame, the arguments must reproduce that segment; otherwise
    /// MatchSegmentAtEnd binds S fresh.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailPattern( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			if(cframe.getValue((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.S)!=null){
				return MatchBoundSegment(exp, cframe, env,globals);
				}else{
					return MatchSegmentAtEnd(exp, exp, cframe, env, globals);
					}
		}

    /// <summary>
    /// Binds S to a segment from iseg that grows by one item per pass, testing MatchEndOfInput at
    /// each length from shortest up. MatchEndOfInput succeeds only on nil, so the loop runs to the
    /// end and the last call binds S to the whole argument list. Example: for (x y), S ends up
    /// covering x and y.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtEnd( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame previousFrame = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalResult = null;
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.S), seg));
			
			while (exp!=Compound.nil ){
				// When a length succeeds, its frame is combined by interleave with a
				// GenericPromise on this closure. The promise carries the current position, the
				// segment start and previousFrame, which is the frame without S.
				if((internalResult=MatchEndOfInput(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					return internalResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((ClosureAtom)this, 3, exp, iseg, previousFrame, env, globals ));
				}
				// Grows the segment by one item; after this step seg's end equals exp again.
				exp=exp.cdr;
				seg.setEnd(exp);
			}

			// Full-length attempt, with exp at nil.
			return MatchEndOfInput(exp, cframe, env, globals);
		}

    /// <summary>
    /// Checks exp against the S segment already in the frame. Each item from the segment's start up
    /// to its end must be equalp to the next item of exp, in order. A mismatch, or exp running out
    /// first, gives the empty stream, and FinishBoundMatch then requires exp to be used up.
    /// Example: with S spanning (p q), (p q) matches, while (p r) and (p q r) fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end=null; Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start=null;				
						Zenletia.Kablok.Runtime.parser.sexpressions.Sexp temp_value1=cframe.getBinding((SymbolAtom)SymbolNames.S).firstValue();
			if (temp_value1 is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
				SegmentAtom seg=(SegmentAtom)temp_value1;
				end=seg.getEnd();
				start=seg.getStart();
			}else{
				// A value of S that is not a SegmentAtom is thrown as an error, not reported as a
				// failed match.
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			// The walk stops when start reaches end by reference, so end must be a cell reachable
			// from start by cdr.
			while(start!=end){
				if(exp!=Compound.nil){ 
					if(!exp.car.equalp(start.car)){
						return KStream.theEmptyStream;
					}
				}else{
					return KStream.theEmptyStream;
					}
				start=start.cdr;
				exp=exp.cdr;
			}
			
			return FinishBoundMatch(exp, cframe, env, globals); 
		}

    /// <summary>
    /// Succeeds with the frame only when no item of exp is left over.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBoundMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			if(exp==Compound.nil){
				return cframe;
			}else{
				return KStream.theEmptyStream;
				}
		}

    /// <summary>
    /// Succeeds with the unchanged frame only at the end of the list; any item left gives the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfInput( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			if(exp==Compound.nil){
				return cframe;
			}else{
				return KStream.theEmptyStream;
				}	
		}

    /// <summary>
    /// Accepts only an AliasType form and passes its arguments to MatchSingleVariableBinding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleVariableForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AliasType))!=null){
				return MatchSingleVariableBinding(((Compound)exp).cdr, cframe, env,globals);
				}else{
					return KStream.theEmptyStream;
					}
		}

    /// <summary>
    /// The arguments must be exactly one item. If AliasName is already bound, that item must be
    /// equalp to the bound value; otherwise AliasName is bound to it. Example: with argument list
    /// (foo), an unbound AliasName becomes foo, a bound foo succeeds unchanged, and a bound bar
    /// fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleVariableBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			// An empty argument list, or one with more than one item, fails here.
			if(exp!=Compound.nil && exp.cdr==Compound.nil){	
				if(cframe.getValue((SymbolAtom)SymbolNames.AliasName)!=null){
					if(!cframe.getBinding((SymbolAtom)SymbolNames.AliasName).firstValue().equalp(exp.car)){
						return KStream.theEmptyStream;									
					}
					exp=exp.cdr;
				}else{
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.AliasName),exp.car));
					exp=exp.cdr;
				}
				// The frame itself is returned as the single result.
				return cframe;
			}else{
				return KStream.theEmptyStream;
				}
		}

    /// <summary>
    /// Reads the first value of MySkeleton from env and matches it, starting from the empty
    /// PairFrame. On success only the first frame of the result is used. That frame is adjoined to
    /// env, and TmpSkeletons is set to what the Segment function returns for the list built by
    /// crossAppend of TmpSkeletons onto Rest onto nil. On failure it returns Compound.nil and
    /// leaves TmpSkeletons unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.MySkeleton)).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalResult=null; Zenletia.Kablok.Runtime.evaluator.environments.Frame previousFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ( (internalResult= MatchPatternHead2((Sexp)exp, previousFrame, env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){ 	
			// Adjoining comes before the lookups below, so that Rest and the other match bindings
			// are found.
			env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)internalResult.getHead());
			return env.setVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.TmpSkeletons), env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.Segment)).apply(env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.TmpSkeletons)).crossAppend(env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.Rest)).crossAppend(Compound.nil)), null,globals));
			}else{ 
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}

    /// <summary>
    /// Accepts only an ActiveXSkeletonType form and matches its arguments with MatchPatternBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ActiveXSkeletonType))!=null){
				return MatchPatternBody(((Compound)exp).cdr, cframe, env,globals);
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
		}

    /// <summary>
    /// The first argument must be equalp to VbKey; it is dropped and the remaining arguments are
    /// split into segments. An empty argument list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternBody( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			if(exp!=Compound.nil && exp.car.equalp(ActiveXTypeAtoms.VbKey))
			{exp=exp.cdr;}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}	
			return MatchPatternSegment(exp, exp, cframe, env, globals);
		}

    /// <summary>
    /// Same greedy loop as MatchSegmentPrefix, binding IsAlias over the leading items that
    /// MatchFunctor accepts, then going to MatchPatternRest. Example: for items (a b c), where a
    /// and b are accepted, IsAlias spans a and b and matching continues at (c).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame previousFrame = cframe;
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.IsAlias), seg));
			
			while (exp!= Compound.nil){
				if ( (internalResult= MatchPatternItem((Sexp)exp.car, previousFrame, env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
					exp=exp.cdr;
					
					if(internalResult.isSingletonStream()){
						previousFrame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)internalResult.getHead();
					}else{
						// Several alternative frames: flatmap continues each one with the
						// unconsumed list and segment start.
						return internalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((ClosureAtom)this, 2, exp,iseg, env, globals));
					}
				}else{
					// Stops at the first item not accepted; the rest, including that item,
					// continues from cframe.
					return MatchPatternRest(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
			
			return MatchPatternRest(exp, cframe, env, globals);
		}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return MatchFunctor(exp, cframe, env, globals);
		}
		
    /// <summary>
    /// Starts the IsRenames run where the IsAlias run stopped.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return MatchPatternSegmentLoop(exp, exp, cframe, env, globals);
		}

    /// <summary>
    /// Mirrors MatchSegmentRestLoop for the skeleton pattern: it binds IsRenames over the items
    /// MatchPatternElement accepts, then binds Rest over whatever is left.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegmentLoop( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame previousFrame = cframe;
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.IsRenames), seg));
			
			while (exp!= Compound.nil ){
				if ( (internalResult= MatchPatternElement((Sexp)exp.car, previousFrame, env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
					exp=exp.cdr;
					
					if(internalResult.isSingletonStream()){
						previousFrame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)internalResult.getHead();
					}else{	
						return internalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((ClosureAtom)this, 1, exp,iseg, env, globals));
					}
				}else{
					return MatchPatternSuffix(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
										
			return MatchPatternSuffix(exp, cframe, env, globals);
		}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return MatchPatternFunctor(exp, cframe, env, globals);
		}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSuffix( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return BindPatternSuffix(exp, exp, cframe, env, globals);
		}

    /// <summary>
    /// Binds Rest to the unconsumed tail, from exp to nil, and returns the frame as the single
    /// result; when exp is nil, Rest is empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSuffix( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.Rest),new SegmentAtom(exp, Compound.nil)));
		}

    /// <summary>
    /// Accepts only a RenamesToType form and passes its arguments to MatchPatternTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RenamesToType))!=null){
				return MatchPatternTail(((Compound)exp).cdr, cframe, env,globals);
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
		}
		
    /// <summary>
    /// If S already has a value, MatchSegment checks the arguments against it; otherwise
    /// MatchPatternFromStart binds S.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			if(cframe.getValue((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.S)!=null){
				return MatchSegment(exp, cframe, env, globals);
				}else{
					return MatchPatternFromStart(exp, exp, cframe, env, globals);
					}
		}

    /// <summary>
    /// Binds S to a segment from iseg that grows by one item per pass, trying CheckEndOfPattern at
    /// each length from empty upward. The first length that passes is returned interleaved with a
    /// GenericPromise. The promise holds the current position, iseg and previousFrame, the frame
    /// before S was added.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFromStart( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame previousFrame = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalResult = null;
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolNames.S), seg));
			
			while (exp!=Compound.nil ){
				if((internalResult=CheckEndOfPattern(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					return internalResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( (ClosureAtom)this, 0, exp,iseg, previousFrame, env, globals ));
				}
				exp=exp.cdr;
				// After this step seg's end equals exp again.
				seg.setEnd(exp);
			}
			
			// If no shorter length passed, this tries S over the whole argument list, with exp at
			// nil.
			return CheckEndOfPattern(exp, cframe, env, globals);
		}

	
}
}
