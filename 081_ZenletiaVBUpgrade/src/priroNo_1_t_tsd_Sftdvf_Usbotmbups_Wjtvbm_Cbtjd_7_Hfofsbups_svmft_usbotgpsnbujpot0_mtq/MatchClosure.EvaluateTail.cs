/*
 * Matches s-expressions against rule patterns and builds a class expression from the results. Each
 * match step takes an expression, a frame of bindings, an environment and globals, and returns a
 * Flowable: the empty stream means no match, and a returned frame is one solution. Steps chain
 * through flatmap and interleave, using continuations built from this object, an integer code and
 * captured arguments, so later steps run through the closure's delayed-call dispatch rather than
 * by direct calls. Successful steps add bindings such as Args, Body, Modifiers, MethodName and
 * ClassName to the frame. ResolveMatchResult filters a match with a predicate evaluated over that
 * frame, and EvaluateGuardedRule turns the bound values into one of three class expressions.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
	using System;

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;



	using System.Collections;
	using Continuation = System.Collections.Stack;
	public partial class MatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches a list element by element: the head must satisfy MatchFunctor, and every
		/// solution that MatchFunctor produces is passed, together with the rest of the list, to
		/// the continuation with code 18.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				// flatmap runs the continuation once per solution frame, so a head that fails to
				// match produces no solutions for the tail either.
				return MatchFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) ((Zenletia.Kablok.Runtime.utils.GenericInternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface )this,18,exp.cdr,env,globals)));
			}
			else{
				// An empty list cannot supply a head element, so it fails instead of succeeding
				// trivially.
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);	
			}			
		}
		/// <summary>
		/// Destructures a list of at least two elements, binding Args to the first, Body to the
		/// second and Modifiers to whatever remains. For example, (a b c d) binds Args=a, Body=b
		/// and hands (c d) to BindSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			bool verify = exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!verify){
				// addBinding returns the extended frame, and it must be reassigned so that the
				// later bindings and the final return carry it forward.
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolRegistry.Args, exp.car ));
				exp = exp.cdr;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
			}			
			// The check is repeated because the list may end after one element, as in (a), which
			// then fails here.
			verify = exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!verify){
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolRegistry.Body, exp.car ));
				exp = exp.cdr;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
			}			
			// exp is passed as both arguments, but only the first is used to build the segment.
			return BindSegment( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals); 
		}
		/// <summary>
		/// Binds Modifiers to a SegmentAtom over the remaining list and returns the extended frame
		/// as the single solution, so an empty remainder still succeeds.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolRegistry.Modifiers, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )));
		}
		/// <summary>
		/// Succeeds only for an expression that the helper accepts as a functor form headed by
		/// VoidMarker and that has no further elements.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The helper's non-null result replaces exp and is then treated as a Compound, so
			// exp's cdr refers to the elements after the head.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VoidMarker))!=null){
				// Any extra element after the marker makes RequireEmptyTail fail, so only the bare
				// form matches.
				return RequireEmptyTail( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
			}//end if condition
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when the list is nil. This is how a pattern
		/// enforces that nothing follows the elements it has already matched.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
			}			
		}
		/// <summary>
		/// Collects the solutions of the keyword alternatives and feeds each one, with the original
		/// exp, to the continuation with code 17.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
			result = InterleaveMatches( exp, cframe, env, globals);
			return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) ((Zenletia.Kablok.Runtime.utils.GenericInternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface )this,17,exp,env,globals)));
		}
		/// <summary>
		/// Records the matched expression under MethodName without inspecting it; it never fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolRegistry.MethodName, exp ));
			return cframe;
		}
		/// <summary>
		/// Combines two alternatives for the same expression: a direct check against SecondKeyword,
		/// and a lazily evaluated branch with code 16.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Holds the incoming frame so that the deferred branch starts from the same bindings
			// as the first alternative.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe; 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
			result = RequireSecondKeyword( exp, cframe, env, globals);
			// The promise is forced only when interleave needs it, and it receives exp and the
			// saved frame.
			return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) ((Zenletia.Kablok.Runtime.utils.GenericPromise) new Zenletia.Kablok.Runtime.utils.GenericPromise(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface )this,16,exp,savedFrame,env,globals)));
		}
		/// <summary>
		/// Both keyword checks use equalp against a cached compound and, on a match, return the
		/// frame unchanged without adding bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!exp.equalp(CompoundCache.FirstKeyword)){ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
			}//end if condition
			return cframe;
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!exp.equalp(CompoundCache.SecondKeyword)){ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
			}//end if condition
			return cframe;
		}
		/// <summary>
		/// Filters one match result through a predicate. Empty input stays empty. A single result
		/// is kept unless the predicate yields FALSE, and multiple predicate solutions are handed
		/// to the continuation with code 15.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
			// Compared by reference to the shared empty-stream instance, so the cast to Frame
			// below relies on any other result being a single Frame.
			if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
			}//end if condition
			result = null;
			// The predicate runs in env extended with the match's bindings, so the ClassName value
			// bound by BindRemainder is visible to it.
			result = ApplyWithEmptyArgs( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){ 
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}else{
				// For a single solution the stream itself is compared with Globals.FALSE. For
				// example, FALSE gives the empty stream, while any other value returns the
				// original matchresult, not the predicate's value.
				if(result.isSingletonStream()){ 
					if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){ 
						result = matchresult;
					}else{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}//end if condition
				}else{
					// The continuation captures matchresult so that each predicate solution can be
					// mapped back to the same frame.
					result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) ((Zenletia.Kablok.Runtime.utils.GenericInternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(( Zenletia.Kablok.Runtime.utils.DelayedCallInterface )this,15,matchresult)));
				}//end if condition
			}//end if condition
			return result;
		}
		/// <summary>
		/// Despite the method's name, this passes a one-element argument list to the value bound to
		/// IsString: the current ClassName value consed onto nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable( SymbolRegistry.IsString).apply(env.lookupVariable( SymbolRegistry.ClassName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds ClassName to the expression it is given and always succeeds.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolRegistry.ClassName, exp ));
			return cframe;
		}
		/// <summary>
		/// Before this point, IsReferenced is defined as the result of MatchesPattern, and
		/// forceAllSolutions evaluates that stream immediately, so the lookups below read a
		/// computed value rather than a pending stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.IsReferenced, MatchesPattern(env, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notReferenced;
			// notReferenced holds the boolean negation of IsReferenced's head: FALSE when the
			// pattern matched, TRUE otherwise.
			if(env.lookupVariable(SymbolRegistry.IsReferenced).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){ 
				notReferenced = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}else{
				notReferenced = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}//end if condition
			// Three outcomes, each applying ClassMarker to Attributes followed by ClassName and
			// the S1/S2 members. If notReferenced holds and the value bound to IsEqual accepts
			// Body together with an empty SeqMarker node, the class is rebuilt as S1 followed by
			// S2 with no destructor. If IsReferenced holds, TermMethod and a destructor are
			// inserted between S1 and S2, with empty args and a body that calls the MethodName
			// identifier with empty params. Otherwise, when GenerateCsharp is FALSE, a destructor
			// built from ClassName, Args and Body is inserted; when it is not,
			// BuildCsharpDestructor produces the result.
			return ((notReferenced.getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.SeqMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
				?(env.lookupVariable(SymbolRegistry.IsReferenced).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					?(env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
						?(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(SymbolRegistry.ClassMarker).apply(env.lookupVariable(SymbolRegistry.Attributes).crossAppend(env.lookupVariable(SymbolRegistry.ClassName).crossCons(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.ClassDestructorMarker).apply(env.lookupVariable(SymbolRegistry.ClassName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals))
						:BuildCsharpDestructor(env, globals))
					:env.lookupVariable(SymbolRegistry.ClassMarker).apply(env.lookupVariable(SymbolRegistry.Attributes).crossAppend(env.lookupVariable(SymbolRegistry.ClassName).crossCons(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.TermMethod).crossCons(env.lookupVariable(SymbolRegistry.ClassDestructorMarker).apply(env.lookupVariable(SymbolRegistry.ClassName).crossCons(env.lookupVariable(SymbolRegistry.ArgsMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.SeqMarker).apply(env.lookupVariable(SymbolRegistry.CallMarker).apply(env.lookupVariable(SymbolRegistry.IdMarker).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals))
				:env.lookupVariable(SymbolRegistry.ClassMarker).apply(env.lookupVariable(SymbolRegistry.Attributes).crossAppend(env.lookupVariable(SymbolRegistry.ClassName).crossCons(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		};//end of class MatchClosure
}//end of namespace
