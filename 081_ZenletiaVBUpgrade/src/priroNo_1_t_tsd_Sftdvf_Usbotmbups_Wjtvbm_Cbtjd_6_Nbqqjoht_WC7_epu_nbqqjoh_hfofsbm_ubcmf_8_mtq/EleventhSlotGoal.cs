/*
 * Rewrites expression trees by pattern matching, with five rewrite bodies chosen by closureid in
 * apply. Each body binds its single argument (or none) as Expression, tries one or two patterns
 * against it in a fixed order, and builds a replacement by applying functions looked up in the
 * environment. Matching runs through chains of Match methods; each returns either a frame of
 * bindings or theEmptyStream on failure. Where a sub-match yields a stream, the rest of the chain
 * resumes through flatmap and the numbered labels of call. A successful match's frame is adjoined
 * to the environment so the builders can read X, Y, Z, Id, Exp, Point1 and Point2 by lookup, and
 * some one-element name lists are built once and kept in CachedLists members.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {
	/// <summary>
	/// Closure atom whose closureid picks the rewrite body that apply runs. The instance is also
	/// handed to GenericInternalFunction as the DelayedCallInterface target, so every flatmap
	/// continuation created here comes back through call with its label and saved state.
	/// </summary>
	[Serializable()]
	public class EleventhSlotGoal:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument binder for closureid 4, and it accepts exactly one argument. For args (e) it
		/// returns a new frame binding Expression to e. For () or (a b) it returns theEmptyStream,
		/// which apply treats as an arity mismatch and resolves through its fallback on exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCoordinateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closureid 4 once apply has adjoined the argument frame. It only
		/// delegates, so the coordinate patterns and their rewrites live in RewriteCoordinate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCoordinate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return RewriteCoordinate(env, globals);
		}
		/// <summary>
		/// Tries two patterns on the bound Expression in order and returns the first rewrite that
		/// fits. A dot form (DotAmp x y) with exactly two operands becomes a CoordConv call. An
		/// assignment (AssignAmp (DotAmp x y) z) is not converted but handed, unchanged, to the
		/// LogWasNotUpgradedFunc logger. When neither fits the result is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteCoordinate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead unwraps the bound Flowable into the Sexp that the Match methods walk.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			// Matching starts with no bindings. Whatever a successful pattern binds is later
			// adjoined on top of the closure's own environment rather than replacing it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = MatchCoordinateDot(expression, emptyFrame, env, globals);
			// Each pattern reports failure as the theEmptyStream instance, compared by reference.
			// Any other value is a frame whose head carries the bindings.
			if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Adjoining the matched frame is what makes X and Y resolvable in the lookups that
				// build the replacement.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable coordConv = env.lookupVariable(LispSymbols.CoordConv);
				// dotExpression rebuilds a DotAmp form from the matched X and Y, and becomes the
				// first entry of the CoordConv argument list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotExpression = env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(LispSymbols.DotKeyword);
				// target wraps X alone in ResArrow. It is later paired with a dotted member name
				// built from two cached atoms.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberDotKeyword = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstIdKeyword = env.lookupVariable(LispSymbols.IdKeyword);
				// The one-element name list is built on first use from a cached atom and stored
				// back into CachedLists. Later calls then reuse the same Compound instead of
				// allocating a new one.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstName = CachedLists.m233644;
				if ((object)firstName == null) {
					firstName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233643, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.m233644 = firstName;
				}
				// Each IdKeyword application takes a one-element list holding a cached atom,
				// giving one part of the two-part member name.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstId = firstIdKeyword.apply(firstName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondIdKeyword = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondName = CachedLists.m233088;
				if ((object)secondName == null) {
					secondName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233087, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.m233088 = secondName;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondId = secondIdKeyword.apply(secondName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				// member applies DotKeyword to (firstId secondId), joining the two cached names.
				// convertedTarget then applies DotKeyword again to (target member), so the result
				// nests as target, first name, second name.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = memberDotKeyword.apply(firstId.crossCons(secondId.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable convertedTarget = dotKeyword.apply(target.crossCons(member.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable coordPixel = env.lookupVariable(LispSymbols.CoordPixel);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable getScaleMode = env.lookupVariable(LispSymbols.GetScaleMode);
				// scaledExpression is a separate DotAmp application over the same X and Y. It is
				// the only argument given to GetScaleMode, whose result becomes the fourth
				// CoordConv entry.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable scaledExpression = env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable scaleMode = getScaleMode.apply(scaledExpression.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				// CoordConv gets a six-entry list in this order: dotExpression, convertedTarget,
				// CoordPixel, scaleMode, an empty list, and AxisY. The Compound.nil in fifth place
				// is crossCons'd as an element of the list; the final Compound.nil is only the
				// terminator.
				return coordConv.apply(dotExpression.crossCons(convertedTarget.crossCons(coordPixel.crossCons(scaleMode.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(LispSymbols.AxisY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			// Reached only when the dot pattern failed. match is reused so the same theEmptyStream
			// test decides whether the assignment pattern fit.
			match = MatchCoordinateAssign(expression, emptyFrame, env, globals);
			if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The frame from this pattern holds X and Y from the target, Z from the value, and
				// Exp, the whole assignment expression.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunc = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
				// The message list is built on first use from a cached atom and kept in
				// CachedLists for later calls.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound message = CachedLists.z1233655;
				if ((object)message == null) {
					message = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233654, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.z1233655 = message;
				}
				// LogWasNotUpgradedFunc is applied in two steps. It is first applied to the
				// one-element message list, and the Flowable that returns is then applied to
				// (Exp), so the logged item is the original assignment with nothing rewritten.
				return logFunc.apply(message, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(LispSymbols.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			// Compound.nil rather than theEmptyStream marks that no pattern fit. The argument
			// binding itself succeeded, so apply returns this value as the body's result instead
			// of taking its arity fallback.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Matches (AssignAmp target value), then runs continuation label 8 for each frame that
		/// yields, binding Exp. state is built from this method's own exp, which the callee does
		/// not change, so Exp holds the full assignment rather than its argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinateAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchCoordinateAssignItem(exp, cframe, env, globals);
			object[] state = new object[] { exp, env, globals };
			// flatmap hands each frame from matches to call(8, state, frame), which adds the Exp
			// binding to it.
			return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, state));
		}
		/// <summary>
		/// Last step of the assignment pattern. It has no shape check and returns the incoming
		/// frame extended with Exp bound to the saved expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCoordinateAssignExp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Requires exp to be headed by AssignAmp. A non-null result from wfeFunctorCheckExpression
		/// is treated as a compound whose cdr is the operand list passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinateAssignItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.AssignAmp)) != null) {
				return MatchCoordinateAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one operand. The first must match the DotAmp target pattern, and the
		/// remainder is saved in state for label 7. For (AssignAmp (DotAmp a b) c): the target
		/// binds X=a and Y=b, then label 7 receives (c) and binds Z=c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinateAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchCoordinateAssignTarget(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7, state));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one element must remain after the target, and it is bound as Z. For () or (c d)
		/// the pattern fails, so an assignment with a missing or extra operand is not matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinateAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Z, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The assignment target must itself be a DotAmp form. Its two operands become X and Y
		/// through MatchCoordinateAssignTargetArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinateAssignTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.DotAmp)) != null) {
				return MatchCoordinateAssignTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Length() == 2 is the whole shape check. The two operands are bound in order as X and Y
		/// with no test on their contents: (a b) gives X=a and Y=b, while (a) or (a b c) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinateAssignTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dot pattern used first by RewriteCoordinate. It requires a DotAmp head and passes the
		/// operand list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinateDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.DotAmp)) != null) {
				return MatchCoordinateDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds X and Y exactly as MatchCoordinateAssignTargetArgs does. For (DotAmp p q) the cdr
		/// (p q) has length 2, giving X=p and Y=q. For (DotAmp p) the length is 1 and the result is
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinateDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument binder for closureid 1, with the same one-argument rule as BindCoordinateArgs.
		/// For args (e) it binds Expression to e; any other count yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotUpgradedCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closureid 1 after apply adjoins the argument frame. It delegates to
		/// RewriteNotUpgradedCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNotUpgradedCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return RewriteNotUpgradedCall(env, globals);
		}
		/// <summary>
		/// Recognizes a call on the member named by the cached atom z1233585, in two shapes tried
		/// in order. The first has a parameter list of argument-free DefaultValueAmp entries only;
		/// the second has a ToGsAmp pair of PointAmp forms first. Either way the result is
		/// LogWasNotUpgraded applied to a message, a rebuilt call and a new closure able to produce
		/// the replacement, and Compound.nil means neither shape fit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteNotUpgradedCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The empty-call shape goes first. A point call fails it because its first parameter
			// entry is a ToGsAmp form, not DefaultValueAmp, so such a call falls through to
			// MatchPointCall below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = MatchEmptyCall(expression, emptyFrame, env, globals);
			if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable logWasNotUpgraded = env.lookupVariable(LispSymbols.LogWasNotUpgraded);
				// The same cached atom serves both as the log message and, wrapped in a
				// one-element list, as the member name passed to IdAmp.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom message = CachedLists.z1233585;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callAmp = env.lookupVariable(LispSymbols.CallAmp);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotAmp = env.lookupVariable(LispSymbols.DotAmp);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(LispSymbols.Id);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idAmp = env.lookupVariable(LispSymbols.IdAmp);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound name = CachedLists.z1233601;
				if ((object)name == null) {
					name = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233585, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.z1233601 = name;
				}
				// member and target rebuild the (DotAmp id (IdAmp name)) part of the matched call
				// from the bound Id.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = idAmp.apply(name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = dotAmp.apply(id.crossCons(member.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				// The rebuilt call gets an empty ParamListAmp, whatever number of DefaultValueAmp
				// entries the matched list had.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramList = env.lookupVariable(LispSymbols.ParamListAmp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = callAmp.apply(target.crossCons(paramList.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				// The third logged item is a new closure with closureid 2 over the adjoined env.
				// If it is applied with no arguments, EvalEmptyCallReplacement can still look up
				// the Id bound by this match.
				return logWasNotUpgraded.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)message).crossCons(call.crossCons(new EleventhSlotGoal(2, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			match = MatchPointCall(expression, emptyFrame, env, globals);
			if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The frame from the point pattern carries Id from the target plus Point1 and
				// Point2 from the ToGsAmp pair.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable logWasNotUpgraded = env.lookupVariable(LispSymbols.LogWasNotUpgraded);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom message = CachedLists.z1233585;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callAmp = env.lookupVariable(LispSymbols.CallAmp);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotAmp = env.lookupVariable(LispSymbols.DotAmp);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(LispSymbols.Id);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idAmp = env.lookupVariable(LispSymbols.IdAmp);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound name = CachedLists.z1233601;
				if ((object)name == null) {
					name = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233585, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.z1233601 = name;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = idAmp.apply(name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = dotAmp.apply(id.crossCons(member.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramListAmp = env.lookupVariable(LispSymbols.ParamListAmp);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable toGsAmp = env.lookupVariable(LispSymbols.ToGsAmp);
				// Point1 and Point2 hold SegmentAtoms made from the matched PointAmp operand
				// lists. They are joined with crossAppend rather than the crossCons used for
				// single items elsewhere, which keeps the operands as the PointAmp argument list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstPoint = env.lookupVariable(LispSymbols.PointAmp).apply(env.lookupVariable(LispSymbols.Point1).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondPoint = env.lookupVariable(LispSymbols.PointAmp).apply(env.lookupVariable(LispSymbols.Point2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				// The rebuilt parameter list holds only the ToGsAmp pair. Any DefaultValueAmp
				// entries that followed it in the matched call are not carried over.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable points = toGsAmp.apply(firstPoint.crossCons(secondPoint.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramList = paramListAmp.apply(points.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = callAmp.apply(target.crossCons(paramList.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				// The closure passed on here has closureid 3, so a later no-argument application
				// runs EvalPointCallReplacement against this env with Id, Point1 and Point2 bound.
				return logWasNotUpgraded.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)message).crossCons(call.crossCons(new EleventhSlotGoal(3, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			// Neither call shape fit, so Compound.nil is returned and apply passes it through as
			// the result.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Body of closureid 3, run with no arguments. It builds CallNoParenKeyword applied to two
		/// entries: the dotted form of ResArrow(Id) and the member name, and ResArrow around the
		/// ToGsAmp of the two rebuilt PointAmp forms. Id, Point1 and Point2 are read from the
		/// closure's environment, which RewriteNotUpgradedCall supplies after adjoining the point
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPointCallReplacement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callNoParen = env.lookupVariable(LispSymbols.CallNoParenKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(LispSymbols.DotKeyword);
			// Id is wrapped in ResArrow before the member is attached, in the same way X is in the
			// other rewrites.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(LispSymbols.IdKeyword);
			// Same cached name list as in RewriteNotUpgradedCall, built on first use if that
			// method has not run yet.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound name = CachedLists.z1233601;
			if ((object)name == null) {
				name = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233585, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233601 = name;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = idKeyword.apply(name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// dotted uses DotKeyword and IdKeyword, where the logged call built its target with
			// DotAmp and IdAmp.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotted = dotKeyword.apply(target.crossCons(member.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resArrow = env.lookupVariable(LispSymbols.ResArrow);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toGsAmp = env.lookupVariable(LispSymbols.ToGsAmp);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstPoint = env.lookupVariable(LispSymbols.PointAmp).apply(env.lookupVariable(LispSymbols.Point1).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondPoint = env.lookupVariable(LispSymbols.PointAmp).apply(env.lookupVariable(LispSymbols.Point2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable points = toGsAmp.apply(firstPoint.crossCons(secondPoint.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// The points are wrapped in ResArrow and passed directly as the second entry, with no
			// ParamListAmp around them.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argument = resArrow.apply(points.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// The CallNoParenKeyword argument list has exactly two entries: the dotted member and
			// the wrapped points.
			return callNoParen.apply(dotted.crossCons(argument.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Point-call pattern: (CallAmp target params). The target is matched through
		/// MatchPointCallTarget, then continuation label 6 checks the parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.CallAmp)) != null) {
				return MatchPointCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one operand. The first is matched as the DotAmp target, and the remaining
		/// operands are saved in state so label 6 can check them against each target frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchPointCallTarget(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, state));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one element must remain after the target, and it must be a ParamListAmp form.
		/// (CallAmp t) with nothing after it, or with two trailing items, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchPointParamList(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a ParamListAmp head and passes its entries to MatchPointParamListArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ParamListAmp)) != null) {
				return MatchPointParamListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The parameter list must be non-empty, and its first entry must be a ToGsAmp pair. Every
		/// later entry goes through label 5 to MatchPointParamDefaults. For (ParamListAmp (ToGsAmp
		/// (PointAmp 1 2) (PointAmp 3 4)) (DefaultValueAmp)), the pair binds Point1 and Point2 and
		/// the one default entry passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointParamListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchPointPair(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, state));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the default-entry scan, passing the remaining list both as the list to walk and
		/// as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointParamDefaults(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchPointParamDefaultsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the entries in a loop, requiring each to match MatchPointParamDefault. A failing
		/// entry sends the unconsumed list to MatchPointParamDefaultsEnd, which rejects any
		/// non-empty remainder, so one bad entry fails the whole list. An empty list skips the loop
		/// and succeeds with cframe. For (D D X), where D matches and X does not: two passes, then
		/// End sees (X) and returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointParamDefaultsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = MatchPointParamDefault(exp.car, frame, env, globals);
				if ((object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return MatchPointParamDefaultsEnd(exp, cframe, env, globals);
				}
				// exp advances before the stream check, so a deferred continuation resumes after
				// the entry just matched rather than repeating it.
				exp = exp.cdr;
				// A single-frame result keeps the loop going with that frame. A stream of several
				// frames is handed to flatmap with label 4, which re-enters this method once per
				// frame with the rest of the list.
				if (!match.isSingletonStream()) {
					object[] state = new object[] { exp, iseg, env, globals };
					return match.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, state));
				}
				// The matched frame becomes the base for the next entry's match.
				frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead();
			}
			// With the list exhausted, End receives nil and returns cframe, the frame this call
			// started with.
			return MatchPointParamDefaultsEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Single entry check. It delegates to MatchPointParamDefaultItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointParamDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchPointParamDefaultItem(exp, cframe, env, globals);
		}
		/// <summary>
		/// Success only when nothing is left. It returns cframe for an empty remainder and
		/// theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointParamDefaultsEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An entry must be headed by DefaultValueAmp, and its operands are passed on for the
		/// emptiness check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointParamDefaultItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.DefaultValueAmp)) != null) {
				return MatchPointParamDefaultArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// A DefaultValueAmp entry must carry no operands. (DefaultValueAmp) passes with the frame
		/// as given, and (DefaultValueAmp v) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointParamDefaultArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first parameter entry must be headed by ToGsAmp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ToGsAmp)) != null) {
				return MatchPointPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first ToGsAmp operand must be a PointAmp form and is bound as Point1. The rest goes
		/// through label 3 to MatchSecondPointRest, so a ToGsAmp with one operand, or with a third
		/// one, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFirstPoint(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, state));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one operand must remain after the first point, and it must be a PointAmp form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPointRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchSecondPoint(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second point check: it requires a PointAmp head, then binds its operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPoint(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.PointAmp)) != null) {
				return MatchSecondPointArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the PointAmp operand list as both exp and iseg; BindSecondPoint builds its
		/// binding from exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPointArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSecondPoint(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Point2 to a SegmentAtom made from the whole PointAmp operand list and
		/// Compound.nil. It puts no limit on the number of operands and has no failure path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondPoint(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Point2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// First point check: it requires a PointAmp head, then binds its operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPoint(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.PointAmp)) != null) {
				return MatchFirstPointArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the PointAmp operand list as both exp and iseg to BindFirstPoint.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPointArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindFirstPoint(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Point1 to a SegmentAtom made from the whole PointAmp operand list and
		/// Compound.nil. It has no failure path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPoint(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Point1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The call target must be headed by DotAmp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.DotAmp)) != null) {
				return MatchPointCallTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The target shape is (DotAmp id (IdAmp name)). The first operand, whatever it is, becomes
		/// Id, and exactly one more operand must follow and pass MatchPointCallMember. (DotAmp)
		/// fails at the first check, and (DotAmp a) fails because nothing follows a.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointCallTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Id is bound before the member is checked. If the member check fails, the frame
			// holding Id is dropped along with the theEmptyStream result.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			// Exactly one operand must follow Id; a third operand in the DotAmp form makes the
			// target fail.
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchPointCallMember(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The member must be an IdAmp form, whose operand is then compared with the cached atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointCallMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.IdAmp)) != null) {
				return MatchPointCallMemberArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Compares the single IdAmp operand with equalp against the cached atom z1233585, the same
		/// atom the rewrite reuses as the member name. Only calls on that one member match, and
		/// nothing new is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointCallMemberArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233585)) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closureid 2, run with no arguments. It builds CallNoParenKeyword around the
		/// single dotted form of ResArrow(Id) and the IdKeyword member name, reading Id from the
		/// closure's environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalEmptyCallReplacement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callNoParen = env.lookupVariable(LispSymbols.CallNoParenKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(LispSymbols.DotKeyword);
			// Id comes from the environment this closure was created with, which
			// RewriteNotUpgradedCall supplies after adjoining the empty-call match.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(LispSymbols.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound name = CachedLists.z1233601;
			if ((object)name == null) {
				name = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233585, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233601 = name;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = idKeyword.apply(name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotted = dotKeyword.apply(target.crossCons(member.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// The CallNoParenKeyword argument list holds one element here, against two in
			// EvalPointCallReplacement, since the matched call had no point arguments.
			return callNoParen.apply(dotted.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Empty-call pattern: (CallAmp target params). It follows MatchPointCall's structure but
		/// continues through labels 2 and 1, and accepts only argument-free DefaultValueAmp entries
		/// as parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.CallAmp)) != null) {
				return MatchEmptyCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one operand. The first is matched as the target, and the remainder is
		/// saved for label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchEmptyCallTarget(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, state));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one element must follow the target, and it must be a ParamListAmp form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchEmptyParamList(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a ParamListAmp head before the entries are scanned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ParamListAmp)) != null) {
				return MatchEmptyParamListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Every entry, including the first, must be a DefaultValueAmp form, unlike the point
		/// pattern, which requires a leading ToGsAmp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An empty (ParamListAmp) reaches MatchEmptyParamDefaults with exp nil and succeeds at
			// once with the target frame.
			return MatchEmptyParamDefaults(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same loop as MatchPointParamDefaultsFrom. A failing entry fails the whole list through
		/// MatchEmptyParamDefaultsEnd, and a multi-frame match defers the rest through flatmap
		/// label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamDefaults(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = MatchEmptyParamDefault(exp.car, frame, env, globals);
				if ((object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return MatchEmptyParamDefaultsEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// A single frame keeps the loop going; only a stream of several frames switches to
				// the label 1 continuation, which re-enters this method per frame.
				if (!match.isSingletonStream()) {
					object[] state = new object[] { exp, iseg, env, globals };
					return match.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, state));
				}
				frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead();
			}
			return MatchEmptyParamDefaultsEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Single entry check. It delegates to MatchEmptyParamDefaultItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchEmptyParamDefaultItem(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns cframe only when no entries remain unconsumed; otherwise it returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamDefaultsEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An entry must be headed by DefaultValueAmp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamDefaultItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.DefaultValueAmp)) != null) {
				return MatchEmptyParamDefaultArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// A DefaultValueAmp entry with any operand fails. (DefaultValueAmp) passes with the frame
		/// as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamDefaultArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The call target must be headed by DotAmp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.DotAmp)) != null) {
				return MatchEmptyCallTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same target shape as MatchPointCallTargetArgs: the first operand becomes Id, and exactly
		/// one IdAmp member operand must follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCallTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Id is bound before the member check. On failure the extended frame is discarded.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchEmptyCallMember(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The member must be an IdAmp form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCallMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.IdAmp)) != null) {
				return MatchEmptyCallMemberArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only when the single IdAmp operand is equalp to the cached atom z1233585, the
		/// member name the replacement reuses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCallMemberArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233585)) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument binder for closureid 0, with the same one-argument rule as the other binders.
		/// (e) binds Expression to e; any other count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRightToLeftArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closureid 0 after apply adjoins the argument frame. It delegates to
		/// RewriteRightToLeft.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalRightToLeft(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return RewriteRightToLeft(env, globals);
		}
		/// <summary>
		/// Two patterns in order. A bare two-operand DotAmp form becomes DotKeyword(ResArrow(X),
		/// IdKeyword(name)). An assignment (AssignAmp (DotAmp x (IdAmp name)) y) becomes
		/// AssignKeyword(that dotted form, GetRightToLeft(y)). In both, name is the list around the
		/// cached atom m233568, and Compound.nil means neither fits.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteRightToLeft(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The dot pattern checks only the operand count. Any two-operand DotAmp form takes
			// this branch, while an AssignAmp-headed expression never does.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = MatchRightToLeftDot(expression, emptyFrame, env, globals);
			if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(LispSymbols.DotKeyword);
				// Only X goes into the rebuilt form, and the cached member name takes the place of
				// the dot's second operand.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound name = CachedLists.z1233569;
				if ((object)name == null) {
					name = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233568, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.z1233569 = name;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = idKeyword.apply(name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				return dotKeyword.apply(target.crossCons(member.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			// Tried only after the dot pattern failed.
			match = MatchRightToLeftAssign(expression, emptyFrame, env, globals);
			if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// This frame holds X from the target and Y from the assigned value. Here Y is the
				// value being assigned, not the dot's second operand as in the first branch.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignKeyword = env.lookupVariable(LispSymbols.AssignKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound name = CachedLists.z1233569;
				if ((object)name == null) {
					name = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233568, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.z1233569 = name;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = idKeyword.apply(name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotted = dotKeyword.apply(target.crossCons(member.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				// The assigned value goes through GetRightToLeft, applied to the one-element list
				// (Y).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = env.lookupVariable(LispSymbols.GetRightToLeft).apply(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				return assignKeyword.apply(dotted.crossCons(value.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			// Neither pattern fit, so Compound.nil is returned and apply passes it through.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Assignment pattern for this rewrite: it requires an AssignAmp head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightToLeftAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.AssignAmp)) != null) {
				return MatchRightToLeftAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first operand must match the dotted target. The remainder goes to label 0, which
		/// binds the value. For (AssignAmp (DotAmp a (IdAmp k)) v), with k equalp to m233568, this
		/// yields X=a and Y=v.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightToLeftAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchRightToLeftTarget(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				// Each target frame is extended by MatchRightToLeftValue through call(0, state,
				// frame).
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, state));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one value must follow the target, and it is bound as Y. Missing or extra values
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightToLeftValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The assignment target must be headed by DotAmp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightToLeftTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.DotAmp)) != null) {
				return MatchRightToLeftTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first operand becomes X, and exactly one IdAmp member operand must follow it.
		/// (DotAmp) and (DotAmp a) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightToLeftTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			// Requires exactly one more operand after X, which must be the member form.
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchRightToLeftMember(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The member must be an IdAmp form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightToLeftMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.IdAmp)) != null) {
				return MatchRightToLeftMemberArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the single IdAmp operand is equalp to the cached atom m233568, the
		/// same atom the rewrite reuses as the member name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightToLeftMemberArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233568)) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dot pattern tried first by RewriteRightToLeft: it requires a DotAmp head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightToLeftDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.DotAmp)) != null) {
				return MatchRightToLeftDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only the count is checked: (a b) binds X=a and Y=b, while other lengths fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightToLeftDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatch for flatmap. Each label matches one GenericInternalFunction
		/// created above, arg is the frame produced by the earlier step, and state holds what that
		/// step saved. Labels 4 and 1 use four slots (rest, iseg, env, globals); the others use
		/// three (saved value, env, globals). A label and its state layout must therefore change
		/// together, and an unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The Match methods feed their frame results here, so arg is cast straight to Frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg;
			// Label to step: 8 binds Exp, 7 binds Z, 6 checks point-call params, 5 and 4 scan
			// point defaults, 3 takes the second point, 2 checks empty-call params, 1 scans empty
			// defaults, 0 binds the right-to-left value.
			switch (label) {
			case 8:
				result = BindCoordinateAssignExp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 7:
				result = MatchCoordinateAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 6:
				result = MatchPointCallParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 5:
				result = MatchPointParamDefaults((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 4:
				result = MatchPointParamDefaultsFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			case 3:
				result = MatchSecondPointRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 2:
				result = MatchEmptyCallParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 1:
				result = MatchEmptyParamDefaults((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			case 0:
				result = MatchRightToLeftValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			// result stays null if label matches no case.
			return result;
		}
		/// <summary>
		/// Selects the body apply runs: 0 RightToLeft, 1 NotUpgradedCall, 2 EmptyCallReplacement, 3
		/// PointCallReplacement, 4 Coordinate.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base ClosureAtom, and it is what the bodies extend and read
		/// through env. closureid fixes which body apply runs.
		/// </summary>
		public EleventhSlotGoal(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Binds args as the selected body requires, runs that body on env extended with the
		/// resulting frame, and returns its result. Ids 2 and 3 take no arguments; ids 0, 1 and 4
		/// take exactly one. When args do not fit, bindings is theEmptyStream and the fallback at
		/// the end decides the result. For any other closureid, bindings stays null and the
		/// fallback is skipped.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch (closureid) {
			case 3:
				// With no arguments there is nothing to bind. The empty frame is adjoined in the
				// same way the Bind methods' frames are, so the body sees the closure's
				// environment.
				if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = EvalPointCallReplacement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
				} else {
					// Any argument at all counts as an arity mismatch for these two ids.
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 2:
				if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = EvalEmptyCallReplacement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
				} else {
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 4:
				bindings = BindCoordinateArgs(args, env, globals);
				// Only a successful binding runs the body. A failed one leaves result null until
				// the fallback sets it.
				if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					result = EvalCoordinate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
				}
				break;
			case 1:
				bindings = BindNotUpgradedCallArgs(args, env, globals);
				if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					result = EvalNotUpgradedCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
				}
				break;
			case 0:
				bindings = BindRightToLeftArgs(args, env, globals);
				if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					result = EvalRightToLeft(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
				}
				break;
			}
			// Arity mismatch fallback. If exp is the CallXOperator symbol, the result is an empty
			// stream. Any other SymbolAtom is returned as it stands. Anything else, including a
			// null exp, raises OutOfTheLanguageException carrying exp.
			if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if ((object)exp == (object)LispSymbols.CallXOperator) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					result = exp;
				} else {
					// A non-symbol exp cannot be returned as a value here, so the mismatch
					// surfaces as an exception.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// A copy keeps closureid but takes the given environment and passes null for globals. A
		/// copied closure 2 or 3 therefore reads Id, Point1 and Point2 from that environment, not
		/// from the one it was made with.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new EleventhSlotGoal(closureid, env, null);
		}
	}
}
