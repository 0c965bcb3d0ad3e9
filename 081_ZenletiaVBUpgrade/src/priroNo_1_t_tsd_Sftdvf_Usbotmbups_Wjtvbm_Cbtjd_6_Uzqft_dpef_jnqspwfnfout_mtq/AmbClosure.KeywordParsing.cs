/*
 * Pattern-match and setup helpers for AmbClosure in a stream-based evaluator, where every result
 * is a Flowable: the empty stream means no match, and a Frame means success together with its
 * bindings. Each MatchKeyword method tests an expression for equality with one VbNameMappings
 * constant and passes the incoming frame through unchanged when it matches. Each ParseWithPromise
 * method runs one matcher and interleaves its result with a GenericPromise that carries the
 * method's own number and the call arguments, so the further alternative for that number is
 * deferred rather than tried at once. The argument builders check the shape of a list and bind its
 * elements to catalog symbols in frames, while RunEnvironmentSetup and the negation pair read and
 * update variables in the Environment.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	
	public partial class AmbClosure:ClosureAtom
	{
		/// <summary>
		/// MatchKeywordBegin is the immediate branch; the promise gets the arguments packed in an
		/// object array under number 40, so when it is forced it works on the same expression,
		/// frame, environment and globals.
		/// </summary>
		public Flowable ParseWithPromise40(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            Frame capturedFrame = cframe;
            Flowable flowable15 = null;
			return flowable15=MatchKeywordBegin(exp, cframe, env, globals).interleave(new GenericPromise(this,40,(new Object[] {exp,capturedFrame,env,globals})));

		}

		/// <summary>
		/// A match returns cframe itself as a single solution with no new bindings, and anything
		/// else returns the empty stream; every MatchKeyword method below has this shape, differing
		/// only in the constant compared.
		/// </summary>
		public Flowable MatchKeywordEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.FourText ))?KStream.theEmptyStream:cframe)));

		}

		/// <summary>
		/// Whatever the name suggests, the test is only equality with VbNameMappings.FourInt; it is
		/// the first branch of ParseWithPromise40.
		/// </summary>
		public Flowable MatchKeywordBegin(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.FourInt ))?KStream.theEmptyStream:cframe)));

		}

		/// <summary>
		/// Same pattern as ParseWithPromise40, with MatchKeywordDefine (ThreeInt) as the immediate
		/// branch and 39 as the promise number.
		/// </summary>
		public Flowable ParseWithPromise39(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            Frame capturedFrame = cframe;
            Flowable flowable16 = null;
			return flowable16=MatchKeywordDefine(exp, cframe, env, globals).interleave(new GenericPromise(this,39,(new Object[] {exp,capturedFrame,env,globals})));

		}

		public Flowable MatchKeywordElse(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.ThreeText ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordDefine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.ThreeInt ))?KStream.theEmptyStream:cframe)));

		}

		/// <summary>
		/// Same pattern, with MatchKeywordSet (TwoInt) first and promise number 38.
		/// </summary>
		public Flowable ParseWithPromise38(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            Frame capturedFrame = cframe;
            Flowable flowable17 = null;
			return flowable17=MatchKeywordSet(exp, cframe, env, globals).interleave(new GenericPromise(this,38,(new Object[] {exp,capturedFrame,env,globals})));

		}

		public Flowable MatchKeywordLambda(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.TwoText ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordSet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.TwoInt ))?KStream.theEmptyStream:cframe)));

		}

		/// <summary>
		/// Same pattern, with MatchKeywordQuote (OneInt) first and promise number 37.
		/// </summary>
		public Flowable ParseWithPromise37(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            Frame capturedFrame = cframe;
            Flowable flowable18 = null;
			return flowable18=MatchKeywordQuote(exp, cframe, env, globals).interleave(new GenericPromise(this,37,(new Object[] {exp,capturedFrame,env,globals})));

		}

		public Flowable MatchKeywordIf(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.OneText ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordQuote(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.OneInt ))?KStream.theEmptyStream:cframe)));

		}

		/// <summary>
		/// Same pattern, with MatchKeywordAnd (ZeroInt) first and promise number 36.
		/// </summary>
		public Flowable ParseWithPromise36(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            Frame capturedFrame = cframe;
            Flowable flowable19 = null;
			return flowable19=MatchKeywordAnd(exp, cframe, env, globals).interleave(new GenericPromise(this,36,(new Object[] {exp,capturedFrame,env,globals})));

		}

		public Flowable MatchKeywordCond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.ZeroText ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordAnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.ZeroInt ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable ParseFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check is treated as no match and short-circuits to
			// the empty stream.
			Compound matched = 
				((Compound) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot));
			// cdr drops the functor so that only its arguments reach BindTwoArguments; for
			// example, an AmpDot form with arguments a and b yields a frame with Left=a and Id=b.
			var t = ((matched==null )?((Flowable)KStream.theEmptyStream):BindTwoArguments(((Compound)matched).cdr, cframe, env, globals));
			
			return (Flowable) t;

		}

		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required; zero, one, or three or more all fail with the
			// empty stream.
			if (exp.Length()==2)
			{
				// addBinding returns the extended frame, which is why each result is assigned back
				// to cframe; the first argument is bound to Left and the second to Id.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Left, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Id, (Flowable) exp.car));
				exp = exp.cdr;
				return (Flowable) cframe;
			}
			else
			{
				return ((Flowable) KStream.theEmptyStream);
			}

		}

		public Flowable BuildSingleArgFrame(Compound exp, Environment env, Globals globals)
		{
            Frame frame5 = PairFrame.nil;
			// Only a one-element list is accepted: Compound.nil and any list with a second element
			// both fail. The binding goes into a fresh PairFrame.nil, not into a caller's frame.
			if ((exp!=Compound.nil && exp.cdr==Compound.nil))
			{
				frame5 = frame5.addBinding(new Binding(SymbolCatalog.Style, (Flowable) exp.car));
				return (Flowable) frame5;
			}
			else
			{
				return ((Flowable) KStream.theEmptyStream);
			}

		}

		public Flowable RunEnvironmentSetup(Environment env, Globals globals)
		{
			// Replaces Style with the result of applying CiMsgboxProcessStyle to a one-element
			// argument list holding the current Style; crossCons onto Compound.nil builds that
			// list.
			env.setVariable(SymbolCatalog.Style, env.lookupVariable(SymbolCatalog.CiMsgboxProcessStyle).apply(((Flowable) env.lookupVariable(SymbolCatalog.Style)).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SupportedNativeQ, (Flowable) Globals.TRUE)).forceAllSolutions();
			// MapSegment gets two arguments, a new AmbClosure numbered 2 and the Style value
			// updated above, so this step must follow the setVariable.
			env.lookupVariable(SymbolCatalog.MapSegment).apply(((Flowable) new AmbClosure(2, env, globals)).crossCons(((Flowable) env.lookupVariable(SymbolCatalog.Style)).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals).forceAllSolutions();
			return (Flowable) env.lookupVariable(SymbolCatalog.SupportedNativeQ);

		}

		/// <summary>
		/// Same shape rule as BuildSingleArgFrame, but the single element is bound to AStyle
		/// instead of Style.
		/// </summary>
		public Flowable BuildQuotedArgFrame(Compound exp, Environment env, Globals globals)
		{
            Frame frame6 = PairFrame.nil;
			if ((exp!=Compound.nil && exp.cdr==Compound.nil))
			{
				frame6 = frame6.addBinding(new Binding(SymbolCatalog.AStyle, (Flowable) exp.car));
				return (Flowable) frame6;
			}
			else
			{
				return ((Flowable) KStream.theEmptyStream);
			}

		}

		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			// Inverts the truth check; because any head other than Globals.FALSE counts as true,
			// only FALSE itself maps to TRUE.
			Flowable negated = (EvaluateTruthCheck(env, globals).getHead()!=Globals.FALSE)?(Flowable) Globals.FALSE:(Flowable) Globals.TRUE;
			// Traced: if the check returns TRUE, negated is FALSE and TRUE is returned without
			// calling ForceAndRecordSolutions; if the check returns FALSE, negated is TRUE and the
			// result comes from ForceAndRecordSolutions.
			return (negated.getHead()==Globals.FALSE)?(Flowable) Globals.TRUE:ForceAndRecordSolutions(env, globals);

		}

		public Flowable EvaluateTruthCheck(Environment env, Globals globals)
		{
			// Only the head of AStyle's current value is matched, and AStyle is the symbol
			// BuildQuotedArgFrame binds.
			Sexp nextPos5 = env.lookupVariable(SymbolCatalog.AStyle).getHead();
            Flowable result = null;
            Frame frame7 = PairFrame.nil;
			// Matching starts from an empty frame, and success is a reference comparison with
			// KStream.theEmptyStream: any other stream object counts as a match, and whatever
			// bindings it holds are discarded in favour of a plain TRUE.
			if ((result = ParseWithPromise35(nextPos5, frame7, env, globals))!=KStream.theEmptyStream)
			{
				return (Flowable) Globals.TRUE;
			}
			else
			{
				result = PairFrame.nil;
				return (Flowable) Globals.FALSE;
			}

		}

		public Flowable ParseWithPromise35(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame capturedFrame = cframe;
			// RequireSymbol19 is the immediate branch, and its result is interleaved with promise
			// 35 as in the other ParseWithPromise methods.
			var t = RequireSymbol19(exp, cframe, env, globals);
			Flowable flowable20 = t.interleave(new GenericPromise(this,35,(new Object[] {exp,capturedFrame,env,globals})));

			return (Flowable) flowable20;
		}

		/// <summary>
		/// From here on the matchers compare against constants named Text and Int in pairs, each
		/// returning cframe only when exp is equal to its constant.
		/// </summary>
		public Flowable MatchKeywordOr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value4096Text ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordWhen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value4096Int ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordUnless(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value16384Text ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordLet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value16384Int ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordDo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value1048576Text ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value1048576Int ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordFor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value524288Text ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordWhile(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value524288Int ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordReturn(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value65536Text ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordYield(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value65536Int ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordAssert(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value768Text ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordImport(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value768Int ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordExport(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value512Text ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordModule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value512Int ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordNew(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value256Text ))?KStream.theEmptyStream:cframe)));

		}

		public Flowable MatchKeywordThrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value256Int ))?KStream.theEmptyStream:cframe)));

		}

		/// <summary>
		/// A match still returns cframe unchanged, so a caller that interleaves this result gets
		/// its own bindings back with nothing added.
		/// </summary>
		public Flowable MatchKeywordTry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ((Flowable) (((!exp.equalp( VbNameMappings.Value64Text ))?KStream.theEmptyStream:cframe)));

		}

	}
}
