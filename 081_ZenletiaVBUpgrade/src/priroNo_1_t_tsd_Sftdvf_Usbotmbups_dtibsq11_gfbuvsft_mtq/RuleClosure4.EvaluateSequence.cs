/*
 * Matches S-expressions as lazy streams of binding frames, where the empty stream means no match
 * and a frame means success. EvaluateSequence, EvaluateEach and MatchSequence match the head of a
 * list and flatmap a continuation over the tail. InterleaveSegmentMatches tries successive
 * positions of a segment and interleaves the first success with a deferred branch. Each element
 * match is filtered by adjoining its frame to the environment and keeping it only when the element
 * is not of type NonDiscardableStructure and MatchSchArgs accepts it; the Alt variants keep the
 * element under Stat, the others under Stat2. A chain of functor checks for VariableKeyword, then
 * VarKeyword, then InitValue descends into nested forms, binding VarName and Expr along the way.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
	
	using System;
	
	public partial class RuleClosure4: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Binds the head under Stat with BindExpressionAlt and filters it with
		/// FilterMatchResultAlt. It then flatmaps a GenericInternalFunction, holding the tail, env
		/// and globals, over each surviving frame, so the tail is matched once per frame. A nil
		/// list gives the empty stream. For (a b), a is bound and filtered, and the continuation
		/// receives (b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? FilterMatchResultAlt(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindExpressionAlt(exp.car, cframe, env, globals)), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 48, new object[] {
						exp.cdr,
						env,
						globals})) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Starts segment matching with both the segment start and the current position set to exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks exp one cell at a time under an S3 binding to a SegmentAtom built from the start
		/// iseg and the current position. It returns as soon as EvaluateEach at some position gives
		/// a non-empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Kept so the deferred branch is built from the frame as it was before S3 was added,
			// not from the frame carrying this call's segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable quote = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding is added once, before the loop; later positions only call setEnd on seg
			// and add no new binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S3, seg));
			for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
				// The first position with a non-empty EvaluateEach stream wins, and its frames
				// lead the interleaving. The GenericPromise carries exp, iseg and savedFrame, so
				// further alternatives come from that promise rather than from this loop.
				if ((quote = EvaluateEach(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return quote.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 47, new object[] {
								exp,
								iseg,
								savedFrame,
								env,
								globals}));
				}
				// No match at this position, so step one cell forward and move seg's end to the
				// new position. For (a b c), a failure at (a b c) moves the end to (b c).
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Reached only once exp is nil, where EvaluateEach returns the empty stream, so a list
			// with no matching position gives no frames.
			return EvaluateEach(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same shape as EvaluateSequence, but binds the head under Stat2 and filters with
		/// FilterMatchResult. Each surviving frame gets the tail, env and globals through its own
		/// GenericInternalFunction. Nil gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? FilterMatchResult(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindExpression2(exp.car, cframe, env, globals)), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, new object[] {
						exp.cdr,
						env,
						globals})) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Binds the rest of the list from exp onward, passing exp as both arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// S4 gets a SegmentAtom running from exp to Compound.nil, covering the whole remaining
			// tail. The extended frame itself is returned as the one-result stream.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S4, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Keeps matchresult only if the condition holds in env extended by that frame. matchresult
		/// is cast to Frame before adjoining, so it must be a frame rather than a general stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = null;
			// Adjoining the frame makes the just-bound Stat2 visible to TryMatchVariable and
			// MatchSchemeArgs, which look it up by name.
			condition = CheckConditionAndMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
			if ((condition == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				condition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				// A singleton condition is a plain verdict. Anything other than the Globals.FALSE
				// object passes the original frame through unchanged, and FALSE drops it. The test
				// is by reference, so only that exact object counts as false.
				if (condition.isSingletonStream()) {
					if ((condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
						condition = matchresult;
					} else {
						condition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				} else {
					// A condition with several values is flatmapped with a GenericInternalFunction
					// holding matchresult, so every value is handled against the same frame.
					condition = condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, new object[] {
								matchresult}));
				}
			}
			return condition;
		}
		
		/// <summary>
		/// Returns FALSE when TryMatchVariable reports TRUE, otherwise the result of
		/// MatchSchemeArgs. Traced: an element of type NonDiscardableStructure gives TRUE, the
		/// inner ternary turns that into FALSE, its head equals FALSE, and FALSE is returned
		/// without calling MatchSchemeArgs. Any other element gives TRUE inward, and
		/// MatchSchemeArgs decides.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionAndMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((TryMatchVariable(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : MatchSchemeArgs(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds the element under test to Stat2 in a frame extended from cframe. That frame is
			// returned as the one-result stream that FilterMatchResult consumes.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Stat2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe);
		}
		
		/// <summary>
		/// Looks up Stat2 in env and takes its head. Returns TRUE only when MatchIfType gives
		/// something other than the empty stream; the frame MatchIfType returns is discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp search = env.lookupVariable(ParserSymbols.Stat2).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMatch;
			if (((typeMatch = MatchIfType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)search), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Tests expr against NonDiscardableStructure with AMHelper.isType. On success it returns
		/// the given cframe (PairFrame.nil when called from TryMatchVariable) as the success value,
		/// otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.NonDiscardableStructure, expr, env, globals)) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe));
		}
		
		/// <summary>
		/// Runs MatchSchArgs on the Stat2 value from PairFrame.nil, using a SchMatcherFuncList that
		/// wraps a ClosureEnvMatcher over env. Each result is then flatmapped through a
		/// SchMatcherInternalFunction for Sch built the same way. Any non-empty outcome gives TRUE
		/// and an empty one gives FALSE, so frames produced by the match are dropped and only
		/// success is reported.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchemeArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp search = env.lookupVariable(ParserSymbols.Stat2).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsMatch;
			// Two separate SchMatcherFuncList and ClosureEnvMatcher instances are created over the
			// same env, one for apply and one for the flatmap function.
			if (((argsMatch = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.ClosureEnvMatcher(env), null), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)search), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil), env, globals)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.ClosureEnvMatcher(env), null), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)search), env)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Counterpart of FilterMatchResult with the same logic, but the condition reads Stat
		/// through CheckConditionAndMatchAlt. That is the symbol BindExpressionAlt binds, so the
		/// two must stay paired.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResultAlt(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = null;
			condition = CheckConditionAndMatchAlt(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
			if ((condition == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				condition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				// Same verdict rule as FilterMatchResult: a singleton other than the Globals.FALSE
				// object keeps matchresult, and FALSE gives the empty stream.
				if (condition.isSingletonStream()) {
					if ((condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
						condition = matchresult;
					} else {
						condition = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				} else {
					// A condition with several values is flatmapped with a GenericInternalFunction
					// holding matchresult, as in FilterMatchResult.
					condition = condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, new object[] {
								matchresult}));
				}
			}
			return condition;
		}
		
		/// <summary>
		/// Same verdict as CheckConditionAndMatch, applied to the Stat binding. It is FALSE when
		/// the element is of type NonDiscardableStructure, and otherwise whatever
		/// MatchSchemeArgsAlt returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionAndMatchAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((TryMatchVariableAlt(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : MatchSchemeArgsAlt(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds under Stat, the symbol that TryMatchVariableAlt and MatchSchemeArgsAlt look
			// up.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Stat, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe);
		}
		
		/// <summary>
		/// Stat counterpart of TryMatchVariable: TRUE only when MatchIfTypeAlt gives a non-empty
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchVariableAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp search = env.lookupVariable(ParserSymbols.Stat).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMatch;
			if (((typeMatch = MatchIfTypeAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)search), Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Same NonDiscardableStructure test as MatchIfType, serving the Stat chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfTypeAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.NonDiscardableStructure, expr, env, globals)) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe));
		}
		
		/// <summary>
		/// Stat counterpart of MatchSchemeArgs. It builds its matcher lists from
		/// ClosureEnvMatcherAlt instead of ClosureEnvMatcher and reduces the outcome to TRUE or
		/// FALSE the same way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchemeArgsAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp search = env.lookupVariable(ParserSymbols.Stat).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsMatch;
			if (((argsMatch = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.ClosureEnvMatcherAlt(env), null), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)search), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil), env, globals)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.ClosureEnvMatcherAlt(env), null), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)search), env)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Gets alternative frames from InterleaveMatch, then flatmaps each one through a
		/// GenericInternalFunction carrying the original exp, env and globals. Later steps
		/// therefore see the same expression under every alternative frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable funct = null;
			funct = InterleaveMatch(exp, cframe, env, globals);
			return funct.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[] {
						exp,
						env,
						globals})));
		}
		
		/// <summary>
		/// Binds exp under Declaration and returns the extended frame as a one-result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Declaration, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe);
		}
		
		/// <summary>
		/// Puts EvaluateHead's results first and interleaves them with a GenericPromise holding exp
		/// and the incoming frame. cframe is never reassigned here, so savedFrame is the frame
		/// EvaluateHead received.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable optionsexp = null;
			optionsexp = EvaluateHead(exp, cframe, env, globals);
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)optionsexp).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 42, new object[] {
						exp,
						savedFrame,
						env,
						globals}));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorWrapper(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Delegates directly to MatchFunctorExpression with the same arguments.
			return MatchFunctorExpression(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A null result from wfeFunctorCheckExpression for VariableKeyword means no match and
			// gives the empty stream. Otherwise the returned value is cast to Compound, and its
			// cdr, everything after the head, goes to MatchSequence.
			if ((!((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VariableKeyword)))) == null))) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchSequence((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp))).cdr, cframe, env, globals));
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Each element must pass MatchFunctorSequence, and the tail is matched per resulting
			// frame through a GenericInternalFunction. A nil list returns the empty stream at this
			// level.
			return ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? MatchFunctorSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] {
						exp.cdr,
						env,
						globals})) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Accepts only a one-element list and binds that element to VarType; nil or two or
			// more elements give the empty stream. For (t), VarType becomes t; for (t u), nothing
			// matches.
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe);
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Expects a form headed by VarKeyword. A null check result gives the empty stream;
			// otherwise the form's cdr goes to MatchPairElements.
			if ((!((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VarKeyword)))) == null))) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchPairElements((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp))).cdr, cframe, env, globals));
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Requires exactly two elements. The first is bound to VarName before the length check,
		/// and the second must pass MatchFunctorTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			} else {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			// For (x y), VarName holds x and y goes to MatchFunctorTail. For (x) or (x y z), the
			// empty stream is returned and the frame that already carries VarName goes unused.
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
				return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), cframe, env, globals);
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Expects a form headed by InitValue. A null check result gives the empty stream;
			// otherwise the form's cdr goes to BindSingleTail.
			if ((!((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.InitValue)))) == null))) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindSingleTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp))).cdr, cframe, env, globals));
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Exactly one element is bound to Expr, and any other count gives the empty stream.
			// For (e), Expr becomes e and the extended frame is returned.
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe);
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
	}
}
