/*
 * Implements five argument-matching rules as one closure type, selected by closureid, and builds
 * new declaration and statement forms from what they match. apply runs the chosen rule's matcher,
 * which threads a Frame of bindings through chains of small match methods. Most of these methods
 * return the extended frame, or KStream.theEmptyStream on failure. When a match yields several
 * solutions, it is continued through flatmap or interleave with a numeric label that call maps
 * back to the next match method. On success the rule body runs in the closure's environment
 * adjoined with the frame, and builds its output by applying functions looked up by symbol. Rule 3
 * defines Result and then, through BuildPrimaryPattern, hands a fresh rule-4 closure to
 * MapSegment; that closure's RunSecondPhase sets Result, so Result must exist before
 * BuildPrimaryPattern runs.
 */
using Zenletia.Kablok.Runtime;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.matcher;namespace Zenletia.VBUpgrade. priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	
	[System.Serializable]
	public class  MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Matcher for rule 3. The argument shape is (1 decls &lt;segment whose first item is (Bag
		/// pre post action)&gt; higher), and a match binds Decls, PreStats, PostStats,
		/// ActionSymbol, RestLevels and HigherLevels. A missing element or a wrong first argument
		/// fails with the empty stream.
		/// </summary>
		public Flowable ExpandRule (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			// An empty argument list, or a first argument that is not equalp to IntOne, makes the
			// rule fail before anything is bound.
			if (  ( exp != (Compound)Compound.nil )  && ( ( exp.car ).equalp ((Sexp)SexpressionAtoms.IntOne)   )   )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
			if (  ( exp != (Compound)Compound.nil )  )
			{
				// Decls holds the second argument as given; BuildPrimaryPattern later replaces it
				// with a rewritten DefList form.
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.Decls, (Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
			// The third argument must be a segment atom. Each frame its match produces is
			// continued through label 14, which requires exactly one argument after it. With
			// nothing after the second argument, this returns the empty stream.
			return   ( exp != (Compound)Compound.nil ) ? ( ( MatchSegmentItem (exp.car, cframe, env, globals). flatmap (new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals})) ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		/// <summary>
		/// Continuation for label 14. It succeeds only when exactly one argument remains and binds
		/// it as HigherLevels; zero, two or more remaining arguments fail.
		/// </summary>
		public Flowable BindSingleItem (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (  ( exp != (Compound)Compound.nil ) && ( exp.cdr == (Compound)Compound.nil )   )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.HigherLevels, (Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}				
		
		
		
		public Flowable MatchSegmentItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Anything that is not a segment atom fails; otherwise the segment's value is matched
			// as a list.
			return  (( Sexp)exp is SegmentAtom) ? ( MatchSegmentSequence ((Compound)((SegmentAtom)(exp)).segmentValue(), cframe, env, globals) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchSegmentSequence (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty segment fails. Otherwise the first item must be a Bag form, and the items
			// after it go through label 13 to MatchSequence once for each frame the head match
			// produced.
			return   ( exp != (Compound)Compound.nil )  ? ( ( MatchFunctorHead (exp.car, cframe, env, globals). flatmap (new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals})) ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchSequence (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRemainder (exp, exp, cframe, env, globals);
		}				
	
		
		/// <summary>
		/// Always succeeds. With no items left, RestLevels becomes a segment atom over the empty
		/// list.
		/// </summary>
		public Flowable BindSegmentRemainder (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding ((new Binding(MigrationSymbols.RestLevels, (Flowable)((new SegmentAtom(exp, (Compound) (Compound.nil)))))));
		}				
		
		
		
		public Flowable MatchFunctorHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression with the Bag symbol fails the match; otherwise
			// the cdr of what it returned is matched as the argument list.
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.Bag))) != (Sexp)null ) ? ( MatchThreePartForm ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchThreePartForm (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Exactly three arguments are required and are bound in order. For example, (Bag a b
			// c) binds PreStats=a, PostStats=b and ActionSymbol=c, while (Bag a b) fails.
			if (  exp.Length() == 3 )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.PreStats, (Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.PostStats, (Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.ActionSymbol, (Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
					
		}				
		
		
		
		/// <summary>
		/// Body of rule 3, run in the closure environment adjoined with the match frame. Order
		/// matters here. First, Result is defined from SegmentSymbol applied to no arguments. Next,
		/// BuildPrimaryPattern rewrites Decls, and its rule-4 closure adds to Result. Only then
		/// does BuildRecursiveMatch read the updated Decls and PreStats to rebuild StatementsStack.
		/// </summary>
		public Flowable EvaluateRuleBody (Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.Result, (Flowable)(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Compound)Compound.nil, (Flowable)null, globals)))).forceAllSolutions();
			// Forced to completion so that the Decls update and the assignments added to Result
			// are finished before the next line reads Decls and the return reads Result.
			BuildPrimaryPattern ( env , ( Globals ) globals ). forceAllSolutions () ;
			// StatementsStack is overwritten with the rebuilt structure; the stream returned by
			// setVariable is only forced, not used.
			env . setVariable ( MigrationSymbols.StatementsStack , (Flowable)( BuildRecursiveMatch ( env , ( Globals ) globals ) ) ) . forceAllSolutions ( ) ;
			// Result goes whole, via crossCons, to the EmptySegment call; with crossAppend, it
			// goes to Seq. A FALSE head from EmptySegment yields a Seq call over Result; any other
			// answer yields a Nop call with no arguments.
			return (object)env.lookupVariable(MigrationSymbols.EmptySegment).apply((Compound)(env.lookupVariable(MigrationSymbols.Result).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(MigrationSymbols.SeqKeyword).apply((Compound)(env.lookupVariable(MigrationSymbols.Result).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals) : env.lookupVariable(MigrationSymbols.NopKeyword).apply((Compound)Compound.nil, (Flowable)null, globals);
		}				
		
		
		
		/// <summary>
		/// Rebuilds the statement structure around the new Decls. The output is HigherLevels'
		/// items, then a Bag of the new statement segment with the old PostStats and ActionSymbol,
		/// then RestLevels' items. Only the way the new statement segment is built differs between
		/// the two branches.
		/// </summary>
		public Flowable BuildRecursiveMatch (Environment env, Globals globals)
		{
			Sexp expr = ( ( env . lookupVariable ( MigrationSymbols.PreStats) ) . getHead ()  ) ;
			Flowable matched = (Flowable)null;
			Frame frame = PairFrame.nil;
			// Example: PreStats = <(DefList a) (Seq (DefList b)) s> binds PrevDecls to the first
			// two items and OtherSymbol to <s>. The new statement segment is then those two items,
			// then Decls, then s.
			if ( (matched = MatchSegmentAtom(expr, frame, env, globals)) != KStream.theEmptyStream )
			{
				// Only the first frame of the match is used.
				env = env.adjoin ( (Frame) matched . getHead () ) ;
				return env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Compound)(env.lookupVariable(MigrationSymbols.HigherLevels).crossAppend((Flowable)(env.lookupVariable(MigrationSymbols.Bag).apply((Compound)(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Compound)(env.lookupVariable(MigrationSymbols.PrevDecls).crossAppend((Flowable)(env.lookupVariable(MigrationSymbols.Decls).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.OtherSymbol).crossAppend((Flowable)Compound.nil)))))), (Flowable)null, globals).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.PostStats).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.ActionSymbol).crossCons((Flowable)Compound.nil)))))), (Flowable)null, globals).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.RestLevels).crossAppend((Flowable)Compound.nil)))))), (Flowable)null, globals);
			}
			else
			{
				matched = PairFrame.nil;
				env = env.adjoin ( (Frame) matched . getHead () ) ;
				// PreStats is not a segment atom here, so Decls is placed first and the items of
				// PreStats follow.
				return env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Compound)(env.lookupVariable(MigrationSymbols.HigherLevels).crossAppend((Flowable)(env.lookupVariable(MigrationSymbols.Bag).apply((Compound)(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Compound)(env.lookupVariable(MigrationSymbols.Decls).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.PreStats).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.PostStats).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.ActionSymbol).crossCons((Flowable)Compound.nil)))))), (Flowable)null, globals).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.RestLevels).crossAppend((Flowable)Compound.nil)))))), (Flowable)null, globals);
			}
				
															
		}				
		
		
		
		public Flowable MatchSegmentAtom (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same test as MatchSegmentItem, but the segment's list is scanned for leading
			// declaration lists instead of a Bag head.
			return  (( Sexp)exp is SegmentAtom) ? ( MatchSegmentList ((Compound)((SegmentAtom)(exp)).segmentValue(), cframe, env, globals) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchSegmentList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return  MatchSegmentRun(exp, exp, cframe, env, globals);
		}				
	
		
		/// <summary>
		/// Scans from the front while items are declaration lists. PrevDecls is a segment atom from
		/// iseg to the current position; it is bound before the loop and moved with setEnd
		/// afterwards, so the binding reflects the final end. Bindings made while matching single
		/// items are dropped, and only PrevDecls and OtherSymbol reach the result. An empty list
		/// yields two empty segments.
		/// </summary>
		public Flowable MatchSegmentRun (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			Frame frame = cframe;
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding ((new Binding(MigrationSymbols.PrevDecls, (Flowable)(segAtom))));
			
			while ( exp != Compound.nil )
			{
				// The test uses the loop's own frame, which lacks the PrevDecls binding; the later
				// binding of OtherSymbol goes onto cframe, which has PrevDecls.
				if ( (matched = MatchSingleElement(exp.car, frame, env, globals)) != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( matched.isSingletonStream() )
					{
						frame = (Frame) matched . getHead () ;
					}
					else
					{
					// For a multi-solution item, the rest of the scan continues per solution
					// through label 12, which starts a new PrevDecls segment atom at iseg.
					return matched . flatmap (new GenericInternalFunction(this, 12, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// The first non-matching item ends the scan without failing; everything from
					// it onward becomes OtherSymbol.
					return MatchRestOfList(exp, cframe, env, globals);
				}
				// Moving the end after each accepted item keeps PrevDecls covering exactly the
				// matched items; for example, after two matches over (a b c) it covers a and b.
				segAtom.setEnd(exp);
				
			}
			// Reached when every item matched, so OtherSymbol is bound to an empty segment.
			return MatchRestOfList(exp, cframe, env, globals);
		}				
		
		
		
		public Flowable MatchSingleElement (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchElementWithInterleave (exp, cframe, env, globals);
		}				
		
		
		
		public Flowable MatchRestOfList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment (exp, exp, cframe, env, globals);
		}				
	
		
		public Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding ((new Binding(MigrationSymbols.OtherSymbol, (Flowable)((new SegmentAtom(exp, (Compound) (Compound.nil)))))));
		}				
		
		
		
		/// <summary>
		/// An item is accepted in either of two shapes. The first is (Seq (DefList ...)), checked
		/// directly. The second is a bare (DefList ...), checked through label 11, which is handed
		/// to interleave as a GenericPromise.
		/// </summary>
		public Flowable MatchElementWithInterleave (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable matched = (Flowable)null;
			matched = MatchHeadFunctor(exp, cframe, env, globals);
			return matched. interleave (new GenericPromise(this, 11, new object[]{exp, frame, env, globals}));
		}				
		
		
		
		public Flowable MatchSexpDispatch (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorBody (exp, cframe, env, globals);
		}				
	
		
		public Flowable MatchFunctorBody (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A bare DefList form is accepted whatever its arguments.
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.DefListKeyword))) != (Sexp)null ) ? ( MatchBodyList ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchBodyList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return  MatchBodyItems(exp, exp, cframe, env, globals);
		}				
	
		
		/// <summary>
		/// IdentityFrame hands back the frame it is given, so every item is accepted and
		/// ExpectEmptyFrame returns the starting frame. An argument list of any length, including
		/// an empty one, matches.
		/// </summary>
		public Flowable MatchBodyItems (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			Frame frame = cframe;
			
			while ( exp != Compound.nil )
			{
				if ( (matched = IdentityFrame(exp.car, frame, env, globals)) != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( matched.isSingletonStream() )
					{
						frame = (Frame) matched . getHead () ;
						continue;
					}
					else
					{
					// Continuation label 10 resumes the same loop for each solution.
					return matched . flatmap (new GenericInternalFunction(this, 10, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ExpectEmptyFrame(exp, cframe, env, globals);
				}
				
				
			}
			return ExpectEmptyFrame(exp, cframe, env, globals);
		}				
		
		
		
		public Flowable IdentityFrame (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}				
		
		
		
		public Flowable ExpectEmptyFrame (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds with the frame only when the whole list was consumed.
			return   ( exp == (Compound)Compound.nil )  ? ( ( cframe ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchHeadFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a Seq form with exactly one argument, and that argument must be a DefList
			// form.
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.SeqKeyword))) != (Sexp)null ) ? ( MatchSingleArgument ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchSingleArgument (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return   ( exp != (Compound)Compound.nil ) && ((  exp.cdr == (Compound)Compound.nil )  )  ? ( ( MatchNestedFunctor (exp.car, cframe, env, globals) ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchNestedFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.DefListKeyword))) != (Sexp)null ) ? ( MatchArgumentList ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchArgumentList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLoopItems (exp, exp, cframe, env, globals);
		}				
	
		
		/// <summary>
		/// Same walk as MatchBodyItems; ReturnFrame accepts each item, so any argument list of the
		/// nested DefList matches.
		/// </summary>
		public Flowable MatchLoopItems (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			Frame frame = cframe;
			
			while ( exp != Compound.nil )
			{
				if ( (matched = ReturnFrame(exp.car, frame, env, globals)) != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( matched.isSingletonStream() )
					{
						frame = (Frame) matched . getHead () ;
						continue;
					}
					else
					{
					return matched . flatmap (new GenericInternalFunction(this, 9, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ReturnFrameIfEmpty(exp, cframe, env, globals);
				}
				
				
			}
			return ReturnFrameIfEmpty(exp, cframe, env, globals);
		}				
		
		
		
		public Flowable ReturnFrame (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}				
		
		
		
		public Flowable ReturnFrameIfEmpty (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return   ( exp == (Compound)Compound.nil )  ? ( ( cframe ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		/// <summary>
		/// Expects Decls to be (DefList mods &lt;Def ...&gt;) with qualifying declarations. In that
		/// case, Decls is replaced by DefList applied to mods and to what MapSegment returns for a
		/// new rule-4 closure and the Dims segment. Otherwise Compound.nil is returned and Decls is
		/// left unchanged.
		/// </summary>
		public Flowable BuildPrimaryPattern (Environment env, Globals globals)
		{
			Sexp expr = ( ( env . lookupVariable ( MigrationSymbols.Decls) ) . getHead ()  ) ;
			Flowable matched = (Flowable)null;
			Frame frame = PairFrame.nil;
			if ( (matched = MatchPhaseCheck(expr, frame, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin ( (Frame) matched . getHead () ) ;
				// The rule-4 closure is built on the environment adjoined with this match frame;
				// through that environment, its RunSecondPhase reaches Result.
				return (Flowable)(env.setVariable(MigrationSymbols.Decls, (Flowable)(env.lookupVariable(MigrationSymbols.DefListKeyword).apply((Compound)(env.lookupVariable(MigrationSymbols.Mods).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.MapSegment).apply((Compound)((new MatchClosure(4, env, globals)).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.DimsSymbol).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals))));
			}
			else
			{
				matched = PairFrame.nil;
				return Compound.nil;
			}
				
															
		}				
		
		
		
		/// <summary>
		/// Rule 4 takes exactly one argument, bound as DSymbol; any other count fails and falls
		/// through to apply's fallback.
		/// </summary>
		public Flowable BindSingleRuleArg (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			
			if (  ( exp != (Compound)Compound.nil ) && ( exp.cdr == (Compound)Compound.nil )   )
			{
				frame = frame.addBinding ((new Binding(MigrationSymbols.DSymbol, (Flowable)(exp.car))));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}				
		
		
		
		public Flowable SolveFromExpression (Environment env, Globals globals)
		{
			return SolveAndCheck (env, globals);
		}				
		
		
		
		/// <summary>
		/// A declaration of the form (Def n t init) is rewritten through RunSecondPhase. Any other
		/// value, including (Def n t) without an initializer, is rebound as DSymbol and returned as
		/// it was.
		/// </summary>
		public Flowable SolveAndCheck (Environment env, Globals globals)
		{
			Sexp expr = ( ( env . lookupVariable ( MigrationSymbols.DSymbol) ) . getHead ()  ) ;
			Flowable matched = (Flowable)null;
			Frame frame = PairFrame.nil;
			if ( (matched = MatchHeadArgs(expr, frame, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin ( (Frame) matched . getHead () ) ;
				return RunSecondPhase ( env , ( Globals ) globals ) ;
			}
			else
			{
				if ( (matched = BindAsFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
				{
					env = env.adjoin ( (Frame) matched . getHead () ) ;
					return (Flowable)( env.lookupVariable(MigrationSymbols.DSymbol) ) ;
				}
				else
				{
					throw new OutOfTheLanguageException ((Flowable)SexpressionAtoms.MatchCaseKeyword);
				}
				
			}
				
		}				
		
		
		
		public Flowable BindAsFrame (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding ((new Binding(MigrationSymbols.DSymbol, (Flowable)(expr))));
			return cframe;
		}				
		
		
		
		/// <summary>
		/// Puts Assign(Id(n), init) in front of the items already in Result, then lets
		/// RunFinalPhase drop the initializer. Example: Result &lt;a1&gt; with (Def x T 5) becomes
		/// &lt;(Assign (Id x) 5) a1&gt;.
		/// </summary>
		public Flowable RunSecondPhase (Environment env, Globals globals)
		{
			// setVariable rather than defineVariable is used, so the existing Result binding
			// visible through this environment is changed rather than a new one added.
			env.setVariable(MigrationSymbols.Result, (Flowable)(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Compound)(env.lookupVariable(MigrationSymbols.AssignKeyword).apply((Compound)(env.lookupVariable(MigrationSymbols.IdKeyword).apply((Compound)(env.lookupVariable(MigrationSymbols.NSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.InitSymbol).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.Result).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals))).forceAllSolutions();
			return RunFinalPhase ( env , ( Globals ) globals ) ;
		}				
						
		
		
		/// <summary>
		/// An array type of the form (Array (Dimensions d1 ...) inner) gives (Def n t (Nothing)).
		/// Any other type gives (Def n t). Either way, the original initializer is not kept.
		/// </summary>
		public Flowable RunFinalPhase (Environment env, Globals globals)
		{
			Sexp expr = ( ( env . lookupVariable ( MigrationSymbols.TSymbol) ) . getHead ()  ) ;
			Flowable matched = (Flowable)null;
			Frame frame = PairFrame.nil;
			if ( (matched = MatchPhaseOne(expr, frame, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin ( (Frame) matched . getHead () ) ;
				return env.lookupVariable(MigrationSymbols.DefKeyword).apply((Compound)(env.lookupVariable(MigrationSymbols.NSymbol).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.TSymbol).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.NothingKeyword).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)))))), (Flowable)null, globals);
			}
			else
			{
				matched = PairFrame.nil;
				env = env.adjoin ( (Frame) matched . getHead () ) ;
				return env.lookupVariable(MigrationSymbols.DefKeyword).apply((Compound)(env.lookupVariable(MigrationSymbols.NSymbol).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.TSymbol).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
			}
				
															
		}				
		
		
		
		public Flowable MatchPhaseOne (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires an Array form; its arguments are matched by MatchArgumentsChain.
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.ArrayKeyword))) != (Sexp)null ) ? ( MatchArgumentsChain ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchArgumentsChain (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first Array argument must be a Dimensions form; label 8 then requires exactly
			// one argument after it, bound as InnerArrayType.
			return   ( exp != (Compound)Compound.nil )  ? ( ( MatchFunctorOf (exp.car, cframe, env, globals). flatmap (new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals})) ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable BindRuleArgument (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (  ( exp != (Compound)Compound.nil ) && ( exp.cdr == (Compound)Compound.nil )   )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.InnerArrayType, (Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}				
		
		
		
		public Flowable MatchFunctorOf (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.DimensionsKeyword))) != (Sexp)null ) ? ( MatchRuleTail ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		/// <summary>
		/// D1 takes the first dimension and DRest the rest as a segment; a Dimensions form with no
		/// entries fails.
		/// </summary>
		public Flowable MatchRuleTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (  ( exp != (Compound)Compound.nil ) )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.D1, (Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRuleTail (exp, exp, cframe, env, globals);
	
		}				
		
		
		
		public Flowable BindRuleTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding ((new Binding(MigrationSymbols.DRest, (Flowable)((new SegmentAtom(exp, (Compound) (Compound.nil)))))));
		}				
		
		
		
		public Flowable MatchHeadArgs (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.DefKeyword))) != (Sexp)null ) ? ( MatchThreeElements ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchThreeElements (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Def must have exactly three arguments, bound as NSymbol, TSymbol and InitSymbol; for
			// example, (Def x t) fails here.
			if (  exp.Length() == 3 )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.NSymbol, (Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.TSymbol, (Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.InitSymbol, (Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
					
		}				
		
		
		
		public Flowable MatchPhaseCheck (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.DefListKeyword))) != (Sexp)null ) ? ( MatchPairFirst ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		/// <summary>
		/// Mods takes the first argument. Exactly one more must follow, and it must be a segment
		/// atom of declarations; an empty segment fails.
		/// </summary>
		public Flowable MatchPairFirst (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (  exp != (Compound)Compound.nil )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.Mods, (Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
			if (  ( exp != (Compound)Compound.nil ) && ( exp.cdr == (Compound)Compound.nil )  )
			{
				return MatchSegmentArg (exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}				
		
		
		
		public Flowable MatchSegmentArg (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  (( Sexp)exp is SegmentAtom) ? ( MatchSegmentValues ((Compound)((SegmentAtom)(exp)).segmentValue(), cframe, env, globals) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchSegmentValues (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first Def sets NSymbol and TSymbol for the rest. Label 7 receives both the tail
			// and the full list, so Dims can begin at the first declaration.
			return   ( exp != (Compound)Compound.nil )  ? ( ( MatchItem (exp.car, cframe, env, globals). flatmap (new GenericInternalFunction(this, 7, new object[]{exp.cdr, exp, env, globals})) ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		/// <summary>
		/// Every later item must be a Def whose name and type are equalp to the first one's. A
		/// single mismatch leaves a non-empty remainder, and ReturnIfNil fails the whole match. On
		/// success Dims spans from iseg to the end of the list. Example: &lt;(Def x t a) (Def x t
		/// b)&gt; matches with Dims covering both, while &lt;(Def x t a) (Def y t b)&gt; fails.
		/// </summary>
		public Flowable MatchSegmentOperands (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			Frame frame = cframe;
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding ((new Binding(MigrationSymbols.DimsSymbol, (Flowable)(segAtom))));
			
			while ( exp != Compound.nil )
			{
				if ( (matched = MatchItemAtom(exp.car, frame, env, globals)) != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( matched.isSingletonStream() )
					{
						frame = (Frame) matched . getHead () ;
					}
					else
					{
					// Label 6 resumes this loop for each solution of a multi-solution item.
					return matched . flatmap (new GenericInternalFunction(this, 6, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ReturnIfNil(exp, cframe, env, globals);
				}
				// After the last item the end is Compound.nil, so Dims covers the full list; with
				// a single declaration it covers just that one.
				segAtom.setEnd(exp);
				
			}
			return ReturnIfNil(exp, cframe, env, globals);
		}				
		
		
		
		public Flowable MatchItemAtom (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorCall (exp, cframe, env, globals);
		}				
		
		
		
		public Flowable MatchItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorPattern (exp, cframe, env, globals);
		}				
		
		
		
		public Flowable ReturnIfNil (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return   ( exp == (Compound)Compound.nil )  ? ( ( cframe ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchFunctorCall (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.DefKeyword))) != (Sexp)null ) ? ( MatchTriple ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchTriple (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (  exp.Length() == 3 )
			{
				// Name and type are compared with the values bound by the first declaration, not
				// rebound.
				if ( !(((Sexp)(cframe.getBinding(MigrationSymbols.NSymbol))).firstValue()).equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if ( !(((Sexp)(cframe.getBinding(MigrationSymbols.TSymbol))).firstValue()).equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// The third argument must fail the RConstantExpression type test. CheckIsType
				// returns the frame when the test passes, and that outcome rejects the item.
				if ( (object)(CheckIsType(exp.car, cframe, env, globals))   != (object)KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
					
				
		}				
		
		
		
		public Flowable CheckIsType (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !(AMHelper.isType(MigrationSymbols.RConstantExpression,exp, env, globals)) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}				
		
		
		
		public Flowable MatchFunctorPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.DefKeyword))) != (Sexp)null ) ? ( MatchPairSequence ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchPairSequence (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Binds NSymbol and TSymbol for the first declaration; the third argument is subject
			// to the same type rule as in MatchTriple.
			if (  exp.Length() == 3 )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.NSymbol, (Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.TSymbol, (Flowable)(exp.car))));
				exp = exp.cdr;
				if ( (object)(CheckIsTypeSecond(exp.car, cframe, env, globals))   != (object)KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
					
				
		}				
		
		
		
		public Flowable CheckIsTypeSecond (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !(AMHelper.isType(MigrationSymbols.RConstantExpression,exp, env, globals)) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}				
		
		
		
		/// <summary>
		/// Matcher for rule 2, shape (depth decls &lt;first rest...&gt; higher). The depth is
		/// checked through ResolveMatchResult before the other arguments are examined. Only frames
		/// that pass the check continue through label 4.
		/// </summary>
		public Flowable ExpandPattern (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			
			return   ( exp != (Compound)Compound.nil )  ? ( ( ResolveMatchResult ( BindMatchInput ( exp.car, cframe, env, globals ) , env , ( Globals ) globals ). flatmap (new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals})) ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchPairList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (  exp != (Compound)Compound.nil )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.Decls, (Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
			// The third argument must be a non-empty segment atom, and label 3 then requires
			// exactly one argument after it, bound as HigherLevels.
			return   ( exp != (Compound)Compound.nil )  ? ( ( MatchSegmentHead (exp.car, cframe, env, globals). flatmap (new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals})) ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchPairItem (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (  ( exp != (Compound)Compound.nil ) && ( exp.cdr == (Compound)Compound.nil )   )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.HigherLevels, (Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}				
		
		
		
		public Flowable MatchSegmentHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  (( Sexp)exp is SegmentAtom) ? ( MatchRestOfSegment ((Compound)((SegmentAtom)(exp)).segmentValue(), cframe, env, globals) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchRestOfSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty segment fails; FirstLevel takes its first item and RestLevels the others.
			if (  exp != (Compound)Compound.nil )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.FirstLevel, (Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindSegmentRest (exp, exp, cframe, env, globals);
	
		}				
		
		
		
		public Flowable BindSegmentRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding ((new Binding(MigrationSymbols.RestLevels, (Flowable)((new SegmentAtom(exp, (Compound) (Compound.nil)))))));
		}				
		
		
		
		/// <summary>
		/// Filters the depth frame by the GreaterThan test. An empty test result fails, and a
		/// single result keeps the frame unless it is FALSE. Several results are filtered one by
		/// one through label 2, which yields the frame for each non-FALSE value.
		/// </summary>
		public Flowable ResolveMatchResult (Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (  matchresult == KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			
			result = (Flowable)null;
			// The frame is adjoined to the closure's environment so that DepthCounter is visible
			// to the GreaterThan call.
			result = LookupMatchRules ( env . adjoin ( (Frame) matchresult ) , ( Globals ) globals ) ;
			if (  result == KStream.theEmptyStream )
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if (  result.isSingletonStream() )
				{
					if (  result != Globals.FALSE )
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
					
				}
				else
				{
					result = result . flatmap (new GenericInternalFunction(this, 2, new object[]{matchresult}));
				}
				
			}
				
			return result;
															
		}				
		
		
		
		public Flowable LookupMatchRules (Environment env, Globals globals)
		{
			// Applies GreaterThan to DepthCounter and IntOne.
			return env.lookupVariable(MigrationSymbols.GreaterThanSymbol).apply((Compound)(env.lookupVariable(MigrationSymbols.DepthCounter).crossCons((Flowable)(((Sexp)SexpressionAtoms.IntOne).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
		}				
		
		
		
		public Flowable BindMatchInput (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding ((new Binding(MigrationSymbols.DepthCounter, (Flowable)(exp))));
			return cframe;
		}				
		
		
		
		/// <summary>
		/// Builds SendDeclarationOut2(Minus(depth, 1), decls, RestLevels, Segment(higher...,
		/// first)). Example: depth 3, levels &lt;L1 L2&gt; and higher &lt;H&gt; give Minus(3, 1),
		/// RestLevels=&lt;L2&gt; and Segment(H, L1).
		/// </summary>
		public Flowable BuildMatchQuery (Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.SendDeclarationOut2).apply((Compound)(env.lookupVariable(MigrationSymbols.MinusSymbol).apply((Compound)(env.lookupVariable(MigrationSymbols.DepthCounter).crossCons((Flowable)(((Sexp)SexpressionAtoms.IntOne).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.Decls).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.RestLevels).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Compound)(env.lookupVariable(MigrationSymbols.HigherLevels).crossAppend((Flowable)(env.lookupVariable(MigrationSymbols.FirstLevel).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))))))), (Flowable)null, globals);
		}				
		
		
		
		public Flowable MatchFourElements (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// Rule 1 needs exactly four arguments. It keeps only the second as Decls, and the
			// other three are skipped without checks.
			if ( exp.Length() == 4 )
			{
				exp = exp.cdr;
				frame = frame.addBinding ((new Binding(MigrationSymbols.Decls, (Flowable)(exp.car))));
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}				
		
		
		
		public Flowable LookupList (Environment env, Globals globals)
		{
			// Returns Seq applied to Decls as a single argument.
			return env.lookupVariable(MigrationSymbols.SeqKeyword).apply((Compound)(env.lookupVariable(MigrationSymbols.Decls).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}				
		
		
		
		/// <summary>
		/// Rule 0 takes at least one argument. The first becomes ActionFunction and the others
		/// become the ParamsSymbol segment; an empty list fails.
		/// </summary>
		public Flowable MatchFirstPair (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			
			if (  exp != (Compound)Compound.nil )
			{
				frame = frame.addBinding ((new Binding(MigrationSymbols.ActionFunction, (Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindFirstPair (exp, exp, frame, env, globals);
	
		}				
		
		
		
		public Flowable BindFirstPair (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding ((new Binding(MigrationSymbols.ParamsSymbol, (Flowable)((new SegmentAtom(exp, (Compound) (Compound.nil)))))));
		}				
		
		
		
		public Flowable EvaluateMatchPhase (Environment env, Globals globals)
		{
			return EvaluateMatchCore ( env , ( Globals ) globals ) ;
		}				
		
		
		
		/// <summary>
		/// Expects StatementsStack to hold a segment whose first item is (Bag pre post x). In that
		/// case, x is replaced by StatsCustomAction(action, params...), and StatementsStack is set
		/// to the new segment with the other items unchanged. Otherwise StatementsStack is left
		/// alone and Compound.nil is returned.
		/// </summary>
		public Flowable EvaluateMatchCore (Environment env, Globals globals)
		{
			Sexp expr = ( ( env . lookupVariable ( MigrationSymbols.StatementsStack) ) . getHead ()  ) ;
			Flowable matched = (Flowable)null;
			Frame frame = PairFrame.nil;
			if ( (matched = MatchInputSegment(expr, frame, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin ( (Frame) matched . getHead () ) ;
				return (Flowable)(env.setVariable(MigrationSymbols.StatementsStack, (Flowable)(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Compound)(env.lookupVariable(MigrationSymbols.Bag).apply((Compound)(env.lookupVariable(MigrationSymbols.PreStats).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.PostStats).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.StatsCustomAction).apply((Compound)(env.lookupVariable(MigrationSymbols.ActionFunction).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.ParamsSymbol).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))))), (Flowable)null, globals).crossCons((Flowable)(env.lookupVariable(MigrationSymbols.Rest).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals))));
			}
			else
			{
				matched = PairFrame.nil;
				return Compound.nil;
			}
				
															
		}				
		
		
		
		public Flowable MatchInputSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  (( Sexp)exp is SegmentAtom) ? ( MatchSegmentSeq ((Compound)((SegmentAtom)(exp)).segmentValue(), cframe, env, globals) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchSegmentSeq (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return   ( exp != (Compound)Compound.nil )  ? ( ( MatchFunctorSegment (exp.car, cframe, env, globals). flatmap (new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})) ) ) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable ApplyFromExpression (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSourceSegment (exp, exp, cframe, env, globals);
		}				
	
		
		public Flowable BindSourceSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding ((new Binding(MigrationSymbols.Rest, (Flowable)((new SegmentAtom(exp, (Compound) (Compound.nil)))))));
		}				
		
		
		
		public Flowable MatchFunctorSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return  ( (( Sexp)(exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)MigrationSymbols.Bag))) != (Sexp)null ) ? ( MatchTwoElements ((Compound)(exp).cdr, cframe, env, globals)) : (KStream.theEmptyStream) ;
		}				
		
		
		
		public Flowable MatchTwoElements (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Three arguments are required even though only the first two are bound; the old third
			// part is dropped.
			if (  exp.Length() == 3 )
			{
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.PreStats, (Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding ((new Binding(MigrationSymbols.PostStats, (Flowable)(exp.car))));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
					
		}				
		
		
		
		/// <summary>
		/// Continuation dispatcher called back by flatmap and interleave with the label given to
		/// GenericInternalFunction or GenericPromise. It also receives the saved state array and,
		/// for flatmap, the next solution as arg. Each label's state layout must match where it was
		/// created. For example, label 12 expects {remaining list, segment start, env, globals}, as
		/// built in MatchSegmentRun.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 15:
					// Labels 15, 5 and 1 run a rule body per frame in CallX mode. Each adjoins the
					// frame to this closure's env, stores the result in the static
					// InternalFunction.addjoinresult, and reads it back on the next line.
					InternalFunction.addjoinresult = env.adjoin ( (Frame) arg . getHead () ) ;
					result = EvaluateRuleBody ( InternalFunction.addjoinresult , (Globals) state[0] ) ;
					break;
				case 14:
					result = BindSingleItem ( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] ) ;
					break;
				case 13:
					result = MatchSequence ( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] ) ;
					break;
				case 12:
					result = MatchSegmentRun ( (Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3] ) ;
					break;
				case 11:
					result = MatchSexpDispatch ( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] ) ;
					break;
				case 10:
					result = MatchBodyItems ( (Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3] ) ;
					break;
				case 9:
					result = MatchLoopItems ( (Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3] ) ;
					break;
				case 8:
					result = BindRuleArgument ( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] ) ;
					break;
				case 7:
					result = MatchSegmentOperands ( (Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3] ) ;
					break;
				case 6:
					result = MatchSegmentOperands ( (Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3] ) ;
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin ( (Frame) arg . getHead () ) ;
					result = BuildMatchQuery ( InternalFunction.addjoinresult , (Globals) state[0] ) ;
					break;
				case 4:
					result = MatchPairList ( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] ) ;
					break;
				case 3:
					result = MatchPairItem ( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] ) ;
					break;
				case 2:
					// Keeps the saved frame for each depth-test value that is not FALSE and drops
					// it otherwise.
					if ( arg != Globals.FALSE )
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin ( (Frame) arg . getHead () ) ;
					result = EvaluateMatchPhase ( InternalFunction.addjoinresult , (Globals) state[0] ) ;
					break;
				case 0:
					result = ApplyFromExpression ( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] ) ;
					break;
			}
			return result;
		}
		
		
		
		/// <summary>
		/// Runs rule closureid on args. When exp equals CallXOperator, every frame is processed
		/// lazily through flatmap. Otherwise only the first frame is used and the body is called
		/// directly. Rules 4 and 1 always take the direct path.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
			Flowable matches = null;
		Flowable result =null;
			switch(closureid)
			{
				
				case 4:
					result = BindSingleRuleArg(args, env, globals);
					
					if ( result != KStream.theEmptyStream  )
					{
						matches = SolveFromExpression ( env . adjoin ( (Frame) result . getHead () ) , ( Globals ) globals ) ;
					}
					break;
				
				
				case 3:
					result = ExpandRule(args, env, globals);
					
					if ( result != KStream.theEmptyStream  )
					{
						if ( (exp != MigrationSymbols.CallXOperator )  )
						{
							matches = EvaluateRuleBody ( env . adjoin ( (Frame) result . getHead () ) , ( Globals ) globals ) ;
						}
						else
						{
							matches = result . flatmap (new GenericInternalFunction(this, 15, new object[]{globals}));
						}
						
					}
					break;
				
				case 2:
					result = ExpandPattern(args, env, globals);
					
					if ( result != KStream.theEmptyStream  )
					{
						if ( (exp != MigrationSymbols.CallXOperator )  )
						{
							matches = BuildMatchQuery ( env . adjoin ( (Frame) result . getHead () ) , ( Globals ) globals ) ;
						}
						else
						{
							matches = result . flatmap (new GenericInternalFunction(this, 5, new object[]{globals}));
						}
						
					}
					break;
				
				case 1:
					result = MatchFourElements(args, env, globals);
					
					if ( result != KStream.theEmptyStream  )
					{
						matches = LookupList ( env . adjoin ( (Frame) result . getHead () ) , ( Globals ) globals ) ;
					}
					break;
				
				case 0:
					result = MatchFirstPair(args, env, globals);
					
					if ( result != KStream.theEmptyStream  )
					{
						if ( (exp != MigrationSymbols.CallXOperator )  )
						{
							matches = EvaluateMatchPhase ( env . adjoin ( (Frame) result . getHead () ) , ( Globals ) globals ) ;
						}
						else
						{
							matches = result . flatmap (new GenericInternalFunction(this, 1, new object[]{globals}));
						}
						
					}
					break;
				
			}
			
			// Fallback when the pattern did not match. In CallX mode it answers with the empty
			// stream. Otherwise a symbol exp is returned as the value, and any other exp,
			// including null, raises OutOfTheLanguageException.
			if (  result == KStream.theEmptyStream  )
			{
				if ( (exp == MigrationSymbols.CallXOperator )  )
				{
					matches = KStream.theEmptyStream;
				}
				else
				{
					if ( exp is SymbolAtom )
					{
						matches = exp;
					}
					else
					{
						throw new OutOfTheLanguageException (exp);
					}
					
				}
				
			}
			
			
			return matches; 
		}
		
	/// <summary>
	/// Selects the rule apply runs, 0 to 4; getcopy carries it to the copy.
	/// </summary>
	public int closureid = 0;
		public  MatchClosure (int cid, Environment env, Globals globals) : base(env) 
		{closureid = cid;}		
		
		/// <summary>
		/// Creates a closure for the same rule bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
	  	  return new MatchClosure (closureid, env, null);
		}
	
	}
	
}
