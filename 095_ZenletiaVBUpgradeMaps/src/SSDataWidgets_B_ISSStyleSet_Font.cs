/*
 * Rewrites one matched expression by trying a fixed list of pattern rules in order and building
 * the replacement from the first rule that matches. apply binds the call arguments under
 * Expression, then EvaluateFontRules takes the head of that binding and hands it, with an empty
 * frame, to each matcher in turn. A matcher returns either a stream of frames or the empty stream.
 * On success, the bindings in the first frame (X, Y, Z) are adjoined to the environment, and the
 * result is built from lookups of those symbols. A last catch-all rule logs the expression as not
 * upgraded.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.Maps
{
		 [System.Serializable]
		public partial class SSDataWidgets_B_ISSStyleSet_Font : ClosureAtom
		{

		public SSDataWidgets_B_ISSStyleSet_Font(Environment env) : base(env) 
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) 
		{
			Environment matched = null;

			// Matches the argument list against the Expression pattern, yielding the environment
			// in which Expression is bound to the incoming form.
			matched = MUtils.mmpat(ControlUpgrade.WellKnownSymbols.Expression,args,env) ;;
			return EvaluateFontRules(matched, globals);
		}
		public Flowable EvaluateFontRules(Environment env,Globals globals) 
		{
			// The head of the Expression binding is the form every rule below inspects.
			Sexp tests = env.lookupVariable(ControlUpgrade.WellKnownSymbols.Expression).getHead();
			Flowable temp;
			// Each rule starts from the same empty frame, so bindings from a failed rule never
			// leak into the next.
			Frame cframe = PairFrame.nil;

			if((temp = EvaluateFromStep4(tests, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// Only the first frame of the stream is used; adjoining it makes X, Y and Z
				// visible to the lookups that build the result.
				env = (Environment)env.adjoin((Frame)temp.getHead()) ;
				return DefineFontBindings(env, globals);
			} 
			else
			{
				if((temp = ExpandExpressionFrame(tests, cframe, env, globals)) != KStream.theEmptyStream) 
				{
					env = (Environment)env.adjoin((Frame)temp.getHead()) ;
					return m4626(env, globals);
				} 
				else
				{
					// A dot form with exactly two operands, e.g. (&. a b), binds X=a and Y=b. The
					// result applies the dot keyword to ToRes(a) and the id form.
					if((temp = MatchSecondOperand(tests, cframe, env, globals)) != KStream.theEmptyStream) 
					{
						env = (Environment)env.adjoin((Frame)temp.getHead()) ;
						// The cached id argument is built from m4550 on first use and stored in
						// z14551, so later calls reuse the same Compound.
						return env.lookupVariable(ControlUpgrade.WellKnownSymbols.DotKeyword).apply(env.lookupVariable(ControlUpgrade.WellKnownSymbols.ToRes).apply(env.lookupVariable(ControlUpgrade.WellKnownSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ControlUpgrade.WellKnownSymbols.IdKeyword).apply(ControlUpgrade.CachedForms.z14551 != null?ControlUpgrade.CachedForms.z14551:(ControlUpgrade.CachedForms.z14551 = new Compound(ControlUpgrade.CachedForms.m4550, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					} 
					else
					{
						// The assign form wraps a dot form. For (&= (&. a b) c), the result is an
						// assignment of Dot(ToRes(a), id) to ToRes(Z).
						if((temp = MatchRestOfList(tests, cframe, env, globals)) != KStream.theEmptyStream) 
						{
							env = (Environment)env.adjoin((Frame)temp.getHead()) ;
							return env.lookupVariable(ControlUpgrade.WellKnownSymbols.AssignKeyword).apply(env.lookupVariable(ControlUpgrade.WellKnownSymbols.DotKeyword).apply(env.lookupVariable(ControlUpgrade.WellKnownSymbols.ToRes).apply(env.lookupVariable(ControlUpgrade.WellKnownSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ControlUpgrade.WellKnownSymbols.IdKeyword).apply(ControlUpgrade.CachedForms.z14551 != null?ControlUpgrade.CachedForms.z14551:(ControlUpgrade.CachedForms.z14551 = new Compound(ControlUpgrade.CachedForms.m4550, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ControlUpgrade.WellKnownSymbols.ToRes).apply(env.lookupVariable(ControlUpgrade.WellKnownSymbols.Z).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
						} 
						else
						{
							// IdentityFrame hands back its input frame, so this rule acts as the
							// catch-all after the specific rules.
							if((temp = IdentityFrame(tests, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
							{
								env = (Environment)env.adjoin((Frame)temp.getHead()) ;
								// Logs the whole Expression, prefixed with the cached form m1360,
								// through LogWasNotUpgraded.
								return env.lookupVariable(ControlUpgrade.WellKnownSymbols.LogWasNotUpgraded).apply(ControlUpgrade.CachedForms.m1360.crossCons(env.lookupVariable(ControlUpgrade.WellKnownSymbols.Expression).crossCons(Compound.nil)), null, globals);
							} 
							else
							{
								// Fallback result is the empty list.
								temp = PairFrame.nil;
								return Compound.nil;
							}
						}
					}
				}
			}
		} // method EvaluateFontRules
		public Flowable IdentityFrame(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			return cframe;
		} // method IdentityFrame
		public Flowable MatchRestOfList(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			Sexp a;

			// wfeFunctorCheckExpression returns null unless exp has the AmpAssign functor; its cdr
			// then holds the operands.
			if((a = WfeHelper.wfeFunctorCheckExpression(exp, ControlUpgrade.WellKnownSymbols.AmpAssign )) != null) 
			{
				return FlatMapRest(((Compound)a).cdr, cframe, env, globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		} // method MatchRestOfList
		/// <summary>
		/// The first operand must be a dot form. The remaining operands, env and globals go to
		/// internal function 24, which flatmap applies to every frame that MatchOperand yields.
		/// </summary>
		public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// An assign form with no operands cannot match.
			if(exp != Compound.nil) 
			{
				return MatchOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[]{exp.cdr, env, globals}));
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		} // method FlatMapRest
		/// <summary>
		/// Accepts only a one-element list, e.g. (c), adding Z=c to the frame. An empty or longer
		/// list gives the empty stream.
		/// </summary>
		public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe = cframe.addBinding(new Binding(ControlUpgrade.WellKnownSymbols.Z, exp.car));
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		} // method AddSingleBinding
		public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			Sexp a;

			// Same functor test as MatchSecondOperand, applied here to the first operand of an
			// assign form.
			if((a = WfeHelper.wfeFunctorCheckExpression(exp, ControlUpgrade.WellKnownSymbols.AmpDot )) != null) 
			{
				return BindPairArguments(((Compound)a).cdr, cframe, env, globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		} // method MatchOperand
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Exactly two operands are required. (&. a) or (&. a b c) fails, with no partial
			// bindings.
			if(exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(ControlUpgrade.WellKnownSymbols.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ControlUpgrade.WellKnownSymbols.Y, exp.car));
				exp = exp.cdr;
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		} // method BindPairArguments
		public Flowable MatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			Sexp a;

			// Matches a dot form at the top level, before the assign rule is tried.
			if((a = WfeHelper.wfeFunctorCheckExpression(exp, ControlUpgrade.WellKnownSymbols.AmpDot )) != null) 
			{
				return BindPairArgumentsTail(((Compound)a).cdr, cframe, env, globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		} // method MatchSecondOperand
		public Flowable BindPairArgumentsTail(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Binds X to the first operand and Y to the second, in that order.
			if(exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(ControlUpgrade.WellKnownSymbols.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ControlUpgrade.WellKnownSymbols.Y, exp.car));
				exp = exp.cdr;
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		} // method BindPairArgumentsTail

		} // class SSDataWidgets_B_ISSStyleSet_Font
}
