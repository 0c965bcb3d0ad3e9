/*
 * Builds output forms for four control properties (BorderWidth, BorderStyle, BorderColor and
 * BackStyle), with closureid choosing the rule. apply binds the single argument to Expression, and
 * the matching Eval method then tries two patterns: a two-argument DotRef read, and an AmpAssignOp
 * assignment whose target is such a DotRef. Matching works on streams of frames: each successful
 * step adds bindings (X and Y for receiver and member, Z for the assigned value), and a failed
 * step yields the empty stream. The assignment matcher chains its value step through flatmap and a
 * GenericInternalFunction, which calls back into call with a label and saved state. Each Eval
 * method adjoins the frame to the environment and builds its result by applying operators looked
 * up from that environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
	/// <summary>
	/// One closure type serves all four rules: closureid picks the rule in apply, and the same id
	/// constants are used as labels for call.
	/// </summary>
	[Serializable()]
	public class ChainedBindingClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// These values serve both as closureid values selecting a rule in apply and as labels
		/// passed to GenericInternalFunction and dispatched in call, so each must stay distinct.
		/// </summary>
		private const int BackStyleId = 0;
		private const int BorderColorId = 1;
		private const int BorderStyleId = 2;
		private const int BorderWidthId = 3;

		/// <summary>
		/// Set at construction and carried over by getcopy; a value other than 0 to 3 matches no
		/// case in apply, which then returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not used; env goes to the base closure, and apply later reads the inherited
		/// env.
		/// </summary>
		public ChainedBindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Terminator used when building argument lists with crossCons.
		/// </summary>
		private static Flowable EmptyList
		{
			get { return Compound.nil; }
		}

		/// <summary>
		/// Binds the sole argument to Expression in a fresh frame. Exactly one argument is
		/// required: for (e) the frame holds Expression = e, while () or (a b) yields the empty
		/// stream to signal no match.
		/// </summary>
		private static Flowable BindSingleExpression(Compound exp)
		{
			// Starts from the empty frame, so no earlier bindings are carried in.
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)exp.car));
			return cframe;
		}

		/// <summary>
		/// Binds Z to what follows the assignment target and extends the frame produced by the
		/// target match. For (v), Z = v; zero or several remaining items yield the empty stream.
		/// </summary>
		private static Flowable BindAssignedValue(Compound exp, Frame cframe)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolZ, (Flowable)exp.car));
			return cframe;
		}

		/// <summary>
		/// Binds X to the receiver and Y to the member of a DotRef's argument list. For example,
		/// (obj Prop) gives X = obj and Y = Prop, while any length other than 2 yields the empty
		/// stream. Y is not compared with any property name.
		/// </summary>
		private static Flowable BindReceiverAndMember(Compound exp, Frame cframe)
		{
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
			// Steps past the receiver so that car is now the member.
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable)exp.car));
			return cframe;
		}

		/// <summary>
		/// Returns a one-element list holding the BackStyle name. The list is created on the first
		/// call and stored in a shared static slot, so later calls return the same object.
		/// </summary>
		private static Compound BackStyleMember()
		{
			if (VbMemberAtoms.CompoundSlot042 == null)
			{
				// Ending the list with Compound.nil gives the single-element form that
				// MemberAccess passes to IdOp.
				VbMemberAtoms.CompoundSlot042 = new Compound((Sexp)VbMemberAtoms.BackStyleName, (Compound)Compound.nil);
			}
			return VbMemberAtoms.CompoundSlot042;
		}

		/// <summary>
		/// Uses the same lazy caching as BackStyleMember, for the BorderColor name in its own slot.
		/// </summary>
		private static Compound BorderColorMember()
		{
			if (VbMemberAtoms.CompoundSlot040 == null)
			{
				VbMemberAtoms.CompoundSlot040 = new Compound((Sexp)VbMemberAtoms.BorderColorName, (Compound)Compound.nil);
			}
			return VbMemberAtoms.CompoundSlot040;
		}

		/// <summary>
		/// Uses the same lazy caching, for the ColorTranslatorToOle name, which is used only by the
		/// BorderColor read.
		/// </summary>
		private static Compound ColorTranslatorToOleMember()
		{
			if (VbMemberAtoms.CompoundSlot041 == null)
			{
				VbMemberAtoms.CompoundSlot041 = new Compound((Sexp)VbMemberAtoms.ColorTranslatorToOleName, (Compound)Compound.nil);
			}
			return VbMemberAtoms.CompoundSlot041;
		}

		/// <summary>
		/// Uses the same lazy caching, for the BorderStyle name.
		/// </summary>
		private static Compound BorderStyleMember()
		{
			if (VbMemberAtoms.CompoundSlot099 == null)
			{
				VbMemberAtoms.CompoundSlot099 = new Compound((Sexp)VbMemberAtoms.BorderStyleName, (Compound)Compound.nil);
			}
			return VbMemberAtoms.CompoundSlot099;
		}

		/// <summary>
		/// Uses the same lazy caching, for the BorderWidth name.
		/// </summary>
		private static Compound BorderWidthMember()
		{
			if (VbMemberAtoms.CompoundSlot039 == null)
			{
				VbMemberAtoms.CompoundSlot039 = new Compound((Sexp)VbMemberAtoms.BorderWidthName, (Compound)Compound.nil);
			}
			return VbMemberAtoms.CompoundSlot039;
		}

		/// <summary>
		/// Builds the member-access form: DotOp applied to (ResArrow applied to (X), IdOp applied
		/// to member). X must already be bound in env, so every caller adjoins the matched frame
		/// first.
		/// </summary>
		private static Flowable MemberAccess(Environment env, Globals globals, Compound member)
		{
			return env.lookupVariable(UpgradeSymbols.DotOp).apply(
				env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(EmptyList), null, globals)
					.crossCons(env.lookupVariable(UpgradeSymbols.IdOp).apply(member, null, globals).crossCons(EmptyList)),
				null, globals);
		}

		/// <summary>
		/// Rebuilds the source assignment, AmpAssignOp applied to (DotRef of X and Y, Z), and wraps
		/// it by applying the value that StandardFieldOptions returns for the property name and an
		/// integer reference type. X, Y and Z must all be bound in env.
		/// </summary>
		private static Flowable StandardAssignment(Environment env, Globals globals, Sexp propertyName)
		{
			Flowable options = env.lookupVariable(UpgradeSymbols.StandardFieldOptions).apply(
				propertyName.crossCons(env.lookupVariable(UpgradeSymbols.IntegerRefType).apply((Compound)Compound.nil, null, globals).crossCons(EmptyList)),
				null, globals);
			Flowable target = env.lookupVariable(UpgradeSymbols.DotRef).apply(
				env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons(EmptyList)),
				null, globals);
			Flowable assignment = env.lookupVariable(UpgradeSymbols.AmpAssignOp).apply(
				target.crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(EmptyList)),
				null, globals);
			// The options value is itself applied as an operator to the one-element list holding
			// the assignment.
			return options.apply(assignment.crossCons(EmptyList), null, globals);
		}

		/// <summary>
		/// Performs the same check and binding as BindSingleExpression, written inline. The
		/// condition is negated, so binding happens only when exp has exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderWidthArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
			{
				cframe = cframe.addBinding((new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Entry point called by apply after the argument frame has been adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBorderWidth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return(this.EvalBorderWidthBody(env,globals));
		}

		/// <summary>
		/// Tries the read pattern first, and any two-argument DotRef matches it, so the assignment
		/// branch is reached only for other forms. A read becomes MemberAccess on BorderWidth. An
		/// assignment becomes AssignOp of that access and Z forced to an integer reference type. If
		/// neither matches, the result is Compound.nil, which apply returns as it is.
		/// </summary>
		public Flowable EvalBorderWidthBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Frame noBindings = PairFrame.nil;
			// Only the head frame of the match stream is used; any later alternatives are ignored.
			Flowable bindings = MatchBorderWidthRead(expression, noBindings, env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				// Adjoining the frame makes X and Y visible to MemberAccess.
				env = env.adjoin((Frame)(object)bindings.getHead());
				return MemberAccess(env, globals, BorderWidthMember());
			}
			bindings = MatchBorderWidthAssign(expression, noBindings, env, globals);
			if (bindings == KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			// This frame holds X and Y from the target step and Z from the value step.
			env = env.adjoin((Frame)(object)bindings.getHead());
			return env.lookupVariable(UpgradeSymbols.AssignOp).apply(
				MemberAccess(env, globals, BorderWidthMember()).crossCons(
					env.lookupVariable(UpgradeSymbols.ForceType).apply(
						env.lookupVariable(UpgradeSymbols.IntegerRefType).apply((Compound)Compound.nil, null, globals)
							.crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(EmptyList)),
						null, globals).crossCons(EmptyList)),
				null, globals);
		}

		/// <summary>
		/// Matches an AmpAssignOp form. A null from the functor check means no match; otherwise the
		/// form's arguments go to MatchBorderWidthAssignArgs.
		/// </summary>
		public Flowable MatchBorderWidthAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchBorderWidthAssignArgs(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Matches the first argument as the DotRef target. For each frame in that stream, flatmap
		/// runs call with label BorderWidthId and the saved state, which binds Z. An empty argument
		/// list yields the empty stream.
		/// </summary>
		public Flowable MatchBorderWidthAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			Flowable targets = MatchBorderWidthTarget(exp.car, cframe, env, globals);
			// The order of the state array must match the casts in call: [0] is the remaining
			// arguments, [1] the environment and [2] the globals.
			return targets.flatmap(new GenericInternalFunction(this, BorderWidthId, new object[] { exp.cdr, env, globals }));
		}

		/// <summary>
		/// Value step, reached through call; cframe already holds X and Y.
		/// </summary>
		public Flowable BindBorderWidthValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAssignedValue(exp, cframe);
		}

		/// <summary>
		/// The target of an assignment must be a DotRef with a receiver and a member.
		/// </summary>
		public Flowable MatchBorderWidthTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindBorderWidthTarget(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable BindBorderWidthTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindReceiverAndMember(exp, cframe);
		}

		/// <summary>
		/// Read pattern: a DotRef whose two arguments bind X and Y, using the same rule as the
		/// assignment target.
		/// </summary>
		public Flowable MatchBorderWidthRead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindBorderWidthRead(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable BindBorderWidthRead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindReceiverAndMember(exp, cframe);
		}

		public Flowable BindBorderStyleArgs(Compound exp, Environment env, Globals globals)
		{
			return BindSingleExpression(exp);
		}

		public Flowable EvalBorderStyle(Environment env, Globals globals)
		{
			return EvalBorderStyleBody(env, globals);
		}

		/// <summary>
		/// Uses the same read/assign split as BorderWidth. For an assignment, a
		/// GlobalShapeToPowerpacks value other than FALSE maps Z through BorderStyleConstantsMap
		/// into AssignOp on the member access. Otherwise, StandardAssignment rebuilds the original
		/// assignment with field options for the BorderStyle name.
		/// </summary>
		public Flowable EvalBorderStyleBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Frame noBindings = PairFrame.nil;
			Flowable bindings = MatchBorderStyleRead(expression, noBindings, env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)bindings.getHead());
				return MemberAccess(env, globals, BorderStyleMember());
			}
			bindings = MatchBorderStyleAssign(expression, noBindings, env, globals);
			if (bindings == KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			env = env.adjoin((Frame)(object)bindings.getHead());
			// Any value other than Globals.FALSE counts as set.
			if (env.lookupVariable(UpgradeSymbols.GlobalShapeToPowerpacks).getHead() != Globals.FALSE)
			{
				return env.lookupVariable(UpgradeSymbols.AssignOp).apply(
					MemberAccess(env, globals, BorderStyleMember()).crossCons(
						env.lookupVariable(UpgradeSymbols.BorderStyleConstantsMap).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(EmptyList), null, globals)
							.crossCons(EmptyList)),
					null, globals);
			}
			return StandardAssignment(env, globals, (Sexp)VbMemberAtoms.BorderStyleName);
		}

		public Flowable MatchBorderStyleAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchBorderStyleAssignArgs(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchBorderStyleAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			Flowable targets = MatchBorderStyleTarget(exp.car, cframe, env, globals);
			// Label BorderStyleId routes call to BindBorderStyleValue.
			return targets.flatmap(new GenericInternalFunction(this, BorderStyleId, new object[] { exp.cdr, env, globals }));
		}

		public Flowable BindBorderStyleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAssignedValue(exp, cframe);
		}

		public Flowable MatchBorderStyleTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindBorderStyleTarget(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable BindBorderStyleTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindReceiverAndMember(exp, cframe);
		}

		public Flowable MatchBorderStyleRead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindBorderStyleRead(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable BindBorderStyleRead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindReceiverAndMember(exp, cframe);
		}

		public Flowable BindBorderColorArgs(Compound exp, Environment env, Globals globals)
		{
			return BindSingleExpression(exp);
		}

		public Flowable EvalBorderColor(Environment env, Globals globals)
		{
			return EvalBorderColorBody(env, globals);
		}

		/// <summary>
		/// A read is wrapped as a function call of the ColorTranslatorToOle member on the
		/// BorderColor access. An assignment passes Z through ReturnColorValue before AssignOp on
		/// that access. No flag is consulted here.
		/// </summary>
		public Flowable EvalBorderColorBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Frame noBindings = PairFrame.nil;
			Flowable bindings = MatchBorderColorRead(expression, noBindings, env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)bindings.getHead());
				return env.lookupVariable(UpgradeSymbols.FuncallOp).apply(
					env.lookupVariable(UpgradeSymbols.IdOp).apply(ColorTranslatorToOleMember(), null, globals)
						.crossCons(MemberAccess(env, globals, BorderColorMember()).crossCons(EmptyList)),
					null, globals);
			}
			bindings = MatchBorderColorAssign(expression, noBindings, env, globals);
			if (bindings == KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			env = env.adjoin((Frame)(object)bindings.getHead());
			return env.lookupVariable(UpgradeSymbols.AssignOp).apply(
				MemberAccess(env, globals, BorderColorMember()).crossCons(
					env.lookupVariable(UpgradeSymbols.ReturnColorValue).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(EmptyList), null, globals)
						.crossCons(EmptyList)),
				null, globals);
		}

		public Flowable MatchBorderColorAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchBorderColorAssignArgs(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchBorderColorAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			Flowable targets = MatchBorderColorTarget(exp.car, cframe, env, globals);
			// Label BorderColorId routes call to BindBorderColorValue.
			return targets.flatmap(new GenericInternalFunction(this, BorderColorId, new object[] { exp.cdr, env, globals }));
		}

		public Flowable BindBorderColorValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAssignedValue(exp, cframe);
		}

		public Flowable MatchBorderColorTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindBorderColorTarget(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable BindBorderColorTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindReceiverAndMember(exp, cframe);
		}

		public Flowable MatchBorderColorRead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindBorderColorRead(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable BindBorderColorRead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindReceiverAndMember(exp, cframe);
		}

		public Flowable BindBackStyleArgs(Compound exp, Environment env, Globals globals)
		{
			return BindSingleExpression(exp);
		}

		public Flowable EvalBackStyle(Environment env, Globals globals)
		{
			return EvalBackStyleBody(env, globals);
		}

		/// <summary>
		/// BackStyle follows the BorderStyle scheme: it uses BackStyleConstantsMap when
		/// GlobalShapeToPowerpacks is set, and StandardAssignment with the BackStyle name
		/// otherwise.
		/// </summary>
		public Flowable EvalBackStyleBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Frame noBindings = PairFrame.nil;
			Flowable bindings = MatchBackStyleRead(expression, noBindings, env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)bindings.getHead());
				return MemberAccess(env, globals, BackStyleMember());
			}
			bindings = MatchBackStyleAssign(expression, noBindings, env, globals);
			if (bindings == KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			env = env.adjoin((Frame)(object)bindings.getHead());
			if (env.lookupVariable(UpgradeSymbols.GlobalShapeToPowerpacks).getHead() != Globals.FALSE)
			{
				return env.lookupVariable(UpgradeSymbols.AssignOp).apply(
					MemberAccess(env, globals, BackStyleMember()).crossCons(
						env.lookupVariable(UpgradeSymbols.BackStyleConstantsMap).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(EmptyList), null, globals)
							.crossCons(EmptyList)),
					null, globals);
			}
			return StandardAssignment(env, globals, (Sexp)VbMemberAtoms.BackStyleName);
		}

		public Flowable MatchBackStyleAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AmpAssignOp);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchBackStyleAssignArgs(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchBackStyleAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			Flowable targets = MatchBackStyleTarget(exp.car, cframe, env, globals);
			// Label BackStyleId routes call to BindBackStyleValue.
			return targets.flatmap(new GenericInternalFunction(this, BackStyleId, new object[] { exp.cdr, env, globals }));
		}

		public Flowable BindBackStyleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAssignedValue(exp, cframe);
		}

		public Flowable MatchBackStyleTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindBackStyleTarget(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable BindBackStyleTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindReceiverAndMember(exp, cframe);
		}

		public Flowable MatchBackStyleRead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.DotRef);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindBackStyleRead(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		public Flowable BindBackStyleRead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindReceiverAndMember(exp, cframe);
		}

		/// <summary>
		/// Continuation for the flatmap in the Match*AssignArgs methods. label names the property,
		/// state is the array packed there, and arg is a frame from the target match that the value
		/// binding extends. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case BorderWidthId:
					result = BindBorderWidthValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case BorderStyleId:
					result = BindBorderStyleValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case BorderColorId:
					result = BindBorderColorValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case BackStyleId:
					result = BindBackStyleValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Binds args for the rule chosen by closureid and evaluates that rule in env extended with
		/// the new frame. When args do not have exactly one element, exp decides the outcome: the
		/// CallXOperator atom gives the empty stream, any other SymbolAtom is returned unchanged,
		/// and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case BorderWidthId:
					bindings = BindBorderWidthArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = EvalBorderWidth(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case BorderStyleId:
					bindings = BindBorderStyleArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = EvalBorderStyle(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case BorderColorId:
					bindings = BindBorderColorArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = EvalBorderColor(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case BackStyleId:
					bindings = BindBackStyleArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = EvalBackStyle(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
			}
			// Only a failed argument binding reaches this fallback; a pattern that fails inside an
			// Eval method returns Compound.nil instead.
			if (bindings == KStream.theEmptyStream)
			{
				// Identity comparison against the CallXOperator atom.
				if ((object)exp == (object)UpgradeSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					// Also reached when exp is null, since null is not a SymbolAtom.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns a closure for the same rule, bound to a different environment; globals is passed
		/// as null, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ChainedBindingClosure(closureid, env, null);
		}
	}
}
