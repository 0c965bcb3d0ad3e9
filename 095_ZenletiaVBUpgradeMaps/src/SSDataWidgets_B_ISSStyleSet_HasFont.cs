/*
 * Rewrites or reports one expression shape, a dotted member access or an assignment to one, by
 * matching it against fixed nested patterns of functor forms. apply binds the incoming arguments,
 * and Query then tries three alternatives in order, each on the first element bound to Expression.
 * The first pattern binds This, Component, Index and HasFont and leads to RunQuery, which derives
 * names and branches on IsDesignMode through ifmethod. The assignment pattern and the catch-all
 * both call LogWasNotUpgraded. Each matcher returns a frame on success or KStream.theEmptyStream
 * on failure, and multi-step matches resume through numbered continuations handled by call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

using java=Zenletia.VBUpgrade.Maps; 
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A closure atom whose matchers share one convention: each takes the expression, the frame
	/// built so far, the environment and globals. A matcher returns either the extended frame or
	/// KStream.theEmptyStream, so a failure at any depth makes the whole chain fail.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_ISSStyleSet_HasFont:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Passes the environment to the ClosureAtom base; the methods below read it as env, so it
		/// must be set before apply runs.
		/// </summary>
		public  SSDataWidgets_B_ISSStyleSet_HasFont(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Entry point when the closure is invoked; exp is not used, only the argument list and the
		/// captured env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tempenv = null;
			// Matches the argument list against the single pattern variable Expression and gets
			// back an environment holding that binding; Query reads Expression from it first.
			tempenv = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) MUtils.mmpat(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Expression, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) args), env);
			return Query(tempenv, globals);
		}
		
		/// <summary>
		/// Runs the alternatives in a fixed order and commits to the first one that yields a
		/// solution; later alternatives are not tried once one succeeds. Each alternative starts
		/// from the empty frame PairFrame.nil, so bindings never leak between alternatives.
		/// </summary>
		public  Flowable Query(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			/*Alternation*/
			Flowable head = null;
			Frame cframe = PairFrame.nil;
			// Takes the first element of the value bound in apply; every matcher below sees only
			// this element.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Expression).getHead();
			// First alternative: the plain dotted access ending in the HasFont member. Only the
			// first solution of the stream is used, through getHead.
			if ((object) (head = (Flowable) MatchHead(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// Adjoining the solved frame makes This, Component, Index, HasFont and the rebound
				// Expression visible to the lookups in RunQuery.
				env = env.adjoin((Frame) head.getHead());
                return RunQuery(env, globals);
			}
			else
			{
				// Second alternative: an assignment whose target has the same dotted shape as the
				// first alternative; the right-hand side ends up bound to Z.
				if ((object) (head = (Flowable) MatchFirstThenBind(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) head.getHead());
					// The assignment form is not rewritten; it is reported through
					// LogWasNotUpgraded with the cached HasFont member name and the matched
					// Expression as its two arguments.
					return env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.HasFontMemberName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Expression).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				}
				else
				{
					// Catch-all: ReturnFrame succeeds with the empty frame without inspecting exp,
					// so any remaining shape is also reported, and Expression keeps the value
					// bound in apply.
					if ((object) (head = (Flowable) ReturnFrame(exp, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) head.getHead());
						return env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.HasFontMemberName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Expression).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
					}
					else
					{
						;
						// Result when even the catch-all returns the empty stream.
						return Compound.nil;
					}
				}
			}
		}
		
		/// <summary>
		/// Step in the assignment pattern: the first item of exp must pass the AmpDot check that
		/// leads into the member chain. Continuation 7 then requires the remainder to be one
		/// AmpParamList form. An empty list fails at once.
		/// </summary>
		public  Flowable MatchOuterGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tempflow = CheckOuterSingleGoalFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
				int label = 7;
				// Continuation state is always ordered as remaining list, environment, globals;
				// call casts the three slots in that order, so the order must not change.
				object[] statearray = new object[]{exp.cdr, env, globals};
				return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Ignores expr and returns the frame it was given, which makes the last alternative in
		/// Query match unconditionally.
		/// </summary>
		public  Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Assignment pattern: checks that the first item is the AmpDot form whose own first item
		/// carries the This and Component pair. Continuation 6 then requires exactly one remaining
		/// item, the AmpId form with the collection member name.
		/// </summary>
		public  Flowable MatchOuterSingleGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tempflow = CheckValidateFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
				int label = 6;
				object[] statearray = new object[]{exp.cdr, env, globals};
				return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exp has exactly one element, for example a one-item list holding an
		/// AmpParamList form; a two-item list or an empty one fails.
		/// </summary>
		public  Flowable CheckOuterSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckOuterSingleFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Assignment pattern: the first item must be the AmpCall form; continuation 8 then demands
		/// exactly one more item, which becomes HasFont.
		/// </summary>
		public  Flowable MatchOuterArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tempflow = CheckOuterGoalFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
				int label = 8;
				object[] statearray = new object[]{exp.cdr, env, globals};
				return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Arguments of the AmpAssign form: the first must be the dotted target, and continuation 9
		/// requires exactly one more argument, the assigned value.
		/// </summary>
		public  Flowable MatchOuterArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tempflow = CheckOuterArgFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
				int label = 9;
				object[] statearray = new object[]{exp.cdr, env, globals};
				return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the single remaining item to Z; a list with zero items or with two or more fails,
		/// so an assignment with an extra argument does not match.
		/// </summary>
		public  Flowable BindSingleOuterArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Z, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for the assignment pattern. The outer functor check yields the frames built by the
		/// nested matchers, and continuation 10 adds the binding of the whole expression to
		/// Expression.
		/// </summary>
		public  Flowable MatchFirstThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable head = null;
			head = CheckOuterFunctor(exp, cframe, env, globals);
            Flowable tempflow = head;
            SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
            int label = 10;
            // Stores the original exp, not the stripped argument list, so BindQueryHead binds
            // Expression to the full assignment form.
            object[] statearray = new object[] { exp, env, globals };
            return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
		}
		
		/// <summary>
		/// Requires exp to be an AmpAssign form; a null result from wfeFunctorCheckExpression means
		/// failure, and otherwise its cdr holds the arguments.
		/// </summary>
		public  Flowable CheckOuterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpAssign)) != null)
			{
				return MatchOuterArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Arguments of the top AmpDot form in the first pattern: the first must be the AmpCall
		/// form, and continuation 3 then requires exactly one more item, bound as HasFont.
		/// </summary>
		public  Flowable MatchHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tempflow = CheckArgFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
				int label = 3;
				object[] statearray = new object[]{exp.cdr, env, globals};
				return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Last step of the first pattern: Expression is bound to the whole matched head, so the
		/// log call in ifmethod can report the full expression.
		/// </summary>
		public  Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Expression, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires the top-level AmpDot functor; the arguments it leaves are walked by
		/// MatchHeadArgs.
		/// </summary>
		public  Flowable CheckHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
			{
				return MatchHeadArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Evaluated in order because each step reads the previous one. ComponentRef is AmpDot
		/// applied to This and Component. FinalComponentName is the string form of ToRes of
		/// Component. ValueAppearanceGet joins FinalComponentName, the cached infix and the text of
		/// Index plus IndexOffset; with Index 2 the number appended is 2 plus IndexOffset.
		/// forceAllSolutions forces each stream so the definitions exist before the branch below.
		/// </summary>
		public  Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ComponentRef, (Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.This).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Component).crossCons((Flowable) Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.FinalComponentName, (Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AstToString).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ToRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Component).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ValueAppearanceGet, (Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.FinalComponentName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.ValueAppearanceInfix).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.NumberToString).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Plus).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Index).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.IndexOffset).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals))).forceAllSolutions();
			// Branches on the IsDesignMode value: the ifinternalfunction carries labels 132 and
			// 131 and sends the chosen one back to ifmethod on this object with the same env and
			// globals.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.IsDesignMode).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(132, 131, (Zenletia.Kablok.Runtime.utils.Ifable) this, env, globals));
		}
		
		/// <summary>
		/// Mirrors BindHead for the assignment pattern, binding Expression to the whole assignment
		/// form.
		/// </summary>
		public  Flowable BindQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Expression, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Checks that the assignment target is an AmpDot form and passes its arguments to
		/// MatchOuterArgList.
		/// </summary>
		public  Flowable CheckOuterArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
			{
				return MatchOuterArgList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the one remaining item to HasFont; fails when nothing or more than one item
		/// follows the AmpCall form.
		/// </summary>
		public  Flowable BindSingleOuterGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.HasFont, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an AmpCall form and walks its arguments with MatchOuterGoals.
		/// </summary>
		public  Flowable CheckOuterGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpCall)) != null)
			{
				return MatchOuterGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an AmpParamList form whose arguments must hold exactly one Index value.
		/// </summary>
		public  Flowable CheckOuterSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpParamList)) != null)
			{
				return BindOuterSingleGoal(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the single parameter to Index; a parameter list of zero or two items fails, so
		/// only one-index access matches.
		/// </summary>
		public  Flowable BindOuterSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Index, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the AmpDot form inside the call and hands its arguments to MatchOuterSingleGoals.
		/// </summary>
		public  Flowable CheckOuterSingleGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
			{
				return MatchOuterSingleGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one item must follow the inner AmpDot form; it is then checked as an AmpId form.
		/// </summary>
		public  Flowable CheckSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckSingleGoalFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an AmpId form; its argument list goes to ValidateSingleGoal.
		/// </summary>
		public  Flowable CheckSingleGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpId)) != null)
			{
				return ValidateSingleGoal(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds, with the frame unchanged, only for a one-item list equal to
		/// CollectionMemberName under equalp; it adds no binding.
		/// </summary>
		public  Flowable ValidateSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.CollectionMemberName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the AmpDot form that holds the This and Component pair followed by the parent
		/// member name.
		/// </summary>
		public  Flowable CheckValidateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
			{
				return MatchValidateGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First item must be the innermost AmpDot pair; continuation 5 then requires exactly one
		/// item, the AmpId form with ParentMemberName.
		/// </summary>
		public  Flowable MatchValidateGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tempflow = CheckValidateTailFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
				int label = 5;
				object[] statearray = new object[]{exp.cdr, env, globals};
				return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one item may follow the This and Component pair; it is checked as an AmpId form.
		/// </summary>
		public  Flowable CheckValidateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckValidateSingleFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an AmpId form and passes its arguments to ValidateGoalTail.
		/// </summary>
		public  Flowable CheckValidateSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpId)) != null)
			{
				return ValidateGoalTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds without a new binding only for a single item equal to ParentMemberName.
		/// </summary>
		public  Flowable ValidateGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.ParentMemberName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the innermost AmpDot form; its arguments must be exactly the This and Component
		/// pair.
		/// </summary>
		public  Flowable CheckValidateTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
			{
				return BindPairGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two arguments: the first is bound to This and the second to Component. One
		/// or three arguments fail, so the pair's arity is fixed.
		/// </summary>
		public  Flowable BindPairGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.This, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Component, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry for the first pattern. CheckHeadFunctor walks the whole nested form, and
		/// continuation 4 then adds the Expression binding for the original exp.
		/// </summary>
		public  Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable head = null;
			head = CheckHeadFunctor(exp, cframe, env, globals);
			Flowable tempflow = head;
			SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
			int label = 4;
			// Keeps the unstripped exp so BindHead receives the full expression instead of the
			// argument list.
			object[] statearray = new object[] { exp, env, globals };
			return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
		}
		
		/// <summary>
		/// Binds the single item after the AmpCall form to HasFont; zero or several items fail.
		/// </summary>
		public  Flowable BindSingleHeadArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.HasFont, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an AmpCall form in the first pattern and walks its arguments with MatchArgList.
		/// </summary>
		public  Flowable CheckArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpCall)) != null)
			{
				return MatchArgList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Call arguments: the first must be the dotted member chain, and continuation 2 then
		/// requires exactly one AmpParamList item.
		/// </summary>
		public  Flowable MatchArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tempflow = CheckNestedFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
				int label = 2;
				object[] statearray = new object[]{exp.cdr, env, globals};
				return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one item may follow the member chain in the call; it must be an AmpParamList
		/// form.
		/// </summary>
		public  Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckSingleArgFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an AmpParamList form whose own arguments must hold exactly one index.
		/// </summary>
		public  Flowable CheckSingleArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpParamList)) != null)
			{
				return BindSingleArgValue(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the one parameter to Index, which RunQuery later adds to IndexOffset; a list of
		/// zero or several parameters fails.
		/// </summary>
		public  Flowable BindSingleArgValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Index, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the AmpDot form of the member chain in the first pattern and walks its arguments.
		/// </summary>
		public  Flowable CheckNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
			{
				return MatchNestedList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First item must be the AmpDot form holding the pair and the parent name; continuation 1
		/// then requires a single AmpId form naming the collection member.
		/// </summary>
		public  Flowable MatchNestedList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tempflow = CheckNestedListFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
				int label = 1;
				object[] statearray = new object[]{exp.cdr, env, globals};
				return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one item must follow; it is checked as the AmpId collection member form.
		/// </summary>
		public  Flowable MatchNestedSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckNestedSingleFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an AmpId form and compares its argument with CheckAtomEquality.
		/// </summary>
		public  Flowable CheckNestedSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpId)) != null)
			{
				return CheckAtomEquality(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same test as ValidateSingleGoal: passes the frame through unchanged only for a single
		/// item equal to CollectionMemberName.
		/// </summary>
		public  Flowable CheckAtomEquality(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.CollectionMemberName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the AmpDot form whose arguments are the This and Component pair followed by the
		/// parent member name.
		/// </summary>
		public  Flowable CheckNestedListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
			{
				return MatchNestedItems(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First item must be the innermost AmpDot pair, matched by BindPairArgs; continuation 0
		/// then requires the parent member AmpId form.
		/// </summary>
		public  Flowable MatchNestedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable tempflow = CheckItemFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_ISSStyleSet_HasFont _this = this;
				int label = 0;
				object[] statearray = new object[]{exp.cdr, env, globals};
				return tempflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, label, statearray));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one item may follow the This and Component pair; it must be an AmpId form.
		/// </summary>
		public  Flowable MatchLastItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckLastItemFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an AmpId form and compares its argument with CheckLastAtom.
		/// </summary>
		public  Flowable CheckLastItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpId)) != null)
			{
				return CheckLastAtom(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same test as ValidateGoalTail: only a single item equal to ParentMemberName succeeds,
		/// and no binding is added.
		/// </summary>
		public  Flowable CheckLastAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.ParentMemberName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the innermost AmpDot form of the first pattern; its arguments go to
		/// BindPairArgs.
		/// </summary>
		public  Flowable CheckItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)) != null)
			{
				return BindPairArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Mirrors BindPairGoals: exactly two arguments, bound to This and Component in that order.
		/// </summary>
		public  Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.This, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Component, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher invoked by flatmap: arg is each frame produced by the preceding
		/// matcher, and state is the array captured when the continuation was created. Each label
		/// resumes the matcher that follows its creator.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			{
				Flowable t_ret = null;
				// Label numbers must match those set in the matchers, 0 to 4 for the plain access
				// and 5 to 10 for the assignment; an unknown label returns null.
				switch (label)
				{
					
					case 10: 
					{
						t_ret = (Flowable) BindQueryHead((Sexp) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 9: 
					{
						t_ret = (Flowable) BindSingleOuterArg((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 8: 
					{
						t_ret = (Flowable) BindSingleOuterGoal((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 7: 
					{
						t_ret = (Flowable) CheckOuterSingleGoal((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 6: 
					{
						t_ret = (Flowable) CheckSingleGoal((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 5: 
					{
						t_ret = (Flowable) CheckValidateSingle((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 4: 
					{
						t_ret = (Flowable) BindHead((Sexp) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 3: 
					{
						t_ret = (Flowable) BindSingleHeadArg((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 2: 
					{
						t_ret = (Flowable) MatchSingleArg((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 1: 
					{
						t_ret = (Flowable) MatchNestedSingle((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					
					case 0: 
					{
						t_ret = (Flowable) MatchLastItem((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					}
					}
				// Null only when the label has no case.
				return t_ret;
			}
		}
		
		/// <summary>
		/// Branch bodies for the IsDesignMode test set up in RunQuery; the labels are the two given
		/// to ifinternalfunction there.
		/// </summary>
		public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Flowable t_ret = null;
				switch (label)
				{
					
					// Builds a nested DotKeyword access: the resolved This, then the
					// ValueAppearanceGet name wrapped by IdKeyword, then the font member name
					// wrapped by IdKeyword.
					case 132: 
					{
						Flowable dotKeyword = env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.DotKeyword);
						// Inner target: DotKeyword applied to ToRes of This and IdKeyword of the
						// derived ValueAppearanceGet name built in RunQuery.
						Flowable target = env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.DotKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ToRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.This).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.IdKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ValueAppearanceGet).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
						Flowable idKeyword = env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.IdKeyword);
						Compound memberArgs;
						// The one-item argument list holding FontMemberName is built on first use
						// and stored in the shared CachedForms field, so later calls reuse the
						// same Compound.
						if ((object) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.FontMemberArgs != null)
						{
							memberArgs = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.FontMemberArgs;
						}
						else
						{
							memberArgs = new Compound((Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.FontMemberName, (Compound) Compound.nil);
							Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.FontMemberArgs = memberArgs;
						}
						// Outer access: the target from above followed by IdKeyword of the font
						// member name gives the rewritten expression returned as this branch's
						// result.
						t_ret = (Flowable) dotKeyword.apply(target.crossCons(idKeyword.apply(memberArgs, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
						break;
					}
					
					// Other branch: reports the expression through LogWasNotUpgraded, the same
					// call Query makes for the assignment and catch-all alternatives.
					case 131: 
					{
						t_ret = (Flowable) env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.HasFontMemberName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Expression).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
						break;
					}
					}
				return t_ret;
			}
		}
	}
}
