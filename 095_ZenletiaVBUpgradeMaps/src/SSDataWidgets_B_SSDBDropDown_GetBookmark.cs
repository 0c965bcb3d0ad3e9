/*
 * Rewrites a call by pattern matching. apply binds the incoming arguments to ExpressionSymbol, and
 * EvaluateBookmark takes the head of that binding and runs a chain of matchers over it. The
 * expected shape is a CallMarkerSymbol form whose first operand is a two-item DotMarkerSymbol form
 * and whose second is a one-item ParamListMarkerSymbol form; any further operands are kept as a
 * segment. Each matcher returns a Frame or KStream.theEmptyStream, and the steps are chained by
 * flatmap through GenericInternalFunction continuations that re-enter through call by label.
 */
using System;
using System.Runtime.CompilerServices;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	[Serializable]
	public class SSDataWidgets_B_SSDBDropDown_GetBookmark : ClosureAtom {
		public SSDataWidgets_B_SSDBDropDown_GetBookmark(Environment env) : base(env) {
		}
		/// <summary>
		/// The arguments are bound by MUtils.mmpat with this.env passed as the base environment, so
		/// the closure's captured bindings stay visible to EvaluateBookmark.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ExpressionSymbol, args, this.env);
			return this.EvaluateBookmark(env, globals);
		}
		public Flowable EvaluateBookmark(Environment env, Globals globals) {
			Sexp exp =  env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
			Flowable newenv = null;
			// Matching starts from the empty PairFrame.nil, and each successful step adds its
			// bindings to the frame it passes on.
			Frame nframe = PairFrame.nil;
			newenv = this.EvaluateChecked(exp, nframe, env, globals);
			// A failed match at any step shows up here as theEmptyStream, and the method then
			// returns Compound.nil; otherwise only the first frame of the stream is used.
			if (newenv != KStream.theEmptyStream) {
				env = env.adjoin((Frame) newenv.getHead());
				// Example: for (CallMarker (DotMarker a b) (ParamListMarker i) f), the frame binds
				// X to a, Y to b, RowIndexExpr to i and FunctionSymbol to the segment (f).
				// ResultArrowSymbol is not bound by the match, so it must already be defined in
				// env, and it is applied to the one-item list (i).
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ResultArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.RowIndexExprSymbol).crossCons(Compound.nil), (Flowable) null, globals);
			} else {
				return Compound.nil;
			}
		}
		public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
			// is the operand list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.CallMarkerSymbol)) != null) {
				return this.FlatMapRest(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty operand list fails the match, so at least one operand is required. The
			// operands after the first go to label 1 of call.
			if (exp != Compound.nil) {
				return this.BindArgumentPairs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable FlatMapArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The second operand is required as well. Whatever follows it goes to label 0, where
			// it becomes the segment.
			if (exp != Compound.nil) {
				return this.BindRestArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return  this.AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// FunctionSymbol is bound to a SegmentAtom over exp, so trailing operands are kept as a
		/// list. With nothing left, exp is Compound.nil and the segment is empty.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			 return cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.FunctionSymbol, ((SegmentAtom) new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable BindRestArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ParamListMarkerSymbol)) != null) {
				return this.BindSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one item is accepted: (ParamListMarker i) passes, while (ParamListMarker) or
			// (ParamListMarker i j) gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				 cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.RowIndexExprSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindArgumentPairs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DotMarkerSymbol)) != null) {
				return this.BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The list must have exactly 2 items, which are bound in order to XMarkerSymbol and
			// YMarkerSymbol.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.XMarkerSymbol, exp.car));
				exp = exp.cdr;
				 cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.YMarkerSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// This is the continuation entry for the GenericInternalFunction objects built above.
		/// state holds the remaining operands, the environment and globals, and arg is the frame
		/// from the previous step. Label 1 resumes after the dot form and label 0 after the
		/// parameter list; any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 1: 
				result = this.FlatMapArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 0: 
				result = this.BindWholeSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			return result;
		}
	}
}
