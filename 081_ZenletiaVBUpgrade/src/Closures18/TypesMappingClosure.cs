/*
 * Implements a family of rewrite closures that rename the member named in call, dot-access,
 * identifier and parameter-list expression trees, chosen by closureid. Ids 0, 2 and 4 are
 * factories: apply matches their argument list into a frame, adjoins that frame to the captured
 * environment and returns closure 1, 3 or 5, which remembers the new name or the rename condition.
 * Ids 1, 3 and 5 take one expression, try a fixed sequence of structural patterns on it, and build
 * the rewritten tree by applying symbols looked up in the environment. Matchers return a frame on
 * success or KStream.theEmptyStream on failure. Multi-part patterns chain through flatmap with
 * GenericInternalFunction objects, whose numeric labels come back into call. Bindings reach the
 * templates only through frames adjoined to env, plus defineVariable and setVariable on that
 * adjoined environment.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures18
{
	[Serializable]
	public class TypesMappingClosure: ClosureAtom
	{
		/// <summary>
		/// Selects what apply does: 0, 2 and 4 build closures 1, 3 and 5 respectively, while 1, 3
		/// and 5 rewrite an expression. getcopy keeps this value, so a copy behaves the same in its
		/// new environment.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is accepted but not stored; only the id and the environment handed
		/// to the base constructor are kept.
		/// </summary>
		public TypesMappingClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is the argument list to match. exp is compared with MappingSymbols.CallXOperator to
		/// choose between a stream result and a single value, and it is returned unchanged when
		/// matching fails and it is a symbol.
		/// </summary>
		public override Flowable apply( Compound args,Flowable exp,Globals globals)
		{
			Flowable returnValue = null;
			Flowable matchframe = null;
			// Each case first matches args into a frame. Only a non-empty match runs the case
			// body, which sees the new bindings through env.adjoin of the first frame.
			switch(closureid)
			{
					
				// Closure 5, built by id 4, takes exactly one argument, the expression to rewrite
				// with the call-rename rules; NewFunName comes from the frame that id 4 adjoined.
				case 5: 
					matchframe = MatchCallRenameExpressionArgs(args, env, globals);
					if (matchframe != KStream.theEmptyStream)
					{
						returnValue = CallRenameExpression(env.adjoin((Frame) matchframe.getHead()), globals);
					}
					break;
				// Closure 3, built by id 2, takes one expression and rewrites it with a name that
				// CondFunc picks when it runs.
				case 3: 
					matchframe = MatchConditionalRenameExpressionArgs(args, env, globals);
					if (matchframe != KStream.theEmptyStream)
					{
						returnValue = ConditionalRenameExpression(env.adjoin((Frame) matchframe.getHead()), globals);
					}
					break;
				// Closure 1, built by id 0, takes one expression, rewritten by RenameExpression,
				// which can also add special casts and explicit interface names.
				case 1: 
					matchframe = MatchRenameExpressionArgs(args, env, globals);
					if (matchframe != KStream.theEmptyStream)
					{
						returnValue = RenameExpression(env.adjoin((Frame) matchframe.getHead()), globals);
					}
					break;
				// Factory for closure 5: its single argument becomes NewFunName.
				case 4: 
					matchframe = MatchCallRenameArgs(args, env, globals);
					if (matchframe != KStream.theEmptyStream)
					{
						returnValue = CreateCallRenameExpressionClosure(env.adjoin((Frame) matchframe.getHead()), globals);
					}
					break;
				// Factory for closure 3: needs a target name, an original name and one epair
				// holding the condition function and its parameters.
				case 2: 
					matchframe = MatchConditionalRenameArgs(args, env, globals);
					if (matchframe != KStream.theEmptyStream)
					{
						// Outside CallXOperator only the first matching frame is used. Under it,
						// every frame in the match stream becomes its own closure through label 8,
						// so the result is a stream of closures.
						if (exp != MappingSymbols.CallXOperator)
						{
							returnValue = CreateConditionalRenameExpressionClosure(env.adjoin((Frame) matchframe.getHead()), globals);
						}
						else
						{
							returnValue = matchframe.flatmap(new GenericInternalFunction(this, 8, globals));
						}
					}
					break;
				// Factory for closure 1: its single argument becomes NewFunName.
				case 0: 
					matchframe = MatchRenameArgs(args, env, globals);
					if (matchframe != KStream.theEmptyStream)
					{
						returnValue = CreateRenameExpressionClosure(env.adjoin((Frame) matchframe.getHead()), globals);
					}
					break;
			}
			// Failure fallback. Under CallXOperator the empty stream means no solutions, a symbol
			// exp is returned as is, and any other exp raises OutOfTheLanguageException. For
			// example, closure 0 applied to two arguments with a symbol exp yields that symbol.
			if (matchframe == KStream.theEmptyStream)
			{
				if (exp == MappingSymbols.CallXOperator)
				{
					returnValue = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					returnValue = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnValue;
		}
		
		/// <summary>
		/// Rebinds the same behaviour to another environment. globals is passed as null, which the
		/// constructor ignores anyway.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new TypesMappingClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Continuation entry for the GenericInternalFunction and GenericPromise objects this class
		/// creates. label selects the step, state holds the values captured when the object was
		/// made, and arg is the frame produced by the previous matcher in a flatmap chain.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnValue = null;
			switch(label)
			{
				// Labels 11, 10 and 9 continue the call-rename matchers. state is (remaining
				// operands, env, globals), and arg is the frame built so far.
				case 11: 
					returnValue = MatchCallRenameDotFunctionCallRest((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10: 
					returnValue = MatchCallRenameDotStatementCallRest((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9: 
					returnValue = MatchCallRenameStatementCallFlag((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Label 8 has only globals in state[0]. The head of arg, a solution from
				// MatchConditionalRenameArgs, is adjoined to this closure's env. The result is
				// stored in the static InternalFunction.addjoinresult, which every instance
				// shares, before closure 3 is built from it.
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnValue = CreateConditionalRenameExpressionClosure(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Labels 7, 6 and 5 continue the conditional-rename matchers, in the same state
				// layout as labels 11, 10 and 9.
				case 7: 
					returnValue = MatchConditionalDotFunctionCallRest((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6: 
					returnValue = MatchConditionalDotStatementCallRest((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5: 
					returnValue = MatchConditionalStatementCallFlag((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Label 4 comes from the GenericPromise in MatchAssignment. arg is not used, and
				// both the expression and the starting frame are taken from state.
				case 4: 
					returnValue = MatchSetAssignmentDelayed((Sexp) state[0],(Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				// Label 3 adds the whole Id expression, saved in state[0], to the frame produced
				// by MatchIdAccessName.
				case 3: 
					returnValue = BindIdAccessExpression((Sexp) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Labels 2, 1 and 0 continue the plain rename matchers for statement and function
				// calls.
				case 2: 
					returnValue = MatchDotStatementCallRest((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1: 
					returnValue = MatchStatementCallFlag((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0: 
					returnValue = MatchDotFunctionCallRest((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return returnValue;
		}
		
		/// <summary>
		/// Accepts exactly one argument. Zero or several arguments give the empty stream, which
		/// apply treats as a failed match.
		/// </summary>
		public Flowable MatchCallRenameArgs(Compound exp,Environment env,  Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.NewFunName, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Captures env, which already holds NewFunName from MatchCallRenameArgs, so the new
		/// closure can read it when it is applied later.
		/// </summary>
		public Flowable CreateCallRenameExpressionClosure(Environment env, Globals globals)
		{
			return new TypesMappingClosure(5, env, globals);
		}
		
		/// <summary>
		/// Same single-argument shape as the factory matchers, but it binds Expression, the tree to
		/// rewrite.
		/// </summary>
		public Flowable MatchCallRenameExpressionArgs(Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Computes nothing before matching, so the name used is the NewFunName fixed when closure
		/// 4 was applied.
		/// </summary>
		public Flowable CallRenameExpression(Environment env, Globals globals)
		{
			return CallRenameExpressionBody(env, globals);
		}
		
		/// <summary>
		/// Tries five patterns in order and returns the first rewrite. Each successful frame is
		/// adjoined to env so the template can read SymbolA, Params and the rest. A statement call
		/// carries three operands and a function call carries two, so at most one of the two call
		/// patterns can match a given call.
		/// </summary>
		public Flowable CallRenameExpressionBody(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable matchframe = null;
			Frame cframe = PairFrame.nil;
			// Statement call (AmpCall (AmpDot a b) (AmpParamList p...) TRUE): member b is dropped
			// and replaced by IdKeyword(NewFunName), while receiver a and the parameters pass
			// through ArrowRes.
			if ((matchframe = MatchCallRenameDotStatementCall(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				// Builds CallKeyword[DotKeyword[ArrowRes(a), IdKeyword(NewFunName)],
				// ArrowRes(params)...]. crossAppend splices the ArrowRes result into the argument
				// list instead of nesting it as a single element.
				return env.lookupVariable(MappingSymbols.CallKeyword)
					.apply(env.lookupVariable(MappingSymbols.DotKeyword)
						.apply(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.SymbolA)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword)
							.apply(env.lookupVariable(MappingSymbols.NewFunName)
								.crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.Params)
							.crossCons(Compound.nil), null, globals)
						.crossAppend(Compound.nil)), null, globals);
			}
			// Function call (AmpCall (AmpDot a b) (AmpParamList p...)): rebuilt exactly as above,
			// but headed by FuncallKeyword.
			if ((matchframe = MatchCallRenameDotFunctionCall(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.FuncallKeyword)
					.apply(env.lookupVariable(MappingSymbols.DotKeyword)
						.apply(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.SymbolA)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword)
							.apply(env.lookupVariable(MappingSymbols.NewFunName)
								.crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.Params)
							.crossCons(Compound.nil), null, globals)
						.crossAppend(Compound.nil)), null, globals);
			}
			// Property access (AmpDot x y) becomes a call of the renamed member on ArrowRes(x)
			// with no arguments, and y is discarded.
			if ((matchframe = MatchCallRenameDotAccess(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.CallKeyword)
					.apply(env.lookupVariable(MappingSymbols.DotKeyword)
						.apply(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.SymbolX)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword)
							.apply(env.lookupVariable(MappingSymbols.NewFunName)
								.crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil)), null, globals)
					.crossCons(Compound.nil), null, globals);
			}
			// (AmpId x) becomes a no-argument call of IdKeyword(NewFunName), and x is discarded.
			if ((matchframe = MatchCallRenameIdAccess(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.CallKeyword)
					.apply(env.lookupVariable(MappingSymbols.IdKeyword)
						.apply(env.lookupVariable(MappingSymbols.NewFunName)
							.crossCons(Compound.nil), null, globals)
						.crossCons(Compound.nil), null, globals);
			}
			// A bare parameter list becomes a call of the new name, with ArrowRes of the bound
			// segment spliced in as its arguments.
			if ((matchframe = MatchCallRenameParamList(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.CallKeyword)
					.apply(env.lookupVariable(MappingSymbols.IdKeyword)
						.apply(env.lookupVariable(MappingSymbols.NewFunName)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.ArrowRes)
							.apply(env.lookupVariable(MappingSymbols.SymbolS)
								.crossCons(Compound.nil), null, globals)
							.crossAppend(Compound.nil)), null, globals);
			}
			// No pattern matched, so an empty frame is adjoined and no new bindings are visible.
			// The expression goes to ArrowRes together with the result of calling WithoutMapArrow
			// with no arguments.
			matchframe = PairFrame.nil;
			env = env.adjoin((Frame) matchframe.getHead());
			return env.lookupVariable(MappingSymbols.ArrowRes)
				.apply(env.lookupVariable(MappingSymbols.Expression)
					.crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow)
						.apply(Compound.nil, null, globals)
						.crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Recognises (AmpParamList ...) and hands its operands on. Any operand count matches,
		/// including none.
		/// </summary>
		public Flowable MatchCallRenameParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList))!=null)
			{
			     return MatchCallRenameParamListBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCallRenameParamListBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCallRenameParamList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SymbolS to a SegmentAtom covering every remaining operand so templates can splice
		/// them back; for (AmpParamList p q), SymbolS covers (p q).
		/// </summary>
		public Flowable BindCallRenameParamList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(MappingSymbols.SymbolS, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Recognises the identifier form (AmpId ...) for the call-rename rules.
		/// </summary>
		public Flowable MatchCallRenameIdAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId))!=null)
			{
			     return BindCallRenameIdAccess(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one operand: (AmpId x) binds SymbolX to x, while (AmpId) or (AmpId x y)
		/// fail.
		/// </summary>
		public Flowable BindCallRenameIdAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Recognises the bare dot form (AmpDot ...) for the call-rename rules.
		/// </summary>
		public Flowable MatchCallRenameDotAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))!=null)
			{
			     return BindCallRenameDotAccess(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two operands, receiver and member, bound to SymbolX and SymbolY. Any other
		/// length fails.
		/// </summary>
		public Flowable BindCallRenameDotAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Function-call form: head AmpCall, first operand a dot target, then exactly one parameter
		/// list.
		/// </summary>
		public Flowable MatchCallRenameDotFunctionCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall))!=null)
			{
			     return MatchCallRenameDotFunctionCallParts(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first operand as the target, then flatmaps label 11 over its frames so the
		/// later operands are matched in each target frame. (AmpCall) with no operands fails.
		/// </summary>
		public Flowable MatchCallRenameDotFunctionCallParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				
				return MatchCallRenameDotFunctionCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one operand after the target. A trailing statement flag makes this fail,
		/// which leaves such calls to the statement matcher.
		/// </summary>
		public Flowable MatchCallRenameDotFunctionCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchCallRenameDotFunctionCallParams(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The single operand after the target must carry the AmpParamList functor.
		/// </summary>
		public Flowable MatchCallRenameDotFunctionCallParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList))!=null)
			{
			     return MatchCallRenameDotFunctionCallParamList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCallRenameDotFunctionCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCallRenameDotFunctionCallParams(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Params covers every parameter operand, so (AmpParamList) binds an empty segment and
		/// still matches.
		/// </summary>
		public Flowable BindCallRenameDotFunctionCallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The call target must itself be a dot form.
		/// </summary>
		public Flowable MatchCallRenameDotFunctionCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))!=null)
			{
			     return BindCallRenameDotFunctionCallTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds SymbolA to the receiver and SymbolB to the member name, and only for exactly two
		/// operands.
		/// </summary>
		public Flowable BindCallRenameDotFunctionCallTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Statement-call form: head AmpCall, a dot target, a parameter list, then a TRUE flag.
		/// </summary>
		public Flowable MatchCallRenameDotStatementCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall))!=null)
			{
			     return MatchCallRenameDotStatementCallParts(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the target first, then label 10 continues with the operands after it; (AmpCall)
		/// fails.
		/// </summary>
		public Flowable MatchCallRenameDotStatementCallParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				
				return MatchCallRenameDotStatementCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the parameter list, then label 9 checks what follows it. At least one operand
		/// must remain after the target.
		/// </summary>
		public Flowable MatchCallRenameDotStatementCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				
				return MatchCallRenameDotStatementCallParams(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The flag must be the only remaining operand and equalp to Globals.TRUE. A call whose
		/// third operand is anything else matches neither call form and reaches the fallback,
		/// because its head is AmpCall rather than AmpDot, AmpId or AmpParamList.
		/// </summary>
		public Flowable MatchCallRenameStatementCallFlag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp( Globals.TRUE))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first operand after the target must carry the AmpParamList functor.
		/// </summary>
		public Flowable MatchCallRenameDotStatementCallParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList))!=null)
			{
			     return MatchCallRenameDotStatementCallParamList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCallRenameDotStatementCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCallRenameDotStatementCallParams(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Params to all parameter operands as one segment for splicing.
		/// </summary>
		public Flowable BindCallRenameDotStatementCallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchCallRenameDotStatementCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))!=null)
			{
			     return BindCallRenameDotStatementCallTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-operand dot binding as the function-call target, giving SymbolA and SymbolB.
		/// </summary>
		public Flowable BindCallRenameDotStatementCallTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Parses the argument list of closure 2 as (target original (Epair condFunc params...)).
		/// For (T O (Epair f p1 p2)) it binds TargetFunName=T, OriginalFunName=O, CondFunc=f and
		/// Params=(p1 p2). Fewer or more than three arguments give the empty stream.
		/// </summary>
		public Flowable MatchConditionalRenameArgs(Compound exp, Environment env,  Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.TargetFunName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.OriginalFunName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The third argument must also be the last one.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchConditionalRenamePair(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The pair argument must carry the Epair functor.
		/// </summary>
		public Flowable MatchConditionalRenamePair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair))!=null)
			{
			     return BindConditionalRenamePair(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// At least the condition function must be present. The parameter segment may be empty, so
		/// (Epair f) binds Params to an empty segment.
		/// </summary>
		public Flowable BindConditionalRenamePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.CondFunc, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindConditionalRenameParams(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConditionalRenameParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Captures the env that holds the four bindings. Label 8 uses the same method once for
		/// each frame in the stream case.
		/// </summary>
		public Flowable CreateConditionalRenameExpressionClosure(Environment env, Globals globals)
		{
			return new TypesMappingClosure(3, env, globals);
		}
		
		/// <summary>
		/// Single-argument shape that binds Expression for closure 3.
		/// </summary>
		public Flowable MatchConditionalRenameExpressionArgs(Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Chooses NewFunName before matching. CondFunc is applied to the Params segment spliced as
		/// its argument list. If the first result is Globals.FALSE the name is TargetFunName,
		/// otherwise OriginalFunName: with f returning false the rewrite uses T, and with any other
		/// value it uses O.
		/// </summary>
		public Flowable ConditionalRenameExpression(Environment env, Globals globals)
		{
			// defineVariable puts the binding in this call's adjoined environment, and
			// forceAllSolutions makes it take effect now, before the body looks NewFunName up.
			env.defineVariable(MappingSymbols.NewFunName, env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MappingSymbols.TargetFunName) : env.lookupVariable(MappingSymbols.OriginalFunName)).forceAllSolutions();
			return ConditionalRenameExpressionBody(env, globals);
		}
		
		/// <summary>
		/// Uses the same pattern order and templates as CallRenameExpressionBody, except that a
		/// bare (AmpId x) becomes just IdKeyword(NewFunName) and not a call.
		/// </summary>
		public Flowable ConditionalRenameExpressionBody(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable matchframe = null;
			Frame cframe = PairFrame.nil;
			// A statement call is tried before a function call. Their operand counts differ, so
			// the order decides nothing between them.
			if ((matchframe = MatchConditionalDotStatementCall(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.CallKeyword)
					.apply(env.lookupVariable(MappingSymbols.DotKeyword)
						.apply(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.SymbolA)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword)
							.apply(env.lookupVariable(MappingSymbols.NewFunName)
								.crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.Params)
							.crossCons(Compound.nil), null, globals)
						.crossAppend(Compound.nil)), null, globals);
			}
			if ((matchframe = MatchConditionalDotFunctionCall(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.FuncallKeyword)
					.apply(env.lookupVariable(MappingSymbols.DotKeyword)
						.apply(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.SymbolA)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword)
							.apply(env.lookupVariable(MappingSymbols.NewFunName)
								.crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.Params)
							.crossCons(Compound.nil), null, globals)
						.crossAppend(Compound.nil)), null, globals);
			}
			if ((matchframe = MatchConditionalDotAccess(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.CallKeyword)
					.apply(env.lookupVariable(MappingSymbols.DotKeyword)
						.apply(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.SymbolX)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword)
							.apply(env.lookupVariable(MappingSymbols.NewFunName)
								.crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil)), null, globals)
					.crossCons(Compound.nil), null, globals);
			}
			// Here the identifier is replaced without being wrapped in CallKeyword.
			if ((matchframe = MatchConditionalIdAccess(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.IdKeyword)
					.apply(env.lookupVariable(MappingSymbols.NewFunName)
						.crossCons(Compound.nil), null, globals);
			}
			// A bare parameter list still becomes a CallKeyword form with ArrowRes of the segment
			// spliced in.
			if ((matchframe = MatchConditionalParamList(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.CallKeyword)
					.apply(env.lookupVariable(MappingSymbols.IdKeyword)
						.apply(env.lookupVariable(MappingSymbols.NewFunName)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.ArrowRes)
							.apply(env.lookupVariable(MappingSymbols.SymbolS)
								.crossCons(Compound.nil), null, globals)
							.crossAppend(Compound.nil)), null, globals);
			}
			// Fallback: an empty frame is adjoined, then the whole expression goes to ArrowRes
			// with WithoutMapArrow's result.
			matchframe = PairFrame.nil;
			env = env.adjoin((Frame) matchframe.getHead());
			return env.lookupVariable(MappingSymbols.ArrowRes)
				.apply(env.lookupVariable(MappingSymbols.Expression)
					.crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow)
						.apply(Compound.nil, null, globals)
						.crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Any operand count after AmpParamList matches.
		/// </summary>
		public Flowable MatchConditionalParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList))!=null)
			{
			     return MatchConditionalParamListBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConditionalParamListBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConditionalParamList(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConditionalParamList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SymbolS covers all operands, so an empty list gives an empty segment.
			return cframe.addBinding(new Binding(MappingSymbols.SymbolS, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchConditionalIdAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId))!=null)
			{
			     return BindConditionalIdAccess(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one operand, bound to SymbolX, which this template never reads.
		/// </summary>
		public Flowable BindConditionalIdAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConditionalDotAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))!=null)
			{
			     return BindConditionalDotAccess(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two operands, bound to SymbolX (the receiver) and SymbolY (the member,
		/// which is discarded).
		/// </summary>
		public Flowable BindConditionalDotAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConditionalDotFunctionCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall))!=null)
			{
			     return MatchConditionalDotFunctionCallParts(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target first, then label 7 matches the rest in each target frame.
		/// </summary>
		public Flowable MatchConditionalDotFunctionCallParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				
				return MatchConditionalDotFunctionCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one operand, a parameter list, may follow the target.
		/// </summary>
		public Flowable MatchConditionalDotFunctionCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchConditionalDotFunctionCallParams(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConditionalDotFunctionCallParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList))!=null)
			{
			     return MatchConditionalDotFunctionCallParamList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConditionalDotFunctionCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConditionalDotFunctionCallParams(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConditionalDotFunctionCallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Params is the spliced argument segment for the rebuilt call.
			return cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchConditionalDotFunctionCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))!=null)
			{
			     return BindConditionalDotFunctionCallTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The dot target needs exactly two operands, bound to SymbolA and SymbolB.
		/// </summary>
		public Flowable BindConditionalDotFunctionCallTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConditionalDotStatementCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall))!=null)
			{
			     return MatchConditionalDotStatementCallParts(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target first, then label 6 continues with the parameter list.
		/// </summary>
		public Flowable MatchConditionalDotStatementCallParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				
				return MatchConditionalDotStatementCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Parameter list first, then label 5 checks the trailing flag.
		/// </summary>
		public Flowable MatchConditionalDotStatementCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				
				return MatchConditionalDotStatementCallParams(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The flag must be the only remaining operand and equalp to Globals.TRUE.
		/// </summary>
		public Flowable MatchConditionalStatementCallFlag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp( Globals.TRUE))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConditionalDotStatementCallParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList))!=null)
			{
			     return MatchConditionalDotStatementCallParamList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchConditionalDotStatementCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConditionalDotStatementCallParams(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConditionalDotStatementCallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the parameters as a segment.
			return cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchConditionalDotStatementCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))!=null)
			{
			     return BindConditionalDotStatementCallTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindConditionalDotStatementCallTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// SymbolA is the receiver and SymbolB is the member being renamed.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Factory matcher for closure 0: exactly one argument, bound as NewFunName.
		/// </summary>
		public Flowable MatchRenameArgs(Compound exp, Environment env,  Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.NewFunName, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Captures the env holding NewFunName for later applications of closure 1.
		/// </summary>
		public Flowable CreateRenameExpressionClosure(Environment env, Globals globals)
		{
			return new TypesMappingClosure(1, env, globals);
		}
		
		/// <summary>
		/// Single-argument shape that binds Expression for closure 1.
		/// </summary>
		public Flowable MatchRenameExpressionArgs(Compound exp, Environment env,  Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable RenameExpression(Environment env, Globals globals)
		{
			return RenameExpressionBody(env, globals);
		}
		
		/// <summary>
		/// Order here is function call, statement call, dot access, identifier, then parameter
		/// list. The first four delegate to Rewrite methods that may wrap the result in an
		/// interface cast. The parameter-list case becomes a FuncallKeyword form rather than a
		/// CallKeyword one.
		/// </summary>
		public Flowable RenameExpressionBody(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable matchframe = null;
			Frame cframe = PairFrame.nil;
			if ((matchframe = MatchDotFunctionCall(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return RewriteDotFunctionCall(env, globals);
			}
			if ((matchframe = MatchDotStatementCall(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return RewriteDotStatementCall(env, globals);
			}
			if ((matchframe = MatchDotAccess(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return RewriteDotAccess(env, globals);
			}
			if ((matchframe = MatchIdAccess(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return RewriteIdAccess(env, globals);
			}
			// FuncallKeyword[IdKeyword(NewFunName), ArrowRes(S)...], with ArrowRes output spliced
			// as the arguments.
			if ((matchframe = MatchParamList(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchframe.getHead());
				return env.lookupVariable(MappingSymbols.FuncallKeyword)
					.apply(env.lookupVariable(MappingSymbols.IdKeyword)
						.apply(env.lookupVariable(MappingSymbols.NewFunName)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.ArrowRes)
							.apply(env.lookupVariable(MappingSymbols.SymbolS)
								.crossCons(Compound.nil), null, globals)
							.crossAppend(Compound.nil)), null, globals);
			}
			// Unlike the other two rewrite bodies, the fallback here discards the expression and
			// yields IdKeyword(NewFunName).
			matchframe = PairFrame.nil;
			env = env.adjoin((Frame) matchframe.getHead());
			return env.lookupVariable(MappingSymbols.IdKeyword)
				.apply(env.lookupVariable(MappingSymbols.NewFunName)
					.crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Any operand count after AmpParamList matches.
		/// </summary>
		public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList))!=null)
			{
			     return MatchParamListBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchParamListBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindParamList(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindParamList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SymbolS covers every operand for splicing.
			return cframe.addBinding(new Binding(MappingSymbols.SymbolS, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Expects SymbolX (the identifier) and SymbolB (the whole Id form) from MatchIdAccess.
		/// AbstractClass comes from GetComponentId and MethodName from GetEventName, both applied
		/// to SymbolB, and Result defaults to IdKeyword(NewFunName).
		/// </summary>
		public Flowable RewriteIdAccess(Environment env, Globals globals)
		{
			env.defineVariable(MappingSymbols.AbstractClass, env.lookupVariable(MappingSymbols.GetComponentId).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(MappingSymbols.MethodName, env.lookupVariable(MappingSymbols.GetEventName).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(MappingSymbols.Result, env.lookupVariable(MappingSymbols.IdKeyword)
				.apply(env.lookupVariable(MappingSymbols.NewFunName)
					.crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// If SymbolX equals CurrentSubName and the current statement is an assignment, the
			// output is an Id of GenerateExplicitInterfaceName over StringAppend of
			// GetFullInterfaceName(AbstractClass), a constant AtomTable atom and MethodName; the
			// interface calls go through MUtils.the_sexecuting with InterfacesManager. Otherwise,
			// when CheckForSpecialCast(AbstractClass, CurrentModuleName, MethodName) returns
			// FALSE, Result is returned. Any other answer wraps Result in
			// CastExpressionForStandardXOptionsForInterface. IsAssignmentTarget runs only when the
			// name test passes.
			return (env.lookupVariable(MappingSymbols.EqualPredicate)
				.apply(env.lookupVariable(MappingSymbols.SymbolX)
					.crossCons(env.lookupVariable(MappingSymbols.CurrentSubName)
						.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : IsAssignmentTarget(env, globals)).getHead() == Globals.FALSE ? env.lookupVariable(MappingSymbols.CheckForSpecialCast).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.CurrentModuleName).crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))), null, globals).getHead() == Globals.FALSE ? Globals.TRUE.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MappingSymbols.Result) : env.lookupVariable(MappingSymbols.CastExpressionForStandardXOptionsForInterface).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.Result).crossCons(Compound.nil)), null, globals) : env.lookupVariable(MappingSymbols.IdKeyword).apply(MUtils.the_sexecuting(MappingSymbols.GenerateExplicitInterfaceName, env.lookupVariable(MappingSymbols.InterfacesManager)).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(MUtils.the_sexecuting(MappingSymbols.GetFullInterfaceName, env.lookupVariable(MappingSymbols.InterfacesManager)).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(Compound.nil), null, globals).crossCons(AtomTable.m108066.crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Returns TRUE when CurrentStatement has an Equals or Set assignment shape with two
		/// operands, and FALSE otherwise. The frame from the match is discarded, so the SymbolB it
		/// binds never reaches env.
		/// </summary>
		public Flowable IsAssignmentTarget(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(MappingSymbols.CurrentStatement).getHead();
			Flowable matchframe = null;
			Frame cframe = PairFrame.nil;
			if ((matchframe = MatchAssignment(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			matchframe = PairFrame.nil;
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Combines the two assignment shapes with interleave. The Set matcher is passed as a
		/// GenericPromise with label 4, holding the expression and starting frame in its state.
		/// </summary>
		public Flowable MatchAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable matchframe = null;
			matchframe = MatchEqualsAssignment(exp, cframe, env, globals);
			return matchframe.interleave(new GenericPromise(this, 4, exp, cframe1, env, globals));
		}
		
		/// <summary>
		/// Target of label 4; it only forwards to MatchSetAssignment.
		/// </summary>
		public Flowable MatchSetAssignmentDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSetAssignment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Recognises the AmpSet assignment form.
		/// </summary>
		public Flowable MatchSetAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpSet))!=null)
			{
			     return BindSetAssignmentTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two operands. SymbolB gets the assigned target, and the value operand is
		/// skipped without a binding.
		/// </summary>
		public Flowable BindSetAssignmentTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Recognises the AmpEquals assignment form.
		/// </summary>
		public Flowable MatchEqualsAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpEquals))!=null)
			{
			     return BindEqualsAssignmentTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-operand rule as the Set form: the target goes into SymbolB and the value is
		/// skipped.
		/// </summary>
		public Flowable BindEqualsAssignmentTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Two steps: MatchIdAccessName binds SymbolX from (AmpId x), then label 3 adds SymbolB
		/// bound to the whole Id expression, the value RewriteIdAccess feeds to GetComponentId and
		/// GetEventName. For (AmpId foo), SymbolX=foo and SymbolB=(AmpId foo).
		/// </summary>
		public Flowable MatchIdAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchframe1 = null;
			matchframe1 = MatchIdAccessName(exp, cframe, env, globals);
			// exp is passed in state unchanged, because the reassignment inside MatchIdAccessName
			// only changes that method's own parameter.
			return matchframe1.flatmap(new GenericInternalFunction(this, 3, exp, env, globals));
		}
		
		public Flowable BindIdAccessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp));
			return cframe;
		}
		
		public Flowable MatchIdAccessName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId))!=null)
			{
			     return BindIdAccessName(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindIdAccessName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand. (AmpId) and (AmpId x y) fail, and RenameExpressionBody then
			// moves on to the parameter-list pattern.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// AbstractClass and MethodName are derived from SymbolB, the member of (AmpDot a b).
		/// Result becomes DotKeyword[ArrowRes(a), IdKeyword(NewFunName)], so in this mode an access
		/// stays an access instead of becoming a call.
		/// </summary>
		public Flowable RewriteDotAccess(Environment env, Globals globals)
		{
			env.defineVariable(MappingSymbols.AbstractClass, env.lookupVariable(MappingSymbols.GetComponentId).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(MappingSymbols.MethodName, env.lookupVariable(MappingSymbols.GetEventName).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(MappingSymbols.Result, env.lookupVariable(MappingSymbols.DotKeyword)
				.apply(env.lookupVariable(MappingSymbols.ArrowRes)
					.apply(env.lookupVariable(MappingSymbols.SymbolA)
						.crossCons(Compound.nil), null, globals)
					.crossCons(env.lookupVariable(MappingSymbols.IdKeyword)
						.apply(env.lookupVariable(MappingSymbols.NewFunName)
							.crossCons(Compound.nil), null, globals)
						.crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			(env.lookupVariable(MappingSymbols.CheckForSpecialCast).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.CurrentModuleName).crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MappingSymbols.Result, env.lookupVariable(MappingSymbols.CastExpressionForStandardXOptionsForInterface).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.Result).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Result is read back from env, so it includes the cast wrapping when
			// CheckForSpecialCast did not return FALSE. On the FALSE branch, Globals.TRUE is
			// evaluated only to give the conditional a value to force.
			return env.lookupVariable(MappingSymbols.Result);
		}
		
		public Flowable MatchDotAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))!=null)
			{
			     return BindDotAccess(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two operands: SymbolA is the receiver and SymbolB the member, which names
		/// the class and event lookups.
		/// </summary>
		public Flowable BindDotAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result is CallKeyword[DotKeyword[ArrowRes(a), IdKeyword(NewFunName)],
		/// ForceArgTypes(...)...]. ForceArgTypes receives the original dot target, rebuilt by
		/// applying AmpDot to SymbolA and SymbolB, together with the unchanged Params segment, and
		/// its output is spliced in as the arguments.
		/// </summary>
		public Flowable RewriteDotStatementCall(Environment env, Globals globals)
		{
			env.defineVariable(MappingSymbols.AbstractClass, env.lookupVariable(MappingSymbols.GetComponentId).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(MappingSymbols.MethodName, env.lookupVariable(MappingSymbols.GetEventName).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(MappingSymbols.Result, env.lookupVariable(MappingSymbols.CallKeyword)
				.apply(env.lookupVariable(MappingSymbols.DotKeyword)
					.apply(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.SymbolA)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword)
							.apply(env.lookupVariable(MappingSymbols.NewFunName)
								.crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes)
						.apply(env.lookupVariable(MappingSymbols.AmpDot)
							.apply(env.lookupVariable(MappingSymbols.SymbolA)
								.crossCons(env.lookupVariable(MappingSymbols.SymbolB)
									.crossCons(Compound.nil)), null, globals)
							.crossCons(env.lookupVariable(MappingSymbols.Params)
								.crossCons(Compound.nil)), null, globals)
						.crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
			(env.lookupVariable(MappingSymbols.CheckForSpecialCast).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.CurrentModuleName).crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MappingSymbols.Result, env.lookupVariable(MappingSymbols.CastExpressionForStandardXOptionsForInterface).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.Result).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Returns Result after the optional cast rewrite done with setVariable.
			return env.lookupVariable(MappingSymbols.Result);
		}
		
		public Flowable MatchDotStatementCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall))!=null)
			{
			     return MatchDotStatementCallParts(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target first, then label 2 continues with the parameter list in each target frame;
		/// (AmpCall) fails.
		/// </summary>
		public Flowable MatchDotStatementCallParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				
				return MatchDotStatementCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Parameter list first, then label 1 checks the trailing flag. At least one operand must
		/// follow the target.
		/// </summary>
		public Flowable MatchDotStatementCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				
				return MatchDotStatementCallParams(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The flag must be the only remaining operand and equalp to Globals.TRUE. Otherwise the
		/// statement form fails.
		/// </summary>
		public Flowable MatchStatementCallFlag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp( Globals.TRUE))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDotStatementCallParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList))!=null)
			{
			     return MatchDotStatementCallParamList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDotStatementCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDotStatementCallParams(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds all parameter operands as one segment.
		/// </summary>
		public Flowable BindDotStatementCallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchDotStatementCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))!=null)
			{
			     return BindDotStatementCallTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindDotStatementCallTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The dot target needs exactly two operands, bound to SymbolA and SymbolB.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds the same shape as RewriteDotStatementCall, but headed by FuncallKeyword, and is
		/// tried first in RenameExpressionBody. The cast check on AbstractClass, CurrentModuleName
		/// and MethodName is the same.
		/// </summary>
		public Flowable RewriteDotFunctionCall(Environment env, Globals globals)
		{
			env.defineVariable(MappingSymbols.AbstractClass, env.lookupVariable(MappingSymbols.GetComponentId).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(MappingSymbols.MethodName, env.lookupVariable(MappingSymbols.GetEventName).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(MappingSymbols.Result, env.lookupVariable(MappingSymbols.FuncallKeyword)
				.apply(env.lookupVariable(MappingSymbols.DotKeyword)
					.apply(env.lookupVariable(MappingSymbols.ArrowRes)
						.apply(env.lookupVariable(MappingSymbols.SymbolA)
							.crossCons(Compound.nil), null, globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword)
							.apply(env.lookupVariable(MappingSymbols.NewFunName)
								.crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil)), null, globals)
					.crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes)
						.apply(env.lookupVariable(MappingSymbols.AmpDot)
							.apply(env.lookupVariable(MappingSymbols.SymbolA)
								.crossCons(env.lookupVariable(MappingSymbols.SymbolB)
									.crossCons(Compound.nil)), null, globals)
							.crossCons(env.lookupVariable(MappingSymbols.Params)
								.crossCons(Compound.nil)), null, globals)
						.crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
			(env.lookupVariable(MappingSymbols.CheckForSpecialCast).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.CurrentModuleName).crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MappingSymbols.Result, env.lookupVariable(MappingSymbols.CastExpressionForStandardXOptionsForInterface).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.Result).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Returns Result, which may have been replaced by the cast wrapper.
			return env.lookupVariable(MappingSymbols.Result);
		}
		
		public Flowable MatchDotFunctionCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall))!=null)
			{
			     return MatchDotFunctionCallParts(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target first, then label 0 matches the rest in each target frame.
		/// </summary>
		public Flowable MatchDotFunctionCallParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				
				return MatchDotFunctionCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one operand, a parameter list, may follow the target, so a three-operand
		/// statement call fails here.
		/// </summary>
		public Flowable MatchDotFunctionCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchDotFunctionCallParams(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDotFunctionCallParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList))!=null)
			{
			     return MatchDotFunctionCallParamList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDotFunctionCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDotFunctionCallParams(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Params covers all parameter operands, and an empty list is allowed.
		/// </summary>
		public Flowable BindDotFunctionCallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(MappingSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchDotFunctionCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))!=null)
			{
			     return BindDotFunctionCallTarget(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindDotFunctionCallTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds SymbolA to the receiver and SymbolB to the member, and only for exactly two
			// operands.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
