/*
 * Rewrites one expression form into an output form by pattern matching inside a closure atom.
 * apply binds the incoming arguments under ExpressionSymbol, and EvaluateMatchedBody tries two
 * shapes in turn: a DotModifier form with two operands, or an AndAssignModifier form whose
 * operands are such a DotModifier pair followed by one more expression. The first shape yields a
 * DotKeyword call built from ToResult of the first operand and IdKeyword of a cached constant
 * list. The second wraps that same call in an AssignKeyword call, with a value chosen by
 * ResolveClauseKind. Matchers return a Frame of bindings on success or KStream.theEmptyStream on
 * failure, and the winning frame is adjoined to the environment before X, Z and the keyword
 * functions are looked up.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class SSDataWidgets_B_SSDBGrid_DividerStyle:ClosureAtom
	{
		/// <summary>
		/// The environment passed here becomes this.env, which apply extends with the argument
		/// binding.
		/// </summary>
		public SSDataWidgets_B_SSDBGrid_DividerStyle(Environment env):base(env)
		{
		}
		
		
		
		/// <summary>
		/// args is matched against the single pattern variable ExpressionSymbol in this.env; exp is
		/// not read here.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment xenv = null;
			xenv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
			return EvaluateMatchedBody(xenv, globals);
			
		}
		
		
		
		public Flowable EvaluateMatchedBody(Environment env, Globals globals)
		{
			
			// Only the head of the bound value is inspected, so the form to rewrite is the first
			// element of args.
			Sexp xreceiver = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable xresult = null;
			// Each matcher starts from an empty frame, so a successful frame holds only that
			// matcher's bindings.
			Frame xcframe = PairFrame.nil;
			if (!((xresult = MatchLetHead(xreceiver, xcframe, env, globals)) == KStream.theEmptyStream))
			{
				// For (Dot a b), X is a and Y is b after adjoining; the result is DotKeyword
				// applied to the list (ToResult(a) Id(constant)), where the constant list is built
				// once and cached in UpgradeMappings.m5146.
				env = env.adjoin(((Frame) (xresult.getHead())));
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5146 ?? (UpgradeMappings.m5146 = new Compound(UpgradeMappings.z15145, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Tried only when the DotModifier shape failed.
				if (!((xresult = MatchBindingList(xreceiver, xcframe, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin(((Frame) (xresult.getHead())));
					return ApplyDefinedResult(env, globals);
				}
				else
				{
					xresult = PairFrame.nil;
					// Neither shape matched, so the rewrite gives the empty list instead of
					// throwing.
					return Compound.nil;
				}
			}
		}
		
		
		
		/// <summary>
		/// ValueSymbol is defined first because the last line looks it up again to supply the
		/// assigned value.
		/// </summary>
		public Flowable ApplyDefinedResult(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(SymbolCatalog.ValueSymbol, ResolveClauseKind(env, globals)))).forceAllSolutions();
			Flowable xv_fn = env.lookupVariable(SymbolCatalog.AssignKeyword);
			Flowable xv_env = env.lookupVariable(SymbolCatalog.DotKeyword);
			Flowable xv_operands = env.lookupVariable(SymbolCatalog.ToResult);
			Flowable xv_receiver = env.lookupVariable(SymbolCatalog.XSymbol);
			// ToResult receives a one-element list holding X, the first operand of the DotModifier
			// pair.
			Flowable xv_first_operand = xv_operands.apply(xv_receiver.crossCons(Compound.nil), null, globals);
			Flowable xv_self = env.lookupVariable(SymbolCatalog.IdKeyword);
			Flowable xv_second_operand = xv_self.apply(UpgradeMappings.m5146 ?? (UpgradeMappings.m5146 = new Compound(UpgradeMappings.z15145, Compound.nil)), null, globals).crossCons(Compound.nil);
			// These two pieces form the same (ToResult(X) Id(constant)) list that
			// EvaluateMatchedBody builds for the plain DotModifier shape.
			Flowable xv_arguments = xv_first_operand.crossCons(xv_second_operand);
			// For (AndAssign (Dot a b) v) the result is AssignKeyword applied to
			// (Dot-call-built-from-a, mapped-kind-of-v).
			return xv_fn.apply(xv_env.apply(xv_arguments, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil)), null, globals);
		}
		
		
		
		/// <summary>
		/// Maps the expression bound to Z onto a constant list passed to IdKeyword; the checks run
		/// in fixed order and the first equalp match wins.
		/// </summary>
		public Flowable ResolveClauseKind(Environment env, Globals globals)
		{
			Sexp xt_val = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
			Flowable xresult = null;
			Frame xcframe = PairFrame.nil;
			// The first three constants tested (z1461, m502, z1567) all map to the same cached
			// list z15157.
			if (!((xresult = MatchLeadingKeyword(xt_val, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame) (xresult.getHead())));
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.z15157 ?? (UpgradeMappings.z15157 = new Compound(UpgradeMappings.m5156, Compound.nil)), null, globals);
			}
			else
			{
				if (!((xresult = MatchFifthKeyword(xt_val, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin(((Frame) (xresult.getHead())));
					return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.z15157 ?? (UpgradeMappings.z15157 = new Compound(UpgradeMappings.m5156, Compound.nil)), null, globals);
				}
				else
				{
					if (!((xresult = MatchSecondKeyword(xt_val, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
					{
						env = env.adjoin(((Frame) (xresult.getHead())));
						return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.z15157 ?? (UpgradeMappings.z15157 = new Compound(UpgradeMappings.m5156, Compound.nil)), null, globals);
					}
					else
					{
						// m840 maps to its own list, m5162.
						if (!((xresult = MatchThirdKeyword(xt_val, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
						{
							env = env.adjoin(((Frame) (xresult.getHead())));
							return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5162 ?? (UpgradeMappings.m5162 = new Compound(UpgradeMappings.z15161, Compound.nil)), null, globals);
						}
						else
						{
							// m844 maps to the list z15165.
							if (!((xresult = MatchFourthKeyword(xt_val, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
							{
								env = env.adjoin(((Frame) (xresult.getHead())));
								return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.z15165 ?? (UpgradeMappings.z15165 = new Compound(UpgradeMappings.m5164, Compound.nil)), null, globals);
							}
							else
							{
								// Fallback: BindExpression binds the value under OtherSymbol and
								// returns the frame without any test.
								if (!((xresult = BindExpression(xt_val, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
								{
									env = env.adjoin(((Frame) (xresult.getHead())));
									return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5168 ?? (UpgradeMappings.m5168 = new Compound(UpgradeMappings.z15167, Compound.nil)), null, globals);
								}
								else
								{
									throw new OutOfTheLanguageException(UpgradeMappings.m788);
								}
							}
						}
					}
				}
			}
		}
		
		
		
		/// <summary>
		/// Catch-all matcher that accepts any expression by binding it to OtherSymbol.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol, ((Flowable) (expr))));
			return cframe;
			
		}
		
		
		
		/// <summary>
		/// Pure equality test: on an equalp match the frame comes back unchanged, adding no
		/// bindings; the other keyword matchers below follow the same rule with their own
		/// constants.
		/// </summary>
		public Flowable MatchFourthKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr.equalp(UpgradeMappings.m844)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		
		
		public Flowable MatchThirdKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr.equalp(UpgradeMappings.m840)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		
		
		public Flowable MatchSecondKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr.equalp(UpgradeMappings.z1567)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		
		
		public Flowable MatchFifthKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr.equalp(UpgradeMappings.m502)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		
		
		public Flowable MatchLeadingKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr.equalp(UpgradeMappings.z1461)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		
		
		/// <summary>
		/// Accepts only expressions whose functor is AndAssignModifier; wfeFunctorCheckExpression
		/// returns null otherwise, which yields the empty stream.
		/// </summary>
		public Flowable MatchBindingList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) == null)))
			{
				return FlatMapBindings(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Matches the first operand as a DotModifier pair, then flatmaps each resulting frame
		/// through call label 0, which checks the remaining operands; an empty operand list fails.
		/// </summary>
		public Flowable FlatMapBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The state array carries the rest of the list, env and globals because the
				// continuation receives only the frame as its argument.
				return MatchBindingForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Succeeds only when exactly one operand remains and binds it to ZSymbol; with zero or two
		/// or more left the stream is empty, so an AndAssign form must have exactly two operands.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil ? true : !(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, ((Flowable) (exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		public Flowable MatchBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) == null)))
			{
				return BindLetPairChecked(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Requires exactly two operands, binding X to the first and Y to the second; same logic as
		/// BindLetPair, reached from inside the binding list.
		/// </summary>
		public Flowable BindLetPairChecked(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, ((Flowable) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Top-level DotModifier test, tried before the AndAssignModifier shape.
		/// </summary>
		public Flowable MatchLetHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) == null)))
			{
				return BindLetPair(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		public Flowable BindLetPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, ((Flowable) (exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Continuation dispatcher for flatmap; label 0, registered by FlatMapBindings, is the only
		/// label handled, and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
				 {
					return BindSingleOperand(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
					
				}
				
			}
			return result;
		}
		
	}
	
	
}
