/*
 * Rewrites operator and unit-conversion expressions by matching their arguments into binding
 * frames and building a replacement from those bindings. Each instance runs one of five rules
 * chosen by closureid: apply calls that rule's Match method, which returns a Frame of bindings or
 * KStream.theEmptyStream, and on success calls the rule's Build method in env adjoined with the
 * frame. Operator and operand alternatives are explored lazily. The matchers pass continuations to
 * flatmap and interleave as GenericInternalFunction or GenericPromise objects, each carrying a
 * numeric label and a state array, and call sends each label back to the right helper. The
 * additive and multiplicative rules search the operand list for an operand of type
 * PixelsToTwipsExpression. They bind the elements before it as S1, the operand itself as Expr and
 * the elements after it as S2.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade
{
	namespace Closures7
	{
		/// <summary> The class represents an anonymous function of the rule set.
		/// Its code is placed in the method "apply", which
		/// dispatches on the closure id to the match and build
		/// helper methods.
		/// </summary>
		[Serializable]
		#pragma warning disable 0162
		public class SelectorFlow : ClosureAtom
		{
			
			/// <summary>
			/// Chooses the rule apply runs: 0 takes a TwipsToPixelsRef and an expression, 1 wraps
			/// one expression through the funcall binding, 2 is the multiplicative rule, 3 the
			/// additive rule, and 4 distributes one value bound as X (BuildAdditiveExpr creates
			/// instances with this id).
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// The globals argument is not stored, which is why getcopy can pass null for it.
			/// </summary>
			public SelectorFlow(int cid, Environment env, Globals globals):base(env)
			{
				closureid = cid;
			}
			/// <summary>Implementation of the ClosureAtom.apply method. <BR/>
			/// It applies the arguments to this closure. <BR/>
			/// If the arguments do not match, a symbol expression is returned <BR/>
			/// as it is, otherwise an OutOfTheLanguageException is thrown.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable returnValue = null;
				Flowable argFrame = null;
				
				
				// Each case relies on its Match method reporting a failed match by returning the
				// KStream.theEmptyStream instance itself, because the test after the switch
				// compares by reference.
				switch (this.closureid)
				{
					
					case 4: 
						argFrame = MatchSingleX(args, env, globals);
						if ((object) argFrame != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							// The match bindings are layered over the closure's captured env, so
							// the Build method can look up X alongside the outer definitions.
							returnValue = BuildDistributeX(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argFrame.getHead())), globals);
						}
						break;
					
					
					case 3: 
						argFrame = MatchAdditiveArgs(args, env, globals);
						if ((object) argFrame != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							//the normal level
							if ((object) exp != (object) RuleSymbols.CallXOperatorSymbol)
							{
								returnValue = BuildAdditiveExpr(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argFrame.getHead())), globals);
							}else{
								
								returnValue = argFrame
								
								.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
							}
						}
						break;
					
					
					case 2: 
						argFrame = MatchMultiplicativeArgs(args, env, globals);
						if ((object) argFrame != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							//the normal level
							if ((object) exp != (object) RuleSymbols.CallXOperatorSymbol)
							{
								// Same split as the additive case: only the first operand position
								// that matches is rewritten, unless exp is the
								// CallXOperatorSymbol, in which case every match frame goes
								// through call label 4.
								returnValue = BuildMultiplicativeExpr(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argFrame.getHead())), globals);
							}else{
								
								returnValue = argFrame
								
								.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
							}
						}
						break;
					
					
					case 1: 
						argFrame = MatchSingleExpr(args, env, globals);
						if ((object) argFrame != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							returnValue = BuildFuncallTwipsToPixels(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argFrame.getHead())), globals);
						}
						break;
					
					
					case 0: 
						argFrame = MatchDistributeArgs(args, env, globals);
						if ((object) argFrame != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							returnValue = BuildDistributeExpr(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argFrame.getHead())), globals);
						}
						break;
					}
				
				//at this point the arguments may not have matched
				if ((object) argFrame == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// With no match, a CallXOperatorSymbol caller gets an empty stream, a
					// SymbolAtom exp is returned unchanged, and any other exp raises
					// OutOfTheLanguageException.
					if ((object) exp == (object) RuleSymbols.CallXOperatorSymbol)
					{
						returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}else
					{
						if (exp is SymbolAtom)
						{
							returnValue = exp;
						}else{
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
				
				return returnValue;
			}
			/// <summary>
			/// Continuation dispatcher for the labels created in this class. Labels 10 and 4 hold
			/// [globals]. Labels 9, 7, 3 and 1 hold [expression, env, globals] and receive the
			/// frame built so far as arg. Labels 8 and 2 hold [exp, iseg, foldframe, env, globals].
			/// Labels 6, 5 and 0 hold [exp, frame, env, globals] and ignore arg.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable returnValue = null;
				switch (label)
				{
					case 10:
						// The adjoined environment goes through the static
						// InternalFunction.addjoinresult field and is read back at once. Every
						// label 10 or 4 call overwrites that field.
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnValue = BuildAdditiveExpr(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					case 9:
						returnValue = MatchAdditiveOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 8:
						// Resumes the operand search one element past the position where Expr
						// matched, so the next S1 also covers that element.
						returnValue = MatchAdditiveSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 7:
						returnValue = BindAdditiveFunctor((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 6:
						// These are the additive operator's fallbacks after plus: minus is tested
						// now, and the paren keyword test waits in a promise with label 5.
						returnValue = MatchMinusKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
						.interleave(new GenericPromise(this, 5, new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 5:
						returnValue = MatchParenKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;
					case 4:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnValue = BuildMultiplicativeExpr(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					case 3:
						returnValue = MatchMultiplicativeOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 2:
						returnValue = MatchMultiplicativeSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 1:
						returnValue = BindMultiplicativeFunctor((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 0:
						returnValue = MatchDivideKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;
				}
				return returnValue;
			}
			public override ClosureAtom getcopy(Environment env)
			{
				// Binds the same rule to a different environment. The constructor ignores globals,
				// so null is enough here.
				return new SelectorFlow(this.closureid, env, null);
			}
			#region match-helper methods

			
			public Flowable BuildDistributeExpr(Environment env, Globals globals)
			{
				
				
			    // Applies the DistributeTwipsToPixels binding to a one-element argument list. For
			    // example, Expr bound to e gives the list (e).
			    return env.lookupVariable(RuleSymbols.DistributeTwipsToPixelsSymbol)
				.apply(
				
				env.lookupVariable(RuleSymbols.ExprSymbol)
				
					.crossCons(
					((Compound) Compound.nil)
					)
				, null
				, globals);
			}

			/// <summary>
			/// Accepts exactly two arguments: the first must pass isType for TwipsToPixelsRef and
			/// the second for PixelsToTwipsExpression. Only the second is bound, as Expr. Any other
			/// length, or a failed type test, yields the empty stream. On success the frame itself
			/// is the return value.
			/// </summary>
			public Flowable MatchDistributeArgs(Compound exp, Environment env, Globals globals)
			{
				//new frame that holds the bindings of the match
				
				Frame newEnv = PairFrame.nil;
				
				if (exp.Length() == 2)
				{
				
				
				
				if (!(AMHelper.isType(RuleSymbols.TwipsToPixelsRefSymbol, exp.car, env, globals)))
				{
					//WRONG FIRST ARGUMENT
					return KStream.theEmptyStream;
				}
				
				// Step to the second argument. The first one is checked above but not kept.
				exp = (Compound) exp.cdr;
				
				
				
				
				if (!(AMHelper.isType(RuleSymbols.PixelsToTwipsExpressionSymbol, exp.car, env, globals)))
				{
					//WRONG SECOND ARGUMENT
					return KStream.theEmptyStream;
				}
				
				newEnv = newEnv.addBinding(new Binding(RuleSymbols.ExprSymbol, ((Flowable) exp.car)));
				
				exp = (Compound) exp.cdr;
				}
				else
				{
				//WRONG LENGTH
				return KStream.theEmptyStream;
				}
				
				return 
				newEnv
				;
				
			}




			public Flowable BuildFuncallTwipsToPixels(Environment env, Globals globals)
			{
				// Builds funcall applied to a two-element list. The first element is the result of
				// id applied to (TwipsToPixelsXAtom), and the second is the Expr binding.
				Flowable funcall = env.lookupVariable(RuleSymbols.FuncallKeywordSymbol);
				Flowable id = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
				Compound target;
				// The one-element list (TwipsToPixelsXAtom) is created on the first call and
				// stored in RuleStrings.CachedCompoundFive, so later calls reuse that same
				// Compound instance.
				if ((object) RuleStrings.CachedCompoundFive != null)
				{
					target = RuleStrings.CachedCompoundFive;
				}
				else
				{
					target = new Compound(RuleStrings.TwipsToPixelsXAtom, (Compound) Compound.nil);
					RuleStrings.CachedCompoundFive = target;
				}
				
			    return funcall
				.apply(
				
				id.apply(target, null, globals)
				
				.crossCons(
				env.lookupVariable(RuleSymbols.ExprSymbol)
				
				.crossCons(
				((Compound) Compound.nil)
				)
				)
				, null
				, globals);
			}

			public Flowable MatchSingleExpr(Compound exp, Environment env, Globals globals)
			{
				//new frame that holds the bindings of the match
				
				Frame newEnv = PairFrame.nil;
				
				// Accepts exactly one argument. An empty list, or a list whose cdr is not nil, is
				// rejected. The argument is bound as Expr with no type test.
				if ((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))
				{
				//WRONG LENGTH
				return KStream.theEmptyStream;
				}
				
				newEnv = newEnv.addBinding(new Binding(RuleSymbols.ExprSymbol, ((Flowable) exp.car)));
				
				return 
				newEnv
				;
				
			}




			public Flowable MatchSingleX(Compound exp, Environment env, Globals globals)
			{
				//new frame that holds the bindings of the match
				
				Frame newEnv = PairFrame.nil;
				
				// Same single-argument check, but the argument is bound as X. Closure id 4 uses
				// this when BuildAdditiveExpr hands it each value.
				if ((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))
				{
				//WRONG LENGTH
				return KStream.theEmptyStream;
				}
				
				newEnv = newEnv.addBinding(new Binding(RuleSymbols.XSymbol, ((Flowable) exp.car)));
				
				return 
				newEnv
				;
				
			}

			public Flowable BuildDistributeX(Environment env, Globals globals)
			{
				
				
			    // Applies the DistributeTwipsToPixels binding to (X). This is the whole effect of
			    // closure id 4.
			    return env.lookupVariable(RuleSymbols.DistributeTwipsToPixelsSymbol)
				.apply(
				
				env.lookupVariable(RuleSymbols.XSymbol)
				
					.crossCons(
					((Compound) Compound.nil)
					)
				, null
				, globals);
			}

			public Flowable BuildMultiplicativeExpr(Environment env, Globals globals)
			{
				
				
			    // Rebuilds the product with only the matched operand converted. Evaluating
			    // (Functor, optimized env) gives the operator, which is then applied to S1
			    // followed by DistributeTwipsToPixels(Expr) followed by S2. For example, operands
			    // (a b c) with b matched give S1 = (a), Expr = b and S2 = (c), and the operator
			    // receives (a D(b) c), where D is the DistributeTwipsToPixels binding.
			    return env.lookupVariable(RuleSymbols.EvalSymbol)
				.apply(
				
				env.lookupVariable(RuleSymbols.FunctorSymbol)
				
				.crossCons(
				((Sexp) env.optimize())
				
				.crossCons(
				((Compound) Compound.nil)
				)
				)
				, null
				, globals)
				.apply(
				env.lookupVariable(RuleSymbols.S1Symbol)
				
				.crossAppend(
				env.lookupVariable(RuleSymbols.DistributeTwipsToPixelsSymbol)
				.apply(
				env.lookupVariable(RuleSymbols.ExprSymbol)
				.crossCons(
				((Compound) Compound.nil)
				)
				, null
				, globals)
				.crossCons(
				env.lookupVariable(RuleSymbols.S2Symbol)
				.crossAppend(
				((Compound) Compound.nil)
				)
				)
				)
				, null
				, globals);
			}

			public Flowable MatchMultiplicativeArgs(Compound exp, Environment env, Globals globals)
			{
				//new frame that holds the bindings of the match
				
				Frame newEnv = PairFrame.nil;
				
				// The arguments must be exactly one list: the operator expression itself. Its
				// match begins from an empty frame.
				if ((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))
				{
				//WRONG LENGTH
				return KStream.theEmptyStream;
				}
				
				return MatchMultiplicativeExpression(exp.car, newEnv, env, globals);
			}

			public Flowable MatchMultiplicativeExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result from wfeCheckExpression rejects the argument. Otherwise the
				// checked value replaces exp and is treated as a Compound whose car is the
				// operator.
				if ((object) (exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return MatchMultiplicativeCompound((Compound) exp, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchMultiplicativeCompound(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((object) exp == (object) Compound.nil)
				{
				//WRONG LENGTH
				return KStream.theEmptyStream;
				}
				
				// The car must match the multiply or divide keyword. For every frame that matches,
				// label 3 then searches the cdr, which holds the operands.
				return MatchMultiplicativeFunctor(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}

			public Flowable MatchMultiplicativeOperands(Compound exp, Frame cframe, Environment env, Globals globals)
			{
												
				// The search starts with S1 empty, because iseg and exp both point at the first
				// operand.
				return MatchMultiplicativeSegment(((Compound) exp), ((Compound) exp), cframe, env, globals);
			}

			public Flowable MatchMultiplicativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// foldframe is the frame before S1 is bound. The resumed search through label 2
				// starts from it, so it does not see this call's S1.
				Frame foldframe = cframe;
				Flowable value = null;
				
				//push a binding for the leading segment
				SegmentAtom seg = 
				new SegmentAtom(iseg, (Compound) exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.S1Symbol, ((Flowable) seg)));
				
				//we are going to find out how many values fits here
				while((object) exp != (object) Compound.nil)
				{
				//check the condition
				if (!((object) ((value = MatchMultiplicativeExpr(exp, cframe, env, globals))) == (object) KStream.theEmptyStream))
				{
				//return interleaving
				
				
				
				value = value
				
				.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, foldframe, env, globals }));
				
				//the freshly generated stream is the value
				
				return value
				;
				}
				exp = (Compound) exp.cdr;
				// seg is the same object already bound as S1 in cframe, so moving its end widens
				// that binding without adding a new one.
				seg.setEnd(exp);
				}
				
				
				// exp is nil here, so this returns the empty stream: no operand from this start
				// position matched.
				return 
				MatchMultiplicativeExpr(exp, cframe, env, globals)
				
				;
			}

			public Flowable MatchMultiplicativeExpr(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				
				
				if ((object) exp != (object) Compound.nil)
				{
				// The operand at the head must pass isType for PixelsToTwipsExpression. On success
				// it is bound as Expr, and the elements after it become S2.
				if (!(AMHelper.isType(RuleSymbols.PixelsToTwipsExpressionSymbol, exp.car, env, globals)))
				{
				//WRONG TYPE
				
				return KStream.theEmptyStream;
				}
				
				
				cframe = cframe.addBinding(new Binding(RuleSymbols.ExprSymbol, (Flowable) exp.car));
				
				exp = (Compound) exp.cdr;
				}
				else
				{
				//WRONG LENGTH
				return KStream.theEmptyStream;
				}
				
				return BindMultiplicativeRest(exp, exp, cframe, env, globals);
				
			}

			public Flowable BindMultiplicativeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				//generate a segment atom
				
				
				cframe = cframe.addBinding(new Binding(RuleSymbols.S2Symbol, new SegmentAtom(((Compound) exp), ((Compound) Compound.nil))));
				
				return 
				cframe
				;
			}

			public Flowable MatchMultiplicativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable evaltmp = null;
				evaltmp = MatchMultiplyOrDivide(exp, cframe, env, globals);
				{
					// Every frame where the operator keyword matched gets the operator expression
					// bound as Functor, through label 1. The Build method later evaluates this
					// binding.
					return evaltmp
					.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
				}
			}

			public Flowable BindMultiplicativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				//push a binding without checking for contradictions
				
				cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, ((Flowable) exp)));
				
				return 
				cframe
				;
			}

			public Flowable MatchMultiplyOrDivide(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				//the frame kept for the alternative match
				Frame crushframe = cframe;
				//wether match or not
				Flowable realvalue = null;
				
				
				//we have to interleave a promise for the alternative match
				realvalue = MatchMultiplyKeyword(exp, cframe, env, globals);
				// Frames from the multiply test come first. The divide test (label 0) runs only
				// when the stream reaches the promise, and both tests start from the same
				// unchanged frame.
				return realvalue
				
				.interleave(new GenericPromise(this, 0, new object[] { exp, crushframe, env, globals }));
				
			}

			public Flowable MatchDivideKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				//MATCH_HEAD
				
				if (!(exp.equalp(RuleSymbols.DivideKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.DivideKeywordSymbol))))
				{
				return KStream.theEmptyStream;
				}
				return cframe;
				//End of match-head
				
			}

			public Flowable MatchMultiplyKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				//MATCH_HEAD
				
				if (!(exp.equalp(RuleSymbols.MultiplyKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MultiplyKeywordSymbol))))
				{
				return KStream.theEmptyStream;
				}
				return cframe;
				//End of match-head
				
			}

			public Flowable BuildAdditiveExpr(Environment env, Globals globals)
			{
				
				
			    // Unlike the multiplicative build, this converts every operand. The full list S1,
			    // Expr, S2 is passed to the Segment binding, and the result goes to the MapSegment
			    // binding together with a new closure of id 4, which takes one value and applies
			    // DistributeTwipsToPixels to it. The operator obtained by evaluating (Functor,
			    // optimized env) is then applied to that result.
			    return env.lookupVariable(RuleSymbols.EvalSymbol)
				.apply(
				
				env.lookupVariable(RuleSymbols.FunctorSymbol)
				
				.crossCons(
				((Sexp) env.optimize())
				
				.crossCons(
				((Compound) Compound.nil)
				)
				)
				, null
				, globals)
				.apply(
				env.lookupVariable(RuleSymbols.MapSegmentSymbol)
				.apply(
				new SelectorFlow(4, env, globals)
				.crossCons(
				env.lookupVariable(RuleSymbols.SegmentSymbol)
				.apply(
				env.lookupVariable(RuleSymbols.S1Symbol)
				.crossAppend(
				env.lookupVariable(RuleSymbols.ExprSymbol)
				.crossCons(
				env.lookupVariable(RuleSymbols.S2Symbol)
				.crossAppend(
				((Compound) Compound.nil)
				)
				)
				)
				, null
				, globals)
				.crossCons(
				((Compound) Compound.nil)
				)
				)
				, null
				, globals)
				.crossAppend(
				((Compound) Compound.nil)
				)
				, null
				, globals);
			}

			public Flowable MatchAdditiveArgs(Compound exp, Environment env, Globals globals)
			{
				//new frame that holds the bindings of the match
				
				Frame newEnv = PairFrame.nil;
				
				// Exactly one argument is accepted. It is the whole operator expression, and its
				// match begins from an empty frame.
				if ((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))
				{
				//WRONG LENGTH
				return KStream.theEmptyStream;
				}
				
				return MatchAdditiveExpression(exp.car, newEnv, env, globals);
			}

			public Flowable MatchAdditiveExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result from wfeCheckExpression means no match. Otherwise the checked
				// value is matched as a Compound.
				if ((object) (exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return MatchAdditiveCompound((Compound) exp, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchAdditiveCompound(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((object) exp == (object) Compound.nil)
				{
				//WRONG LENGTH
				return KStream.theEmptyStream;
				}
				
				// The car must be the plus, minus or paren keyword. For each frame that matches,
				// label 9 runs the operand search on the cdr.
				return MatchAdditiveFunctor(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}

			public Flowable MatchAdditiveOperands(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				// The search starts with S1 empty, because iseg and exp both point at the first
				// operand.
				return MatchAdditiveSegment(((Compound) exp), ((Compound) exp), cframe, env, globals);
			}

			public Flowable MatchAdditiveSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// foldframe is the frame without S1. The label 8 continuation restarts from it, so
				// each alternative binds its own S1.
				Frame foldframe = cframe;
				Flowable value = null;
				
				//push a binding for the leading segment
				SegmentAtom seg = 
				new SegmentAtom(iseg, (Compound) exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.S1Symbol, ((Flowable) seg)));
				
				//we are going to find out how many values fits here
				while((object) exp != (object) Compound.nil)
				{
				//check the condition
				if (!((object) ((value = MatchAdditiveExpr(exp, cframe, env, globals))) == (object) KStream.theEmptyStream))
				{
				//return interleaving
				
				value = value
				
				.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, foldframe, env, globals }));
				
				//the freshly generated stream is the value
				
				return value
				;
				}
				exp = (Compound) exp.cdr;
				// Moving the end of the S1 segment already in cframe extends S1 to cover the
				// element that just failed the test.
				seg.setEnd(exp);
				}
				
				
				// exp is nil here, so this returns the empty stream.
				return 
				MatchAdditiveExpr(exp, cframe, env, globals)
				
				;
			}

			public Flowable MatchAdditiveExpr(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object) exp != (object) Compound.nil)
				{
				// The operand at the head must pass isType for PixelsToTwipsExpression. It is
				// bound as Expr, and the elements after it become S2.
				if (!(AMHelper.isType(RuleSymbols.PixelsToTwipsExpressionSymbol, exp.car, env, globals)))
				{
				//WRONG TYPE
				
				return KStream.theEmptyStream;
				}
				
				
				cframe = cframe.addBinding(new Binding(RuleSymbols.ExprSymbol, (Flowable) exp.car));
				
				exp = (Compound) exp.cdr;
				}
				else
				{
				//WRONG LENGTH
				return KStream.theEmptyStream;
				}
				
				return BindAdditiveRest(exp, exp, cframe, env, globals);
				
			}

			public Flowable BindAdditiveRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				//generate a segment atom
				
				
				cframe = cframe.addBinding(new Binding(RuleSymbols.S2Symbol, new SegmentAtom(((Compound) exp), ((Compound) Compound.nil))));
				
				return 
				cframe
				;
			}

			public Flowable MatchAdditiveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable evaltmp = null;
				evaltmp = MatchAdditiveOperator(exp, cframe, env, globals);
				{
					// Each operator frame that matches gets Functor bound to the operator
					// expression through label 7, for BuildAdditiveExpr to evaluate.
					return evaltmp
					.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
				}
			}

			public Flowable BindAdditiveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				//push a binding without checking for contradictions
				
				cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, ((Flowable) exp)));
				
				return 
				cframe
				;
			}

			public Flowable MatchAdditiveOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				//the frame kept for the alternative match
				Frame crushframe = cframe;
				//wether match or not
				Flowable realvalue = null;
				
				
				//we have to interleave a promise for the alternative match
				realvalue = MatchPlusKeyword(exp, cframe, env, globals);
				// Plus is tested first. Minus and then paren follow lazily through the label 6
				// promise, and all three start from the same unchanged frame.
				return realvalue
				
				.interleave(new GenericPromise(this, 6, new object[] { exp, crushframe, env, globals }));
				
			}

			public Flowable MatchParenKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				//MATCH_HEAD
				
				if (!(exp.equalp(RuleSymbols.ParenKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ParenKeywordSymbol))))
				{
				return KStream.theEmptyStream;
				}
				return cframe;
				//End of match-head
				
			}

			public Flowable MatchMinusKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				//MATCH_HEAD
				
				if (!(exp.equalp(RuleSymbols.MinusKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MinusKeywordSymbol))))
				{
				return KStream.theEmptyStream;
				}
				return cframe;
				//End of match-head
				
			}

			public Flowable MatchPlusKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				//MATCH_HEAD
				
				if (!(exp.equalp(RuleSymbols.PlusKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.PlusKeywordSymbol))))
				{
				return KStream.theEmptyStream;
				}
				return cframe;
				//End of match-head
				
			}

			#endregion
		}
		#pragma warning restore 0162
	}
}
