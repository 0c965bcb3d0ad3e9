/*
 * Runs the clause bodies that DispatchClosure.apply selects by closure id. Each one binds the call
 * arguments into a fresh frame, then matches a looked-up value against epair patterns. Id 0 maps
 * an id-1 closure over the corrections list. Id 1 adds a member directly for a three-element
 * epair; for an epair of a type and a segment, it maps an id-2 closure over the segment. That id-2
 * closure is built in an environment where LibraryType is already bound, so each two-element epair
 * it receives is added under that outer type. Id 3 resets per-file variables for the object name,
 * then sets one predicate flag chosen by the module kind keyword.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;



namespace Zenletia.VBUpgrade
{
    public partial class DispatchClosure
    {
        #region StartQuery
        /// <summary>
        /// Entry for closure id 0: applies the MapSegment function to a new id-1 closure and the
        /// LibraryTypeMemberCorrections value, so correction entries reach apply with id 1 as
        /// one-element argument lists.
        /// </summary>
        public Flowable StartQuery(Environment env, Globals globals)
        {
            return	env.lookupVariable(KnownSymbols.MapSegment).apply(
				new DispatchClosure(1, env, globals).crossCons(
						env.lookupVariable(KnownSymbols.LibraryTypeMemberCorrections).crossCons( (Flowable)Compound.nil ) 
				), 
                null, globals);
        }
        
        #endregion

        #region wfeargsix
        /// <summary>
        /// Binds NewMemberInfo to the only argument of an id-2 call; apply adjoins the returned
        /// frame before ContinueSecondClause runs.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
			
            // Passes only for a list of exactly one element: (x) binds x, while () or (x y) yield
            // the empty stream, which apply treats as a failed bind.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                 cframe = cframe.addBinding(new Binding(KnownSymbols.NewMemberInfo, (Flowable)exp.car));
				return cframe;
            }
			else
			{
				return KStream.theEmptyStream;
			}
        }
        #endregion

        #region pmatchargsfresh
		
		public Flowable ContinueSecondClause(Environment env, Globals globals)
		{
			return this.EvaluateSecondClause(env, globals);
		}
		
		/// <summary>
		/// LibraryType is not bound by this clause; its lookup finds the binding in the environment
		/// EvaluateFirstClause gave to this id-2 closure.
		/// </summary>
		public Flowable EvaluateSecondClause(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(KnownSymbols.NewMemberInfo).getHead();
			
			Flowable binding = null;
			Frame bframe = PairFrame.nil;
			
            // Only an entry of the form (epair Name Type) reaches AddNewLibraryTypeMember, called
            // as (LibraryType Name Type).
            if (!(KStream.theEmptyStream ==
							(binding = MatchSecondClauseHead(exp, bframe, env, globals)	) ) )
			{
				// Adjoining the match frame makes NewMemberName and NewMemberType visible to the
				// lookups that build the argument list.
				env = env.adjoin((Frame)binding.getHead());
				return	env.lookupVariable(KnownSymbols.AddNewLibraryTypeMember).apply(
							env.lookupVariable(KnownSymbols.LibraryType).
							crossCons(
								env.lookupVariable(KnownSymbols.NewMemberName).crossCons(
									env.lookupVariable(KnownSymbols.NewMemberType).crossCons( 
										(Flowable)Compound.nil 
									)
								)
							), null, globals
						);
			}
			else 
			{
				binding = PairFrame.nil;
				// An entry that is not a two-element epair is skipped by returning the empty list
				// rather than a failure.
				return Compound.nil;
			}
		}
		
		public Flowable MatchSecondClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives a non-null result only when exp is headed by the
			// Epair functor; the operands after the functor are then destructured.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.Epair)) != null)
			{
				return this.BindSecondClausePair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}			
		}
		
		public Flowable BindSecondClausePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: (epair N Ty) binds NewMemberName=N and NewMemberType=Ty; one or three
			// operands return the empty stream.
			if (exp.Length() != 2) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(KnownSymbols.NewMemberName, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(KnownSymbols.NewMemberType, (Flowable)exp.car));
			exp = exp.cdr;
			
			return cframe;
		}
		#endregion
		
		
		#region def-161
        
        /// <summary>
        /// Same one-element rule as BindSingleOperand, but binds XValue for the id-1 clause.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.XValue, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        #endregion
        
        #region pmatchargsempty
		public Flowable ContinueFirstClause(Environment env, Globals globals)
		{
			return this.EvaluateFirstClause(env, globals);
		}
		
		public Flowable EvaluateFirstClause(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(KnownSymbols.XValue).getHead();
			
			Flowable binding = null;
			Frame bframe = PairFrame.nil;

			// The three-operand epair is tried before the type-plus-segment epair; the second
			// needs exactly two operands, so at most one of them can match.
			if (!(KStream.theEmptyStream == (binding = this.MatchThirdClauseHead(exp, bframe, env, globals))))
			{
				env = env.adjoin((Frame)binding.getHead());
				return	env.lookupVariable(KnownSymbols.AddNewLibraryTypeMember).apply(
							env.lookupVariable(KnownSymbols.LibraryType).
							crossCons(
								env.lookupVariable(KnownSymbols.NewMemberName).crossCons(
									env.lookupVariable(KnownSymbols.NewMemberType).crossCons( 
										(Flowable)Compound.nil 
									)
								)
							), null, globals
						);
			}
            else if (!(KStream.theEmptyStream == (binding = this.MatchFirstClauseHead(exp, bframe, env, globals))))
            {
                env = env.adjoin((Frame)binding.getHead());
                // LibraryType stays bound in env, and the new id-2 closure captures env, so
                // entries that MapSegment feeds it are added under that type. The segment is
                // appended to the empty list and passed through the SegmentKeyword function first.
                return env.lookupVariable(KnownSymbols.MapSegment).apply(
                         new DispatchClosure(2, env, globals).crossCons(
                             env.lookupVariable(KnownSymbols.SegmentKeyword).apply(
                                env.lookupVariable(KnownSymbols.NewMembersInfo).crossAppend((Flowable)Compound.nil),
                                null, globals
                         ).crossCons((Flowable)Compound.nil)
                     ), null, globals
                 );
            }
			else 
			{
				binding = PairFrame.nil;
				// Entries matching neither pattern produce the empty list.
				return Compound.nil;
			}
		}
		
		public Flowable MatchThirdClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.Epair)) != null)
			{
				return BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}			
		}
		
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: (epair T N Ty) gives LibraryType=T, NewMemberName=N, NewMemberType=Ty; two
			// or four operands fail.
			if (exp.Length() != 3) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(KnownSymbols.LibraryType, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(KnownSymbols.NewMemberName, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(KnownSymbols.NewMemberType, (Flowable)exp.car));
			exp = exp.cdr;
			
			return cframe;
		}
		
		public Flowable MatchFirstClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.Epair)) != null)
			{
				return BindFirstClausePair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}			
		}
		
		public Flowable BindFirstClausePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An epair with no operands fails before anything is bound.
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KnownSymbols.LibraryType, (Flowable)exp.car));
			exp = exp.cdr;
			
			// After the type exactly one operand must remain: (epair T S) passes S on, while
			// (epair T) or (epair T S X) fail.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return this.MatchSegmentOperand(exp.car, cframe, env, globals);
			}
		}
		
		public Flowable MatchSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom is accepted here; its contents, not the atom itself, are handed
			// on.
			if (exp is SegmentAtom)
			{
				return this.BindSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds NewMembersInfo to a new SegmentAtom built from the segment's list; the frame
			// is returned as the match result.
			return	cframe = cframe.addBinding(new Binding(KnownSymbols.NewMembersInfo, (Flowable) new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound)Compound.nil)));
		}
		
		#endregion
        
#region m-pose

        /// <summary>
        /// Id-3 calls need exactly two arguments: ModuleKind first, ObjectName second.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame bframe = PairFrame.nil;

            if (exp.Length() != 2) return KStream.theEmptyStream;
            bframe = bframe.addBinding(new Binding(KnownSymbols.ModuleKind, (Flowable)exp.car));
            exp = exp.cdr;
            bframe = bframe.addBinding(new Binding(KnownSymbols.ObjectName, (Flowable)exp.car));
            exp = exp.cdr;

            return bframe;
        }

        public Flowable RunGoalThenResolve(Environment env, Globals globals)
        {
			   // forceAllSolutions runs ResetTranslateFileVars on (EmptyText EmptyText ObjectName)
			   // to completion before the kind dispatch; its result is not used.
			   env.lookupVariable(KnownSymbols.ResetTranslateFileVars).apply(
				((Sexp)MigrationConstants.EmptyText)
					.crossCons(
						((Sexp)MigrationConstants.EmptyText)
							.crossCons(
								env.lookupVariable(KnownSymbols.ObjectName) 
								.crossCons( (Flowable)Compound.nil )     
							)
					), 
				null, globals).forceAllSolutions();
            
            return TryAlternatives(env, globals);

		}
        
        public Flowable TryAlternatives(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(KnownSymbols.ModuleKind).getHead();

            Flowable binding = null;
            Frame bframe = PairFrame.nil;

           // Branch order sets precedence: form first, then user control, then web class. Only the
           // first match sets its predicate to TRUE. A kind matching none returns the empty list
           // with no flag set.
           if (!(KStream.theEmptyStream == (binding = this.InterleaveAlternatives(exp, bframe, env, globals))))
            {
                env = env.adjoin((Frame)binding.getHead());
                // The setVariable result becomes this closure's return value.
                return env.setVariable(KnownSymbols.IsMigratingAFormPredicate, (Flowable)Globals.TRUE);
            }
            else if (!(KStream.theEmptyStream == (binding = this.MatchKeywordOne(exp, PairFrame.nil, env, globals))))
            {
                env = env.adjoin((Frame)binding.getHead());
                return env.setVariable(KnownSymbols.IsMigratingUsercontrolPredicate, (Flowable)Globals.TRUE);
            }
            else if (!(KStream.theEmptyStream == (binding = this.MatchKeywordTwo(exp, PairFrame.nil, env, globals))))
            {
                env = env.adjoin((Frame)binding.getHead());
                return env.setVariable(KnownSymbols.IsMigratingAWebclassPredicate, (Flowable)Globals.TRUE);
            }
            else
            {
                binding = PairFrame.nil;
                return Compound.nil;
            }
            
           
        }
		
		public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newframe = cframe;
			
			Flowable alph = null;
			
			alph = MatchKeywordFour(exp, cframe, env, globals);
			
			// The form-keyword result is interleaved with a deferred promise; when the promise is
			// forced, it comes back through call with label 0 and the saved exp, frame, env and
			// globals to test RubyObjectKeyword, so either keyword can make this result non-empty.
			return
				alph.interleave(new GenericPromise(this, 0, new object[]{exp, newframe, env, globals}) );
			
		}
		
		public Flowable MatchKeywordThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the keyword itself, or a typed expression whose inner expression is the
			// keyword; no variables are bound, so the frame comes back unchanged.
			if (exp.equalp((Sexp)KnownSymbols.RubyObjectKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)KnownSymbols.RubyObjectKeyword)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchKeywordFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same shape as MatchKeywordThree, for VbObjectFormKeyword.
			if (exp.equalp((Sexp)KnownSymbols.VbObjectFormKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)KnownSymbols.VbObjectFormKeyword)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchKeywordOne(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Same shape, for VbObjectUserControlKeyword.
			if (expr.equalp((Sexp)KnownSymbols.VbObjectUserControlKeyword) || (expr.typedExpressionp() && (expr.getExpression().equalp((Sexp)KnownSymbols.VbObjectUserControlKeyword))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchKeywordTwo(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Same shape, for WebClassKeyword.
			if (expr.equalp((Sexp)KnownSymbols.WebClassKeyword) || (expr.typedExpressionp() && (expr.getExpression().equalp((Sexp)KnownSymbols.WebClassKeyword))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
        #endregion
	}
}
