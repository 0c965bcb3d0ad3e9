/*
 * Rewrites matched expression shapes into new expressions, acting as an evaluator closure whose
 * behavior is chosen by closureid when apply is called. One-argument closures (ids 4, 2, 1 and 0)
 * bind their argument to Expression. They then match it through chains of functor checks that add
 * variable bindings to a Frame. Nested parts are chained with flatmap and GenericInternalFunction
 * continuations, which re-enter through call with a numeric label. On a match, the bindings are
 * adjoined to the environment and functor values looked up there are applied to build the result.
 * Zero-argument closures (ids 5 and 3) are created inside those results and later build a second
 * form from the environment they captured.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	/// <summary>
	/// One class holds four rewrite rules and two deferred result builders. closureid, set at
	/// construction, picks which one apply runs, and call dispatches the flatmap continuations of
	/// every rule by label.
	/// </summary>
	[Serializable]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Builds the starting frame for closure 4. Exactly one argument gives a fresh frame
		/// binding Expression to it. No arguments, or more than one, yields the empty stream, which
		/// apply treats as a rejected call.
		/// </summary>
		public Flowable BindHead(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				newFrame = newFrame.addBinding( new Binding(SymbolCatalog.Expression, exp.car as Flowable ));	
			
				return newFrame;
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closure 4 once apply has adjoined the Expression frame; it forwards to
		/// EvaluateBody.
		/// </summary>
		public Flowable RunEvaluation(Environment env, Globals globals)
		{
			return  EvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Matches Expression against CallType(DotType(IdType(i), IdType(FontChanged)),
		/// ParamListType(p), f), binding Item, Param and Flag. On a match it rebuilds the same
		/// shape from the functor values in env. It then passes the FontChanged string, that term
		/// and a new closure 5 to the LogWasNotUpgraded value. For example, a CallType term whose
		/// DotType part ends in IdType of any other value fails at VerifyEmptyMarker, so the method
		/// returns Compound.nil.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Expression holds the single argument that apply bound through BindHead.
			Sexp lvar_inputs = env.lookupVariable( SymbolCatalog.Expression).getHead();
			Flowable vars = null;
			Frame cframe = PairFrame.nil;
	
			// ExpandTerm yields either the empty stream or frames from the flatmap chain; only the
			// head frame is adjoined below.
			if((vars = ExpandTerm( lvar_inputs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining brings Item, Param and Flag into scope, so the lookups below find the
				// matched parts alongside the functor values already in env.
				env = env.adjoin( (Frame) vars.getHead() );
				Flowable lvar_printLine = env.lookupVariable( SymbolCatalog.LogWasNotUpgraded);
				StringAtom strAtom_FontChanged = VbRuntimeNames.FontChanged;
				Flowable lvar_Concatenate = env.lookupVariable( SymbolCatalog.CallType);
				Flowable lvar_Evaluate = env.lookupVariable( SymbolCatalog.DotType);
				// IdType applied to the one-element list (Item) rebuilds the identifier term for
				// the matched item.
				Flowable lvar_ExecuteMacro = env.lookupVariable( SymbolCatalog.IdType).apply( env.lookupVariable( SymbolCatalog.Item).crossCons( Compound.nil), null, globals);

				Flowable lvar_ExecuteMacro_1 = env.lookupVariable( SymbolCatalog.IdType);

				// The one-element list (FontChanged) is built on first use and kept in
				// VbRuntimeNames.PendingCompound67. EvaluateBody, BuildResult and the second rule
				// then reuse that list instead of allocating a new one each time.
				Compound compAtom_PendingCompound67;
				if(VbRuntimeNames.PendingCompound67!= null) 
				compAtom_PendingCompound67 = VbRuntimeNames.PendingCompound67;
				else
				{
					compAtom_PendingCompound67 = new Compound(VbRuntimeNames.FontChanged as Sexp, Compound.nil as Compound);
					VbRuntimeNames.PendingCompound67 = compAtom_PendingCompound67;
				}


				// Built from the inside out: IdType(Item) and IdType(FontChanged) go into DotType.
				// That term, ParamListType(Param) and Flag go into CallType. LogWasNotUpgraded
				// then receives the FontChanged string, the CallType term and a closure 5 that
				// holds this env.
				return lvar_printLine.apply(strAtom_FontChanged.crossCons(lvar_Concatenate.apply(lvar_Evaluate.apply(lvar_ExecuteMacro.crossCons(lvar_ExecuteMacro_1.apply(compAtom_PendingCompound67, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable( SymbolCatalog.ParamListType).apply(env.lookupVariable( SymbolCatalog.Param).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable( SymbolCatalog.Flag).crossCons(Compound.nil))), null, globals).crossCons( new QueryClosure(5, env, globals).crossCons(Compound.nil))), null, globals);
			}
			vars = PairFrame.nil;
			// A failed match returns Compound.nil, not the empty stream, so apply's fallback for
			// rejected arguments is not triggered and the caller receives nil.
			return Compound.nil;
		}

		/// <summary>
		/// Runs as the body of closure 5, using the environment captured when EvaluateBody created
		/// it, so Item and Param still hold the matched parts. It produces
		/// CallMarker(DotMarker(IdMarker(Item), IdMarker(FontChanged)), ArrowRes(Param)). Flag is
		/// in scope but not used here.
		/// </summary>
		public Flowable BuildResult(Environment env, Globals globals)
		{
			Flowable lvar_logCalls = env.lookupVariable( SymbolCatalog.CallMarker);
			Flowable lvar_TlvCompareOrderedSearchTables = env.lookupVariable( SymbolCatalog.DotMarker);
			Flowable lvar_qsort = env.lookupVariable( SymbolCatalog.IdMarker).apply( env.lookupVariable( SymbolCatalog.Item).crossCons( Compound.nil), null, globals);

			Flowable lvar_qsort_1 = env.lookupVariable( SymbolCatalog.IdMarker);

			// Same cached (FontChanged) list as in EvaluateBody; whichever method runs first
			// creates it.
			Compound compAtom_PendingCompound67;
			if(VbRuntimeNames.PendingCompound67!= null) 
			compAtom_PendingCompound67 = VbRuntimeNames.PendingCompound67;
			else
			{
				compAtom_PendingCompound67 = new Compound(VbRuntimeNames.FontChanged as Sexp, Compound.nil as Compound);
				VbRuntimeNames.PendingCompound67 = compAtom_PendingCompound67;
			}


			return lvar_logCalls.apply(lvar_TlvCompareOrderedSearchTables.apply(lvar_qsort.crossCons(lvar_qsort_1.apply(compAtom_PendingCompound67, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable( SymbolCatalog.ArrowRes).apply(env.lookupVariable( SymbolCatalog.Param).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// First step of closure 4's match. The expression must pass the CallType functor check,
		/// and its argument list (the cdr) is then matched element by element. Any other shape
		/// gives the empty stream.
		/// </summary>
		public Flowable ExpandTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.CallType)) ) 
			{
				return ExpandTermSequence( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first CallType argument as a DotType term. Each resulting frame is then
		/// flatmapped into the label 9 continuation, which carries the remaining arguments, env and
		/// globals and re-enters through call. An empty argument list fails at once.
		/// </summary>
		public Flowable ExpandTermSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandFilteredTerm(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 9, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 9. Using the frame built so far, the next CallType argument must be a
		/// ParamListType term, and any arguments after it go on to label 8.
		/// </summary>
		public Flowable ExpandRestSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandQualifiedTerm(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 8, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 8. Exactly one argument must remain, and it is bound to Flag without any
		/// shape check. With zero, or two or more, remaining arguments the whole match fails.
		/// </summary>
		public Flowable BindTermValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.Flag, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a ParamListType functor; ExpandQualifiedSequence binds its argument to Param.
		/// </summary>
		public Flowable ExpandQualifiedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.ParamListType)) ) 
			{
				return ExpandQualifiedSequence( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument, bound to Param; a ParamListType term with no arguments or several
		/// fails.
		/// </summary>
		public Flowable ExpandQualifiedSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.Param, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the DotType term that comes first inside CallType. Its first argument must be
		/// IdType(item), and the rest go to label 7.
		/// </summary>
		public Flowable ExpandFilteredTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.DotType)) ) 
			{
				return ExpandFilteredSequence( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty DotType argument list fails. Otherwise the first element must be IdType with
		/// one argument (checked by ExpandMarkedTerm), and label 7 checks the remainder.
		/// </summary>
		public Flowable ExpandFilteredSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandMarkedTerm(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 7, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 7. Exactly one DotType argument must remain after the item, so a DotType
		/// term with three or more arguments fails here.
		/// </summary>
		public Flowable ExpandCheckedTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandCheckedTermHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The remaining DotType argument must be an IdType term, whose contents VerifyEmptyMarker
		/// then checks.
		/// </summary>
		public Flowable ExpandCheckedTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.IdType)) ) 
			{
				return VerifyEmptyMarker( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an IdType holding exactly one element that equals
		/// VbRuntimeNames.FontChanged by equalp. It binds nothing and returns the incoming frame
		/// unchanged.
		/// </summary>
		public Flowable VerifyEmptyMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbRuntimeNames.FontChanged)  )
			{
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first DotType argument must be an IdType term; its contents are captured, not
		/// compared.
		/// </summary>
		public Flowable ExpandMarkedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.IdType)) ) 
			{
				return BindMarkedValue( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the single IdType argument to Item; an IdType with zero or several arguments fails
		/// the match.
		/// </summary>
		public Flowable BindMarkedValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.Item, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starting frame for closure 2, following the same one-argument rule as BindHead.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame startFrame = PairFrame.nil;
			
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				startFrame = startFrame.addBinding( new Binding(SymbolCatalog.Expression, exp.car as Flowable ));	
			
				return startFrame;
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closure 2 after apply adjoins the Expression frame.
		/// </summary>
		public Flowable RunSecondEvaluation(Environment env, Globals globals)
		{
			return  EvaluateSecondBody(env, globals);
		}
		
		/// <summary>
		/// Closure 2 uses the same pattern and rebuilds the same result as EvaluateBody, but
		/// through its own matcher chain (labels 6, 5 and 4). The one difference is the deferred
		/// closure it attaches: closure 3, which yields BuildSecondResult.
		/// </summary>
		public Flowable EvaluateSecondBody(Environment env, Globals globals)
		{
			Sexp lvar_inputs = env.lookupVariable( SymbolCatalog.Expression).getHead();
			Flowable vars = null;
			Frame cframe = PairFrame.nil;
	
			if((vars = ExpandSecondTerm( lvar_inputs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin( (Frame) vars.getHead() );
				Flowable lvar_printLine = env.lookupVariable( SymbolCatalog.LogWasNotUpgraded);
				StringAtom strAtom_FontChanged = VbRuntimeNames.FontChanged;
				Flowable lvar_Concatenate = env.lookupVariable( SymbolCatalog.CallType);
				Flowable lvar_Evaluate = env.lookupVariable( SymbolCatalog.DotType);
				Flowable lvar_ExecuteMacro = env.lookupVariable( SymbolCatalog.IdType).apply( env.lookupVariable( SymbolCatalog.Item).crossCons( Compound.nil), null, globals);

				Flowable lvar_ExecuteMacro_1 = env.lookupVariable( SymbolCatalog.IdType);

				Compound compAtom_PendingCompound67;
				if(VbRuntimeNames.PendingCompound67!= null) 
				compAtom_PendingCompound67 = VbRuntimeNames.PendingCompound67;
				else
				{
					compAtom_PendingCompound67 = new Compound(VbRuntimeNames.FontChanged as Sexp, Compound.nil as Compound);
					VbRuntimeNames.PendingCompound67 = compAtom_PendingCompound67;
				}


				// Apart from closure id 3 in place of 5, this expression is term for term the one
				// built in EvaluateBody.
				return lvar_printLine.apply(strAtom_FontChanged.crossCons(lvar_Concatenate.apply(lvar_Evaluate.apply(lvar_ExecuteMacro.crossCons(lvar_ExecuteMacro_1.apply(compAtom_PendingCompound67, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable( SymbolCatalog.ParamListType).apply(env.lookupVariable( SymbolCatalog.Param).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable( SymbolCatalog.Flag).crossCons(Compound.nil))), null, globals).crossCons( new QueryClosure(3, env, globals).crossCons(Compound.nil))), null, globals);
			}
			vars = PairFrame.nil;
			// As in EvaluateBody, a failed match returns Compound.nil rather than the empty
			// stream.
			return Compound.nil;
		}
		/// <summary>
		/// Body of closure 3, which takes no arguments. It builds the same CallMarker term as
		/// BuildResult from the Item and Param in its captured environment.
		/// </summary>
		public Flowable BuildSecondResult(Environment env, Globals globals)
		{
			Flowable lvar_logCalls = env.lookupVariable( SymbolCatalog.CallMarker);
			Flowable lvar_TlvCompareOrderedSearchTables = env.lookupVariable( SymbolCatalog.DotMarker);
			Flowable lvar_qsort = env.lookupVariable( SymbolCatalog.IdMarker).apply( env.lookupVariable( SymbolCatalog.Item).crossCons( Compound.nil), null, globals);

			Flowable lvar_qsort_1 = env.lookupVariable( SymbolCatalog.IdMarker);

			Compound compAtom_PendingCompound67;
			if(VbRuntimeNames.PendingCompound67!= null) 
			compAtom_PendingCompound67 = VbRuntimeNames.PendingCompound67;
			else
			{
				compAtom_PendingCompound67 = new Compound(VbRuntimeNames.FontChanged as Sexp, Compound.nil as Compound);
				VbRuntimeNames.PendingCompound67 = compAtom_PendingCompound67;
			}


			return lvar_logCalls.apply(lvar_TlvCompareOrderedSearchTables.apply(lvar_qsort.crossCons(lvar_qsort_1.apply(compAtom_PendingCompound67, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable( SymbolCatalog.ArrowRes).apply(env.lookupVariable( SymbolCatalog.Param).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Closure 2's match starts here with the CallType check and continues in
		/// ExpandSecondSequence.
		/// </summary>
		public Flowable ExpandSecondTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.CallType)) ) 
			{
				return ExpandSecondSequence( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first CallType argument goes through ExpandThirdTerm (the DotType part), and the
		/// remaining arguments continue at label 6.
		/// </summary>
		public Flowable ExpandSecondSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandThirdTerm(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 6, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 6. The next argument must be ParamListType(p), and whatever follows goes
		/// to label 5.
		/// </summary>
		public Flowable ExpandSecondRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandSecondTermHead(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 5, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 5. Exactly one argument must be left, and it is bound to Flag as it is.
		/// </summary>
		public Flowable BindSecondValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.Flag, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// ParamListType check for closure 2; BindSecondMarker binds its single argument to Param.
		/// </summary>
		public Flowable ExpandSecondTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.ParamListType)) ) 
			{
				return BindSecondMarker( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSecondMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.Param, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// DotType check on the first CallType argument for closure 2.
		/// </summary>
		public Flowable ExpandThirdTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.DotType)) ) 
			{
				return ExpandThirdSequence( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches IdType(item) first through ExpandFourthTerm, then passes what remains of the
		/// DotType arguments to label 4.
		/// </summary>
		public Flowable ExpandThirdSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandFourthTerm(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 4, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 4. Exactly one DotType argument must remain, and it must be
		/// IdType(FontChanged).
		/// </summary>
		public Flowable ExpandThirdRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandThirdTermHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandThirdTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.IdType)) ) 
			{
				return VerifyThirdMarker( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same FontChanged test as VerifyEmptyMarker; the frame passes through unchanged.
		/// </summary>
		public Flowable VerifyThirdMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbRuntimeNames.FontChanged)  )
			{
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		
		public Flowable ExpandFourthTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.IdType)) ) 
			{
				return BindFourthValue( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the single IdType argument to Item for closure 2.
		/// </summary>
		public Flowable BindFourthValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.Item, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starting frame for closure 1: one argument is bound to Expression, and any other count
		/// gives the empty stream.
		/// </summary>
		public Flowable BindThirdHead(Compound exp, Environment env, Globals globals)
		{
			Frame startFrame = PairFrame.nil;
			
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				startFrame = startFrame.addBinding( new Binding(SymbolCatalog.Expression, exp.car as Flowable ));	
			
				return startFrame;
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closure 1 after apply adjoins the Expression frame.
		/// </summary>
		public Flowable RunThirdEvaluation(Environment env, Globals globals)
		{
			return  EvaluateThirdBody(env, globals);
		}
		
		/// <summary>
		/// Tries two patterns in order, and the second only when the first yields the empty stream.
		/// First: CallType(DotType(x, IdType(Selected)), ParamListType(z)), rebuilt as
		/// FuncallMarker(DotMarker(ArrowRes(x), IdMarker(Selected)), ForceType(IntegerType(), z)).
		/// Second: AmpersandEqualsMarker(CallType(DotType(x, IdType(Selected)), ParamListType(i)),
		/// s), rebuilt as CallMarker(DotMarker(ArrowRes(x), IdMarker(Selected)),
		/// ForceType(IntegerType(), i), ArrowRes(s)). If neither matches, the method returns
		/// Compound.nil.
		/// </summary>
		public Flowable EvaluateThirdBody(Environment env, Globals globals)
		{
			Sexp lvar_inputs = env.lookupVariable( SymbolCatalog.Expression).getHead();
			Flowable vars = null;
			Frame cframe = PairFrame.nil;
	
			if((vars = ExpandPairedHead( lvar_inputs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin( (Frame) vars.getHead() );
				Flowable lvar_dropdbtable = env.lookupVariable( SymbolCatalog.FuncallMarker);
				Flowable lvar_Evaluate = env.lookupVariable( SymbolCatalog.DotMarker);
				// ArrowRes is applied to the matched SymbolX, which, unlike Item in the other
				// rules, can be any term.
				Flowable lvar_ExecuteMacro = env.lookupVariable( SymbolCatalog.ArrowRes).apply( env.lookupVariable( SymbolCatalog.SymbolX).crossCons( Compound.nil), null, globals);

				Flowable lvar_ExecuteMacro_1 = env.lookupVariable( SymbolCatalog.IdMarker);

				// The one-element list (Selected) is cached in VbRuntimeNames.PendingCompound71 on
				// first use and shared by both branches.
				Compound compAtom_Selected;
				if(VbRuntimeNames.PendingCompound71!= null) 
				compAtom_Selected = VbRuntimeNames.PendingCompound71;
				else
				{
					compAtom_Selected = new Compound(VbRuntimeNames.Selected as Sexp, Compound.nil as Compound);
					VbRuntimeNames.PendingCompound71 = compAtom_Selected;
				}


				// IntegerType is applied to an empty argument list, and its result becomes the
				// first argument of ForceType, ahead of the matched SymbolZ.
				return lvar_dropdbtable.apply(lvar_Evaluate.apply(lvar_ExecuteMacro.crossCons(lvar_ExecuteMacro_1.apply(compAtom_Selected, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable( SymbolCatalog.ForceType).apply(env.lookupVariable( SymbolCatalog.IntegerType).apply( Compound.nil, null, globals).crossCons(env.lookupVariable( SymbolCatalog.SymbolZ).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else  if((vars = ExpandThirdAlternative( lvar_inputs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Bindings here come from the AmpersandEqualsMarker match: SymbolX, Index and
				// Selected. The first branch binds SymbolZ instead of the last two.
				env = env.adjoin( (Frame) vars.getHead() );
				Flowable lvar_logCalls = env.lookupVariable( SymbolCatalog.CallMarker);
				Flowable lvar_TlvCompareOrderedSearchTables = env.lookupVariable( SymbolCatalog.DotMarker);
				Flowable lvar_qsort = env.lookupVariable( SymbolCatalog.ArrowRes).apply( env.lookupVariable( SymbolCatalog.SymbolX).crossCons( Compound.nil), null, globals);

				Flowable lvar_qsort_1 = env.lookupVariable( SymbolCatalog.IdMarker);

				Compound compAtom_Selected;
				if(VbRuntimeNames.PendingCompound71!= null) 
				compAtom_Selected = VbRuntimeNames.PendingCompound71;
				else
				{
					compAtom_Selected = new Compound(VbRuntimeNames.Selected as Sexp, Compound.nil as Compound);
					VbRuntimeNames.PendingCompound71 = compAtom_Selected;
				}


				// The DotMarker part matches the first branch, but the outer functor is
				// CallMarker, and a third argument, ArrowRes(Selected), carries the value matched
				// after the CallType term. Here Selected is the pattern variable, not the
				// VbRuntimeNames string.
				return lvar_logCalls.apply(lvar_TlvCompareOrderedSearchTables.apply(lvar_qsort.crossCons(lvar_qsort_1.apply(compAtom_Selected, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable( SymbolCatalog.ForceType).apply(env.lookupVariable( SymbolCatalog.IntegerType).apply( Compound.nil, null, globals).crossCons(env.lookupVariable( SymbolCatalog.Index).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable( SymbolCatalog.ArrowRes).apply(env.lookupVariable( SymbolCatalog.Selected).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
			}
			vars = PairFrame.nil;
			return Compound.nil;
		}

		/// <summary>
		/// Alternative match. The outer functor must be AmpersandEqualsMarker; its first argument
		/// must be a full CallType term, and label 3 takes the remainder.
		/// </summary>
		public Flowable ExpandThirdAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.AmpersandEqualsMarker)) ) 
			{
				return ExpandThirdAlternativeSequence( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty AmpersandEqualsMarker argument list fails; otherwise the CallType term is
		/// matched and its frames flow to label 3.
		/// </summary>
		public Flowable ExpandThirdAlternativeSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandAlternativeTerm(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 3, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 3. Exactly one argument must follow the CallType term, and it is bound
		/// to the Selected variable.
		/// </summary>
		public Flowable BindAlternativeValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.Selected, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inside AmpersandEqualsMarker, the first argument must be CallType. Its DotType and
		/// ParamListType parts are matched as in the first pattern, except that the ParamListType
		/// argument is bound to Index instead of SymbolZ.
		/// </summary>
		public Flowable ExpandAlternativeTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.CallType)) ) 
			{
				return ExpandAlternativeSequence( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the DotType pair first, then sends the remaining CallType arguments to label 2.
		/// </summary>
		public Flowable ExpandAlternativeSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandAlternativeFunctor(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 2, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 2. Exactly one argument must follow the DotType term, and
		/// ExpandAlternativeHead handles it.
		/// </summary>
		public Flowable ExpandAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandAlternativeHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.ParamListType)) ) 
			{
				return BindAlternativeName( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the single ParamListType argument to Index.
		/// </summary>
		public Flowable BindAlternativeName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.Index, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// DotType check whose arguments go to ExpandPairedArguments.
		/// </summary>
		public Flowable ExpandAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.DotType)) ) 
			{
				return ExpandPairedArguments( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Takes a two-element DotType argument list. The first element is bound to SymbolX with no
		/// shape check, and the second must be IdType(Selected). Example: (a, IdType(Selected))
		/// binds SymbolX to a. (a) fails because nothing follows, and (a, b, c) fails because b is
		/// not the last element.
		/// </summary>
		public Flowable ExpandPairedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool gotoRetExpr  = (exp == Compound.nil);
			if(!gotoRetExpr)
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.SymbolX, exp.car as Flowable ));	
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// After the first element is consumed, exactly one element must remain; both nil and a
			// list with a further tail fail.
			gotoRetExpr = (exp == Compound.nil || exp.cdr != Compound.nil  ) ;
			if(!gotoRetExpr)
			{      
				return ExpandPairedTerm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandPairedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.IdType)) ) 
			{
				return VerifyPairedMarker( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a single element that equals VbRuntimeNames.Selected by equalp. The frame
		/// comes back with SymbolX already bound.
		/// </summary>
		public Flowable VerifyPairedMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbRuntimeNames.Selected)  )
			{
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// First pattern of closure 1: a CallType term whose first argument is the DotType pair,
		/// with the remaining arguments going to label 1.
		/// </summary>
		public Flowable ExpandPairedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.CallType)) ) 
			{
				return ExpandPairedSequence( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandPairedSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandPairedFunctor(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 1, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 1. Exactly one argument must follow DotType, and it must be
		/// ParamListType(z).
		/// </summary>
		public Flowable ExpandPairedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandPairedTermHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandPairedTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.ParamListType)) ) 
			{
				return BindPairedValue( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the single ParamListType argument to SymbolZ.
		/// </summary>
		public Flowable BindPairedValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.SymbolZ, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		public Flowable ExpandPairedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.DotType)) ) 
			{
				return ExpandPairedArgumentsPair( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the same two-element rule as ExpandPairedArguments, on the first pattern's own
		/// chain.
		/// </summary>
		public Flowable ExpandPairedArgumentsPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool gotoRetExpr  = (exp == Compound.nil);
			if(!gotoRetExpr)
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.SymbolX, exp.car as Flowable ));	
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			gotoRetExpr = (exp == Compound.nil || exp.cdr != Compound.nil  ) ;
			if(!gotoRetExpr)
			{      
				return ExpandPairedSecond(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandPairedSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.IdType)) ) 
			{
				return VerifyPairedSecond( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks for the single Selected element, exactly as VerifyPairedMarker does.
		/// </summary>
		public Flowable VerifyPairedSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbRuntimeNames.Selected)  )
			{
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starting frame for closure 0: one argument is bound to Expression, and any other count
		/// gives the empty stream.
		/// </summary>
		public Flowable BindPairedHead(Compound exp, Environment env, Globals globals)
		{
			Frame startFrame = PairFrame.nil;
			
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				startFrame = startFrame.addBinding( new Binding(SymbolCatalog.Expression, exp.car as Flowable ));	
			
				return startFrame;
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closure 0 after apply adjoins the Expression frame.
		/// </summary>
		public Flowable RunFinalEvaluation(Environment env, Globals globals)
		{
			return  EvaluateFinalBody(env, globals);
		}
		
		/// <summary>
		/// Matches CallType(DotType(x, y), ParamListType(z)) and rebuilds it as
		/// FuncallMarker(DotMarker(ArrowRes(x), IdMarker(List)), ForceType(IntegerType(), z)). The
		/// second DotType element is bound to SymbolY but never checked or used, so DotType(a,
		/// anything) matches. A failed match returns Compound.nil.
		/// </summary>
		public Flowable EvaluateFinalBody(Environment env, Globals globals)
		{
			Sexp lvar_inputs = env.lookupVariable( SymbolCatalog.Expression).getHead();
			Flowable vars = null;
			Frame cframe = PairFrame.nil;
	
			if((vars = ExpandFinalTerm( lvar_inputs, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin( (Frame) vars.getHead() );
				Flowable lvar_dropdbtable = env.lookupVariable( SymbolCatalog.FuncallMarker);
				Flowable lvar_Evaluate = env.lookupVariable( SymbolCatalog.DotMarker);
				Flowable lvar_ExecuteMacro = env.lookupVariable( SymbolCatalog.ArrowRes).apply( env.lookupVariable( SymbolCatalog.SymbolX).crossCons( Compound.nil), null, globals);

				Flowable lvar_ExecuteMacro_1 = env.lookupVariable( SymbolCatalog.IdMarker);

				// The one-element list (List) is cached in VbRuntimeNames.PendingCompound83 on
				// first use.
				Compound compAtom_PendingCompound83;
				if(VbRuntimeNames.PendingCompound83!= null) 
				compAtom_PendingCompound83 = VbRuntimeNames.PendingCompound83;
				else
				{
					compAtom_PendingCompound83 = new Compound(VbRuntimeNames.List as Sexp, Compound.nil as Compound);
					VbRuntimeNames.PendingCompound83 = compAtom_PendingCompound83;
				}


				return lvar_dropdbtable.apply(lvar_Evaluate.apply(lvar_ExecuteMacro.crossCons(lvar_ExecuteMacro_1.apply(compAtom_PendingCompound83, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable( SymbolCatalog.ForceType).apply(env.lookupVariable( SymbolCatalog.IntegerType).apply( Compound.nil, null, globals).crossCons(env.lookupVariable( SymbolCatalog.SymbolZ).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			vars = PairFrame.nil;
			return Compound.nil;
		}
		public Flowable ExpandFinalTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.CallType)) ) 
			{
				return ExpandFinalSequence( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the DotType term first, then sends the remaining CallType arguments to label 0.
		/// </summary>
		public Flowable ExpandFinalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return ExpandFinalFunctor(exp.car, cframe, env, globals).flatmap(
					 new GenericInternalFunction( this, 0, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 0. Exactly one argument must follow DotType, and it must be
		/// ParamListType(z).
		/// </summary>
		public Flowable ExpandFinalRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandFinalTermHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandFinalTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.ParamListType)) ) 
			{
				return BindFinalValue( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the single ParamListType argument to SymbolZ.
		/// </summary>
		public Flowable BindFinalValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.SymbolZ, exp.car as Flowable ));	
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}
		public Flowable ExpandFinalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if( null != (exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolCatalog.DotType)) ) 
			{
				return BindFinalPair( ((Compound)exp).cdr, cframe, env, globals );
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the length up front. Exactly two DotType arguments are bound, in order, to
		/// SymbolX and SymbolY. Any other count returns the empty stream without binding anything.
		/// </summary>
		public Flowable BindFinalPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.SymbolX, exp.car as Flowable ));	
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding(SymbolCatalog.SymbolY, exp.car as Flowable ));	
				exp = exp.cdr;
				
				return cframe;
			}
				
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Selects what apply does: 5 and 3 are the zero-argument result builders, and 4, 2, 1 and
		/// 0 are the one-argument rewrite rules. The id is fixed at construction and carried over
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class. globals is not stored, since apply and call receive it
		/// again on each use.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Continuation entry for the flatmap chains. label is the number given to
		/// GenericInternalFunction, and the casts expect state to hold the remaining argument list,
		/// the environment and the globals, in that order. arg is a frame yielded by the previous
		/// matcher step. Labels 9 to 7 serve closure 4, 6 to 4 serve closure 2, 3 to 1 serve
		/// closure 1, and 0 serves closure 0. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable rexpr = null;
			switch(label)
			{
				case 9:
				{
					rexpr = ExpandRestSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 8:
				{
					rexpr = BindTermValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 7:
				{
					rexpr = ExpandCheckedTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 6:
				{
					rexpr = ExpandSecondRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 5:
				{
					rexpr = BindSecondValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 4:
				{
					rexpr = ExpandThirdRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 3:
				{
					rexpr = BindAlternativeValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 2:
				{
					rexpr = ExpandAlternativeRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 1:
				{
					rexpr = ExpandPairedRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 0:
				{
					rexpr = ExpandFinalRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			}
			return rexpr;
		}
		/// <summary>
		/// Runs the behavior picked by closureid. Rule closures first bind their single argument to
		/// Expression. If args does not have exactly one element, or a builder closure receives any
		/// argument, value is the empty stream and the fallback below decides the result. A rule
		/// that is called correctly but whose pattern fails returns Compound.nil from its body
		/// instead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rexpr = null;
			Flowable value = null;

			switch(closureid)
			{
				case 5:
				{
					// Builder closures take no arguments; an empty frame is adjoined to the
					// captured env before the body runs.
					if(args == Compound.nil)
					{
						value = PairFrame.nil;
						rexpr = BuildResult(((Environment) env.adjoin((Frame) value.getHead())), globals);
					}
					else
					{
						value = KStream.theEmptyStream;
					}
					break;
				}
				case 3:
				{
					if(args == Compound.nil)
					{
						value = PairFrame.nil;
						rexpr = BuildSecondResult(((Environment) env.adjoin((Frame) value.getHead())), globals);
					}
					else
					{
						value = KStream.theEmptyStream;
					}
					break;
				}
				case 4:
				{
					value = BindHead(args, env, globals);
					// The body runs only when BindHead accepted the argument list; otherwise the
					// fallback below handles the call.
					if(value != KStream.theEmptyStream)
					{
						rexpr = RunEvaluation(((Environment) env.adjoin((Frame) value.getHead())), globals);
					}
					break;
				}
				case 2:
				{
					value = BindHeadArgument(args, env, globals);
					if(value != KStream.theEmptyStream)
					{
						rexpr = RunSecondEvaluation(((Environment) env.adjoin((Frame) value.getHead())), globals);
					}
					break;
				}
				case 1:
				{
					value = BindThirdHead(args, env, globals);
					if(value != KStream.theEmptyStream)
					{
						rexpr = RunThirdEvaluation(((Environment) env.adjoin((Frame) value.getHead())), globals);
					}
					break;
				}
				case 0:
				{
					value = BindPairedHead(args, env, globals);
					if(value != KStream.theEmptyStream)
					{
						rexpr = RunFinalEvaluation(((Environment) env.adjoin((Frame) value.getHead())), globals);
					}
					break;
				}
			}

			// Fallback for a rejected argument list. The CallXOperator expression gives the empty
			// stream, any other symbol is returned as it is, and anything else raises
			// OutOfTheLanguageException. An unhandled closureid leaves value null, so this block
			// is skipped and null is returned.
			if(value == KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.CallXOperator)
				{
					rexpr = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					rexpr = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return rexpr;

		}
		/// <summary>
		/// The copy keeps closureid, so it matches and rebuilds exactly as this closure does, but
		/// looks up functors and bindings in the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}
