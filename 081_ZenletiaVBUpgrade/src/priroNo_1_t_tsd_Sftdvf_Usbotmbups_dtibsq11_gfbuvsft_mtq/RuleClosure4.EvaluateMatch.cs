/*
 * Implements the matching side of a rewrite rule over a SeqKeyword form, built on Kablok Flowable
 * streams where the shared KStream.theEmptyStream means no match. The form's elements are scanned
 * left to right: skipped elements are bound to S1, a candidate element is tested through the Sch
 * matchers, and a remaining tail is bound to S2, while Stat and ScopedName get their own binding
 * steps. Results pass between steps as frames, chained through GenericInternalFunction and
 * GenericPromise objects that carry a numeric function index and captured arguments.
 * ProcessMatchResult keeps or drops each frame according to what ApplyRules returns, and RunQuery
 * reads the bound variables back from the environment to build the replacement Seq form.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class RuleClosure4: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Tests the expression bound to Stat. Its head is matched with an EnvironmentMatcher
		/// starting from the empty PairFrame.nil, and the matches are flatmapped through the Sch2
		/// matcher step. Any result other than the shared empty stream gives Globals.TRUE,
		/// otherwise Globals.FALSE, so the caller gets only a yes/no answer and no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp theExpression = env.lookupVariable(ParserSymbols.Stat).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thematchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame outsideFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test compares by reference against KStream.theEmptyStream, so only that shared
			// instance counts as failure; any other stream object counts as a match.
			if(!((thematchresult = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.EnvironmentMatcher(env), null), theExpression, outsideFrame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch2, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.EnvironmentMatcher(env), null), theExpression, env)))==(object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression checks exp against SeqKeyword. When it returns
		/// non-null, that value is cast to Compound and its cdr, the elements after the head, is
		/// scanned as a segment. A null return yields the empty stream, meaning no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword))!=null)
			{
				return this.EvaluateSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the scan with the segment start and the current position both at the first
		/// element, so S1 begins as an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateAndInterleave(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the list to the first position where EvaluateSequence2 yields results. iseg is the
		/// fixed start and exp the moving position. S1 is bound once to a SegmentAtom from iseg to
		/// exp, and that atom is mutated as exp advances, so S1 always spans the elements skipped
		/// so far. Example: for (a b c), if a fails and b succeeds, S1 covers just a when b's
		/// results are produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the caller's frame as it was before S1 is added; this frame, not cframe, is
			// what the promise below captures.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame outsideFrame=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable theleftresult = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theSegment=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, theSegment));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first non-empty result returns from the loop, so later positions are not
				// tried directly here.
				if(!((theleftresult = this.EvaluateSequence2(exp, cframe, env, globals))==(object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = theleftresult;
					RuleClosure4 i___x__nay_this = this;
					int findex = 3;
					object[] params_ = new object[]{
						exp,
						iseg,
						outsideFrame,
						env,
						globals,
					};
					// These results are interleaved with a GenericPromise using function index 3,
					// which captures the current position, the segment start and the outer frame.
					return left.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(i___x__nay_this, findex, params_));
				}
				// Advancing and then calling setEnd extends the segment already bound in cframe,
				// so S1 now includes the element just skipped without a new binding.
				exp = exp.cdr;
				theSegment.setEnd(exp);
			}
			// Reached only when exp is Compound.nil, where EvaluateSequence2 returns the empty
			// stream. A list with no matching element, or an empty list, therefore yields no
			// results.
			return this.EvaluateSequence2(exp, cframe, env, globals);
		}

		/// <summary>
		/// Evaluates the head element against cframe through EvaluateExpression, then flatmaps each
		/// result into GenericInternalFunction index 2, which captures the rest of the list. cframe
		/// is not among the captured arguments. An empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = this.EvaluateExpression(exp.car, cframe, env, globals);
				RuleClosure4 i___x__nay_this = this;
				int findex = 2;
				object[] params_ = new object[]{
					exp.cdr,
					env,
					globals,
				};
				return left.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(i___x__nay_this, findex, params_));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the S2 binding with exp serving as both arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds S2 to a SegmentAtom running from exp to Compound.nil, which is the whole
			// remaining tail, and returns the extended frame itself as the single result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Matches one element. MatchSchArgs with a FrameMatcher runs exp against cframe, each
		/// match goes through the Sch matcher step, and every surviving frame is flatmapped into
		/// GenericInternalFunction index 1 with exp captured.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable themright = null;
			themright = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.FrameMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.FrameMatcher(env), null), exp, env));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = themright;
			RuleClosure4 i___x__nay_this = this;
			int findex = 1;
			object[] params_ = new object[]{
				exp,
				env,
				globals,
			};
			return left.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(i___x__nay_this, findex, params_));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stat is the variable EvaluateMatch looks up. The extended frame is returned as the
			// single result.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Stat, exp));
			return cframe;
		}

		/// <summary>
		/// Filters one match result. An empty result stays empty. Otherwise matchresult is used as
		/// a Frame, adjoined to env, and ApplyRules runs in that extended environment. An empty
		/// outcome drops the match. A single value keeps matchresult unless that value is the
		/// Globals.FALSE instance. A stream of several values is flatmapped through
		/// GenericInternalFunction index 0 with matchresult captured.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable theconstructresult;
			if(matchresult==(object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				theconstructresult = null;
				// The cast relies on a non-empty matchresult being a Frame, as the binding methods
				// in this class return.
				theconstructresult = this.ApplyRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(matchresult))), globals);
				if(theconstructresult == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					theconstructresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				if(theconstructresult.isSingletonStream())
				{
					// Only the Globals.FALSE instance counts as rejection. Any other single value,
					// TRUE for example, keeps the frame unchanged.
					if(theconstructresult!=(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						theconstructresult = matchresult;
					}
					else
					{
						theconstructresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = theconstructresult;
					RuleClosure4 i___x__nay_this = this;
					int findex = 0;
					object[] params_ = new object[]{
						matchresult,
					};
					theconstructresult = left.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(i___x__nay_this, findex, params_));
				}
				return theconstructresult;
			}
		}

		/// <summary>
		/// Applies the value of IsString to a one-element argument list that holds ScopedName's
		/// current value, looked up in whatever environment the caller passes, such as the adjoined
		/// one from ProcessMatchResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.ScopedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddListBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ScopedName is the variable that ApplyRules and RunQuery read.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ScopedName, exp));
			return cframe;
		}

		/// <summary>
		/// Builds the rewritten form from the variables bound during matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ParserSymbols.ScopedNameSegment, env.lookupVariable(ParserSymbols.IsScoped).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.ScopedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// The result is assembled inside out. EqualsKeyword is applied to an IdKeyword form of
			// the one-element list (UnderscoreSeparator) followed by Expr. CaretKeyword is applied
			// to Sch crossConsed onto that. SeqKeyword is applied to S1 crossAppended before the
			// Caret form, which is crossConsed onto S2. DiscardVariables gets ScopedNameSegment
			// crossAppended before the Seq form. The UnderscoreSeparator list is built once into
			// UsingDefaultsTable.UsingsCompoundSlot3 and reused after that.
			return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.ScopedNameSegment).crossAppend(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.CaretKeyword).apply(env.lookupVariable(ParserSymbols.Sch).crossCons(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(UsingDefaultsTable.UsingsCompoundSlot3!=null ? UsingDefaultsTable.UsingsCompoundSlot3 : (UsingDefaultsTable.UsingsCompoundSlot3=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UsingDefaultsTable.UnderscoreSeparator,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
	}
}
