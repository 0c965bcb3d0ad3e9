/*
 * Rewrites a height-property expression by matching its single argument against two shapes. It
 * then builds a replacement call from functions looked up in the closure's environment. apply
 * binds the argument under the expression symbol, and EvaluateClauses tries a DotModifier pair
 * form first and an AndAssignModifier form, whose first operand is such a pair, second. Each
 * matching helper returns a binding frame on success or the empty stream on failure. The
 * and-assign path chains these helpers with flatmap and resumes through call with labels 0 and 1;
 * if neither shape matches, nil is returned.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	/// <summary>
	/// Closure atom whose captured env supplies every helper function and symbol looked up below.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_Height : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBGrid_Height(Environment env) : 
				base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat matches the raw argument list against the expression-symbol pattern and yields
			// the environment holding that binding, which EvaluateClauses reads back.
			env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
			return EvaluateClauses(env, globals);
		}
		
		public  Flowable EvaluateClauses(Environment env, Globals globals)
		{
			// Only the head of the bound value is examined by the matchers below.
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable result = null;
			Frame pframe = PairFrame.nil;
			// result starts as null, so the empty-stream guard passes and the pair shape is tried
			// first; a DotModifier form with arguments a and b yields a frame binding X=a and Y=b.
			if (result != KStream.theEmptyStream && ((result = this.ParsePairExpression(exp, pframe, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable expr1 = env.lookupVariable(SymbolCatalog.CoordConv);
				// expr2 rebuilds the DotModifier pair from X and Y so it can be passed on as
				// CoordConv's first argument.
				Flowable expr2 = env.lookupVariable(SymbolCatalog.DotModifier).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(env.lookupVariable(SymbolCatalog.YSymbol).crossCons(Compound.nil)), null, globals);
				Flowable expr3 = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable expr4 = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable expr5 = env.lookupVariable(SymbolCatalog.IdKeyword);
				// The one-element HeightName list is built on first use and cached in
				// UpgradeMappings, so later calls reuse the same list.
				Compound tempVar = UpgradeMappings.HeightNameList;
				Compound expr6;
				if (tempVar != null)
				{
					expr6 = tempVar;
				}
				else
				{
					expr6 = new Compound(UpgradeMappings.HeightName, (Compound) Compound.nil);
					UpgradeMappings.HeightNameList = expr6;
				}
				// CoordConv receives, in order: the rebuilt pair, DotKeyword applied to
				// ToResult(X) and the IdKeyword name, CoordPixel, the scale mode of the rebuilt
				// pair, nil, and AxisY.
				return expr1.apply(expr2.crossCons(expr3.apply(expr4.crossCons(expr5.apply(expr6, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CoordPixel).crossCons(env.lookupVariable(SymbolCatalog.GetScaleMode).apply(env.lookupVariable(SymbolCatalog.DotModifier).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(env.lookupVariable(SymbolCatalog.YSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons((Compound.nil.crossCons(env.lookupVariable(SymbolCatalog.AxisY).crossCons(Compound.nil))))))), null, globals);
			}
			else
			{
				// Resetting result to the empty frame makes the guard pass again, so the
				// and-assign shape is tried next.
				result = PairFrame.nil;
				if (result != KStream.theEmptyStream && ((result = this.ExpandRest(exp, pframe, env, globals)) != KStream.theEmptyStream))
				{
					env = env.adjoin((Frame) result.getHead());
					// The and-assign match bound X and Y from the pair, Expr to the whole pair
					// expression and Z to the assigned value; the pixel converter gets these with
					// HeightName first and AxisY last.
					return env.lookupVariable(SymbolCatalog.ConvertBasicBoundPropertyToPixel).apply(UpgradeMappings.HeightName.crossCons(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(env.lookupVariable(SymbolCatalog.ExprSymbol).crossCons(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(env.lookupVariable(SymbolCatalog.AxisY).crossCons(Compound.nil))))), null, globals);
				}
				else
				{
					result = PairFrame.nil;
					// When no shape matches, nil is returned instead of an exception being thrown,
					// unlike the single-argument mappers.
					return Compound.nil;
				}
			}
		}
		
		public  Flowable ExpandRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp atom;
			// Only an AndAssignModifier form qualifies, and only its operand list, not the form
			// itself, goes on to EvaluateRest.
			if ((atom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
			{
				return this.EvaluateRest(((Compound) atom).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable EvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand is matched as a pair, and each resulting frame is handed,
				// together with the remaining operands, to call label 1, which binds Z.
				return this.EvaluateHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a list of exactly one element: (v) binds Z to v, while () or (v w)
			// give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable initValues = null;
			initValues = this.ExtractHead(exp, cframe, env, globals);
			// Label 0 carries the original pair expression, so BindValue records it under
			// ExprSymbol in the same frame that already holds X and Y.
			return initValues.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
		}
		
		public  Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ExprSymbol, exp));
			return cframe;
		}
		
		public  Flowable ExtractHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp atom;
			if ((atom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return this.BindPair(((Compound) atom).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (a b) this binds X=a and Y=b; a list of any other length gives the empty stream.
			if (exp.Length() == 2)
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
		
		public  Flowable ParsePairExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp atom;
			if ((atom = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return this.BindPairArgs(((Compound) atom).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same rule as BindPair: exactly two arguments, the first bound to X and the second to
			// Y.
			if (exp.Length() == 2)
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
		/// Continuation dispatch for the flatmap steps: arg is the frame from the previous step,
		/// and state holds the captured expression, environment and globals in that order; any
		/// other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable value = null;
			switch (label)
			{
				case 1: 
					value = this.BindSingleArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					value = this.BindValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			return value;
		}
	}
}
