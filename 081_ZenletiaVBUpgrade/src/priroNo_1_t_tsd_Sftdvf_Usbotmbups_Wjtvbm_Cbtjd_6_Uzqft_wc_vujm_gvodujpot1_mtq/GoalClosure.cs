/*
 * Matches one call argument against one of four shapes of nested functor expressions and turns a
 * successful match into a name-building result. `apply` picks a shape by `closureid`. The matching
 * `Match*Args` method checks that there is exactly one argument, checks its functor and binds
 * operands into a `Frame`. For three of the shapes it also binds `Exp` to the whole expression.
 * The `Evaluate*Body` method then runs in the closure environment extended by that frame, calling
 * `StringAppend`, `GetCompleteNameSafe` and other procedures looked up by symbol. Deferred steps
 * go through `GenericInternalFunction` objects whose label and state array are routed back through
 * `call`, so labels used in `flatmap` must match the cases in `call`.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// A serializable closure atom whose behaviour is fixed by `closureid`; `getcopy` keeps that id
	/// when the closure is rebound to another environment.
	/// </summary>
	[System.Serializable()]
	public class GoalClosure : ClosureAtom
	{
		
		
		/// <summary>
		/// Selects the pattern in `apply`: 0 is the `AmpersandDotWith` shape, 1 is dot-with-id, 2
		/// is project-dot and 3 is the plain `AmpersandId` shape.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The `globals` argument is not stored, which is why `getcopy` can pass null for it.
		/// </summary>
		public GoalClosure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			this.closureid = cid
			;
		}
		
		/// <summary>
		/// For a non-`Callxoperator` `exp`, only the head frame of the match stream is used. For
		/// `Callxoperator`, every frame is flat-mapped through the matching body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable patternresult = null;
			switch (this.closureid)
			{
				case 3:
					patternresult = this.MatchIdArgs(args, this.env, globals);
					// Compared by reference with the shared empty-stream instance, which the match
					// methods return when a pattern fails.
					if (!(object.ReferenceEquals(patternresult, KStream.theEmptyStream)))
					{
						if (!(object.ReferenceEquals(exp, SymbolAtoms.Callxoperator)))
						{
							result = this.EvaluateIdBody(this.env.adjoin((Frame)patternresult.getHead()), globals);
						}
						else
						{
							// Label 6 is handled in `call`, which adjoins each frame to this
							// closure's environment and runs `EvaluateIdBody`. `globals` travels
							// in slot 0 of the state array.
							result = patternresult.flatmap(new GenericInternalFunction(this, 6, new object[] {globals}));
						}
						
					}
					break;
				case 2:
					patternresult = this.MatchProjectDotArgs(args, this.env, globals);
					if (!(object.ReferenceEquals(patternresult, KStream.theEmptyStream)))
					{
						if (!(object.ReferenceEquals(exp, SymbolAtoms.Callxoperator)))
						{
							result = this.EvaluateProjectDotBody(this.env.adjoin((Frame)patternresult.getHead()), globals);
						}
						else
						{
							// Label 4 sends each frame to `EvaluateProjectDotBody` through `call`.
							result = patternresult.flatmap(new GenericInternalFunction(this, 4, new object[] {globals}));
						}
						
					}
					break;
				case 1:
					patternresult = this.MatchDotIdArgs(args, this.env, globals);
					if (!(object.ReferenceEquals(patternresult, KStream.theEmptyStream)))
					{
						if (!(object.ReferenceEquals(exp, SymbolAtoms.Callxoperator)))
						{
							result = this.EvaluateDotIdBody(this.env.adjoin((Frame)patternresult.getHead()), globals);
						}
						else
						{
							// Label 3 sends each frame to `EvaluateDotIdBody` through `call`.
							result = patternresult.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));
						}
						
					}
					break;
				case 0:
					patternresult = this.MatchWithDotArgs(args, this.env, globals);
					if (!(object.ReferenceEquals(patternresult, KStream.theEmptyStream)))
					{
						if (!(object.ReferenceEquals(exp, SymbolAtoms.Callxoperator)))
						{
							result = this.EvaluateWithDotBody(this.env.adjoin((Frame)patternresult.getHead()), globals);
						}
						else
						{
							// Label 1 sends each frame to `EvaluateWithDotBody` through `call`.
							result = patternresult.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
						}
						
					}
					break;
			}
			// When the match fails, `Callxoperator` yields an empty stream. A symbol `exp` is
			// returned as it is, and any other `exp` raises `OutOfTheLanguageException`.
			if (object.ReferenceEquals(patternresult, KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, SymbolAtoms.Callxoperator))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The new closure has the same pattern id but captures `env`.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new GoalClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Passes only when `exp` holds exactly one element: a one-element list goes on, while an
		/// empty list or a list of two elements gives the empty stream.
		/// </summary>
		public Flowable MatchIdArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return this.MatchIdExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// After the functor matches, label 5 adds an `Exp` binding for the whole argument to each
		/// resulting frame.
		/// </summary>
		public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable patternresult = null;
			patternresult = this.MatchIdFunctor(exp, cframe, env, globals);
			return patternresult.flatmap(new GenericInternalFunction(this, 5, new object[] {exp, env, globals}));
		}
		
		public Flowable BindIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, exp));
			return cframe;
		}
		
		public Flowable MatchIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from `wfeFunctorCheckExpression` means the functor did not match. Otherwise
			// `exp` is reassigned to the returned compound, whose `cdr` holds the operands.
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId)) == null))
			{
				return this.BindIdName(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one operand, which becomes `IdName`.
		/// </summary>
		public Flowable BindIdName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IdName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds `CompName` to the computed name and forces all its solutions. `CompName` is then
		/// compared with `MinusOneValue` through `EqualQuery`: when that returns `FALSE` the name
		/// is the result, and otherwise the result is `EmptyString`.
		/// </summary>
		public Flowable EvaluateIdBody(Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable(SymbolAtoms.CompName, this.ComputeCompleteName(env, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.EqualQuery).apply((env.lookupVariable(SymbolAtoms.CompName).crossCons(((Sexp)(KnownNameAtoms.MinusOneValue)).crossCons(Compound.nil))), null, globals).getHead() == (object)(Globals.FALSE) ? env.lookupVariable(SymbolAtoms.CompName) : KnownNameAtoms.EmptyString;
		}
		
		/// <summary>
		/// Asks the `SymbolTable`'s `GetType` procedure for the type of `Exp`. A `VbUserType`
		/// result is bound to `Type` and handled by `ComputeUserTypeName`; any other result falls
		/// back to `GetCompleteNameSafe` on `Exp`.
		/// </summary>
		public Flowable ComputeCompleteName(Environment env, Globals globals)
		{
			Sexp executop = MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply((env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil)), null, globals).getHead();
			Flowable _aux = null;
			if (!((_aux = this.MatchUserType(executop, PairFrame.nil, env, globals)) == (object)(KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame)_aux.getHead());
				return this.ComputeUserTypeName(env, globals);
			}
			else
			{
				// Adjoins an empty frame, so the lookup below sees no new bindings.
				_aux = PairFrame.nil;
				env = env.adjoin((Frame)_aux.getHead());
				return MUtils.the_sexecuting(SymbolAtoms.GetCompleteNameSafe, env.lookupVariable(SymbolAtoms.SymbolTable)).apply((env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// First replaces `Type` with its `ReduceTypeDots` form. If the type's `TypeDotLeftSide`
		/// equals `AmpersandType` applied to `IdName`, the result is `IdName`, `DotString` and the
		/// type's `Name` appended together. Otherwise it is `GetCompleteNameSafe` of the reduced
		/// type.
		/// </summary>
		public Flowable ComputeUserTypeName(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.Type, env.lookupVariable(SymbolAtoms.ReduceTypeDots).apply((env.lookupVariable(SymbolAtoms.Type).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return !(env.lookupVariable(SymbolAtoms.EqualQuery).apply((MUtils.the_sexecuting(SymbolAtoms.TypeDotLeftSide, env.lookupVariable(SymbolAtoms.Type)).crossCons(env.lookupVariable(SymbolAtoms.AmpersandType).apply((env.lookupVariable(SymbolAtoms.IdName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).getHead() == (object)(Globals.FALSE)) ? env.lookupVariable(SymbolAtoms.StringAppend).apply((env.lookupVariable(SymbolAtoms.IdName).crossCons(((Sexp)(KnownNameAtoms.DotString)).crossCons(MUtils.the_sexecuting(SymbolAtoms.Name, env.lookupVariable(SymbolAtoms.Type)).crossCons(Compound.nil)))), null, globals) : MUtils.the_sexecuting(SymbolAtoms.GetCompleteNameSafe, env.lookupVariable(SymbolAtoms.SymbolTable)).apply((env.lookupVariable(SymbolAtoms.Type).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Succeeds with a frame binding `Type` only when `AMHelper.isType` reports the expression
		/// as `VbUserType`.
		/// </summary>
		public Flowable MatchUserType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(SymbolAtoms.VbUserType, expr, env, globals))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, expr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same one-argument rule as `MatchIdArgs`.
		/// </summary>
		public Flowable MatchProjectDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return this.MatchProjectDotFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchProjectDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Uses the same `AmpersandDot` functor as the dot-with-id shape, so `closureid` alone
			// decides which reading applies. This shape adds no `Exp` binding.
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDot)) == null))
			{
				return this.BindProjectDotId(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands. The first must be of type `Vb6RefToCurrentProject` and
		/// the second is bound to `Id`.
		/// </summary>
		public Flowable BindProjectDotId(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				if (!AMHelper.isType(SymbolAtoms.Vb6RefToCurrentProject, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Id, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The result is `GetCompleteNameSafe` applied to the bound `Id`.
		/// </summary>
		public Flowable EvaluateProjectDotBody(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(SymbolAtoms.GetCompleteNameSafe, env.lookupVariable(SymbolAtoms.SymbolTable)).apply((env.lookupVariable(SymbolAtoms.Id).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same one-argument rule as `MatchIdArgs`.
		/// </summary>
		public Flowable MatchDotIdArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return this.MatchDotIdExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 2 adds the `Exp` binding to each frame from the functor match.
		/// </summary>
		public Flowable MatchDotIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable patternresult = null;
			patternresult = this.MatchDotIdFunctor(exp, cframe, env, globals);
			return patternresult.flatmap(new GenericInternalFunction(this, 2, new object[] {exp, env, globals}));
		}
		
		public Flowable BindDotIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, exp));
			return cframe;
		}
		
		public Flowable MatchDotIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDot)) == null))
			{
				return this.BindDotIdOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first operand to `Left` without any check. What remains must then be exactly
		/// one operand, which has to be an `AmpersandId` form; otherwise the match fails.
		/// </summary>
		public Flowable BindDotIdOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool leftBool = (exp == Compound.nil);
			if (!leftBool)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Left, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			leftBool = ((exp == Compound.nil) || (!(exp.cdr == Compound.nil)));
			if (!leftBool)
			{
				return this.MatchDotIdRightFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDotIdRightFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId)) == null))
			{
				return this.BindDotIdRightName(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The single operand of the inner `AmpersandId` form becomes `RightName`.
		/// </summary>
		public Flowable BindDotIdRightName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.RightName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Appends the `GetDotCompleteName` of `Left`, `DotString` and `RightName`, in that order.
		/// </summary>
		public Flowable EvaluateDotIdBody(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StringAppend).apply((env.lookupVariable(SymbolAtoms.GetDotCompleteName).apply((env.lookupVariable(SymbolAtoms.Left).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)(KnownNameAtoms.DotString)).crossCons(env.lookupVariable(SymbolAtoms.RightName).crossCons(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Same one-argument rule as `MatchIdArgs`.
		/// </summary>
		public Flowable MatchWithDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return this.MatchWithDotExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchWithDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable patternresult = null;
			patternresult = this.MatchWithDotFunctor(exp, cframe, env, globals);
			// Label 0 adds the `Exp` binding to each frame from the functor match.
			return patternresult.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
		}
		
		public Flowable BindWithDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, exp));
			return cframe;
		}
		
		public Flowable MatchWithDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The `AmpersandDotWith` form must have exactly one operand, and that operand must
			// itself be an `AmpersandId` form.
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotWith)) == null))
			{
				return this.BindWithDotOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindWithDotOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				return this.MatchWithDotRightFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchWithDotRightFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId)) == null))
			{
				return this.BindWithDotRightName(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindWithDotRightName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.RightName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Like `EvaluateDotIdBody`, except that the left part is taken from
		/// `GetFirstElementFromWithExpressionStack`, called with no arguments, instead of a bound
		/// operand.
		/// </summary>
		public Flowable EvaluateWithDotBody(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StringAppend).apply((env.lookupVariable(SymbolAtoms.GetDotCompleteName).apply((env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)(KnownNameAtoms.DotString)).crossCons(env.lookupVariable(SymbolAtoms.RightName).crossCons(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Labels 0, 2 and 5 are binding steps: `state` holds the expression, environment and
		/// globals, and `arg` is the frame itself. Labels 1, 3, 4 and 6 are body steps: they adjoin
		/// the head of `arg` to this closure's environment and read `globals` from `state[0]`.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 6:
					// The static `InternalFunction.addjoinresult` is assigned just before each
					// body call that reads it.
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					result = this.EvaluateIdBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 5:
					result = this.BindIdExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					result = this.EvaluateProjectDotBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					result = this.EvaluateDotIdBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					result = this.BindDotIdExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					result = this.EvaluateWithDotBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					result = this.BindWithDotExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
	}
}
