/*
 * Rewrites the single expression bound to ExpressionSymbol into a new expression tree, trying
 * pattern clauses in a fixed order. A two-operand Dot form becomes a Dot of the
 * ResArrow-translated X and the identifier built from ButtonDisplayStyleKey. A CompoundAssign form
 * whose target is such a Dot form and which has one value Z becomes an Assign to that member, and
 * what Z equals chooses the right-hand side. Every matcher returns either a frame of bindings,
 * which is adjoined to the environment before the result is built, or the empty stream, which
 * moves on to the next clause. Deferred match steps are created with integer labels that call
 * dispatches back to the matching methods.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using SymbolCatalog = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog;
using ConstantValues = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable]
	public class SSDataWidgets_B_Column_ButtonAlways:ClosureAtom
	{
		public SSDataWidgets_B_Column_ButtonAlways(Environment env)
            :base(env)
		{ }
		/// <summary>
		/// Entry point: matches the incoming arguments against the ExpressionSymbol pattern to get
		/// an environment, then evaluates the clauses in it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{ 
			 Environment newEnv = null;
			newEnv=MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return EvaluateClauses(newEnv, globals);
		}
		
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{ 
			 // Only the head of the bound value is matched, so any further elements in it are
			 // ignored.
			 Sexp arg = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			 Flowable Temp_AbstractResultExp = null;
			 // Every clause starts from the empty frame, so bindings from a failed clause never
			 // leak into the next one.
			 Frame cframe= (Frame)PairFrame.nil;
			if(!((Temp_AbstractResultExp=MatchBinaryForm(arg, cframe, env, globals))== KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)Temp_AbstractResultExp.getHead());
				// The output names the member through ButtonDisplayStyleKey rather than from Y.
				// The MappingEntry022 compound is built on first use and cached in ConstantValues,
				// so later calls reuse the same instance.
				return env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry022 == null ? ConstantValues.MappingEntry022 = new Compound(ConstantValues.ButtonDisplayStyleKey, Compound.nil) : ConstantValues.MappingEntry022,null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Reached only when the input is not a two-operand Dot form.
				Temp_AbstractResultExp = MatchOperands(arg, cframe, env, globals);
				if(!(Temp_AbstractResultExp == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)Temp_AbstractResultExp.getHead());
					return EvaluateElseBranch(env, globals);
				}
				else
				{
					// Neither form matched, so the input yields an empty compound rather than an
					// error.
					Temp_AbstractResultExp = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Picks the right-hand side of the Assign from Z, testing in order: FALSE or OneValue,
		/// then TRUE or MinusOneValue, then anything else. For example, CompoundAssign(Dot(a, b),
		/// TRUE) fails the first test, matches CheckTrueLiteral and yields Assign(Dot(ResArrow(a),
		/// Id(ButtonDisplayStyleKey)), Id(OnCellActivateButtonStyleName)).
		/// </summary>
		public Flowable EvaluateElseBranch(Environment env, Globals globals)
		{ 
			 Sexp arg = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
			 Flowable Temp_AbstractResultExp = null;
			 Frame cframe= (Frame)PairFrame.nil;
			if(!((Temp_AbstractResultExp=InterleaveFalseMatch(arg, cframe, env, globals))== KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)Temp_AbstractResultExp.getHead());
				// Z is FALSE or OneValue: the member is assigned the identifier built from
				// AlwaysButtonStyleName.
				return env.lookupVariable(SymbolCatalog.AssignSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry022 == null ? ConstantValues.MappingEntry022 = new Compound(ConstantValues.ButtonDisplayStyleKey, Compound.nil) : ConstantValues.MappingEntry022,null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry021 == null ? ConstantValues.MappingEntry021 = new Compound(ConstantValues.AlwaysButtonStyleName, Compound.nil) : ConstantValues.MappingEntry021,null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				Temp_AbstractResultExp = InterleaveEmptyMatch(arg, cframe, env, globals);
				if(!(Temp_AbstractResultExp == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)Temp_AbstractResultExp.getHead());
					// Z is TRUE or MinusOneValue: the member is assigned the identifier built from
					// OnCellActivateButtonStyleName.
					return env.lookupVariable(SymbolCatalog.AssignSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry022 == null ? ConstantValues.MappingEntry022 = new Compound(ConstantValues.ButtonDisplayStyleKey, Compound.nil) : ConstantValues.MappingEntry022,null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry020 == null ? ConstantValues.MappingEntry020 = new Compound(ConstantValues.OnCellActivateButtonStyleName, Compound.nil) : ConstantValues.MappingEntry020,null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					// The catch-all clause; BindExpression accepts any Z, binding it under
					// OtherSymbol.
					Temp_AbstractResultExp = BindExpression(arg, PairFrame.nil, env, globals);
					if(!(Temp_AbstractResultExp == KStream.theEmptyStream))
					{
						env = env.adjoin((Frame)Temp_AbstractResultExp.getHead());
						// Any other Z is passed through ResArrow and assigned as it is.
						return env.lookupVariable(SymbolCatalog.AssignSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry022 == null ? ConstantValues.MappingEntry022 = new Compound(ConstantValues.ButtonDisplayStyleKey, Compound.nil) : ConstantValues.MappingEntry022,null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
					}
					else
					{
						throw new OutOfTheLanguageException(ConstantValues.MatchCaseKey);
					}
				}
			}
		}
		
		/// <summary>
		/// Matches unconditionally, returning the frame itself as a one-element result.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Combines the TRUE test with a deferred MinusOneValue test (label 2), so the clause
		/// matches if either holds. The caller uses only the first frame of the combined stream.
		/// </summary>
		public Flowable InterleaveEmptyMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			 
			Frame frame0 = cframe;
			Flowable Temp_AbstractResultExp = null;
			Temp_AbstractResultExp = CheckTrueLiteral(exp, cframe, env, globals);
			// The original frame is captured, so the deferred test starts from the same bindings
			// as the first one.
			return Temp_AbstractResultExp.interleave(new GenericPromise(this, 2, new object[] { exp, frame0, env, globals }));
		}
		
		/// <summary>
		/// Succeeds only when the expression equals MinusOneValue, returning the unchanged frame.
		/// </summary>
		public Flowable CheckNotEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(ConstantValues.MinusOneValue))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Flowable CheckTrueLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Same shape as InterleaveEmptyMatch, but it combines the FALSE test with a deferred
		/// OneValue test (label 1).
		/// </summary>
		public Flowable InterleaveFalseMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			 
			Frame frame0 = cframe;
			Flowable Temp_AbstractResultExp = null;
			Temp_AbstractResultExp = CheckFalseLiteral(exp, cframe, env, globals);
			return Temp_AbstractResultExp.interleave(new GenericPromise(this, 1, new object[] { exp, frame0, env, globals }));
		}
		
		/// <summary>
		/// Succeeds only when the expression equals OneValue.
		/// </summary>
		public Flowable CheckNonEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(ConstantValues.OneValue))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Flowable CheckFalseLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(Globals.FALSE))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Accepts only a CompoundAssign form and hands its operand list on.
		/// wfeFunctorCheckExpression returning null means the functor did not match.
		/// </summary>
		public Flowable MatchOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CompoundAssignSymbol)) == null))
			{
				return MatchOperandList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must be a Dot form binding X and Y. Each frame it yields is then
		/// passed, through label 0, to BindSingleOperand with the remaining operands.
		/// </summary>
		public Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil))
				return  MatchTwoOperandForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one remaining operand and binds it as Z. Zero operands, or two or more,
		/// give the empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Used for the target of a CompoundAssign; it binds X and Y the same way as
		/// MatchBinaryForm.
		/// </summary>
		public Flowable MatchTwoOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) == null))
			{
				return BindTwoOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length must be exactly 2: Dot(a) or Dot(a, b, c) does not match, while Dot(a, b)
			// binds X to a and Y to b.
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Used for the bare Dot clause in EvaluateClauses. Non-Dot input gives the empty stream.
		/// </summary>
		public Flowable MatchBinaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) == null))
			{
				return BindBinaryOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindBinaryOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes deferred steps by label, so each label must agree with the one given when its
		/// promise or function was created. For label 0, arg is the frame produced by the Dot match
		/// and becomes the current frame. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{ 
			 Flowable jumpret = null;
			switch(label)
			{
				case 2: jumpret=CheckNotEmptyMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 1: jumpret=CheckNonEmptyMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 0: jumpret=BindSingleOperand((Compound)state[0],(Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			return jumpret;
		}
	}
}
