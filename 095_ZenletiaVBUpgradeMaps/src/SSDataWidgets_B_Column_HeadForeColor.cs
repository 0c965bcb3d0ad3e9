/*
 * Rewrites one parsed expression as a Kablok closure. apply binds its arguments under
 * ExpressionSymbol, and RunClauseChain then tries three clauses in order: a member-access form, a
 * compound-assignment form and a catch-all that logs the expression. Each structural clause is a
 * chain of Check, Match, Bind and Verify methods that descends one nesting level per step. Each
 * step returns a stream of frames, or the empty stream on mismatch, and call dispatches the
 * numbered continuations that link the levels. After a match, the frame's bindings are adjoined to
 * the environment and three derived names are defined. One of two ifmethod branches, chosen
 * through IsDesignModeSymbol's value, then either builds a ForeColor property path (or an
 * assignment to it) or logs the expression. Bindings accumulate through addBinding as matching
 * descends, so they exist together only once a whole pattern has succeeded.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The class declares no fields of its own. All per-call state travels through arguments,
	/// frames and the state arrays handed to call, plus the environment inherited from ClosureAtom.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_Column_HeadForeColor:ClosureAtom
	{
		/// <summary>
		/// Passes env to the base class, where apply later reads it as this.env when binding its
		/// arguments.
		/// </summary>
		public SSDataWidgets_B_Column_HeadForeColor(Environment env):base(env)
		{
		}

		/// <summary>
		/// Binds args under ExpressionSymbol against this closure's environment, then runs the
		/// clause chain there and returns whatever that chain returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env;
			// mmpat matches args against ExpressionSymbol in this.env. Its result, cast to
			// Environment, is where RunClauseChain looks that symbol up.
			env = (Environment) MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, args, this.env);
			return RunClauseChain(env, globals);
		}

		/// <summary>
		/// Tries each clause from a fresh empty frame and, on the first match, continues in an
		/// environment extended with that match's bindings.
		/// </summary>
		public  Flowable RunClauseChain(Environment env, Globals globals)
		{
			// The value bound by apply is read back and its head taken, so the matchers see a
			// single expression rather than the argument list.
			Sexp expr = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
			Flowable result = null;
			// Every clause starts from the empty PairFrame; bindings are added only as a pattern
			// succeeds level by level.
			Frame cframe = (Frame) PairFrame.nil;
			// Clause order matters: the member-access form is tried first, then the
			// compound-assignment form, then the catch-all. The first result that is not the empty
			// stream wins, and later clauses are never tried.
			if ((result = TryPrimaryRule((Sexp) expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used. It carries ThisSymbol,
				// ComponentSymbol, IndexSymbol, HeadForeColorHyphenSymbol and ExpressionSymbol,
				// which DefineAndApplyRules and ifmethod look up.
				env = env.adjoin((Frame) result.getHead());
				return (Flowable) DefineAndApplyRules(env, globals);
			}
			else if ((result = TryAlternateClause((Sexp) expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoins the first frame of the assignment match, which also binds ValueSymbol
				// and HeadForeColorSymbol, before the derived names are defined.
				env = env.adjoin((Frame) result.getHead());
				return (Flowable) DefineExpandedBindings(env, globals);
			}
			else if ((result = ReturnFrame((Sexp) expr, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// ReturnFrame hands back the nil frame it receives, so adjoining it adds no
				// bindings and ExpressionSymbol still resolves from apply's environment.
				env = env.adjoin((Frame) result.getHead());
				// Fallback: calls the function bound to LogWasNotUpgradedSymbol with the
				// two-element argument list (HeadForeColorKey expression), built by consing onto
				// Compound.nil.
				return (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeadForeColorKey).crossCons((Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals);
			}
			else
			{
				// Reached only when even the catch-all yields the empty stream; the caller then
				// receives Compound.nil instead of a rewritten form.
				return (Flowable) Compound.nil;
			}
		}

		/// <summary>
		/// Catch-all matcher. It never inspects expr and returns cframe as given, so this clause
		/// succeeds whenever the frame passed in is not the empty stream.
		/// </summary>
		public  Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) cframe;
		}

		/// <summary>
		/// Runs after the compound-assignment match, and the three definitions must stay in this
		/// order. ComponentRefSymbol comes from DotAtomSymbol applied to (this component).
		/// FinalComponentNameSymbol comes from AstToStringSymbol applied to ResArrowSymbol's result
		/// on (component). GridColumnNameSymbol comes from StringAppendSymbol on (final name,
		/// UltraGridColumnKey, NumberToString of index), so it reads FinalComponentNameSymbol and
		/// needs it defined first. Each definition is forced with forceAllSolutions before the next
		/// line runs.
		/// </summary>
		public  Flowable DefineExpandedBindings(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			// IsDesignModeSymbol's value is flatmapped through an ifinternalfunction carrying
			// labels 78 and 77. These name ifmethod cases: 78 assigns FromOleColor of the value to
			// the built ForeColor path, and 77 logs the expression as not upgraded.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(78, 77, this, env, globals));
		}

		/// <summary>
		/// Second clause. For (CompoundAssign (DotAtom (Call (DotAtom (DotAtom (DotAtom T C)
		/// (Identifier ColumnsKey)) (Identifier ItemKey)) (ParamList 2)) H) V), the frame ends up
		/// with This=T, Component=C, Index=2, HeadForeColor=H and Value=V, and continuation 10 then
		/// adds the whole expression.
		/// </summary>
		public  Flowable TryAlternateClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _meth_res;
			_meth_res = CheckExprHead((Sexp) exp, cframe, env, globals);
			// exp, env and globals are captured because the continuation runs later inside
			// flatmap; call unpacks them in this order as state[0], state[1] and state[2].
			return _meth_res.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Continuation 10 receives each frame from CheckExprHead as cframe. It adds the original
		/// whole expression, not a tail, under ExpressionSymbol so the logging branch can report
		/// it.
		/// </summary>
		public  Flowable BindExprFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, (Flowable) exp));
			return (Flowable) cframe;
		}

		/// <summary>
		/// Top of the assignment pattern: the expression must pass wfeFunctorCheckExpression
		/// against CompoundAssignSymbol. On success its cdr, the operand list, is matched;
		/// otherwise the clause fails.
		/// </summary>
		public  Flowable CheckExprHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is overwritten with the checker's result, and the cdr of that value is what gets
			// matched next.
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CompoundAssignSymbol)) != null)
			{
				return (Flowable) MatchExprTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				// Mismatch is reported as the empty stream rather than null, so flatmap callers
				// simply receive no frames.
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Operand list of the assignment: the first operand must be the column property access,
		/// and the rest goes to continuation 9. An empty list fails at once.
		/// </summary>
		public  Flowable MatchExprTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _meth_res;
				_meth_res = CheckOperandHead((Sexp) exp.car, cframe, env, globals);
				// flatmap applies continuation 9 to every frame CheckOperandHead yields, extending
				// each partial match with the remaining operands.
				return _meth_res.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 9: exactly one element must remain, the assigned value, and it is bound to
		/// ValueSymbol. Zero, two or more leftover elements make the clause fail.
		/// </summary>
		public  Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The assignment's left side must be a DotAtomSymbol node; its cdr holds the indexed
		/// column call followed by one more element.
		/// </summary>
		public  Flowable CheckOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
			{
				return (Flowable) MatchOperandTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The DotAtom's first element must be a CallSymbol node, and the rest goes to continuation
		/// 8.
		/// </summary>
		public  Flowable MatchOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _meth_res;
				_meth_res = CheckSecondHead((Sexp) exp.car, cframe, env, globals);
				return _meth_res.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 8: exactly one element must follow the call, and it is bound to
		/// HeadForeColorSymbol.
		/// </summary>
		public  Flowable BindSecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.HeadForeColorSymbol, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The call node must be headed by CallSymbol; its cdr holds the callee followed by the
		/// argument node.
		/// </summary>
		public  Flowable CheckSecondHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol)) != null)
			{
				return (Flowable) MatchSecondTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The callee must match the DotAtom chain checked by CheckFourthHead, and what follows it
		/// is handed to continuation 7.
		/// </summary>
		public  Flowable MatchSecondTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _meth_res;
				_meth_res = CheckFourthHead((Sexp) exp.car, cframe, env, globals);
				return _meth_res.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 7: exactly one argument node must follow the callee. It is checked as a
		/// ParamListSymbol list and adds no bindings here.
		/// </summary>
		public  Flowable BindThirdOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return (Flowable) CheckThirdHead((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The argument node must be headed by ParamListSymbol.
		/// </summary>
		public  Flowable CheckThirdHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol)) != null)
			{
				return (Flowable) MatchThirdTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a single-argument list is accepted, and that argument is bound to IndexSymbol. For
		/// (ParamList 2), Index becomes 2, while (ParamList 2 3) fails.
		/// </summary>
		public  Flowable MatchThirdTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The callee must be a DotAtomSymbol node whose two parts are the Columns access and the
		/// ItemKey identifier.
		/// </summary>
		public  Flowable CheckFourthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
			{
				return (Flowable) MatchFourthTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first part goes to CheckSixthHead for the Columns access, and continuation 6 checks
		/// the rest against ItemKey.
		/// </summary>
		public  Flowable MatchFourthTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _meth_res;
				_meth_res = CheckSixthHead((Sexp) exp.car, cframe, env, globals);
				return _meth_res.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 6: exactly one part must remain, and it has to be an identifier node.
		/// </summary>
		public  Flowable BindFourthOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return (Flowable) CheckFifthHead((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires an IdentifierSymbol node; its cdr is then compared with ItemKey.
		/// </summary>
		public  Flowable CheckFifthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null)
			{
				return (Flowable) VerifyFifthTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The identifier must hold exactly one element equal by equalp to ConstantValues.ItemKey.
		/// No binding is added, so the frame passes through unchanged.
		/// </summary>
		public  Flowable VerifyFifthTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey))
			{
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Another DotAtomSymbol node, this one holding the this/component pair and the Columns
		/// identifier.
		/// </summary>
		public  Flowable CheckSixthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
			{
				return (Flowable) MatchSixthTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Its first part must be the innermost this/component pair checked by CheckEighthHead, and
		/// continuation 5 checks the rest against ColumnsKey.
		/// </summary>
		public  Flowable MatchSixthTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _meth_res;
				_meth_res = CheckEighthHead((Sexp) exp.car, cframe, env, globals);
				return _meth_res.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 5: exactly one part must remain, checked as an identifier node.
		/// </summary>
		public  Flowable BindSixthOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return (Flowable) CheckSeventhHead((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires an IdentifierSymbol node; its cdr is then compared with ColumnsKey.
		/// </summary>
		public  Flowable CheckSeventhHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null)
			{
				return (Flowable) VerifySeventhTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one element, equal by equalp to ConstantValues.ColumnsKey. Like VerifyFifthTail,
		/// it only filters and binds nothing.
		/// </summary>
		public  Flowable VerifySeventhTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))
			{
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Innermost node of the assignment pattern: a DotAtomSymbol whose cdr must hold exactly
		/// two elements.
		/// </summary>
		public  Flowable CheckEighthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
			{
				return (Flowable) BindPairOperands((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Length() == 2 is stricter than the other tails' nil checks. The first element is bound
		/// to ThisSymbol and the second to ComponentSymbol, and a one-part or three-part dot node
		/// fails.
		/// </summary>
		public  Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol, (Flowable) exp.car));
				// Steps past the first element so exp.car is the second one.
				exp = (Compound) exp.cdr;
				cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same three definitions as DefineExpandedBindings, here for the member-access clause,
		/// with the same order requirement because GridColumnNameSymbol reads
		/// FinalComponentNameSymbol. If IndexSymbol is bound to 3, NumberToStringSymbol's function
		/// receives (3). Its result becomes the third argument to StringAppendSymbol, after the
		/// final component name and UltraGridColumnKey.
		/// </summary>
		public  Flowable DefineAndApplyRules(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			// Labels 76 and 75 select ifmethod cases: 76 builds the ForeColor access path without
			// assigning to it, and 75 logs the expression as not upgraded.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(76, 75, this, env, globals));
		}

		public  Flowable TryPrimaryRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _meth_res;
			_meth_res = CheckPrimaryHead((Sexp) exp, cframe, env, globals);
			return _meth_res.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Continuation 4 mirrors BindExprFrame, so the logging branch can report the original
		/// expression.
		/// </summary>
		public  Flowable BindPrimaryFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, (Flowable) exp));
			return (Flowable) cframe;
		}

		/// <summary>
		/// The outer node must be DotAtomSymbol; a CompoundAssignSymbol node fails here and is left
		/// to the second clause.
		/// </summary>
		public  Flowable CheckPrimaryHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
			{
				return (Flowable) MatchPrimaryTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The outer DotAtom's first element goes to CheckNestedHead, and the rest to continuation
		/// 3. An empty list fails.
		/// </summary>
		public  Flowable MatchPrimaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _meth_res;
				_meth_res = CheckNestedHead((Sexp) exp.car, cframe, env, globals);
				return _meth_res.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 3: exactly one element must follow the call, and it is bound to
		/// HeadForeColorHyphenSymbol.
		/// </summary>
		public  Flowable BindNestedFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.HeadForeColorHyphenSymbol, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a CallSymbol node, whose cdr holds the callee and the argument node.
		/// </summary>
		public  Flowable CheckNestedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol)) != null)
			{
				return (Flowable) MatchNestedTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The callee must pass CheckDeepTail's DotAtom chain, and continuation 2 checks what
		/// follows.
		/// </summary>
		public  Flowable MatchNestedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _meth_res;
				_meth_res = CheckDeepTail((Sexp) exp.car, cframe, env, globals);
				return _meth_res.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 2: exactly one argument node must follow the callee, and it is passed on to
		/// the ParamList check.
		/// </summary>
		public  Flowable VerifyNestedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return (Flowable) CheckDeepHead((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The argument node must be headed by ParamListSymbol.
		/// </summary>
		public  Flowable CheckDeepHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol)) != null)
			{
				return (Flowable) BindDeepFrame((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A single argument is accepted and bound to IndexSymbol; an empty or longer parameter
		/// list fails the clause.
		/// </summary>
		public  Flowable BindDeepFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The callee must be a DotAtomSymbol node holding the Columns access and the ItemKey
		/// identifier.
		/// </summary>
		public  Flowable CheckDeepTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
			{
				return (Flowable) MatchDeepTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first part goes to CheckLeafSubHead, and continuation 1 checks the remaining
		/// identifier.
		/// </summary>
		public  Flowable MatchDeepTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _meth_res;
				_meth_res = CheckLeafSubHead((Sexp) exp.car, cframe, env, globals);
				return _meth_res.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 1: exactly one remaining part, which must be an identifier node.
		/// </summary>
		public  Flowable BindLeafFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return (Flowable) CheckLeafHead((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires an IdentifierSymbol node; its cdr is then compared with ItemKey.
		/// </summary>
		public  Flowable CheckLeafHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null)
			{
				return (Flowable) VerifyLeafTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a single element equal by equalp to ItemKey, and passes the frame through
		/// without new bindings.
		/// </summary>
		public  Flowable VerifyLeafTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey))
			{
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A DotAtomSymbol node holding the this/component pair and the Columns identifier.
		/// </summary>
		public  Flowable CheckLeafSubHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
			{
				return (Flowable) MatchLeafSubTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first part goes to CheckRootSubHead for the pair, and continuation 0 checks the rest
		/// against ColumnsKey.
		/// </summary>
		public  Flowable MatchLeafSubTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable _meth_res;
				_meth_res = CheckRootSubHead((Sexp) exp.car, cframe, env, globals);
				return _meth_res.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 0: exactly one remaining part, which must be an identifier node.
		/// </summary>
		public  Flowable VerifyRootList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return (Flowable) CheckRootHead((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires an IdentifierSymbol node; its cdr is then compared with ColumnsKey.
		/// </summary>
		public  Flowable CheckRootHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null)
			{
				return (Flowable) VerifyRootTail((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a single element equal by equalp to ColumnsKey, and binds nothing.
		/// </summary>
		public  Flowable VerifyRootTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))
			{
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The innermost DotAtomSymbol node of the member-access pattern, whose cdr must hold
		/// exactly two elements.
		/// </summary>
		public  Flowable CheckRootSubHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
			{
				return (Flowable) BindRootPair((Compound) ((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same rule as BindPairOperands: exactly two elements, the first bound to ThisSymbol and
		/// the second to ComponentSymbol.
		/// </summary>
		public  Flowable BindRootPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol, (Flowable) exp.car));
				// Moves to the second element so it can be bound as the component.
				exp = (Compound) exp.cdr;
				cframe = (Frame) cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Dispatcher for the GenericInternalFunction continuations built above. label picks the
		/// step, state holds (remaining list or whole expression, env, globals), and arg is the
		/// frame from the previous match step. Labels 10 to 5 serve the assignment clause and 4 to
		/// 0 the member-access clause; any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable _meth_res = null;
			switch (label)
			{
				case 10:
					_meth_res = BindExprFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					_meth_res = BindFirstOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					_meth_res = BindSecondOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					_meth_res = BindThirdOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					_meth_res = BindFourthOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					_meth_res = BindSixthOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					_meth_res = BindPrimaryFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					_meth_res = BindNestedFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					_meth_res = VerifyNestedPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					_meth_res = BindLeafFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					_meth_res = VerifyRootList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return _meth_res;
		}

		/// <summary>
		/// Branch bodies for the IsDesignModeSymbol tests. env carries the match bindings and
		/// derived definitions, so ThisSymbol, GridColumnNameSymbol and ValueSymbol resolve here.
		/// Any label other than 75 to 78 returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable _meth_res = null;
			switch (label)
			{
				// Same logging call as RunClauseChain's fallback, passing (HeadForeColorKey
				// expression).
				case 77:
					_meth_res = (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeadForeColorKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals);
					break;
				// Builds Dot(Dot(Dot(Dot(ResArrow(this), Id(grid column name)), Id(HeaderKey)),
				// Id(AppearanceKey)), Id(ForeColorKey)). That path and FromOleColor applied to the
				// value are passed to AssignSymbol's function. MappingEntry052, 051 and 046 are
				// one-element lists created on first use and stored in ConstantValues, so later
				// calls reuse them.
				case 78:
					_meth_res = (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, (Globals) globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, (Globals) globals).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeaderKey, (Compound) Compound.nil))), (Flowable) null, (Globals) globals).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AppearanceKey, (Compound) Compound.nil))), (Flowable) null, (Globals) globals).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry046 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry046 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry046 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ForeColorKey, (Compound) Compound.nil))), (Flowable) null, (Globals) globals).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FromOleColorSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, (Globals) globals).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals);
					break;
				// Logging branch for the member-access clause, with the same argument list as case
				// 77.
				case 75:
					_meth_res = (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeadForeColorKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals);
					break;
				// Same Dot chain as case 78, returned as it is: no AssignSymbol call and no value,
				// because the member-access clause binds no ValueSymbol.
				case 76:
					_meth_res = (Flowable) env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, (Globals) globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, (Globals) globals).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeaderKey, (Compound) Compound.nil))), (Flowable) null, (Globals) globals).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AppearanceKey, (Compound) Compound.nil))), (Flowable) null, (Globals) globals).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply((Compound) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry046 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry046 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry046 = new Compound((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ForeColorKey, (Compound) Compound.nil))), (Flowable) null, (Globals) globals).crossCons((Flowable) Compound.nil)), (Flowable) null, (Globals) globals);
					break;
			}
			return _meth_res;
		}
	}
}
