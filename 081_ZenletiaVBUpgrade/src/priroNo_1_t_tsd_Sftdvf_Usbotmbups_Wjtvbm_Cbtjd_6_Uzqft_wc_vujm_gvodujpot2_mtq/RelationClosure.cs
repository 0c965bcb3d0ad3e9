/*
 * Bundles four interpreted procedures into one closure class, and closureid picks which one apply
 * runs. The procedures are: a one-argument call that returns nil, a query that checks an
 * identifier's type and may log a message, a rewriter that takes an expression and a type symbol,
 * and a test that decides whether an expression resolves to a typed value or a known property.
 * apply binds the argument list into a Frame, adjoins it to the closure's environment, and runs
 * the body, which reads and defines variables there and calls procedures held in the environment
 * by symbol. Most pattern tests pair a Match method with a Bind method, and the caller compares
 * the result by reference with KStream.theEmptyStream. Stream continuations use flatmap with a
 * GenericInternalFunction whose label and state array come back through call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	/// <summary>
	/// Each instance runs one of four bodies chosen by closureid. Every body extends the
	/// environment held by the ClosureAtom base with the frame made from its arguments.
	/// </summary>
	[System.Serializable()]
	public class RelationClosure : ClosureAtom
	{
		/// <summary>
		/// Binder for closureid 3, which accepts only a one-element list. For (a) it returns a
		/// frame binding Exp to a. For () or (a b) it returns the empty stream, which apply treats
		/// as no match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe2 = PairFrame.nil;
			
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				cframe2 = cframe2.addBinding(new Binding(SymbolAtoms.Exp, exp.car));
				
				return cframe2;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Returns TRUE at once when the type symbol of Exp already has the TypeMarker shape. Only
		/// otherwise does it try the structural alternatives in ResolveAlternatives.
		/// </summary>
		public Flowable TryAlternatives(Environment env, Globals globals)
		{
			return (((object) ProveHeadGoal(env, globals).getHead()) == ((object) Globals.FALSE)) ? ResolveAlternatives(env, globals) : Globals.TRUE;
		}
		
		
		/// <summary>
		/// Gets the type symbol of Exp through the GetTypeSymbol operation of the symbol table and
		/// takes the first value. The result is TRUE only if that value is a TypeMarker form with
		/// exactly one argument, and the bindings from the match are not kept.
		/// </summary>
		public Flowable ProveHeadGoal(Environment env, Globals globals)
		{
			Sexp exp = MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil), 
                null, 
                globals).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			
			if(!(((object) (res = MatchPattern(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream)))
			{
				return Globals.TRUE;
			}
			
			res = PairFrame.nil;
			
			return Globals.FALSE;
		}
		
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the head is TypeMarker. A non-null result
		/// is cast to Compound so that its cdr, the argument list, can be checked.
		/// </summary>
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker)) != null)
			{
				return BindPatternVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds TypeName to the sole argument. A TypeMarker form with zero arguments, or with two
		/// or more, is rejected with the empty stream.
		/// </summary>
		public Flowable BindPatternVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeName, exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Tries three shapes of Exp in a fixed order and runs the first that matches: an IdMarker
		/// form with one argument, a DotMarker form with two, then a DotWithMarker form with one.
		/// Each match's frame is adjoined to env before its branch runs, so the names it bound
		/// (IdName; Parent and Prop; or Prop) are visible there. If no shape matches, the result is
		/// FALSE.
		/// </summary>
		public Flowable ResolveAlternatives(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolAtoms.Exp).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			bool tempCondition = 
                !(((object) (res = MatchHeadFrame(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream));
			
			if(tempCondition)
			{
				env = env.adjoin((Frame) res.getHead());
				return EvaluateGuardedGoal(env, globals);
			}
			
			tempCondition = !(((object) (res = MatchAlternativeFrame(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream));
			
			if(tempCondition)
			{
				env = env.adjoin((Frame) res.getHead());
				return EvaluateAssertion(env, globals);
			}
			
			tempCondition = !(((object) (res = MatchClauseBody(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream));
			
			if(tempCondition)
			{
				env = env.adjoin((Frame) res.getHead());
				// For the one-argument DotWithMarker form, it calls
				// GetFirstElementFromWithExpressionStack with no arguments and builds a DotMarker
				// expression from that value and the bound Prop. It passes that expression as the
				// only argument to ShouldExpandProp and returns the result unchanged.
				return env.lookupVariable(SymbolAtoms.ShouldExpandProp).apply(env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.Prop).crossCons(Compound.nil)), 
                    null, 
                    globals).crossCons(Compound.nil), 
                    null, 
                    globals);
			}
			
			res = PairFrame.nil;
			
			return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Same shape as MatchPattern, but keyed on DotWithMarker.
		/// </summary>
		public Flowable MatchClauseBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotWithMarker)) != null)
			{
				return BindClauseVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds Prop to the one argument of a DotWithMarker form, and rejects any other length.
		/// </summary>
		public Flowable BindClauseVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Prop, exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Handles the two-argument DotMarker form (Parent, Prop). It defines ParentType as the
		/// type symbol of Parent, then ParentAncestorType from ExpandDisjunction, and the order
		/// matters because ExpandDisjunction reads ParentType. ParentAncestorType is then compared
		/// with TypeMarker forms built on two constant arguments. If either comparison holds,
		/// ParentType is replaced by ParentAncestorType. The result is FALSE unless the final
		/// ParentType is a one-argument TypeMarker form; otherwise the property lookup in
		/// EvaluateNegatedGoal decides it.
		/// </summary>
		public Flowable EvaluateAssertion(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(
                SymbolAtoms.ParentType, 
                MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Parent).crossCons(Compound.nil), 
                null, 
                globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(
                SymbolAtoms.ParentAncestorType, 
                ExpandDisjunction(env, globals))).forceAllSolutions();
			
			// IsEqual, ParentAncestorType and TypeMarker are all fetched from env. TypeMarker is
			// applied to a one-element list to build the value that ParentAncestorType is compared
			// with.
			Flowable transformer = env.lookupVariable(SymbolAtoms.IsEqual);
			Flowable transformerExp = env.lookupVariable(SymbolAtoms.ParentAncestorType);
			Flowable transformerEnv = env.lookupVariable(SymbolAtoms.TypeMarker);
			Compound newPairArgument;
			// The one-element argument list is built on first use and kept in
			// Constants.AssertionArgumentPair. Later calls reuse that same Compound.
			if (Constants.AssertionArgumentPair!=null) newPairArgument=Constants.AssertionArgumentPair;
			else {
				newPairArgument = new Compound(Constants.AssertionArgument, Compound.nil);
				Constants.AssertionArgumentPair = newPairArgument;
			}
			Flowable transformationResults = transformer.apply(transformerExp.crossCons(
                transformerEnv.apply(newPairArgument, 
                    null, 
                    globals).crossCons(Compound.nil)), 
                null, 
                globals);

			// The comparison results are continued with label 4, which call routes to
			// ReduceCondition with env and globals taken from the state array. A FALSE head means
			// both comparisons failed, and ParentType is then left as it was.
			Flowable reducedResults = transformationResults.flatmap(
                new GenericInternalFunction(
                    this, 
                    4, 
                    new object[]{env, globals}));
			((((object) reducedResults.getHead()) == ((object) Globals.FALSE)) ? Compound.nil : 
                env.setVariable(
                    SymbolAtoms.ParentType, 
                    env.lookupVariable(SymbolAtoms.ParentAncestorType))).forceAllSolutions();
			
			// CheckGoalSucceeded reads ParentType, which may have just been replaced, so this test
			// has to come after the setVariable above.
			return (((object) CheckGoalSucceeded(env, globals).getHead()) == ((object) Globals.FALSE)) ? Globals.FALSE : EvaluateNegatedGoal(env, globals);
		}
		
		
		/// <summary>
		/// Returns TRUE when the first value of ParentType is a TypeMarker form with exactly one
		/// argument, and FALSE otherwise. The TypeName binding made by the match is dropped.
		/// </summary>
		public Flowable CheckGoalSucceeded(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolAtoms.ParentType).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			
			if(!(((object) (res = MatchGoal(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream)))
			{
				return Globals.TRUE;
			}
			
			res = PairFrame.nil;
			
			return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Keyed on TypeMarker, and the single-argument check happens in BindGoalVariable.
		/// </summary>
		public Flowable MatchGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker)) != null)
			{
				return BindGoalVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds TypeName to the one argument and rejects any other length.
		/// </summary>
		public Flowable BindGoalVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeName, exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Defines ParentTypeName as the complete name of ParentType, and falls back to
		/// Constants.DefaultTypeName when that name is not a string. It then looks up, in
		/// PropertiesTable, the key made by appending ParentTypeName, Constants.NameSeparator and
		/// the formatted Prop obtained through GetExpr of FormatExpression. It returns TRUE when
		/// Gethash gives a value for which IsNull does not hold, and FALSE otherwise.
		/// </summary>
		public Flowable EvaluateNegatedGoal(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(
                SymbolAtoms.ParentTypeName, 
                MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.ParentType).crossCons(Compound.nil), 
                null, 
                globals))).forceAllSolutions();
			
			// Replaces a complete name that is not a string before it becomes the first piece of
			// the lookup key.
			env.setVariable(
                SymbolAtoms.ParentTypeName, 
                (env.lookupVariable(SymbolAtoms.IsString).apply(env.lookupVariable(SymbolAtoms.ParentTypeName).crossCons(Compound.nil), 
                    null, 
                    globals).getHead() == Globals.FALSE) ? Constants.DefaultTypeName : env.lookupVariable(SymbolAtoms.ParentTypeName)).forceAllSolutions();
			
			Flowable tempConditionVariable;
			// The key is built as three pieces: for a name "A" and a formatted property "b", the
			// key is "A", then the separator, then "b".
			if (((object) env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.Gethash).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.ParentTypeName).crossCons(((Sexp) Constants.NameSeparator).crossCons(MUtils.the_sexecuting(SymbolAtoms.GetExpr, env.lookupVariable(SymbolAtoms.FormatExpression)).apply(env.lookupVariable(SymbolAtoms.Prop).crossCons(Compound.nil), 
                                    null, 
                                    globals).crossCons(Compound.nil))), 
                            null, 
                            globals).crossCons(env.lookupVariable(SymbolAtoms.PropertiesTable).crossCons(Compound.nil)), 
                        null, 
                        globals).crossCons(Compound.nil), 
                    null, 
                    globals).getHead() != Globals.FALSE)) {
				// A null lookup result becomes FALSE, and anything else gives TRUE.
				Flowable l = Globals.FALSE;
				tempConditionVariable = l;
			} else tempConditionVariable = Globals.TRUE;
			
			return tempConditionVariable;
		}
		
		
		/// <summary>
		/// Continuation for the first IsEqual result in EvaluateAssertion. A value that is not
		/// FALSE is passed through as the answer. FALSE triggers a second comparison, of
		/// ParentAncestorType against TypeMarker of Constants.ConditionArgument, whose values go
		/// through ReduceConstantCondition. The overall result is therefore FALSE only when both
		/// comparisons are FALSE.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic value is not accepted as a truth value here; it raises
			// UnknownErrorException instead of being passed on.
			if(arg.symbolicP())
			{
				throw new UnknownErrorException(
                    "Condition not reducible to constant");
			}
			
			if(((object) arg) == ((object) Globals.FALSE))
			{
				Flowable transformer = env.lookupVariable(SymbolAtoms.IsEqual);
				Flowable transformerExp = env.lookupVariable(SymbolAtoms.ParentAncestorType);
				Flowable transformerEnv = env.lookupVariable(SymbolAtoms.TypeMarker);
				Compound newPairArgument;
				// Cached in Constants.ConditionArgumentPair on first use, in the same way as the
				// assertion pair.
				if (Constants.ConditionArgumentPair!=null) newPairArgument=Constants.ConditionArgumentPair;
				else {
					newPairArgument = new Compound(Constants.ConditionArgument, Compound.nil);
					Constants.ConditionArgumentPair = newPairArgument;
				}
				Flowable transformationResults = transformer.apply(transformerExp.crossCons(
                    transformerEnv.apply(newPairArgument, 
                        null, 
                        globals).crossCons(Compound.nil)), 
                    null, 
                    globals);

				// Label 3 routes each value of the second comparison to ReduceConstantCondition,
				// with env and globals in the state array.
				return transformationResults.flatmap(
                    new GenericInternalFunction(
                        this, 
                        3, 
                        new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		
		/// <summary>
		/// Second-level continuation. It throws on a symbolic value and otherwise returns the value
		/// itself, FALSE included.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException(
                    "Condition not reducible to constant");
			}
			
			if(((object) arg) == ((object) Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		
		/// <summary>
		/// When the first value of ParentType is a one-argument TypeMarker form, it binds that
		/// argument as TypeName and returns GetAncestorAllSources applied to it. Otherwise it
		/// returns nil, which then becomes ParentAncestorType.
		/// </summary>
		public Flowable ExpandDisjunction(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolAtoms.ParentType).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			
			if(!(((object) (res = MatchDisjunctFrame(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame) res.getHead());
				return env.lookupVariable(SymbolAtoms.GetAncestorAllSources).apply(env.lookupVariable(SymbolAtoms.TypeName).crossCons(Compound.nil), 
                    null, 
                    globals);
			}
			
			res = PairFrame.nil;
			
			return Compound.nil;
		}
		
		
		/// <summary>
		/// Keyed on TypeMarker, and BindDisjunctVariable requires exactly one argument.
		/// </summary>
		public Flowable MatchDisjunctFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker)) != null)
			{
				return BindDisjunctVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds TypeName for the GetAncestorAllSources call in ExpandDisjunction.
		/// </summary>
		public Flowable BindDisjunctVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeName, exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Keyed on DotMarker, and BindAlternativePair then requires exactly two arguments.
		/// </summary>
		public Flowable MatchAlternativeFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotMarker)) != null)
			{
				return BindAlternativePair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// For (p q) it binds Parent to p and Prop to q. A list of any other length, as reported by
		/// Length(), gives the empty stream.
		/// </summary>
		public Flowable BindAlternativePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Parent, exp.car));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Prop, exp.car));
				
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Handles the one-argument IdMarker form. Container is defined from BuildSegmentGoal. When
		/// IsNull holds for Container the result is FALSE. Otherwise DotMarker is applied to
		/// (Container, Exp), and that expression is handed to ShouldExpandProp.
		/// </summary>
		public Flowable EvaluateGuardedGoal(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(
                SymbolAtoms.Container, 
                BuildSegmentGoal(env, globals))).forceAllSolutions();
			
			Flowable tempConditionVariable;
			if (((object) env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.Container).crossCons(Compound.nil), 
                    null, 
                    globals).getHead() != Globals.FALSE)) {
				Flowable l = Globals.FALSE;
				tempConditionVariable = l;
			} else tempConditionVariable = Globals.TRUE;
			
			// tempConditionVariable is FALSE exactly when IsNull held for Container, and in that
			// case the method stops here.
			if(((object) tempConditionVariable.getHead()) == ((object) Globals.FALSE))
			{
				return Globals.FALSE;
			}
			
			return env.lookupVariable(SymbolAtoms.ShouldExpandProp).apply(env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.Container).crossCons(env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil)), 
                    null, 
                    globals).crossCons(Compound.nil), 
                null, 
                globals);
		}
		
		
		/// <summary>
		/// Fetches the symbol-table info for IdMarker applied to IdName. If the info is a Bag form
		/// with at least one argument, its first argument is bound as Parent and the rest as a
		/// segment, and the result is IdMarker applied to Parent. Otherwise the result is nil.
		/// </summary>
		public Flowable BuildSegmentGoal(Environment env, Globals globals)
		{
			Sexp exp = MUtils.the_sexecuting(SymbolAtoms.GetInfo, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Compound.nil), 
                        null, 
                        globals).crossCons(Compound.nil), 
                    null, 
                    globals).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			
			if(!(((object) (res = MatchSegmentFrame(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame) res.getHead());
				return env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.Parent).crossCons(Compound.nil), 
                    null, 
                    globals);
			}
			
			res = PairFrame.nil;
			
			return Compound.nil;
		}
		
		
		/// <summary>
		/// Keyed on Bag. The split of the arguments into a head and a segment happens in
		/// BindSegmentHead.
		/// </summary>
		public Flowable MatchSegmentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Bag)) != null)
			{
				return BindSegmentHead(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Unlike most Bind methods here, it accepts any non-empty list. Both (p) and (p q r) bind
		/// Parent to p, and the remainder, () or (q r), goes on to BindSegmentTail.
		/// </summary>
		public Flowable BindSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(((object) exp) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Parent, exp.car));
				
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds SSymbol to a SegmentAtom that wraps the remaining arguments. The match therefore
		/// succeeds whenever BindSegmentHead has taken a first argument.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.SSymbol, 
                new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Keyed on IdMarker, and BindHeadVariable requires exactly one argument.
		/// </summary>
		public Flowable MatchHeadFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker)) != null)
			{
				return BindHeadVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds IdName, which BuildSegmentGoal later reads to fetch the symbol-table info.
		/// </summary>
		public Flowable BindHeadVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IdName, exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binder for closureid 2. It needs exactly two arguments: (e t) binds Exp to e and
		/// TypeSymbol to t, and any other length gives the empty stream.
		/// </summary>
		public Flowable BindRulePair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe2 = PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe2 = cframe2.addBinding(new Binding(SymbolAtoms.Exp, exp.car));
				
				exp = exp.cdr;
				
				cframe2 = cframe2.addBinding(new Binding(SymbolAtoms.TypeSymbol, exp.car));
				
				exp = exp.cdr;
				
				return cframe2;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Only forwards to RunRuleBody.
		/// </summary>
		public Flowable RunRulePair(Environment env, Globals globals)
		{
			return RunRuleBody(env, globals);
		}
		
		
		/// <summary>
		/// Rewrites Exp according to its shape, testing the IdMarker form first. A one-argument
		/// IdMarker form gives ExtendEnumName applied to (Value, TypeSymbol, Value). A two-argument
		/// PlusMarker form gives PlusMarker applied to the ParamContextRes results for both
		/// operands. Any other Exp is returned unchanged.
		/// </summary>
		public Flowable RunRuleBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolAtoms.Exp).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// The Value binding added by the flatmap continuation holds the whole matched
			// expression, which is why ExtendEnumName receives Value rather than the bound Name.
			bool tempCondition = 
                !(((object) (res = FlatmapRuleHead(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream));
			
			if(tempCondition)
			{
				env = env.adjoin((Frame) res.getHead());
				return env.lookupVariable(SymbolAtoms.ExtendEnumName).apply(env.lookupVariable(SymbolAtoms.Value).crossCons(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.Value).crossCons(Compound.nil))), 
                    null, 
                    globals);
			}
			
			tempCondition = !(((object) (res = FlatmapRuleTail(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream));
			
			if(tempCondition)
			{
				env = env.adjoin((Frame) res.getHead());
				// Each operand is passed with the same TypeSymbol to ParamContextRes before the
				// PlusMarker form is rebuilt. For operands x and y the result is
				// PlusMarker(ParamContextRes(x, TypeSymbol), ParamContextRes(y, TypeSymbol)).
				return env.lookupVariable(SymbolAtoms.PlusMarker).apply(env.lookupVariable(SymbolAtoms.ParamContextRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(Compound.nil)), 
                    null, 
                    globals).crossCons(env.lookupVariable(SymbolAtoms.ParamContextRes).apply(env.lookupVariable(SymbolAtoms.YSymbol).crossCons(env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(Compound.nil)), 
                        null, 
                        globals).crossCons(Compound.nil)), 
                    null, 
                    globals);
			}
			
			res = PairFrame.nil;
			
			// Adjoining an empty frame leaves the lookup of Exp resolving to the binding made by
			// BindRulePair.
			env = env.adjoin((Frame) res.getHead());
			
			return env.lookupVariable(SymbolAtoms.Exp);

		}
		
		
		/// <summary>
		/// Matches the PlusMarker shape and then, through flatmap with label 2, adds a Value
		/// binding for the whole expression to each resulting frame. The state array holds exp, env
		/// and globals in the order that call reads them.
		/// </summary>
		public Flowable FlatmapRuleTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retval = null;
			retval = MatchRuleHead(exp, cframe, env, globals);
			Flowable receiver = retval;

			return receiver.flatmap(
                new GenericInternalFunction(
                    this, 
                    2, 
                    new object[]{exp, env, globals}));

		}
		
		
		/// <summary>
		/// Continuation for label 2. Here exp is the original expression from state, not the
		/// matched argument list.
		/// </summary>
		public Flowable BindRuleTailFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Value, exp));
			
			return cframe;
		}
		
		
		/// <summary>
		/// Keyed on PlusMarker, and BindRuleHeadPair binds the two operands.
		/// </summary>
		public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PlusMarker)) != null)
			{
				return BindRuleHeadPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// For (x y) it binds XSymbol to x and YSymbol to y. Any other length fails.
		/// </summary>
		public Flowable BindRuleHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
				
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Same as FlatmapRuleTail, but for the one-argument IdMarker shape and continued with
		/// label 1.
		/// </summary>
		public Flowable FlatmapRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retval = null;
			retval = MatchRuleTail(exp, cframe, env, globals);
			Flowable receiver = retval;

			return receiver.flatmap(
                new GenericInternalFunction(
                    this, 
                    1, 
                    new object[]{exp, env, globals}));

		}
		
		
		/// <summary>
		/// Continuation for label 1, which makes the same Value binding as BindRuleTailFrame.
		/// </summary>
		public Flowable BindRuleTailPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Value, exp));
			
			return cframe;
		}
		
		
		/// <summary>
		/// Keyed on IdMarker, and BindRuleTailVariable requires exactly one argument.
		/// </summary>
		public Flowable MatchRuleTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker)) != null)
			{
				return BindRuleTailVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds Name to the one argument of an IdMarker form.
		/// </summary>
		public Flowable BindRuleTailVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Name, exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binder for closureid 1. The list must have exactly one element, and that element must
		/// itself be a one-argument IdMarker form. Its argument becomes IdName, so an IdMarker form
		/// with argument n gives IdName = n.
		/// </summary>
		public Flowable BindQueryGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe2 = PairFrame.nil;
			
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				return MatchQueryGoal(exp.car, cframe2, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the IdMarker head of the single query argument.
		/// </summary>
		public Flowable MatchQueryGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker)) != null)
			{
				return BindQueryVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds IdName and rejects an IdMarker form with any other number of arguments.
		/// </summary>
		public Flowable BindQueryVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IdName, exp.car));
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Defines IdType as nil and IdIsComModule as FALSE in the adjoined environment. It then
		/// asks IsFunType about the type symbol of IdMarker applied to IdName. A FALSE answer ends
		/// the query with TRUE; otherwise EvaluateQueryTail decides the result.
		/// </summary>
		public Flowable EvaluateQueryBody(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(
                SymbolAtoms.IdType, 
                Compound.nil)).forceAllSolutions();
			
			((Sexp) env.defineVariable(
                SymbolAtoms.IdIsComModule, 
                Globals.FALSE)).forceAllSolutions();
			
			return (((object) env.lookupVariable(SymbolAtoms.IsFunType).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, 
                            env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Compound.nil), 
                                        null, 
                                        globals).crossCons(Compound.nil), 
                                    null, 
                                    globals).crossCons(Compound.nil), 
                    null, 
                    globals).getHead() == Globals.FALSE)) ? Globals.TRUE : EvaluateQueryTail(env, globals);
		}
		
		
		/// <summary>
		/// Sets IdType to the type symbol of IdMarker applied to GetLastLeftSide of the
		/// identifier's complete name. The logging path is considered only when IsComReference
		/// holds for IdType and IdType is a TypeMarker form. In every other case the result is
		/// TRUE.
		/// </summary>
		public Flowable EvaluateQueryTail(Environment env, Globals globals)
		{
			env.setVariable(
                SymbolAtoms.IdType, 
                MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.GetLastLeftSide).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, 
                                    env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Compound.nil), 
                                                null, 
                                                globals).crossCons(Compound.nil), 
                                            null, 
                                            globals).crossCons(Compound.nil), 
                                    null, 
                                    globals).crossCons(Compound.nil), 
                            null, 
                            globals).crossCons(Compound.nil), 
                    null, 
                    globals)).forceAllSolutions();
			
			// CheckQueryResult runs only when IsComReference is not FALSE, so types that are not
			// references skip the TypeMarker check.
			if (
                (((object) env.lookupVariable(SymbolAtoms.IsComReference).apply(env.lookupVariable(SymbolAtoms.IdType).crossCons(Compound.nil), 
                            null, 
                            globals).getHead() == Globals.FALSE) ? Globals.FALSE : CheckQueryResult(env, globals)).getHead() != Globals.FALSE) {
				Flowable l;
				Flowable tempConditionVariable2;
				// tempConditionVariable2 is the negation of the current value of
				// IsMigratingWebclass.
				if (((object) env.lookupVariable(SymbolAtoms.IsMigratingWebclass).getHead()) != ((object) Globals.FALSE)) {
					l = Globals.FALSE;
					tempConditionVariable2 = l;
				} else tempConditionVariable2 = Globals.TRUE;
				Flowable tempConditionVariable3;
				// tempConditionVariable3 is TRUE only when all of these hold: IsMigratingWebclass
				// is FALSE, IsMultipleHashtable holds for the type symbol of IdType, the bag from
				// that symbol for IdName is not empty, IsBag holds for the identifier's info, and
				// the GlobalClasses entry for its bag reference is not equal to TRUE. Each else
				// pairs with the nearest unmatched if, and any failing test gives FALSE.
				if (
                    tempConditionVariable2.getHead() != Globals.FALSE) if (
                    env.lookupVariable(SymbolAtoms.IsMultipleHashtable).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.IdType).crossCons(Compound.nil), 
                            null, 
                            globals).crossCons(Compound.nil), 
                        null, 
                        globals).getHead() != Globals.FALSE) {
					Flowable tempConditionVariable4;
					// tempConditionVariable4 inverts IsEmptyBag, so an empty bag stops the chain.
					if (
						env.lookupVariable(SymbolAtoms.IsEmptyBag).apply(MUtils.the_sexecuting(SymbolAtoms.GetBag, MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, 
                                            env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.IdType).crossCons(Compound.nil), 
                                            null, 
                                            globals)).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Compound.nil), 
                                        null, 
                                        globals).crossCons(Compound.nil), 
                            null, 
                            globals).getHead() != Globals.FALSE) {
						l = Globals.FALSE;
						tempConditionVariable4 = l;
					} else tempConditionVariable4 = Globals.TRUE;
					if (
                        tempConditionVariable4.getHead() != Globals.FALSE) if (
                        env.lookupVariable(SymbolAtoms.IsBag).apply(MUtils.the_sexecuting(SymbolAtoms.GetInfo, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Compound.nil), 
                                null, 
                                globals).crossCons(Compound.nil), 
                            null, 
                            globals).crossCons(Compound.nil), 
                        null, 
                        globals).getHead() != Globals.FALSE) if (
                    env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Gethash).apply(env.lookupVariable(SymbolAtoms.GetBagReference).apply(MUtils.the_sexecuting(SymbolAtoms.GetInfo, 
                                        env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Compound.nil), 
                                        null, 
                                        globals).crossCons(Compound.nil), 
                                    null, 
                                    globals).crossCons(Compound.nil), 
                                null, 
                                globals).crossCons(env.lookupVariable(SymbolAtoms.GlobalClasses).crossCons(Compound.nil)), 
                            null, 
                            globals).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), 
                        null, 
                        globals).getHead() != Globals.FALSE) {
						l = Globals.FALSE;
						tempConditionVariable3 = l;
					} else tempConditionVariable3 = Globals.TRUE; else tempConditionVariable3 = Globals.FALSE; else tempConditionVariable3 = Globals.FALSE;
				} else tempConditionVariable3 = Globals.FALSE; else tempConditionVariable3 = Globals.FALSE;
				
				// LogEwi is called with LogmComExpressionNotSupported and
				// Constants.ComExpressionMessage only when every test above holds, and its result
				// is returned. Otherwise the result is TRUE.
				return (((object) tempConditionVariable3.getHead()) == ((object) Globals.FALSE)) ? Globals.TRUE : env.lookupVariable(SymbolAtoms.LogEwi).apply(env.lookupVariable(SymbolAtoms.LogmComExpressionNotSupported).crossCons(((Sexp) Constants.ComExpressionMessage).crossCons(Compound.nil)), 
                    null, 
                    globals);
			}
			
			return Globals.TRUE;
		}
		
		
		/// <summary>
		/// Returns TRUE when the first value of IdType is a TypeMarker form with any number of
		/// arguments, because BindResultSegment never fails.
		/// </summary>
		public Flowable CheckQueryResult(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolAtoms.IdType).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			
			if(!(((object) (res = MatchResultFrame(exp, cframe, env, globals))) == ((object) KStream.theEmptyStream)))
			{
				return Globals.TRUE;
			}
			
			res = PairFrame.nil; 	
			return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Keyed on TypeMarker, and every argument list is then accepted.
		/// </summary>
		public Flowable MatchResultFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker)) != null)
			{
				return BindResultTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable BindResultTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindResultSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds TSymbol to a SegmentAtom over the whole argument list.
		/// </summary>
		public Flowable BindResultSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.TSymbol, 
                new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Binder for closureid 0. It accepts exactly one argument and binds nothing, so the
		/// argument value is ignored and the empty frame is returned.
		/// </summary>
		public Flowable BindEmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe2 = PairFrame.nil;
			if((((object) exp) != ((object) Compound.nil)) && (((object) exp.cdr) == ((object) Compound.nil)))
			{
				return cframe2;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body for closureid 0, which gives nil regardless of the environment.
		/// </summary>
		public Flowable ReturnNilList(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects created in this class:
		/// the label chooses the method and the state array supplies its context. Labels 1 and 2
		/// expect {exp, env, globals} with arg as the frame. Labels 3 and 4 expect {env, globals}
		/// with arg as the value to reduce. Label 0 expects {globals}. A new label needs its state
		/// layout kept in step with the place that builds it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch(label)
			{
				case 4:
					retval = ReduceCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 3:
					retval = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 2:
					retval = BindRuleTailFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					retval = BindRuleTailPair((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					// Label 0 adjoins the frame to the closure's own env rather than to an env
					// taken from state. It keeps the result in the static
					// InternalFunction.addjoinresult before evaluating the query body there.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = EvaluateQueryBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}

			return retval;
		}
		/// <summary>
		/// Selects which of the four bodies apply runs. It is set by the constructor and carried
		/// over by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base class, and cid selects the body.
		/// </summary>
		public RelationClosure(int cid,Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Binds args with the binder for closureid and, on success, runs the matching body in env
		/// extended by the new frame. exp works as a mode flag. When exp is
		/// SymbolAtoms.Callxoperator, closureid 1 runs its body through flatmap with label 0, and a
		/// failed binding returns the empty stream. Otherwise a failed binding returns exp if it is
		/// a SymbolAtom and throws OutOfTheLanguageException if it is not.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable tempconditionvar = null;
			switch(closureid)
			{
				case 3:
					tempconditionvar = BindSingleArgument(args, env, globals);
					// Every binder reports a mismatch as the shared empty stream, tested by
					// reference.
					if(!(tempconditionvar == KStream.theEmptyStream))
					{
						retval = TryAlternatives(env.adjoin((Frame) tempconditionvar.getHead()), globals);
					}
					break;
				case 2:
					tempconditionvar = BindRulePair(args, env, globals);
					if(!(tempconditionvar == KStream.theEmptyStream))
					{
						retval = RunRulePair(env.adjoin((Frame) tempconditionvar.getHead()), globals);
					}
					break;
				case 1:
					tempconditionvar = BindQueryGoal(args, env, globals);
					if(!(tempconditionvar == KStream.theEmptyStream))
					{
						// Under Callxoperator, the frame stream is continued through call label 0,
						// so each frame runs EvaluateQueryBody. In other modes, the head of the
						// binding result is adjoined directly.
						if(!(exp == SymbolAtoms.Callxoperator))
						{
							retval = EvaluateQueryBody(env.adjoin((Frame) tempconditionvar.getHead()), globals);
						}
						else
						{
							Flowable res = tempconditionvar;
							retval = res.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
				case 0:
					tempconditionvar = BindEmptyFrame(args, env, globals);
					if(!(tempconditionvar == KStream.theEmptyStream))
					{
						retval = ReturnNilList(env.adjoin((Frame) tempconditionvar.getHead()), globals);
					}
					break;
			}

			// Reached when the binder for the chosen closureid failed. For an id outside 0 to 3,
			// tempconditionvar stays null, so this block is skipped and apply returns null.
			if(tempconditionvar == KStream.theEmptyStream)
			{
				if(exp == SymbolAtoms.Callxoperator)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;

		}
        /// <summary>
        /// Makes a closure with the same closureid over another environment. globals is passed as
        /// null, and the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
			return new RelationClosure(closureid,env, null);
        }
	}
}
