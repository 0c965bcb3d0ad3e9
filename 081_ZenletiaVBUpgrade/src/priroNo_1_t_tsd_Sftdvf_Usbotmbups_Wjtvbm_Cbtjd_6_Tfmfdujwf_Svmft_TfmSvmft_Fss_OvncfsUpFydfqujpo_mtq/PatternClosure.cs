/*
 * Rebuilds a matched try expression, putting a catch form made from a freshly generated value and
 * the matched clause's argument where the matched catch clause stood. Matches are lazy streams of
 * binding frames, and KStream.theEmptyStream, compared by reference, means failure.
 * PatternClosure.apply chooses its path by closureid: id 1 binds its single argument and hands it
 * to the ErrNumberToExceptionHandlingSymbol value, and id 0 runs the nested matchers. Each
 * matching frame is adjoined to the closure environment, and BuildResultStream reassembles the
 * expression from those bindings.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Fss_OvncfsUpFydfqujpo_mtq {
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	
	
	/// <summary>
	/// Only closureid 0 and 1 run a matcher. The constructor accepts globals but does not store it.
	/// </summary>
	[Serializable()]
	public class PatternClosure : ClosureAtom {
		
		public int closureid = 0;
		
		public PatternClosure(int cid, Environment env, Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list: (x) gives a fresh frame binding BlockSymbol to x,
		/// returned as a one-result Flowable. An empty list or (x y) gives the empty stream.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (((object) (exp) != (object) (Compound.nil) 
						&& ((object) (exp.cdr) == (object) (Compound.nil)))) {
				cframe = cframe.addBinding(new Binding(ErrNumberSymbols.BlockSymbol, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// env must already hold the BlockSymbol frame. The handler receives a one-element list
		/// made by consing that value onto nil.
		/// </summary>
		public Flowable ApplyToEmptyTail(Environment env, Globals globals) {
			return env.lookupVariable(ErrNumberSymbols.ErrNumberToExceptionHandlingSymbol).apply(env.lookupVariable(ErrNumberSymbols.BlockSymbol).crossCons(((Flowable)(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Uses the same one-argument check as BindSingleElement. The argument is matched by
		/// SegmentPatternMatcher through MatchSchArgs from an empty frame, and each frame then
		/// passes through SchMatcherInternalFunction keyed by SchSymbol.
		/// </summary>
		public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (((object) (exp) != (object) (Compound.nil) 
						&& ((object) (exp.cdr) == (object) (Compound.nil)))) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ErrNumberSymbols.SchSymbol, new SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp.car, env));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// env must carry the matcher bindings for Sch, TryCode, FirstCode, Stat and SecondCode.
		/// Innermost first: the GenerateNewException value is applied to no arguments and joined
		/// with Stat in a CatchKeyword form. The catches list is FirstCode, then that form, then
		/// SecondCode. TryKeyword is applied to TryCode and that catches form, and Caret to Sch and
		/// the try form. The handler gets the result as its only argument.
		/// </summary>
		public Flowable BuildResultStream(Environment env, Globals globals) {
			return env.lookupVariable(ErrNumberSymbols.ErrNumberToExceptionHandlingSymbol).apply(env.lookupVariable(ErrNumberSymbols.CaretSymbol).apply(env.lookupVariable(ErrNumberSymbols.SchSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.TryKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.TryCodeSymbol).crossCons(env.lookupVariable(ErrNumberSymbols.CatchesKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.FirstCodeSymbol).crossAppend(env.lookupVariable(ErrNumberSymbols.CatchKeywordSymbol).apply(env.lookupVariable(ErrNumberSymbols.GenerateNewExceptionSymbol).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(ErrNumberSymbols.StatSymbol).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(ErrNumberSymbols.SecondCodeSymbol).crossAppend(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Continuation for the GenericInternalFunction made in apply; state[0] holds the Globals.
		/// Any label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retval = null;
			switch (label) {
				case 0:
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult, which is shared by every caller in the
					// process.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					return BuildResultStream(InternalFunction.addjoinresult, (Globals)(state[0]));
			}
			return retval;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retval = null;
			Flowable aux = null;
			switch (closureid) {
				case 1:
					aux = BindSingleElement(args, env, globals);
					
					if (((object) (aux) != (object) (KStream.theEmptyStream))) {
						retval = ApplyToEmptyTail(env.adjoin(((Frame)(aux.getHead()))), globals);
					}
					
					break;
				case 0:
					aux = MatchFirstArgument(args, env, globals);
					
					if (((object) (aux) != (object) (KStream.theEmptyStream))) {
						// Outside the CallXOperatorSymbol case, only the head frame is used, so
						// later alternative matches are dropped.
						if (((object) (exp) != (object) (ErrNumberSymbols.CallXOperatorSymbol))) {
							retval = BuildResultStream(env.adjoin(((Frame)(aux.getHead()))), globals);
						}
						else {
							// With CallXOperatorSymbol, every frame is mapped lazily through call
							// label 0, which keeps all alternatives.
							retval = aux.flatmap(new GenericInternalFunction(this, 0, new object[] {
										globals}));
						}
					}
					
					break;
			}
			
			// Runs when matching failed. CallXOperatorSymbol gets the empty stream, a symbol exp
			// is returned as it is, and any other exp throws OutOfTheLanguageException.
			if (((object) (aux) == (object) (KStream.theEmptyStream))) {
				if (((object) (exp) == (object) (ErrNumberSymbols.CallXOperatorSymbol))) {
					retval = KStream.theEmptyStream;
				}
				else {
					if ((exp is SymbolAtom)) {
						retval = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return retval;
		}
		
		/// <summary>
		/// Keeps closureid and swaps in the new environment; the null globals is ignored by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PatternClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Matches an ErrorNumberComparationKeywordSymbol form with exactly three arguments.
		/// </summary>
		[Serializable()]
		public class TripleBindingMatcher : SchMatcherFunc {
			
			private Environment env = null;
			
			public TripleBindingMatcher(Environment e) {
				env = e;
			}
			
			/// <summary>
			/// A null result from wfeFunctorCheckExpression means another head. Otherwise the
			/// result's cdr is the argument list.
			/// </summary>
			public Flowable MatchTripleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.ErrorNumberComparationKeywordSymbol)))) {
					return this.BindThreeElements(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// For (op n e), it binds OperatorSymbol to op, ErrNumberSymbol to n and
			/// NumExceptionSymbol to e on top of cframe. Any other length gives the empty stream.
			/// </summary>
			public Flowable BindThreeElements(Compound exp, Frame cframe, Environment env, Globals globals) {
				if ((exp.Length() == 3)) {
					cframe = cframe.addBinding(new Binding(ErrNumberSymbols.OperatorSymbol, ((Flowable)(exp.car))));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(ErrNumberSymbols.ErrNumberSymbol, ((Flowable)(exp.car))));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(ErrNumberSymbols.NumExceptionSymbol, ((Flowable)(exp.car))));
					return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return this.MatchTripleExpression(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Matches a TryKeywordSymbol form whose second argument is a CatchesKeywordSymbol form. It
		/// then searches the catches arguments for a CatchKeywordSymbol clause, yielding frames for
		/// each matching position.
		/// </summary>
		[Serializable()]
		public class SegmentPatternMatcher : SchMatcherFunc {
			
			private Environment env = null;
			
			public SegmentPatternMatcher(Environment e) {
				env = e;
			}
			
			public Flowable MatchTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.CatchesKeywordSymbol)))) {
					return this.MatchSegmentTail(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
				return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
			}
			
			public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.TryKeywordSymbol)))) {
					return this.BindSingleSegment(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// TryCodeSymbol gets the first argument. Exactly one more argument must follow, and it
			/// must be a catches form, so (a) or (a b c) fail.
			/// </summary>
			public Flowable BindSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (((object) (exp) != (object) (Compound.nil))) {
					cframe = cframe.addBinding(new Binding(ErrNumberSymbols.TryCodeSymbol, ((Flowable)(exp.car))));
					exp = exp.cdr;
				}
				else {
					return KStream.theEmptyStream;
				}
				if (((object) (exp) != (object) (Compound.nil) 
							&& ((object) (exp.cdr) == (object) (Compound.nil)))) {
					return this.MatchTailPattern(exp.car, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// A catch clause must have exactly one argument, which is matched as a triple.
			/// </summary>
			public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (((object) (exp) != (object) (Compound.nil) 
							&& ((object) (exp.cdr) == (object) (Compound.nil)))) {
					return this.MatchFunctorArgument(exp.car, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The triple bindings are already in cframe; StatSymbol adds the whole argument.
			/// </summary>
			public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
				cframe = cframe.addBinding(new Binding(ErrNumberSymbols.StatSymbol, ((Flowable)(exp))));
				return cframe;
			}
			
			public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ErrNumberSymbols.CatchKeywordSymbol)))) {
					return this.MatchFunctorArguments(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// iseg stays at the list start while exp advances. FirstCode is bound once to a
			/// SegmentAtom, and setEnd moves its end, so the frame sees the elements before the
			/// current one. Example: in (c1 c2 c3) where only c2 matches, c1 fails and the end
			/// moves to (c2 c3), so FirstCode covers c1; c2 matches and SecondCode becomes (c3).
			/// </summary>
			public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				Frame cframe1 = cframe;
				Flowable result;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ErrNumberSymbols.FirstCodeSymbol, ((Flowable)(segment))));
				while (((object) (exp) != (object) (Compound.nil))) {
					// The first match is interleaved with a label-2 promise that resumes later
					// from cframe1, the frame without FirstCode, so each alternative gets its own
					// SegmentAtom.
					if (((object) (result = this.MatchEachElement(exp, cframe, env, globals)) != (object) (KStream.theEmptyStream))) {
						return result.interleave((new GenericPromise(this, 2, new object[] {
									exp, 
									iseg, 
									cframe1, 
									env, 
									globals})));
					}
					exp = exp.cdr;
					segment.setEnd(exp);
				}
				// exp is nil here, so this yields the empty stream: no clause matched.
				return this.MatchEachElement(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// iseg is unused; SecondCode spans from exp to the list end.
			/// </summary>
			public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				return cframe = cframe.addBinding(new Binding(ErrNumberSymbols.SecondCodeSymbol, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
			}
			
			/// <summary>
			/// For each frame matching the current clause, label 1 binds the remaining elements as
			/// SecondCode.
			/// </summary>
			public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (((object) (exp) != (object) (Compound.nil))) {
					return this.MatchFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
								exp.cdr, 
								env, 
								globals}));
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable BindSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
				return this.BindWholeSegment(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Runs TripleBindingMatcher through MatchSchArgs and then SchMatcherInternalFunction
			/// keyed by Sch2Symbol. Label 0 then binds StatSymbol.
			/// </summary>
			public Flowable MatchFunctorArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
				Flowable retval = null;
				retval = new MatchSchArgs().apply(new SchMatcherFuncList(new TripleBindingMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ErrNumberSymbols.Sch2Symbol, new SchMatcherFuncList(new TripleBindingMatcher(env), null), exp, env));
				return retval.flatmap(new GenericInternalFunction(this, 0, new object[] {
							exp, 
							env, 
							globals}));
			}
			
			/// <summary>
			/// arg is the previous stage's frame for labels 0 and 1. State comes from
			/// MatchFunctorArgument (label 0), MatchEachElement (label 1) and MatchSegmentLoop
			/// (label 2).
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg) {
				Flowable retval = null;
				switch (label) {
					case 0:
						return this.BindSingleValue(((Sexp)(state[0])), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					case 1:
						return this.BindSegmentFrom(((Compound)(state[0])), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					case 2:
						// state[0] is the position that matched, so its cdr continues the scan
						// after it, with the original start and the saved frame.
						return this.MatchSegmentLoop(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
				}
				return retval;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return this.MatchSegmentPattern(exp, cframe, env, globals);
			}
		}
	}
}
