/*
 * Rewrites three statement forms by pattern matching. An assign form whose first element has type
 * CurrentTranslatedFunctionRef becomes a return of its value. An if form has each else-if pair
 * passed through the force-return operator, and a seq form has its block element passed through
 * it. The apply method picks one rule by closureid and runs a chain of Match methods over the
 * single argument, building a frame of bindings; an Expand method then reads those bindings from
 * an environment adjoined with the frame and applies operators also looked up there by
 * CodeRuleSymbols keys. Each Match method returns the empty stream for no match or a stream of
 * frames, and where several possibilities remain, matching continues lazily through
 * GenericInternalFunction or GenericPromise objects that re-enter this instance via call with a
 * label and a saved state array.
 */
#pragma warning disable 109

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq {
	[global::System.Serializable]
	public class ExpansionClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Continuation entry point: the GenericInternalFunction and GenericPromise objects built
		/// below call back here with their label, the state array captured when they were made and,
		/// for flatmap continuations, the current frame as arg. Labels 0, 1 and 3 resume a segment
		/// match where it stopped; labels 2, 4 and 5 expand one frame from the seq, if and assign
		/// rules respectively.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (label) {
				case 0:
					// State layout {rest, segment start, env, globals} is what
					// MatchVoidStatsSegment saved; arg is the frame reached so far.
					result = MatchVoidStatsSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 1:
					// Resumes the Section1 search one element past the split that already
					// succeeded, so the next candidate position for the block is tried; state[2]
					// is the frame from before Section1 was bound.
					result = MatchSection1Segment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 2:
					// The adjoined environment is stored in the shared static field
					// InternalFunction.addjoinresult and then passed on; cases 4 and 5 do the same
					// for ExpandIf and ExpandReturn.
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = ExpandSeq(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 3:
					result = MatchModsSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 4:
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = ExpandIf(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 5:
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = ExpandReturn(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}

			return result;
		}
		/// <summary>
		/// Only cid and the base environment are retained, which is why getcopy can pass null for
		/// globals.
		/// </summary>
		public ExpansionClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
			closureid = cid;
		}
		/// <summary>
		/// exp acts as a mode flag. When it is the CallXOperator object, every matching frame is
		/// expanded through flatmap and a failed match yields the empty stream. Otherwise only the
		/// first frame is expanded, and a failed match returns exp itself if it is a SymbolAtom or
		/// throws OutOfTheLanguageException for anything else.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// Rule ids: 0 seq, 1 if, 2 single-argument force-return, 3 assign.
			switch (closureid) {
				case 0:
					matched = MatchSeqArguments(args, env, globals);
					if ((object)matched != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Comparison is by reference, so only that exact CallXOperator object
						// selects the all-matches path.
						if ((object)exp != (object)CodeRuleSymbols.CallXOperator) {
							result = ExpandSeq(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
						} else {
							// Label 2 in call expands each frame with ExpandSeq; labels 4 and 5
							// below serve the if and assign rules the same way.
							result = matched.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;
				case 1:
					matched = MatchIfArguments(args, env, globals);
					if ((object)matched != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if ((object)exp != (object)CodeRuleSymbols.CallXOperator) {
							result = ExpandIf(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
						} else {
							result = matched.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				case 2:
					matched = MatchSingleX(args, env, globals);
					if ((object)matched != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Rule 2 has no all-matches path; even with CallXOperator it expands only
						// the first frame.
						result = ExpandForceReturn(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
					}
					break;
				case 3:
					matched = MatchAssignArguments(args, env, globals);
					if ((object)matched != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if ((object)exp != (object)CodeRuleSymbols.CallXOperator) {
							result = ExpandReturn(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead()), globals);
						} else {
							result = matched.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
						}
					}
					break;
			}

			// Runs after any case whose matcher returned the empty stream, where the switch left
			// result unset.
			if ((object)matched == (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if ((object)exp == (object)CodeRuleSymbols.CallXOperator) {
					result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					result = exp;
				} else {
					throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			// Rebinds the same rule to a different environment.
			return new ExpansionClosure(closureid, env, null);
		}
		/// <summary>
		/// args must hold exactly one element: nil fails, and a non-nil cdr (two or more elements)
		/// fails. Example: (x) passes x on, while () and (x y) give the empty stream.
		/// MatchIfArguments, MatchSingleX and MatchSeqArguments apply the same check.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchAssignFunctor(exp.car, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// A null result from wfeFunctorCheckExpression means the functor is not AssignSymbol;
			// otherwise the returned expression is treated as a Compound whose cdr is the argument
			// list after the functor.
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.AssignSymbol)) != null) {
				return MatchAssignElements(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Accepts exactly two elements: the first must have type CurrentTranslatedFunctionRef per
		/// AMHelper.isType, and the second is bound to Value in a fresh frame, returned as the only
		/// match. Example: (f v) with f of that type gives {Value: v}; (f) or (f v w) fails on
		/// length.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignElements(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			bool tmpLet_2_0 = !(exp.Length() == 2);
			if (!(tmpLet_2_0)) {
				tmpLet_2_0 = global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.CurrentTranslatedFunctionRef, exp.car, env, globals);
				if (!(tmpLet_2_0)) {
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					exp = exp.cdr;
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Value, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Applies the operator bound to ReturnSymbol to the one-element list holding Value, so the
		/// assign becomes a return of the same value.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandReturn(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(CodeRuleSymbols.ReturnSymbol).apply(env.lookupVariable(CodeRuleSymbols.Value).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Same one-element check as MatchAssignArguments, followed by a check for the IfSymbol
		/// functor.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchIfFunctor(exp.car, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.IfSymbol)) != null) {
				return MatchIfElements(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// An if's elements split into leading modifiers (Mods), then one Condition, then the
		/// remaining ElseIfPairs; matching starts at the first element with an empty Mods segment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfElements(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return MatchModsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy: consumes modifiers from the front and stops at the first non-modifier, with no
		/// backtracking. Mods is bound in cframe before the loop, but setEnd mutates the same
		/// SegmentAtom, so the binding still grows to cover every consumed modifier. Example: (m1
		/// m2 c p) binds Mods to m1 m2, Condition to c and ElseIfPairs to (p).
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModsSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			// The segment runs from iseg to exp; when both are equal, as when called from
			// MatchIfElements, it starts empty.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom si = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Mods, si));
			while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if ((result = MatchModifier(exp.car, currentFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					// A single frame lets the loop carry on in place. A stream of several frames
					// is continued per frame through label 3 in call, with state laid out as
					// {rest, iseg, env, globals}.
					if (result.isSingletonStream()) {
						currentFrame = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
					} else {
						return result.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
					}
					
				} else {
					// First non-modifier: the remainder goes to MatchCondition with the frame that
					// carries Mods.
					return MatchCondition(exp, cframe, env, globals);
				}
				
				si.setEnd(exp);
			}
			// Reached only when every element was a modifier; MatchCondition then sees nil and
			// fails, so an if needs a condition.
			return MatchCondition(exp, cframe, env, globals);
		}
		/// <summary>
		/// Adds no binding: returns the frame unchanged as a one-frame match when exp has type
		/// RModifier, else the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifier(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.RModifier, exp, env, globals)) {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return  cframe;
		}
		/// <summary>
		/// Binds Condition to the first remaining element and passes the rest on; with nothing left
		/// there is no condition and the match fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCondition(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Condition, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return MatchElseIfPairsSegment(exp, exp, cframe, env, globals);
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseIfPairsSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Binds ElseIfPairs to everything from exp to the end of the list, possibly nothing.
			// This step cannot fail and returns the frame as the only match.
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.ElseIfPairs, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The if operator's argument list is Mods, then Condition, then the spliced result of
		/// applying MapSegment to a rule-2 closure and the ElseIfPairs segment, so each pair goes
		/// through ExpandForceReturn. Example: Mods (m), Condition c, ElseIfPairs (p1 p2) give m,
		/// c, then rewritten p1 and p2. The new closure is built on this adjoined env.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandIf(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(CodeRuleSymbols.IfSymbol).apply(env.lookupVariable(CodeRuleSymbols.Mods).crossAppend(env.lookupVariable(CodeRuleSymbols.Condition).crossCons(env.lookupVariable(CodeRuleSymbols.MapSegment).apply(new ExpansionClosure(2, env, globals).crossCons(env.lookupVariable(CodeRuleSymbols.ElseIfPairs).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Rule 2's matcher: with exactly one argument it binds XSymbol to it; any other count
		/// fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleX(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.XSymbol, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return  cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Applies the ForceCreateReturnStatements operator to the single bound X.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandForceReturn(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(env.lookupVariable(CodeRuleSymbols.XSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Same one-element check as MatchAssignArguments, followed by a check for the SeqSymbol
		/// functor.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return MatchSeqFunctor(exp.car, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.SeqSymbol)) != null) {
				return MatchSeqElements(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// A seq's elements split into Section1, then one Block element, then VoidStats, which must
		/// reach the end of the list.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqElements(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return MatchSection1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches for where Section1 ends by trying, at each position, a block element followed
		/// only by comment statements. The first success is returned interleaved with a label 1
		/// promise that resumes one element further, so every valid split can be produced lazily.
		/// Example: (a b c) with b a block and c a comment gives Section1 a, Block b, VoidStats c.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSection1Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom si = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Section1, si));
			while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// MatchBlockElement gets the whole remainder; cframe already holds Section1, whose
				// end equals exp at this point.
				if ((result = MatchBlockElement(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return result.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, currentFrame, env, globals }));
				}
				
				exp = exp.cdr;
				// Extends Section1 over the element just skipped.
				si.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream: a seq with no suitable block
			// element does not match.
			return MatchBlockElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires the first remaining element to have type RBlockEndingWithFunctionReturn, binds
		/// it to Block, and matches everything after it as VoidStats.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlockElement(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if ((global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.RBlockEndingWithFunctionReturn, exp.car, env, globals))) {
					cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Block, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				} else {
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return MatchVoidStatsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same greedy walk as MatchModsSegment, but over comment statements and continued through
		/// label 0. MatchSeqEnd then demands the list be used up, so VoidStats matches only when
		/// every element after the block is a comment statement.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVoidStatsSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom si = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.VoidStats, si));
			while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if ((result = MatchCommentStatement(exp.car, currentFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					if (result.isSingletonStream()) {
						currentFrame = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
					} else {
						return result.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
					
				} else {
					// A non-comment element leaves exp non-nil, so MatchSeqEnd fails.
					return MatchSeqEnd(exp, cframe, env, globals);
				}
				
				si.setEnd(exp);
			}
			return MatchSeqEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Like MatchModifier, with RCommentStatement as the required type.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentStatement(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (!global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.RCommentStatement, exp, env, globals)) {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return  cframe;
		}
		/// <summary>
		/// Succeeds with the frame only at the end of the list.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqEnd(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return  cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// The seq operator's argument list is the Section1 elements, then
		/// ForceCreateReturnStatements applied to Block, then the VoidStats elements, so only the
		/// block is rewritten. Example: Section1 (a), Block b, VoidStats (c) give a, the rewritten
		/// b, c.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSeq(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(CodeRuleSymbols.SeqSymbol).apply(env.lookupVariable(CodeRuleSymbols.Section1).crossAppend(env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(env.lookupVariable(CodeRuleSymbols.Block).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.VoidStats).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Rule selector read by apply and set by the constructor; defaults to 0, the seq rule.
		/// </summary>
		public int closureid = new int();
	}
}
