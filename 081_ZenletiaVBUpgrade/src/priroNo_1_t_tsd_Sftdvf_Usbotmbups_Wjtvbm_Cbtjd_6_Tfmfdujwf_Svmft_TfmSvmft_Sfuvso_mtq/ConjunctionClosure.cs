/*
 * Implements two rewrite rules in one closure, and closureid picks which one runs. Id 1 matches a
 * single SeqSymbol form that has a VbSubDeclSymbol statement somewhere in its list. Id 0 matches a
 * single VbSubDeclSymbol form whose second part is not an argument-free VoidType form. Matching
 * builds lazy streams of frames that bind PreStats, PostStats, Section1, MethodKeyword, Modifiers
 * and Rest, and call resumes deferred steps by numeric label using a saved state array. apply
 * adjoins a matched frame to the closure environment, then builds the rewritten expression by
 * applying helper functions looked up there.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Evaluator = Zenletia.Kablok.Runtime.evaluator;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq {
	/// <summary>
	/// Each instance holds one rule, selected by closureid, together with the environment given to
	/// the base constructor; frames are adjoined to that environment before results are built.
	/// </summary>
	[Serializable()]
	public class ConjunctionClosure : ClosureAtom
	{
#region Source language code


#line default
		/// <summary>
		/// Accepts only a one-element argument list: for (x), x is matched as a Seq form; for () or
		/// (x y) the condition is false and the empty stream is returned.
		/// </summary>
		public Flowable MatchSeqArguments (Compound exp, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!((System.Object) exp == (System.Object) Compound.nil || (exp.cdr != Compound.nil))) 
			{
			    return MatchSeqFunctor( exp . car , cframe , env , globals ) ;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchSeqFunctor (Sexp exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			// A null result means the form is not headed by SeqSymbol; otherwise the returned form
			// is a Compound whose cdr is the statement list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp , (Sexp) CodeRuleSymbols.SeqSymbol )) != null) 
			{
			    return MatchSeqElements( (( Compound ) exp) . cdr , cframe , env , globals ) ;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchSeqElements (Compound exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			// Passing the list twice makes the PreStats segment begin and end at the first
			// statement, so it starts out empty.
			return MatchPreStatsSegment( exp , exp , cframe , env , globals ) ;
		}
		/// <summary>
		/// Tries each position in turn as the sub declaration, and the statements before that
		/// position become PreStats; rest keeps the frame without the PreStats binding so a resumed
		/// search can bind a fresh segment.
		/// </summary>
		public Flowable MatchPreStatsSegment (Compound exp, Compound iseg, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			Frame rest = cframe;
			Flowable r = null;
			// rseg is extended in place by setEnd as the loop advances. Example: for statements (a
			// s b) where only s matches, the loop fails at a, extends PreStats to cover (a), then
			// succeeds at s.
			SegmentAtom rseg = new SegmentAtom ( iseg , exp ) ;
			cframe = cframe . addBinding ( new Binding ( (Atom) CodeRuleSymbols.PreStats , (Flowable) rseg ) ) ;
			while ((exp != Compound.nil)) 
			{
			    if ((object) (r = MatchSubDeclAndPostStats( exp , cframe , env , globals )) != (object) KStream.theEmptyStream) {
			        // After the first match the later positions are not scanned now; a label 4
			        // promise saves exp, iseg and the unbound frame so call can resume from
			        // exp.cdr, and interleave merges those later matches with r.
			        return r . interleave (( Forzable ) new GenericPromise ((DelayedCallInterface) this , 4 , new object[]{exp , iseg , rest , env , globals})) ;
			    }
			    
			    exp = exp . cdr ;
			    rseg . setEnd ( exp ) ;
			}
			// exp is nil here, so this yields the empty stream; a Seq with no matching statement
			// produces no frames.
			return MatchSubDeclAndPostStats( exp , cframe , env , globals ) ;
		}
		public Flowable MatchSubDeclAndPostStats (Compound exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			if (exp != Compound.nil) 
			{
			    // Matches the candidate statement, then label 3 binds everything after it as
			    // PostStats in each resulting frame.
			    return MatchSeqSubDecl( exp . car , cframe , env , globals ) . flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this , 3 , new object[]{exp . cdr , env , globals })) ;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchPostStats (Compound exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			return BindPostStats( exp , exp , cframe , env , globals ) ;
		}
		public Flowable BindPostStats (Compound exp, Compound iseg, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			// PostStats spans from exp to the end of the list and may be empty.
			return cframe = cframe . addBinding ( new Binding ( (Atom) CodeRuleSymbols.PostStats , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) ) ;
		}
		public Flowable MatchSeqSubDecl (Sexp exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			// The unmodified exp is saved in the state, so label 2 binds MethodKeyword to the
			// whole declaration rather than to its arguments.
			return MatchSeqSubDeclFunctor( exp , cframe , env , globals ) . flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this , 2 , new object[]{exp , env , globals })) ;
		}
		public Flowable BindSeqMethod (Sexp exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			cframe = cframe . addBinding ( new Binding ( (Atom) CodeRuleSymbols.MethodKeyword , (Flowable) exp ) ) ;
			return cframe;
		}
		public Flowable MatchSeqSubDeclFunctor (Sexp exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp , (Sexp) CodeRuleSymbols.VbSubDeclSymbol )) != null) 
			{
			    return MatchSeqSubDeclArguments( (( Compound ) exp) . cdr , cframe , env , globals ) ;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchSeqSubDeclArguments (Compound exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			return BindSection( exp , exp , cframe , env , globals ) ;
		}
		public Flowable BindSection (Compound exp, Compound iseg, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			// Section1 covers all arguments of the declaration; none of them is inspected on this
			// path.
			return cframe = cframe . addBinding ( new Binding ( (Atom) CodeRuleSymbols.Section1 , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) ) ;
		}
		public Flowable BuildSeqResult (Evaluator.environments.Environment env, Evaluator.Globals globals) {
			// Applies Seq to a list made of the PreStats elements, then CreateReturnStatements
			// applied to (MethodKeyword), then the PostStats elements, joined through crossAppend
			// and crossCons.
			return env . lookupVariable ( (Atom) CodeRuleSymbols.SeqSymbol ) . apply ( env . lookupVariable ( (Atom) CodeRuleSymbols.PreStats ) . crossAppend ( env . lookupVariable ( (Atom) CodeRuleSymbols.CreateReturnStatements ) . apply ( env . lookupVariable ( (Atom) CodeRuleSymbols.MethodKeyword ) . crossCons ( (Flowable) Compound.nil ) , (Flowable) null , globals ) . crossCons ( env . lookupVariable ( (Atom) CodeRuleSymbols.PostStats ) . crossAppend ( (Flowable) Compound.nil ) ) ) , (Flowable) null , globals ) ;
		}
		/// <summary>
		/// Uses the same one-element argument rule as MatchSeqArguments, for closure id 0.
		/// </summary>
		public Flowable MatchSubDeclArguments (Compound exp, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!((System.Object) exp == (System.Object) Compound.nil || (exp.cdr != Compound.nil))) 
			{
			    return MatchSubDecl( exp . car , cframe , env , globals ) ;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchSubDecl (Sexp exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			// As in MatchSeqSubDecl, the original form is saved so that label 0 binds
			// MethodKeyword to the whole declaration.
			return MatchSubDeclFunctor( exp , cframe , env , globals ) . flatmap ((InternalFunction) new GenericInternalFunction ((DelayedCallInterface) this , 0 , new object[]{exp , env , globals })) ;
		}
		public Flowable BindSubDeclMethod (Sexp exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			cframe = cframe . addBinding ( new Binding ( (Atom) CodeRuleSymbols.MethodKeyword , (Flowable) exp ) ) ;
			return cframe;
		}
		public Flowable MatchSubDeclFunctor (Sexp exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp , (Sexp) CodeRuleSymbols.VbSubDeclSymbol )) != null) 
			{
			    return MatchSubDeclParts( (( Compound ) exp) . cdr , cframe , env , globals ) ;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
		}
		/// <summary>
		/// Needs at least two parts. Example: (m t p1 p2), with t not an argument-free VoidType
		/// form, gives Modifiers = m and Rest = (p1 p2); fewer than two parts gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchSubDeclParts (Compound exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			if ((exp != Compound.nil)) 
			{
			    cframe = cframe . addBinding ( new Binding ( (Atom) CodeRuleSymbols.Modifiers , (Flowable) exp . car ) ) ;
			    exp = exp . cdr ;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
			if ((exp != Compound.nil)) 
			{
			    // A non-empty match means the second part is an argument-free VoidType form, which
			    // rejects the whole declaration; the frame it returns is discarded.
			    if ((object) MatchVoidType( exp . car , cframe , env , globals ) != (object) KStream.theEmptyStream)
			    {
			        return KStream.theEmptyStream ;
			    }
			    
			    exp = exp . cdr ;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
			// The second part itself is not bound, and Rest starts after it.
			return BindRest( exp , exp , cframe , env , globals ) ;
		}
		public Flowable BindRest (Compound exp, Compound iseg, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			return cframe = cframe . addBinding ( new Binding ( (Atom) CodeRuleSymbols.Rest , (Flowable) new SegmentAtom ( exp , Compound.nil ) ) ) ;
		}
		public Flowable MatchVoidType (Sexp exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp , (Sexp) CodeRuleSymbols.VoidType )) != null) 
			{
			    return MatchVoidTypeArguments( (( Compound ) exp) . cdr , cframe , env , globals ) ;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchVoidTypeArguments (Compound exp, Frame cframe, Evaluator.environments.Environment env, Evaluator.Globals globals) {
			// Only a VoidType form with no arguments matches, and the unchanged frame is returned
			// as the success value.
			if ((System.Object) exp == (System.Object) Compound.nil) 
			{
			    return cframe;
			}
			else
			{
			    return KStream.theEmptyStream ;
			}
		}
		public Flowable BuildSubDeclResult (Evaluator.environments.Environment env, Evaluator.Globals globals) {
			// Applies three helpers, innermost first: RemoveAssignmentsToNothingAtEnd to
			// (MethodKeyword), then CreateReturnStatementsSubDecl, then AddReturnAtEndIfNeeded;
			// crossCons with nil wraps each one's input in a one-element list.
			return env . lookupVariable ( (Atom) CodeRuleSymbols.AddReturnAtEndIfNeeded ) . apply ( env . lookupVariable ( (Atom) CodeRuleSymbols.CreateReturnStatementsSubDecl ) . apply ( env . lookupVariable ( (Atom) CodeRuleSymbols.RemoveAssignmentsToNothingAtEnd ) . apply ( env . lookupVariable ( (Atom) CodeRuleSymbols.MethodKeyword ) . crossCons ( (Flowable) Compound.nil ) , (Flowable) null , globals ) . crossCons ( (Flowable) Compound.nil ) , (Flowable) null , globals ) . crossCons ( (Flowable) Compound.nil ) , (Flowable) null , globals ) ;
		}
		/// <summary>
		/// Resumes deferred steps by label. The state layouts are: 5 and 1 hold {globals}; 4 holds
		/// {exp, iseg, frame, env, globals}; 3 holds {remaining list, env, globals}; 2 and 0 hold
		/// {declaration, env, globals}. For labels 3, 2 and 0, arg is the frame produced by the
		/// previous stream step.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result_ = null;

			#region Call internal function code

			switch(label) {
			    case 5:
			    	// Adjoins the head of arg to the closure environment and keeps the result in
			    	// the static addjoinresult before building from it.
			    	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			        result_ = BuildSeqResult( InternalFunction.addjoinresult , ( Evaluator.Globals ) state[0] ) ;
			        break;
			    case 4:
			        // Skips the position that already matched, reusing iseg and the frame without
			        // PreStats.
			        result_ = MatchPreStatsSegment( (( Compound ) state[0]) . cdr , ( Compound ) state[1] , ( Frame ) state[2] , ( Evaluator.environments.Environment ) state[3] , ( Evaluator.Globals ) state[4] ) ;
			        break;
			    case 3:
			        result_ = MatchPostStats( ( Compound ) state[0] , ( Frame ) arg , ( Evaluator.environments.Environment ) state[1] , ( Evaluator.Globals ) state[2] ) ;
			        break;
			    case 2:
			        result_ = BindSeqMethod( ( Sexp ) state[0] , ( Frame ) arg , ( Evaluator.environments.Environment ) state[1] , ( Evaluator.Globals ) state[2] ) ;
			        break;
			    case 1:
			    	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			        result_ = BuildSubDeclResult( InternalFunction.addjoinresult , ( Evaluator.Globals ) state[0] ) ;
			        break;
			    case 0:
			        result_ = BindSubDeclMethod( ( Sexp ) state[0] , ( Frame ) arg , ( Evaluator.environments.Environment ) state[1] , ( Evaluator.Globals ) state[2] ) ;
			        break;
			}
			#endregion
			return result_;
		}

        /// <summary>
        /// Selects the rule in apply, 1 for the Seq rule and 0 for the sub declaration rule;
        /// getcopy carries it over.
        /// </summary>
        public int closureid = 0;
#endregion
#region Closure apply implementation

		public override Flowable apply (Compound args, Flowable exp, Evaluator.Globals globals)
		{
			Flowable result_ = null;

			// Holds the stream of matched frames, or the empty stream when the rule does not
			// match.
			Flowable foodlistenv  = null;

			switch(this.closureid) {
				case 1:
					
					#region 1 cases
					
				    foodlistenv = MatchSeqArguments(args, this.env, globals );
				    if ((System.Object) foodlistenv != (System.Object) KStream.theEmptyStream) 
					{
					    // Any operator other than CallXOperator builds a result from the first
					    // matching frame only.
					    if ((System.Object) exp != (System.Object) CodeRuleSymbols.CallXOperator) 
						{
					        result_ = BuildSeqResult( env . adjoin ( (Frame) foodlistenv . getHead () ) , (Evaluator.Globals) globals ) ;
					    }
					    else 
					{
					
					        // Under CallXOperator, every matching frame is turned into a result
					        // lazily through label 5.
					        result_ = foodlistenv . flatmap (( InternalFunction ) new GenericInternalFunction (( DelayedCallInterface ) this , 5 , new object[]{globals})) ;
					    }
					}
					
				    #endregion
					break;
				case 0:
					
					#region 1 cases
					
					foodlistenv = MatchSubDeclArguments(args, this.env, globals );
					if ((System.Object) foodlistenv != (System.Object) KStream.theEmptyStream) 
					{
					    if ((System.Object) exp != (System.Object) CodeRuleSymbols.CallXOperator) 
						{
					        result_ = BuildSubDeclResult( env . adjoin ( (Frame) foodlistenv . getHead () ) , (Evaluator.Globals) globals ) ;
					    }
					    else 
					{
					
					        result_ = foodlistenv . flatmap (( InternalFunction ) new GenericInternalFunction (( DelayedCallInterface ) this , 1 , new object[]{globals})) ;
					    }
					}
					
					#endregion
					break;
			}
			// On no match, CallXOperator yields no results; otherwise a symbol passes through
			// unchanged and any other expression raises OutOfTheLanguageException.
			if ((System.Object) foodlistenv == (System.Object) KStream.theEmptyStream) 
			{
			    if ((System.Object) exp == (System.Object) CodeRuleSymbols.CallXOperator) 
				{
			        result_ = KStream.theEmptyStream ;
			    }
				else 
				{
			        if ((exp is SymbolAtom)) 
					{
			            result_ = exp;
			        }
				    else 
					{
			            throw new OutOfTheLanguageException (exp) ;
			        }
			    }
			}
			return result_;
		}

		public override ClosureAtom getcopy (Evaluator.environments.Environment env)
		{
			// globals is passed as null, and the constructor does not use it.
			return new ConjunctionClosure(this.closureid, env, null);
		}
		public ConjunctionClosure(int cid, Evaluator.environments.Environment env, Evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
        
#endregion
	}
}
