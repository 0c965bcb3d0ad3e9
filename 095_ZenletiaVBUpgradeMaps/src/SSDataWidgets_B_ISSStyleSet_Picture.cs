/*
 * Rewrites one matched expression into an indexed property access on the bound This object, or
 * logs it as not upgraded. There are two shapes: a nested member-and-call chain (a read), and an
 * &assign whose target is that same chain (a write). apply binds the incoming argument to
 * Expression, and RunMatchedBody tries the read matcher, then the write matcher, then a fallback.
 * Each matcher checks one functor per method and passes the remaining arguments through flatmap to
 * a numbered continuation that call dispatches; each step yields an extended Frame or the empty
 * stream. The first matching frame is adjoined to the environment, derived names are defined, and
 * IsDesignMode picks an ifmethod case that builds the replacement or logs the original.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Maps.ControlUpgrade;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure invoked by the evaluator with an argument list. It holds no fields of its own; all
	/// matched values travel in Frames and Environments created per call.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_ISSStyleSet_Picture : ClosureAtom
	{
		/// <summary>
		/// Keeps the defining environment in the base ClosureAtom; apply later matches against it
		/// as env.
		/// </summary>
		public SSDataWidgets_B_ISSStyleSet_Picture(Environment @env) : base(@env){}
		
		/// <summary>
		/// Entry point: matches args against the single-variable Expression pattern, then runs the
		/// body in the resulting environment.
		/// </summary>
		public override Flowable apply(Compound @args, Flowable @exp, Globals @globals)
		{
			Environment @matchEnv = null;
			// mmpat builds an environment in which Expression is bound to the call's argument, so
			// RunMatchedBody can read it back by symbol.
			@matchEnv = MUtils.mmpat(WellKnownSymbols.Expression, @args, env);
			return RunMatchedBody(@matchEnv, @globals);
		}
		
		/// <summary>
		/// Tries the read pattern first, then the write pattern, then a catch-all; the first branch
		/// whose matcher yields a non-empty stream wins. Each matcher starts from the empty
		/// PairFrame and builds bindings only for its own branch, so a failed attempt leaves
		/// nothing behind for the next one.
		/// </summary>
		public Flowable RunMatchedBody(Environment env, Globals globals)
		{
			// Expression holds a stream, and only its first element is matched.
			Sexp expression = env.lookupVariable(WellKnownSymbols.Expression).getHead();
			
			Flowable result = null; Frame frame = PairFrame.nil; bool failed;
			// Failure is detected by reference comparison with the shared empty-stream singleton,
			// not by inspecting contents.
			failed = (object)(result = ExpandFirstLevel(expression, frame, env, globals)) == (object)KStream.theEmptyStream;
			
			// Only the head frame is adjoined, so when a pattern could match in more than one way,
			// later solutions are ignored. Adjoining makes This, Component, Index and Picture
			// visible to ApplyDefinedSymbols through lookupVariable.
			if (!failed) {env = env.adjoin((Frame)(object)result.getHead()); return ApplyDefinedSymbols(env, globals);} else {
				failed = (object)(result = ExpandMatchedExpression(expression, frame, env, globals)) == (object)KStream.theEmptyStream;
			
			// The write branch also binds Z, the assigned value, which ifmethod case 136 needs.
			if (!failed) {env = env.adjoin((Frame)(object)result.getHead()); return DefineMatchedSymbols(env, globals);} else {
				// Fallback: ReturnCurrentFrame hands back the empty frame unchanged, so this
				// branch binds nothing and only logs the expression.
				failed = (object)(result = ReturnCurrentFrame(expression, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream;
				
				// Logs NotUpgradedMessage together with the original Expression. Compound.nil is
				// returned only if even the fallback produced the empty stream.
				if (!failed) {env = env.adjoin((Frame)(object)result.getHead()); return env.lookupVariable(WellKnownSymbols.LogWasNotUpgraded).apply(((Sexp)CachedForms.NotUpgradedMessage).crossCons(env.lookupVariable(WellKnownSymbols.Expression).crossCons((Flowable)Compound.nil)), (Flowable)null, globals); } else return Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Trivial matcher that accepts without testing anything; used as the last-resort branch.
		/// </summary>
		public Flowable ReturnCurrentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Write-branch body. Each defineVariable result is forced with forceAllSolutions, so every
		/// lazily computed value exists before the IsDesignMode test reads them. ValueAppearanceSet
		/// is FinalComponentName, IndexSeparator and the decimal text of Index + IndexOffset joined
		/// by StringAppend. For example, if Index evaluates to 2, the suffix is NumberToString
		/// applied to 2 + IndexOffset.
		/// </summary>
		public Flowable DefineMatchedSymbols(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.ComponentRef, env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(env.lookupVariable(WellKnownSymbols.Component).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.FinalComponentName, env.lookupVariable(WellKnownSymbols.AstToString).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Component).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.ValueAppearanceSet, env.lookupVariable(WellKnownSymbols.StringAppend).apply(env.lookupVariable(WellKnownSymbols.FinalComponentName).crossCons(((Sexp)CachedForms.IndexSeparator).crossCons(env.lookupVariable(WellKnownSymbols.NumberToString).apply(env.lookupVariable(WellKnownSymbols.Plus).apply(env.lookupVariable(WellKnownSymbols.Index).crossCons(((Sexp)CachedForms.IndexOffset).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			// For each IsDesignMode value, the if-function selects ifmethod case 136 or 135. Case
			// 136 builds the rewritten assignment and case 135 logs the expression.
			return env.lookupVariable(WellKnownSymbols.IsDesignMode).flatmap((InternalFunction)new ifinternalfunction(136, 135, (Ifable)this, env, globals));
		}
		
		/// <summary>
		/// Write matcher root. The &amp;assign check runs first, then label 10 adds Expression,
		/// bound to the whole input, to every frame that matched.
		/// </summary>
		public Flowable ExpandMatchedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			stream = CheckExpressionFunctor(exp, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 10, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Continuation 10: records the full write expression so the logging cases can report it.
		/// </summary>
		public Flowable BindPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Expression, (Flowable)exp));
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp lacks the expected functor. Otherwise
		/// its result is used as a Compound whose cdr is the argument list.
		/// </summary>
		public Flowable CheckExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpAssign)) != null) {return ExpandFunctorArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list fails. The first argument, the assignment target, must match the
		/// member chain; continuation 9 then checks the rest.
		/// </summary>
		public Flowable ExpandFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil)) {Flowable stream = null;
			stream = CheckSecondFunctor(exp.car, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { exp.cdr, env, globals }));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation 9: exactly one argument must remain after the target, and it is bound as Z.
		/// Zero or two or more remaining arguments fail.
		/// </summary>
		public Flowable BindSoleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Z, (Flowable)exp.car));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The assignment target must be a &amp;dot.
		/// </summary>
		public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {return ExpandSecondArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The &amp;dot's first operand must be a &amp;call; continuation 8 handles the trailing
		/// member.
		/// </summary>
		public Flowable ExpandSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil)) {Flowable stream = null;
			stream = CheckThirdFunctor(exp.car, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { exp.cdr, env, globals }));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation 8: the &amp;dot needs exactly one more operand, bound as Picture.
		/// </summary>
		public Flowable BindLeadingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Picture, (Flowable)exp.car));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The &amp;call's callee is checked here.
		/// </summary>
		public Flowable CheckThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpCall)) != null) {return ExpandThirdArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The callee must be a &amp;dot chain; continuation 7 then requires a single parameter
		/// list after it.
		/// </summary>
		public Flowable ExpandThirdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil)) {Flowable stream = null;
			stream = CheckFifthFunctor(exp.car, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { exp.cdr, env, globals }));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation 7: exactly one argument after the callee, which must itself be a
		/// &amp;paramlist.
		/// </summary>
		public Flowable BindTrailingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return CheckFourthFunctor(exp.car, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The parameter list must use the &amp;paramlist functor.
		/// </summary>
		public Flowable CheckFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpParamList)) != null) {return BindFourthArgument(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one parameter is allowed, and it is bound as Index. Multi-argument calls fail
		/// this pattern.
		/// </summary>
		public Flowable BindFourthArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Index, (Flowable)exp.car));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The callee is a &amp;dot whose left side is a further &amp;dot and whose right side is
		/// an identifier.
		/// </summary>
		public Flowable CheckFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {return ExpandFifthArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the left side first; continuation 6 then checks that the right side is the
		/// OuterMemberName identifier.
		/// </summary>
		public Flowable ExpandFifthArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil)) {Flowable stream = null;
			stream = CheckSeventhFunctor(exp.car, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { exp.cdr, env, globals }));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation 6: requires one remaining operand and validates it as an identifier, adding
		/// no binding.
		/// </summary>
		public Flowable BindSixthArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return CheckSixthFunctor(exp.car, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The outer member must be an &amp;id form.
		/// </summary>
		public Flowable CheckSixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null) {return MatchAtomicArgument(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a single-element &amp;id whose name equalp OuterMemberName; the frame
		/// passes through unchanged.
		/// </summary>
		public Flowable MatchAtomicArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)CachedForms.OuterMemberName))) {return cframe;} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Next level down: &amp;dot of the This/Component pair and the InnerMemberName identifier.
		/// </summary>
		public Flowable CheckSeventhFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {return ExpandSeventhArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the This/Component pair first; continuation 5 then checks the inner member name.
		/// </summary>
		public Flowable ExpandSeventhArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil)) {Flowable stream = null;
			stream = CheckNinthFunctor(exp.car, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { exp.cdr, env, globals }));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation 5: exactly one operand must follow the pair.
		/// </summary>
		public Flowable BindEighthArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return CheckEighthFunctor(exp.car, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The inner member must be an &amp;id form.
		/// </summary>
		public Flowable CheckEighthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null) {return MatchNonAtomicArgument(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a single-element &amp;id equalp InnerMemberName, adding no binding.
		/// </summary>
		public Flowable MatchNonAtomicArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)CachedForms.InnerMemberName))) {return cframe;} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Innermost node: a &amp;dot whose two operands are captured directly.
		/// </summary>
		public Flowable CheckNinthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {return BindPairOfArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two operands; the first is bound as This, the second as Component. Because
		/// these bindings are made first, every outer level extends this frame.
		/// </summary>
		public Flowable BindPairOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {cframe = cframe.addBinding(new Binding(WellKnownSymbols.This, (Flowable)exp.car));
			exp = exp.cdr; cframe = cframe.addBinding(new Binding(WellKnownSymbols.Component, (Flowable)exp.car));
			return cframe;} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Read-branch body, parallel to DefineMatchedSymbols but defining ValueAppearanceGet,
		/// which case 134 reads. FinalComponentName is AstToString of ToRes(Component), so the
		/// index suffix follows the rendered component name.
		/// </summary>
		public Flowable ApplyDefinedSymbols(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.ComponentRef, env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(env.lookupVariable(WellKnownSymbols.Component).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.FinalComponentName, env.lookupVariable(WellKnownSymbols.AstToString).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Component).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.ValueAppearanceGet, env.lookupVariable(WellKnownSymbols.StringAppend).apply(env.lookupVariable(WellKnownSymbols.FinalComponentName).crossCons(((Sexp)CachedForms.IndexSeparator).crossCons(env.lookupVariable(WellKnownSymbols.NumberToString).apply(env.lookupVariable(WellKnownSymbols.Plus).apply(env.lookupVariable(WellKnownSymbols.Index).crossCons(((Sexp)CachedForms.IndexOffset).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			// For each IsDesignMode value, the if-function selects case 134, which builds the read
			// expression, or case 133, which logs it.
			return env.lookupVariable(WellKnownSymbols.IsDesignMode).flatmap((InternalFunction)new ifinternalfunction(134, 133, (Ifable)this, env, globals));
		}
		
		/// <summary>
		/// Read matcher root. For example, (&amp;dot (&amp;call (&amp;dot (&amp;dot (&amp;dot t c)
		/// (&amp;id InnerMemberName)) (&amp;id OuterMemberName)) (&amp;paramlist i)) p) yields
		/// This=t, Component=c, Index=i, Picture=p, with Expression bound by continuation 4.
		/// </summary>
		public Flowable ExpandFirstLevel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			stream = CheckOuterFunctor(exp, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Continuation 4: binds the whole read expression as Expression.
		/// </summary>
		public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Expression, (Flowable)exp));
		}
		
		/// <summary>
		/// The outermost form must be a &amp;dot.
		/// </summary>
		public Flowable CheckOuterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {return ExpandOuterArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Its first operand must be the &amp;call; continuation 3 takes the single trailing
		/// operand.
		/// </summary>
		public Flowable ExpandOuterArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil)) {Flowable stream = null;
			stream = CheckNestedFunctor(exp.car, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation 3: exactly one operand after the call, bound as Picture.
		/// </summary>
		public Flowable BindNestedArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Picture, (Flowable)exp.car));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks that the call node uses &amp;call.
		/// </summary>
		public Flowable CheckNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpCall)) != null) {return ExpandNestedArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the callee chain; continuation 2 then requires the parameter list.
		/// </summary>
		public Flowable ExpandNestedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil)) {Flowable stream = null;
			stream = CheckNestedThirdFunctor(exp.car, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp.cdr, env, globals }));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation 2: exactly one argument after the callee, checked as &amp;paramlist.
		/// </summary>
		public Flowable BindNestedSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return CheckNestedSecondFunctor(exp.car, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The argument list must use &amp;paramlist.
		/// </summary>
		public Flowable CheckNestedSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpParamList)) != null) {return BindNestedSecond(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only single-parameter calls match; the parameter is bound as Index.
		/// </summary>
		public Flowable BindNestedSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return cframe = cframe.addBinding(new Binding(WellKnownSymbols.Index, (Flowable)exp.car));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The callee is a &amp;dot ending in the OuterMemberName identifier.
		/// </summary>
		public Flowable CheckNestedThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {return ExpandNestedThirdArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the inner chain; continuation 1 checks the trailing identifier.
		/// </summary>
		public Flowable ExpandNestedThirdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil)) {Flowable stream = null;
			stream = CheckNestedFifthFunctor(exp.car, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation 1: one remaining operand, validated as an &amp;id.
		/// </summary>
		public Flowable BindNestedPrimary(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return CheckNestedFourthFunctor(exp.car, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the &amp;id functor on the outer member.
		/// </summary>
		public Flowable CheckNestedFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null) {return MatchNestedAtom(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an &amp;id whose single element equalp OuterMemberName.
		/// </summary>
		public Flowable MatchNestedAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)CachedForms.OuterMemberName))) {return cframe;} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Next level: a &amp;dot ending in the InnerMemberName identifier.
		/// </summary>
		public Flowable CheckNestedFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {return ExpandNestedFifthArguments(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the innermost pair; continuation 0 checks the inner member name.
		/// </summary>
		public Flowable ExpandNestedFifthArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil)) {Flowable stream = null;
			stream = CheckNestedSeventhFunctor(exp.car, cframe, env, globals);
			return stream.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation 0: one remaining operand, validated as an &amp;id.
		/// </summary>
		public Flowable BindOuterLeadingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {return CheckNestedSixthFunctor(exp.car, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the &amp;id functor on the inner member.
		/// </summary>
		public Flowable CheckNestedSixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null) {return MatchNestedEmptyArgument(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an &amp;id whose single element equalp InnerMemberName.
		/// </summary>
		public Flowable MatchNestedEmptyArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)CachedForms.InnerMemberName))) {return cframe;} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Innermost &amp;dot of the read chain.
		/// </summary>
		public Flowable CheckNestedSeventhFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null) {return BindNestedPair(((Compound)(object)exp).cdr, cframe, env, globals);} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two operands are required; they are bound as This and Component, and that frame
		/// seeds all outer bindings.
		/// </summary>
		public Flowable BindNestedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {cframe = cframe.addBinding(new Binding(WellKnownSymbols.This, (Flowable)exp.car));
			exp = exp.cdr; cframe = cframe.addBinding(new Binding(WellKnownSymbols.Component, (Flowable)exp.car));
			return cframe;} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher used by GenericInternalFunction. state always holds the
		/// remaining expression, env and globals in that order, and arg is the frame produced by
		/// the preceding step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rval = null;
			// Labels 10, 9, 8, 7, 6 and 5 belong to the write matcher, and 4 through 0 to the read
			// matcher. Any other label leaves rval null.
			switch (label) {
			case 10: rval = BindPatternExpression((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 9: rval = BindSoleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 8: rval = BindLeadingArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 7: rval = BindTrailingArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 6: rval = BindSixthArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 5: rval = BindEighthArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 4: rval = BindExpressionFrame((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 3: rval = BindNestedArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 2: rval = BindNestedSingle((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 1: rval = BindNestedPrimary((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; 
			case 0: rval = BindOuterLeadingArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			break; }
			return rval;
		}
		
		/// <summary>
		/// Branch bodies selected by the IsDesignMode if-functions: 133 and 135 log, 134 builds the
		/// read, and 136 builds the write.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable rval = null;
			switch (label) {
			// Logs the unchanged write expression with NotUpgradedMessage.
			case 135: rval = env.lookupVariable(WellKnownSymbols.LogWasNotUpgraded).apply(((Sexp)CachedForms.NotUpgradedMessage).crossCons(env.lookupVariable(WellKnownSymbols.Expression).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			break;
			case 136:
				// Builds ToRes(This) . ValueAppearanceSet as the target object. The keyword
				// functions are looked up from env each time rather than cached.
				Flowable setAssign = env.lookupVariable(WellKnownSymbols.AssignKeyword);
				Flowable setDot = env.lookupVariable(WellKnownSymbols.DotKeyword);
				Flowable setTarget = env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceSet).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				Flowable setId = env.lookupVariable(WellKnownSymbols.IdKeyword);
				Compound setName;
				// The one-element argument list for the property name is created once and stored
				// in CachedForms, so later calls reuse the same Compound.
				if ((object)CachedForms.SetPropertyNameArgs != null) setName = CachedForms.SetPropertyNameArgs; else {
					setName = new Compound((Sexp)CachedForms.SetPropertyName, (Compound)Compound.nil);
					CachedForms.SetPropertyNameArgs = setName;
				}
				// Result: AssignKeyword with the left side target . SetPropertyName and the right
				// side ToRes(Z), so the assigned value is converted but the property name is
				// fixed.
				rval = setAssign.apply(setDot.apply(setTarget.crossCons(setId.apply(setName, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Z).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			break;
			// Logs the unchanged read expression with NotUpgradedMessage.
			case 133: rval = env.lookupVariable(WellKnownSymbols.LogWasNotUpgraded).apply(((Sexp)CachedForms.NotUpgradedMessage).crossCons(env.lookupVariable(WellKnownSymbols.Expression).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			break;
			// Builds ToRes(This) . ValueAppearanceGet; Picture is not used in this replacement.
			case 134:
				Flowable getDot = env.lookupVariable(WellKnownSymbols.DotKeyword);
				Flowable getTarget = env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.This).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceGet).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				Flowable getId = env.lookupVariable(WellKnownSymbols.IdKeyword);
				Compound getName;
				// Same lazy one-time caching as the set case, using the GetPropertyNameArgs slot.
				if ((object)CachedForms.GetPropertyNameArgs != null) getName = CachedForms.GetPropertyNameArgs; else {
					getName = new Compound((Sexp)CachedForms.GetPropertyName, (Compound)Compound.nil);
					CachedForms.GetPropertyNameArgs = getName;
				}
				// Result: a two-level dot access, target . GetPropertyName, with no call or
				// arguments.
				rval = getDot.apply(getTarget.crossCons(getId.apply(getName, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			break;
			}
			return rval;
		}
	}
}
