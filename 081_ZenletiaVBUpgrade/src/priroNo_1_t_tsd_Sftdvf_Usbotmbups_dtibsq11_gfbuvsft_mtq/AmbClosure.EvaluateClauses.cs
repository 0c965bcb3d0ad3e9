/*
 * Matches an expression against nested list patterns and runs variable-related checks, producing
 * lazy streams of binding frames or truth values. Matching starts at EvaluateClauses, which binds
 * IsScoped from the first clause element and requires the second to be a Seq form. Its tail is
 * scanned at every split point, binding S1 and S2 to growing SegmentAtom prefixes, IsDeclaration
 * to a flag and Stat to a chosen element. ApplyMatchResult keeps a Stat frame only when Stat is
 * not of the NonDiscardableStructure type and EvaluateNot holds. Failure is signalled by returning
 * KStream.theEmptyStream, compared by reference, and further alternatives are merged with
 * interleave and resumed through numbered GenericInternalFunction and GenericPromise objects. The
 * check side, entered through RunBody, derives NewVarName and answers FALSE or TRUE from equality
 * and usage tests and from MatchAndAdjoin.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{

	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using MatchSchArgs = Zenletia.Kablok.Runtime.matcher.MatchSchArgs;
	using SchMatcherFunc = Zenletia.Kablok.Runtime.matcher.SchMatcherFunc;
	using SchMatcherFuncList = Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList;
	using SchMatcherInternalFunction = Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;


	public partial class @AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a two-element clause list: the first element is bound to IsScoped in cframe
		/// and the second is matched as a pattern. An empty list, or one with a single element or
		/// more than two elements, yields the empty stream. For example (FALSE (seq a b)) binds
		/// IsScoped to FALSE, matches (seq a b), and passes each resulting frame to internal
		/// function 13 together with env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @EvaluateClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			if (!(@exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				@cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(@ParserSymbols.IsScoped, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)@exp.car));
				@exp = @exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the first element is dropped exactly one must remain, meaning exp is non-nil
			// and exp.cdr is nil.
			if (!(@exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(@exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return EvaluateSexp(@exp.car, @cframe, @env, @globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{@env, @globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Delegates to CheckRuleMatch, which reads all of its inputs from env rather than from a
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @RunBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			return CheckRuleMatch(@env, @globals);
		}

		/// <summary>
		/// The clause pattern is handled only as a Seq form; any other shape produces no matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			return EvaluatePatternList(@exp, @cframe, @env, @globals);
		}

		/// <summary>
		/// NewVarName is defined first because every later test reads it; it takes VarName when
		/// IsScoped's head is FALSE and ScopedName otherwise, and the defined value is forced to
		/// all solutions. Three guards then run in order, and the first one that trips returns
		/// FALSE. The guards reject NewVarName equal to UnderscoreSeparator, Nothing() equal to
		/// Expr2, and NewVarName used in S3. MatchAndAdjoin decides only when none of them trips.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			((Sexp)env.defineVariable(ParserSymbols.NewVarName, env.lookupVariable(ParserSymbols.IsScoped).getHead() == Globals.FALSE ? env.lookupVariable(ParserSymbols.VarName) : env.lookupVariable(ParserSymbols.ScopedName))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue , notSeparator ;
			// Arguments to the looked-up procedures are passed as a list built with crossCons and
			// ending in Compound.nil, here (NewVarName UnderscoreSeparator).
			if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(((Sexp)UsingDefaultsTable.UnderscoreSeparator).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				falseValue = Globals.FALSE;
				notSeparator = falseValue;
			}
			else
				notSeparator = Globals.TRUE;
			// Each falseValue/notX pair negates a test: a non-FALSE answer becomes FALSE and FALSE
			// becomes TRUE, and only a TRUE result lets evaluation go on.
			if (notSeparator.getHead() != Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue2 , notNothing ;
				// Nothing is called with an empty argument list and its result is compared with
				// Expr2; equality makes the rule fail.
				if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Nothing).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr2).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					falseValue2 = Globals.FALSE;
					notNothing = falseValue2;
				}
				else
					notNothing = Globals.TRUE;
				if (notNothing.getHead() != Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue3 , notUsed ;
					// Third guard: if VarUsedInCode reports NewVarName inside the S3 segment, the
					// rule fails.
					if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.S3).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
					{
						falseValue3 = Globals.FALSE;
						notUsed = falseValue3;
					}
					else
						notUsed = Globals.TRUE;
					// Reached only after the first two guards passed; a used name gives FALSE,
					// otherwise MatchAndAdjoin supplies the answer.
					return notUsed.getHead() == Globals.FALSE ? Globals.FALSE : MatchAndAdjoin(env, globals);
				}
				else
					return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Classifies the statement bound to Stat. An Equals-headed form gives TRUE at once. A form
		/// matched by the Sch3 schema gives TRUE only when NewVarName is not used across Stat and a
		/// built Equals(Id(NewVarName), Expr3) expression. Any other form gives TRUE. Both matchers
		/// start from the empty PairFrame, so no earlier frame bindings constrain them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndAdjoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @stat = env.lookupVariable(ParserSymbols.Stat).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchFormHead returns a frame binding Rest for an Equals form, so such statements
			// are accepted without the usage test.
			if ((@result = MatchFormHead(@stat, @cframe, @env, @globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
				if ((@result = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SequenceMatcher2(@env), null), @stat, @cframe, @env, @globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(@ParserSymbols.Sch3, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SequenceMatcher2(@env), null), @stat, @env))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Only the first solution's frame is adjoined. Reassigning the local env lets
					// Expr3 and the other lookups below see the bindings produced by the Sch3
					// match.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)@result.getHead());
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue , notUsed ;
					// VarUsedInCode gets three arguments: NewVarName, Stat, and the result of
					// applying EqualsKeyword to Id(NewVarName) and Expr3. A non-FALSE answer is
					// negated to FALSE.
					if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr3).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).getHead() != Globals.FALSE)
					{
						falseValue = Globals.FALSE;
						notUsed = falseValue;
					}
					else
						notUsed = Globals.TRUE;
					return notUsed;
				}
				else
					@result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reached when neither the Equals check nor the Sch3 schema fits, and the statement is
			// accepted.
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression counts as a mismatch and gives the empty
		/// stream. Otherwise the result is taken as a Compound, and its cdr, the arguments after
		/// the functor, is bound whole as Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			if ((@exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(@exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)@ParserSymbols.EqualsKeyword)) != null)
			{
				return MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)@exp).cdr, @cframe, @env, @globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			// Passing exp twice makes the segment start at the head of the argument list.
			return BindSegmentSlot(@exp, @exp, @cframe, @env, @globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom running from exp to Compound.nil, the end of the list. The
		/// extended frame itself is returned as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSlot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			return @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(@ParserSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(@exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Same functor test as MatchFormHead but for SeqKeyword; the arguments after the functor
		/// are then scanned for split points.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			if ((@exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(@exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)@ParserSymbols.SeqKeyword)) != null)
			{
				return EvaluatePatternTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)@exp).cdr, @cframe, @env, @globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			return MatchSegmentSequence(@exp, @exp, @cframe, @env, @globals);
		}

		/// <summary>
		/// Tries every split of the list into a prefix bound to S1 and a rest passed to MatchRest.
		/// For (a b c) it tries S1=() with rest (a b c), then S1=(a) with (b c), then S1=(a b) with
		/// (c), and finally S1=(a b c) with nil. It stops at the first split that yields any match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame @origframe = @cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @finalres = null;
			// fiseg starts empty, with start and end both at exp. The same instance stays in the
			// frame, so setEnd below widens S1 without rebinding it.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom @fiseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(@iseg, @exp);
			@cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(@ParserSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)@fiseg));
			while (!(@exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((@finalres = MatchRest(@exp, @cframe, @env, @globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The remaining splits go to promise 11, which carries the current position,
					// the segment start and origframe, the frame captured before S1 was bound.
					return @finalres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{@exp, @iseg, @origframe, @env, @globals}));
				}
				@exp = @exp.cdr;
				@fiseg.setEnd(@exp);
			}
			// After the loop S1 spans the whole list and the rest passed on is Compound.nil.
			return MatchRest(@exp, @cframe, @env, @globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			return MatchCompoundSequence(@exp, @cframe, @env, @globals);
		}

		/// <summary>
		/// Builds two kinds of alternative for the rest list. The item branch runs MatchItem2 on
		/// its first element and continues through internal function 10 with the whole list. The
		/// flag branch conses FALSE onto the list and hands it to MatchSegmentStart, which binds
		/// IsDeclaration to FALSE. An empty rest tries only the flag branch, with the list (FALSE).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == @exp)
			{
				return MatchSegmentStart(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, @exp), @cframe, @env, @globals);
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable @itemResult = MatchItem2(@exp.car, @cframe, @env, @globals);
				if (@itemResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The item branch's stream is interleaved with the flag branch's stream
					// instead of being appended before it.
					return @itemResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{@exp, @env, @globals})).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(object)MatchSegmentStart(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, @exp), @cframe, @env, @globals));
				}
				else
				{
					return MatchSegmentStart(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, @exp), @cframe, @env, @globals);
				}
			}
		}

		/// <summary>
		/// Delegates to EvaluateConjunction; an empty result means the item branch contributes
		/// nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			return EvaluateConjunction(@exp, @cframe, @env, @globals);
		}

		/// <summary>
		/// Pops the head flag into IsDeclaration and scans the remainder. An empty list gives the
		/// empty stream, although the callers here always pass a list consed onto FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			if (@exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				@cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(@ParserSymbols.IsDeclaration, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)@exp.car));
				@exp = @exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSegmentRest(@exp, @exp, @cframe, @env, @globals);
		}

		/// <summary>
		/// Uses the same split scan as MatchSegmentSequence, over the list after the flag, binding
		/// S2 to the growing prefix and trying MatchEachElement at each position. Promise 9 holds
		/// the rest of the scan. For (x y) it tries S2=() with element x, then S2=(x) with element
		/// y. The call after the loop has no element left and so yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame @origframe = @cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @finalres = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom @fiseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(@iseg, @exp);
			@cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(@ParserSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)@fiseg));
			while (!(@exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((@finalres = MatchEachElement(@exp, @cframe, @env, @globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return @finalres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[]{@exp, @iseg, @origframe, @env, @globals}));
				}
				@exp = @exp.cdr;
				@fiseg.setEnd(@exp);
			}
			return MatchEachElement(@exp, @cframe, @env, @globals);
		}

		/// <summary>
		/// Binds Stat to the first remaining element and filters that frame through
		/// ApplyMatchResult. Each surviving frame goes to internal function 8 together with the
		/// elements after Stat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			if (@exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ApplyMatchResult(BindExpression2(@exp.car, @cframe, @env, @globals), @env, @globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{@exp.cdr, @env, @globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passing exp twice starts the segment at exp; the segment is bound under S3, the name
		/// CheckRuleMatch's usage test looks up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			return BindSegmentVariable(@exp, @exp, @cframe, @env, @globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			// The segment runs from exp to the end of the list, and the extended frame is returned
			// as the result.
			return @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(@ParserSymbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(@exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Guards a candidate frame: CheckRemainingMatches runs in env extended with the frame, and
		/// the frame is returned when the test passes. A singleton answer is compared by reference
		/// with Globals.FALSE, so FALSE drops the frame and any other value keeps it. A longer
		/// stream of answers is expanded by internal function 7, which receives the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable @matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			if (@matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable @checkResult = null;
				// Adjoining the frame makes Stat, just bound by BindExpression2, visible to the
				// test.
				if ((@checkResult = CheckRemainingMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@matchresult), @globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return @checkResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (@checkResult.isSingletonStream())
				{
					if (@checkResult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return @checkResult = @matchresult;
					}
					else
					{
						return @checkResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return @checkResult = @checkResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{@matchresult}));
				}
			}
		}

		/// <summary>
		/// Returns FALSE when ContainsMatch finds Stat to be of the NonDiscardableStructure type;
		/// otherwise the answer is whatever EvaluateNot gives in the same env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRemainingMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue , notContained ;
			if (ContainsMatch(@env, @globals).getHead() != Globals.FALSE)
			{
				falseValue = Globals.FALSE;
				notContained = falseValue;
			}
			else
				notContained = Globals.TRUE;
			return notContained.getHead() == Globals.FALSE ? Globals.FALSE : EvaluateNot(@env, @globals);
		}

		/// <summary>
		/// The returned frame, extended with Stat bound to the candidate element, doubles as the
		/// match result that ApplyMatchResult filters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			return @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(@ParserSymbols.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)@exp));
		}

		/// <summary>
		/// Turns the type test on Stat's head into a plain TRUE or FALSE, starting from an empty
		/// PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContainsMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @stat = env.lookupVariable(ParserSymbols.Stat).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((@result = MatchExpressionType(@stat, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, @env, @globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
				@result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Signals success by returning the given frame and failure by the empty stream. From
		/// ContainsMatch the frame is the empty PairFrame, and ContainsMatch checks only for the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals @globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(@ParserSymbols.NonDiscardableStructure, @expr, @env, @globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return @cframe;
		}
	}

}
