/*
 * Rewrites one expression that reaches a member through a Columns/Item index path on a component,
 * or logs it as not upgraded when it has neither of the two accepted shapes. apply binds the
 * incoming arguments, and TryRuleChain then tries a plain member-access pattern first, a
 * CompoundAssignSymbol pattern second, and a logging fallback last. Each pattern is a chain of
 * Match/Bind methods: each checks one functor or list shape, adds bindings to a frame, and passes
 * the rest of the list on through flatmap continuations that call dispatches by integer id. A
 * winning frame is adjoined to the environment, three derived names are defined there in order,
 * and the IsDesignMode value picks an ifmethod branch that builds a member access or assignment,
 * or logs the expression.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog;
using Constants = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A closure atom whose apply runs a hand-built pattern matcher over its argument. Match
	/// methods take (exp, cframe, env, globals) and return KStream.theEmptyStream on failure or the
	/// extended frame on success, so any step can be chained with flatmap. The integer ids given to
	/// GenericInternalFunction must stay in step with the cases in call, and the labels given to
	/// ifinternalfunction must stay in step with the cases in ifmethod.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_Column_MaskInput: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment passed here is the closure's own environment; apply matches arguments
		/// against it, so bindings made there are visible to every later step.
		/// </summary>
		public SSDataWidgets_B_Column_MaskInput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {}
		
		/// <summary>
		/// Entry point. The exp argument is not read; matching works only from args, which are
		/// bound under ExpressionSymbol before the rule chain runs.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tmpTail309;
			
			
			// mmpat binds the argument list to the ExpressionSymbol pattern in a new environment
			// built on the closure's env, and that environment is what TryRuleChain reads back.
			tmpTail309 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.ExpressionSymbol, args, env);
			// The rule chain returns the rewritten form, the logging call's result, or
			// Compound.nil when no branch produces a frame.
			return TryRuleChain(tmpTail309, globals);
		}
		
		/// <summary>
		/// Tries up to three alternatives in fixed order against the first value bound to
		/// ExpressionSymbol and returns the result of the first that yields a frame. The
		/// member-access pattern runs before the assignment pattern, and the logging fallback runs
		/// only after both fail. Because each success returns at once, at most one rule body runs
		/// per call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryRuleChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the bound stream is matched; any later values bound under
			// ExpressionSymbol are never examined by this method.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iterationValue19448 = env.lookupVariable(Symbols.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult19449 = null;
			
			// Every pattern starts from the empty frame, so bindings from one failed attempt
			// cannot leak into the next attempt.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cFrame19450 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first alternative matches (DotAtomSymbol (CallSymbol (DotAtomSymbol
			// (DotAtomSymbol (DotAtomSymbol this component) (IdentifierSymbol ColumnsKey))
			// (IdentifierSymbol ItemKey)) (ParamListSymbol index)) maskInput). A match leaves
			// This, Component, Index, MaskInput and Expression bound in its frame.
			if ((functionResult19449 = MatchHeadsThenBind(iterationValue19448, cFrame19450, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				
				
				
				// Adjoining the first matched frame shadows the outer ExpressionSymbol binding
				// with the matched expression itself and makes This, Component, Index and
				// MaskInput visible to the rule body's lookups. Only the head frame is used, even
				// if the match stream holds more.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) functionResult19449.getHead());
				return ApplyRuleAndFlatten(env, globals);
				
			}
			
			// The second alternative wraps the same inner access in (CompoundAssignSymbol access
			// value). It binds ValueSymbol in addition to the names bound by the first pattern,
			// and also rebinds Expression to the whole assignment form.
			if ((functionResult19449 = MatchAndBindHead(iterationValue19448, cFrame19450, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Adjoining the frame makes the pattern's bindings visible to DefineRuleBindings,
				// which looks them up by symbol.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) functionResult19449.getHead());
				return DefineRuleBindings(env, globals);
			}
			
			// ReturnFrame returns the empty frame it is given. This branch therefore succeeds
			// whenever that frame is not the empty stream itself, and it adds no bindings of its
			// own.
			if ((functionResult19449 = ReturnFrame(iterationValue19448, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) functionResult19449.getHead());
				// With an empty frame adjoined, ExpressionSymbol still resolves to the binding
				// that mmpat made in apply. The logger is called with the list (MaskInputKey
				// expression), where that list is built by crossCons onto Compound.nil.
				return env.lookupVariable(Symbols.LogWasNotUpgradedSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.MaskInputKey).crossCons(env.lookupVariable(Symbols.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
			
			// Reached only if the fallback also yields the empty stream; in that case the caller
			// receives an empty compound.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// An always-matching step: it ignores exp and returns cframe unchanged, so it succeeds or
		/// fails exactly as the frame it was given does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// The rule body for the assignment pattern. It defines ComponentRef, FinalComponentName
		/// and GridColumnName in env, in that order, and then branches on IsDesignMode. The three
		/// definitions are the same ones that ApplyRuleAndFlatten makes; only the ifmethod labels
		/// that follow differ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Rebuilds the (This Component) pair via the DotAtomSymbol function. forceAllSolutions
			// evaluates the definition at once rather than leaving it as a lazy stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable componentRef = env.lookupVariable(Symbols.DotAtomSymbol).apply(env.lookupVariable(Symbols.ThisSymbol).crossCons(env.lookupVariable(Symbols.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.ComponentRefSymbol, componentRef)).forceAllSolutions();
			
			// The component is passed through ResArrowSymbol and then AstToStringSymbol to give a
			// plain string name. That string must be defined before the next line, because the
			// next line looks it up by symbol rather than using this local.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable finalComponentName = env.lookupVariable(Symbols.AstToStringSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.FinalComponentNameSymbol, finalComponentName)).forceAllSolutions();
			
			// Concatenates the component name, the UltraGridColumnKey constant and the Index
			// rendered as a number string. For example, a name "grid1" and an index of 3 produce
			// "grid1", then the constant's text, then "3". This value must be defined before the
			// branch runs, because ifmethod reads it back by symbol.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gridColumnName = env.lookupVariable(Symbols.StringAppendSymbol).apply(env.lookupVariable(Symbols.FinalComponentNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.UltraGridColumnKey).crossCons(env.lookupVariable(Symbols.NumberToStringSymbol).apply(env.lookupVariable(Symbols.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.GridColumnNameSymbol, gridColumnName)).forceAllSolutions();
			
			// flatmap runs the ifinternalfunction on each IsDesignMode value. That function
			// chooses between ifmethod labels 108 and 107, one label for each outcome: 108 emits
			// an assignment and 107 logs the expression.
			return env.lookupVariable(Symbols.IsDesignModeSymbol).flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(108, 107, this, env, globals));
		}
		
		/// <summary>
		/// Starts the assignment pattern from the top. MatchFunctorTailA walks the whole nested
		/// shape, and continuation id 10 then binds the original expression into every resulting
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndBindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = null;
			
			// Either the empty stream, when any nested check fails, or a frame holding This,
			// Component, Index, MaskInput and Value.
			functionResult = MatchFunctorTailA(exp, cframe, env, globals);
			
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 10;
			// The whole exp is kept here, not its tail, because case 10 binds the complete
			// assignment form under ExpressionSymbol.
			object[] state = new object[] {exp, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Binds ExpressionSymbol to the full matched assignment form, which is the last binding
		/// added by the assignment pattern. addBinding's result is assigned back, so the extended
		/// frame is the one returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires exp to have functor CompoundAssignSymbol. wfeFunctorCheckExpression yields null
		/// on a mismatch, and that null is mapped to the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CompoundAssignSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The functor is dropped, and the argument list (access value) goes on to the element
			// matcher.
			return MatchTailElementsA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the first argument against the member-access shape; the remainder is checked by
		/// continuation id 9 once a frame exists.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElementsA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An assignment form with no arguments fails here, before any nested check runs.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Every frame that this nested match produces is fed, in turn, to BindSingleElementA
			// along with the remaining arguments.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = MatchFunctorTailB(exp.car, cframe, env, globals);
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 9;
			// state[0] is the rest of the list after the access, which must hold exactly the
			// assigned value.
			object[] state = new object[] {exp.cdr, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Requires exactly one remaining element and binds it to ValueSymbol. For example, a rest
		/// of (v) binds Value to v, while () or (v w) return the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElementA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Requires the assignment target to have functor DotAtomSymbol; that outer dot carries the
		/// inner Call and the mask-input member.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotAtomSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTailElementsB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element must be the Call form. Continuation id 8 then checks that exactly one
		/// element follows it, which becomes MaskInput.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElementsB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = MatchFunctorTailC(exp.car, cframe, env, globals);
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 8;
			object[] state = new object[] {exp.cdr, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Binds the single trailing member of the outer dot to MaskInputSymbol. An empty rest, or
		/// a rest with more than one element, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElementB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MaskInputSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Requires functor CallSymbol; the call's arguments are the indexed target followed by the
		/// parameter list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CallSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTailElementsC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element must be a DotAtomSymbol form ending in the Item identifier;
		/// continuation id 7 checks the parameter list after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElementsC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = MatchFunctorTailE(exp.car, cframe, env, globals);
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 7;
			object[] state = new object[] {exp.cdr, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Requires exactly one element after the call target and passes it to the ParamListSymbol
		/// check. Zero arguments, or two or more, fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTailA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchFunctorTailD(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires functor ParamListSymbol and hands its own argument list on to the index binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.ParamListSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSingleElementC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The parameter list must hold exactly one value, which is bound to IndexSymbol. A call
		/// written with two indices therefore does not match this rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElementC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IndexSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Requires functor DotAtomSymbol for the node whose last part must be the Item identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotAtomSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTailElementsD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element is checked as the dot that ends in Columns, and continuation id 6 then
		/// requires the Item identifier after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElementsD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = MatchFunctorTailG(exp.car, cframe, env, globals);
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 6;
			object[] state = new object[] {exp.cdr, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Requires exactly one element after the Columns access and checks that element as an
		/// identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTailB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchFunctorTailF(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires functor IdentifierSymbol; its single argument is compared against ItemKey in
		/// the next step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IdentifierSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return CheckNilSymbolA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when the identifier's argument list is exactly one element equal to
		/// ItemKey under equalp. No binding is added; the incoming frame passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilSymbolA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.ItemKey)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Requires functor DotAtomSymbol for the node that ends in the Columns identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailG(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotAtomSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTailElementsE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element must be the innermost (DotAtomSymbol this component) pair, and
		/// continuation id 5 then checks the Columns identifier after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElementsE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = MatchFunctorTailI(exp.car, cframe, env, globals);
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 5;
			object[] state = new object[] {exp.cdr, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Requires exactly one element after the innermost pair, and that element must be an
		/// identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTailC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchFunctorTailH(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires functor IdentifierSymbol; its single argument is compared against ColumnsKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailH(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IdentifierSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return CheckNilSymbolB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when the argument list is exactly (ColumnsKey) under equalp; the frame is
		/// returned without any new binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilSymbolB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.ColumnsKey)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Requires functor DotAtomSymbol for the innermost node, whose two parts are bound
		/// directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailI(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotAtomSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindPairOfElementsA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the first element to ThisSymbol and the second to ComponentSymbol. These are the
		/// first bindings placed in the frame, and later steps only add to them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfElementsA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The length must be exactly 2. For example, (a) and (a b c) both fail, while (a b)
			// binds This=a and Component=b.
			if (exp.Length() != 2) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ThisSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			// Stepping to the cdr lets the second element be read as car; the length check above
			// guarantees that this cdr is not empty.
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ComponentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// The rule body for the plain member-access pattern. It defines the same three names in
		/// the same order as DefineRuleBindings, but branches to ifmethod labels 106 and 105, which
		/// read the member rather than assign it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleAndFlatten(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable componentRef = env.lookupVariable(Symbols.DotAtomSymbol).apply(env.lookupVariable(Symbols.ThisSymbol).crossCons(env.lookupVariable(Symbols.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.ComponentRefSymbol, componentRef)).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable finalComponentName = env.lookupVariable(Symbols.AstToStringSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.FinalComponentNameSymbol, finalComponentName)).forceAllSolutions();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gridColumnName = env.lookupVariable(Symbols.StringAppendSymbol).apply(env.lookupVariable(Symbols.FinalComponentNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.UltraGridColumnKey).crossCons(env.lookupVariable(Symbols.NumberToStringSymbol).apply(env.lookupVariable(Symbols.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.GridColumnNameSymbol, gridColumnName)).forceAllSolutions();
			
			// The two labels are resolved by ifmethod: 106 builds a member access on the generated
			// grid column name, and 105 logs the expression.
			return env.lookupVariable(Symbols.IsDesignModeSymbol).flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(106, 105, this, env, globals));
		}
		
		/// <summary>
		/// Starts the member-access pattern. MatchFunctorHead walks the nested shape, and
		/// continuation id 4 binds the original expression into each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadsThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult19455 = null;
			
			// Either the empty stream or a frame holding This, Component, Index and MaskInput.
			functionResult19455 = MatchFunctorHead(exp, cframe, env, globals);
			
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply19486 = functionResult19455;
			SSDataWidgets_B_Column_MaskInput contextLess19487 = this;
			int id19490 = 4;
			// The whole exp is carried in state, not a tail, so that case 4 can bind the complete
			// member-access form under ExpressionSymbol.
			object[] state19491 = new object[] {exp, env, globals};
			return apply19486.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess19487, id19490, state19491));
		}
		
		/// <summary>
		/// Binds ExpressionSymbol to the full matched member-access form. In TryRuleChain this
		/// binding shadows the outer one once the frame is adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			
			
			
			
			
			return cframe;
		}
		
		/// <summary>
		/// Requires the top-level form to have functor DotAtomSymbol; a CompoundAssignSymbol form
		/// fails here, and TryRuleChain then tries the second alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotAtomSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchRestArgsA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element must be the Call form. Continuation id 3 then binds the single element
		/// that follows it as MaskInput.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestArgsA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = MatchFunctorTailJ(exp.car, cframe, env, globals);
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 3;
			object[] state = new object[] {exp.cdr, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Binds the one element after the Call to MaskInputSymbol. An empty rest, or one with
		/// extra elements, returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElementD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MaskInputSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Requires functor CallSymbol with an indexed target followed by a parameter list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailJ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CallSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTailElementsF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element is checked as the dot ending in the Item identifier; continuation id 2
		/// then requires exactly one ParamListSymbol after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElementsF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = MatchFunctorTailL(exp.car, cframe, env, globals);
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 2;
			object[] state = new object[] {exp.cdr, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Requires exactly one element after the call target and checks it as a parameter list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTailD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchFunctorTailK(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires functor ParamListSymbol and hands its argument list on to the index binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailK(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.ParamListSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSingleElementE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the single parameter to IndexSymbol. A list with zero parameters, or two or more,
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElementE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IndexSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Requires functor DotAtomSymbol for the node ending in the Item identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailL(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotAtomSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTailElementsG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element must be the dot ending in Columns; continuation id 1 then checks the
		/// Item identifier after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElementsG(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = MatchFunctorTailN(exp.car, cframe, env, globals);
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 1;
			object[] state = new object[] {exp.cdr, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Requires exactly one element after the Columns access and checks it as an identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTailE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchFunctorTailM(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires functor IdentifierSymbol; its argument is then compared with ItemKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailM(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IdentifierSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return CheckNilSymbolC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Passes the frame through only when the identifier holds exactly ItemKey under equalp.
		/// Any other name, or any other count of arguments, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilSymbolC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.ItemKey)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Requires functor DotAtomSymbol for the node ending in the Columns identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailN(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotAtomSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTailElementsH(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element must be the innermost (DotAtomSymbol this component) pair;
		/// continuation id 0 then checks the Columns identifier after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElementsH(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = MatchFunctorTailP(exp.car, cframe, env, globals);
			SSDataWidgets_B_Column_MaskInput contextLess = this;
			int id = 0;
			object[] state = new object[] {exp.cdr, env, globals};
			return functionResult.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(contextLess, id, state));
		}
		
		/// <summary>
		/// Requires exactly one element after the innermost pair and checks it as an identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTailF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchFunctorTailO(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires functor IdentifierSymbol; its argument is then compared with ColumnsKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailO(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IdentifierSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return CheckNilSymbolD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Passes the frame through only when the identifier holds exactly ColumnsKey under equalp,
		/// without adding a binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilSymbolD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.ColumnsKey)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Requires functor DotAtomSymbol for the innermost node of the member-access pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailP(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotAtomSymbol)) == null) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindPairOfElementsB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds This and Component from a two-element list, just as BindPairOfElementsA does;
		/// lists of any other length fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfElementsB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() != 2) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ThisSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ComponentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. arg is a frame produced by the
		/// previous match step, and state holds [tail or expression, env, globals] as packed by the
		/// caller. Each case resumes the pattern at the step that follows the one that produced
		/// arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = null;
			// A label that no case handles leaves functionResult null, so every id passed to
			// GenericInternalFunction in this class must have a case here.
			switch (label) {
				// Labels 10 to 5 belong to the assignment pattern; for 10, state[0] is the whole
				// expression, and for the others it is the remaining list.
				case 10:
					functionResult = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 9:
					functionResult = BindSingleElementA((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 8:
					functionResult = BindSingleElementB((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 7:
					functionResult = MatchSingleTailA((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 6:
					functionResult = MatchSingleTailB((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 5:
					functionResult = MatchSingleTailC((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Labels 4 to 0 belong to the member-access pattern; for 4, state[0] is the whole
				// expression, and for 3 to 0 it is the remaining list.
				case 4:
					functionResult = BindExpressionB((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 3:
					functionResult = BindSingleElementD((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 2:
					functionResult = MatchSingleTailD((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1:
					functionResult = MatchSingleTailE((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0:
					functionResult = MatchSingleTailF((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			// The result is the extended frame on success or the empty stream on failure, which
			// the surrounding flatmap combines across all frames.
			return functionResult;
		}
		
		/// <summary>
		/// Branch bodies selected by the ifinternalfunction objects built in ApplyRuleAndFlatten
		/// and DefineRuleBindings. Each body reads ThisSymbol, GridColumnNameSymbol and
		/// ExpressionSymbol from env, so the matched frame and the three definitions must already
		/// be in place.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionResult = null;
			switch (label) {
				// The non-rewriting branch of DefineRuleBindings: it logs (MaskInputKey
				// expression), where the expression is the whole matched assignment form.
				case 107:
					functionResult = env.lookupVariable(Symbols.LogWasNotUpgradedSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.MaskInputKey).crossCons(env.lookupVariable(Symbols.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					break;
				// Builds an assignment. columnRef applies DotSymbol to ResArrow of This and an
				// identifier made from GridColumnName, and the target then applies DotSymbol to
				// columnRef and the MaskDisplayModeKey identifier. The assigned value is the
				// identifier for IncludeBothMaskModeName.
				case 108: {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(Symbols.AssignSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(Symbols.DotSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable columnRef = env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ThisSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.GridColumnNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable displayModeId = env.lookupVariable(Symbols.IdSymbol);
					// The one-element argument list (MaskDisplayModeKey) is built on first use and
					// stored in Constants, so later calls and case 106 reuse the same compound.
					if (Constants.MappingEntry033 == null) {
						Constants.MappingEntry033 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.MaskDisplayModeKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					}
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound displayModeArgs = Constants.MappingEntry033;
					// The identifier for the display-mode member is built from the cached list and
					// then dotted onto columnRef, which gives the assignment target.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable displayMode = dot.apply(columnRef.crossCons(displayModeId.apply(displayModeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable modeId = env.lookupVariable(Symbols.IdSymbol);
					// The one-element list (IncludeBothMaskModeName) is cached in Constants on
					// first use, in the same way as the display-mode list.
					if (Constants.MappingEntry032 == null) {
						Constants.MappingEntry032 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.IncludeBothMaskModeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					}
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound modeArgs = Constants.MappingEntry032;
					// The result is the assignment form itself; ValueSymbol, bound by the pattern,
					// is not read in this branch.
					functionResult = assign.apply(displayMode.crossCons(modeId.apply(modeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					break;
				}
				// The non-rewriting branch of ApplyRuleAndFlatten: it logs (MaskInputKey
				// expression), where the expression is the matched member-access form.
				case 105:
					functionResult = env.lookupVariable(Symbols.LogWasNotUpgradedSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.MaskInputKey).crossCons(env.lookupVariable(Symbols.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					break;
				// Builds the same columnRef as case 108 and dots the MaskDisplayModeKey identifier
				// onto it, returning that access with no assignment around it.
				case 106: {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(Symbols.DotSymbol);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable columnRef = env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ThisSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.GridColumnNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable displayModeId = env.lookupVariable(Symbols.IdSymbol);
					// Shares the cached MappingEntry033 list with case 108, so whichever branch
					// runs first creates the list.
					if (Constants.MappingEntry033 == null) {
						Constants.MappingEntry033 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.MaskDisplayModeKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					}
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound displayModeArgs = Constants.MappingEntry033;
					functionResult = dot.apply(columnRef.crossCons(displayModeId.apply(displayModeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					break;
				}
			}
			return functionResult;
		}
	}
}
