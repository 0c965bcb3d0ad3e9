/*
 * Matches parsed s-expressions against a fixed nested pattern and returns a Flowable of frames:
 * each method either hands back the incoming frame, returns a stream built from it, or returns
 * KStream.theEmptyStream to signal no match. Most methods test one shape and, on success, pass the
 * remaining part to the next method in the chain. The shapes are a non-empty list, a one-element
 * list, an empty list, a form whose functor is PercentCall, PercentParam, PercentDot or PercentId,
 * or a one-element list equal to a keyword atom. Where both the head and the tail of a list must
 * match, the head's stream is flatmapped with a GenericInternalFunction carrying the tail, env and
 * globals, so the tail is tried once per frame the head yields. Of the methods here, only
 * BindSegmentVariable adds a binding; the others pass the frame through unchanged.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq{
	public partial class PatternClosure2:ClosureAtom
	{
		public partial class PatternEnvMatcher3:SchMatcherFunc
		{
			private Environment env;
			/// <summary>
			/// Adds no check of its own and passes all four arguments to MatchExpressionForm.
			/// </summary>
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpressionForm( exp,  cframe,  env,  globals);
			}
			/// <summary>
			/// Needs a non-empty list whose car passes MatchTaggedHead; an empty list fails at
			/// once, so () yields nothing, while (a b) tests a and then continues with (b).
			/// </summary>
			public Flowable MatchCompoundPair(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					// cframe is not captured by the continuation; the tail works on each frame the
					// head's stream produces, so anything added while matching the car is visible
					// to the tail.
					return MatchTaggedHead(exp.car, cframe , env , globals ).flatmap(new GenericInternalFunction(this , 11, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Succeeds on any list, the empty one included, because it only binds and never tests
			/// the shape of exp.
			/// </summary>
			public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegmentVariable( exp,  exp,  cframe,  env,  globals);
			}
			/// <summary>
			/// iseg, env and globals are not read here; S2 is bound to a SegmentAtom built from exp
			/// and Compound.nil, and the Flowable returned by cframe.addBinding is the result.
			/// </summary>
			public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom(exp, Compound.nil)));
			}
			/// <summary>
			/// Succeeds only when wfeFunctorCheckExpression returns non-null for PercentCall; that
			/// result is cast to Compound and its cdr, the part after the functor, goes on to
			/// MatchTaggedTail.
			/// </summary>
			public Flowable MatchTaggedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// The assignment replaces exp with the checked form, so the cast below acts on the
				// returned value rather than on the original argument.
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall))!=null)
				{
					return MatchTaggedTail(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Same head-then-tail scheme as MatchCompoundPair, but the car goes to
			/// MatchTaggedElement and the continuation is built with 10.
			/// </summary>
			public Flowable MatchTaggedTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return MatchTaggedElement(exp.car, cframe , env , globals ).flatmap(new GenericInternalFunction(this , 10, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires exactly one element: (a) sends a to MatchOperatorValue, while () fails
			/// because exp is nil and (a b) fails because exp.cdr is not nil.
			/// </summary>
			public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil)
				{
					return MatchOperatorValue(exp.car, cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a PercentParam form and matches its cdr as a non-empty list in
			/// MatchOperatorArgs.
			/// </summary>
			public Flowable MatchOperatorValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam))!=null)
				{
					return MatchOperatorArgs(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Fails on an empty argument list; otherwise the car goes to MatchOperatorElement and
			/// the cdr to the continuation built with 9.
			/// </summary>
			public Flowable MatchOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return MatchOperatorElement(exp.car, cframe , env , globals ).flatmap(new GenericInternalFunction(this , 9, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Entry point for a sequence whose first element must be a PercentDot form; the rest
			/// of the list goes to the continuation built with 8.
			/// </summary>
			public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return MatchNegatedValue(exp.car, cframe , env , globals ).flatmap(new GenericInternalFunction(this , 8, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts only a one-element list and hands that element to MatchOptionalValue.
			/// </summary>
			public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil)
				{
					return MatchOptionalValue(exp.car, cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires PercentDot as the functor, then matches its cdr in MatchOptionalRest.
			/// </summary>
			public Flowable MatchOptionalValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot))!=null)
				{
					return MatchOptionalRest(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument must be a PercentCall form; the remaining arguments go to the
			/// continuation built with 7.
			/// </summary>
			public Flowable MatchOptionalRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return MatchChoiceValue(exp.car, cframe , env , globals ).flatmap(new GenericInternalFunction(this , 7, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Exactly one element is allowed, and it must pass MatchRepeatedValue.
			/// </summary>
			public Flowable MatchRepeatedElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil)
				{
					return MatchRepeatedValue(exp.car, cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires PercentId as the functor; its cdr must then be exactly the
			/// DescriptionMember keyword.
			/// </summary>
			public Flowable MatchRepeatedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId))!=null)
				{
					return ValidateRepeatedEnd(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Passes only a one-element list whose car is equalp to
			/// KeywordAtomTable.DescriptionMember, returning cframe unchanged; () and
			/// (DescriptionMember x) both fail.
			/// </summary>
			public Flowable ValidateRepeatedEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(KeywordAtomTable.DescriptionMember))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires PercentCall as the functor and sends its cdr to MatchChoiceRest.
			/// </summary>
			public Flowable MatchChoiceValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall))!=null)
				{
					return MatchChoiceRest(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument must pass MatchGroupValue; the rest goes to the continuation
			/// built with 6.
			/// </summary>
			public Flowable MatchChoiceRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return MatchGroupValue(exp.car, cframe , env , globals ).flatmap(new GenericInternalFunction(this , 6, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a one-element list and hands its single element to MatchChoiceTail.
			/// </summary>
			public Flowable MatchChoiceElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil)
				{
					return MatchChoiceTail(exp.car, cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires a PercentParam form that has nothing after its functor.
			/// </summary>
			public Flowable MatchChoiceTail(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam))!=null)
				{
					return AcceptEmptyEnd(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Opposite of the non-empty checks: succeeds only on Compound.nil and yields the empty
			/// stream for any element, so a PercentParam form with arguments never matches here.
			/// </summary>
			public Flowable AcceptEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp==Compound.nil)
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires PercentId as the functor; its cdr must be exactly the ErrExpression
			/// keyword.
			/// </summary>
			public Flowable MatchGroupValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId))!=null)
				{
					return ValidateGroupEnd(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Passes only a one-element list equalp to KeywordAtomTable.ErrExpression; any extra
			/// element or an empty list fails.
			/// </summary>
			public Flowable ValidateGroupEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(KeywordAtomTable.ErrExpression))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires PercentDot as the functor and sends its cdr to MatchNegatedRest.
			/// </summary>
			public Flowable MatchNegatedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot))!=null)
				{
					return MatchNegatedRest(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument must pass MatchAlternativeValue; the remainder goes to the
			/// continuation built with 5.
			/// </summary>
			public Flowable MatchNegatedRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return MatchAlternativeValue(exp.car, cframe , env , globals ).flatmap(new GenericInternalFunction(this , 5, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a one-element list and sends its element to MatchLiteralValue.
			/// </summary>
			public Flowable MatchLiteralElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil)
				{
					return MatchLiteralValue(exp.car, cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires PercentId as the functor; its cdr must be exactly the SourceMember keyword.
			/// </summary>
			public Flowable MatchLiteralValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId))!=null)
				{
					return ValidateLiteralEnd(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Passes only a one-element list equalp to KeywordAtomTable.SourceMember, returning
			/// cframe itself as the single result.
			/// </summary>
			public Flowable ValidateLiteralEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil&&exp.car.equalp(KeywordAtomTable.SourceMember))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires PercentCall as the functor and sends its cdr to MatchAlternativeRest.
			/// </summary>
			public Flowable MatchAlternativeValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall))!=null)
				{
					return MatchAlternativeRest(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument goes to MatchAlternativeHead; the rest goes to the continuation
			/// built with 4, once per frame produced.
			/// </summary>
			public Flowable MatchAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return MatchAlternativeHead(exp.car, cframe , env , globals ).flatmap(new GenericInternalFunction(this , 4, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a one-element list and hands its element to MatchSuffixValue.
			/// </summary>
			public Flowable MatchAlternativeElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil&&exp.cdr==Compound.nil)
				{
					return MatchSuffixValue(exp.car, cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires a PercentParam form with nothing after the functor, which AcceptEmptySuffix
			/// checks.
			/// </summary>
			public Flowable MatchSuffixValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam))!=null)
				{
					return AcceptEmptySuffix(((Compound)exp).cdr  , cframe , env , globals );
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Succeeds only when nothing follows the functor, returning cframe; any element makes
			/// the match fail.
			/// </summary>
			public Flowable AcceptEmptySuffix(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp==Compound.nil)
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
	}
}
