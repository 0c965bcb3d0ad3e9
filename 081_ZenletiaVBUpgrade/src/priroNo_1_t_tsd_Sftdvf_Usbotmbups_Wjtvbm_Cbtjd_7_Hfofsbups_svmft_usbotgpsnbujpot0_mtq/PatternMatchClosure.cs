/*
 * Implements four pattern-matching closures in one class, chosen by closureid, that each match an
 * argument list, bind pattern variables in a frame, and build a result by applying functions
 * looked up in the closure's environment. Each matcher returns a Frame (as a Flowable) on success,
 * or KStream.theEmptyStream on failure. Some matchers chain a further step by flatmapping with a
 * GenericInternalFunction whose label routes back into call. apply then adjoins the frame to env
 * and runs the matching builder, or, when exp is SymbolRegistry.CallXOperator, flatmaps the
 * builder over every frame. When a match fails, apply returns the empty stream, returns exp if it
 * is a symbol, or throws.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
	[System.Serializable]
	public class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Matcher for closureid 3. The list must be non-empty and its head must pass the
		/// MinusMarker functor check, which binds Exp1. Label 5 then binds Exp2 to the elements
		/// after the head. An empty list fails at once with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The frame produced by the head match becomes arg for call label 5, and exp.cdr,
				// env and globals are captured in that order as state.
				return MatchSegmentFunctor(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 5. It receives the frame that already holds Exp1 and adds Exp2 to it, so
		/// both variables end up in one frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The remaining list, possibly nil, is wrapped in a SegmentAtom for ExpandAppend to
			// combine with crossAppend. The extended frame is returned as this step's result,
			// since a Frame is a Flowable.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp fails the MinusMarker check, and the
		/// match then fails with the empty stream. Otherwise the returned expression is used in
		/// place of exp, and its cdr goes on to be bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker)) != null) {
				// The cast requires the checked result to be a Compound; any other Sexp raises
				// InvalidCastException here.
				return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes the tail after the functor, possibly nil, on to be bound as Exp1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Exp1 is bound as a SegmentAtom on the frame passed in, and that extended frame is
			// the result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Builds (MinusMarker (DotMarker Exp1 Exp2)). The two segments are joined with crossAppend
		/// into the argument list for the DotMarker function. That result is wrapped by crossCons
		/// into a one-element list and passed as the sole argument to the MinusMarker function.
		/// E.g. Exp1 (a b) and Exp2 (c) give DotMarker applied to (a b c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolRegistry.MinusMarker).apply(env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.Exp1).crossAppend(env.lookupVariable(SymbolRegistry.Exp2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Matcher for closureid 2. It binds X, Y and Z to the first three elements in order,
		/// advancing exp after each. A list with fewer than three elements fails with the empty
		/// stream. Whatever follows, even nil, becomes Rest. E.g. (a b c d) binds X=a, Y=b, Z=c and
		/// Rest=(d), while (a b) fails at the Z step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool exp__condition;
			
			exp__condition = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!exp__condition) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp__condition = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!exp__condition) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y, exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp__condition = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!exp__condition) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Z, exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindTripleRest(exp, exp, frame, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Rest is wrapped as a SegmentAtom so BuildTripleResult can append it after Z.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Builds (StarMarker X (Star Y Z Rest...)). Star is applied to Y, Z and the appended Rest
		/// segment, and its result is consed after X as the second argument to StarMarker. E.g.
		/// X=a, Y=b, Z=c, Rest=(d): Star is applied to (b c d), then StarMarker is applied to (a,
		/// that result).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTripleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolRegistry.StarMarker).apply(env.lookupVariable(SymbolRegistry.X).crossCons(env.lookupVariable(SymbolRegistry.Star).apply(env.lookupVariable(SymbolRegistry.Y).crossCons(env.lookupVariable(SymbolRegistry.Z).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Matcher for closureid 1. It succeeds only for a list of exactly one element, because the
		/// condition rejects nil and any list whose cdr is not nil. E.g. (a) binds X=a, while ()
		/// and (a b) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, exp.car));
				return frame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnHeadBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The result for closureid 1 is the bound element itself; no function is applied to
			// it.
			return env.lookupVariable(SymbolRegistry.X);
		}

		/// <summary>
		/// Matcher for closureid 0. It binds X to the head and keeps the frame only if the
		/// IsNumeral test on X passes. Label 2 then requires exactly one more element, which is
		/// bound to Y and tested the same way. E.g. (3 4) matches only if both tests pass, while
		/// (), (3) and (3 4 5) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The filtered frame from X becomes arg for label 2, and exp.cdr, env and globals
				// are captured in that order as state.
				return MatchResultFlat(BindHead(exp.car, frame, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 2. It receives the frame holding X, so Y is added to the same frame. The
		/// remaining list must hold exactly one element, by the same test as MatchSingleItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchResultChain(BindItem(exp.car, cframe, env, globals), env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Filters a candidate frame by the IsNumeral test on Y. An empty candidate fails straight
		/// away. Otherwise the frame is adjoined to env so the test can read Y, and the cast needs
		/// matchresult to be a Frame, as BindItem returns. The test result has three cases: an
		/// empty stream fails; a singleton passes unless it is Globals.FALSE; a longer stream goes
		/// through label 1, which keeps the frame for each value that is not FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResultChain(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable___ = null;
				flowable___ = AdjoinMatchLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult), globals);
				if (object.ReferenceEquals(flowable___, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					flowable___ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (flowable___.isSingletonStream()) {
					// The comparison is by reference, so only the Globals.FALSE instance rejects
					// the frame; any other single value keeps it.
					if (!object.ReferenceEquals(flowable___, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
						flowable___ = matchresult;
					}
					else {
						flowable___ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else {
					// Label 1 in call receives each test value as arg and returns the captured
					// frame, or the empty stream for FALSE.
					flowable___ = flowable___.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { matchresult }));
				}
				return flowable___;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdjoinMatchLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Applies the IsNumeral function to the one-element list (Y). Here env is the adjoined
			// environment, so Y is the value just matched.
			return env.lookupVariable(SymbolRegistry.IsNumeral).apply(env.lookupVariable(SymbolRegistry.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Extends the frame from the X step rather than starting a new one, so BuildPairResult
			// can look up both X and Y.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y, exp));
			return cframe;
		}
		
		/// <summary>
		/// Filters exactly as MatchResultChain does, but tests X instead of Y and flatmaps through
		/// label 0. Each method must stay paired with its label in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResultFlat(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable___ = null;
				flowable___ = AdjoinMatchLookupAlt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult), globals);
				if (object.ReferenceEquals(flowable___, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					flowable___ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (flowable___.isSingletonStream()) {
					if (!object.ReferenceEquals(flowable___, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
						flowable___ = matchresult;
					}
					else {
						flowable___ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else {
					flowable___ = flowable___.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
				return flowable___;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdjoinMatchLookupAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Applies the IsNumeral function to the one-element list (X), read from the adjoined
			// environment.
			return env.lookupVariable(SymbolRegistry.IsNumeral).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starts the closureid 0 frame with X; the caller passes in the empty PairFrame.nil.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, exp));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Result for closureid 0 is the Minus function applied to (X Y). E.g. X=3 and Y=4 give
			// Minus applied to (3 4).
			return env.lookupVariable(SymbolRegistry.Minus).apply(env.lookupVariable(SymbolRegistry.X).crossCons(env.lookupVariable(SymbolRegistry.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Read only by apply's switch. The copy made by getcopy keeps the same value.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the ClosureAtom base, where call and apply read it as env.
		/// globals is not stored, because each apply and captured state supply their own.
		/// </summary>
		public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation entry point for GenericInternalFunction. The label chosen where the
		/// function was created picks the step, state holds the values captured then, and arg is
		/// the current stream element. Labels 6, 4 and 3 adjoin the frame at arg's head and run a
		/// builder. Labels 5 and 2 continue a match with arg as the frame. Labels 1 and 0 keep the
		/// frame in state[0] unless arg is FALSE.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable return__value = null;
			bool return__condition;
			switch (label) {
				case 6:
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field before use. That field is shared by all
					// closures and is overwritten on every such call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					return__value = ExpandAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 5:
					// The state indexes follow the array built in MatchSequence: remaining list,
					// env, then globals.
					return__value = BindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 4:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					return__value = BuildTripleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					return__value = BuildPairResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 2:
					// The state indexes follow the array built in MatchFirstItem: remaining list,
					// env, then globals.
					return__value = MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 1:
					// A FALSE test value rejects the frame by returning the empty stream at once,
					// without reaching return__value.
					return__condition = object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
					if (!return__condition) {
						return__value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					return__condition = object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
					if (!return__condition) {
						return__value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			return return__value;
		}
		
		/// <summary>
		/// Runs the matcher selected by closureid over args. exp is compared with
		/// SymbolRegistry.CallXOperator by reference. For any other object, only the first frame of
		/// a successful match (getHead) is adjoined and built; for that object, every frame is
		/// built through flatmap with the builder's label. closureid 1 builds from the first frame
		/// in both cases. An id outside 0 to 3 leaves matchResult null, so the fallback below is
		/// skipped and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable return__value = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			bool return__condition;
			switch (this.closureid) {
				case 3:
					matchResult = MatchSequence(args, this.env, globals);
					return__condition = object.ReferenceEquals(matchResult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!return__condition) {
						return__condition = object.ReferenceEquals(exp, SymbolRegistry.CallXOperator);
						if (!return__condition) {
							return__value = ExpandAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()), globals);
						}
						else {
							// Label 6 captures only globals, since the frame for ExpandAppend
							// arrives as each element of matchResult.
							return__value = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
						}
					}
					break;
				case 2:
					matchResult = MatchTriple(args, this.env, globals);
					return__condition = object.ReferenceEquals(matchResult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!return__condition) {
						return__condition = object.ReferenceEquals(exp, SymbolRegistry.CallXOperator);
						if (!return__condition) {
							return__value = BuildTripleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()), globals);
						}
						else {
							return__value = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				case 1:
					matchResult = MatchSingleItem(args, this.env, globals);
					return__condition = object.ReferenceEquals(matchResult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!return__condition) {
						return__value = ReturnHeadBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()), globals);
					}
					break;
				case 0:
					matchResult = MatchFirstItem(args, this.env, globals);
					return__condition = object.ReferenceEquals(matchResult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (!return__condition) {
						return__condition = object.ReferenceEquals(exp, SymbolRegistry.CallXOperator);
						if (!return__condition) {
							return__value = BuildPairResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()), globals);
						}
						else {
							return__value = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
			}
			// Fallback after a failed match. With CallXOperator the result is the empty stream.
			// Otherwise a SymbolAtom exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException. E.g. closureid 1 given (a b) with a symbol exp returns
			// that symbol.
			return__condition = !object.ReferenceEquals(matchResult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!return__condition) {
				return__condition = !object.ReferenceEquals(exp, SymbolRegistry.CallXOperator);
				if (!return__condition) {
					return__value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					return__condition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!return__condition) {
						return__value = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return return__value;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			// Rebinds the same matcher to another environment; passing null globals is enough
			// because the constructor does not read that argument.
			return new PatternMatchClosure(this.closureid, env, null);
		}
		
	}
	
}
