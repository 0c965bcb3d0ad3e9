/*
 * Rewrites a parsed expression for the grid's ZOrder member by matching it against two shapes. A
 * two-argument DotModifier form is logged as not upgraded. An AndAssignModifier form whose first
 * argument is such a Dot and which has one more argument is turned into a comparison of that
 * argument with PositionLiteral. The comparison result then picks between the ThenMethodName call
 * and the ElseMethodName call on the Dot's first argument. Pattern bindings build up in a Frame
 * through the flatmap continuations, which re-enter this class through call by label; the two
 * branch calls re-enter through ifmethod.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A closure atom whose apply binds the incoming arguments and then runs the pattern cascade
	/// below against the bound expression.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_ZOrder : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_ZOrder(Environment env): base(env){}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment cframe = null;
			// Binds the incoming argument list to ExpressionSymbol in a new environment built on
			// the captured one; EvaluateForm reads the expression back out of it.
			cframe = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return EvaluateForm(cframe, globals);
		}
		public Flowable EvaluateForm(Environment env, Globals globals)
		{
			Sexp cexp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable rval = null;
			Frame cframe = PairFrame.nil;
			// The Dot shape is tried first; an empty stream means no match, and control moves to
			// the AndAssign shape.
			if(((Flowable) (rval = BindExpressionResult(cexp, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) rval.getHead());
				// Passes the not-upgraded message and the whole matched expression, which is bound
				// to TheDot, to the LogWasNotUpgraded function.
				return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(((Sexp) UpgradeMappings.NotUpgradedMessage).crossCons(env.lookupVariable(SymbolCatalog.TheDot).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else if(((Flowable) (rval = EvaluateBody(cexp, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) rval.getHead());
				// The predicate's result is flatmapped into an ifinternalfunction, which calls
				// ifmethod with label 152 or 151 depending on that result.
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(((Sexp) UpgradeMappings.PositionLiteral).crossCons((Flowable) Compound.nil)), null, globals).flatmap(new ifinternalfunction(152, 151, this, env, globals));
			}
			else
			{
				// Reached when neither shape matches, for example a three-argument Dot form or an
				// AndAssign form with two extra arguments.
				rval = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable EvaluateBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Proceeds only when the expression's functor is AndAssignModifier; exp then holds the
			// checked compound, and its cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
			{
				return EvaluateEachArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateEachArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The first argument must be a two-argument Dot form that yields X and Y; label 1
				// then checks the remaining arguments against that frame.
				Flowable temp_esc_13_4_expr_2694 = ExtractRightPairArguments(exp.car, cframe, env, globals);
				object InternalFunction = this;
				int label = 1;
				object[] Closure = new object[]{exp.cdr, env, globals};
				return temp_esc_13_4_expr_2694.flatmap(new GenericInternalFunction((DelayedCallInterface) InternalFunction, label, Closure));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExtractRightPairArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Given (a b), it binds X to a and Y to b. Any other length yields the empty stream, which
		/// makes the whole match fail.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one remaining argument. Given (c), Z is bound to c; given () or (c
			// d), the match fails.
			if(exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Matches the Dot shape first. Label 0 then extends the resulting frame with the full
		/// expression, so that the logger can report it.
		/// </summary>
		public Flowable BindExpressionResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable rval = null;
			rval = ExtractLeftPairArguments(exp, cframe, env, globals);
			Flowable temp_esc_11_4_expr_2556 = rval;
			object InternalFunction = this;
			int label = 0;
			object[] Closure = new object[]{exp, env, globals};
			return temp_esc_11_4_expr_2556.flatmap(new GenericInternalFunction((DelayedCallInterface) InternalFunction, label, Closure));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TheDot, (Flowable) exp));
			return cframe;
		}
		public Flowable ExtractLeftPairArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindLeftPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindLeftPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation dispatcher for the flatmaps: state holds the values captured in Closure,
		/// and arg is the frame produced by the previous matching step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rval = null;
			switch(label)
			{
				
				case 1: 
					{
						rval = BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					}
				
				case 0: 
					{
						rval = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					}
				}
			return rval;
		}
		/// <summary>
		/// Builds one of two branch results. Each is a funcall on a dot form whose parts are
		/// to-result applied to X and id applied to a method-name list.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable rval = null;
			switch(label)
			{
				
				case 151: 
					{
						// ElseMethodArguments is built once as the one-element list
						// (ElseMethodName), stored in UpgradeMappings, and reused on later calls.
						rval = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.ElseMethodArguments != null)?UpgradeMappings.ElseMethodArguments:(UpgradeMappings.ElseMethodArguments = new Compound((Sexp) UpgradeMappings.ElseMethodName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
						break;
					}
				
				case 152: 
					{
						// Same construction as label 151, but it uses ThenMethodArguments, which
						// is cached the same way around ThenMethodName.
						rval = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.ThenMethodArguments != null)?UpgradeMappings.ThenMethodArguments:(UpgradeMappings.ThenMethodArguments = new Compound((Sexp) UpgradeMappings.ThenMethodName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
						break;
					}
				}
			return rval;
		}
	}
}
