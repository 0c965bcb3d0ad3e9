/*
 * Defines a matcher that accepts a list whose head is one of five symbols, records bindings for
 * the list, and keeps the match only when a condition on it holds. smatch starts from an empty
 * frame. CheckExpression vets the expression, EvaluateHead tries the five head symbols as
 * interleaved alternatives, EvaluateSegment binds the tail to Rest, and AddExpressionBinding binds
 * the whole expression to Ref. Each frame survives only if EvaluateWhenFalse, run in the caller's
 * environment adjoined with that frame, yields a value other than FALSE. Every continuation is a
 * GenericInternalFunction or GenericPromise carrying a label and a state array, and call routes
 * each label to the next step.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// env, globals and type are assigned but not declared here, so they are inherited from
	/// Property; the constructor fills all three.
	/// </summary>
	[System.Serializable]
	public class ConditionForm:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		
		/// <summary>
		/// Computes the match condition for a frame already adjoined to env. The rule chain started
		/// by HasMatch yields a value; when that value is not FALSE, the answer is FALSE if
		/// IsRefToAClass holds for Ref and TRUE otherwise. So TRUE needs at least one rule to hold
		/// and Ref not to be a class reference.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWhenFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				// getHead takes the first value of the chain's stream; labels 9 to 6 run
				// ReduceFirstRule, ReduceSecondRule, ReduceThirdRule and ReduceFalseLiteral in
				// that order.
				if (HasMatch(env, globals).flatmap(new GenericInternalFunction(this,(int) 9,new object[] {env, globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// IsRefToAClass is looked up in env and applied to the one-element list (Ref),
					// built by consing the Ref value onto Compound.nil.
					if (env.lookupVariable(Symbols.IsRefToAClass).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable DYNVH_Return = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						return DYNVH_Return;
					}
					else
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Adds nothing to DispatchExpression; both return the same stream of frames.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				return DispatchExpression(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// First rule of the chain. It reads the Ref value that AddExpressionBinding put into the
		/// adjoined frame and turns MatchType's stream result into the constant TRUE or FALSE, so
		/// the next rule can compare by reference.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Ref).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aResult = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
				// Any result other than the empty stream counts as a match; the frame MatchType
				// returns is not used further.
				if ((aResult = MatchType(exp, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				aResult = PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Returns the given frame unchanged when AMHelper.isType reports expr to be of type
		/// Vb6AssignableParamByRef; the empty stream is the failure signal throughout this class.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (!AMHelper.isType(Symbols.Vb6AssignableParamByRef, expr, env, globals))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable DYNVH_Return = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					return DYNVH_Return;
				}
				else
				return cframe;
			}
		}
		
		/// <summary>
		/// Short-circuit step of the rule chain. A non-FALSE arg from HasMatch is returned as the
		/// answer and no later rule runs. Only FALSE moves on to the HashMultiElemIncludes test,
		/// whose stream label 8 feeds to ReduceSecondRule. A symbolic arg raises
		/// UnknownErrorException.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				if (arg.symbolicP())
				{
					throw
					new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
				}
				// Compared by reference with the shared Globals.FALSE, so every other non-symbolic
				// value counts as success.
				if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// The argument list is built with nested crossCons ending in Compound.nil: the
					// IsAFieldWithAsNew value, the result of applying GetCompleteName (obtained
					// via MUtils.the_sexecuting with the SymbolTable value) to (Ref), and the
					// PropertiesTable value.
					return env.lookupVariable(Symbols.HashMultiElemIncludes).apply(env.lookupVariable(Symbols.IsAFieldWithAsNew).crossCons(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.PropertiesTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this,(int) 8,new object[] {env, globals}));
				}
				else
				return arg;
			}
		}
		
		/// <summary>
		/// Same shape as ReduceFirstRule. A non-FALSE arg passes through. On FALSE,
		/// WillVariableReferenceBecomeProperty is applied to (Ref) and the result continues through
		/// label 7 to ReduceThirdRule.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSecondRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				if (arg.symbolicP())
				{
					throw
					new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
				}
				if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return env.lookupVariable(Symbols.WillVariableReferenceBecomeProperty).apply(env.lookupVariable(Symbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new GenericInternalFunction(this,(int) 7,new object[] {env, globals}));
				}
				else
				return arg;
			}
		}
		
		/// <summary>
		/// On FALSE, falls back to the last rule, HasEmptyMatch, whose TRUE or FALSE label 6 hands
		/// to ReduceFalseLiteral.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceThirdRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				if (arg.symbolicP())
				{
					throw
					new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
				}
				if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return HasEmptyMatch(env, globals).flatmap(new GenericInternalFunction(this,(int) 6,new object[] {env, globals}));
				}
				else
				return arg;
			}
		}
		
		/// <summary>
		/// Mirrors HasMatch, but tests the Ref value with MatchSymbol, which checks the type
		/// Vb6FieldToProperty.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasEmptyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Ref).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aResult = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
				if ((aResult = MatchSymbol(exp, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				aResult = PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Same pattern as MatchType, with type Vb6FieldToProperty: the frame on success, the empty
		/// stream on failure.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (!AMHelper.isType(Symbols.Vb6FieldToProperty, expr, env, globals))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable DYNVH_Return = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					return DYNVH_Return;
				}
				else
				return cframe;
			}
		}
		
		/// <summary>
		/// End of the chain. Both branches return a value identical to arg, because FALSE yields
		/// the same Globals.FALSE object. Its effect beyond passing the value through is the
		/// symbolic check that throws.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (arg.symbolicP())
				{
					throw
					new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
				}
				if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					return arg;
				}
				else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Runs the shape check, then uses label 5 to add a Ref binding to every frame it produced.
		/// The state captures this method's exp, so Ref holds the expression as passed in, not the
		/// value wfeCheckExpression returns inside CheckExpression.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nCFrame = null;
				
				nCFrame = CheckExpression(exp, cframe, env, globals);
				
				return nCFrame.flatmap(new GenericInternalFunction(this,(int) 5,new object[] {exp, env, globals}));
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				// The frame returned by addBinding is itself returned as a Flowable, acting as a
				// one-frame result.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, exp));
				return cframe;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				// A null from wfeCheckExpression rejects exp with the empty stream. Any non-null
				// result is cast to Compound, so a non-compound value would throw
				// InvalidCastException.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return  EvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Splits a non-empty list. The head (car) goes through the five symbol tests, and label 4
		/// passes each accepted frame, together with the tail (cdr), to EvaluateSegment. The empty
		/// list Compound.nil matches nothing.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return  EvaluateHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,(int) 4,new object[] {exp.cdr, env, globals}));
				}
				else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				// The tail is bound as a segment with no check on its length, so any tail is
				// accepted, including Compound.nil.
				return AddSegmentBinding(exp, exp, cframe, env, globals);
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				// Rest becomes a SegmentAtom that spans the tail up to Compound.nil; for example,
				// for (h a b) Rest covers (a b).
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
		}
		
		/// <summary>
		/// Tries the head against IdSymbol, DotSymbol, DotWithSymbol, CallSymbol and
		/// ValInArraySymbol in that order. The first test runs at once; each later test sits in a
		/// GenericPromise (labels 3 down to 0) that interleave draws on. Each test returns the
		/// incoming frame or the empty stream, so the head adds no bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				// The promise captures this frame, so every later test starts from the same
				// bindings as the first.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame nCFrame = cframe;
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nResult =null;
				
				nResult = IsAndClause(exp, cframe, env, globals);
				
				return nResult.interleave(new GenericPromise(this,(int) 3,new object[] {exp, nCFrame, env, globals}));
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsElseClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				// Accepts exp when it equals ValInArraySymbol, either directly or as the inner
				// expression of a typed expression. Because of the &&, getExpression is called
				// only when typedExpressionp holds.
				if (!(exp.equalp(Symbols.ValInArraySymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ValInArraySymbol))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsArrowClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				// Same test against CallSymbol; this is the alternative tried just before
				// IsElseClause.
				if (!(exp.equalp(Symbols.CallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CallSymbol))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUnlessClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				// Same test against DotWithSymbol.
				if (!(exp.equalp(Symbols.DotWithSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DotWithSymbol))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsOrClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				// Same test against DotSymbol.
				if (!(exp.equalp(Symbols.DotSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DotSymbol))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsAndClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
{
				// Same test against IdSymbol; EvaluateHead runs this alternative eagerly.
				if (!(exp.equalp(Symbols.IdSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IdSymbol))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher. arg is the value fed to the continuation, such as a frame or a
		/// rule result, and state is the array built where the continuation was created. The state
		/// indexes must match that array; for example, label 5 expects {exp, env, globals}.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nResult =null;
			
			switch (label) {
				// Filters one candidate frame, arg. The condition runs in env adjoined with the
				// frame, and the frame survives only if the condition is not FALSE. A singleton
				// result is checked directly; for example, a TRUE singleton returns the frame at
				// once.
				case 11:
				
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = null;
					
					// An empty condition stream drops the frame.
					if ((result1 = EvaluateWhenFalse(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1])) == KStream.theEmptyStream)
					{
						nResult = KStream.theEmptyStream;
					}
					else
					if (result1.isSingletonStream())
					{
						if (result1 != Globals.FALSE)
						{
							return arg;
						}
						else
						nResult=KStream.theEmptyStream;
					}else {
						// result1, not the still-null nResult, is flat-mapped here.
						nResult = result1.flatmap( new GenericInternalFunction(this, 10, new object[] {arg}));
					}
						
					
					break;
				
				case 10:
				
					// Keeps the captured frame (state[0]) only for values other than
					// FALSE; FALSE drops the frame by returning the empty stream.
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						nResult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
					break;
				
				// Labels 9 to 6 form the rule chain of EvaluateWhenFalse: each receives the
				// previous rule's value as arg, with {env, globals} as state.
				case 9:
				
					nResult = ReduceFirstRule((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				
				case 8:
				
					nResult = ReduceSecondRule((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				
				case 7:
				
					nResult = ReduceThirdRule((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				
				case 6:
				
					nResult = ReduceFalseLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					
					break;
				
				// Label 5 comes from DispatchExpression: arg is a frame from CheckExpression, and
				// state[0] is the original expression.
				case 5:
				
					nResult = AddExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					
					break;
				
				// Label 4 comes from EvaluateCompound: arg is the frame accepted by the head test,
				// and state[0] is the list tail.
				case 4:
				
					nResult = EvaluateSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					
					break;
				
				// Labels 3 to 1 each run one head test and interleave it with a promise for the
				// next lower label, passing the same four-element state on.
				case 3:
				
					nResult = IsOrClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, (int) 2, new object[] {state[0], state[1], state[2], state[3]}));
					
					break;
				
				case 2:
				
					nResult = IsUnlessClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, (int) 1, new object[] {state[0], state[1], state[2], state[3]}));
					
					break;
				
				case 1:
				
					nResult = IsArrowClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, (int) 0, new object[] {state[0], state[1], state[2], state[3]}));
					
					break;
				
				// Label 0 is the last head test and creates no further promise.
				case 0:
				
					nResult = IsElseClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
					break;
				
			}
			// Reached by every case except the early returns in cases 11 and 10; a label outside 0
			// to 11 returns null.
			return nResult;
		}
		/// <summary>
		/// Registers this instance in e under Symbols.VbBackAssignableParamByRef and records the
		/// same symbol as its type.
		/// </summary>
		public ConditionForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = Symbols.VbBackAssignableParamByRef;
			this.env.defineVariable(Symbols.VbBackAssignableParamByRef, this);
		}
		
		/// <summary>
		/// Matching entry point. It yields a stream of frames, each binding Ref to exp and Rest to
		/// its tail, and keeps only frames whose condition holds; an exp that fails any step yields
		/// the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aResult = null;
			
			// Matching starts from an empty frame, so Ref and Rest are the only bindings this
			// class adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			
			// Label 11 captures the env and globals passed to smatch, not the constructor's
			// fields, so the condition runs in the caller's environment extended with each frame.
			aResult = EvaluateExpression(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this,(int) 11,new object[] {env, globals}));
			
			return aResult;
		}
	}
}
