/*
 * Implements a rule closure whose four behaviours, picked by closureid, each match the call
 * arguments against a fixed pattern and then build a result in the captured environment extended
 * with the matched bindings. Matching runs over lazy Flowable streams of Frames. Each frame is one
 * way the pattern fits, and the shared KStream.theEmptyStream instance means no match.
 * Continuations are written as numbered labels: GenericInternalFunction and GenericPromise carry a
 * label plus saved arguments, and each class's call method turns that label back into the right
 * method. The nested ConditionMatcher and GuardMatcher take apart a Seq of statements into named
 * segments and then reject frames that fail a set of predicates looked up in the environment.
 * Closures 0 and 3 put those pieces back together as a TryKeyword/CatchesKeyword form.
 * EvaluateRuleSet registers closures 1 and 2 as the SplitCatch helper.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
	/// <summary>
	/// The closure returned from a rule definition; apply is the entry point and call is the
	/// continuation dispatcher that GenericInternalFunction and GenericPromise objects created here
	/// call back into with their label and saved state.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure2
		: ClosureAtom
	{
		/// <summary>
		/// Chooses the behaviour of apply: 0 uses GuardMatcher then EvaluateRuleSet, 1 binds a
		/// two-element argument list then SelectPairPart, 2 splits a segment then ChooseBranch, 3
		/// uses ConditionMatcher then EvaluateBody; getcopy carries it over unchanged.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base and is read back as this.env, the environment every
		/// body and continuation here adjoins its frames to.
		/// </summary>
		public SpecialFormClosure2(int cid, Environment env,Globals globals)
			:base(env)
        {
			closureid = cid;

		} 
	
		/// <summary>
		/// Matches args for the selected closureid, then evaluates the body for the first frame, or
		/// for every frame when exp is RuleSymbols.CallXOperator. A failed match is turned into an
		/// empty stream, the symbol itself, or an exception, depending on exp.
		/// </summary>
		public override Flowable apply ( Compound args, Flowable exp, Globals globals ) 
		{
			Flowable temp_flow = null;
			Flowable internalObj_rv = null;

			// Segment split: args must be a SegmentAtom followed by exactly one more argument,
			// which becomes Split.
			if ( closureid == 2)
			{

				internalObj_rv = this.ExpandSequence ( args, this.env, globals );

				// Failure is tested by reference against the shared empty-stream instance, so
				// every matcher below must return that exact object rather than some other empty
				// stream.
				if ( !( Object.ReferenceEquals( internalObj_rv , KStream.theEmptyStream ) ))
				{
					// Outside a CallXOperator call, only the first matching frame is used and any
					// other alternatives the stream holds are never forced.
					if ( !( Object.ReferenceEquals( exp , RuleSymbols.CallXOperator ) ))
					{
						// The frame is cast through Object because getHead returns a stream
						// element; adjoin puts the bindings on top of the captured environment so
						// that lookupVariable in the body can see them.
						temp_flow = this.ChooseBranch ( this.env.adjoin( (Frame)(Object)(internalObj_rv.getHead( ))), globals );
					}else
					{
						// Label 6 in call adjoins each frame in turn and runs ChooseBranch, so a
						// CallXOperator call yields the results for every split position found.
						temp_flow = internalObj_rv.flatmap( new GenericInternalFunction( this, 6, globals ) );
					}
				}

			}
			else if ( closureid == 1)
			{

				// Two-argument form: the first argument becomes CatchCode and the second becomes
				// Split. There is no CallXOperator branch here, so only the single frame is used.
				internalObj_rv = this.BindPairPattern ( args, this.env, globals );

				if ( !( Object.ReferenceEquals( internalObj_rv , KStream.theEmptyStream ) ))
				{
					temp_flow = this.SelectPairPart ( this.env.adjoin( (Frame)(Object)(internalObj_rv.getHead( ))), globals );
				}

			}
			else if ( closureid == 3)
			{

				// One-argument form matched by ConditionMatcher; the surviving frames feed
				// EvaluateBody directly or through label 8.
				internalObj_rv = this.MatchArguments ( args, this.env, globals );

				if ( !( Object.ReferenceEquals( internalObj_rv , KStream.theEmptyStream ) ))
				{
					if ( !( Object.ReferenceEquals( exp , RuleSymbols.CallXOperator ) ))
					{
						temp_flow = this.EvaluateBody ( this.env.adjoin( (Frame)(Object)(internalObj_rv.getHead( ))), globals );
					}else
					{
						temp_flow = internalObj_rv.flatmap( new GenericInternalFunction( this, 8, globals ) );
					}
				}

			}
			else if ( closureid == 0)
			{

				// One-argument form matched by GuardMatcher; the surviving frames feed
				// EvaluateRuleSet directly or through label 7.
				internalObj_rv = this.MatchOperands ( args, this.env, globals );

				if ( !( Object.ReferenceEquals( internalObj_rv , KStream.theEmptyStream ) ))
				{
					if ( !( Object.ReferenceEquals( exp , RuleSymbols.CallXOperator ) ))
					{
						temp_flow = this.EvaluateRuleSet ( this.env.adjoin( (Frame)(Object)(internalObj_rv.getHead( ))), globals );
					}else
					{
						temp_flow = internalObj_rv.flatmap( new GenericInternalFunction( this, 7, globals ) );
					}
				}

			} 

			// Reached with a match failure: for a CallXOperator call the failure is an empty
			// stream, a plain symbol comes back unchanged, and any other expression is rejected
			// with OutOfTheLanguageException.
			if ( Object.ReferenceEquals( internalObj_rv , KStream.theEmptyStream ) )
			{
				if ( Object.ReferenceEquals( exp , RuleSymbols.CallXOperator ) )
				{
					temp_flow = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom )
				{
					temp_flow = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				} 
			}

			return temp_flow;
		} 

		/// <summary>
		/// Rebinds the same behaviour to another environment; the copy gets null for globals.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env ) 
		{
			return new SpecialFormClosure2(this.closureid,env, null);
		}

		/// <summary>
		/// Continuation entry. For GenericInternalFunction, state holds the extra constructor
		/// arguments in order and arg is the frame produced by the stream being flatmapped. For
		/// GenericPromise, state holds the saved expression, segment start, frame, env and globals.
		/// </summary>
		public override Flowable call ( int label, object[] state, Sexp arg )
		{
			Flowable temp_flow = null;

			switch ( label )
			{
				case 8:
					// Labels 6 to 8 store the adjoined environment in the static
					// InternalFunction.addjoinresult before evaluating, so that field always holds
					// the most recent adjoin made by any of them.
					InternalFunction.addjoinresult = this.env.adjoin( (Frame)(Object)(arg.getHead( )));
					temp_flow = this.EvaluateBody( InternalFunction.addjoinresult, (Globals)state[0] );
					break;
				case 7:
					InternalFunction.addjoinresult = this.env.adjoin( (Frame)(Object)(arg.getHead( )));
					temp_flow = this.EvaluateRuleSet( InternalFunction.addjoinresult, (Globals)state[0] );
					break;
				case 6:
					InternalFunction.addjoinresult = this.env.adjoin( (Frame)(Object)(arg.getHead( )));
					temp_flow = this.ChooseBranch( InternalFunction.addjoinresult, (Globals)state[0] );
					break;
				case 5:
					// Label 5 comes from ExpandSequence: state is the argument tail after the
					// segment, plus env and globals.
					temp_flow = this.AddSymbolBinding( (Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
					break;
				case 4:
					// Label 4 is the deferred alternative of MatchSegmentSequence. Taking cdr of
					// the saved position restarts the scan one element further on, with the
					// original segment start and the frame as it was before S was bound.
					temp_flow = this.MatchSegmentSequence( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
					break;
				case 3:
					// Label 3 runs after one element has matched, with state[0] holding the
					// elements that follow it; those become Rest.
					temp_flow = this.CollectRemainingSegment( (Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
					break;
				case 2:
					// Label 2 receives the element that matched, saved as state[0], and records it
					// as EndCatch.
					temp_flow = this.BindLiteral( (Sexp)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
					break;
				case 1:
					// Label 1 is the second alternative of MatchAlternatives: the same element is
					// tried against the VbEnd form using the unchanged frame.
					temp_flow = this.MatchSingleFunctor( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] );
					break;
				case 0:
					// Label 0 checks the remaining argument list of the Call form after its Id
					// part has matched.
					temp_flow = this.MatchLiteralKeyword( (Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
					break;
			}

			return temp_flow;
		}

		/// <summary>
		/// First step of closure 2: the first argument's segment is scanned for S, EndCatch and
		/// Rest, and each resulting frame is then passed through label 5 to bind Split from the
		/// remaining arguments. A nil argument list fails at once.
		/// </summary>
		public Flowable ExpandSequence ( Compound exp, Environment env, Globals globals )
		{
			Frame cframe1 = PairFrame.nil;

			if ( !( Object.ReferenceEquals( exp , Compound.nil ) ) )
			{
				Flowable temp_flow = this.ResolveSegmentAtom ( exp.car, cframe1, env, globals );

				return temp_flow.flatmap( new GenericInternalFunction( this, 5, exp.cdr , env, globals ));
			}else
			{
				return KStream.theEmptyStream;
			}

		} 

		/// <summary>
		/// The negated test holds only when exp has exactly one element, so closure 2 needs exactly
		/// two arguments in total. Zero or more than one trailing arguments give the empty stream.
		/// </summary>
		public Flowable AddSymbolBinding ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ( !( Object.ReferenceEquals( exp , Compound.nil ) || !( Object.ReferenceEquals( exp.cdr , Compound.nil ))))
			{
				return cframe.addBinding( new Binding( RuleSymbols.Split, exp.car)); 
			}else
			{
				return KStream.theEmptyStream;
			}

		} 

		/// <summary>
		/// Requires exactly one argument, the statement form. MatchSchArgs is applied with a
		/// one-entry matcher list holding a new ConditionMatcher over env, and its results are
		/// flatmapped through SchMatcherInternalFunction keyed on RuleSymbols.Sch.
		/// </summary>
		public Flowable MatchArguments ( Compound exp, Environment env, Globals globals )
		{
			Frame cframe2 = PairFrame.nil;

			if ( !( Object.ReferenceEquals( exp , Compound.nil ) || !( Object.ReferenceEquals( exp.cdr , Compound.nil ))))
			{
				return new MatchSchArgs ( ) .apply ( new SchMatcherFuncList( new ConditionMatcher( env ), (SchMatcherFuncList)null ) , exp.car, cframe2, env, globals ).flatmap( new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList( new ConditionMatcher(env), (SchMatcherFuncList)null ),exp.car, env));
			}else
			{
				return KStream.theEmptyStream;
			}

		} 

		/// <summary>
		/// First defines ModifiedTryCode as ChangeGotosInTryCode applied to Line and the joined
		/// TryCode1, TryCodeLine, TryCode2 segment; forceAllSolutions makes the definition take
		/// effect before the lookup in the return expression. It then builds the replacement
		/// sequence and passes it through OnErrorToTryCatch.
		/// </summary>
		public Flowable EvaluateBody ( Environment env, Globals globals )
		{
			((Sexp)env.defineVariable( RuleSymbols.ModifiedTryCode, env.lookupVariable( RuleSymbols.ChangeGotosInTryCode ).apply ( env.lookupVariable( RuleSymbols.Line ).crossCons( env.lookupVariable( RuleSymbols.Segment ).apply( env.lookupVariable( RuleSymbols.TryCode1 ).crossAppend( env.lookupVariable( RuleSymbols.TryCodeLine ).crossCons( env.lookupVariable( RuleSymbols.TryCode2 ).crossAppend( (Flowable)Compound.nil))), null, globals ).crossCons( (Flowable)Compound.nil)), null, globals ))).forceAllSolutions( );

			// The rebuilt Seq is PreCode, then a TryKeyword node (try part from ModifiedTryCode,
			// catch part from CommentStatements and the RemoveErrClear/TrimCode result of
			// CatchCode, finally part from TrimCode of ResumeCode), then BlockFinalizer, then the
			// elements CommentDeadCode returns for PostCode and PostTryCatchName. Segment
			// variables are joined with crossAppend and single elements with crossCons, each chain
			// ending in Compound.nil.
			return env.lookupVariable( RuleSymbols.OnErrorToTryCatch ).apply (
				env.lookupVariable( RuleSymbols.Caret ).apply(
					env.lookupVariable( RuleSymbols.Sch ).crossCons(
						env.lookupVariable( RuleSymbols.Seq ).apply(
							env.lookupVariable( RuleSymbols.PreCode ).crossAppend(
								env.lookupVariable( RuleSymbols.TryKeyword ).apply(
									env.lookupVariable( RuleSymbols.Seq ).apply( env.lookupVariable( RuleSymbols.ModifiedTryCode ).crossAppend( (Flowable)Compound.nil), null, globals ).crossCons(
										env.lookupVariable( RuleSymbols.CatchesKeyword ).apply(
											env.lookupVariable( RuleSymbols.Catch ).apply(
												env.lookupVariable( RuleSymbols.Seq ).apply(
													env.lookupVariable( RuleSymbols.CommentStatements ).crossAppend(
														env.lookupVariable( RuleSymbols.RemoveErrClear ).apply(
															env.lookupVariable( RuleSymbols.TrimCode ).apply( env.lookupVariable( RuleSymbols.CatchCode ).crossCons( (Flowable)Compound.nil), null, globals ).crossCons( (Flowable)Compound.nil),
															null, globals ).crossAppend( (Flowable)Compound.nil)),
													null, globals ).crossCons( (Flowable)Compound.nil),
												null, globals ).crossCons(
													env.lookupVariable( RuleSymbols.Finally ).apply(
														env.lookupVariable( RuleSymbols.Seq ).apply(
															env.lookupVariable( RuleSymbols.TrimCode ).apply( env.lookupVariable( RuleSymbols.ResumeCode ).crossCons( (Flowable)Compound.nil), null, globals ).crossAppend( (Flowable)Compound.nil),
															null, globals ).crossCons( (Flowable)Compound.nil),
														null, globals ).crossCons( (Flowable)Compound.nil)),
											null, globals ).crossCons( (Flowable)Compound.nil)),
									null, globals ).crossCons(
										env.lookupVariable( RuleSymbols.BlockFinalizer ).crossCons(
											env.lookupVariable( RuleSymbols.CommentDeadCode ).apply( env.lookupVariable( RuleSymbols.PostCode ).crossCons( ((Sexp)ErrorToTryCatchAtoms.PostTryCatchName).crossCons( (Flowable)Compound.nil)), null, globals ).crossAppend( (Flowable)Compound.nil)))),
							null, globals ).crossCons( (Flowable)Compound.nil)),
					null, globals ).crossCons( (Flowable)Compound.nil),
				null, globals );
		} 

		/// <summary>
		/// Same shape as MatchArguments, but the single argument is matched with GuardMatcher,
		/// which binds TryCode as one segment.
		/// </summary>
		public Flowable MatchOperands ( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;

			if ( !( Object.ReferenceEquals( exp , Compound.nil ) || !( Object.ReferenceEquals( exp.cdr , Compound.nil ))))
			{
				return new MatchSchArgs ( ) .apply ( new SchMatcherFuncList( new GuardMatcher( env ), (SchMatcherFuncList)null ) , exp.car, cframe, env, globals ).flatmap( new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList( new GuardMatcher(env), (SchMatcherFuncList)null ),exp.car, env));
			}else
			{
				return KStream.theEmptyStream;
			}

		} 

		/// <summary>
		/// SplitCatch is defined in env first as closure 1 and then as closure 2, each capturing
		/// this env, and ModifiedTryCode is defined from Line and TryCode. All three are forced
		/// before the return expression looks them up.
		/// </summary>
		public Flowable EvaluateRuleSet ( Environment env, Globals globals )
		{
			((Sexp)env.defineVariable( RuleSymbols.SplitCatch, (Flowable)new SpecialFormClosure2(1,env, globals))).forceAllSolutions( );

			((Sexp)env.defineVariable( RuleSymbols.SplitCatch, (Flowable)new SpecialFormClosure2(2,env, globals))).forceAllSolutions( );

			((Sexp)env.defineVariable( RuleSymbols.ModifiedTryCode, env.lookupVariable( RuleSymbols.ChangeGotosInTryCode ).apply ( env.lookupVariable( RuleSymbols.Line ).crossCons( env.lookupVariable( RuleSymbols.TryCode ).crossCons( (Flowable)Compound.nil)), null, globals ))).forceAllSolutions( );

			// The rebuilt Seq is PreCode, then a TryKeyword node whose try part is ModifiedTryCode
			// followed by BlockFinalizer. Its catch part runs OnErrorToTryCatch again over
			// CommentStatements plus the trimmed SplitCatch(CatchCode, CodeKey). The spliced
			// SplitCatch(CatchCode, EndKey) follows as the code after the block.
			return env.lookupVariable( RuleSymbols.OnErrorToTryCatch ).apply (
				env.lookupVariable( RuleSymbols.Caret ).apply(
					env.lookupVariable( RuleSymbols.Sch ).crossCons(
						env.lookupVariable( RuleSymbols.Seq ).apply(
							env.lookupVariable( RuleSymbols.PreCode ).crossAppend(
								env.lookupVariable( RuleSymbols.TryKeyword ).apply(
									env.lookupVariable( RuleSymbols.Seq ).apply( env.lookupVariable( RuleSymbols.ModifiedTryCode ).crossAppend( env.lookupVariable( RuleSymbols.BlockFinalizer ).crossCons( (Flowable)Compound.nil)), null, globals ).crossCons(
										env.lookupVariable( RuleSymbols.CatchesKeyword ).apply(
											env.lookupVariable( RuleSymbols.Catch ).apply(
												env.lookupVariable( RuleSymbols.OnErrorToTryCatch ).apply(
													env.lookupVariable( RuleSymbols.Seq ).apply(
														env.lookupVariable( RuleSymbols.CommentStatements ).crossAppend(
															env.lookupVariable( RuleSymbols.RemoveErrClear ).apply(
																env.lookupVariable( RuleSymbols.TrimCode ).apply(
																	env.lookupVariable( RuleSymbols.SplitCatch ).apply( env.lookupVariable( RuleSymbols.CatchCode ).crossCons( ((Sexp)ErrorToTryCatchAtoms.CodeKey).crossCons( (Flowable)Compound.nil)), null, globals ).crossCons( (Flowable)Compound.nil),
																	null, globals ).crossCons( (Flowable)Compound.nil),
																null, globals ).crossAppend( (Flowable)Compound.nil)),
														null, globals ).crossCons( (Flowable)Compound.nil),
													null, globals ).crossCons( (Flowable)Compound.nil),
												null, globals ).crossCons( (Flowable)Compound.nil),
											null, globals ).crossCons( (Flowable)Compound.nil)),
									null, globals ).crossCons(
										env.lookupVariable( RuleSymbols.SplitCatch ).apply( env.lookupVariable( RuleSymbols.CatchCode ).crossCons( ((Sexp)ErrorToTryCatchAtoms.EndKey).crossCons( (Flowable)Compound.nil)), null, globals ).crossAppend( (Flowable)Compound.nil))),
							null, globals ).crossCons( (Flowable)Compound.nil)),
					null, globals ).crossCons( (Flowable)Compound.nil),
				null, globals );
		} 

		/// <summary>
		/// Records the element that matched the exit pattern as EndCatch, which ChooseBranch
		/// appends after S.
		/// </summary>
		public Flowable BindLiteral ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return cframe.addBinding( new Binding( RuleSymbols.EndCatch, exp)); 
		} 

		public Flowable MatchSingleFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return this.MatchFunctorEntry( exp, cframe, env, globals);
		} 

		/// <summary>
		/// Succeeds only for a VbEnd form with no arguments; WfeHelper returns null for any other
		/// functor.
		/// </summary>
		public Flowable MatchFunctorEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.VbEnd )) != null )  
			{ 
				return this.MatchEndOfInput ( (( (Compound)exp).cdr), cframe, env, globals );
			}else
			{
				return KStream.theEmptyStream; 
			}

		} 

		/// <summary>
		/// Returns the frame itself as a single-solution stream when the argument list is empty.
		/// </summary>
		public Flowable MatchEndOfInput ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ( Object.ReferenceEquals( exp , Compound.nil ) )
			{
				return cframe;
			}else
			{
				return KStream.theEmptyStream;
			}

		} 

		/// <summary>
		/// First alternative for an exit element: a Call form whose arguments are then matched by
		/// MatchFunctorArguments.
		/// </summary>
		public Flowable MatchFunctorSequence ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.Call )) != null )  
			{ 
				return this.MatchFunctorArguments ( (( (Compound)exp).cdr), cframe, env, globals );
			}else
			{
				return KStream.theEmptyStream; 
			}

		} 

		/// <summary>
		/// A Call with no arguments fails. Otherwise the first argument must be the Id form, and
		/// the rest go through label 0.
		/// </summary>
		public Flowable MatchFunctorArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ( !( Object.ReferenceEquals( exp , Compound.nil ) ))
			{
				Flowable temp_flow = this.MatchConstantFunctor ( exp.car, cframe, env, globals );

				return temp_flow.flatmap( new GenericInternalFunction( this, 0, exp.cdr , env, globals ));
			}else
			{
				return KStream.theEmptyStream;
			}

		} 

		/// <summary>
		/// The Call's first argument must be an Id form; its own arguments are checked by
		/// MatchConstantTail.
		/// </summary>
		public Flowable MatchConstantFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.Id )) != null )  
			{ 
				return this.MatchConstantTail ( (( (Compound)exp).cdr), cframe, env, globals );
			}else
			{
				return KStream.theEmptyStream; 
			}

		} 

		public Flowable MatchConstantTail ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// True only when the Id has exactly one argument and it is equalp to
			// ErrorToTryCatchAtoms.ExitCallName.
			if ( !( Object.ReferenceEquals( exp , Compound.nil ) || ! Object.ReferenceEquals( exp.cdr , Compound.nil ) || ! exp.car.equalp( (Sexp)ErrorToTryCatchAtoms.ExitCallName ) ) )
			{ 
				return cframe;
			}else
			{
				return KStream.theEmptyStream; 
			}

		} 

		/// <summary>
		/// When Split is not equal to EndKey, the result is the Segment of S followed by EndCatch;
		/// otherwise it is the Segment of Rest. Example: for [a, b, Call(Id(ExitCallName),
		/// ZeroInteger), c], S=[a, b] and Rest=[c], so a CodeKey split gives [a, b, Call(...)] and
		/// an EndKey split gives [c].
		/// </summary>
		public Flowable ChooseBranch ( Environment env, Globals globals )
		{
			return Object.ReferenceEquals( env.lookupVariable( RuleSymbols.EqualPredicate ) .apply( env.lookupVariable( RuleSymbols.Split ) .crossCons( ((Sexp)ErrorToTryCatchAtoms.EndKey) .crossCons( (Flowable)Compound.nil)), null, globals ).getHead( ), Globals.FALSE )
				? env.lookupVariable( RuleSymbols.Segment ).apply( env.lookupVariable( RuleSymbols.S ).crossAppend( env.lookupVariable( RuleSymbols.EndCatch ).crossCons( (Flowable)Compound.nil)), null, globals )
				: env.lookupVariable( RuleSymbols.Segment ).apply( env.lookupVariable( RuleSymbols.Rest ).crossAppend( (Flowable)Compound.nil), null, globals );

		} 

		/// <summary>
		/// Accepts exactly two arguments and binds them positionally. Any other length, including
		/// zero, fails, so closure 1 never throws on a short list.
		/// </summary>
		public Flowable BindPairPattern ( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;

			if ( exp.Length( ) == 2 )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.CatchCode, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( RuleSymbols.Split, exp.car));
				return cframe;
			}else
			{
				return KStream.theEmptyStream;
			}

		} 

		/// <summary>
		/// The non-segment counterpart of ChooseBranch: the whole CatchCode is returned when Split
		/// is not EndKey, and an empty list is returned for the EndKey split.
		/// </summary>
		public Flowable SelectPairPart ( Environment env, Globals globals )
		{
			return Object.ReferenceEquals( env.lookupVariable( RuleSymbols.EqualPredicate ) .apply( env.lookupVariable( RuleSymbols.Split ) .crossCons( ((Sexp)ErrorToTryCatchAtoms.EndKey) .crossCons( (Flowable)Compound.nil)), null, globals ).getHead( ), Globals.FALSE )
				? env.lookupVariable( RuleSymbols.CatchCode )
				: (Flowable)Compound.nil;

		} 

		/// <summary>
		/// The Call's argument list after the Id must be exactly one element equalp to ZeroInteger;
		/// together with the functor checks above this accepts only Call(Id(ExitCallName),
		/// ZeroInteger).
		/// </summary>
		public Flowable MatchLiteralKeyword ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ( !( Object.ReferenceEquals( exp , Compound.nil ) || ! Object.ReferenceEquals( exp.cdr , Compound.nil ) || ! exp.car.equalp( (Sexp)ErrorToTryCatchAtoms.ZeroInteger ) ) )
			{ 
				return cframe;
			}else
			{
				return KStream.theEmptyStream; 
			}

		} 

		/// <summary>
		/// Matches one element as an exit form and, for each frame, binds EndCatch to that same
		/// element through label 2.
		/// </summary>
		public Flowable MatchElementSequence ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			Flowable temp_flow = this.MatchAlternatives( exp, cframe, env, globals);

			return temp_flow.flatmap( new GenericInternalFunction( this, 2, exp , env, globals ));
		} 

		/// <summary>
		/// pframe keeps the incoming frame so the deferred VbEnd alternative starts from the same
		/// bindings as the Call alternative.
		/// </summary>
		public Flowable MatchAlternatives ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			Frame pframe = cframe;

			Flowable temp_flow = null;

			temp_flow = this.MatchFunctorSequence( exp, cframe, env, globals);

			return temp_flow.interleave( new GenericPromise( this, 1, exp , pframe, env, globals ));

		} 

		/// <summary>
		/// The split argument must already be a SegmentAtom; anything else fails without raising an
		/// error.
		/// </summary>
		public Flowable ResolveSegmentAtom ( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ( exp is SegmentAtom )
			{
				return this.ProcessSegmentValue(((SegmentAtom)(Object)exp).segmentValue( ), cframe, env, globals);
			}else
			{
				return KStream.theEmptyStream; 
			}

		} 

		public Flowable ProcessSegmentValue ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return this.MatchSegmentSequence( exp, exp, cframe, env, globals);
		} 

		/// <summary>
		/// Binds S to the growing prefix iseg..exp and moves one element at a time until some
		/// element matches the exit forms. That first match is returned together with a promise
		/// (label 4) to keep scanning past it. Example: for [a, b, x, c] with only x matching, S
		/// ends at x, giving S=[a, b].
		/// </summary>
		public Flowable MatchSegmentSequence ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			Frame pframe = cframe;

			Flowable internalObj_rv = null;

			SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

			// The same SegmentAtom object stays in the frame while setEnd widens it. This is sound
			// because the loop returns as soon as a match exists and never touches the object
			// afterwards.
			cframe = cframe.addBinding( new Binding( RuleSymbols.S, segmentObj)); 
			while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
			{
				if ( !( Object.ReferenceEquals( (internalObj_rv = this.MatchRemainingElements( exp, cframe, env, globals)) , KStream.theEmptyStream ) ))
				{
					// The promise saves the current position and pframe, not cframe, so the next
					// attempt creates its own S segment instead of reusing this mutated one.
					return internalObj_rv.interleave( new GenericPromise( this, 4, exp , iseg, pframe, env, globals ));
				}else
				{
					exp = exp.cdr; 
					segmentObj.setEnd(exp); 

				}

			} 
			// When the loop ends, exp is nil, so this call returns the empty stream: no exit
			// element means closure 2 fails.
			return this.MatchRemainingElements( exp, cframe, env, globals);

		} 

		/// <summary>
		/// Matches the current element and then binds Rest, through label 3, to the elements that
		/// follow it.
		/// </summary>
		public Flowable MatchRemainingElements ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ( !( Object.ReferenceEquals( exp , Compound.nil ) ))
			{
				Flowable temp_flow = this.MatchElementSequence ( exp.car, cframe, env, globals );

				return temp_flow.flatmap( new GenericInternalFunction( this, 3, exp.cdr , env, globals ));
			}else
			{
				return KStream.theEmptyStream;
			}

		} 

		public Flowable CollectRemainingSegment ( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return this.AddRemainderBinding( exp, exp, cframe, env, globals);
		} 

		/// <summary>
		/// Rest is the segment from exp to the end of the list; iseg is not used.
		/// </summary>
		public Flowable AddRemainderBinding ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			return cframe.addBinding( new Binding( RuleSymbols.Rest, new SegmentAtom(exp, (Compound)Compound.nil))); 
		} 

		/// <summary>
		/// Matcher for closure 3. It accepts Seq(PreCode.., VbOnErrorGoto(Line), TryCode1..,
		/// TryCodeLine, TryCode2.., LabelKeyword(Salir), ResumeCode.., an optional
		/// VbOnErrorGoto(ZeroString), BlockFinalizer, CommentStatements.., LabelKeyword(Line),
		/// CatchCode.., Resume(Salir) or VbGoto(Salir), an optional Resume(), PostCode..). It then
		/// drops frames that CheckConditions rejects.
		/// </summary>
		[Serializable]
		public class ConditionMatcher
			: SchMatcherFunc
		{
			/// <summary>
			/// Stored from the constructor; the methods below use the env passed to each call.
			/// </summary>
			private Environment env = null;

			public ConditionMatcher( Environment e )
			{
				env = e;
			}

			/// <summary>
			/// Runs the structural match and flatmaps every frame through label 15, which keeps a
			/// frame only when CheckConditions does not return FALSE.
			/// </summary>
			public override Flowable match ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				Flowable temp_flow = this.MatchExpression( exp, cframe, env, globals );

				return temp_flow.flatmap( new GenericInternalFunction( this, 15, env, globals ));
			}

			/// <summary>
			/// Continuation dispatcher for this matcher; its labels are separate from the enclosing
			/// closure's, and state follows the argument order given to each
			/// GenericInternalFunction or GenericPromise.
			/// </summary>
			public override Flowable call ( int label, object[] state, Sexp arg )
			{
				Flowable temp_flow = null;
				Flowable internalObj_rv;

				switch ( label )
				{
					// Evaluates CheckConditions with the frame's bindings visible. A single
					// non-FALSE value keeps the frame, FALSE or no value drops it, and a stream of
					// several values is filtered one by one through label 14.
					case 15:
						internalObj_rv = this.CheckConditions( ((Environment)state[0]).adjoin( (Frame)(Object)arg ), (Globals)state[1] );
						if ( Object.ReferenceEquals( internalObj_rv , KStream.theEmptyStream ) )
						{
							temp_flow = KStream.theEmptyStream;
						}
						else if ( internalObj_rv.isSingletonStream( ) )
						{
							if ( !Object.ReferenceEquals( internalObj_rv , Globals.FALSE ) )
							{
								return arg;
							}
							temp_flow = KStream.theEmptyStream;
						}
						else
						{
							return internalObj_rv.flatmap( new GenericInternalFunction( this, 14, arg ));
						}
						break;
					// Per-value filter for label 15: FALSE drops the frame, and any other value
					// yields the saved frame held in state[0].
					case 14:
						if ( Object.ReferenceEquals( arg , Globals.FALSE ) )
						{
							return KStream.theEmptyStream;
						}
						temp_flow = (Flowable)state[0];
						break;
					// Labels 13, 11, 10, 8 and 4 are the deferred segment-scan restarts of
					// MatchSegmentList, MatchTailLoop, MatchBodyLoop, MatchSuffixLoop and
					// MatchCaptureSequence. Each resumes one element past the saved position.
					case 13:
						temp_flow = this.MatchSegmentList( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
						break;
					case 12:
						temp_flow = this.MatchTailSegments( (Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
						break;
					case 11:
						temp_flow = this.MatchTailLoop( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
						break;
					case 10:
						temp_flow = this.MatchBodyLoop( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
						break;
					case 9:
						// Label 9 continues after the LabelKeyword(Salir) element with the
						// statements that follow it, which are matched as ResumeCode.
						temp_flow = this.MatchSuffix( (Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
						break;
					case 8:
						temp_flow = this.MatchSuffixLoop( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
						break;
					case 7:
						// Label 7 is taken after an optional VbOnErrorGoto(ZeroString) matched, so
						// BlockFinalizer is looked for one element further on.
						temp_flow = this.BindSingleElement( ((Compound)state[0]).cdr, (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
						break;
					case 6:
						// Label 6 resumes the comment-run scan when a type check yielded several
						// frames; state holds the position after that element and the run's start.
						temp_flow = this.MatchElementsWithRest( (Compound)state[0], (Compound)state[1], (Frame)(Object)arg, (Environment)state[2], (Globals)state[3] );
						break;
					case 5:
						temp_flow = this.MatchCaptureStart( (Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
						break;
					case 4:
						temp_flow = this.MatchCaptureSequence( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
						break;
					case 3:
						// Label 3 receives the frame after the Resume/VbGoto element and matches
						// the trailing part as PostCode.
						temp_flow = this.MatchNestedGroup( (Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
						break;
					case 2:
						// Label 2 is the branch that consumes a bare Resume() before binding
						// PostCode.
						temp_flow = this.MatchGroupStart( ((Compound)state[0]).cdr, (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
						break;
					case 1:
						temp_flow = this.MatchRepeatedEntry( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] );
						break;
					case 0:
						// Label 0 is the per-value filter used by CheckMatchResult, with the same
						// rule as label 14.
						if ( Object.ReferenceEquals( arg , Globals.FALSE ) )
						{
							return KStream.theEmptyStream;
						}
						temp_flow = (Flowable)state[0];
						break;
				}

				return temp_flow;
			}

			/// <summary>
			/// Rejects the frame (returns FALSE) when ReferencesLabel finds Line or Salir
			/// referenced within the Bag of PreCode, CatchCode and PostCode, or when
			/// IsConflictiveTryBlock flags Line against ResumeCode, against CatchCode, or against
			/// the joined TryCode1/TryCodeLine/TryCode2 code. Otherwise it returns TRUE.
			/// </summary>
			public Flowable CheckConditions ( Environment env, Globals globals )
			{
				if ( !Object.ReferenceEquals( env.lookupVariable( RuleSymbols.ReferencesLabel ).apply( env.lookupVariable( RuleSymbols.Line ).crossCons( env.lookupVariable( RuleSymbols.Bag ).apply( env.lookupVariable( RuleSymbols.PreCode ).crossCons( env.lookupVariable( RuleSymbols.CatchCode ).crossCons( env.lookupVariable( RuleSymbols.PostCode ).crossCons( (Flowable)Compound.nil))), null, globals ).crossCons( (Flowable)Compound.nil)), null, globals ).getHead( ), Globals.FALSE ) )
				{
					return Globals.FALSE;
				}

				if ( !Object.ReferenceEquals( env.lookupVariable( RuleSymbols.ReferencesLabel ).apply( env.lookupVariable( RuleSymbols.Salir ).crossCons( env.lookupVariable( RuleSymbols.Bag ).apply( env.lookupVariable( RuleSymbols.PreCode ).crossCons( env.lookupVariable( RuleSymbols.CatchCode ).crossCons( env.lookupVariable( RuleSymbols.PostCode ).crossCons( (Flowable)Compound.nil))), null, globals ).crossCons( (Flowable)Compound.nil)), null, globals ).getHead( ), Globals.FALSE ) )
				{
					return Globals.FALSE;
				}

				if ( !Object.ReferenceEquals( env.lookupVariable( RuleSymbols.IsConflictiveTryBlock ).apply( env.lookupVariable( RuleSymbols.Line ).crossCons( env.lookupVariable( RuleSymbols.ResumeCode ).crossCons( (Flowable)Compound.nil)), null, globals ).getHead( ), Globals.FALSE ) )
				{
					return Globals.FALSE;
				}

				if ( !Object.ReferenceEquals( env.lookupVariable( RuleSymbols.IsConflictiveTryBlock ).apply( env.lookupVariable( RuleSymbols.Line ).crossCons( env.lookupVariable( RuleSymbols.CatchCode ).crossCons( (Flowable)Compound.nil)), null, globals ).getHead( ), Globals.FALSE ) )
				{
					return Globals.FALSE;
				}

				if ( !Object.ReferenceEquals( env.lookupVariable( RuleSymbols.IsConflictiveTryBlock ).apply( env.lookupVariable( RuleSymbols.Line ).crossCons( env.lookupVariable( RuleSymbols.Segment ).apply( env.lookupVariable( RuleSymbols.TryCode1 ).crossAppend( env.lookupVariable( RuleSymbols.TryCodeLine ).crossCons( env.lookupVariable( RuleSymbols.TryCode2 ).crossAppend( (Flowable)Compound.nil))), null, globals ).crossCons( (Flowable)Compound.nil)), null, globals ).getHead( ), Globals.FALSE ) )
				{
					return Globals.FALSE;
				}

				return Globals.TRUE;
			}

			public Flowable MatchExpression ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchFunctorExpression( exp, cframe, env, globals );
			}

			public Flowable MatchFunctorExpression ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				// Only a Seq form is accepted; its statements are matched by MatchArgumentList.
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.Seq )) != null )
				{
					return this.MatchArgumentList ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchArgumentList ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchSegmentList( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// PreCode grows from the start of the statements until MatchFirstElement succeeds;
			/// label 13 defers trying a longer PreCode. When every position fails, the last call
			/// gets nil and returns the empty stream.
			/// </summary>
			public Flowable MatchSegmentList ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				Frame pframe = cframe;

				Flowable internalObj_rv = null;

				SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

				cframe = cframe.addBinding( new Binding( RuleSymbols.PreCode, segmentObj));
				while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
				{
					if ( !( Object.ReferenceEquals( (internalObj_rv = this.MatchFirstElement( exp, cframe, env, globals)) , KStream.theEmptyStream ) ))
					{
						return internalObj_rv.interleave( new GenericPromise( this, 13, exp , iseg, pframe, env, globals ));
					}else
					{
						exp = exp.cdr;
						segmentObj.setEnd(exp);
					}
				}
				return this.MatchFirstElement( exp, cframe, env, globals);
			}

			/// <summary>
			/// The statement after PreCode must be VbOnErrorGoto with one argument, which becomes
			/// Line; label 12 then matches the statements after it.
			/// </summary>
			public Flowable MatchFirstElement ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) ))
				{
					Flowable temp_flow = this.MatchFunctorName ( exp.car, cframe, env, globals );

					return temp_flow.flatmap( new GenericInternalFunction( this, 12, exp.cdr , env, globals ));
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchTailSegments ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchTailLoop( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// TryCode1 is the shortest prefix of the statements after the VbOnErrorGoto that is
			/// followed by an acceptable TryCodeLine; longer prefixes are deferred through label
			/// 11.
			/// </summary>
			public Flowable MatchTailLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				Frame pframe = cframe;

				Flowable internalObj_rv = null;

				SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

				cframe = cframe.addBinding( new Binding( RuleSymbols.TryCode1, segmentObj));
				while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
				{
					if ( !( Object.ReferenceEquals( (internalObj_rv = this.MatchHeadElement( exp, cframe, env, globals)) , KStream.theEmptyStream ) ))
					{
						return internalObj_rv.interleave( new GenericPromise( this, 11, exp , iseg, pframe, env, globals ));
					}else
					{
						exp = exp.cdr;
						segmentObj.setEnd(exp);
					}
				}
				return this.MatchHeadElement( exp, cframe, env, globals);
			}

			/// <summary>
			/// Consumes one element as TryCodeLine and hands the rest to MatchBodyLoop; nil fails.
			/// </summary>
			public Flowable MatchHeadElement ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( Object.ReferenceEquals( exp , Compound.nil ) )
				{
					return KStream.theEmptyStream;
				}

				// The check is inverted: an element that is of type RCommentStatement is rejected,
				// so TryCodeLine is always a non-comment statement.
				if ( !Object.ReferenceEquals( this.CheckAtomType( exp.car, cframe, env, globals ) , KStream.theEmptyStream ) )
				{
					return KStream.theEmptyStream;
				}

				cframe = cframe.addBinding( new Binding( RuleSymbols.TryCodeLine, exp.car));
				exp = exp.cdr;

				return this.MatchBodyLoop( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// TryCode2 runs from after TryCodeLine up to the LabelKeyword(Salir) element; label 10
			/// defers longer choices.
			/// </summary>
			public Flowable MatchBodyLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				Frame pframe = cframe;

				Flowable internalObj_rv = null;

				SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

				cframe = cframe.addBinding( new Binding( RuleSymbols.TryCode2, segmentObj));
				while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
				{
					if ( !( Object.ReferenceEquals( (internalObj_rv = this.MatchBodyElements( exp, cframe, env, globals)) , KStream.theEmptyStream ) ))
					{
						return internalObj_rv.interleave( new GenericPromise( this, 10, exp , iseg, pframe, env, globals ));
					}else
					{
						exp = exp.cdr;
						segmentObj.setEnd(exp);
					}
				}
				return this.MatchBodyElements( exp, cframe, env, globals);
			}

			/// <summary>
			/// The element after TryCode2 must be a LabelKeyword form; its argument becomes Salir
			/// and is checked, and label 9 then matches the statements after it.
			/// </summary>
			public Flowable MatchBodyElements ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) ))
				{
					Flowable temp_flow = this.MatchWrappedPattern ( exp.car, cframe, env, globals );

					return temp_flow.flatmap( new GenericInternalFunction( this, 9, exp.cdr , env, globals ));
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSuffix ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchSuffixLoop( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// ResumeCode is the segment between LabelKeyword(Salir) and the block finalizer part;
			/// longer choices are deferred through label 8.
			/// </summary>
			public Flowable MatchSuffixLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				Frame pframe = cframe;

				Flowable internalObj_rv = null;

				SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

				cframe = cframe.addBinding( new Binding( RuleSymbols.ResumeCode, segmentObj));
				while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
				{
					if ( !( Object.ReferenceEquals( (internalObj_rv = this.MatchConsStart( exp, cframe, env, globals)) , KStream.theEmptyStream ) ))
					{
						return internalObj_rv.interleave( new GenericPromise( this, 8, exp , iseg, pframe, env, globals ));
					}else
					{
						exp = exp.cdr;
						segmentObj.setEnd(exp);
					}
				}
				return this.MatchConsStart( exp, cframe, env, globals);
			}

			public Flowable MatchConsStart ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchConsPair( exp, cframe, env, globals );
			}

			/// <summary>
			/// Treats VbOnErrorGoto(ZeroString) as optional. If the head is that form, the frames
			/// that skip it (label 7) are interleaved with the attempt to use the head itself as
			/// BlockFinalizer. Otherwise only the second attempt is made.
			/// </summary>
			public Flowable MatchConsPair ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( Object.ReferenceEquals( Compound.nil , exp ) )
				{
					return this.BindSingleElement( exp, cframe, env, globals );
				}

				Flowable temp_flow = this.MatchLiteralSymbol( exp.car, cframe, env, globals );

				if ( !Object.ReferenceEquals( temp_flow , KStream.theEmptyStream ) )
				{
					// The cast to Forzable lets the eagerly computed alternative stream be passed
					// where interleave takes a deferred value.
					return temp_flow.flatmap( new GenericInternalFunction( this, 7, exp , env, globals )).interleave( (Forzable)(Object)this.BindSingleElement( exp, cframe, env, globals ));
				}else
				{
					return this.BindSingleElement( exp, cframe, env, globals );
				}
			}

			public Flowable MatchLiteralSymbol ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchLiteralSymbolHead( exp, cframe, env, globals );
			}

			/// <summary>
			/// The element must be of type RBlockFinalizerRecursive. It is bound as BlockFinalizer,
			/// and the statements after it are scanned for comments; an empty list fails.
			/// </summary>
			public Flowable BindSingleElement ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( Object.ReferenceEquals( exp , Compound.nil ) )
				{
					return KStream.theEmptyStream;
				}

				if ( !AMHelper.isType( RuleSymbols.RBlockFinalizerRecursive, exp.car, env, globals ) )
				{
					return KStream.theEmptyStream;
				}

				cframe = cframe.addBinding( new Binding( RuleSymbols.BlockFinalizer, exp.car));
				exp = exp.cdr;

				return this.MatchElementsWithRest( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// CommentStatements is the longest run of RCommentStatement-typed elements after
			/// BlockFinalizer, with no shorter alternatives. The first non-comment element is then
			/// passed to MatchTailSequence; if the list ends in the run, the match fails.
			/// </summary>
			public Flowable MatchElementsWithRest ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				Flowable internalObj_rv = null;
				// Type checks use checkframe, the frame without the CommentStatements binding,
				// while cframe, which carries the widening segment, goes on to MatchTailSequence.
				Frame checkframe = cframe;

				SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

				cframe = cframe.addBinding( new Binding( RuleSymbols.CommentStatements, segmentObj));
				while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
				{
					if ( Object.ReferenceEquals( (internalObj_rv = this.CheckFunctorType( exp.car, checkframe, env, globals)) , KStream.theEmptyStream ) )
					{
						return this.MatchTailSequence( exp, cframe, env, globals );
					}

					exp = exp.cdr;
					// exp has already been advanced here, so the label 6 continuation resumes
					// after the checked element.
					if ( internalObj_rv.isSingletonStream( ) )
					{
						checkframe = (Frame)(Object)internalObj_rv.getHead( );
					}else
					{
						return internalObj_rv.flatmap( new GenericInternalFunction( this, 6, exp , iseg, env, globals ));
					}
					segmentObj.setEnd(exp);
				}
				return this.MatchTailSequence( exp, cframe, env, globals );
			}

			public Flowable CheckFunctorType ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !AMHelper.isType( RuleSymbols.RCommentStatement, exp, env, globals ) )
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			/// <summary>
			/// The element after the comment run must be LabelKeyword with Line's value; label 5
			/// then treats the statements after it as CatchCode.
			/// </summary>
			public Flowable MatchTailSequence ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) ))
				{
					Flowable temp_flow = this.MatchBoundFirst ( exp.car, cframe, env, globals );

					return temp_flow.flatmap( new GenericInternalFunction( this, 5, exp.cdr , env, globals ));
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchCaptureStart ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchCaptureSequence( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// CatchCode grows from after LabelKeyword(Line) until a Resume(Salir) or VbGoto(Salir)
			/// element is found; label 4 defers longer CatchCode choices.
			/// </summary>
			public Flowable MatchCaptureSequence ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				Frame pframe = cframe;

				Flowable internalObj_rv = null;

				SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

				cframe = cframe.addBinding( new Binding( RuleSymbols.CatchCode, segmentObj));
				while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
				{
					if ( !( Object.ReferenceEquals( (internalObj_rv = this.MatchCaptureElements( exp, cframe, env, globals)) , KStream.theEmptyStream ) ))
					{
						return internalObj_rv.interleave( new GenericPromise( this, 4, exp , iseg, pframe, env, globals ));
					}else
					{
						exp = exp.cdr;
						segmentObj.setEnd(exp);
					}
				}
				return this.MatchCaptureElements( exp, cframe, env, globals);
			}

			/// <summary>
			/// Matches the closing Resume/VbGoto element, then through label 3 binds PostCode from
			/// the elements after it.
			/// </summary>
			public Flowable MatchCaptureElements ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) ))
				{
					Flowable temp_flow = this.MatchRepeatedElements ( exp.car, cframe, env, globals );

					return temp_flow.flatmap( new GenericInternalFunction( this, 3, exp.cdr , env, globals ));
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchNestedGroup ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchNestedElements( exp, cframe, env, globals );
			}

			/// <summary>
			/// An empty tail gives an empty PostCode. If the tail starts with Resume() with no
			/// arguments, the version without it (label 2) is interleaved with the version that
			/// keeps it in PostCode.
			/// </summary>
			public Flowable MatchNestedElements ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( Object.ReferenceEquals( Compound.nil , exp ) )
				{
					return this.MatchGroupStart( exp, cframe, env, globals );
				}

				Flowable temp_flow = this.MatchNestedHead( exp.car, cframe, env, globals );

				if ( !Object.ReferenceEquals( temp_flow , KStream.theEmptyStream ) )
				{
					return temp_flow.flatmap( new GenericInternalFunction( this, 2, exp , env, globals )).interleave( (Forzable)(Object)this.MatchGroupStart( exp, cframe, env, globals ));
				}else
				{
					return this.MatchGroupStart( exp, cframe, env, globals );
				}
			}

			public Flowable MatchNestedHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchGroupMarker( exp, cframe, env, globals );
			}

			public Flowable MatchGroupStart ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.BindGroupSegment( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// PostCode is the segment from exp to the end of the statement list; iseg is not used.
			/// </summary>
			public Flowable BindGroupSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				return cframe.addBinding( new Binding( RuleSymbols.PostCode, new SegmentAtom(exp, (Compound)Compound.nil)));
			}

			/// <summary>
			/// Accepts only a Resume form with no arguments; see MatchEmptyGroupTail.
			/// </summary>
			public Flowable MatchGroupMarker ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.Resume )) != null )
				{
					return this.MatchEmptyGroupTail ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchEmptyGroupTail ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( Object.ReferenceEquals( exp , Compound.nil ) )
				{
					return cframe;
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Resume(Salir) is tried first, and VbGoto(Salir) is deferred as a second alternative
			/// through label 1, both starting from the same frame.
			/// </summary>
			public Flowable MatchRepeatedElements ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				Frame pframe = cframe;

				Flowable temp_flow = null;

				temp_flow = this.MatchBoundPatternRest( exp, cframe, env, globals);

				return temp_flow.interleave( new GenericPromise( this, 1, exp , pframe, env, globals ));
			}

			public Flowable MatchRepeatedEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchBoundPatternHead( exp, cframe, env, globals );
			}

			/// <summary>
			/// The VbGoto alternative of the closing element; its single argument must equal the
			/// Salir binding.
			/// </summary>
			public Flowable MatchBoundPatternHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.VbGoto )) != null )
				{
					return this.MatchBoundPatternTail ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchBoundPatternTail ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				// True only for exactly one argument equalp to the first value bound to Salir, so
				// the frame must already contain Salir from MatchWrappedPatternTail.
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) || ! Object.ReferenceEquals( exp.cdr , Compound.nil ) || ! cframe.getBinding( RuleSymbols.Salir ).firstValue( ).equalp( exp.car ) ) )
				{
					return cframe;
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchBoundPatternRest ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				// The Resume alternative of the closing element, checked against Salir as in
				// MatchBoundPatternRestTail.
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.Resume )) != null )
				{
					return this.MatchBoundPatternRestTail ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchBoundPatternRestTail ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) || ! Object.ReferenceEquals( exp.cdr , Compound.nil ) || ! cframe.getBinding( RuleSymbols.Salir ).firstValue( ).equalp( exp.car ) ) )
				{
					return cframe;
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// The LabelKeyword that follows the comment run; its one argument must equal the Line
			/// bound from the VbOnErrorGoto.
			/// </summary>
			public Flowable MatchBoundFirst ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.LabelKeyword )) != null )
				{
					return this.MatchBoundFirstValue ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchBoundFirstValue ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) || ! Object.ReferenceEquals( exp.cdr , Compound.nil ) || ! cframe.getBinding( RuleSymbols.Line ).firstValue( ).equalp( exp.car ) ) )
				{
					return cframe;
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Used only to detect the optional VbOnErrorGoto(ZeroString) before BlockFinalizer.
			/// </summary>
			public Flowable MatchLiteralSymbolHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.VbOnErrorGoto )) != null )
				{
					return this.MatchLiteralSymbolTail ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchLiteralSymbolTail ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				// True only when the VbOnErrorGoto has exactly one argument equalp to
				// ErrorToTryCatchAtoms.ZeroString.
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) || ! Object.ReferenceEquals( exp.cdr , Compound.nil ) || ! exp.car.equalp( (Sexp)ErrorToTryCatchAtoms.ZeroString ) ) )
				{
					return cframe;
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchWrappedPattern ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.LabelKeyword )) != null )
				{
					return this.MatchWrappedPatternTail ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchWrappedPatternTail ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				// Requires exactly one label argument. The frame with Salir bound is kept only if
				// CheckMatchResult accepts it.
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) || !( Object.ReferenceEquals( exp.cdr , Compound.nil ))))
				{
					return this.CheckMatchResult( this.BindMatchedValue( exp.car, cframe, env, globals ), env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Evaluates EvaluateNotFalse with the new bindings visible. A singleton non-FALSE
			/// keeps matchresult, FALSE drops it, and a stream of several values is filtered
			/// through label 0.
			/// </summary>
			public Flowable CheckMatchResult ( Flowable matchresult, Environment env, Globals globals )
			{
				if ( Object.ReferenceEquals( matchresult , KStream.theEmptyStream ) )
				{
					return KStream.theEmptyStream;
				}

				Flowable temp_flow = this.EvaluateNotFalse( env.adjoin( (Frame)(Object)matchresult ), globals );

				if ( Object.ReferenceEquals( temp_flow , KStream.theEmptyStream ) )
				{
					temp_flow = KStream.theEmptyStream;
				}
				else if ( temp_flow.isSingletonStream( ) )
				{
					if ( !Object.ReferenceEquals( temp_flow , Globals.FALSE ) )
					{
						temp_flow = matchresult;
					}else
					{
						temp_flow = KStream.theEmptyStream;
					}
				}
				else
				{
					temp_flow = temp_flow.flatmap( new GenericInternalFunction( this, 0, matchresult ));
				}

				return temp_flow;
			}

			/// <summary>
			/// Returns FALSE when Salir equals Line, so the label after the try code must differ
			/// from the VbOnErrorGoto target.
			/// </summary>
			public Flowable EvaluateNotFalse ( Environment env, Globals globals )
			{
				if ( !Object.ReferenceEquals( env.lookupVariable( RuleSymbols.EqualPredicate ).apply( env.lookupVariable( RuleSymbols.Salir ).crossCons( env.lookupVariable( RuleSymbols.Line ).crossCons( (Flowable)Compound.nil)), null, globals ).getHead( ), Globals.FALSE ) )
				{
					return Globals.FALSE;
				}
				return Globals.TRUE;
			}

			public Flowable BindMatchedValue ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				return cframe.addBinding( new Binding( RuleSymbols.Salir, exp));
			}

			/// <summary>
			/// Returns the frame when the element has type RCommentStatement and the empty stream
			/// otherwise; MatchHeadElement uses the inverse of this result.
			/// </summary>
			public Flowable CheckAtomType ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !AMHelper.isType( RuleSymbols.RCommentStatement, exp, env, globals ) )
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			public Flowable MatchFunctorName ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.VbOnErrorGoto )) != null )
				{
					return this.BindFunctorName ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Exactly one argument is required; it becomes Line, which the later LabelKeyword
			/// checks compare against.
			/// </summary>
			public Flowable BindFunctorName ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) || !( Object.ReferenceEquals( exp.cdr , Compound.nil ))))
				{
					return cframe.addBinding( new Binding( RuleSymbols.Line, exp.car));
				}else
				{
					return KStream.theEmptyStream;
				}
			}
		}

		/// <summary>
		/// Matcher for closure 0. It accepts Seq(PreCode.., VbOnErrorGoto(Line), TryCode..,
		/// BlockFinalizer, CommentStatements.., LabelKeyword(Line), CatchCode..), with CatchCode
		/// running to the end. It then drops frames rejected by EvaluateMatchGuards.
		/// </summary>
		[Serializable]
		public class GuardMatcher
			: SchMatcherFunc
		{
			private Environment env = null;

			public GuardMatcher( Environment e )
			{
				env = e;
			}

			/// <summary>
			/// Every structural match goes through label 6, which keeps only frames for which
			/// EvaluateMatchGuards does not return FALSE.
			/// </summary>
			public override Flowable match ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				Flowable temp_flow = this.MatchGuard( exp, cframe, env, globals );

				return temp_flow.flatmap( new GenericInternalFunction( this, 6, env, globals ));
			}

			public override Flowable call ( int label, object[] state, Sexp arg )
			{
				Flowable temp_flow = null;
				Flowable internalObj_rv;

				switch ( label )
				{
					// Same filtering rule as ConditionMatcher label 15: a singleton non-FALSE
					// keeps the frame, FALSE or no value drops it, and a multi-valued result is
					// filtered through label 5.
					case 6:
						internalObj_rv = this.EvaluateMatchGuards( ((Environment)state[0]).adjoin( (Frame)(Object)arg ), (Globals)state[1] );
						if ( Object.ReferenceEquals( internalObj_rv , KStream.theEmptyStream ) )
						{
							temp_flow = KStream.theEmptyStream;
						}
						else if ( internalObj_rv.isSingletonStream( ) )
						{
							if ( !Object.ReferenceEquals( internalObj_rv , Globals.FALSE ) )
							{
								return arg;
							}
							temp_flow = KStream.theEmptyStream;
						}
						else
						{
							return internalObj_rv.flatmap( new GenericInternalFunction( this, 5, arg ));
						}
						break;
					case 5:
						if ( Object.ReferenceEquals( arg , Globals.FALSE ) )
						{
							return KStream.theEmptyStream;
						}
						temp_flow = (Flowable)state[0];
						break;
					// Labels 4 and 2 restart the PreCode and TryCode scans one element past the
					// saved position. Label 3 continues after VbOnErrorGoto, label 1 resumes the
					// comment run, and label 0 binds CatchCode after LabelKeyword(Line).
					case 4:
						temp_flow = this.MatchGuardSequence( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
						break;
					case 3:
						temp_flow = this.MatchGuardChain( (Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
						break;
					case 2:
						temp_flow = this.MatchGuardChainLoop( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
						break;
					case 1:
						temp_flow = this.MatchGuardPairs( (Compound)state[0], (Compound)state[1], (Frame)(Object)arg, (Environment)state[2], (Globals)state[3] );
						break;
					case 0:
						temp_flow = this.BindGuardSegment( (Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2] );
						break;
				}

				return temp_flow;
			}

			/// <summary>
			/// Rejects the frame when ReferencesLabel finds Line referenced within the Bag of
			/// PreCode and CatchCode, or when IsConflictiveTryBlock flags Line together with
			/// TryCode and that Bag. Otherwise it returns TRUE.
			/// </summary>
			public Flowable EvaluateMatchGuards ( Environment env, Globals globals )
			{
				if ( !Object.ReferenceEquals( env.lookupVariable( RuleSymbols.ReferencesLabel ).apply( env.lookupVariable( RuleSymbols.Line ).crossCons( env.lookupVariable( RuleSymbols.Bag ).apply( env.lookupVariable( RuleSymbols.PreCode ).crossCons( env.lookupVariable( RuleSymbols.CatchCode ).crossCons( (Flowable)Compound.nil)), null, globals ).crossCons( (Flowable)Compound.nil)), null, globals ).getHead( ), Globals.FALSE ) )
				{
					return Globals.FALSE;
				}

				if ( !Object.ReferenceEquals( env.lookupVariable( RuleSymbols.IsConflictiveTryBlock ).apply( env.lookupVariable( RuleSymbols.Line ).crossCons( env.lookupVariable( RuleSymbols.TryCode ).crossCons( env.lookupVariable( RuleSymbols.Bag ).apply( env.lookupVariable( RuleSymbols.PreCode ).crossCons( env.lookupVariable( RuleSymbols.CatchCode ).crossCons( (Flowable)Compound.nil)), null, globals ).crossCons( (Flowable)Compound.nil))), null, globals ).getHead( ), Globals.FALSE ) )
				{
					return Globals.FALSE;
				}

				return Globals.TRUE;
			}

			public Flowable MatchGuard ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchGuardHead( exp, cframe, env, globals );
			}

			public Flowable MatchGuardHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				// Only a Seq form is accepted; its statements go to MatchGuardList.
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.Seq )) != null )
				{
					return this.MatchGuardList ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchGuardList ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchGuardSequence( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// PreCode is the prefix before the first usable VbOnErrorGoto; label 4 defers trying
			/// later VbOnErrorGoto positions.
			/// </summary>
			public Flowable MatchGuardSequence ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				Frame pframe = cframe;

				Flowable internalObj_rv = null;

				SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

				cframe = cframe.addBinding( new Binding( RuleSymbols.PreCode, segmentObj));
				while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
				{
					if ( !( Object.ReferenceEquals( (internalObj_rv = this.MatchGuardElements( exp, cframe, env, globals)) , KStream.theEmptyStream ) ))
					{
						return internalObj_rv.interleave( new GenericPromise( this, 4, exp , iseg, pframe, env, globals ));
					}else
					{
						exp = exp.cdr;
						segmentObj.setEnd(exp);
					}
				}
				return this.MatchGuardElements( exp, cframe, env, globals);
			}

			/// <summary>
			/// The statement after PreCode must be VbOnErrorGoto with one argument, bound as Line;
			/// label 3 then matches the statements after it.
			/// </summary>
			public Flowable MatchGuardElements ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) ))
				{
					Flowable temp_flow = this.MatchGuardSymbol ( exp.car, cframe, env, globals );

					return temp_flow.flatmap( new GenericInternalFunction( this, 3, exp.cdr , env, globals ));
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchGuardChain ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.MatchGuardChainLoop( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// TryCode is the shortest run after VbOnErrorGoto that is followed by an
			/// RBlockFinalizerRecursive element; longer runs are deferred through label 2.
			/// </summary>
			public Flowable MatchGuardChainLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				Frame pframe = cframe;

				Flowable internalObj_rv = null;

				SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

				cframe = cframe.addBinding( new Binding( RuleSymbols.TryCode, segmentObj));
				while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
				{
					if ( !( Object.ReferenceEquals( (internalObj_rv = this.MatchGuardTail( exp, cframe, env, globals)) , KStream.theEmptyStream ) ))
					{
						return internalObj_rv.interleave( new GenericPromise( this, 2, exp , iseg, pframe, env, globals ));
					}else
					{
						exp = exp.cdr;
						segmentObj.setEnd(exp);
					}
				}
				return this.MatchGuardTail( exp, cframe, env, globals);
			}

			/// <summary>
			/// Binds the finalizer element as BlockFinalizer and scans the statements after it for
			/// the comment run; nil or a wrong type fails.
			/// </summary>
			public Flowable MatchGuardTail ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( Object.ReferenceEquals( exp , Compound.nil ) )
				{
					return KStream.theEmptyStream;
				}

				if ( !AMHelper.isType( RuleSymbols.RBlockFinalizerRecursive, exp.car, env, globals ) )
				{
					return KStream.theEmptyStream;
				}

				cframe = cframe.addBinding( new Binding( RuleSymbols.BlockFinalizer, exp.car));
				exp = exp.cdr;

				return this.MatchGuardPairs( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// Same longest-run rule as ConditionMatcher.MatchElementsWithRest: comments are
			/// consumed greedily, and the first other element must be LabelKeyword(Line).
			/// </summary>
			public Flowable MatchGuardPairs ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				Flowable internalObj_rv = null;
				Frame checkframe = cframe;

				SegmentAtom segmentObj = new SegmentAtom(iseg, exp );

				cframe = cframe.addBinding( new Binding( RuleSymbols.CommentStatements, segmentObj));
				while ( ! Object.ReferenceEquals( exp , Compound.nil ) )
				{
					if ( Object.ReferenceEquals( (internalObj_rv = this.CheckGuardType( exp.car, checkframe, env, globals)) , KStream.theEmptyStream ) )
					{
						return this.MatchGuardPairTail( exp, cframe, env, globals );
					}

					exp = exp.cdr;
					if ( internalObj_rv.isSingletonStream( ) )
					{
						checkframe = (Frame)(Object)internalObj_rv.getHead( );
					}else
					{
						return internalObj_rv.flatmap( new GenericInternalFunction( this, 1, exp , iseg, env, globals ));
					}
					segmentObj.setEnd(exp);
				}
				return this.MatchGuardPairTail( exp, cframe, env, globals );
			}

			public Flowable CheckGuardType ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !AMHelper.isType( RuleSymbols.RCommentStatement, exp, env, globals ) )
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			/// <summary>
			/// An empty list fails; otherwise the head must be LabelKeyword matching Line, and
			/// label 0 binds everything after it.
			/// </summary>
			public Flowable MatchGuardPairTail ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) ))
				{
					Flowable temp_flow = this.MatchGuardFunctorHead ( exp.car, cframe, env, globals );

					return temp_flow.flatmap( new GenericInternalFunction( this, 0, exp.cdr , env, globals ));
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable BindGuardSegment ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				return this.BindGuardRemainder( exp, exp, cframe, env, globals );
			}

			/// <summary>
			/// CatchCode takes every remaining element, from exp to the end; iseg is not used.
			/// </summary>
			public Flowable BindGuardRemainder ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
			{
				return cframe.addBinding( new Binding( RuleSymbols.CatchCode, new SegmentAtom(exp, (Compound)Compound.nil)));
			}

			public Flowable MatchGuardFunctorHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.LabelKeyword )) != null )
				{
					return this.MatchGuardFunctorTail ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Exactly one argument equalp to the Line bound earlier from VbOnErrorGoto.
			/// </summary>
			public Flowable MatchGuardFunctorTail ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) || ! Object.ReferenceEquals( exp.cdr , Compound.nil ) || ! cframe.getBinding( RuleSymbols.Line ).firstValue( ).equalp( exp.car ) ) )
				{
					return cframe;
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchGuardSymbol ( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.VbOnErrorGoto )) != null )
				{
					return this.BindGuardSymbol ( (( (Compound)exp).cdr), cframe, env, globals );
				}else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Exactly one argument is required and it is bound as Line, the value the later
			/// LabelKeyword and the guard predicates test.
			/// </summary>
			public Flowable BindGuardSymbol ( Compound exp, Frame cframe, Environment env, Globals globals )
			{
				if ( !( Object.ReferenceEquals( exp , Compound.nil ) || !( Object.ReferenceEquals( exp.cdr , Compound.nil ))))
				{
					return cframe.addBinding( new Binding( RuleSymbols.Line, exp.car));
				}else
				{
					return KStream.theEmptyStream;
				}
			}
		}
	}
}
