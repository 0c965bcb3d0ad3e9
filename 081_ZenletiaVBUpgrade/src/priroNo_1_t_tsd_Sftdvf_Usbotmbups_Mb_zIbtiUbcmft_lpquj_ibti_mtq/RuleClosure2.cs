/*
 * Implements four rule closures over the Kablok runtime, and closureid picks which one apply runs.
 * Each rule first matches the argument list against a fixed shape, binding positional arguments to
 * catalog symbols in a fresh frame. It then evaluates its body in the closure environment adjoined
 * with that frame. Closures 3 and 2 also require their first argument to pass the environment's
 * IsString function, and multi-valued results are continued through flatmap callbacks that
 * re-enter call with a numeric label and a state array. Closure 2 branches on the type kind of
 * MTypeInfo, closure 1 resolves a method or variable through proxy checks, and closure 0 picks a
 * lookup from the head of PropType; bodies share state by defining and setting variables in that
 * environment, so the order of those steps matters.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;
	/// <summary>
	/// One class serves four closures: closureid selects the rule, and call is the single entry for
	/// every GenericInternalFunction created here, keyed by labels 0 to 13.
	/// </summary>
	[Serializable]
	public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Matches the argument list of closure 3: exactly two elements, the first bound to StrProp
		/// and kept only if IsString accepts it, the second bound to MTypeInfo. For (s t) with s a
		/// string the result holds the frame {StrProp=s, MTypeInfo=t}; nil, one element or three
		/// elements give the empty stream.
		/// </summary>
		public Flowable ExpandAnd(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Matching starts from the empty PairFrame on every call, so no bindings carry over
			// between calls.
			Kablok.Runtime.evaluator.environments.Frame eframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object) exp != (object) Compound.nil))
			{
				// The head is bound and checked before the tail is examined, so a first argument
				// that fails IsString ends matching without touching the rest.
				Flowable sstream = ApplyAndStep(BindAndTerm(exp.car, eframe, env, globals), env, globals);
				int label = 12;
				Sexp rst = exp.cdr;
				Kablok.Runtime.evaluator.environments.Environment localenv = env;
				Globals localglobals = globals;
				// rst, env and globals are packed in this order and unpacked by label 12 in call
				// as state[0], state[1] and state[2].
				object[] state = new object[]{rst, localenv, localglobals};
				return sstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
			}
			else
			{
				// An empty argument list cannot match, so apply falls through to its mismatch
				// handling.
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains: the test is true for a nil list or for
		/// a list whose cdr is not nil, and both give the empty stream. The remaining element is
		/// added to cframe as MTypeInfo, and the extended frame itself is returned as the match.
		/// </summary>
		public Flowable BindSingleAndArm(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ( ! (((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.MTypeInfo, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Filters one candidate frame by the IsString test: QueryRemainingAnd runs with the frame
		/// adjoined to env, and the frame is kept only where the answer is not FALSE. A singleton
		/// answer is compared directly with FALSE; a multi-valued answer is flattened through label
		/// 11, which yields the frame once per non-FALSE answer and nothing for FALSE.
		/// </summary>
		public Flowable ApplyAndStep(Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable result;
			// An already failed match skips the test.
			if (((object) matchresult == (object) KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			result = null;
			// The cast back to Frame holds because the binders return the frame itself as their
			// match.
			result = QueryRemainingAnd(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
			if (((object) result == (object) KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else if ( ! result.isSingletonStream())
			{
				int label = 11;
				Flowable _result = result;
				object[] state = new object[]{matchresult};
				result = _result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
			}
			else if (((object) result != (object) Globals.FALSE))
			{
				// Returning the frame rather than the test value lets later steps keep extending
				// the same bindings.
				result = matchresult;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}

		/// <summary>
		/// Applies IsString to a one-element list holding StrProp, so StrProp must already be bound
		/// in the adjoined frame.
		/// </summary>
		public Flowable QueryRemainingAnd(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				Flowable isString = env.lookupVariable(LispSymbolCatalog.IsString);
				Flowable strProp = env.lookupVariable(LispSymbolCatalog.StrProp);
				return isString.apply(strProp.crossCons(Compound.nil), null, globals);
			}
		}

		/// <summary>
		/// Always succeeds: binds the first argument to StrProp and returns the extended frame; the
		/// string check happens afterwards in ApplyAndStep.
		/// </summary>
		public Flowable BindAndTerm(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.StrProp, exp));
			return cframe;
		}

		/// <summary>
		/// Body of closure 3: calls TypeInfoHashGetValue2 with StrProp, MTypeInfo and the GetAtom
		/// atom, in that order, read from the matched frame.
		/// </summary>
		public Flowable ResolveAndGoal(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				Flowable typeInfoHashGetValue2 = env.lookupVariable(LispSymbolCatalog.TypeInfoHashGetValue2);
				Flowable strProp = env.lookupVariable(LispSymbolCatalog.StrProp);
				Flowable mTypeInfo = env.lookupVariable(LispSymbolCatalog.MTypeInfo);
				// crossCons builds the argument list from the right, ending in Compound.nil.
				return typeInfoHashGetValue2.apply(strProp.crossCons(mTypeInfo.crossCons(((Sexp) SexpressionAtoms.GetAtom).crossCons(Compound.nil))), null, globals);
			}
		}

		/// <summary>
		/// Matches closure 2's arguments the way ExpandAnd does for closure 3, but the tail must
		/// hold exactly two elements: (s t p) with s passing IsString binds StrProp=s, MTypeInfo=t
		/// and PropType=p.
		/// </summary>
		public Flowable ExpandOr(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame eframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object) exp == (object) Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			// Same bind-then-check order as ExpandAnd, with label 9 taking the tail.
			Flowable sstream = ApplyOrStep(BindOrTerm(exp.car, eframe, env, globals), env, globals);
			int label = 9;
			Sexp rst = exp.cdr;
			Kablok.Runtime.evaluator.environments.Environment localenv = env;
			Globals localglobals = globals;
			object[] state = new object[]{rst, localenv, localglobals};
			return sstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
		}

		/// <summary>
		/// Length() must be exactly 2, so a tail of one or three elements gives the empty stream;
		/// bindings are added in argument order, MTypeInfo then PropType.
		/// </summary>
		public Flowable BindTwoOrArms(Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.MTypeInfo, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.PropType, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same frame filter as ApplyAndStep, with label 8 as the per-answer callback when the
		/// IsString result has more than one value.
		/// </summary>
		public Flowable ApplyOrStep(Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable result;
			if (((object) matchresult == (object) KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			result = null;
			result = QueryRemainingOr(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
			if (((object) result == (object) KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else if ( ! result.isSingletonStream())
			{
				int label = 8;
				Flowable _result = result;
				object[] state = new object[]{matchresult};
				result = _result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
			}
			else if (((object) result != (object) Globals.FALSE))
			{
				result = matchresult;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}

		/// <summary>
		/// Same IsString test on StrProp as QueryRemainingAnd, used here by ApplyOrStep.
		/// </summary>
		public Flowable QueryRemainingOr(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				Flowable isString = env.lookupVariable(LispSymbolCatalog.IsString);
				Flowable strProp = env.lookupVariable(LispSymbolCatalog.StrProp);
				return isString.apply(strProp.crossCons(Compound.nil), null, globals);
			}
		}

		/// <summary>
		/// Binds the first argument to StrProp unconditionally, as BindAndTerm does.
		/// </summary>
		public Flowable BindOrTerm(Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.StrProp, exp));
			return cframe;
		}

		/// <summary>
		/// Body of closure 2. It defines TypelibName as KGetName of GetTypelib of MTypeInfo,
		/// TypeInfoName as KGetName of MTypeInfo, copies both into CurrentTypelibName and
		/// CurrentTypeInfoName, defines TypeKind and sets PMethod to nil, forcing each step with
		/// forceAllSolutions before the next one reads it. It then branches: alias to
		/// EvaluateCondBranch, coclass to EvaluateSetBranch, module, interface or dispatch to
		/// HandleTkindDispatch, record, union or enum to EvaluateLetBindings, and any other kind
		/// returns nil.
		/// </summary>
		public Flowable EvaluateCondClauses(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				((Sexp) env.defineVariable(LispSymbolCatalog.TypelibName, MUtils.the_sexecuting(LispSymbolCatalog.KGetName, MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib, env.lookupVariable(LispSymbolCatalog.MTypeInfo)).apply(Compound.nil, null, globals)).apply(Compound.nil, null, globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(LispSymbolCatalog.TypeInfoName, MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.MTypeInfo)).apply(Compound.nil, null, globals))).forceAllSolutions();
			}
			{
				// These two steps read the names defined just above, so they must stay after those
				// definitions.
				env.setVariable(LispSymbolCatalog.CurrentTypelibName, env.lookupVariable(LispSymbolCatalog.TypelibName)).forceAllSolutions();
			}
			{
				env.setVariable(LispSymbolCatalog.CurrentTypeInfoName, env.lookupVariable(LispSymbolCatalog.TypeInfoName)).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(LispSymbolCatalog.TypeKind, MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind, env.lookupVariable(LispSymbolCatalog.MTypeInfo)).apply(Compound.nil, null, globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(LispSymbolCatalog.PMethod, Compound.nil)).forceAllSolutions();
			}
			// Only the head of the EqualOp result is tested, so a multi-valued comparison is
			// decided by its first answer.
			if (((object) env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindAlias).crossCons(Compound.nil)), null, globals).getHead() != (object) Globals.FALSE))
			{
				return EvaluateCondBranch(env, globals);
			}
			else if (((object) env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindCoclass).crossCons(Compound.nil)), null, globals).getHead() != (object) Globals.FALSE))
			{
				return EvaluateSetBranch(env, globals);
			}
			else
			{
				{
					Flowable equalOp = env.lookupVariable(LispSymbolCatalog.EqualOp);
					Flowable typeKind = env.lookupVariable(LispSymbolCatalog.TypeKind);
					Flowable typeKindModule = env.lookupVariable(LispSymbolCatalog.TypeKindModule);
					int label = 7;
					object[] state = new object[]{env, globals};
					// Tests TypeKind against TypeKindModule; on FALSE, label 7 (ReduceAssertion)
					// compares it with TypeKindInterface, then label 6 (ReduceGuard) with
					// TypeKindDispatch, and label 5 (ReduceNegation) ends with FALSE. The chain
					// works as an or: the first non-FALSE comparison is passed through unchanged.
					if (((object) equalOp.apply(typeKind.crossCons(typeKindModule.crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state)).getHead() != (object) Globals.FALSE))
					{
						// On this path PMethod still holds the nil defined above, so
						// HandleTkindDispatch receives nil as its first argument.
						return env.lookupVariable(LispSymbolCatalog.HandleTkindDispatch).apply(env.lookupVariable(LispSymbolCatalog.PMethod).crossCons(env.lookupVariable(LispSymbolCatalog.StrProp).crossCons(env.lookupVariable(LispSymbolCatalog.MTypeInfo).crossCons(env.lookupVariable(LispSymbolCatalog.PropType).crossCons(Compound.nil)))), null, globals);
					}
					else
					{
						equalOp = env.lookupVariable(LispSymbolCatalog.EqualOp);
						typeKind = env.lookupVariable(LispSymbolCatalog.TypeKind);
						Flowable typeKindRecord = env.lookupVariable(LispSymbolCatalog.TypeKindRecord);
						label = 4;
						state = new object[]{env, globals};
						// Same or-chain for the second group: record here, union through label 4
						// (ReduceConjunct), enum through label 3 (ReduceDisjunct), and label 2
						// (ReduceBooleanTest) ends it.
						if (((object) equalOp.apply(typeKind.crossCons(typeKindRecord.crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state)).getHead() != (object) Globals.FALSE))
						{
							return EvaluateLetBindings(env, globals);
						}
						else if (((object) ((Sexp) Globals.TRUE).getHead() != (object) Globals.FALSE))
						{
							Flowable fovsexp = Compound.nil;
							return fovsexp;
						}
						else
						{
							return Globals.FALSE;
						}
					}
				}
			}
		}

		/// <summary>
		/// Alias branch of closure 2: defines AliasPTypeInfo as GetVbTypeInfo applied to the
		/// GetAliasType result of MTypeInfo, then tests GetProxy of it against ZeroAtom with the
		/// environment's DiamondSymbol function.
		/// </summary>
		public Flowable EvaluateCondBranch(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				((Sexp) env.defineVariable(LispSymbolCatalog.AliasPTypeInfo, MUtils.the_sexecuting(LispSymbolCatalog.GetVbTypeInfo, MUtils.the_sexecuting(LispSymbolCatalog.GetAliasType, env.lookupVariable(LispSymbolCatalog.MTypeInfo)).apply(Compound.nil, null, globals)).apply(Compound.nil, null, globals))).forceAllSolutions();
			}
			{
				Flowable aliasPTypeInfo = env.lookupVariable(LispSymbolCatalog.AliasPTypeInfo);
				Flowable diamondCheck = env.lookupVariable(LispSymbolCatalog.DiamondSymbol).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, aliasPTypeInfo).apply(Compound.nil, null, globals).crossCons(((Sexp) SexpressionAtoms.ZeroAtom).crossCons(Compound.nil)), null, globals);
				// When that test gives FALSE, the result is a Segment of one Epair built from TRUE
				// and a no-argument call of TypeDefinitionShift. Otherwise
				// FixAliasDefinitionForEnums receives MTypeInfo and the TypeInfoHashGetValue2
				// value for AliasPTypeInfo.
				if (((object) diamondCheck.getHead() == (object) Globals.FALSE))
				{
					return env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(((Sexp) Globals.TRUE).crossCons(env.lookupVariable(LispSymbolCatalog.TypeDefinitionShift).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				}
				else
				{
					return env.lookupVariable(LispSymbolCatalog.FixAliasDefinitionForEnums).apply(env.lookupVariable(LispSymbolCatalog.MTypeInfo).crossCons(env.lookupVariable(LispSymbolCatalog.TypeInfoHashGetValue2).apply(env.lookupVariable(LispSymbolCatalog.AliasPTypeInfo).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
			}
		}

		/// <summary>
		/// Coclass branch: sets PMethod from GetMethodFromInterfaceInfo over the GetMethods of
		/// MTypeInfo, StrProp and PropType. It then calls HandleTkindDispatch with PMethod,
		/// StrProp, MTypeInfo and PropType, the order in which MatchFourArgs binds them.
		/// </summary>
		public Flowable EvaluateSetBranch(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				Flowable getMethodFromInterfaceInfo = env.lookupVariable(LispSymbolCatalog.GetMethodFromInterfaceInfo);
				Flowable mTypeInfo = env.lookupVariable(LispSymbolCatalog.MTypeInfo);
				Flowable strProp = env.lookupVariable(LispSymbolCatalog.StrProp);
				Flowable propType = env.lookupVariable(LispSymbolCatalog.PropType);
				// setVariable overwrites the nil PMethod defined in EvaluateCondClauses and is
				// forced before the next block reads it back.
				env.setVariable(LispSymbolCatalog.PMethod, getMethodFromInterfaceInfo.apply(MUtils.the_sexecuting(LispSymbolCatalog.GetMethods, mTypeInfo).apply(Compound.nil, null, globals).crossCons(strProp.crossCons(propType.crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			}
			{
				Flowable pMethod = env.lookupVariable(LispSymbolCatalog.PMethod);
				Flowable strProp = env.lookupVariable(LispSymbolCatalog.StrProp);
				Flowable mTypeInfo = env.lookupVariable(LispSymbolCatalog.MTypeInfo);
				Flowable propType = env.lookupVariable(LispSymbolCatalog.PropType);
				Flowable handleTkindDispatch = env.lookupVariable(LispSymbolCatalog.HandleTkindDispatch);
				return handleTkindDispatch.apply(pMethod.crossCons(strProp.crossCons(mTypeInfo.crossCons(propType.crossCons(Compound.nil)))), null, globals);
			}
		}

		/// <summary>
		/// Label 7 step of the module, interface and dispatch chain. A symbolic answer throws, a
		/// FALSE answer moves on to the TypeKindInterface comparison through label 6, and any other
		/// answer is returned as the chain's result.
		/// </summary>
		public Flowable ReduceAssertion(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((object) arg == (object) Globals.FALSE))
			{
				Flowable equalOp = env.lookupVariable(LispSymbolCatalog.EqualOp);
				Flowable typeKind = env.lookupVariable(LispSymbolCatalog.TypeKind);
				Flowable typeKindInterface = env.lookupVariable(LispSymbolCatalog.TypeKindInterface);
				int label = 6;
				object[] state = new object[]{env, globals};
				return equalOp.apply(typeKind.crossCons(typeKindInterface.crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
			}
			return arg;
		}

		/// <summary>
		/// Label 6 step: on FALSE it compares TypeKind with TypeKindDispatch and continues with
		/// label 5; other constant answers pass through.
		/// </summary>
		public Flowable ReduceGuard(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((object) arg == (object) Globals.FALSE))
			{
				Flowable equalOp = env.lookupVariable(LispSymbolCatalog.EqualOp);
				Flowable typeKind = env.lookupVariable(LispSymbolCatalog.TypeKind);
				Flowable typeKindDispatch = env.lookupVariable(LispSymbolCatalog.TypeKindDispatch);
				int label = 5;
				object[] state = new object[]{env, globals};
				return equalOp.apply(typeKind.crossCons(typeKindDispatch.crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
			}
			return arg;
		}

		/// <summary>
		/// Label 5 ends the first chain: FALSE stays FALSE and any other constant passes through,
		/// so the chain's value is the last comparison made.
		/// </summary>
		public Flowable ReduceNegation(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((object) arg == (object) Globals.FALSE))
			{
				return Globals.FALSE;
			}
			return arg;
		}

		/// <summary>
		/// Label 4 step of the record, union and enum chain: on FALSE it compares TypeKind with
		/// TypeKindUnion and continues with label 3.
		/// </summary>
		public Flowable ReduceConjunct(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((object) arg == (object) Globals.FALSE))
			{
				Flowable equalOp = env.lookupVariable(LispSymbolCatalog.EqualOp);
				Flowable typeKind = env.lookupVariable(LispSymbolCatalog.TypeKind);
				Flowable typeKindUnion = env.lookupVariable(LispSymbolCatalog.TypeKindUnion);
				int label = 3;
				object[] state = new object[]{env, globals};
				return equalOp.apply(typeKind.crossCons(typeKindUnion.crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
			}
			return arg;
		}

		/// <summary>
		/// Label 3 step: on FALSE it compares TypeKind with TypeKindEnum and continues with label
		/// 2.
		/// </summary>
		public Flowable ReduceDisjunct(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((object) arg == (object) Globals.FALSE))
			{
				Flowable equalOp = env.lookupVariable(LispSymbolCatalog.EqualOp);
				Flowable typeKind = env.lookupVariable(LispSymbolCatalog.TypeKind);
				Flowable typeKindEnum = env.lookupVariable(LispSymbolCatalog.TypeKindEnum);
				int label = 2;
				object[] state = new object[]{env, globals};
				return equalOp.apply(typeKind.crossCons(typeKindEnum.crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
			}
			return arg;
		}

		/// <summary>
		/// Label 2 ends the second chain the same way ReduceNegation ends the first.
		/// </summary>
		public Flowable ReduceBooleanTest(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((object) arg == (object) Globals.FALSE))
			{
				return Globals.FALSE;
			}
			return arg;
		}

		/// <summary>
		/// Record, union and enum branch: defines Vars from GetVars of MTypeInfo and VarSymbol as
		/// the FindVar result for StrProp within Vars. It then checks whether GetProxy of VarSymbol
		/// equals ZeroAtom.
		/// </summary>
		public Flowable EvaluateLetBindings(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				((Sexp) env.defineVariable(LispSymbolCatalog.Vars, MUtils.the_sexecuting(LispSymbolCatalog.GetVars, env.lookupVariable(LispSymbolCatalog.MTypeInfo)).apply(Compound.nil, null, globals))).forceAllSolutions();
			}
			{
				Flowable vars = env.lookupVariable(LispSymbolCatalog.Vars);
				((Sexp) env.defineVariable(LispSymbolCatalog.VarSymbol, MUtils.the_sexecuting(LispSymbolCatalog.FindVar, vars).apply(env.lookupVariable(LispSymbolCatalog.StrProp).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			}
			{
				Flowable proxyCheck = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.VarSymbol)).apply(Compound.nil, null, globals).crossCons(((Sexp) SexpressionAtoms.ZeroAtom).crossCons(Compound.nil)), null, globals);
				// A FALSE comparison means the proxy is not ZeroAtom; only then is an expression
				// built for the variable, otherwise the result is nil.
				if (((object) proxyCheck.getHead() == (object) Globals.FALSE))
				{
					// FALSE is consed into the pair with the variable's expression, as in
					// EvaluateFallback.
					Flowable tovsexp = env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(LispSymbolCatalog.GetExprFromVarInfo).apply(env.lookupVariable(LispSymbolCatalog.VarSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
					return tovsexp;
				}
				else
				{
					return Compound.nil;
				}
			}
		}

		/// <summary>
		/// Argument shape of closure 1: exactly four elements, bound in order to PMethod, StrProp,
		/// MTypeInfo and PropType. Any other length gives the empty stream, and no IsString check
		/// is made.
		/// </summary>
		public Flowable MatchFourArgs(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame eframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 4))
			{
				eframe = eframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.PMethod, exp.car));
				exp = exp.cdr;
				eframe = eframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.StrProp, exp.car));
				exp = exp.cdr;
				eframe = eframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.MTypeInfo, exp.car));
				exp = exp.cdr;
				eframe = eframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.PropType, exp.car));
				exp = exp.cdr;
				return eframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 1. IsNull of PMethod is chained through label 1 (ReduceTerm), which on
		/// FALSE tests GetProxy of PMethod against ZeroAtom and ends at label 0 (ReduceLiteral).
		/// The check is therefore true when PMethod is null or its proxy equals ZeroAtom, and only
		/// then is PMethod reset from GetMethodFromInterfaceInfo over GetDispatch of MTypeInfo,
		/// StrProp and PropType.
		/// </summary>
		public Flowable EvaluateMainBody(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			{
				Flowable isNull = env.lookupVariable(LispSymbolCatalog.IsNull);
				Flowable pMethod = env.lookupVariable(LispSymbolCatalog.PMethod);
				int label = 1;
				object[] state = new object[]{env, globals};
				// When nullCheck is FALSE the ternary yields TRUE and PMethod keeps its argument
				// value; either branch is forced before the next block reads PMethod.
				Flowable nullCheck = isNull.apply(pMethod.crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
				(((object) nullCheck.getHead() == (object) Globals.FALSE) ? Globals.TRUE : env.setVariable(LispSymbolCatalog.PMethod, env.lookupVariable(LispSymbolCatalog.GetMethodFromInterfaceInfo).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetDispatch, env.lookupVariable(LispSymbolCatalog.MTypeInfo)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.StrProp).crossCons(env.lookupVariable(LispSymbolCatalog.PropType).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			}
			{
				// The proxy test runs again on the possibly replaced PMethod. A nonzero proxy
				// gives a Segment of an Epair of FALSE and GetExprFromMethodInfo(PMethod,
				// PropType), and a zero proxy falls back to variable lookup.
				Flowable proxyCheck = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PMethod)).apply(Compound.nil, null, globals).crossCons(((Sexp) SexpressionAtoms.ZeroAtom).crossCons(Compound.nil)), null, globals);
				if (((object) proxyCheck.getHead() == (object) Globals.FALSE))
				{
					return env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(LispSymbolCatalog.GetExprFromMethodInfo).apply(env.lookupVariable(LispSymbolCatalog.PMethod).crossCons(env.lookupVariable(LispSymbolCatalog.PropType).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				}
				else
				{
					return EvaluateFallback(env, globals);
				}
			}
		}

		/// <summary>
		/// Looks StrProp up among the GetVars of MTypeInfo and builds the same Segment and Epair
		/// shape from GetExprFromVarInfo. It returns nil when that variable's proxy also equals
		/// ZeroAtom.
		/// </summary>
		public Flowable EvaluateFallback(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// PVarInfo is defined in a new Environment constructed from env, not in env itself.
			env = new Kablok.Runtime.evaluator.environments.Environment(env);
			{
				((Sexp) env.defineVariable(LispSymbolCatalog.PVarInfo, MUtils.the_sexecuting(LispSymbolCatalog.FindVar, MUtils.the_sexecuting(LispSymbolCatalog.GetVars, env.lookupVariable(LispSymbolCatalog.MTypeInfo)).apply(Compound.nil, null, globals)).apply(env.lookupVariable(LispSymbolCatalog.StrProp).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			}
			{
				Flowable pVarInfo = env.lookupVariable(LispSymbolCatalog.PVarInfo);
				Flowable proxyCheck = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, pVarInfo).apply(Compound.nil, null, globals).crossCons(((Sexp) SexpressionAtoms.ZeroAtom).crossCons(Compound.nil)), null, globals);
				if (((object) proxyCheck.getHead() == (object) Globals.FALSE))
				{
					Flowable tovsexp = env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(LispSymbolCatalog.GetExprFromVarInfo).apply(env.lookupVariable(LispSymbolCatalog.PVarInfo).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
					return tovsexp;
				}
				else
				{
					Flowable fovsexp = Compound.nil;
					return fovsexp;
				}
			}
		}

		/// <summary>
		/// Label 1 step of EvaluateMainBody's check: FALSE from IsNull leads to comparing GetProxy
		/// of PMethod with ZeroAtom through label 0, and a non-FALSE constant passes through.
		/// </summary>
		public Flowable ReduceTerm(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((object) arg == (object) Globals.FALSE))
			{
				Flowable equalOp = env.lookupVariable(LispSymbolCatalog.EqualOp);
				Flowable pMethod = env.lookupVariable(LispSymbolCatalog.PMethod);
				int label = 0;
				object[] state = new object[]{env, globals};
				return equalOp.apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, pMethod).apply(Compound.nil, null, globals).crossCons(((Sexp) SexpressionAtoms.ZeroAtom).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
			}
			return arg;
		}

		/// <summary>
		/// Label 0 ends that check: FALSE stays FALSE and any other constant passes through.
		/// </summary>
		public Flowable ReduceLiteral(Sexp arg, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((object) arg == (object) Globals.FALSE))
			{
				return Globals.FALSE;
			}
			return arg;
		}

		/// <summary>
		/// Argument shape of closure 0: exactly three elements, bound to InterfaceInfo, StrProp and
		/// PropType.
		/// </summary>
		public Flowable MatchThreeArgs(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame eframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 3))
			{
				eframe = eframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.InterfaceInfo, exp.car));
				exp = exp.cdr;
				eframe = eframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.StrProp, exp.car));
				exp = exp.cdr;
				eframe = eframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.PropType, exp.car));
				exp = exp.cdr;
				return eframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 0; all of its work happens in DispatchByHead.
		/// </summary>
		public Flowable EvaluateDispatch(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return DispatchByHead(env, globals);
		}

		/// <summary>
		/// Chooses the lookup on InterfaceInfo from the head of PropType, passing StrProp to it:
		/// GetAtom selects FindMethod, LetAtom selects FindPropertyPut and SetAtom selects
		/// FindPropertyPutRef. The matchers are tried in that order, and each returns the empty
		/// frame on success, so adjoining it adds no bindings. Any other head throws
		/// OutOfTheLanguageException with MatchCaseAtom.
		/// </summary>
		public Flowable DispatchByHead(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Only the first value of PropType is examined.
			Sexp expr = env.lookupVariable(LispSymbolCatalog.PropType).getHead();
			Flowable bindings = null;
			if (((object) (bindings = MatchIfKeyword(expr, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream))
			{
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead());
				return MUtils.the_sexecuting(LispSymbolCatalog.FindMethod, env.lookupVariable(LispSymbolCatalog.InterfaceInfo)).apply(env.lookupVariable(LispSymbolCatalog.StrProp).crossCons(Compound.nil), null, globals);
			}
			else if (((object) (bindings = MatchElseKeyword(expr, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream))
			{
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead());
				return MUtils.the_sexecuting(LispSymbolCatalog.FindPropertyPut, env.lookupVariable(LispSymbolCatalog.InterfaceInfo)).apply(env.lookupVariable(LispSymbolCatalog.StrProp).crossCons(Compound.nil), null, globals);
			}
			else if (((object) (bindings = MatchThenKeyword(expr, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream))
			{
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead());
				return MUtils.the_sexecuting(LispSymbolCatalog.FindPropertyPutRef, env.lookupVariable(LispSymbolCatalog.InterfaceInfo)).apply(env.lookupVariable(LispSymbolCatalog.StrProp).crossCons(Compound.nil), null, globals);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) SexpressionAtoms.MatchCaseAtom);
			}
		}

		/// <summary>
		/// Succeeds only when expr equalp SetAtom, returning cframe unchanged; otherwise it gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchThenKeyword(Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ( ! expr.equalp((Sexp) SexpressionAtoms.SetAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds only when expr equalp LetAtom.
		/// </summary>
		public Flowable MatchElseKeyword(Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ( ! expr.equalp((Sexp) SexpressionAtoms.LetAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds only when expr equalp GetAtom.
		/// </summary>
		public Flowable MatchIfKeyword(Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ( ! expr.equalp((Sexp) SexpressionAtoms.GetAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Runs one continuation step for a stream element arg, with label choosing the step and
		/// state carrying its inputs. Labels 13 and 10 take env from the closure itself rather than
		/// from state. Labels 11 and 8 return state[0], the matched frame, for each non-FALSE
		/// answer.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				case 13:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult and read back at once.
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					return ResolveAndGoal(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				case 12:
					// state holds rst, env and globals as packed by ExpandAnd.
					return BindSingleAndArm((Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
				case 11:
					if (((object) arg != (object) Globals.FALSE))
					{
						return (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 10:
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					return EvaluateCondClauses(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				case 9:
					// state holds rst, env and globals as packed by ExpandOr.
					return BindTwoOrArms((Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
				case 8:
					if (((object) arg != (object) Globals.FALSE))
					{
						return (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				case 7:
					return ReduceAssertion(arg, (Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
				case 6:
					return ReduceGuard(arg, (Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
				case 5:
					return ReduceNegation(arg, (Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
				case 4:
					return ReduceConjunct(arg, (Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
				case 3:
					return ReduceDisjunct(arg, (Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
				case 2:
					return ReduceBooleanTest(arg, (Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
				case 1:
					return ReduceTerm(arg, (Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
				case 0:
					return ReduceLiteral(arg, (Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
				default:
					// Labels outside 0 to 13 return null.
					return null;
			}
		}

		/// <summary>
		/// Selects the rule apply runs: 3 uses ExpandAnd, 2 ExpandOr, 1 MatchFourArgs and 0
		/// MatchThreeArgs.
		/// </summary>
		public int closureid = (int) 0;

		/// <summary>
		/// globals is accepted but not stored; only env goes to the base ClosureAtom.
		/// </summary>
		public RuleClosure2(int cid, Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args against the shape for closureid and, on a match, evaluates the body in env
		/// adjoined with the first matching frame. When exp is CallXOperator, closures 3 and 2 run
		/// the body through flatmap once per matching frame instead. On a mismatch, CallXOperator
		/// gets the empty stream, a SymbolAtom exp is returned as is, and anything else throws; an
		/// unknown closureid leaves exprSexp null and returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable exprSexp = null;
			switch (closureid)
			{
				case 3:
					exprSexp = ExpandAnd(args, env, globals);
					if (((object) exprSexp != (object) KStream.theEmptyStream))
					{
						// This is a reference comparison, so only the CallXOperator object itself
						// selects the all-frames path.
						if (((object) exp != (object) LispSymbolCatalog.CallXOperator))
						{
							retval = ResolveAndGoal(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)exprSexp.getHead()), globals);
						}
						else
						{
							int label = 13;
							object[] state = new object[]{globals};
							// state carries only globals, because label 13 takes env from the
							// closure.
							retval = exprSexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
						}
					}
					break;
				case 2:
					exprSexp = ExpandOr(args, env, globals);
					if (((object) exprSexp != (object) KStream.theEmptyStream))
					{
						if (((object) exp != (object) LispSymbolCatalog.CallXOperator))
						{
							retval = EvaluateCondClauses(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)exprSexp.getHead()), globals);
						}
						else
						{
							int label = 10;
							object[] state = new object[]{globals};
							retval = exprSexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
						}
					}
					break;
				case 1:
					exprSexp = MatchFourArgs(args, env, globals);
					if (((object) exprSexp != (object) KStream.theEmptyStream))
					{
						retval = EvaluateMainBody(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)exprSexp.getHead()), globals);
					}
					break;
				case 0:
					exprSexp = MatchThreeArgs(args, env, globals);
					if (((object) exprSexp != (object) KStream.theEmptyStream))
					{
						retval = EvaluateDispatch(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)exprSexp.getHead()), globals);
					}
					break;
				default:
					break;
			}
			if (((object) exprSexp == (object) KStream.theEmptyStream))
			{
				if (((object) exp == (object) LispSymbolCatalog.CallXOperator))
				{
					retval = KStream.theEmptyStream;
				}
				else if (((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					retval = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}

		/// <summary>
		/// Rebinds the same rule to the given environment; passing null for globals has no effect
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure2(closureid, env, null);
		}
	}
}
