/*
 * Four rewrite closures, chosen by closureid, each match a single-argument list against a fixed
 * shape, bind its parts in a Frame, and build a new expression from those bindings. apply runs the
 * match, adjoins a resulting frame to the closure's environment, and then runs a builder method
 * that looks up the bound symbols and applies functions found in that environment. Each match is
 * written in continuation style: partial results are Flowable streams of frames, and every flatmap
 * or interleave step carries a numeric label that call dispatches to the next method.
 * KStream.theEmptyStream signals a failed match at every stage.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	/// <summary>
	/// Instances differ only in closureid and the environment given to the ClosureAtom base. The
	/// same match and build methods serve every instance.
	/// </summary>
	[Serializable]
	public class ExpressionClosure : ClosureAtom
	{
		/// <summary>
		/// Entry match for closureid 3. Args must hold exactly one element. The condition is true
		/// only when exp is non-nil and its cdr is nil, so an empty list or a list of two or more
		/// gives the empty stream. Matching starts from the empty PairFrame.
		/// </summary>
		public Flowable EvaluateHead(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateOperandThen( exp.car , frame , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the compound first and binds SymbolExpression last, through label 13. Every
		/// successful frame therefore also carries the argument exactly as it was passed, not the
		/// value returned by wfeCheckExpression.
		/// </summary>
		public Flowable EvaluateOperandThen(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable readmoptdecl = null;
			readmoptdecl = EvaluateIfCompound( exp , cframe , env , globals ) ;
			return readmoptdecl.flatmap( new GenericInternalFunction
										(
											this ,
											13 ,
											new object[] { exp , env , globals }
										)
									) ;
		}

		/// <summary>
		/// Continuation for label 13. addBinding returns the extended frame, and that frame itself
		/// is returned as the result.
		/// </summary>
		public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolExpression , ((Flowable)(exp))) );
			return cframe;
		}

		/// <summary>
		/// wfeCheckExpression returns null for an expression it rejects, which ends the match.
		/// Otherwise its result is cast to Compound and matched element by element.
		/// </summary>
		public Flowable EvaluateIfCompound(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression( exp )) != null)
			{
				return EvaluateRestOfCompound( ((Compound)(exp)) , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The car must match one of two operator keywords. Each matching frame is then passed by
		/// label 12 to BindOperands, which handles the remaining elements. A nil compound cannot
		/// match.
		/// </summary>
		public Flowable EvaluateRestOfCompound(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable readmoptdecl = null;
				readmoptdecl = EvaluateOperator( exp.car , cframe , env , globals ) ;
				return readmoptdecl.flatmap( new GenericInternalFunction
											(
												this ,
												12 ,
												new object[] { exp.cdr , env , globals }
											)
										) ;
			}
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first three operands in order to SymbolModifiers, SymbolType and SymbolName,
		/// and binds whatever follows to SymbolRest. Example: for operands (m t n a b),
		/// Modifiers=m, Type=t, Name=n and Rest is the segment a b. Fewer than three operands give
		/// the empty stream.
		/// </summary>
		public Flowable BindOperands(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			bool atEnd = exp == Compound.nil;
			if(atEnd == false)
			{
				cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolModifiers , ((Flowable)(exp.car))) );
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			atEnd = exp == Compound.nil;
			if(atEnd == false)
			{
				cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolType , ((Flowable)(exp.car))) );
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			atEnd = exp == Compound.nil;
			if(atEnd == false)
			{
				cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolName , ((Flowable)(exp.car))) );
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Both segment arguments are the same list, so the whole remaining tail becomes Rest,
			// possibly empty.
			return BindSegment( exp , exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// The SegmentAtom runs from exp up to Compound.nil, so it covers everything left. The iseg
		/// parameter is not read.
		/// </summary>
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolRest , ((Flowable)(new SegmentAtom( exp , Compound.nil )))) );
		}

		/// <summary>
		/// Tries the operator keywords through InterleaveWithPromise. Each frame that results is
		/// then extended by label 11, which binds the operator itself to SymbolFunctor.
		/// </summary>
		public Flowable EvaluateOperator(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable readmoptdecl = null;
			readmoptdecl = InterleaveWithPromise( exp , cframe , env , globals ) ;
			return readmoptdecl.flatmap( new GenericInternalFunction
										(
											this ,
											11 ,
											new object[] { exp , env , globals }
										)
									) ;
		}

		public Flowable BindValue(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolFunctor , ((Flowable)(exp))) );
			return cframe;
		}

		/// <summary>
		/// The match against SymbolVbSubDeclKeyword runs now. The match against
		/// SymbolVbEventDeclKeyword is deferred in a GenericPromise (label 10) and merged by
		/// interleave, so either keyword is accepted. cstore keeps the frame as it was on entry for
		/// the deferred branch.
		/// </summary>
		public Flowable InterleaveWithPromise(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame cstore = cframe;
			Flowable readmoptdecl = null;
			readmoptdecl = MatchDefineKeyword( exp , cframe , env , globals ) ;
			return readmoptdecl.interleave( new GenericPromise
										(
											this ,
											10 ,
											new object[] { exp , cstore , env , globals }
										)
									) ;
		}

		/// <summary>
		/// Accepts the keyword itself, or a typed expression whose inner expression equals it. On a
		/// match the frame passes through unchanged, because a keyword binds nothing.
		/// </summary>
		public Flowable MatchElseKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp.equalp( SymbolCatalog.SymbolVbEventDeclKeyword ) || (exp.typedExpressionp() && exp.getExpression().equalp( SymbolCatalog.SymbolVbEventDeclKeyword ))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Same test as MatchElseKeyword, but against SymbolVbSubDeclKeyword. This is the branch
		/// InterleaveWithPromise evaluates eagerly.
		/// </summary>
		public Flowable MatchDefineKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp.equalp( SymbolCatalog.SymbolVbSubDeclKeyword ) || (exp.typedExpressionp() && exp.getExpression().equalp( SymbolCatalog.SymbolVbSubDeclKeyword ))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Runs the function bound to SymbolGetCustommapModifiers on the matched expression with no
		/// arguments. The rewrite in DefineAndRewrite happens only when that result's head is
		/// Globals.FALSE. Any other result returns the bound SymbolExpression unchanged.
		/// </summary>
		public Flowable RunGuardedDefinition(Environment env,Globals globals)
		{
			// The call's argument list is Compound.nil and its exp parameter is null.
			return (MUtils.the_sexecuting( SymbolCatalog.SymbolGetCustommapModifiers , env.lookupVariable( SymbolCatalog.SymbolExpression))).apply(Compound.nil,null,globals).getHead() == Globals.FALSE ? DefineAndRewrite( env , globals ) : env.lookupVariable( SymbolCatalog.SymbolExpression ) ;
		}

		/// <summary>
		/// Defines SymbolNewModifiers as SymbolAddStaticToModifiers applied to the bound modifiers.
		/// forceAllSolutions makes the definition take effect before the next steps read it.
		/// </summary>
		public Flowable DefineAndRewrite(Environment env,Globals globals)
		{
			((Sexp)(env.defineVariable( SymbolCatalog.SymbolNewModifiers , (env.lookupVariable( SymbolCatalog.SymbolAddStaticToModifiers)).apply((env.lookupVariable( SymbolCatalog.SymbolModifiers).crossCons(Compound.nil)),null,globals)))).forceAllSolutions();
			// notMain is Globals.FALSE when SymbolEqualQ reports that the bound name equals
			// AtomLiterals.MainAtom, and Globals.TRUE otherwise.
			Flowable notMain = null;
			if(((env.lookupVariable( SymbolCatalog.SymbolEqualQ)).apply((env.lookupVariable( SymbolCatalog.SymbolName).crossCons(((Sexp)(AtomLiterals.MainAtom)).crossCons(Compound.nil))),null,globals)).getHead() != Globals.FALSE)
			{
				// The statement that follows leaves SymbolNewModifiers as it is when the name is
				// Main. For any other name it replaces them with
				// SymbolMakeDefaultVisibilityInternal applied to them.
				Flowable _Output_ = Globals.FALSE;
				notMain = _Output_;
			}
			else notMain = Globals.TRUE;
			(notMain.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable( SymbolCatalog.SymbolNewModifiers , (env.lookupVariable( SymbolCatalog.SymbolMakeDefaultVisibilityInternal)).apply((env.lookupVariable( SymbolCatalog.SymbolNewModifiers).crossAppend(Compound.nil)),null,globals))).forceAllSolutions();
			// Evaluates the bound functor in the optimized environment and applies the result to
			// (NewModifiers Type Name . Rest). Example: for (kw m t n a), where n is not Main, the
			// result is kw applied to the rewritten m followed by t, n and a.
			return (env.lookupVariable( SymbolCatalog.SymbolEval)).apply((env.lookupVariable( SymbolCatalog.SymbolFunctor).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil))),null,globals).apply((env.lookupVariable( SymbolCatalog.SymbolNewModifiers).crossCons(env.lookupVariable( SymbolCatalog.SymbolType ).crossCons(env.lookupVariable( SymbolCatalog.SymbolName ).crossCons(env.lookupVariable( SymbolCatalog.SymbolRest ).crossAppend(Compound.nil))))), null , globals );
		}

		/// <summary>
		/// Entry match for closureid 2. Like EvaluateHead, it requires exactly one argument.
		/// </summary>
		public Flowable EvaluateFirstDefine(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateCheckedExpression( exp.car , frame , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A null result from wfeCheckExpression ends the match with the empty stream.
		/// </summary>
		public Flowable EvaluateCheckedExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression( exp )) != null)
			{
				return EvaluateRestOfDefine( ((Compound)(exp)) , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the operator keyword on the car. Label 8 then splits the remaining elements into
		/// a leading run and a trailing run.
		/// </summary>
		public Flowable EvaluateRestOfDefine(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable readmoptdecl = null;
				readmoptdecl = EvaluateOperandForList( exp.car , cframe , env , globals ) ;
				return readmoptdecl.flatmap( new GenericInternalFunction
											(
												this ,
												8 ,
												new object[] { exp.cdr , env , globals }
											)
										) ;
			}
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the two-part split, with the first segment beginning at the head of the operand
		/// list.
		/// </summary>
		public Flowable BuildSegmentSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return CollectSegmentWithHead( exp , exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Binds SymbolNonModifiers to the longest leading run of elements that are not of type
		/// SymbolRModifier. The rest of the list goes to FinishSegmentCollection.
		/// </summary>
		public Flowable CollectSegmentWithHead(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable cond = null;
			Frame topframe = cframe;
			// The segment starts empty, with its start equal to its end. It is bound before the
			// loop, and setEnd then widens that same SegmentAtom after each element is accepted.
			SegmentAtom iseg1 = new SegmentAtom( iseg , exp );
			// The binding goes into cframe, but the element checks use topframe. This keeps the
			// segment binding separate from frames produced by the per-element tests.
			cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolNonModifiers , ((Flowable)(iseg1))) );
			while(exp != Compound.nil)
			{
				// CheckStreamNotEmpty succeeds when the element is not an RModifier. The first
				// element that is an RModifier stops the run and starts the second segment.
				if((cond = CheckStreamNotEmpty( exp.car , topframe , env , globals )) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame lets the loop continue in place. Anything else is resumed per
					// frame through label 7, which rebuilds the segment from iseg to the current
					// position.
					if(cond.isSingletonStream())
					{
						topframe = ((Frame)(cond.getHead()));
					}
					else
					{
						return cond.flatmap( new GenericInternalFunction
													(
														this ,
														7 ,
														new object[] { exp , iseg , env , globals }
													)
												) ;
					}
				}
				else
				{
					// The current element is the first one outside the leading run.
					return FinishSegmentCollection( exp , cframe , env , globals ) ;
				}
				// This runs only after exp has advanced, so the segment covers exactly the
				// accepted elements. Example: for (a b M), the segment becomes a, then a b.
				iseg1.setEnd(((Flowable)(exp)));
			}
			return FinishSegmentCollection( exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Inverts CheckTypeOfSegment. It returns the frame when the element is not an RModifier,
		/// and the empty stream when it is one.
		/// </summary>
		public Flowable CheckStreamNotEmpty(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(CheckTypeOfSegment( exp , cframe , env , globals ) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Both segment arguments start at the same element, so the Modifiers segment starts empty.
		/// </summary>
		public Flowable FinishSegmentCollection(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return CollectSegmentWithValue( exp , exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Binds SymbolModifiers to the run of RModifier elements that follows. The match succeeds
		/// only if that run reaches the end of the list. Example: (a M) binds NonModifiers=a and
		/// Modifiers=M. (a M b) fails, because b is left over.
		/// </summary>
		public Flowable CollectSegmentWithValue(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable cond = null;
			Frame topframe = cframe;
			SegmentAtom iseg1 = new SegmentAtom( iseg , exp );
			cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolModifiers , ((Flowable)(iseg1))) );
			while(exp != Compound.nil)
			{
				// A non-RModifier element stops the run. ReturnFrameIfNil then rejects it, since
				// elements remain.
				if((cond = CheckTypeOfOperand( exp.car , topframe , env , globals )) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(cond.isSingletonStream())
					{
						topframe = ((Frame)(cond.getHead()));
					}
					else
					{
						return cond.flatmap( new GenericInternalFunction
													(
														this ,
														6 ,
														new object[] { exp , iseg , env , globals }
													)
												) ;
					}
				}
				else
				{
					// exp is non-nil at this point, so the result is the empty stream.
					return ReturnFrameIfNil( exp , cframe , env , globals ) ;
				}
				iseg1.setEnd(((Flowable)(exp)));
			}
			// The loop has consumed the whole list, so this returns the frame with both segments
			// bound.
			return ReturnFrameIfNil( exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Type test through AMHelper.isType against SymbolRModifier. It binds nothing and returns
		/// the frame unchanged on success.
		/// </summary>
		public Flowable CheckTypeOfOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!AMHelper.isType(SymbolCatalog.SymbolRModifier,((Sexp)(exp)),env,globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Succeeds only when the whole list has been consumed.
		/// </summary>
		public Flowable ReturnFrameIfNil(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same type test as CheckTypeOfOperand. It is used only through its negation in
		/// CheckStreamNotEmpty.
		/// </summary>
		public Flowable CheckTypeOfSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!AMHelper.isType(SymbolCatalog.SymbolRModifier,((Sexp)(exp)),env,globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Matches either operator keyword, then uses label 5 to bind the operator to SymbolFunctor
		/// in each matching frame.
		/// </summary>
		public Flowable EvaluateOperandForList(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable readmoptdecl = null;
			readmoptdecl = InterleaveWithLambdaCheck( exp , cframe , env , globals ) ;
			return readmoptdecl.flatmap( new GenericInternalFunction
										(
											this ,
											5 ,
											new object[] { exp , env , globals }
										)
									) ;
		}

		/// <summary>
		/// Continuation for label 5. It returns the extended frame.
		/// </summary>
		public Flowable BindValueOnly(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolFunctor , ((Flowable)(exp))) );
			return cframe;
		}

		/// <summary>
		/// Checks SymbolClassKeyword eagerly and SymbolVbRedimArrayKeyword through a promise (label
		/// 4). interleave merges both, so either keyword matches.
		/// </summary>
		public Flowable InterleaveWithLambdaCheck(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame cstore = cframe;
			Flowable readmoptdecl = null;
			readmoptdecl = MatchQuoteKeyword( exp , cframe , env , globals ) ;
			return readmoptdecl.interleave( new GenericPromise
										(
											this ,
											4 ,
											new object[] { exp , cstore , env , globals }
										)
									) ;
		}

		/// <summary>
		/// Tests for SymbolVbRedimArrayKeyword, directly or inside a typed expression.
		/// </summary>
		public Flowable MatchLambdaKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp.equalp( SymbolCatalog.SymbolVbRedimArrayKeyword ) || (exp.typedExpressionp() && exp.getExpression().equalp( SymbolCatalog.SymbolVbRedimArrayKeyword ))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Tests for SymbolClassKeyword, directly or inside a typed expression.
		/// </summary>
		public Flowable MatchQuoteKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp.equalp( SymbolCatalog.SymbolClassKeyword ) || (exp.typedExpressionp() && exp.getExpression().equalp( SymbolCatalog.SymbolClassKeyword ))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Defines SymbolNewModifiers by passing the bound modifiers through
		/// SymbolAddStaticToModifiers and then SymbolMakeDefaultVisibilityInternal.
		/// forceAllSolutions completes the definition before the next statement reads it.
		/// </summary>
		public Flowable RunRewriteAndApply(Environment env,Globals globals)
		{
			((Sexp)(env.defineVariable( SymbolCatalog.SymbolNewModifiers , (env.lookupVariable( SymbolCatalog.SymbolMakeDefaultVisibilityInternal)).apply(((env.lookupVariable( SymbolCatalog.SymbolAddStaticToModifiers)).apply((env.lookupVariable( SymbolCatalog.SymbolModifiers).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals)))).forceAllSolutions();
			// Applies the evaluated functor to the NonModifiers elements followed by the new
			// modifiers. The modifiers move to the end of the rebuilt list, even if other elements
			// followed them in the input.
			return (env.lookupVariable( SymbolCatalog.SymbolEval)).apply((env.lookupVariable( SymbolCatalog.SymbolFunctor).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil))),null,globals).apply((env.lookupVariable( SymbolCatalog.SymbolNonModifiers).crossAppend(env.lookupVariable( SymbolCatalog.SymbolNewModifiers ).crossAppend(Compound.nil))), null , globals );
		}

		/// <summary>
		/// Entry match for closureid 1. It requires exactly one argument.
		/// </summary>
		public Flowable EvaluateFirstCall(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateFunctorCall( exp.car , frame , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// wfeFunctorCheckExpression is given SymbolDefListKeyword. On success only the cdr is
		/// matched further, so the keyword itself is not bound.
		/// </summary>
		public Flowable EvaluateFunctorCall(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.SymbolDefListKeyword)) != null)
			{
				return BindHeadAndRest( ((Compound)(exp)).cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first operand to SymbolModifiers and the rest to SymbolRest. An operand list
		/// with no elements gives the empty stream.
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			bool atEnd = exp == Compound.nil;
			if(atEnd == false)
			{
				cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolModifiers , ((Flowable)(exp.car))) );
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentAtom( exp , exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// As in BindSegment, the remaining tail becomes Rest up to Compound.nil.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolRest , ((Flowable)(new SegmentAtom( exp , Compound.nil )))) );
		}

		/// <summary>
		/// Applies the value bound to SymbolDefListKeyword to a list whose head is the result of
		/// SymbolAddStaticToModifiers on the modifiers and whose tail is the elements of Rest.
		/// </summary>
		public Flowable ApplyLookupCrossCons(Environment env,Globals globals)
		{
			return (env.lookupVariable( SymbolCatalog.SymbolDefListKeyword)).apply((env.lookupVariable( SymbolCatalog.SymbolAddStaticToModifiers)).apply((env.lookupVariable( SymbolCatalog.SymbolModifiers).crossCons(Compound.nil)),null,globals).crossCons(env
									.lookupVariable( SymbolCatalog.SymbolRest ).crossAppend(Compound.nil)),null,globals);
		}

		/// <summary>
		/// Entry match for closureid 0. It requires exactly one argument.
		/// </summary>
		public Flowable EvaluateFirstArgument(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateFunctorOperand( exp.car , frame , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The head must satisfy wfeFunctorCheckExpression with SymbolDefKeyword. Only the operands
		/// after it are split into segments.
		/// </summary>
		public Flowable EvaluateFunctorOperand(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.SymbolDefKeyword)) != null)
			{
				return EvaluateRestOfFunctor( ((Compound)(exp)).cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the split with an empty NonModifiers segment at the first operand.
		/// </summary>
		public Flowable EvaluateRestOfFunctor(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return CollectFunctorSegment( exp , exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Same algorithm as CollectSegmentWithHead: a leading run of non-RModifier elements is
		/// bound to SymbolNonModifiers and widened by setEnd. Non-singleton results resume through
		/// label 1.
		/// </summary>
		public Flowable CollectFunctorSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable cond = null;
			Frame topframe = cframe;
			SegmentAtom iseg1 = new SegmentAtom( iseg , exp );
			cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolNonModifiers , ((Flowable)(iseg1))) );
			while(exp != Compound.nil)
			{
				// CheckFunctorStream succeeds for non-RModifier elements, so the first RModifier
				// ends the leading run.
				if((cond = CheckFunctorStream( exp.car , topframe , env , globals )) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(cond.isSingletonStream())
					{
						topframe = ((Frame)(cond.getHead()));
					}
					else
					{
						return cond.flatmap( new GenericInternalFunction
													(
														this ,
														1 ,
														new object[] { exp , iseg , env , globals }
													)
												) ;
					}
				}
				else
				{
					return FinishFunctorCollection( exp , cframe , env , globals ) ;
				}
				iseg1.setEnd(((Flowable)(exp)));
			}
			return FinishFunctorCollection( exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Negates CheckTypeOfArgument. It returns the frame when the element is not an RModifier.
		/// </summary>
		public Flowable CheckFunctorStream(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(CheckTypeOfArgument( exp , cframe , env , globals ) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Hands the rest of the list to CollectOperandSegments, which starts with an empty
		/// Modifiers segment.
		/// </summary>
		public Flowable FinishFunctorCollection(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return CollectOperandSegments( exp , exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Binds SymbolModifiers to the trailing run of RModifier elements. Non-singleton results
		/// resume through label 0. A non-RModifier element after that run makes ReturnFrameIfEmpty
		/// reject the match.
		/// </summary>
		public Flowable CollectOperandSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable cond = null;
			Frame topframe = cframe;
			SegmentAtom iseg1 = new SegmentAtom( iseg , exp );
			cframe = cframe.addBinding( new Binding ( SymbolCatalog.SymbolModifiers , ((Flowable)(iseg1))) );
			while(exp != Compound.nil)
			{
				if((cond = CheckTypeOfItem( exp.car , topframe , env , globals )) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(cond.isSingletonStream())
					{
						topframe = ((Frame)(cond.getHead()));
					}
					else
					{
						return cond.flatmap( new GenericInternalFunction
													(
														this ,
														0 ,
														new object[] { exp , iseg , env , globals }
													)
												) ;
					}
				}
				else
				{
					return ReturnFrameIfEmpty( exp , cframe , env , globals ) ;
				}
				iseg1.setEnd(((Flowable)(exp)));
			}
			return ReturnFrameIfEmpty( exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Type test used by CollectOperandSegments. It returns the frame unchanged on success.
		/// </summary>
		public Flowable CheckTypeOfItem(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!AMHelper.isType(SymbolCatalog.SymbolRModifier,((Sexp)(exp)),env,globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Succeeds only when the operand list is exhausted.
		/// </summary>
		public Flowable ReturnFrameIfEmpty(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Type test that CheckFunctorStream inverts.
		/// </summary>
		public Flowable CheckTypeOfArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!AMHelper.isType(SymbolCatalog.SymbolRModifier,((Sexp)(exp)),env,globals))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}

		/// <summary>
		/// Applies the value bound to SymbolDefKeyword to the NonModifiers elements followed by the
		/// elements of SymbolAddStaticToModifiers applied to the modifiers.
		/// </summary>
		public Flowable BuildAppendCall(Environment env,Globals globals)
		{
			return (env.lookupVariable( SymbolCatalog.SymbolDefKeyword)).apply((env.lookupVariable( SymbolCatalog.SymbolNonModifiers)).crossAppend((env.lookupVariable( SymbolCatalog.SymbolAddStaticToModifiers)).apply((env.lookupVariable( SymbolCatalog.SymbolModifiers).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals);
		}

		/// <summary>
		/// Dispatches every continuation created in this class. The label chooses the method, and
		/// state holds the values captured when the continuation was created. For most labels arg
		/// is the frame produced by the previous step. A label not listed returns null.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable returnvalue = null;
			switch(label)
			{
				// Labels 14, 9, 3 and 2 finish the four matches under SymbolCallXOperator. Each
				// takes a frame from arg.getHead(), adjoins it to the closure's env field, and
				// runs the matching builder. state holds only globals.
				case 14:
					// The adjoined environment is stored in InternalFunction.addjoinresult and
					// read back on the next line.
					InternalFunction.addjoinresult = env.adjoin( (Frame)(arg.getHead()) );
					returnvalue = RunGuardedDefinition( ((Environment)(InternalFunction.addjoinresult)) , ((Globals)(state[0])) ) ;
					break;
				case 13:
					returnvalue = BindExpression( ((Sexp)(state[0])) , ((Frame)(arg)) , ((Environment)(state[1])) , ((Globals)(state[2])) ) ;
					break;
				case 12:
					returnvalue = BindOperands( ((Compound)(state[0])) , ((Frame)(arg)) , ((Environment)(state[1])) , ((Globals)(state[2])) ) ;
					break;
				case 11:
					returnvalue = BindValue( ((Sexp)(state[0])) , ((Frame)(arg)) , ((Environment)(state[1])) , ((Globals)(state[2])) ) ;
					break;
				case 10:
					// The deferred keyword branch receives the frame saved at entry from state[1],
					// not arg.
					returnvalue = MatchElseKeyword( ((Sexp)(state[0])) , ((Frame)(state[1])) , ((Environment)(state[2])) , ((Globals)(state[3])) ) ;
					break;
				case 9:
					InternalFunction.addjoinresult = env.adjoin( (Frame)(arg.getHead()) );
					returnvalue = RunRewriteAndApply( ((Environment)(InternalFunction.addjoinresult)) , ((Globals)(state[0])) ) ;
					break;
				case 8:
					returnvalue = BuildSegmentSequence( ((Compound)(state[0])) , ((Frame)(arg)) , ((Environment)(state[1])) , ((Globals)(state[2])) ) ;
					break;
				case 7:
					// Labels 7, 6, 1 and 0 resume a segment loop with the remaining list and the
					// segment start saved in state.
					returnvalue = CollectSegmentWithHead( ((Compound)(state[0])) , ((Compound)(state[1])) , ((Frame)(arg)) , ((Environment)(state[2])) , ((Globals)(state[3])) ) ;
					break;
				case 6:
					returnvalue = CollectSegmentWithValue( ((Compound)(state[0])) , ((Compound)(state[1])) , ((Frame)(arg)) , ((Environment)(state[2])) , ((Globals)(state[3])) ) ;
					break;
				case 5:
					returnvalue = BindValueOnly( ((Sexp)(state[0])) , ((Frame)(arg)) , ((Environment)(state[1])) , ((Globals)(state[2])) ) ;
					break;
				case 4:
					returnvalue = MatchLambdaKeyword( ((Sexp)(state[0])) , ((Frame)(state[1])) , ((Environment)(state[2])) , ((Globals)(state[3])) ) ;
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin( (Frame)(arg.getHead()) );
					returnvalue = ApplyLookupCrossCons( ((Environment)(InternalFunction.addjoinresult)) , ((Globals)(state[0])) ) ;
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin( (Frame)(arg.getHead()) );
					returnvalue = BuildAppendCall( ((Environment)(InternalFunction.addjoinresult)) , ((Globals)(state[0])) ) ;
					break;
				case 1:
					returnvalue = CollectFunctorSegment( ((Compound)(state[0])) , ((Compound)(state[1])) , ((Frame)(arg)) , ((Environment)(state[2])) , ((Globals)(state[3])) ) ;
					break;
				case 0:
					returnvalue = CollectOperandSegments( ((Compound)(state[0])) , ((Compound)(state[1])) , ((Frame)(arg)) , ((Environment)(state[2])) , ((Globals)(state[3])) ) ;
					break;
			}
			return returnvalue;
		}

		/// <summary>
		/// Selects which of the four matches apply performs. It is copied by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored.
		/// </summary>
		public ExpressionClosure(int cid,Environment env,Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Without SymbolCallXOperator, only the first matching frame is used and the builder's
		/// result is returned directly. With it, every frame is mapped through a labelled
		/// continuation, so every match contributes to the returned stream.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable returnvalue = null;
			Flowable frame = null;
			switch(closureid)
			{
				case 3:
					frame = EvaluateHead( args , env , globals );
					if(frame != KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.SymbolCallXOperator)
						{
							// Adjoins the head frame to this closure's environment, so the
							// builder's lookups see the match's bindings.
							returnvalue = RunGuardedDefinition( env.adjoin( ((Frame)(frame.getHead())) ) , globals );
						}
						else
						{
							returnvalue = frame.flatmap( new GenericInternalFunction
														(
															this ,
															14 ,
															new object[]{ globals }
														)
													);
						}
					}
					break;
				case 2:
					frame = EvaluateFirstDefine( args , env , globals );
					if(frame != KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.SymbolCallXOperator)
						{
							returnvalue = RunRewriteAndApply( env.adjoin( ((Frame)(frame.getHead())) ) , globals );
						}
						else
						{
							returnvalue = frame.flatmap( new GenericInternalFunction
														(
															this ,
															9 ,
															new object[]{ globals }
														)
													);
						}
					}
					break;
				case 1:
					frame = EvaluateFirstCall( args , env , globals );
					if(frame != KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.SymbolCallXOperator)
						{
							returnvalue = ApplyLookupCrossCons( env.adjoin( ((Frame)(frame.getHead())) ) , globals );
						}
						else
						{
							returnvalue = frame.flatmap( new GenericInternalFunction
														(
															this ,
															3 ,
															new object[]{ globals }
														)
													);
						}
					}
					break;
				case 0:
					frame = EvaluateFirstArgument( args , env , globals );
					if(frame != KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.SymbolCallXOperator)
						{
							returnvalue = BuildAppendCall( env.adjoin( ((Frame)(frame.getHead())) ) , globals );
						}
						else
						{
							returnvalue = frame.flatmap( new GenericInternalFunction
														(
															this ,
															2 ,
															new object[]{ globals }
														)
													);
						}
					}
					break;
			}
			// frame is still null for a closureid outside 0 to 3, so this block is skipped and
			// apply returns null.
			if(frame == KStream.theEmptyStream)
			{
				if(exp != SymbolCatalog.SymbolCallXOperator)
				{
					// When no match is found, exp is returned as it is if it is a SymbolAtom.
					if(exp is SymbolAtom)
					{
						returnvalue = exp;
					}
					else
					{
						// Thrown when nothing matched and exp is neither SymbolCallXOperator nor a
						// SymbolAtom.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				else returnvalue =  KStream.theEmptyStream;
			}
			return returnvalue;
		}

		/// <summary>
		/// Copies the closure onto a different environment and keeps closureid. Passing null is
		/// harmless because the constructor ignores globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ExpressionClosure( closureid , env , null );
		}
	}
}
