/*
 * Rewrites one call form into a new form by pattern matching. apply binds the incoming arguments
 * to the Expression symbol, and ExecuteRemoval runs a chain of matchers over that expression. Each
 * matcher checks a functor marker and adds bindings to a Frame, and KStream.theEmptyStream means
 * no match. Continuations made with flatmap come back into the class through call, labelled 1 and
 * 0, with the rest of the list, env and globals held in a state array. On a match the first frame
 * is adjoined to env and a nested call is built from the bound X; otherwise Compound.nil is
 * returned.
 */
#pragma warning disable
namespace Zenletia.VBUpgrade.Maps {
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
		[Serializable]
		public class SSDataWidgets_B_ISSSelBookmarks_RemoveAll : ClosureAtom {
			public SSDataWidgets_B_ISSSelBookmarks_RemoveAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
			}
			/// <summary>
			/// Matches args against the Expression pattern in the closure's own environment, then
			/// hands the resulting environment on, so ExecuteRemoval needs Expression to be bound
			/// before it runs.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
				env = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Expression, args, this.env);
				return ExecuteRemoval(env, globals);
			}
			public Flowable ExecuteRemoval(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// getHead takes the first value bound to Expression; matching starts from an empty
				// frame (PairFrame.nil).
				Sexp exp = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Expression).getHead();
				Flowable plain_res = null;
				Frame cframe = PairFrame.nil;
				
					// A non-empty result means the whole shape matched: (CallMarker (DotMarker x
					// y) (ParamListMarker ...) ...). Only the first frame of the stream is used.
					if ((plain_res = this.MatchArguments(exp, cframe, env, globals)) != KStream.theEmptyStream) {
						env = env.adjoin((Frame)plain_res.getHead());
						
						// Built from the inside out: ResArrow applied to (x), IdKeyword applied to
						// the one-element form (ClearName), DotKeyword applied to those two
						// results, and FuncallKeyword applied to that. crossCons prepends each
						// value to the list that follows it.
						return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.FuncallKeyword).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotKeyword).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ResArrow).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolX).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.IdKeyword).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap004 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap004 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.CompoundMap004 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.CachedForms.ClearName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
					} else {
						plain_res = PairFrame.nil;
					
					// A failed match yields an empty Compound, not an error.
					return Compound.nil;
				}
			}
			public Flowable MatchArguments(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// The expression must have CallMarker as its functor; the matchers then work on
				// its argument list (cdr).
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.CallMarker)) != null) {
					return this.MatchHead(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchHead(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// A call with no arguments does not match, because the first argument must be the
				// dotted pair.
				if ((exp != Compound.nil)) {
					// The flatmap runs label 1 (MatchSegments) on the remaining arguments for each
					// frame that MatchPair yields, so an empty stream from MatchPair makes the
					// whole match fail.
					return this.MatchPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSegments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// At least one argument must follow the pair: the parameter list.
				if ((exp != Compound.nil)) {
					// Label 0 then binds everything after the parameter list as the statement
					// segment.
					return this.MatchSegmentTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals}));
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				
				return AddSegmentBinding(exp, exp, cframe, env, globals);
				
			}
			public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// The rest of the list, possibly nil, is bound to Statement as a SegmentAtom, so
				// any number of trailing forms, zero included, is accepted.
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Statement, new SegmentAtom(exp, Compound.nil)));
				// The frame is returned directly as the result stream of this step.
				return cframe;
			}
			public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// This argument must have ParamListMarker as its functor; its elements, with no
				// check on their count, become Params.
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.ParamListMarker)) != null) {
					return this.BindSegmentTail(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindSegmentTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				
				return AddTailBinding(exp, exp, cframe, env, globals);
				
			}
			public Flowable AddTailBinding(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.Params, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
			public Flowable MatchPair(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.DotMarker)) != null) {
					return this.BindPair(((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// The dotted form needs exactly two operands: for (DotMarker a b) the cdr is (a
				// b), giving X=a and Y=b, while (DotMarker a) or (DotMarker a b c) yields no
				// match.
				if ((exp.Length() == 2)) {
					
					cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolX, (Flowable)exp.car));
					exp = exp.cdr;
					
					
					cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel.MapSymbols.SymbolY, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				} else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Dispatches the continuations made in MatchHead (label 1) and MatchSegments (label
			/// 0). arg is the frame produced by the previous step, and state holds the rest of the
			/// list, env and globals in that order.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg){Flowable result = null;
			switch (label) {
				case 1:
					result = this.MatchSegments((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 0:
					result = this.BindSegment((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
					}
					return result;}
		}
		}
