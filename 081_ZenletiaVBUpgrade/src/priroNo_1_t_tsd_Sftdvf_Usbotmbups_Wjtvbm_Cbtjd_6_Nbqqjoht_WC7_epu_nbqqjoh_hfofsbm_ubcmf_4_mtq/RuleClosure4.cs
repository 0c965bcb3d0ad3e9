/*
 * Rewrites three expression shapes into new expressions, matching each shape by hand against
 * nested Kablok compounds. The closureid chosen at construction decides which of three entry paths
 * apply runs. Each path binds its single argument as Expression, then tries up to three patterns
 * in a fixed order. Patterns are headed by DotMarker, AssignMarker or CallMarker. A pattern either
 * yields a frame of bindings (X, Y, Z, Expr, Params) or the empty stream. Multi-step patterns
 * chain their steps through flatmap and the numbered labels that call dispatches. The member-name
 * compounds used in the output are cached in fields of ControlExtenderSymbols, which every branch
 * shares.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq {
	/// <summary>
	/// A closure atom whose behaviour depends on closureid: 2 runs EvaluateFirstClause, 1 runs
	/// ExecuteRuleFacts and 0 runs ExecuteNegation, each after its argument has been bound. The
	/// many small methods are pattern steps. A step returns either a Frame with new bindings added
	/// to the frame it was given, or KStream.theEmptyStream for no match. Callers test for failure
	/// by reference against that stream.
	/// </summary>
	[Serializable()]
	public class RuleClosure4 : ClosureAtom {
		#region Methods
		/// <summary>
		/// Entry binder for closureid 2. It accepts an argument list of exactly one element and
		/// binds Expression to that element in a fresh frame, starting from PairFrame.nil. Any
		/// other length returns the empty stream, and apply then takes its failure path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test means the list is non-empty and has nothing after its first
			// element. For example, (g) binds Expression to g, while () and (g h) both fail.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The frame itself is the result; apply takes its getHead() and casts it back to Frame
			// before adjoining it to the closure environment.
			return cframe;
		}
		/// <summary>
		/// Delegates straight to EvaluateClauses with the environment that already holds
		/// Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateClauses(env, globals);
		}
		/// <summary>
		/// Matches the bound Expression against three shapes in order. The first is a two-argument
		/// DotMarker form. The second is an AssignMarker form whose target is a DotMarker pair. The
		/// third is a CallMarker form of a DotMarker pair, a ParamListMarker segment and TRUE. The
		/// first shape that matches decides the output; if none matches, the result is Compound.nil
		/// rather than the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Expression was bound by BindSingleArgument; getHead takes the goal expression out of
			// the bound value.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = env.lookupVariable(KnownSymbols.Expression).getHead();
			bool matched = false;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			// Every pattern attempt starts from the same empty frame, so bindings from a failed
			// attempt never leak into the next one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match is any result other than the empty-stream singleton, compared by reference.
			matched = !((match = TryRuleHead(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (matched) {
				// Only the first frame of the match is used; its X and Y bindings become visible
				// to the lookups below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable converter = env.lookupVariable(KnownSymbols.CoordConv);
				// Rebuilds a DotMarker form from the matched X and Y by applying the DotMarker
				// binding to the list (X Y). This value becomes the first argument of the
				// conversion call.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(KnownSymbols.DotKeyword);
				// ThisKeyword is applied with an empty argument list to produce the receiver
				// expression for the member access below.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisRef = env.lookupVariable(KnownSymbols.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(KnownSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberName;
				// The one-element compound naming the member is built once and stored in
				// ControlExtenderSymbols.VisibleCompound. Every later call, here or in the other
				// branches, reuses that same object.
				if (ControlExtenderSymbols.VisibleCompound != null) {
					memberName = ControlExtenderSymbols.VisibleCompound;
				}
				else {
					// The cached compound is the list (TopMember), built with Compound.nil as its
					// tail, so it can be passed directly as the argument list of idOp.
					memberName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.TopMember, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					ControlExtenderSymbols.VisibleCompound = memberName;
				}
				// Returns CoordConv applied to six arguments in this order: the rebuilt DotMarker
				// target, the member access on this, CoordPixel, GetScaleMode of a second rebuilt
				// DotMarker form, an empty compound, and AxisY. Each crossCons prepends one
				// argument onto the list built to its right.
				return converter.apply(target.crossCons(dotOp.apply(thisRef.crossCons(idOp.apply(memberName, null, globals)
				.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.CoordPixel).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
			}
			else {
				// Reached only when the DotMarker shape fails. An AssignMarker goal binds X, Y, Z
				// and Expr, and RunQuerySolutions builds the result from them.
				matched = !((match = TryAssertPattern(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (matched) {
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
					// The adjoined environment carries Expr and Z. RunQuerySolutions also defines
					// NewValue in that same environment.
					return RunQuerySolutions(env, globals);
				}
				else {
					// Last shape: CallMarker with a DotMarker pair, a ParamListMarker segment and
					// TRUE. Its frame holds X, Y and Params.
					matched = !((match = TryFirstGoal(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched) {
						// Only X and Y from this frame are read below; the output is built the
						// same way as in the first branch.
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable converter = env.lookupVariable(KnownSymbols.CoordConv);
						// Same rebuilt DotMarker form of X and Y as in the first branch, now taken
						// from the CallMarker match.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(KnownSymbols.DotKeyword);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisRef = env.lookupVariable(KnownSymbols.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(KnownSymbols.IdKeyword);
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberName;
						// Shares the VisibleCompound cache with the first branch and with
						// RunQuerySolutions, so all three emit the same member compound.
						if (ControlExtenderSymbols.VisibleCompound != null) {
							memberName = ControlExtenderSymbols.VisibleCompound;
						}
						else {
							memberName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.TopMember, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
							ControlExtenderSymbols.VisibleCompound = memberName;
						}
						// Identical six-argument CoordConv call to the first branch, so a
						// CallMarker goal and a plain DotMarker goal produce the same output.
						return converter.apply(target.crossCons(dotOp.apply(thisRef.crossCons(idOp.apply(memberName, null, globals)
						.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.CoordPixel).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
					}
					else {
						// No shape matched; the caller receives an empty compound instead of a
						// stream.
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
				}
			}
		}
		/// <summary>
		/// Checks that the goal is headed by CallMarker. On a match, the arguments after the marker
		/// go to ResolveGoalList; otherwise the result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression returns null when the functor does not match. A non-null
			// result is treated as a Compound whose cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.CallMarker)) != null) {
				return ResolveGoalList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Step one of the CallMarker chain. It matches the first argument as a DotMarker pair,
		/// then continues with the remaining arguments under label 9. An empty argument list fails
		/// at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// Yields a frame binding X and Y, or the empty stream when the first argument is
				// not a two-argument DotMarker form.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = TryQueryPattern(exp.car, cframe, env, globals);
				RuleClosure4 caller = this;
				// Label 9 makes call run ResolveGoalListSteps on each frame of matches.
				int label = 9;
				// The state array carries what the next step needs besides the frame: the
				// unconsumed argument tail, the environment and globals, in that slot order. call
				// reads them back by the same indexes.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// flatmap hands each frame of matches, as the arg of call, to this closure with
				// the label and state. The step's results become the resulting stream.
				return matches.flatmap(new GenericInternalFunction(caller, label, state));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Step two of the CallMarker chain, run through label 9. It takes the next argument as a
		/// ParamListMarker segment, adding Params to the incoming frame. Then it passes the tail to
		/// label 8 for the final check. A missing argument yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalListSteps(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The frame passed in already holds X and Y, so Params is added alongside them
				// rather than in a new frame.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = TryGoalBody(exp.car, cframe, env, globals);
				RuleClosure4 caller = this;
				// Label 8 routes to ReturnFrameIfEmpty, which checks what is left of the argument
				// list.
				int label = 8;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(caller, label, state));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Final CallMarker check, run through label 8. It returns the frame unchanged only when
		/// the remaining list is exactly one element that equalp TRUE. For example, (TRUE) passes,
		/// while (), (FALSE) and (TRUE TRUE) all give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Any of the three disjuncts rejects: an empty list, a second element, or a first
			// element that does not equalp Globals.TRUE.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks that one argument is a ParamListMarker form. Its own arguments are then bound as
		/// a segment under Params.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryGoalBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.ParamListMarker)) != null) {
				return MatchGoalSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the argument list twice, both as the segment and as the starting segment, to
		/// BindSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a SegmentAtom over the whole list exp, with Compound.nil as its second
		/// part; the iseg parameter is not read. The segment always matches, so this step never
		/// fails, even for an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			var rez = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return rez;
		}
		/// <summary>
		/// DotMarker check used as the first step of the CallMarker chain; on a match it hands the
		/// pair of arguments to BindQueryPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryQueryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker)) != null) {
				return BindQueryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y from an argument list of exactly two elements, adding both to the given
		/// frame. For example, (a b) gives X=a and Y=b, while (a) or (a b c) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Length is taken before any car is read, so a short list never reaches the second
			// binding.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				// After one cdr, exp.car is the second argument.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the output for an AssignMarker goal. First it defines NewValue as CoordConv of
		/// six arguments: Expr, EvalTwipsToPixels of (EmptyTextAtom Z), GetScaleMode of Z,
		/// CoordPixel, GetScaleMode of Expr, and AxisY. forceAllSolutions runs the definition at
		/// once, so NewValue is bound before the lookups below. Expr holds the whole DotMarker
		/// target and Z the assigned value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuerySolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.NewValue, env.lookupVariable(KnownSymbols.CoordConv).apply(env.lookupVariable(KnownSymbols.Expr).crossCons(env.lookupVariable(KnownSymbols.EvalTwipsToPixels).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.EmptyTextAtom).crossCons(env.lookupVariable(KnownSymbols.Z).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
			.crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.Z).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
			.crossCons(env.lookupVariable(KnownSymbols.CoordPixel).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
			.crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals))).forceAllSolutions();
			// When the GenerateCSharp flag's head is not the Globals.FALSE object (compared by
			// reference), NewValue is replaced by a Cast of NewValue to the result of
			// IntegerKeyword applied to no arguments. Otherwise the value is left as computed and
			// TRUE stands in as the result.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp castResult = (env.lookupVariable(KnownSymbols.GenerateCSharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				? (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
				: (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.setVariable(KnownSymbols.NewValue, env.lookupVariable(KnownSymbols.CastKeyword).apply(env.lookupVariable(KnownSymbols.NewValue).crossCons(env.lookupVariable(KnownSymbols.IntegerKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
				.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			// Forces the chosen branch, so the setVariable has run before NewValue is read for the
			// assignment.
			castResult.forceAllSolutions();
			// The lookups run after the define and the optional cast, so the NewValue read later
			// sees the final value.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(KnownSymbols.AssignKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(KnownSymbols.DotKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisRef = env.lookupVariable(KnownSymbols.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(KnownSymbols.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberName;
			// Same VisibleCompound cache as EvaluateClauses; the first caller to find it null
			// creates it.
			if (ControlExtenderSymbols.VisibleCompound != null) {
				memberName = ControlExtenderSymbols.VisibleCompound;
			}
			else {
				memberName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.TopMember, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				ControlExtenderSymbols.VisibleCompound = memberName;
			}
			// Returns AssignKeyword applied to two arguments: the member access on this, and the
			// final NewValue.
			return assignOp.apply(dotOp.apply(thisRef.crossCons(idOp.apply(memberName, null, globals)
			.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
			.crossCons(env.lookupVariable(KnownSymbols.NewValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Checks that the goal is headed by AssignMarker, then passes its arguments to
		/// AssertStatements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAssertPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.AssignMarker)) != null) {
				return AssertStatements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches AssignMarker arguments as a DotMarker target followed by exactly one value. The
		/// target goes through ResolveFactPattern, and label 7 binds the value as Z. An empty
		/// argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// This step binds X, Y and Expr from the target before the value is looked at.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = ResolveFactPattern(exp.car, cframe, env, globals);
				RuleClosure4 caller = this;
				// Label 7 routes each frame to BindSingleFact with the remaining arguments.
				int label = 7;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(caller, label, state));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Z to the value of an assignment, adding it to the frame that already holds X, Y
		/// and Expr. The tail must be exactly one element; for example, (v) gives Z=v, while () or
		/// (v w) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFact(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Z, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches the target as a DotMarker pair through TryFactGoal. Then it binds Expr to the
		/// whole target expression through label 6. Unlike the other step methods, there is no
		/// empty-list guard here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFactPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// A non-matching target gives the empty stream; the flatmap below then has no frames
			// to pass on.
			res = TryFactGoal(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = res;
			RuleClosure4 caller = this;
			// Label 6 routes to BindFactPattern.
			int label = 6;
			object[] state = new object[3];
			// exp here is the untouched target. The reassignment inside TryFactGoal only changes
			// that method's own parameter, so Expr gets the full DotMarker form, not its argument
			// list.
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return matches.flatmap(new GenericInternalFunction(caller, label, state));
		}
		/// <summary>
		/// Adds Expr, bound to the whole target expression, to a frame that already holds X and Y.
		/// It cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFactPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// DotMarker check for the assignment target. It binds X and Y through BindFactPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFactGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker)) != null) {
				return BindFactPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-argument X/Y binding as BindQueryPair, used for the assignment target. Any
		/// length other than 2 gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFactPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// DotMarker check for the first shape in EvaluateClauses. The goal's own arguments become
		/// X and Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker)) != null) {
				return BindRuleHeadPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y for a bare DotMarker goal; a length other than 2 fails. This lets a
		/// DotMarker form with three arguments fall through to the AssignMarker and CallMarker
		/// attempts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHeadPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry binder for closureid 1. It accepts exactly one argument and binds it as Expression
		/// in a fresh frame; otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleFacts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Delegates directly to ExecuteRuleQuery with the environment holding Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleFacts(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ExecuteRuleQuery(env, globals);
		}
		/// <summary>
		/// Tries the same three shapes as EvaluateClauses: a DotMarker pair, an AssignMarker pair
		/// with a value, and a CallMarker chain ending in TRUE. Every match produces the same
		/// result, CallKeyword applied to a member access on this. The member is named by the
		/// BringToFrontCompound cache. If no shape matches, the result is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = env.lookupVariable(KnownSymbols.Expression).getHead();
			bool matched = false;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// DotMarker with exactly two arguments is checked first.
			matched = !((match = TryNegatedGoal(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (matched) {
				// Adjoining the frame makes X and Y visible, though the call expression built
				// below reads neither.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callOp = env.lookupVariable(KnownSymbols.CallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(KnownSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisRef = env.lookupVariable(KnownSymbols.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(KnownSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberName;
				// BringToFrontCompound is a separate cache from VisibleCompound. It holds the list
				// (BringToFrontMember) and is created on first use, then shared by all three
				// branches here.
				if (ControlExtenderSymbols.BringToFrontCompound != null) {
					memberName = ControlExtenderSymbols.BringToFrontCompound;
				}
				else {
					memberName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.BringToFrontMember, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					ControlExtenderSymbols.BringToFrontCompound = memberName;
				}
				// CallKeyword receives a one-element argument list holding the member access
				// dot(this, id(member)).
				return callOp.apply(dotOp.apply(thisRef.crossCons(idOp.apply(memberName, null, globals)
				.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else {
				// AssignMarker form whose first argument is a DotMarker pair and which has exactly
				// one more argument, bound as Z.
				matched = !((match = TryRuleAssert(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (matched) {
					// The frame adds X, Y and Z, but the output matches the DotMarker branch
					// exactly.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable callOp = env.lookupVariable(KnownSymbols.CallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(KnownSymbols.DotKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisRef = env.lookupVariable(KnownSymbols.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(KnownSymbols.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberName;
					if (ControlExtenderSymbols.BringToFrontCompound != null) {
						memberName = ControlExtenderSymbols.BringToFrontCompound;
					}
					else {
						memberName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.BringToFrontMember, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						ControlExtenderSymbols.BringToFrontCompound = memberName;
					}
					// Same call expression as the first branch.
					return callOp.apply(dotOp.apply(thisRef.crossCons(idOp.apply(memberName, null, globals)
					.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
					.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				else {
					// CallMarker chain: a DotMarker pair, a ParamListMarker segment, then exactly
					// TRUE.
					matched = !((match = TryRuleBody(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched) {
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable callOp = env.lookupVariable(KnownSymbols.CallKeyword);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(KnownSymbols.DotKeyword);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisRef = env.lookupVariable(KnownSymbols.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(KnownSymbols.IdKeyword);
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberName;
						if (ControlExtenderSymbols.BringToFrontCompound != null) {
							memberName = ControlExtenderSymbols.BringToFrontCompound;
						}
						else {
							memberName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.BringToFrontMember, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
							ControlExtenderSymbols.BringToFrontCompound = memberName;
						}
						// Same call expression again, so any of the three shapes yields an
						// identical result.
						return callOp.apply(dotOp.apply(thisRef.crossCons(idOp.apply(memberName, null, globals)
						.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					}
					else {
						// Returned when none of the three shapes matched.
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
				}
			}
		}
		/// <summary>
		/// CallMarker check for closureid 1, passing the arguments to ResolveRuleBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.CallMarker)) != null) {
				return ResolveRuleBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first CallMarker argument as a DotMarker pair, then continues under label 5
		/// with the remaining arguments. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = TryRuleQuery(exp.car, cframe, env, globals);
				RuleClosure4 caller = this;
				// Label 5 routes each frame to ResolveRuleGoals.
				int label = 5;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(caller, label, state));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second CallMarker step for closureid 1. It binds the next argument as a ParamListMarker
		/// segment, then hands the rest to label 4 for the TRUE check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = TryRuleGoal(exp.car, cframe, env, globals);
				RuleClosure4 caller = this;
				// Label 4 routes to ReturnFrameIfGround.
				int label = 4;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(caller, label, state));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through only when the remaining list is exactly (TRUE) by equalp;
		/// anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfGround(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// ParamListMarker check; the marker's arguments become the Params segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryRuleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.ParamListMarker)) != null) {
				return MatchRuleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards the list as both segment arguments to BindRuleSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRuleSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a SegmentAtom over the whole list; iseg is not read. This step always
		/// succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			var rez = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return rez;
		}
		/// <summary>
		/// DotMarker check for the first CallMarker argument under closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryRuleQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker)) != null) {
				return BindRuleQueryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y when exactly two arguments follow DotMarker; otherwise the result is the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleQueryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// AssignMarker check for closureid 1. Its arguments go to ResolveRuleAssert.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryRuleAssert(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.AssignMarker)) != null) {
				return ResolveRuleAssert(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the assignment target as a DotMarker pair, then the value through label 3.
		/// Unlike AssertStatements, no Expr binding is made for the target.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleAssert(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = TryRuleFact(exp.car, cframe, env, globals);
				RuleClosure4 caller = this;
				// Label 3 routes to BindRuleSingle.
				int label = 3;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(caller, label, state));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Z when the remaining assignment arguments are exactly one element. For example,
		/// (v) gives Z=v, while () or (v w) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Z, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// DotMarker check for the assignment target under closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryRuleFact(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker)) != null) {
				return BindRuleFactPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two-argument X/Y binder for the assignment target; any other length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleFactPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// DotMarker check for the first shape of ExecuteRuleQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryNegatedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker)) != null) {
				return BindNegatedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// X/Y binder for a bare DotMarker goal under closureid 1; a length other than 2 lets the
		/// goal fall through to the AssignMarker attempt.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry binder for closureid 0. It binds exactly one argument as Expression in a fresh
		/// frame; any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Delegates directly to ExecuteNegationBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ExecuteNegationBody(env, globals);
		}
		/// <summary>
		/// Tries three shapes for closureid 0 in this order: a DotMarker pair, an AssignMarker of a
		/// DotMarker pair and one value, and a CallMarker chain ending in TRUE. The first and third
		/// give a member access on this. The second gives an assignment to that member of ArrowRes
		/// applied to Z. If none matches, the result is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteNegationBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = env.lookupVariable(KnownSymbols.Expression).getHead();
			bool matched = false;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Bare DotMarker form with exactly two arguments is tried first.
			matched = !((match = TryFinalGoal(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (matched) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(KnownSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisRef = env.lookupVariable(KnownSymbols.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(KnownSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberName;
				// WhatsThisHelpIdCompound caches the list (VisibleMember), created on first use
				// and then shared by all three branches of this method.
				if (ControlExtenderSymbols.WhatsThisHelpIdCompound != null) {
					memberName = ControlExtenderSymbols.WhatsThisHelpIdCompound;
				}
				else {
					memberName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.VisibleMember, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					ControlExtenderSymbols.WhatsThisHelpIdCompound = memberName;
				}
				// Returns only the member access dot(this, id(member)), with no call or assignment
				// around it.
				return dotOp.apply(thisRef.crossCons(idOp.apply(memberName, null, globals)
				.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else {
				// AssignMarker shape; a match adds X, Y and Z to the frame.
				matched = !((match = TryNegationRule(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (matched) {
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(KnownSymbols.AssignKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(KnownSymbols.DotKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisRef = env.lookupVariable(KnownSymbols.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(KnownSymbols.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberName;
					if (ControlExtenderSymbols.WhatsThisHelpIdCompound != null) {
						memberName = ControlExtenderSymbols.WhatsThisHelpIdCompound;
					}
					else {
						memberName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.VisibleMember, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						ControlExtenderSymbols.WhatsThisHelpIdCompound = memberName;
					}
					// Builds AssignKeyword of two arguments: the member access, and ArrowRes
					// applied to the one-element list (Z).
					return assignOp.apply(dotOp.apply(thisRef.crossCons(idOp.apply(memberName, null, globals)
					.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.Z).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else {
					// CallMarker chain: a DotMarker pair, a ParamListMarker segment, then exactly
					// TRUE.
					matched = !((match = TryNegationGoal(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (matched) {
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(KnownSymbols.DotKeyword);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisRef = env.lookupVariable(KnownSymbols.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(KnownSymbols.IdKeyword);
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberName;
						if (ControlExtenderSymbols.WhatsThisHelpIdCompound != null) {
							memberName = ControlExtenderSymbols.WhatsThisHelpIdCompound;
						}
						else {
							memberName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.VisibleMember, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
							ControlExtenderSymbols.WhatsThisHelpIdCompound = memberName;
						}
						// Same bare member access as the DotMarker branch.
						return dotOp.apply(thisRef.crossCons(idOp.apply(memberName, null, globals)
						.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					}
					else {
						// Returned when no shape matched.
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
				}
			}
		}
		/// <summary>
		/// CallMarker check for closureid 0, passing the arguments to ResolveNegationGoals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryNegationGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.CallMarker)) != null) {
				return ResolveNegationGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first CallMarker argument as a DotMarker pair, then continues with the rest
		/// under label 2. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegationGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = TryNegationFact(exp.car, cframe, env, globals);
				RuleClosure4 caller = this;
				// Label 2 routes each frame to ResolveNegationSteps.
				int label = 2;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(caller, label, state));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the next argument as a ParamListMarker segment, then passes the remaining tail to
		/// label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegationSteps(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = TryNegationSegment(exp.car, cframe, env, globals);
				RuleClosure4 caller = this;
				// Label 1 routes to ReturnFrameIfNotTrue.
				int label = 1;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(caller, label, state));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Despite its name, passes the frame through only when the remaining list is exactly one
		/// element that equalp TRUE. For example, (TRUE) gives the frame, while () or (TRUE x) give
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// ParamListMarker check; the marker's arguments go to MatchNegationSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryNegationSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.ParamListMarker)) != null) {
				return MatchNegationSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards the list as both segment arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindNegationSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a SegmentAtom over the whole list; iseg is not read, and the step cannot
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			var rez = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return rez;
		}
		/// <summary>
		/// DotMarker check for the first CallMarker argument under closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryNegationFact(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker)) != null) {
				return BindNegationPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y from exactly two arguments; any other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// AssignMarker check for closureid 0, passing the arguments to ResolveNegationRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryNegationRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.AssignMarker)) != null) {
				return ResolveNegationRule(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the assignment target as a DotMarker pair, then binds the value under label 0.
		/// No Expr binding is made here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegationRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = TryNegationOperand(exp.car, cframe, env, globals);
				RuleClosure4 caller = this;
				// Label 0 routes to ReturnFrameIfNotTrueAlt.
				int label = 0;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(caller, label, state));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Despite its name, performs no TRUE check. It binds Z to the single remaining assignment
		/// argument, and fails only when that tail is empty or longer than one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotTrueAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Z, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// DotMarker check for the assignment target under closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryNegationOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker)) != null) {
				return BindNegationOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two-argument X/Y binder for the assignment target.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// DotMarker check for the first shape of ExecuteNegationBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFinalGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker)) != null) {
				return BindFinalPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y for a bare DotMarker goal when it has exactly two arguments; any other
		/// length moves the goal on to the next shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation dispatcher reached through flatmap. The label picks the next step, state
		/// supplies the argument tail, environment and globals, and arg is the frame produced by
		/// the previous step. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retrez = null;
			// Labels 9 and 8 serve EvaluateClauses' CallMarker chain, 7 and 6 its AssignMarker
			// chain, 5 and 4 and 3 ExecuteRuleQuery, and 2, 1 and 0 ExecuteNegationBody.
			// Renumbering a label at its flatmap site without changing this switch routes frames
			// to the wrong step.
			switch (label) {
			// Continues the CallMarker chain of EvaluateClauses with the ParamListMarker step.
			case (9):
			{
				retrez = ResolveGoalListSteps((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			case (8):
			{
				retrez = ReturnFrameIfEmpty((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			// Binds Z for the AssignMarker chain of EvaluateClauses.
			case (7):
			{
				retrez = BindSingleFact((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			// state[0] here is the whole assignment target Sexp, not an argument tail, so it is
			// cast to Sexp rather than Compound.
			case (6):
			{
				retrez = BindFactPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			// Continues the CallMarker chain of ExecuteRuleQuery with the ParamListMarker step.
			case (5):
			{
				retrez = ResolveRuleGoals((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			case (4):
			{
				retrez = ReturnFrameIfGround((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			case (3):
			{
				retrez = BindRuleSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			// Continues the CallMarker chain of ExecuteNegationBody with the ParamListMarker step.
			case (2):
			{
				retrez = ResolveNegationSteps((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			case (1):
			{
				retrez = ReturnFrameIfNotTrue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			case (0):
			{
				retrez = ReturnFrameIfNotTrueAlt((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}

			}
			// Whatever the chosen step returned: a frame, the empty stream, or a further
			// flatmapped stream.
			return retrez;
		}
		#endregion

		#region C'Tors and D'Tors
		/// <summary>
		/// Selects the entry path in apply: 0, 1 or 2. It is copied by getcopy so that a copy
		/// behaves like its source.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to ClosureAtom's constructor and is read back as this.env in apply.
		/// The globals argument is not kept.
		/// </summary>
		public RuleClosure4 (int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Binds the argument list with the binder for closureid and adjoins the resulting frame to
		/// the closure environment. It then runs the matching evaluator. When binding fails, it
		/// returns the empty stream if exp is CallXOperator, returns exp itself if exp is a
		/// SymbolAtom, and otherwise throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			// Each case pairs a one-argument binder with its evaluator; all three require exactly
			// one argument.
			switch (this.closureid) {
				case 2: {

					// The binder builds its frame from PairFrame.nil; the closure environment is
					// only extended afterwards by adjoin.
					cframe = BindSingleArgument(args, this.env, globals);
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// The evaluator runs in the closure's own environment extended with
						// Expression, not in the caller's environment.
						res = EvaluateFirstClause(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
					}

					break;
				}

				case 1: {

					cframe = BindRuleFacts(args, this.env, globals);
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						res = ExecuteRuleFacts(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
					}

					break;
				}

				case 0: {

					cframe = BindNegatedSingle(args, this.env, globals);
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						res = ExecuteNegation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
					}

					break;
				}

				// An unknown closureid leaves both res and cframe null.
				default: {break;}
			}
			// A successful bind skips this block, and res carries the evaluator's result, which is
			// Compound.nil when no shape matched.
			if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// CallXOperator is compared by reference; for it, a wrong argument count becomes a
				// plain failed match rather than an error.
				if (exp == KnownSymbols.CallXOperator) {
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
					res = exp;
				}
				else {
					// Any other kind of expression stops evaluation with this exception.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}

			}
			return res;
		}

		/// <summary>
		/// Builds a new closure with the same closureid bound to the given environment. Passing
		/// null for globals is harmless because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
				return new RuleClosure4(closureid, env, null);
		}
		#endregion
	}
}
