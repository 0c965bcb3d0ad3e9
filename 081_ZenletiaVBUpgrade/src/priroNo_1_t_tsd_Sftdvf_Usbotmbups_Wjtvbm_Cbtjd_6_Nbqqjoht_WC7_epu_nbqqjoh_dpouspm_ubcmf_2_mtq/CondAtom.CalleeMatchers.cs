/*
 * Pattern matchers over s-expressions: each method takes a candidate expression and a binding
 * frame and returns a Flowable, where KStream.theEmptyStream means no match, a Frame means one
 * match, and any other stream carries several matches. Matchers descend by checking a functor with
 * WfeHelper.wfeFunctorCheckExpression and then walking its argument list, binding pieces such as
 * Form, XSymbol, Ctrl and Rest into the frame. Some branches test the bound Form with the
 * IsAncestor predicate before going on. List walks pass each frame and the unmatched tail to a
 * numbered GenericInternalFunction through flatmap.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{

	public partial class CondAtom : ClosureAtom
	{


		/// <summary>
		/// Matches any list by binding all of exp, from its first element to the end, as the Rest
		/// segment.
		/// </summary>
		public Flowable Match(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// No input fails here: even when exp is Compound.nil a Rest binding is added and the frame
		/// is returned.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Succeeds only if the check accepts exp as a DotType compound; a null result yields the
		/// empty stream, otherwise its arguments (the cdr) go to MatchList.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) == null)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchList(((Compound) exp).cdr, cframe, env, globals);
			}
		}

		/// <summary>
		/// An empty argument list fails; otherwise the first argument is bound as Form and filtered
		/// by ContinueMatch, and each surviving frame goes with the remaining arguments exp.cdr to
		/// function 22.
		/// </summary>
		public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return ContinueMatch(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 22, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exp holds exactly one element, which is bound to XSymbol: (a) binds
		/// a, while () and (a b) both give the empty stream.
		/// </summary>
		public Flowable BindSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{

				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, exp.car));


				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Filters one candidate frame: the frame is adjoined to env so ComposeResult can see its
		/// Form binding, and the predicate outcome decides what is returned.
		/// </summary>
		public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed upstream match short-circuits without evaluating the predicate.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable progPredicate = null;

			progPredicate = ComposeResult(env.adjoin((Frame) matchresult), globals);
			if (progPredicate == KStream.theEmptyStream)
			{

				progPredicate = KStream.theEmptyStream;
			}
			else if (progPredicate.isSingletonStream())
			{

				// A single value other than FALSE keeps the original frame, not the predicate
				// value; FALSE rejects it.
				if (progPredicate != Globals.FALSE)
				{

					progPredicate = matchresult;
				}
				else
				{

					progPredicate = KStream.theEmptyStream;
				}

			}
			else
			{

				// When the predicate yields a stream of several results, each is passed with the
				// original frame to function 21.
				progPredicate = progPredicate.flatmap(new GenericInternalFunction(this, 21, matchresult));
			}

			return progPredicate;
		}

		/// <summary>
		/// Evaluates IsAncestor on a two-element argument list: VbFormKey and a name derived from
		/// the bound Form. GetTypeName on the SymbolTableName value is applied to Form, and its
		/// result is passed to GetCompleteName on the same value.
		/// </summary>
		public Flowable ComposeResult(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsAncestor).apply(ControlNameTable.VbFormKey.crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Form).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}


		/// <summary>
		/// Binds the candidate element to Form so the predicate can look it up once the frame is
		/// adjoined; always succeeds.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(ParserSymbols.Form, exp));


			return cframe;
		}

		/// <summary>
		/// Same DotType check as MatchFunctor, but the arguments take the callee branch, whose
		/// functions are numbered 20 and 19 instead of 22 and 21.
		/// </summary>
		public Flowable MatchCallee(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) == null)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchCalleeArgs(((Compound) exp).cdr, cframe, env, globals);
			}
		}

		/// <summary>
		/// An empty argument list fails; otherwise the first argument is bound as Form, filtered by
		/// ContinueCallee, and function 20 gets the rest.
		/// </summary>
		public Flowable MatchCalleeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return ContinueCallee(BindCallee(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same rule as BindSingle: exactly one element, bound to XSymbol.
		/// </summary>
		public Flowable BindElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{

				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, exp.car));


				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Keeps or rejects the frame by the same rule as ContinueMatch, using ComposeCallee and
		/// handing multi-value predicate results to function 19.
		/// </summary>
		public Flowable ContinueCallee(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable progPredicate = null;

			progPredicate = ComposeCallee(env.adjoin((Frame) matchresult), globals);
			if (progPredicate == KStream.theEmptyStream)
			{

				progPredicate = KStream.theEmptyStream;
			}
			else if (progPredicate.isSingletonStream())
			{

				if (progPredicate != Globals.FALSE)
				{

					progPredicate = matchresult;
				}
				else
				{

					progPredicate = KStream.theEmptyStream;
				}

			}
			else
			{

				progPredicate = progPredicate.flatmap(new GenericInternalFunction(this, 19, matchresult));
			}

			return progPredicate;
		}

		/// <summary>
		/// Builds the same IsAncestor query as ComposeResult.
		/// </summary>
		public Flowable ComposeCallee(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsAncestor).apply(ControlNameTable.VbFormKey.crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Form).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}


		/// <summary>
		/// Binds the candidate to Form for ComposeCallee; always succeeds.
		/// </summary>
		public Flowable BindCallee(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(ParserSymbols.Form, exp));


			return cframe;
		}


		/// <summary>
		/// Accepts a DotType compound and passes its arguments to MatchPrefixedArgs.
		/// </summary>
		public Flowable MatchPrefixed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) == null)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchPrefixedArgs(((Compound) exp).cdr, cframe, env, globals);
			}
		}

		/// <summary>
		/// The first argument is matched with MatchTerms rather than a Form check, and each
		/// resulting frame goes with the remaining arguments to function 18.
		/// </summary>
		public Flowable MatchPrefixedArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchTerms(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one element and matches it with MatchFirstItem.
		/// </summary>
		public Flowable MatchFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchFirstItem(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires an IdType compound and checks its arguments with MatchMarker.
		/// </summary>
		public Flowable MatchFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)) == null)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchMarker(((Compound) exp).cdr, cframe, env, globals);
			}
		}

		/// <summary>
		/// Succeeds with the frame unchanged only for a one-element list whose element is equalp to
		/// ToolTipTextName; an empty list, a longer list or any other element fails.
		/// </summary>
		public Flowable MatchMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp(ControlNameTable.ToolTipTextName)))
			{

				return cframe;
			}
			else
			{

				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Each frame produced by MatchInterleaved is passed, with the original exp, to function
		/// 17.
		/// </summary>
		public Flowable MatchTerms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable pKey = null;

			pKey = MatchInterleaved(exp, cframe, env, globals);

			return pKey.flatmap(new GenericInternalFunction(this, 17, exp, env, globals));
		}


		/// <summary>
		/// Binds exp to Ctrl; always succeeds.
		/// </summary>
		public Flowable BindTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{


			cframe = cframe.addBinding(new Binding(ParserSymbols.Ctrl, exp));


			return cframe;
		}


		/// <summary>
		/// Combines the MatchFifthFunctor results with a second branch given to interleave as a
		/// GenericPromise carrying exp and the incoming frame a, so both branches start from the
		/// same bindings.
		/// </summary>
		public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame a = cframe;
			Flowable progPredicate = null;

			progPredicate = MatchFifthFunctor(exp, cframe, env, globals);

			return progPredicate.interleave(new GenericPromise(this, 16, exp, a, env, globals));
		}

		/// <summary>
		/// Delegates to MatchTail with the same arguments.
		/// </summary>
		public Flowable MatchAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Delegates to MatchFirstFunctor with the same arguments.
		/// </summary>
		public Flowable MatchSegmentOrder(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFirstFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Delegates to MatchThirdFunctor with the same arguments.
		/// </summary>
		public Flowable MatchBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchThirdFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Expects a WithJokerType compound whose argument list holds exactly one element, and that
		/// element must be a CallType compound; MatchTailArgs and MatchTailItem enforce the rest of
		/// this shape.
		/// </summary>
		public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.WithJokerType)) == null)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchTailArgs(((Compound) exp).cdr, cframe, env, globals);
			}
		}

		public Flowable MatchTailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchTailItem(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) == null)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchTailRest(((Compound) exp).cdr, cframe, env, globals);
			}
		}

		/// <summary>
		/// A call with no arguments fails; otherwise the first argument is matched with MatchHead
		/// and each result goes with the remaining arguments to function 13.
		/// </summary>
		public Flowable MatchTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Like Match: binds all of exp as the Rest segment and never fails.
		/// </summary>
		public Flowable MatchAll(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAll(exp, exp, cframe, env, globals);
		}

		public Flowable BindAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Accepts a DotType compound and passes its arguments to MatchHeadSequence.
		/// </summary>
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) == null)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchHeadSequence(((Compound) exp).cdr, cframe, env, globals);
			}
		}



	}
}
