/*
 * Implements four rewrite rules in one closure. apply picks a rule by closureid, matches the
 * single argument against a nested functor pattern, and on success rebuilds a new expression from
 * the bound pattern variables. Matching runs as chains of methods that each check one level of the
 * form, add Binding entries to a Frame and pass the rest on. Each link returns a frame, a stream
 * of frames, or KStream.theEmptyStream for no match. Where a step can yield several frames, the
 * chain resumes through flatmap or interleave with a GenericInternalFunction or GenericPromise,
 * whose label selects a continuation in call and whose captured values come back in the state
 * array.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpnqpofouTfswfsSvmft_mtq
{
	/// <summary>
	/// Each instance serves one rule, fixed by closureid. The environment given to the constructor
	/// is the one that apply and call extend with a match frame before building output.
	/// </summary>
	[System.Serializable]
	public class SchemeRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3. It starts from the empty PairFrame.nil and accepts only a one-element
		/// argument list: (x) goes on with x, while () or (x y) give the empty stream, so apply
		/// falls into its no-match handling.
		/// </summary>
		public Flowable MatchSingleHead( Compound exp,  Environment env, Globals globals)
		{
			Frame aFrame = PairFrame.nil;
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return MatchHeadPattern( exp.car, aFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// x passes only if WfeHelper.wfeFunctorCheckExpression accepts it as a form headed by
		/// AssignOperatorSymbol. The non-null result is then treated as a Compound whose cdr holds
		/// the form's arguments.
		/// </summary>
		public Flowable MatchHeadPattern( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.AssignOperatorSymbol)) != null )
			{
				return MatchPairRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The assign form needs exactly two arguments. The first is bound to ClassInstanceSymbol
		/// and the second must be a funcall form, so (a b) goes on with b, while (), (a) and (a b
		/// c) fail.
		/// </summary>
		public Flowable MatchPairRest( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			bool IgnoreErrorValue2;
			if( !(IgnoreErrorValue2 = exp == Compound.nil) )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.ClassInstanceSymbol, ( Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The test fails both when nothing is left and when more than one element is left, so
			// exactly one element must remain.
			if( !(IgnoreErrorValue2 = exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				return MatchSeqHead( exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second assign argument must be headed by FuncallSymbol; its argument list goes on to
		/// MatchSeqBody.
		/// </summary>
		public Flowable MatchSeqHead( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.FuncallSymbol)) != null )
			{
				return MatchSeqBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first funcall argument is bound to CreateFunctionSymbol, and a funcall with no
		/// arguments fails. The remaining arguments, possibly none, become the Params segment.
		/// </summary>
		public Flowable MatchSeqBody( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.CreateFunctionSymbol, ( Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Both list arguments start at the same cell, so the segment starts empty and grows as
			// elements are accepted.
			return MatchSegmentLoop( exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ParamsSymbol to a segment from iseg up to exp, then walks every remaining element,
		/// requiring each to pass MatchOptionalTail. For (p q) both pass and the segment reaches
		/// the list end, so Params = (p q). If q were an argumentless NothingSymbol form, the walk
		/// stops at (q), MatchEndOfList sees a non-nil rest and the whole rule fails. An empty list
		/// skips the loop and succeeds with an empty Params.
		/// </summary>
		public Flowable MatchSegmentLoop( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			Flowable aSchResult = null;
			// nframe carries the frames returned by the per-element checks and lacks the Params
			// binding; the success path returns cframe, which has it.
			Frame nframe = cframe;
			 SegmentAtom nseg = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( RuleSymbols.ParamsSymbol, ( Flowable) nseg));
			while( exp != Compound.nil )
			{
				if( ( aSchResult = MatchOptionalTail( exp.car, nframe, env, globals)) != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					// With a single frame the loop just continues. Several frames split the
					// search: each is resumed through call label 18 with the already advanced exp
					// and the original start iseg, so that branch rebuilds its own segment.
					if( aSchResult.isSingletonStream() )
					{
						 nframe = ( Frame) aSchResult.getHead();
					}
					else
					{
						return aSchResult.flatmap( new GenericInternalFunction( this, 18, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchEndOfList( exp, cframe, env, globals);
				}
				// Moving the end after each accepted element makes the segment cover exactly the
				// elements checked so far.
				nseg.setEnd( exp);
			}
			return MatchEndOfList( exp, cframe, env, globals);
		}

		/// <summary>
		/// Negates MatchRestPattern. An element that is an argumentless NothingSymbol form yields
		/// the empty stream, and anything else returns the frame unchanged. Any frame
		/// MatchRestPattern built is discarded, so this check adds no binding.
		/// </summary>
		public Flowable MatchOptionalTail( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( MatchRestPattern( exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds only when the whole list was consumed. It is reached both after the loop and
		/// when an element is rejected, and in the second case exp is still non-nil.
		/// </summary>
		public Flowable MatchEndOfList( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a NothingSymbol form and passes its arguments on; MatchRestEnd then requires
		/// that there be none.
		/// </summary>
		public Flowable MatchRestPattern( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.NothingSymbol)) != null )
			{
				return MatchRestEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRestEnd( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds rule 3's output from env, which must already hold the frame's bindings. The value
		/// of AssignOperatorSymbol is applied to a list of the ClassInstance value followed by the
		/// result of the FuncallSymbol operator. That operator's arguments are CreateFunction, the
		/// ClassInstance value again, then the Params segment joined with crossAppend. For a match
		/// of assign(x, funcall(f, p, q)) the output shape is assign(x, funcall(f, x, p, q)).
		/// </summary>
		public Flowable BuildFirstResult( Environment env, Globals globals)
		{
			return env.lookupVariable( RuleSymbols.AssignOperatorSymbol).apply( env.lookupVariable( RuleSymbols.ClassInstanceSymbol).crossCons( env.lookupVariable( RuleSymbols.FuncallSymbol).apply( env.lookupVariable( RuleSymbols.CreateFunctionSymbol).crossCons( env.lookupVariable( RuleSymbols.ClassInstanceSymbol).crossCons( env.lookupVariable( RuleSymbols.ParamsSymbol).crossAppend( ( Flowable) Compound.nil))), ( Flowable) null, globals).crossCons( ( Flowable) Compound.nil)), ( Flowable) null, globals);
		}

		/// <summary>
		/// Entry for rule 2. It uses the same one-argument gate as MatchSingleHead and looks for a
		/// DefListSymbol form.
		/// </summary>
		public Flowable StartMatchPair( Compound exp,  Environment env, Globals globals)
		{
			Frame aFrame = PairFrame.nil;
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return MatchPairHead( exp.car, aFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairHead( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.DefListSymbol)) != null )
			{
				return MatchPairSecond(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The DefListSymbol form must have exactly two arguments: the first is bound to ModsSymbol
		/// and the second must be a SegmentAtom.
		/// </summary>
		public Flowable MatchPairSecond( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			bool IgnoreErrorValue2;
			if( !(IgnoreErrorValue2 = exp == Compound.nil) )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.ModsSymbol, ( Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if( !(IgnoreErrorValue2 = exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				return MatchSegmentValue( exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a SegmentAtom passes. Its segmentValue list is then searched for a matching
		/// element, and any other atom or compound fails.
		/// </summary>
		public Flowable MatchSegmentValue( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp is SegmentAtom )
			{
				return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentList( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			return MatchSegmentIterate( exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches the list for a position where MatchEachElement succeeds, binding StateOneSymbol
		/// to the elements before that position. For (a b c) it tries a with StateOne empty, then b
		/// with StateOne = (a), then c with StateOne = (a b). The first success is interleaved with
		/// a GenericPromise for label 16, which restarts the search one cell further on, so later
		/// positions are explored lazily and every match can be produced.
		/// </summary>
		public Flowable MatchSegmentIterate( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			 // pframe keeps the frame from before StateOne is bound. The promise resumes from it
			 // because the resumed call binds StateOne again for its own segment.
			 Frame pframe = cframe;
			Flowable aSchResult = null;
			 SegmentAtom nseg = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( RuleSymbols.StateOneSymbol, ( Flowable) nseg));
			while( exp != Compound.nil )
			{
				if( (aSchResult = MatchEachElement( exp, cframe, env, globals)) != KStream.theEmptyStream )
				{
					return aSchResult.interleave( new GenericPromise( this, 16, exp, iseg, pframe, env, globals));
				}
				exp = exp.cdr;
				nseg.setEnd( exp);
			}
			// exp is nil here, so MatchEachElement returns the empty stream.
			return MatchEachElement( exp, cframe, env, globals);
		}

		/// <summary>
		/// The element at exp must be a DefSymbol form. For every frame that yields, label 15 binds
		/// StateTwo to the elements after it.
		/// </summary>
		public Flowable MatchEachElement( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				Flowable aSchResult = MatchFunctorHead( exp.car, cframe, env, globals);
				return aSchResult.flatmap( new GenericInternalFunction( this, 15, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchWholeSegment( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			return BindWholeSegment( exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds StateTwoSymbol to a segment running from exp to the end of the list; it always
		/// succeeds, even with an empty rest.
		/// </summary>
		public Flowable BindWholeSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			return cframe = cframe.addBinding( new Binding( RuleSymbols.StateTwoSymbol,( Flowable)new SegmentAtom( exp, Compound.nil)));
		}

		public Flowable MatchFunctorHead( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.DefSymbol)) != null )
			{
				return MatchTwoBindings(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The DefSymbol form needs exactly three arguments: the first is bound to
		/// ClassInstanceNameSymbol, the second to TypeSymbol, and the third must be a FuncallSymbol
		/// form. Two or four arguments fail.
		/// </summary>
		public Flowable MatchTwoBindings( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			bool IgnoreErrorValue2;
			if( !(IgnoreErrorValue2 = exp == Compound.nil) )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.ClassInstanceNameSymbol, ( Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if( !(IgnoreErrorValue2 = exp == Compound.nil) )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.TypeSymbol, ( Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if( !(IgnoreErrorValue2 = exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				return MatchFunctorRest( exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctorRest( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.FuncallSymbol)) != null )
			{
				return MatchEachRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first funcall argument goes through MatchAndCollect. For each frame that yields, the
		/// remaining arguments are matched as the Params segment through label 14. A funcall with
		/// no arguments fails.
		/// </summary>
		public Flowable MatchEachRest( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				Flowable aSchResult = MatchAndCollect( exp.car, cframe, env, globals);
				return aSchResult.flatmap( new GenericInternalFunction( this, 14, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentBegin( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			return MatchSegmentRun( exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same segment walk as MatchSegmentLoop, used for rule 2's funcall arguments. Params
		/// covers all remaining elements, the match fails as a whole if any element is an
		/// argumentless NothingSymbol form, and multi-frame results resume through label 13.
		/// </summary>
		public Flowable MatchSegmentRun( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			Flowable aSchResult = null;
			Frame nframe = cframe;
			 SegmentAtom nseg = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( RuleSymbols.ParamsSymbol, ( Flowable) nseg));
			while( exp != Compound.nil )
			{
				if( ( aSchResult = MatchNonEmpty( exp.car, nframe, env, globals)) != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if( aSchResult.isSingletonStream() )
					{
						 nframe = ( Frame) aSchResult.getHead();
					}
					else
					{
						return aSchResult.flatmap( new GenericInternalFunction( this, 13, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchEndFrame( exp, cframe, env, globals);
				}
				nseg.setEnd( exp);
			}
			return MatchEndFrame( exp, cframe, env, globals);
		}

		/// <summary>
		/// Passes the frame unchanged unless the element is an argumentless NothingSymbol form, in
		/// which case it returns the empty stream.
		/// </summary>
		public Flowable MatchNonEmpty( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( MatchExistsPattern( exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchEndFrame( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchExistsPattern( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.NothingSymbol)) != null )
			{
				return MatchEndCheck(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEndCheck( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a GenericIdSymbol form. For every frame produced, label 12 binds
		/// CreateFunctionSymbol to the whole form, so later steps see both its parts and the form
		/// itself.
		/// </summary>
		public Flowable MatchAndCollect( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			Flowable aSchResult = null;
			aSchResult = MatchFunctorPattern( exp, cframe, env, globals);
			return aSchResult.flatmap( new GenericInternalFunction( this, 12, exp, env, globals));
		}

		/// <summary>
		/// Always succeeds. exp is the GenericIdSymbol form as the caller captured it, before
		/// MatchFunctorPattern reassigned its own parameter.
		/// </summary>
		public Flowable BindSingle( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			cframe = cframe.addBinding( new Binding( RuleSymbols.CreateFunctionSymbol, ( Flowable) exp));
			return cframe;
		}

		public Flowable MatchFunctorPattern( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.GenericIdSymbol)) != null )
			{
				return MatchAlternatives(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument of the GenericIdSymbol form must be a string whose characters match
		/// the suffix test. Each resulting frame then needs exactly one more argument, which label
		/// 11 binds to ClassTypeSymbol.
		/// </summary>
		public Flowable MatchAlternatives( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				Flowable aSchResult = MatchStringAtom( exp.car, cframe, env, globals);
				return aSchResult.flatmap( new GenericInternalFunction( this, 11, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs exactly one element: (t) binds ClassTypeSymbol to t, while () or (t u) fail.
		/// </summary>
		public Flowable BindFirstPattern( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.ClassTypeSymbol, ( Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Non-string atoms and compounds fail. A StringAtom is turned into a list of characters so
		/// the segment search can walk it.
		/// </summary>
		public Flowable MatchStringAtom( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp is StringAtom )
			{
				return MatchStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchStringChars( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			return MatchStringSegment( exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Splits the character list into a prefix, bound to FactoryNameSymbol, and a rest that
		/// must pass MatchSevenElementForm. Because the rest must have exactly seven characters, at
		/// most one split can succeed: for a ten-character string, the prefix holds the first three
		/// characters. The label 10 promise tries later splits, which all fail on length. An empty
		/// string reaches the final check with a nil list and fails, and a seven-character string
		/// can match with an empty prefix.
		/// </summary>
		public Flowable MatchStringSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			 Frame pframe = cframe;
			Flowable aSchResult = null;
			 SegmentAtom nseg = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( RuleSymbols.FactoryNameSymbol, ( Flowable) nseg));
			while( exp != Compound.nil )
			{
				if( (aSchResult = MatchSevenElementForm( exp, cframe, env, globals)) != KStream.theEmptyStream )
				{
					return aSchResult.interleave( new GenericPromise( this, 10, exp, iseg, pframe, env, globals));
				}
				exp = exp.cdr;
				nseg.setEnd( exp);
			}
			return MatchSevenElementForm( exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares the seven cells in order with the RuleLiterals constants CharacterDot,
		/// CharacterCapitalC, CharacterR, CharacterE, CharacterA, CharacterT and CharacterE using
		/// equalp. It returns the unchanged frame only when all seven agree. The length test comes
		/// first so that each of the cdr steps below lands on a non-empty cell.
		/// </summary>
		public Flowable MatchSevenElementForm( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp.Length() == 7 )
			{
				bool IgnoreErrorValue2;
				if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterDot)) )
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterCapitalC)) )
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterR)) )
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = exp.cdr;
							if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterE)) )
							{
								return KStream.theEmptyStream;
							}
							else
							{
								exp = exp.cdr;
								if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterA)) )
								{
									return KStream.theEmptyStream;
								}
								else
								{
									exp = exp.cdr;
									if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterT)) )
									{
										return KStream.theEmptyStream;
									}
									else
									{
										exp = exp.cdr;
										if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterE)) )
										{
											return KStream.theEmptyStream;
										}
										else
										{
											exp = exp.cdr;
											return cframe;
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds rule 2's output. The Def form is recreated from ClassInstanceName, Type and a
		/// FuncallSymbol application whose arguments are CreateFunction, the NothingSymbol operator
		/// applied to an empty list, then Params. The SegmentSymbol operator gets the StateOne
		/// elements, this Def, then the StateTwo elements. DefListSymbol's operator gets (Mods,
		/// segment result), and ChangeCreateSymbol's operator gets a one-element list of that. So
		/// (a, def(n, t, funcall(g, p)), b) comes back with funcall(g, nothing(), p), with a and b
		/// kept around it.
		/// </summary>
		public Flowable BuildSecondResult( Environment env, Globals globals)
		{
			return env.lookupVariable( RuleSymbols.ChangeCreateSymbol).apply( env.lookupVariable( RuleSymbols.DefListSymbol).apply( env.lookupVariable( RuleSymbols.ModsSymbol).crossCons( env.lookupVariable( RuleSymbols.SegmentSymbol).apply( env.lookupVariable( RuleSymbols.StateOneSymbol).crossAppend( env.lookupVariable( RuleSymbols.DefSymbol).apply( env.lookupVariable( RuleSymbols.ClassInstanceNameSymbol).crossCons( env.lookupVariable( RuleSymbols.TypeSymbol).crossCons( env.lookupVariable( RuleSymbols.FuncallSymbol).apply( env.lookupVariable( RuleSymbols.CreateFunctionSymbol).crossCons( env.lookupVariable( RuleSymbols.NothingSymbol).apply( ( Compound) Compound.nil, ( Flowable) null, globals).crossCons( env.lookupVariable( RuleSymbols.ParamsSymbol).crossAppend( ( Flowable) Compound.nil))), ( Flowable) null, globals).crossCons( ( Flowable) Compound.nil))), ( Flowable) null, globals).crossCons( env.lookupVariable( RuleSymbols.StateTwoSymbol).crossAppend( ( Flowable) Compound.nil))), ( Flowable) null, globals).crossCons( ( Flowable) Compound.nil)), ( Flowable) null, globals).crossCons( ( Flowable) Compound.nil), ( Flowable) null, globals);
		}

		/// <summary>
		/// Entry for rule 1. It follows rule 2's path (DefListSymbol form, ModsSymbol, SegmentAtom,
		/// StateOne prefix search, DefSymbol element), but the Def's third argument must be a
		/// CastSymbol form wrapping the funcall.
		/// </summary>
		public Flowable MatchLeftAlternatives( Compound exp,  Environment env, Globals globals)
		{
			Frame aFrame = PairFrame.nil;
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return MatchLeftPattern( exp.car, aFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLeftPattern( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.DefListSymbol)) != null )
			{
				return MatchLeftRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same two-argument check as MatchPairSecond: ModsSymbol gets the first argument, and the
		/// second must be a SegmentAtom.
		/// </summary>
		public Flowable MatchLeftRest( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			bool IgnoreErrorValue2;
			if( !(IgnoreErrorValue2 = exp == Compound.nil) )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.ModsSymbol, ( Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if( !(IgnoreErrorValue2 = exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				return MatchLeftSegment( exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLeftSegment( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp is SegmentAtom )
			{
				return MatchLeftSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLeftSegmentList( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			return MatchLeftSegmentRun( exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Prefix search as in MatchSegmentIterate. StateOne holds the elements before the tried
		/// position, and label 8 resumes one cell further on from pframe.
		/// </summary>
		public Flowable MatchLeftSegmentRun( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			 Frame pframe = cframe;
			Flowable aSchResult = null;
			 SegmentAtom nseg = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( RuleSymbols.StateOneSymbol, ( Flowable) nseg));
			while( exp != Compound.nil )
			{
				if( (aSchResult = MatchLeftEach( exp, cframe, env, globals)) != KStream.theEmptyStream )
				{
					return aSchResult.interleave( new GenericPromise( this, 8, exp, iseg, pframe, env, globals));
				}
				exp = exp.cdr;
				nseg.setEnd( exp);
			}
			return MatchLeftEach( exp, cframe, env, globals);
		}

		/// <summary>
		/// The element at exp must match the cast-wrapped Def form. For each frame, label 7 then
		/// binds StateTwo to the elements after it.
		/// </summary>
		public Flowable MatchLeftEach( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				Flowable aSchResult = MatchLeftFunctor( exp.car, cframe, env, globals);
				return aSchResult.flatmap( new GenericInternalFunction( this, 7, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLeftWhole( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			return BindLeftWhole( exp, exp, cframe, env, globals);
		}

		public Flowable BindLeftWhole( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			return cframe = cframe.addBinding( new Binding( RuleSymbols.StateTwoSymbol,( Flowable)new SegmentAtom( exp, Compound.nil)));
		}

		public Flowable MatchLeftFunctor( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.DefSymbol)) != null )
			{
				return MatchLeftTwo(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same three-argument check as MatchTwoBindings, but the third argument goes to
		/// MatchLeftFunctorRest.
		/// </summary>
		public Flowable MatchLeftTwo( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			bool IgnoreErrorValue2;
			if( !(IgnoreErrorValue2 = exp == Compound.nil) )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.ClassInstanceNameSymbol, ( Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if( !(IgnoreErrorValue2 = exp == Compound.nil) )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.TypeSymbol, ( Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if( !(IgnoreErrorValue2 = exp == Compound.nil || exp.cdr != Compound.nil) )
			{
				return MatchLeftFunctorRest( exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLeftFunctorRest( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.CastSymbol)) != null )
			{
				return MatchLeftFunctorEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The cast's first argument must be a funcall form. For each frame it yields, label 6
		/// binds ToTypeSymbol to all cast arguments after it, possibly none. A cast with no
		/// arguments fails.
		/// </summary>
		public Flowable MatchLeftFunctorEnd( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				Flowable aSchResult = MatchRightFunctor( exp.car, cframe, env, globals);
				return aSchResult.flatmap( new GenericInternalFunction( this, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRightWhole( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			return BindRightWhole( exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// ToTypeSymbol covers exp to the end of the list. BuildThirdResult never looks it up.
		/// </summary>
		public Flowable BindRightWhole( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			return cframe = cframe.addBinding( new Binding( RuleSymbols.ToTypeSymbol,( Flowable)new SegmentAtom( exp, Compound.nil)));
		}

		public Flowable MatchRightFunctor( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.FuncallSymbol)) != null )
			{
				return MatchRightEach(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// As in MatchEachRest: the first funcall argument must be a GenericIdSymbol form, and then
		/// label 5 matches the remaining arguments as Params.
		/// </summary>
		public Flowable MatchRightEach( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				Flowable aSchResult = MatchRightAnchored( exp.car, cframe, env, globals);
				return aSchResult.flatmap( new GenericInternalFunction( this, 5, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRightFirst( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			return MatchRightSegmentRun( exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Params walk for rule 1, resumed through label 4 when a step yields several frames. It
		/// fails if any argument is an argumentless NothingSymbol form.
		/// </summary>
		public Flowable MatchRightSegmentRun( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			Flowable aSchResult = null;
			Frame nframe = cframe;
			 SegmentAtom nseg = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( RuleSymbols.ParamsSymbol, ( Flowable) nseg));
			while( exp != Compound.nil )
			{
				if( ( aSchResult = MatchRightNonEmpty( exp.car, nframe, env, globals)) != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if( aSchResult.isSingletonStream() )
					{
						 nframe = ( Frame) aSchResult.getHead();
					}
					else
					{
						return aSchResult.flatmap( new GenericInternalFunction( this, 4, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchRightEnd( exp, cframe, env, globals);
				}
				nseg.setEnd( exp);
			}
			return MatchRightEnd( exp, cframe, env, globals);
		}

		public Flowable MatchRightNonEmpty( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( MatchRightFunctorPattern( exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchRightEnd( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRightFunctorPattern( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.NothingSymbol)) != null )
			{
				return MatchRightFunctorEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRightFunctorEnd( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// After the GenericIdSymbol form's parts match, label 3 binds CreateFunctionSymbol to the
		/// whole form.
		/// </summary>
		public Flowable MatchRightAnchored( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			Flowable aSchResult = null;
			aSchResult = MatchRightHead( exp, cframe, env, globals);
			return aSchResult.flatmap( new GenericInternalFunction( this, 3, exp, env, globals));
		}

		public Flowable BindRightSingle( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			cframe = cframe.addBinding( new Binding( RuleSymbols.CreateFunctionSymbol, ( Flowable) exp));
			return cframe;
		}

		public Flowable MatchRightHead( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.GenericIdSymbol)) != null )
			{
				return MatchRightRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must be a string that passes the suffix test, and label 2 then needs
		/// exactly one more argument for ClassTypeSymbol.
		/// </summary>
		public Flowable MatchRightRest( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil )
			{
				Flowable aSchResult = MatchRightString( exp.car, cframe, env, globals);
				return aSchResult.flatmap( new GenericInternalFunction( this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindRightFirst( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.ClassTypeSymbol, ( Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRightString( Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp is StringAtom )
			{
				return MatchRightStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRightStringChars( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			return MatchRightStringSegment( exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same prefix and seven-character split as MatchStringSegment, resumed through label 1.
		/// </summary>
		public Flowable MatchRightStringSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
		{
			 Frame pframe = cframe;
			Flowable aSchResult = null;
			 SegmentAtom nseg = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( RuleSymbols.FactoryNameSymbol, ( Flowable) nseg));
			while( exp != Compound.nil )
			{
				if( (aSchResult = MatchRightSevenForm( exp, cframe, env, globals)) != KStream.theEmptyStream )
				{
					return aSchResult.interleave( new GenericPromise( this, 1, exp, iseg, pframe, env, globals));
				}
				exp = exp.cdr;
				nseg.setEnd( exp);
			}
			return MatchRightSevenForm( exp, cframe, env, globals);
		}

		/// <summary>
		/// Same character-by-character test as MatchSevenElementForm, with the length checked
		/// first.
		/// </summary>
		public Flowable MatchRightSevenForm( Compound exp,  Frame cframe,  Environment env, Globals globals)
		{
			if( exp.Length() == 7 )
			{
				bool IgnoreErrorValue2;
				if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterDot)) )
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterCapitalC)) )
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterR)) )
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = exp.cdr;
							if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterE)) )
							{
								return KStream.theEmptyStream;
							}
							else
							{
								exp = exp.cdr;
								if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterA)) )
								{
									return KStream.theEmptyStream;
								}
								else
								{
									exp = exp.cdr;
									if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterT)) )
									{
										return KStream.theEmptyStream;
									}
									else
									{
										exp = exp.cdr;
										if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterE)) )
										{
											return KStream.theEmptyStream;
										}
										else
										{
											exp = exp.cdr;
											return cframe;
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the same shape as BuildSecondResult from the same symbols. CastSymbol and
		/// ToTypeSymbol are not looked up, so the rebuilt Def holds the funcall directly where the
		/// match had a cast around it, and the ToType values do not appear in the output.
		/// </summary>
		public Flowable BuildThirdResult( Environment env, Globals globals)
		{
			return env.lookupVariable( RuleSymbols.ChangeCreateSymbol).apply( env.lookupVariable( RuleSymbols.DefListSymbol).apply( env.lookupVariable( RuleSymbols.ModsSymbol).crossCons( env.lookupVariable( RuleSymbols.SegmentSymbol).apply( env.lookupVariable( RuleSymbols.StateOneSymbol).crossAppend( env.lookupVariable( RuleSymbols.DefSymbol).apply( env.lookupVariable( RuleSymbols.ClassInstanceNameSymbol).crossCons( env.lookupVariable( RuleSymbols.TypeSymbol).crossCons( env.lookupVariable( RuleSymbols.FuncallSymbol).apply( env.lookupVariable( RuleSymbols.CreateFunctionSymbol).crossCons( env.lookupVariable( RuleSymbols.NothingSymbol).apply( ( Compound) Compound.nil, ( Flowable) null, globals).crossCons( env.lookupVariable( RuleSymbols.ParamsSymbol).crossAppend( ( Flowable) Compound.nil))), ( Flowable) null, globals).crossCons( ( Flowable) Compound.nil))), ( Flowable) null, globals).crossCons( env.lookupVariable( RuleSymbols.StateTwoSymbol).crossAppend( ( Flowable) Compound.nil))), ( Flowable) null, globals).crossCons( ( Flowable) Compound.nil)), ( Flowable) null, globals).crossCons( ( Flowable) Compound.nil), ( Flowable) null, globals);
		}

		/// <summary>
		/// Entry for rule 0. The single argument and an empty frame go to MatchSchArgs, together
		/// with a SchMatcherFuncList holding a PatternMatcher over env. Each frame that yields is
		/// then passed through a SchMatcherInternalFunction built with SchSymbol, a second list of
		/// the same kind and the same argument. BuildSchemeResult later looks up SchSymbol,
		/// CreateFunctionSymbol and ParamsSymbol in the extended environment.
		/// </summary>
		public Flowable MatchSchemeArgs( Compound exp,  Environment env, Globals globals)
		{
			Frame aFrame = PairFrame.nil;
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return new MatchSchArgs().apply( new SchMatcherFuncList( new PatternMatcher( env), null), exp.car, aFrame, env, globals).flatmap( new SchMatcherInternalFunction( RuleSymbols.SchSymbol, new SchMatcherFuncList( new PatternMatcher( env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the CaretSymbol operator to a two-element list. The first element is the
		/// SchSymbol value; the second is a FuncallSymbol application to CreateFunction, the
		/// NothingSymbol operator applied to an empty list, and the Params segment.
		/// </summary>
		public Flowable BuildSchemeResult( Environment env, Globals globals)
		{
			return env.lookupVariable( RuleSymbols.CaretSymbol).apply( env.lookupVariable( RuleSymbols.SchSymbol).crossCons( env.lookupVariable( RuleSymbols.FuncallSymbol).apply( env.lookupVariable( RuleSymbols.CreateFunctionSymbol).crossCons( env.lookupVariable( RuleSymbols.NothingSymbol).apply( ( Compound) Compound.nil, ( Flowable) null, globals).crossCons( env.lookupVariable( RuleSymbols.ParamsSymbol).crossAppend( ( Flowable) Compound.nil))), ( Flowable) null, globals).crossCons( ( Flowable) Compound.nil)), ( Flowable) null, globals);
		}

		/// <summary>
		/// Dispatches continuations for the GenericInternalFunction and GenericPromise objects this
		/// closure creates. The label picks the step, and state holds the values captured at
		/// creation in the same order. For flatmap continuations arg is the next frame, while
		/// promise labels 16, 10, 8 and 1 ignore arg and resume from the stored pframe. Each case
		/// must match the argument layout of its creation site, or state is read in the wrong
		/// order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			/* Set of foward internal functions */
			Flowable result = null;
			switch( label)
			{
				case 19:
					// Labels 19, 17, 9 and 0 come from apply's CallXOperatorSymbol path. They take
					// the head of arg as the frame, extend the closure's own env with it through
					// the static InternalFunction.addjoinresult, and build that rule's output;
					// globals is the only captured value.
					InternalFunction.addjoinresult = this.env.adjoin( ( Frame) arg.getHead());
					result = BuildFirstResult( InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 18:
					result = MatchSegmentLoop( ( Compound) state[0], ( Compound) state[1], ( Frame) arg, ( Environment) state[2], (Globals)state[3]);
					break;
				case 17:
					InternalFunction.addjoinresult = this.env.adjoin( ( Frame) arg.getHead());
					result = BuildSecondResult( InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 16:
					// state[0] is the cell where the previous match succeeded, so its cdr moves
					// the search to the next split.
					result = MatchSegmentIterate( ((Compound) state[0]).cdr, ( Compound) state[1], ( Frame) state[2], ( Environment) state[3], (Globals)state[4]);
					break;
				case 15:
					result = MatchWholeSegment( ( Compound) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
					break;
				case 14:
					result = MatchSegmentBegin( ( Compound) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
					break;
				case 13:
					result = MatchSegmentRun( ( Compound) state[0], ( Compound) state[1], ( Frame) arg, ( Environment) state[2], (Globals)state[3]);
					break;
				case 12:
					result = BindSingle( ( Sexp) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
					break;
				case 11:
					result = BindFirstPattern( ( Compound) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
					break;
				case 10:
					result = MatchStringSegment( ((Compound) state[0]).cdr, ( Compound) state[1], ( Frame) state[2], ( Environment) state[3], (Globals)state[4]);
					break;
				case 9:
					InternalFunction.addjoinresult = this.env.adjoin( ( Frame) arg.getHead());
					result = BuildThirdResult( InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 8:
					result = MatchLeftSegmentRun( ((Compound) state[0]).cdr, ( Compound) state[1], ( Frame) state[2], ( Environment) state[3], (Globals)state[4]);
					break;
				case 7:
					result = MatchLeftWhole( ( Compound) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
					break;
				case 6:
					result = MatchRightWhole( ( Compound) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
					break;
				case 5:
					result = MatchRightFirst( ( Compound) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
					break;
				case 4:
					result = MatchRightSegmentRun( ( Compound) state[0], ( Compound) state[1], ( Frame) arg, ( Environment) state[2], (Globals)state[3]);
					break;
				case 3:
					result = BindRightSingle( ( Sexp) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
					break;
				case 2:
					result = BindRightFirst( ( Compound) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
					break;
				case 1:
					result = MatchRightStringSegment( ((Compound) state[0]).cdr, ( Compound) state[1], ( Frame) state[2], ( Environment) state[3], (Globals)state[4]);
					break;
				case 0:
					InternalFunction.addjoinresult = this.env.adjoin( ( Frame) arg.getHead());
					result = BuildSchemeResult( InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects which of the four rules apply runs; the constructor sets it.
		/// </summary>
		public int closureid = 0;
		public SchemeRuleClosure( int cid,  Environment env, Globals globals) : base( env) { closureid = cid;}

		/// <summary>
		/// Runs the rule chosen by closureid on args. When the match yields frames and exp is not
		/// CallXOperatorSymbol, only the first frame is used and the output is built at once. With
		/// CallXOperatorSymbol, every frame is flatmapped into an output through that rule's label,
		/// giving a stream of results.
		/// </summary>
		public override Flowable apply( Compound args,  Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable internalres = null;
			switch( closureid)
			{
				case 3:
				{
					internalres = MatchSingleHead( args, env, globals);
					if( internalres != KStream.theEmptyStream )
					{
						// exp is compared by reference with CallXOperatorSymbol, and that
						// comparison chooses between one result and a stream of results.
						if( exp != RuleSymbols.CallXOperatorSymbol )
						{
							// adjoin puts the first frame's pattern variables in scope for the
							// lookups in the Build method.
							result = BuildFirstResult(env.adjoin( ( Frame) internalres.getHead()), globals);
						}
						else
						{
							result = internalres.flatmap( new GenericInternalFunction( this, 19, globals));
						}
					}
				}
				break;
				case 2:
				{
					internalres = StartMatchPair( args, env, globals);
					if( internalres != KStream.theEmptyStream )
					{
						if( exp != RuleSymbols.CallXOperatorSymbol )
						{
							result = BuildSecondResult(env.adjoin( ( Frame) internalres.getHead()), globals);
						}
						else
						{
							result = internalres.flatmap( new GenericInternalFunction( this, 17, globals));
						}
					}
				}
				break;
				case 1:
				{
					internalres = MatchLeftAlternatives( args, env, globals);
					if( internalres != KStream.theEmptyStream )
					{
						if( exp != RuleSymbols.CallXOperatorSymbol )
						{
							result = BuildThirdResult(env.adjoin( ( Frame) internalres.getHead()), globals);
						}
						else
						{
							result = internalres.flatmap( new GenericInternalFunction( this, 9, globals));
						}
					}
				}
				break;
				case 0:
				{
					internalres = MatchSchemeArgs( args, env, globals);
					if( internalres != KStream.theEmptyStream )
					{
						if( exp != RuleSymbols.CallXOperatorSymbol )
						{
							result = BuildSchemeResult(env.adjoin( ( Frame) internalres.getHead()), globals);
						}
						else
						{
							result = internalres.flatmap( new GenericInternalFunction( this, 0, globals));
						}
					}
				}
				break;
			}
			// On no match, CallXOperatorSymbol gives the empty stream, a SymbolAtom exp is
			// returned as it is, and any other exp raises OutOfTheLanguageException.
			if( internalres == KStream.theEmptyStream )
			{
				if( exp == RuleSymbols.CallXOperatorSymbol )
				{
					result = KStream.theEmptyStream;
				}
				else if( exp is SymbolAtom )
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException( exp);
				}
			}
			return result;
		}

		/// <summary>
		/// A copy keeps the rule id and takes the given environment; globals is passed as null.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new SchemeRuleClosure(closureid, env, null);
		}

		/// <summary>
		/// Matcher object for rule 0, handed to MatchSchArgs. Its match method checks a
		/// FuncallSymbol form whose first argument is a GenericIdSymbol form: that form holds a
		/// string passing the seven-character suffix test plus exactly one more argument. The
		/// funcall's remaining arguments form Params. It repeats the funcall part of rules 1 and 2
		/// with its own continuation labels 0 to 4.
		/// </summary>
		[System.Serializable]
		public class PatternMatcher : SchMatcherFunc
		{
			/// <summary>
			/// The methods below take their own env parameter, which hides this field inside them.
			/// </summary>
			private  Environment env = null;
			public PatternMatcher( Environment e) : base()
			{
				env = e;
			}
			public Flowable MatchTopLevel( Sexp exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.FuncallSymbol)) != null )
				{
					return MatchListItems(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// The first funcall argument goes through MatchListFirst, and label 4 matches the
			/// remaining arguments as Params for each frame. A funcall with no arguments fails.
			/// </summary>
			public Flowable MatchListItems( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( exp != Compound.nil )
				{
					Flowable aSchResult = MatchListFirst( exp.car, cframe, env, globals);
					return aSchResult.flatmap( new GenericInternalFunction( this, 4, exp.cdr, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchListStart( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				return MatchListSegments( exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Params walk: it fails if any argument is an argumentless NothingSymbol form, and it
			/// resumes through label 3 when a step yields several frames.
			/// </summary>
			public Flowable MatchListSegments( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
			{
				Flowable aSchResult = null;
				Frame nframe = cframe;
				 SegmentAtom nseg = new SegmentAtom( iseg, exp);
				cframe = cframe.addBinding( new Binding( RuleSymbols.ParamsSymbol, ( Flowable) nseg));
				while( exp != Compound.nil )
				{
					if( ( aSchResult = MatchSingleItem( exp.car, nframe, env, globals)) != KStream.theEmptyStream )
					{
						exp = exp.cdr;
						if( aSchResult.isSingletonStream() )
						{
							 nframe = ( Frame) aSchResult.getHead();
						}
						else
						{
							return aSchResult.flatmap( new GenericInternalFunction( this, 3, exp, iseg, env, globals));
						}
					}
					else
					{
						return MatchListEnd( exp, cframe, env, globals);
					}
					nseg.setEnd( exp);
				}
				return MatchListEnd( exp, cframe, env, globals);
			}

			public Flowable MatchSingleItem( Sexp exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( MatchSingleRest( exp, cframe, env, globals) != KStream.theEmptyStream )
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}

			public Flowable MatchListEnd( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( exp == Compound.nil )
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSingleRest( Sexp exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.NothingSymbol)) != null )
				{
					return MatchListTail(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchListTail( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( exp == Compound.nil )
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Matches the GenericIdSymbol form, then label 2 binds CreateFunctionSymbol to the
			/// whole form.
			/// </summary>
			public Flowable MatchListFirst( Sexp exp,  Frame cframe,  Environment env, Globals globals)
			{
				Flowable aSchResult = null;
				aSchResult = MatchListBody( exp, cframe, env, globals);
				return aSchResult.flatmap( new GenericInternalFunction( this, 2, exp, env, globals));
			}

			public Flowable BindListItem( Sexp exp,  Frame cframe,  Environment env, Globals globals)
			{
				cframe = cframe.addBinding( new Binding( RuleSymbols.CreateFunctionSymbol, ( Flowable) exp));
				return cframe;
			}

			public Flowable MatchListBody( Sexp exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.GenericIdSymbol)) != null )
				{
					return MatchListRest(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchListRest( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( exp != Compound.nil )
				{
					Flowable aSchResult = MatchListString( exp.car, cframe, env, globals);
					return aSchResult.flatmap( new GenericInternalFunction( this, 1, exp.cdr, env, globals));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable BindListFirst( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( exp != Compound.nil && exp.cdr == Compound.nil )
				{
					cframe = cframe.addBinding( new Binding( RuleSymbols.ClassTypeSymbol, ( Flowable)exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchListString( Sexp exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( exp is StringAtom )
				{
					return MatchListStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchListStringChars( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				return MatchListStringSegment( exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// FactoryNameSymbol gets the prefix before a seven-character rest that passes
			/// MatchListSevenForm. Label 0 resumes with the next split from pframe.
			/// </summary>
			public Flowable MatchListStringSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env, Globals globals)
			{
				 Frame pframe = cframe;
				Flowable aSchResult = null;
				 SegmentAtom nseg = new SegmentAtom( iseg, exp);
				cframe = cframe.addBinding( new Binding( RuleSymbols.FactoryNameSymbol, ( Flowable) nseg));
				while( exp != Compound.nil )
				{
					if( (aSchResult = MatchListSevenForm( exp, cframe, env, globals)) != KStream.theEmptyStream )
					{
						return aSchResult.interleave( new GenericPromise( this, 0, exp, iseg, pframe, env, globals));
					}
					exp = exp.cdr;
					nseg.setEnd( exp);
				}
				return MatchListSevenForm( exp, cframe, env, globals);
			}

			public Flowable MatchListSevenForm( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				if( exp.Length() == 7 )
				{
					bool IgnoreErrorValue2;
					if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterDot)) )
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterCapitalC)) )
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = exp.cdr;
							if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterR)) )
							{
								return KStream.theEmptyStream;
							}
							else
							{
								exp = exp.cdr;
								if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterE)) )
								{
									return KStream.theEmptyStream;
								}
								else
								{
									exp = exp.cdr;
									if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterA)) )
									{
										return KStream.theEmptyStream;
									}
									else
									{
										exp = exp.cdr;
										if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterT)) )
										{
											return KStream.theEmptyStream;
										}
										else
										{
											exp = exp.cdr;
											if( !(IgnoreErrorValue2 = exp.car.equalp( RuleLiterals.CharacterE)) )
											{
												return KStream.theEmptyStream;
											}
											else
											{
												exp = exp.cdr;
												return cframe;
											}
										}
									}
								}
							}
						}
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Continuations for PatternMatcher, numbered independently of the outer closure's
			/// labels. Label 0 is the only promise; it resumes the string split one cell further
			/// on.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				/* Set of foward internal functions */
				Flowable result = null;
				switch( label)
				{
					case 4:
						result = MatchListStart( ( Compound) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
						break;
					case 3:
						result = MatchListSegments( ( Compound) state[0], ( Compound) state[1], ( Frame) arg, ( Environment) state[2], (Globals)state[3]);
						break;
					case 2:
						result = BindListItem( ( Sexp) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
						break;
					case 1:
						result = BindListFirst( ( Compound) state[0], ( Frame) arg, ( Environment) state[1], (Globals)state[2]);
						break;
					case 0:
						result = MatchListStringSegment( ((Compound) state[0]).cdr, ( Compound) state[1], ( Frame) state[2], ( Environment) state[3], (Globals)state[4]);
						break;
				}
				return result;
			}

			/// <summary>
			/// Entry point reached through SchMatcherFunc. It extends the given frame, and
			/// successful frames carry the ClassType, FactoryName, CreateFunction and Params
			/// bindings.
			/// </summary>
			public override Flowable match( Sexp exp,  Frame cframe,  Environment env, Globals globals)
			{
				return MatchTopLevel( exp, cframe, env, globals);
			}
		}
	}
}
