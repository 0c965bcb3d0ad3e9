/*
 * Matches expressions made of Bang forms, and translates a function call through a fixed sequence
 * of strategies that share state via environment variables. The matching half scans a list and
 * binds IsBang to a SegmentAtom covering the consumed elements; it succeeds only when every
 * element is a Bang form without arguments. The translation half starts at TranslateFunctionCall,
 * which defines the working variables and then walks a chain of steps. Each step stores a
 * candidate in Temp and returns it unless IsNull reports it as null. The last step dispatches on
 * the functor type through ordered pattern matchers, and one branch continues through
 * AddParamListIfNeeded into TranslateDefaultProperty. If no matcher applies in either dispatch,
 * OutOfTheLanguageException is thrown.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Evaluation3{
	[Serializable()] 
	public partial class DefineForm : ClosureAtom
	{
		
		/// <summary>
		/// Matches exp as a single Bang segment, starting from an empty frame; the list to scan and
		/// the segment start are the same compound.
		/// </summary>
		public Flowable MatchBangForm(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			return MatchBangSegment(exp, exp, cframe, env, globals);
		}

		
		/// <summary>
		/// Consumes elements from the front of exp while each one matches, and records the consumed
		/// span in a SegmentAtom bound to IsBang. A single failing element makes the whole segment
		/// fail, because CompleteSegment returns the empty stream while elements remain.
		/// </summary>
		public Flowable MatchBangSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			
			Flowable result = null;
			// bindings keeps the incoming frame for matching elements, while cframe below becomes
			// the frame handed to CompleteSegment; elements are matched against bindings, not
			// against the frame holding IsBang.
			Frame bindings = cframe;
			// Built from iseg and exp; setEnd below moves it to the remaining list after each
			// matched element.
			SegmentAtom closure = new SegmentAtom(iseg, exp);
			// The binding is added once, before the loop, so both CompleteSegment calls below
			// receive a frame that holds it.
			cframe = ((Frame) (cframe.addBinding(new Binding(((SymbolAtom) (WellKnownSymbols.IsBang)), ((Flowable) (closure)))) ) );
			
			
			while (exp != Compound.nil)
			{
				
				// The empty stream signals failure; any other stream holds one or more candidate
				// frames.
				if ((result = MatchBangElement(exp.car, bindings, env, globals)) != KStream.theEmptyStream)
				{
					
					exp = exp.cdr;
					// With one candidate the loop continues in place with that frame. With
					// several, the rest of the segment is passed to a delayed call through
					// flatmap, so each candidate is continued on its own.
					if (result.isSingletonStream())
					{
						bindings = ((Frame) (((Flowable) (result.getHead())) ) );
					}
					else
					{
						 // exp has already been advanced, so the captured state starts at the next
						 // element; iseg is captured so the segment start is kept.
						 return ((Flowable)result).flatmap(((InternalFunction)(((InternalFunction)(new GenericInternalFunction((DelayedCallInterface) this, ((int) (35)), (new object[] {exp, iseg, env, globals}))) ))) );
					}
				}
				else
				{
					
					// exp is not nil here, so CompleteSegment yields the empty stream.
					return CompleteSegment(exp, cframe, env, globals);
				}
				// Runs only after a successful element and records the list that remains after it.
				closure.setEnd(exp);
			}
			
			
			// Reached only with exp nil, so this returns cframe with the IsBang binding.
			return CompleteSegment(exp, cframe, env, globals);
		}

		
		public Flowable MatchBangElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// No element shape other than a Bang form is accepted.
			return MatchBangFunctor(exp, cframe, env, globals);
		}

		
		/// <summary>
		/// Succeeds with cframe only when nothing is left to match.
		/// </summary>
		public Flowable CompleteSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return ((Flowable) (cframe) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		
		public Flowable MatchBangFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			// The helper's result replaces exp, and null means exp is not a Bang form. For a Bang
			// form with no arguments the cdr is nil and the match succeeds; any argument makes the
			// cdr non-nil and the match fails.
			if ((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(((Sexp) (exp)), ((Sexp) (WellKnownSymbols.Bang))))) )!= null)
			{
				return MatchNoArguments(((Compound) (((Compound) (exp)) ).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		
		public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return ((Flowable) (cframe) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Each working variable is defined and then forced with forceAllSolutions, so it is
		/// evaluated at once and in this order. RunMainProgram therefore sees Temp,
		/// DefinitiveFunctorReference, FuncName and BaseVar already defined, and MigExcep is
		/// computed after LeftSide. PlaceholderCompound11 is built on first use and cached in
		/// VbNameTable.
		/// </summary>
		public Flowable TranslateFunctionCall(Environment env, Globals globals)
		{
			
			
			((Sexp) (env.defineVariable(WellKnownSymbols.Temp, ((Flowable) (Compound.nil)) )) ).forceAllSolutions();
			
			((Sexp) (env.defineVariable(WellKnownSymbols.DefinitiveFunctorReference, ((Flowable) (Compound.nil)) )) ).forceAllSolutions();
			
			((Sexp) (env.defineVariable(WellKnownSymbols.FuncName, ((Flowable) (VbNameTable.EmptyString)) )) ).forceAllSolutions();
			
			((Sexp) (env.defineVariable(WellKnownSymbols.BaseVar, env.lookupVariable(WellKnownSymbols.AmpId).apply(((Compound) (VbNameTable.PlaceholderCompound11 != null ? VbNameTable.PlaceholderCompound11 : (VbNameTable.PlaceholderCompound11 = new Compound(((Sexp) (VbNameTable.UnresolvedMarker)), ((Compound) (Compound.nil)) ))) ), null, globals))) ).forceAllSolutions();
			
			((Sexp) (env.defineVariable(WellKnownSymbols.LeftSide, RunMainProgram(env, globals))) ).forceAllSolutions();
			
			((Sexp) (env.defineVariable(WellKnownSymbols.MigExcep, env.lookupVariable(WellKnownSymbols.GetMappingForWebclassPropException).apply(env.lookupVariable(WellKnownSymbols.Self).crossCons(((Flowable) (Compound.nil)) ), null, globals))) ).forceAllSolutions();
			
			// Each step returns the first Temp that IsNull does not report as null; otherwise it
			// falls through to the next step.
			return ReturnMigrationException(env, globals);
		}

		
		public Flowable ReturnMigrationException(Environment env, Globals globals)
		{
			
			
			// Each step wraps env in a new Environment before assigning Temp, and passes that
			// wrapped env to the next step.
			env = new Environment(env);
			
			((Sexp) (env.setVariable(WellKnownSymbols.Temp, env.lookupVariable(WellKnownSymbols.MigExcep))) ).forceAllSolutions();
			
			// Temp is returned only when the head of IsNull is identical to Globals.FALSE; any
			// other head moves on to ReturnInitialization.
			return (((Flowable) (env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Temp).crossCons(((Flowable) (Compound.nil)) ), null, globals))).getHead()) == ((Flowable) (Globals.FALSE)) ?  env.lookupVariable(WellKnownSymbols.Temp) : ((Flowable) (ReturnInitialization(env, globals)) ) ;
		}

		
		public Flowable ReturnInitialization(Environment env, Globals globals)
		{
			
			
			env = new Environment(env);
			
			((Sexp) (env.setVariable(WellKnownSymbols.Temp, ((((Flowable) (RunQueryAndTest(env, globals))).getHead()) == ((Flowable) (Globals.FALSE)) ? Compound.nil : RunInitialization(env, globals)))) ).forceAllSolutions();
			
			return (((Flowable) (env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Temp).crossCons(((Flowable) (Compound.nil)) ), null, globals))).getHead()) == ((Flowable) (Globals.FALSE)) ?  env.lookupVariable(WellKnownSymbols.Temp) : ((Flowable) (ReturnWordBasicTranslation(env, globals)) ) ;
		}

		
		public Flowable ReturnWordBasicTranslation(Environment env, Globals globals)
		{
			
			
			env = new Environment(env);
			
			// Short-circuits. The complete name of LeftSide, looked up in the table named by
			// SymbolTableName, is compared with WordBasicName. FuncName is tested with IsString
			// only on a match; otherwise the value is Globals.FALSE.
			Flowable isWordBasicCall = ((Flowable) (env.lookupVariable(WellKnownSymbols.IsEqual).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteName, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.LeftSide).crossCons(((Flowable) (Compound.nil))), null, globals).crossCons(((Sexp) (VbNameTable.WordBasicName)).crossCons(((Flowable) (Compound.nil)))), null, globals).getHead())) == ((Flowable) (Globals.FALSE)) ? ((Flowable) (Globals.FALSE)) : env.lookupVariable(WellKnownSymbols.IsString).apply(env.lookupVariable(WellKnownSymbols.FuncName).crossCons(((Flowable) (Compound.nil))), null, globals);
			
			((Sexp) (env.setVariable(WellKnownSymbols.Temp, ((Flowable) (isWordBasicCall.getHead())) == ((Flowable) (Globals.FALSE)) ? ((Flowable) (Compound.nil)) : InitializeDefinitions(env, globals)))).forceAllSolutions();
			
			// When InitializeDefinitions was skipped, Temp is nil and goes through the same IsNull
			// test before TranslateByFunctorType is reached.
			return (((Flowable) (env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Temp).crossCons(((Flowable) (Compound.nil)) ), null, globals))).getHead()) == ((Flowable) (Globals.FALSE)) ?  env.lookupVariable(WellKnownSymbols.Temp) : ((Flowable) (TranslateByFunctorType(env, globals)) ) ;
		}

		
		/// <summary>
		/// Tries the matchers in a fixed order, each starting from an empty frame. The first
		/// non-empty stream wins, and only its head frame is adjoined to env, so its bindings
		/// (FunctionRef, Exps) feed the output. Reordering the branches changes which translation a
		/// functor type matching several patterns receives.
		/// </summary>
		public Flowable TranslateByFunctorType(Environment env, Globals globals)
		{
			
			Flowable result = null;
			Frame bindings = PairFrame.nil;
			// GetFunctorType is applied with no arguments, and only its first solution is used.
			Sexp matcher = ((Sexp) (env.lookupVariable(WellKnownSymbols.GetFunctorType).apply(((Flowable) (Compound.nil)) , null, globals).getHead()) );
			if ((result = InterleaveRest(((Sexp) (matcher)) , bindings, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) (((Flowable) (result.getHead())) ) ));
				// Exps is spliced with crossAppend, so AmpValInArray receives FunctionRef followed
				// by each element of Exps instead of the list as one argument.
				return env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.AmpValInArray).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossAppend(((Flowable) (Compound.nil)) )), null, globals).crossCons(((Flowable) (Compound.nil)) ), null, globals);
			}
			else
			{
				// The ForwardMatch candidates pass through a delayed call on this object with env
				// and globals captured. The branch is taken only if the flatmapped stream is
				// non-empty, and it builds the same output as the InterleaveRest branch.
				if ((result = ((Flowable) (ForwardMatch(((Sexp) (matcher)) , bindings, env, globals)) ).flatmap(((InternalFunction) (((InternalFunction)(new GenericInternalFunction((DelayedCallInterface) this, ((int) (15)), (new object[] {env, globals}))) ))) )) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) (((Flowable) (result.getHead())) ) ));
					return env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.AmpValInArray).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossAppend(((Flowable) (Compound.nil)) )), null, globals).crossCons(((Flowable) (Compound.nil)) ), null, globals);
				}
				else
				{
					if ((result = MatchVariablePattern(((Sexp) (matcher)) , bindings, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin(((Frame) (((Flowable) (result.getHead())) ) ));
						// The variable pattern yields a MapCall of FunctionRef alone; Exps is not
						// used.
						return env.lookupVariable(WellKnownSymbols.MapCall).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(((Flowable) (Compound.nil)) ), null, globals);
					}
					else
					{
						if ((result = MatchPairPattern(((Sexp) (matcher)) , bindings, env, globals)) != KStream.theEmptyStream)
						{
							env = env.adjoin(((Frame) (((Flowable) (result.getHead())) ) ));
							return ExpandMatchRules(env, globals);
						}
						else
						{
							if ((result = MatchRepeatPattern(((Sexp) (matcher)) , bindings, env, globals)) != KStream.theEmptyStream)
							{
								env = env.adjoin(((Frame) (((Flowable) (result.getHead())) ) ));
								// ForceArgTypes receives FunctionRef and Exps as two arguments.
								// FixArrayIndexes receives FunctionRef and that result, and the
								// elements of its result are spliced after ResArrow of FunctionRef
								// as arguments of ValInArrayKeyword.
								return env.lookupVariable(WellKnownSymbols.ValInArrayKeyword).apply(env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(((Flowable) (Compound.nil)) ), null, globals).crossCons(((Flowable) (env.lookupVariable(WellKnownSymbols.FixArrayIndexes).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(((Flowable) (Compound.nil)) )), null, globals).crossCons(((Flowable) (Compound.nil)) )), null, globals).crossAppend(((Flowable) (Compound.nil)) )) )), null, globals);
							}
							else
							{
								// As in the ForwardMatch branch, the candidates from
								// EvaluateFormDelegate pass through a delayed call with env and
								// globals captured.
								if ((result = ((Flowable) (EvaluateFormDelegate(((Sexp) (matcher)) , bindings, env, globals)) ).flatmap(((InternalFunction) (((InternalFunction)(new GenericInternalFunction((DelayedCallInterface) this, ((int) (22)), (new object[] {env, globals}))) ))) )) != KStream.theEmptyStream)
								{
									env = env.adjoin(((Frame) (((Flowable) (result.getHead())) ) ));
									// Builds a FuncallKeyword whose target is a DotKeyword joining
									// a CastKeyword (ResArrow of FunctionRef with
									// ConstructorKeyword of SystemArrayName) and IdKeyword of
									// GetValueName, followed by the spliced elements of ForceTypes
									// applied to AmpLong() and Exps. Both one-element compounds
									// are cached in VbNameTable on first use.
									return env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.CastKeyword).apply(env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(((Flowable) (Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ConstructorKeyword).apply((VbNameTable.PlaceholderCompound05 != null ? VbNameTable.PlaceholderCompound05 : (VbNameTable.PlaceholderCompound05 = new Compound(((Sexp) (VbNameTable.SystemArrayName)), ((Compound) (Compound.nil))))), null, globals).crossCons(((Flowable) (Compound.nil)))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply((VbNameTable.PlaceholderCompound04 != null ? VbNameTable.PlaceholderCompound04 : (VbNameTable.PlaceholderCompound04 = new Compound(((Sexp) (VbNameTable.GetValueName)), ((Compound) (Compound.nil))))), null, globals).crossCons(((Flowable) (Compound.nil)))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceTypes).apply(env.lookupVariable(WellKnownSymbols.AmpLong).apply(((Flowable) (Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(((Flowable) (Compound.nil)))), null, globals).crossAppend(((Flowable) (Compound.nil)))), null, globals);
								}
								else
								{
									if ((result = ExpandAndFlatten(((Sexp) (matcher)) , bindings, env, globals)) != KStream.theEmptyStream)
									{
										env = env.adjoin(((Frame) (((Flowable) (result.getHead())) ) ));
										// This is the only branch that continues to parameter-list
										// handling and default-property translation.
										return AddParamListIfNeeded(env, globals);
									}
									else
									{
										// When no functor-type pattern matches, failure is
										// reported by throwing rather than by returning the empty
										// stream.
										throw new OutOfTheLanguageException(((Flowable) (VbNameTable.MatchCaseName)) );
									}
								}
							}
						}
					}
				}
			}
		}

		
		public Flowable AddParamListIfNeeded(Environment env, Globals globals)
		{
			
			Flowable needsParamList;
			// The && chain short-circuits, so EvaluateIsTruthy, EvaluatePredicateTrue and the hash
			// lookup run only while every earlier guard holds. The last guard requires that the
			// complete sub name of FunctionRef has no entry in PropertiesTable.
			if (((Flowable) (env.lookupVariable(WellKnownSymbols.HasParams).getHead())) != ((Flowable) (Globals.FALSE))
				&& ((Flowable) (EvaluateIsTruthy(env, globals).getHead())) != ((Flowable) (Globals.FALSE))
				&& ((Flowable) (EvaluatePredicateTrue(env, globals).getHead())) != ((Flowable) (Globals.FALSE))
				&& ((Flowable) (env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Gethash).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(((Flowable) (Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.PropertiesTable).crossCons(((Flowable) (Compound.nil)))), null, globals).crossCons(((Flowable) (Compound.nil))), null, globals).getHead())) != ((Flowable) (Globals.FALSE)))
			{
				// Inverts GetIfHasMap: a parameter list is needed only when no map is found for
				// the complete sub name and FunctionRef.
				needsParamList = ((Flowable) (env.lookupVariable(WellKnownSymbols.GetIfHasMap).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(((Flowable) (Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(((Flowable) (Compound.nil)))), null, globals).getHead())) != ((Flowable) (Globals.FALSE)) ? ((Flowable) (Globals.FALSE)) : ((Flowable) (Globals.TRUE));
			}
			else
			{
				needsParamList = ((Flowable) (Globals.FALSE));
			}
			
			((Sexp) (((Flowable) (needsParamList.getHead())) == ((Flowable) (Globals.FALSE)) ? ((Flowable) (Globals.TRUE)) : ((Flowable) (env.setVariable(WellKnownSymbols.FunctionRef, env.lookupVariable(WellKnownSymbols.AmpCall).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(env.lookupVariable(WellKnownSymbols.AmpParamList).apply(((Flowable) (Compound.nil)), null, globals).crossCons(((Flowable) (Compound.nil)))), null, globals)))))).forceAllSolutions();
			
			// FunctionRef may have been wrapped with AmpCall and AmpParamList above, so the
			// default-property lookup sees the wrapped call.
			return TranslateDefaultProperty(env, globals);
		}

		
		public Flowable TranslateDefaultProperty(Environment env, Globals globals)
		{
			
			Flowable result = null;
			// GetDefaultPropForCall receives TypeSymbol, FunctionRef and HasParams, and its first
			// solution is the value matched below.
			Sexp matcher = ((Sexp) (env.lookupVariable(WellKnownSymbols.GetDefaultPropForCall).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(env.lookupVariable(WellKnownSymbols.HasParams).crossCons(((Flowable) (Compound.nil)) ))), null, globals).getHead()) );
			// Both branches start from an empty frame: ValidateEmptyArguments leads to
			// ExecuteQuery, and BindQueryExpression leads to Evaluate2.
			if ((result = ValidateEmptyArguments(((Sexp) (matcher)) , PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) (((Flowable) (result.getHead())) ) ));
				return ExecuteQuery(env, globals);
			}
			else
			{
				if ((result = BindQueryExpression(((Sexp) (matcher)) , PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) (((Flowable) (result.getHead())) ) ));
					return Evaluate2(env, globals);
				}
				else
				{
					// Neither branch matched, so this throws the same exception as
					// TranslateByFunctorType.
					throw new OutOfTheLanguageException(((Flowable) (VbNameTable.MatchCaseName)) );
				}
			}
		}
	}
}
