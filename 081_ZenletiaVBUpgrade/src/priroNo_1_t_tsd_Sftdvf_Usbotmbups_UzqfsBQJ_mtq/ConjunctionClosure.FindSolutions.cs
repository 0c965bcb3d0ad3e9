/*
 * Implements numbered closure bodies for a pass that records module bindings in TyperEnv. The
 * argument binders turn a call's argument list into a Frame of named bindings, or into the empty
 * stream when the argument count does not fit. The evaluators then read those bindings back from
 * the environment. ExecuteProgram sets up module-level variables and maps closure 6 over Defs, and
 * EvaluateRuleBody classifies one definition and records a binding for it. CheckHasSolution and
 * FindSolutions run small matcher chains that test for forms headed by ClassKeyword or
 * InstanceKeyword; Globals.TRUE and FALSE act as truth values, and KStream.theEmptyStream signals
 * failure.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{





[Serializable]
public partial class ConjunctionClosure : ClosureAtom
{

        
	/// <summary>
	/// Needs at least two arguments: the first is bound to ModName and the second to Hash, and the
	/// rest go on to be bound as a segment. With zero or one argument it returns the empty stream,
	/// so the call does not match. For example, (m h a b) gives a frame with ModName=m, Hash=h and
	/// OtherHash holding a segment of (a b).
	/// </summary>
	public 
		Flowable BindPairArguments(
			
			Compound exp,
			Environment env,
			
			Globals globals
		) {
			
		
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil ) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ModName, exp.car));
				exp = exp.cdr;
				} else {
			return KStream.theEmptyStream;
			}
		
			if ( exp != Compound.nil ) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Hash, exp.car));
				exp = exp.cdr;
				} else {
			return KStream.theEmptyStream;
			}
		
			
			// At this point exp points past the first two elements, and it is passed both as the
			// remaining list and as the initial segment.
			return BindRestSegment2(exp, exp, cframe, env, globals);
		}
	
	
	
        /// <summary>
        /// Wraps all remaining arguments, possibly none, in a SegmentAtom bound to OtherHash and
        /// returns the extended frame; the iseg argument is not read here.
        /// </summary>
        public
        Flowable BindRestSegment2(            
            Compound exp,
            
                        Compound iseg, 
            Frame cframe,
            Environment env,
			
			Globals globals
        ) {
	
		return cframe=cframe.addBinding(new Binding(SymbolCatalog.OtherHash, new SegmentAtom(exp, Compound.nil)));}

	
	/// <summary>
	/// Each step is forced with forceAllSolutions, so it completes before the next one starts.
	/// SymbType starts as nil, ClassForDef and Defs are computed, m2412 runs, and then the result
	/// of SetModuleName on ModName is evaluated in TyperEnv.
	/// </summary>
	public
	Flowable ExecuteProgram(		
		Environment env,
		Globals globals		
	) {
	
		
		env.defineVariable(SymbolCatalog.SymbType, Compound.nil).forceAllSolutions();
		
		env.defineVariable(SymbolCatalog.ClassForDef, this.z12365(env, globals)).forceAllSolutions();
		
		env.defineVariable(SymbolCatalog.Defs, this.m2380(env, globals)).forceAllSolutions();
		
		this.m2412(env, globals).forceAllSolutions();
		
		env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SetModuleName).apply(env.lookupVariable(SymbolCatalog.ModName).crossCons(Compound.nil), null, 
		globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		// hasSegment is TRUE only when IsEmptySegment reports that OtherHash is not empty, meaning
		// extra arguments were given. Only then does m2426 run; otherwise the expression is TRUE
		// and does nothing.
		Flowable hasSegment;
		if ( env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.OtherHash).crossCons(Compound.nil), null, 
		globals).getHead() != Globals.FALSE ) {
			hasSegment = Globals.FALSE;
			} else {
		hasSegment = Globals.TRUE;
		}
		(hasSegment.getHead() == Globals.FALSE ? Globals.TRUE : this.m2426(env, globals)).forceAllSolutions();
		
		// Both flags start FALSE before MapHash applies closure 6 to Defs; EvaluateRuleBody reads
		// them.
		env.defineVariable(SymbolCatalog.UserTypeMember, Globals.FALSE).forceAllSolutions();
		
		env.defineVariable(SymbolCatalog.IgnoreMember, Globals.FALSE).forceAllSolutions();
		
		return env.lookupVariable(SymbolCatalog.MapHash).apply(new ConjunctionClosure(6, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Defs).crossCons(Compound.nil)), null, globals);
		
		
		
		
	}

	
	/// <summary>
	/// Matches only an argument list of length exactly 2, binding PairX and then PairY; any other
	/// length yields the empty stream.
	/// </summary>
	public
        Flowable BindTermPair(            
            Compound exp,
            
			Environment env,
			
			Globals globals
        ) { 
	
		Frame cframe = PairFrame.nil;
	
		if(exp.Length() == 2 ) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.PairX, exp.car));
		exp = exp.cdr;
		
		cframe = cframe.addBinding(new Binding(SymbolCatalog.PairY, exp.car));
		exp = exp.cdr;
		return cframe;
		}else{
		return KStream.theEmptyStream;
		}
	}

	
	/// <summary>
	/// Succeeds at once with TRUE when PairX is not a string. Otherwise it runs IterSegment with
	/// closure 7 over a segment. That segment is PairY itself if PairY is a segment, or else a new
	/// segment made by calling Segment with no arguments, so the value of a non-segment PairY is
	/// not used.
	/// </summary>
	public
	Flowable EvaluateNotGoal(		
		Environment env,
		Globals globals		
	) {
	
	
		if ( env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.PairX).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ) {			
		return Globals.TRUE;
		} else {
		return env.lookupVariable(SymbolCatalog.IterSegment).apply(new ConjunctionClosure(7, env, globals).crossCons((env.lookupVariable(SymbolCatalog.IsSegment).apply(env.lookupVariable(SymbolCatalog.PairY).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals):env.lookupVariable(SymbolCatalog.PairY)).crossCons(Compound.nil)), null, globals);}
		
	}

	
	/// <summary>
	/// Accepts exactly one argument, a non-empty list whose cdr is nil, and binds it to SymbolX. An
	/// empty list, or two or more arguments, gives the empty stream.
	/// </summary>
	public
        Flowable BindSingleArgument(            
            Compound exp,
            
			Environment env,
			
			Globals globals
        ) { 
	
		Frame cframe = PairFrame.nil;
	
		if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
			return cframe;
			} else {
		return KStream.theEmptyStream;
		}
		
	}

	
		/// <summary>
		/// Passes closure 8 and then closure 9 as the two arguments of TryCatch, and returns
		/// whatever TryCatch produces.
		/// </summary>
		public
	Flowable EvaluateConjunction(		
		Environment env,
		Globals globals		
	) {
	
		
		return env.lookupVariable(SymbolCatalog.TryCatch).apply(new ConjunctionClosure(8, env, globals).crossCons(new ConjunctionClosure(9, env, globals).crossCons(Compound.nil)), null, globals);
		
		
		
		

		
	}

	
	/// <summary>
	/// Same shape as BindTermPair, but binds ExceptionMessage and StackTrace; only a list of
	/// exactly two arguments matches.
	/// </summary>
	public
        Flowable BindOperandPair(            
            Compound exp,
            
			Environment env,
			
			Globals globals
        ) { 
	
		Frame cframe = PairFrame.nil;
	
		if(exp.Length() == 2 ) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.ExceptionMessage, exp.car));
		exp = exp.cdr;
		
		cframe = cframe.addBinding(new Binding(SymbolCatalog.StackTrace, exp.car));
		exp = exp.cdr;
		return cframe;
		}else{
		return KStream.theEmptyStream;
		}
	}

	
	/// <summary>
	/// Logs a fixed error message at VbLogLevelError and returns nil. The first call builds the
	/// one-element argument list for StringAppend and caches it in the static
	/// TyperConstants.ObjectCompound, so later calls from any instance reuse the same Compound.
	/// </summary>
	public
	Flowable AssertFact(		
		Environment env,
		Globals globals		
	) {
	
		
		Flowable logMessage = env.lookupVariable(SymbolCatalog.LogMessage);
		Flowable stringAppend = env.lookupVariable(SymbolCatalog.StringAppend);
		Compound message;
		if ( TyperConstants.ObjectCompound != null )				message = TyperConstants.ObjectCompound;
			else{
		message = new Compound(TyperConstants.ImportSymbolTableErrorMessage, Compound.nil);
				TyperConstants.ObjectCompound = message;}
		logMessage.apply(stringAppend.apply(message, null, globals).crossCons(env.lookupVariable(SymbolCatalog.VbLogLevelError).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		
		return Compound.nil;
		
	}

	
	/// <summary>
	/// Plain delegation to EvaluateRuleBody.
	/// </summary>
	public
	Flowable EvaluateRule(Environment env, Globals globals) { return EvaluateRuleBody(env, globals);
		}

	
	/// <summary>
	/// Resets UserTypeMember and IgnoreMember to FALSE before storing EvaluateQuery's result in
	/// SymbType. A flag that is set when read afterwards was therefore set during that call. If
	/// IgnoreMember is set, the result is TRUE and nothing is recorded.
	/// </summary>
	public
	Flowable EvaluateRuleBody(		
		Environment env,
		Globals globals		
	) {
	
		
		env.setVariable(SymbolCatalog.UserTypeMember, Globals.FALSE).forceAllSolutions();
		
		env.setVariable(SymbolCatalog.IgnoreMember, Globals.FALSE).forceAllSolutions();
		
		env.setVariable(SymbolCatalog.SymbType, this.EvaluateQuery(env, globals)).forceAllSolutions();
		
		Flowable notIgnored;
		if ( env.lookupVariable(SymbolCatalog.IgnoreMember).getHead() != Globals.FALSE ) {
			notIgnored = Globals.FALSE;
			} else {
		notIgnored = Globals.TRUE;
		}
		Flowable result;
		if ( notIgnored.getHead() != Globals.FALSE ) {
			Flowable noSolution;
			// noSolution is TRUE when CheckHasSolution finds that SymbType is not a form headed by
			// ClassKeyword.
			if ( this.CheckHasSolution(env, globals).getHead() != Globals.FALSE ) {
				noSolution = Globals.FALSE;
				} else {
			noSolution = Globals.TRUE;
			}
			if ( noSolution.getHead() != Globals.FALSE ) {
				// For a non-class SymbType, binds IdType of PairX to the RestKeyword form built
				// from SymbType and GetInitial of SymbType, using AddModuleBinding, and evaluates
				// that in TyperEnv.
				result = env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.AddModuleBinding).apply(env.lookupVariable(SymbolCatalog.ArrowLeft).apply(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.PairX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.RestKeyword).apply(env.lookupVariable(SymbolCatalog.SymbType).crossCons(env.lookupVariable(SymbolCatalog.GetInitial).apply(env.lookupVariable(SymbolCatalog.SymbType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
				} else if ( env.lookupVariable(SymbolCatalog.UserTypeMember).getHead() != Globals.FALSE ) {
				Flowable notProject;
				// For a user type member, nothing is recorded (the result is nil) when ModName
				// equals Project. Otherwise TypeType of PairX is bound to SymbType using
				// AddModuleBindingWithClass.
				if ( env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.ModName).crossCons(env.lookupVariable(SymbolCatalog.Project).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ) {
					notProject = Globals.FALSE;
					} else {
				notProject = Globals.TRUE;
				}
				result = notProject.getHead() == Globals.FALSE?Compound.nil:env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.AddModuleBindingWithClass).apply(env.lookupVariable(SymbolCatalog.ArrowLeft).apply(env.lookupVariable(SymbolCatalog.TypeType).apply(env.lookupVariable(SymbolCatalog.PairX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbType).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
				} else {
			// For a class form that is not a user type member, binds IdType of PairX to SymbType
			// using AddModuleBindingWithClass.
			result = env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.AddModuleBindingWithClass).apply(env.lookupVariable(SymbolCatalog.ArrowLeft).apply(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.PairX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbType).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
			}
			} else {
		result = Globals.TRUE;
		}
		return result;
		}

	
	/// <summary>
	/// Matches the current value of SymbType starting from an empty frame. It answers TRUE unless
	/// InterleaveSolutions returns the shared empty-stream object, and no binding from the match is
	/// kept.
	/// </summary>
	public
	Flowable CheckHasSolution(		
		Environment env,
		Globals globals		
	) {
	
		
		Sexp exp = env.lookupVariable(SymbolCatalog.SymbType).getHead();
		Flowable curValue = null;
		Frame cframe = PairFrame.nil;
		
		if( (curValue = InterleaveSolutions(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
			return Globals.TRUE;
		}else{
			curValue = PairFrame.nil;
			return Globals.FALSE;
		}
			
		
	}

	
	/// <summary>
	/// Interleaves the direct match from FindSolutionsForGoal with a GenericPromise for case 36
	/// over the same expression and starting frame; that second source is wrapped in a promise
	/// rather than evaluated here.
	/// </summary>
	public
    Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
     
        Frame frame = cframe;
        Flowable outerResult = null;
        	outerResult = FindSolutionsForGoal(exp, cframe, env, globals);
	
		return outerResult.interleave(new GenericPromise((DelayedCallInterface)this,36, exp, frame, env, globals));
	}

	
	public
	Flowable FindSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
return FindSolutionsForExpression(exp, cframe, env, globals);
		}

	
	/// <summary>
	/// wfeFunctorCheckExpression returns null when exp is not a form headed by InstanceKeyword. On
	/// a match, the arguments of the returned form (its cdr) are matched; otherwise the result is
	/// the empty stream.
	/// </summary>
	public
	Flowable FindSolutionsForExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    
        if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.InstanceKeyword)) != null ) {
            return FindSolutionsForBody(((Compound)exp).cdr, cframe, env, globals);
        } else {
    		return KStream.theEmptyStream;
    	}
    	}

	
	public
    Flowable FindSolutionsForBody(Compound exp, Frame cframe, Environment env, Globals globals) {
     
        return FindSolutionsForSequence(exp, exp, cframe, env, globals);
	}

	
	/// <summary>
	/// Walks the list one element at a time, threading frame through the loop. A step that yields a
	/// single frame continues the loop. A step with several solutions hands the rest of the list
	/// and iseg to function case 35 through flatmap, which applies that function to each solution.
	/// </summary>
	public
    Flowable FindSolutionsForSequence(Compound exp, 
                     Compound iseg, Frame cframe, Environment env, Globals globals)
    {
  
        // conjunction of predicates
  
        Flowable result = null;
        Frame frame = cframe;
        
        while (exp != Compound.nil)
        {    
            // evaluate predicate using frame
            if ((result = PassThroughFrame2(exp.car,frame,env,globals)) != KStream.theEmptyStream) {
                
                exp = exp.cdr;
                
                // keep evaluating
                if (result.isSingletonStream())
                frame = result.getHead() as Frame;
                
                else
                return result.flatmap(new GenericInternalFunction(this,35, exp, iseg, env, globals));
                
            }
            else { // no solution, we are done
               // exp has not been advanced at this point, so it is non-nil and FinishSequence
               // returns the empty stream.
               return FinishSequence(exp, cframe, env, globals);
            }
        }
        // no more predicates. add the frame to the solution      
        
        return FinishSequence(exp, cframe, env, globals);        
    }

	
	public
    Flowable PassThroughFrame2(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe;
		}

	
	/// <summary>
	/// Succeeds with cframe only when the whole list has been consumed; any leftover elements mean
	/// failure.
	/// </summary>
	public
    Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
    if ( exp == Compound.nil ) {
        return cframe;
        } else {
    		return KStream.theEmptyStream;
    	}}

	
	/// <summary>
	/// Works like FindSolutionsForExpression but for ClassKeyword. For example, a SymbType of
	/// (ClassKeyword a b) sends (a b) on to FindSolutionsForArguments, and any other value gives
	/// the empty stream.
	/// </summary>
	public
	Flowable FindSolutionsForGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
    
        if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ClassKeyword)) != null ) {
            return FindSolutionsForArguments(((Compound)exp).cdr, cframe, env, globals);
        } else {
    		return KStream.theEmptyStream;
    	}
    	}

	
	/// <summary>
	/// Passes the argument list both as the elements still to match and as the initial segment.
	/// </summary>
	public
    Flowable FindSolutionsForArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
     
        return EvaluateConjunction(exp, exp, cframe, env, globals);
	}
	
}

}
