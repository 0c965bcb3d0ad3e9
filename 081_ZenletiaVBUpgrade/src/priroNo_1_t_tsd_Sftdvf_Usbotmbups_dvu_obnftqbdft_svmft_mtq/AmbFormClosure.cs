/*
 * Provides four compiled closures, selected by closureid, that apply() runs against an argument
 * list. Id 0 passes one argument to ReverseStrings. Id 1 splits one string at each DotCharacter
 * and hands the pieces to CheckAliasNamespace. Id 2 trims a namespace with one of two cut
 * functions. Id 3 rewrites a namespace and class name, then runs existence checks. Each path first
 * binds its arguments into a fresh frame, or returns the empty stream when the count is wrong,
 * then adjoins that frame to env and calls functions looked up by SymbolCatalog symbols. Lazy
 * continuations re-enter through call(), whose integer labels pick the step to resume.
 */
using System;
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
	using SymbolCatalog = global::SymbolCatalog;
	/// <summary>
	/// One class serves several closures: closureid, fixed at construction and kept by getcopy,
	/// decides which argument binder and body apply() runs, and the GenericInternalFunction and
	/// GenericPromise objects it creates call back into call() with a label and saved state.
	/// </summary>
	[Serializable]
	public class AmbFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom	
	{
		/// <summary>
		/// Binds a three-element argument list positionally to TypeQuery, ANamespace and ClassName
		/// in a new frame, which is returned as the Flowable result; any other length gives the
		/// empty stream, which apply() treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeOperands( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length check comes before any car access, so lists shorter than three never have
			// their missing elements read.
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeQuerySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			
			exp = exp.cdr;
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ANamespaceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			
			exp = exp.cdr;
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			
			exp = exp.cdr;
			
			
				return cframe;
			}
			else
			{
				
				// The empty stream, not null, is the no-match signal that apply() compares
				// against.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
		}
		
		/// <summary>
		/// Body of closure 3. First, when SegmentIncludes finds ANamespace in
		/// ListOfNamespacesWithAlias (head not FALSE), AdvanceBindings rewrites ClassName and
		/// ANamespace; otherwise TRUE is used and nothing changes. Then LeftMostClassName is
		/// defined from GetMostLeft of the possibly rewritten ClassName. Both steps are forced and
		/// their values dropped, because only their changes to env matter and the lookups below
		/// read those variables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSearchLoop( 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					
			(((object)env.lookupVariable(SymbolCatalog.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.ANamespaceSymbol).crossCons(env.lookupVariable(SymbolCatalog.ListOfNamespacesWithAliasSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).getHead() == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : AdvanceBindings(env, globals) )
			.forceAllSolutions(); 
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.LeftMostClassNameSymbol, env.lookupVariable(SymbolCatalog.GetMostLeftSymbol).apply(env.lookupVariable(SymbolCatalog.ClassNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))
			.forceAllSolutions(); 
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
			
			// Checks the project for TypeQuery and LeftMostClassName; label 5 (ReduceIfNotFalse)
			// falls back to the current-class check for each FALSE answer.
			temp1 = (env.lookupVariable(SymbolCatalog.ExistsSymbolInPrjSymbol).apply(env.lookupVariable(SymbolCatalog.TypeQuerySymbol).crossCons(env.lookupVariable(SymbolCatalog.LeftMostClassNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
			this, 5, 
			new		Object[] { env, globals }) ));
			
            // ReturnNamespace runs only when the head of the combined check is FALSE, meaning
            // neither the project nor the current class answered; any other answer yields
            // Compound.nil.
            return ((object)temp1.getHead() == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolCatalog.ReturnNamespaceSymbol).apply(env.lookupVariable(SymbolCatalog.ANamespaceSymbol).crossCons(env.lookupVariable(SymbolCatalog.ClassNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ) : Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				
		}
		
		/// <summary>
		/// Label 5 continuation: a non-FALSE project-check answer passes through unchanged, while
		/// FALSE is replaced by the stream of ExistsSymbolInCurrentClass on LeftMostClassName,
		/// filtered through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfNotFalse( 
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			
			// Only constant values can be tested; a value still holding symbols stops evaluation
			// with an exception rather than guessing a branch.
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			// The test uses reference equality with the shared Globals.FALSE object, so only that
			// exact instance counts as false.
			if(arg == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
                return env.lookupVariable(SymbolCatalog.ExistsSymbolInCurrentClassSymbol).apply(env.lookupVariable(SymbolCatalog.LeftMostClassNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new		Object[] { env, globals }) );
				
			}
			else
			{
				
				return arg;
			}
		
		}
		
		/// <summary>
		/// Label 4 continuation: rejects symbolic values like ReduceIfNotFalse, and otherwise
		/// returns the value unchanged, since FALSE maps to Globals.FALSE and anything else to
		/// itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition( 
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			if(arg == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				
				return arg;
			}
		
		}
		
		/// <summary>
		/// Rebuilds both variables from the old ANamespace: ClassName becomes
		/// GetRightSide(ANamespace), DotSeparator and ClassName joined by StringAppend, then
		/// ANamespace becomes GetRightSide(ANamespace), AssignmentOperator and ANamespace.
		/// ClassName must be set first; reversing the two statements would build ClassName from the
		/// already rewritten ANamespace.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdvanceBindings( 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			env.setVariable(SymbolCatalog.ClassNameSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.GetRightSideSymbol).apply(env.lookupVariable(SymbolCatalog.ANamespaceSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.ClassNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ))
			.forceAllSolutions(); 
			
			// All arguments here are looked up before setVariable runs, so the new ANamespace is
			// computed from its previous value; the result of setVariable is returned to
			// RunSearchLoop, which forces and discards it.
			return env.setVariable(SymbolCatalog.ANamespaceSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.GetRightSideSymbol).apply(env.lookupVariable(SymbolCatalog.ANamespaceSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.AssignmentOperator).crossCons(env.lookupVariable(SymbolCatalog.ANamespaceSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ));
				
		}
		
		/// <summary>
		/// Binds exactly two arguments to TypeQuery and Namespace in a new frame for closure 2; any
		/// other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeQuerySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			
			exp = exp.cdr;
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NamespaceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			
			exp = exp.cdr;
			
			
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
		}
		
		/// <summary>
		/// Body of closure 2. CutNamespace is defined as CutNamespaceId of the ReverseStrings
		/// result when TypeQuery's head is FALSE, and as CutNamespaceType of it otherwise; the
		/// define is forced first because the return line reads CutNamespace back from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSelectedVariable( 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CutNamespaceSymbol, ((env.lookupVariable(SymbolCatalog.TypeQuerySymbol).getHead() == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolCatalog.CutNamespaceIdSymbol).apply(env.lookupVariable(SymbolCatalog.ReverseStringsSymbol).apply(env.lookupVariable(SymbolCatalog.NamespaceSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ) : env.lookupVariable(SymbolCatalog.CutNamespaceTypeSymbol).apply(env.lookupVariable(SymbolCatalog.ReverseStringsSymbol).apply(env.lookupVariable(SymbolCatalog.NamespaceSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ) )))
			.forceAllSolutions(); 
			
			// Returns the cut value when NullQuery on it gives FALSE, and falls back to the
			// untouched Namespace argument otherwise.
			return ((object)env.lookupVariable(SymbolCatalog.NullQuerySymbol).apply(env.lookupVariable(SymbolCatalog.CutNamespaceSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals ).getHead() == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolCatalog.CutNamespaceSymbol) : env.lookupVariable(SymbolCatalog.NamespaceSymbol);
				
		}
		
		/// <summary>
		/// Entry for closure 1: accepts exactly one argument (a non-nil list whose cdr is nil),
		/// resolves it into candidate frames and keeps only those that label 2 accepts; other
		/// shapes give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test reads as "list is nil or has more than one element", which is the
			// rejecting case.
			if(!((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The starting frame is empty, so each frame produced by the resolver holds only
				// ClassSymbol and ToImport bindings.
				return ResolveExpression(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new		Object[] { env, globals }) );
				
			
			
			
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
		}
		
		/// <summary>
		/// Label 2 filter test: converts the ToImport segment to a string with StringSymbol and
		/// asks SegmentIncludes whether it occurs in ListOfNamespacesToUseReversed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinAppend( 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					
			return env.lookupVariable(SymbolCatalog.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListOfNamespacesToUseReversedSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals )
			;
				
		}
		
		
		/// <summary>
		/// Plain delegation; only string atoms are resolved, everything else gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveExpression( 
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveStringAtom(exp, cframe, env, globals);
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStringAtom( 
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				// The string is resolved over its character list, so later steps work with
				// positions in that list rather than with substrings.
				return ResolveSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentList( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The search starts with the segment start and the scan position at the same place, so
			// the first prefix is empty.
			return  ResolveSegmentSequence(exp,exp,cframe,env,globals);
		
		}
		/// <summary>
		/// Scans the character list for DotCharacter and, at each one, yields a frame where
		/// ClassSymbol holds the characters from iseg up to the dot and ToImport holds everything
		/// after it. Later dots are reached lazily through a label 0 promise that resumes one
		/// position past the dot. For the characters of A.B.C the first frame pairs A with B.C, and
		/// the promise then yields A.B with C; a string with no dot yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentSequence( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The incoming frame is saved before ClassSymbol is added, so the promise resumes from
			// a frame without this call's binding and its new segment replaces it rather than
			// being stacked on it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame baktf = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			
			// A segment from iseg to the scan position; its end is moved forward with setEnd as
			// the scan advances, so the ClassSymbol binding spans the characters scanned so far.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom efle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassSymbol, 
			          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)efle));
			while(exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
			
					// A non-empty result means a dot sits at the current position; the frame built
					// then holds the prefix ending just before it.
					if((result = SkipLeadingSymbol(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
                    // interleave mixes this frame with the solutions produced later by the
                    // promise, so the first split is available before the rest of the string is
                    // scanned.
                    return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(
				this, 0, 
				new		Object[] { exp, iseg, baktf, env, globals }) );
				
				}
				
					exp = exp.cdr;
			
				
				// Extending the segment after the step keeps its end equal to the next position to
				// be tested.
				efle.setEnd(exp);
			}
			// Here exp is nil, so this call returns the empty stream and ends the search.
			return SkipLeadingSymbol(exp, cframe, env, globals);
				
		}
		
		/// <summary>
		/// Succeeds only when the list is non-empty and its first character equals DotCharacter; it
		/// steps past that character and binds the rest as ToImport.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingSymbol( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The negated test reads as "empty list or first character is not a dot", which is the
			// rejecting case.
			if(!((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.DotCharacter)))))
			{
				exp = exp.cdr;
			
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
				return BindSegmentTail(exp, exp, cframe, env, globals);
		
		}
		
		/// <summary>
		/// Adds ToImport as the segment from exp to the end of the list, so a dot that is the last
		/// character gives an empty ToImport segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ToImportSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
		}
		
		/// <summary>
		/// Calls CheckAliasNamespace with three arguments: TRUE, the ToImport segment passed
		/// through SegmentReverse and made a string, and the ClassSymbol segment handled the same
		/// way. The frame holding both segments must already be adjoined to env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsSegmentResult( 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			  return env.lookupVariable(SymbolCatalog.CheckAliasNamespaceSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.StringSymbol).apply(
			env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringSymbol).apply(
			env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(env.lookupVariable(SymbolCatalog.ClassSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals );
				
		}
		
		/// <summary>
		/// Entry for closure 0: binds one argument to Anyother; zero or several arguments give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleOperand( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AnyotherSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
		
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySingleOperand( 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Returns the ReverseStrings result for the single bound argument.
			return env.lookupVariable(SymbolCatalog.ReverseStringsSymbol).apply(env.lookupVariable(SymbolCatalog.AnyotherSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals );
				
		}
		
		
		/// <summary>
		/// Resumes a deferred step; label picks the method and state holds the values captured when
		/// the step was created, in the order given at its creation site.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
 			
 			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fReturnValue = null;
 			switch(label)
 			{
 				
 				
 				// Label 5 comes from the project existence check in RunSearchLoop, with state
 				// holding env and globals.
 				case 5: 
 					fReturnValue = ReduceIfNotFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
 					break;
 				// Label 4 comes from the current-class check inside ReduceIfNotFalse.
 				case 4: 
 					fReturnValue = ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
 					break;
 				case 3: 
 					// Label 3 handles each frame produced for closure 1 under CallxOperatorSymbol.
 					// It adjoins the frame to this closure's own inherited env, not one saved in
 					// state, which therefore holds only globals. The adjoined environment passes
 					// through the static addjoinresult slot before use.
 					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
 					fReturnValue = ConsSegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
 					break;
 				// Label 2 filters resolver frames: the frame (arg) is kept when SegmentIncludes
 				// gives a non-FALSE answer, and dropped otherwise.
 				case 2: 
 					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1_fcall_2 = null;
 					temp1_fcall_2 = ApplyJoinAppend(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
 					// No answer at all means the frame is dropped.
 					if(temp1_fcall_2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 					{
 						fReturnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 					}
 					else if(temp1_fcall_2.isSingletonStream())
 					{
 						// A lone answer is tested directly, saving a flatmap; a non-FALSE answer
 						// returns the frame itself.
 						if(temp1_fcall_2 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
 						{
 							return arg;
 						}
 						fReturnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 					}
 					else
 					{
 						
 						// Several answers are checked one by one through label 1, which carries
 						// the frame in state.
 						fReturnValue = temp1_fcall_2.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
 					this, 1, 
 				new		Object[] { arg }) );

 					}
 					break;
 				// Label 1 turns each non-FALSE answer into the saved frame and each FALSE answer
 				// into nothing, so a frame may appear once per true answer.
 				case 1:
 					if(arg != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
 					{
 						fReturnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
 					}
 					else
 					{
 						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 					}
 					break;
 				// Label 0 is the promise from ResolveSegmentSequence: it restarts the scan one
 				// position past the dot, with the original start, the frame saved before
 				// ClassSymbol was bound, env and globals.
 				case 0: 
 					fReturnValue = ResolveSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
 					break;
 			
 			}
 			return fReturnValue;
 		}
 		
 		
 		/// <summary>
 		/// Selects which closure body apply() runs: 0, 1, 2 or 3.
 		/// </summary>
 		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; each call to apply and each continuation receives its own
		/// globals.
		/// </summary>
		public AmbFormClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the closure chosen by closureid on args. When its binder returns the empty stream,
		/// the result depends on exp: CallxOperatorSymbol gives the empty stream, any other
		/// SymbolAtom is returned unchanged, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( 
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fReturnValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
			
			switch(closureid)
			{
				
				
				// Closure 2 uses the head of the binder's result, which is the frame itself.
				case 2: 
					temp1 = BindPairOperands(args, env, globals);
					
					if(temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						fReturnValue = DefineSelectedVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp1.getHead()), globals);
					}
					
					break;
				// Closure 3 works the same way with three operands.
				case 3: 
					temp1 = BindThreeOperands(args, env, globals);
					
					if(temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						fReturnValue = RunSearchLoop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp1.getHead()), globals);
					}
					
					break;
				// For closure 1, temp1 is the stream of frames that passed the label 2 filter, so
				// it is empty when no dot split is accepted.
				case 1: 
					
					temp1 = EvaluateFirstOperand(args, env, globals);
					
					if(temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside CallxOperatorSymbol only the first accepted split is used; under
						// it every accepted split goes through label 3 and CheckAliasNamespace.
						if(exp != (object)SymbolCatalog.CallxOperatorSymbol)
						{
							
							
							fReturnValue = ConsSegmentResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp1.getHead()), globals);
						}
						else
						{
							fReturnValue = temp1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
						this, 3, 
					new		Object[] { globals }) );
	
						}
					}
					break;
				// Closure 0 feeds its single bound argument to ApplySingleOperand.
				case 0:
					
					temp1 = ExtractSingleOperand(args, env, globals);
				
					if(temp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					
					{
						
						fReturnValue = ApplySingleOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp1.getHead()), globals);
					}
					
					break;
			
			}
			
			// This check runs after the switch, so it covers a wrong argument count as well as
			// closure 1 finding no accepted split.
			if(temp1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp 
				== (object)SymbolCatalog.CallxOperatorSymbol)
				{
					fReturnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					     // Any other symbol is returned as it stands when no closure body matched.
					     fReturnValue = exp;
				}
				else
				{
					     
					     // Non-symbol inputs with no match cannot be handled and stop evaluation.
					     throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return fReturnValue;
		}
		
		/// <summary>
		/// The copy keeps closureid and uses the given environment; null is passed for globals
		/// because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{ return new AmbFormClosure(closureid, env,null); }
		
		
	}
	
}
