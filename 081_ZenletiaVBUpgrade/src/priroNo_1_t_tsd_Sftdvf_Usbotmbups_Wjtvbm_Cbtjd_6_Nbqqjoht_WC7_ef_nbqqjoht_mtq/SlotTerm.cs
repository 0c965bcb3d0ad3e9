/*
 * Rewrites a single expression into a call built around one of four fixed keys, with the variant
 * chosen by closureid. apply checks that the argument list holds exactly one expression and binds
 * it under Expression. It then runs the matching Evaluate method in the closure's environment,
 * extended with that frame. Each Evaluate method first tries to match a two-operand DotRef form,
 * then an AssignRef form whose first clause is such a DotRef and whose rest is a single value,
 * binding X, Y and Z on the way. A match is rebuilt through the DotMarker, ArrowRes, IdMarker and
 * AssignMarker functions looked up in the environment, and no match yields Compound.nil. The
 * assign form's final binding step is resumed through call, whose labels 3 to 0 pair with the same
 * variants as closureid.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
	/// <summary>
	/// Instances can go through .NET serialization; closureid is a plain int field and travels with
	/// the object.
	/// </summary>
	[Serializable()]
	public class SlotTerm : ClosureAtom
	{
		/// <summary>
		/// Selects the variant in apply and getcopy: 3 uses ReleaseKey, 2 AddRefKey, 1
		/// QueryInterfaceKey and 0 EnumKey. Any other value matches no case in apply, so temp and
		/// result stay null and apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// env goes to the base class and is the environment apply later extends with the
		/// Expression frame. globals is not stored, which is why getcopy can pass null.
		/// </summary>
		public SlotTerm(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		
		#region delayed call implementation
		/// <summary>
		/// Accepts only a one-element argument list. For (e) it returns a frame built on
		/// PairFrame.nil with Expression bound to e. For () or (a b) it returns
		/// KStream.theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindHeadOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Negated test: the body runs only when the list is non-empty and its cdr is nil, that
			// is, exactly one element.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				// The frame is handed back as a Flowable; apply reads it through getHead before
				// adjoining it.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects env to already hold the Expression binding made by BindHeadOperand.
		/// </summary>
		public Flowable EvaluatePrimary(Environment env, Globals globals)
		{
			return EvaluatePrimaryBody(env, globals);
		}
		public Flowable EvaluatePrimaryBody(Environment env, Globals globals)
		{
			// lhs is assigned inside the first condition so the else-if branch can reuse the
			// looked-up expression without a second lookup.
			Sexp lhs = null;
			Flowable a_5_analyzed87 = null;
			Frame a_3_cframe85 = PairFrame.nil;
			// The plain DotRef form is tried first. An AssignRef expression fails this functor
			// check and falls through to the clauses branch.
			if ((a_5_analyzed87 = ResolvePrimaryPairFunctor(lhs = env.lookupVariable(LispSymbols.Expression).getHead(), a_3_cframe85, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame puts X and Y in scope for the lookups that build the
				// result.
				env = env.adjoin(((Frame) a_5_analyzed87.getHead()));
				// Builds DotMarker applied to the list (ArrowRes(X) IdMarker((ReleaseKey))). The
				// one-element key list is created on first use and cached in
				// DataEnvironmentAtoms.ReservedCompound66, so later calls reuse that same
				// Compound. Example: Expression (DotRef obj m) gives DotMarker((ArrowRes(obj)
				// IdMarker((ReleaseKey)))).
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(((DataEnvironmentAtoms.ReservedCompound66 != null)?DataEnvironmentAtoms.ReservedCompound66:(DataEnvironmentAtoms.ReservedCompound66 = new Compound(DataEnvironmentAtoms.ReleaseKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((a_5_analyzed87 = ResolvePrimaryClauses(lhs, a_3_cframe85, env, globals)) != KStream.theEmptyStream)
			{
				// The frame here carries X and Y from the DotRef clause plus Z from the tail.
				env = env.adjoin(((Frame) a_5_analyzed87.getHead()));
				// Wraps the same dot term as the first branch with AssignMarker, paired with
				// ArrowRes(Z). Example: (AssignRef (DotRef obj m) v) gives
				// AssignMarker((DotMarker(...) ArrowRes(v))).
				return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(((DataEnvironmentAtoms.ReservedCompound66 != null)?DataEnvironmentAtoms.ReservedCompound66:(DataEnvironmentAtoms.ReservedCompound66 = new Compound(DataEnvironmentAtoms.ReleaseKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				a_5_analyzed87 = PairFrame.nil;
				// Neither form matched, so the caller receives Compound.nil rather than the empty
				// stream. apply's fallback therefore does not run in this case.
				return Compound.nil;
			}
		}
		/// <summary>
		/// The functor check against AssignRef returns the matched compound, and its cdr is the
		/// clause list passed on. A non-assign expression gets the empty stream.
		/// </summary>
		public Flowable ResolvePrimaryClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
			{
				return ApplyPrimaryClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first clause as a two-operand DotRef, then continues through flatmap with
		/// label 3. call(3, ...) resumes in BindPrimaryTail with the remaining clauses and the
		/// frame from the first clause. An empty clause list fails at once.
		/// </summary>
		public Flowable ApplyPrimaryClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The state array order must match the casts in call: state[0] is the remaining
				// clauses, state[1] the Environment and state[2] the Globals.
				return ResolvePrimaryFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Z only when exactly one clause remains after the DotRef clause. For (v) it adds Z
		/// = v to the incoming frame; for () or (v w) it returns the empty stream, so the assign
		/// form is rejected.
		/// </summary>
		public Flowable BindPrimaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for the first clause of the assign form; it applies the same DotRef check as
		/// ResolvePrimaryPairFunctor.
		/// </summary>
		public Flowable ResolvePrimaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindPrimaryPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two operands. For (obj m) it binds X = obj and then Y = m on top of
		/// cframe. For (obj) or (obj m n) it returns the empty stream and binds nothing.
		/// </summary>
		public Flowable BindPrimaryPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				// Moves to the second operand so the next binding takes its car.
				exp = exp.cdr;
				
				
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the whole expression as DotRef for the first branch of EvaluatePrimaryBody.
		/// </summary>
		public Flowable ResolvePrimaryPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindPrimaryPairOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-operand rule as BindPrimaryPair: X is the first operand, Y the second, and any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable BindPrimaryPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-element rule as BindHeadOperand, used by apply for closureid 2.
		/// </summary>
		public Flowable BindSecondaryHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSecondary(Environment env, Globals globals)
		{
			return EvaluateSecondaryBody(env, globals);
		}
		public Flowable EvaluateSecondaryBody(Environment env, Globals globals)
		{
			Sexp lhs = null;
			Flowable a_5_analyzed87 = null;
			Frame a_3_cframe85 = PairFrame.nil;
			// Tries the DotRef form first, then AssignRef, exactly as the primary variant does.
			if ((a_5_analyzed87 = ResolveSecondaryPairFunctor(lhs = env.lookupVariable(LispSymbols.Expression).getHead(), a_3_cframe85, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) a_5_analyzed87.getHead()));
				// Builds the dot term with the key list (AddRefKey), which is created once and
				// cached in ReservedCompound67.
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(((DataEnvironmentAtoms.ReservedCompound67 != null)?DataEnvironmentAtoms.ReservedCompound67:(DataEnvironmentAtoms.ReservedCompound67 = new Compound(DataEnvironmentAtoms.AddRefKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((a_5_analyzed87 = ResolveSecondaryClauses(lhs, a_3_cframe85, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) a_5_analyzed87.getHead()));
				// Assign form: AssignMarker over the AddRefKey dot term and ArrowRes(Z).
				return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(((DataEnvironmentAtoms.ReservedCompound67 != null)?DataEnvironmentAtoms.ReservedCompound67:(DataEnvironmentAtoms.ReservedCompound67 = new Compound(DataEnvironmentAtoms.AddRefKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				a_5_analyzed87 = PairFrame.nil;
				// No match yields Compound.nil.
				return Compound.nil;
			}
		}
		public Flowable ResolveSecondaryClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
			{
				return ApplySecondaryClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplySecondaryClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// Label 2 routes the flatmap continuation to BindSecondaryTail through call.
				return ResolveSecondaryFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining clause becomes Z; any other count rejects the assign form.
		/// </summary>
		public Flowable BindSecondaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveSecondaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindSecondaryPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSecondaryPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands bind X and Y; other lengths give the empty stream.
			if (exp.Length() == 2)
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveSecondaryPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindSecondaryPairOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSecondaryPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-element rule, used by apply for closureid 1.
		/// </summary>
		public Flowable BindTertiaryHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateTertiary(Environment env, Globals globals)
		{
			return EvaluateTertiaryBody(env, globals);
		}
		public Flowable EvaluateTertiaryBody(Environment env, Globals globals)
		{
			Sexp lhs = null;
			Flowable a_5_analyzed87 = null;
			Frame a_3_cframe85 = PairFrame.nil;
			if ((a_5_analyzed87 = ResolveTertiaryPairFunctor(lhs = env.lookupVariable(LispSymbols.Expression).getHead(), a_3_cframe85, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) a_5_analyzed87.getHead()));
				// Dot term keyed with (QueryInterfaceKey), created once and cached in
				// ReservedCompound68.
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(((DataEnvironmentAtoms.ReservedCompound68 != null)?DataEnvironmentAtoms.ReservedCompound68:(DataEnvironmentAtoms.ReservedCompound68 = new Compound(DataEnvironmentAtoms.QueryInterfaceKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((a_5_analyzed87 = ResolveTertiaryClauses(lhs, a_3_cframe85, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) a_5_analyzed87.getHead()));
				// Assign form: AssignMarker over the QueryInterfaceKey dot term and ArrowRes(Z).
				return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(((DataEnvironmentAtoms.ReservedCompound68 != null)?DataEnvironmentAtoms.ReservedCompound68:(DataEnvironmentAtoms.ReservedCompound68 = new Compound(DataEnvironmentAtoms.QueryInterfaceKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				a_5_analyzed87 = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable ResolveTertiaryClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
			{
				return ApplyTertiaryClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyTertiaryClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// Label 1 routes the continuation to BindTertiaryTail.
				return ResolveTertiaryFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining clause becomes Z.
		/// </summary>
		public Flowable BindTertiaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveTertiaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindTertiaryPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTertiaryPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Two operands bind X then Y; other lengths give the empty stream.
			if (exp.Length() == 2)
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveTertiaryPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindTertiaryPairOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTertiaryPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-element rule, used by apply for closureid 0.
		/// </summary>
		public Flowable BindQuaternaryHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateQuaternary(Environment env, Globals globals)
		{
			return EvaluateQuaternaryBody(env, globals);
		}
		public Flowable EvaluateQuaternaryBody(Environment env, Globals globals)
		{
			Sexp lhs = null;
			Flowable a_5_analyzed87 = null;
			Frame a_3_cframe85 = PairFrame.nil;
			// In this variant the whole expression is matched through ResolveQuaternaryFunctor.
			// The assign clause uses ResolveQuaternaryNextFunctor, and both bind X and Y the same
			// way.
			if ((a_5_analyzed87 = ResolveQuaternaryFunctor(lhs = env.lookupVariable(LispSymbols.Expression).getHead(), a_3_cframe85, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) a_5_analyzed87.getHead()));
				// Dot term keyed with (EnumKey), created once and cached in ReservedCompound59.
				return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(((DataEnvironmentAtoms.ReservedCompound59 != null)?DataEnvironmentAtoms.ReservedCompound59:(DataEnvironmentAtoms.ReservedCompound59 = new Compound(DataEnvironmentAtoms.EnumKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((a_5_analyzed87 = ResolveQuaternaryClauses(lhs, a_3_cframe85, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) a_5_analyzed87.getHead()));
				// Assign form: AssignMarker over the EnumKey dot term and ArrowRes(Z).
				return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(((DataEnvironmentAtoms.ReservedCompound59 != null)?DataEnvironmentAtoms.ReservedCompound59:(DataEnvironmentAtoms.ReservedCompound59 = new Compound(DataEnvironmentAtoms.EnumKey, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				a_5_analyzed87 = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable ResolveQuaternaryClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
			{
				return ApplyQuaternaryClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyQuaternaryClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// Label 0 routes the continuation to BindQuaternaryTail.
				return ResolveQuaternaryNextFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining clause becomes Z.
		/// </summary>
		public Flowable BindQuaternaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveQuaternaryNextFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindQuaternaryPairOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two operands bind X then Y; other lengths give the empty stream.
		/// </summary>
		public Flowable BindQuaternaryPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveQuaternaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindQuaternaryPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two operands bind X then Y; other lengths give the empty stream.
		/// </summary>
		public Flowable BindQuaternaryPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				//Silent LoadBinding
				
				cframe = (PairFrame) cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		#endregion
		
		#region Methods that resume function calls.
		
		/// <summary>
		/// Resumes an assign match after flatmap: label comes from the matching Apply*Clauses
		/// method, arg is the frame bound from the first clause, and state holds the remaining
		/// clauses, env and globals. A label outside 0 to 3 leaves result null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3: 
					 { result = this.BindPrimaryTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break; }
				case 2: 
					 { result = this.BindSecondaryTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break; }
				case 1: 
					 { result = this.BindTertiaryTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break; }
				case 0: 
					 { result = this.BindQuaternaryTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break; }
			}
			return result;
		}
		#endregion
		
		/// <summary>
		/// Uses the closure's own env from the base class, not an environment from the caller, and
		/// adjoins the single-expression frame to it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			//Auxiliary variables
			
			Flowable result = null;
			// Holds the head binder's result. The fallback below runs only when it is the empty
			// stream, meaning args was not a one-element list.
			Flowable temp = null;
			
			//Switch start
			switch (closureid)
			{
				case 3: 
					 { 
					{
					
						temp = this.BindHeadOperand(args, env, globals);
					if (temp != KStream.theEmptyStream)
					{
						// Reached only after a successful head binding. A failed DotRef or
						// AssignRef match still returns Compound.nil here.
						result = this.EvaluatePrimary((Environment) (env.adjoin((Frame) temp.getHead())), globals);
					}
					}
					break; }
				case 2: 
					 { 
					{
					
						temp = this.BindSecondaryHead(args, env, globals);
					if (temp != KStream.theEmptyStream)
					{
						result = this.EvaluateSecondary((Environment) (env.adjoin((Frame) temp.getHead())), globals);
					}
					}
					break; }
				case 1: 
					 { 
					{
					
						temp = this.BindTertiaryHead(args, env, globals);
					if (temp != KStream.theEmptyStream)
					{
						result = this.EvaluateTertiary((Environment) (env.adjoin((Frame) temp.getHead())), globals);
					}
					}
					break; }
				case 0: 
					 { 
					{
					
						temp = this.BindQuaternaryHead(args, env, globals);
					if (temp != KStream.theEmptyStream)
					{
						result = this.EvaluateQuaternary((Environment) (env.adjoin((Frame) temp.getHead())), globals);
					}
					}
					break; }
			}
			
			//Calls to a none-backtracking expression.
			
			if (temp == KStream.theEmptyStream)
			{
				// Fallback for a wrong argument count. CallXOperator is checked first and yields
				// the empty stream even if it is also a symbol. Any other symbol is returned
				// unchanged, and every other value throws OutOfTheLanguageException carrying exp.
				if (exp == LispSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			//Switch end
			return result;
		}
		
		/// <summary>
		/// Copies keep the same variant but take the new environment. Passing null for globals is
		/// harmless because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SlotTerm(closureid, env, null);
		}
	}
}
