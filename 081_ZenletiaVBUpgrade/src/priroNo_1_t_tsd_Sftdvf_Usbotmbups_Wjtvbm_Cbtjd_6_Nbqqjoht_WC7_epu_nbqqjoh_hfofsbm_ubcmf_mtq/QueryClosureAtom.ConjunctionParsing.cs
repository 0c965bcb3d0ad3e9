/*
 * Matches s-expression patterns against nested query forms by recursive descent. Every matcher
 * takes a frame of bindings and returns a Flowable: KStream.theEmptyStream for no match, or a
 * frame, possibly extended, for a match. Form matchers test the head symbol with
 * WfeHelper.wfeFunctorCheckExpression and pass the argument list to a body matcher. The body
 * matcher matches the first argument and flatmaps each resulting frame into a numbered
 * GenericInternalFunction that receives the remaining arguments. Binding matchers accept exactly
 * one or two arguments and record them under fixed symbols such as SymbolX, SymbolY and SymbolZ.
 * RunRuleQuery works apart from the matchers: it reads variables from an Environment, classifies a
 * font form into a style, and applies an environment function to the argument list it builds.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	public partial class QueryClosureAtom: ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only when exp has AmpersandEqualsMarker as its functor. A non-null result is
		/// cast to Compound and its cdr is taken as the argument list. Any other shape yields the
		/// empty stream rather than an exception.
		/// </summary>
		public Flowable ParseConjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) != null)
				return ParseConjunctionBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ParseConjunctionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails outright. Otherwise each frame from matching the first
			// argument is passed to internal function 25 together with the remaining arguments,
			// env and globals, so later arguments are matched once per solution of the first.
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				Flowable first = ParseDisjunction(exp.car, cframe, env, globals);
				return first.flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
			}
		}
		
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one element, so both nil and lists of two or more fail. For
			// example, (a) binds SymbolZ to a, while (a b) yields the empty stream.
			if(exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, exp.car));
		}
		
		public Flowable ParseDisjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
				return BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length must be exactly 2. The frame is threaded so the SymbolY binding is added to
			// the frame that already holds SymbolX; (p q) gives X = p and Y = q.
			if(exp.Length() != 2)
				return KStream.theEmptyStream;
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car));
				return cframe;
			}
		}
		
		/// <summary>
		/// StyleType must be defined before the lookups below read it back from env, and
		/// forceAllSolutions runs on the value defineVariable returns. If ClassifyQueryForm throws,
		/// defineVariable is never reached.
		/// </summary>
		public Flowable RunRuleQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.StyleType, ClassifyQueryForm(env, globals))).forceAllSolutions();
			// styleArgs is the two-element list (GdiCharSetLower style).
			Flowable styleArgs = VbRuntimeNames.GdiCharSetLower.crossCons(env.lookupVariable(SymbolCatalog.StyleType).crossCons(Compound.nil));
			// ArrowRes is applied to the one-element list (Z), and its result becomes the third
			// element of args.
			Flowable mapped = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Compound.nil), null, globals);
			// Consing onto styleArgs yields (X ColumnIndex mapped GdiCharSetLower style), so this
			// nesting fixes the argument order.
			Flowable args = env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.ColumnIndex).crossCons(mapped.crossCons(styleArgs)));
			return env.lookupVariable(SymbolCatalog.FontTruedbgridPropChange).apply(args, null, globals);
		}
		
		public Flowable ClassifyQueryForm(Environment env, Globals globals)
		{
			// Only the head of the FontString value is tested. Checks run in the order Font,
			// HeadFont, FooterFont, each against an empty PairFrame, and the first match picks the
			// style. A head matching none of them throws OutOfTheLanguageException.
			Sexp form = env.lookupVariable(SymbolCatalog.FontString).getHead();
			if(MatchSecondKeyword(form, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				return VbRuntimeNames.Style;
			else if(MatchFirstKeyword(form, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				return VbRuntimeNames.HeadingStyle;
			else if(MatchLastKeyword(form, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				return VbRuntimeNames.FooterStyle;
			else
				throw new OutOfTheLanguageException(VbRuntimeNames.MatchCaseFlag);
		}
		
		public Flowable MatchLastKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the unchanged frame when expr is equalp to FooterFont, otherwise the empty
			// stream. The two keyword matchers below follow the same rule for HeadFont and Font.
			if(!expr.equalp(VbRuntimeNames.FooterFont))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchFirstKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp(VbRuntimeNames.HeadFont))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchSecondKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp(VbRuntimeNames.Font))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable ParseNegation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Uses the same AmpersandEqualsMarker test as ParseConjunction, but the body matcher
			// sends the first argument through ParseAssertion.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) != null)
				return ParseNegationBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ParseNegationBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				Flowable first = ParseAssertion(exp.car, cframe, env, globals);
				// Continuation 24 receives the arguments after the first, with env and globals,
				// for every frame the first argument produces.
				return first.flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			}
		}
		
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same exactly-one-element rule as BindSingleArgument, binding the sole element to
			// SymbolZ.
			if(exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, exp.car));
		}
		
		public Flowable ParseAssertion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tail = EvaluateTailSexp(exp, cframe, env, globals);
			// Unlike the body matchers, continuation 23 receives the whole exp, not a tail, for
			// each frame from EvaluateTailSexp.
			return tail.flatmap(new GenericInternalFunction(this, 23, new object[] { exp, env, globals }));
		}
		
		public Flowable CheckNotFailure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds with the incoming frame unchanged only when ParseQuotedForm returns the
			// empty stream instance. Anything else fails, so bindings made inside ParseQuotedForm
			// are discarded.
			if(ParseQuotedForm(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable ParseQuotedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires the DotType functor. The first argument goes through ParseLambdaForm and
			// the rest to continuation 22.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
				return ParseQuotedBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ParseQuotedBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				Flowable first = ParseLambdaForm(exp.car, cframe, env, globals);
				return first.flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
		}
		
		public Flowable CheckAtomArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element is required, and it must itself match ParseAtomForm. That result
			// is returned as is.
			if(exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return ParseAtomForm(exp.car, cframe, env, globals);
		}
		
		public Flowable ParseAtomForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
				return CheckNilTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The test is inverted: this fails only when the list is exactly one element equalp to
			// CharSet. Every other list succeeds with the frame unchanged, so a lone CharSet fails
			// while nil or (CharSet x) succeed.
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbRuntimeNames.CharSet))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable ParseLambdaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires the DotType functor. The first argument goes through ParseLetForm and the
			// rest to continuation 21.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
				return ParseLambdaBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ParseLambdaBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				Flowable first = ParseLetForm(exp.car, cframe, env, globals);
				return first.flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
		}
		
		public Flowable BindSecondArgument2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element, bound to SymbolH1.
			if(exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return cframe.addBinding(new Binding(SymbolCatalog.SymbolH1, exp.car));
		}
		
		public Flowable ParseLetForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires the CallType functor. ParseLetBody matches the first argument with
			// ParseDefineForm and continues with function 20.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
				return ParseLetBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ParseLetBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				Flowable first = ParseDefineForm(exp.car, cframe, env, globals);
				return first.flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			}
		}
		
		public Flowable ParseSegmentForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds ColumnsRest to a SegmentAtom over the whole list exp with a nil end. It
			// therefore accepts any list, including nil, and never yields the empty stream.
			return cframe.addBinding(new Binding(SymbolCatalog.ColumnsRest, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ParseDefineForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires the DotType functor. The first argument goes through ParseRuleForm and the
			// rest to continuation 19.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
				return ParseDefineBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ParseDefineBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				Flowable first = ParseRuleForm(exp.car, cframe, env, globals);
				return first.flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
		}
		
		public Flowable BindThirdArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element, bound to SymbolC1.
			if(exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return cframe.addBinding(new Binding(SymbolCatalog.SymbolC1, exp.car));
		}
		
		public Flowable ParseRuleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires the CallType functor. ParseRuleBody matches the first argument with
			// EvaluateSexpTail and passes the rest to function 18.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
				return ParseRuleBody(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ParseRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			else
			{
				Flowable first = EvaluateSexpTail(exp.car, cframe, env, globals);
				return first.flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
			}
		}
	}
}
