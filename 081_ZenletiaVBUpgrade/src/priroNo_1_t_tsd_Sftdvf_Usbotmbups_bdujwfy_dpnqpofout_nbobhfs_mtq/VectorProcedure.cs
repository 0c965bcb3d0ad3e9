/*
 * Implements four procedures of a Lisp-style rule language as one closure class, where closureid
 * picks the procedure that apply runs. Each apply case first matches the argument list into a
 * Frame of bindings, or into the empty stream when the arguments don't fit. It then evaluates a
 * body in the closure's environment extended by that frame, and the body reads helper functions
 * and flags through env.lookupVariable. The class check searches a declaration segment by
 * backtracking: each successful split is returned at once, interleaved with a GenericPromise that
 * resumes the search later, and these continuations re-enter through call by numeric label. When
 * no arguments match, apply falls back according to its exp argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	/// <summary>
	/// Closure ids: 3 chooses the project's implementation kind, 2 tests an ActivexExe project
	/// without global variables, 1 checks a class's declarations, and 0 is a declarations predicate
	/// that always yields FALSE.
	/// </summary>
	[Serializable]
	public class VectorProcedure: ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument, because nil or two or more arguments give the empty
		/// stream, which apply treats as no match. The single value is bound to PrjName in a fresh
		/// frame.
		/// </summary>
		public Flowable MatchProjectArgs(Compound exp, Environment env, Globals globals)
		{
			Frame new_env;
			new_env = PairFrame.nil;

			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				new_env = new_env.addBinding(new Binding(LispSymbols.PrjName, exp.car));
				return new_env;
			}
		}

		/// <summary>
		/// Calls IsPrjFromCompServer with the list (PrjName). A FALSE head selects the
		/// ImplementationNoComponentServer value, and any other result goes on to
		/// ComponentServerImplementation.
		/// </summary>
		public Flowable ProjectImplementationBody(Environment env, Globals globals)
		{
			return
			(env.lookupVariable(LispSymbols.IsPrjFromCompServer).apply(env.lookupVariable(LispSymbols.PrjName).crossCons(Compound.nil), default, globals)).getHead() == Globals.FALSE
			?
			env.lookupVariable(LispSymbols.ImplementationNoComponentServer)
			:
			ComponentServerImplementation(env, globals);
		}

		/// <summary>
		/// PrjType must be defined from GetProjectType(PrjName) before the return expression,
		/// because that expression looks PrjType up.
		/// </summary>
		public Flowable ComponentServerImplementation(Environment env, Globals globals)
		{
			 //Eval exp actions
			env.defineVariable(LispSymbols.PrjType, env.lookupVariable(LispSymbols.GetProjectType).apply(env.lookupVariable(LispSymbols.PrjName).crossCons(Compound.nil), default, globals)).forceAllSolutions();

			// The outer test is FALSE when IsFeatureEnabled's head is FALSE or when PrjType
			// differs from ActivexExe. In that case the repeated IsEqual picks
			// ImplementationNoDomains when the types differ and ImplementationWithDomains when
			// they match. Only an enabled feature with a matching type reaches
			// ImplementationProcess. Example: feature off and types equal gives WithDomains, while
			// feature on and types different gives NoDomains.
			return
			(env.lookupVariable(LispSymbols.IsFeatureEnabled).getHead() == Globals.FALSE
			?
			Globals.FALSE
			:
			env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.PrjType).crossCons(env.lookupVariable(LispSymbols.ActivexExe).crossCons(Compound.nil)), default, globals)).getHead() == Globals.FALSE
			?
			(env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.PrjType).crossCons(env.lookupVariable(LispSymbols.ActivexExe).crossCons(Compound.nil)), default, globals)).getHead() == Globals.FALSE
			?
			env.lookupVariable(LispSymbols.ImplementationNoDomains)
			:
			env.lookupVariable(LispSymbols.ImplementationWithDomains)
			:
			env.lookupVariable(LispSymbols.ImplementationProcess);
		}

		/// <summary>
		/// Reads the project from ProjectNameGlobal rather than from an argument. PrjType and
		/// GlbVar are both defined before any test, so they are set even when the feature flag is
		/// off.
		/// </summary>
		public Flowable ActivexExeWithoutGlobalsBody(Environment env, Globals globals)
		{
			 //Eval exp actions
			env.defineVariable(LispSymbols.PrjType, env.lookupVariable(LispSymbols.GetProjectType).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(Compound.nil), default, globals)).forceAllSolutions();

			 //Eval exp actions
			env.defineVariable(LispSymbols.GlbVar, env.lookupVariable(LispSymbols.HasGlobalVarsCheck).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(Compound.nil), default, globals)).forceAllSolutions();

			// Yields TRUE only when the feature is enabled, PrjType equals ActivexExe and GlbVar's
			// head is FALSE. Every other combination yields FALSE.
			return
			env.lookupVariable(LispSymbols.IsFeatureEnabled).getHead() == Globals.FALSE
			?
			Globals.FALSE
			:
			(env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.PrjType).crossCons(env.lookupVariable(LispSymbols.ActivexExe).crossCons(Compound.nil)), default, globals)).getHead() == Globals.FALSE
			?
			Globals.FALSE
			:
			env.lookupVariable(LispSymbols.GlbVar).getHead() == Globals.FALSE
			?
			Globals.TRUE
			:
			Globals.FALSE;
		}

		/// <summary>
		/// Requires exactly one argument and passes it, with an empty frame, to the declaration
		/// matcher.
		/// </summary>
		public Flowable MatchClassArgs(Compound exp, Environment env, Globals globals)
		{
			Frame new_env;
			new_env = PairFrame.nil;

			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchDeclsSegment(exp.car, new_env, env, globals);
			}
		}

		/// <summary>
		/// Only a SegmentAtom is accepted, and its segment value is the list that gets searched.
		/// Any other value gives no solution.
		/// </summary>
		public Flowable MatchDeclsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			return MatchDeclsList((exp as SegmentAtom).segmentValue(), cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}

		public Flowable MatchDeclsList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLeadingDecls(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each position from left to right for a Dim statement. D1Symbol is bound to end, a
		/// SegmentAtom running from iseg up to the current position, so it holds the declarations
		/// before the candidate. Example: for (a d b) with only d a matching Dim, position 0 fails
		/// and end widens to cover (a). Position 1 then succeeds with D1 = (a) and D2 = (b).
		/// </summary>
		public Flowable MatchLeadingDecls(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rest_env;
			Flowable first_value;
			SegmentAtom end;
			rest_env = cframe;
			first_value = default;
			end = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.D1Symbol, end));
			for (
			;
			exp != Compound.nil
			;
			 ) {
				if ((first_value =
				MatchDimAndRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 4 resumes from exp.cdr with rest_env, the frame from before this D1
					// binding, so later Dim statements can add more solutions.
					return first_value.interleave(new GenericPromise(this, 4, exp, iseg, rest_env, env, globals));
				}
				exp = exp.cdr;
				// end is already in the frame, so moving its end widens the D1 segment for the
				// next try without adding another binding.
				end.setEnd(exp);
			}
			// exp is nil at this point, so this call always yields the empty stream.
			return
			MatchDimAndRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the head element as a Dim statement. For each resulting frame, label 3 then
		/// binds the remaining elements as trailing declarations.
		/// </summary>
		public Flowable MatchDimAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchDimStatement(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTrailingDecls(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTrailingDecls(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds D2Symbol to the segment from exp to the end of the list. It never fails, so any
		/// tail, nil included, is accepted.
		/// </summary>
		public Flowable BindTrailingDecls(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(LispSymbols.D2Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// wfeFunctorCheckExpression returning null means no match. Otherwise its result is cast to
		/// Compound and its cdr, the operands after the functor, is matched.
		/// </summary>
		public Flowable MatchDimStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DimSymbol)) != null)
			{
				return MatchDimBody((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDimBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDimModifiers(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Runs the same split search over a Dim body, with Decl1 holding the elements before the
		/// position where a typed variable matches. Example: for (m t v) with t a numeric type, m
		/// fails at position 0 and t matches at position 1, giving Decl1 = (m) and VarName = v.
		/// </summary>
		public Flowable MatchDimModifiers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rest_env;
			Flowable first_value;
			SegmentAtom end;
			rest_env = cframe;
			first_value = default;
			end = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Decl1, end));
			for (
			;
			exp != Compound.nil
			;
			 ) {
				if ((first_value =
				MatchTypedVariable(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 2 continues after this position from the frame without Decl1.
					return first_value.interleave(new GenericPromise(this, 2, exp, iseg, rest_env, env, globals));
				}
				exp = exp.cdr;
				end.setEnd(exp);
			}
			return
			MatchTypedVariable(exp, cframe, env, globals);
		}

		/// <summary>
		/// The element must be a numeric or boolean type, and label 1 then checks what follows it.
		/// </summary>
		public Flowable MatchTypedVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchNumericOrBoolean(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one element may follow the type, and it is bound as VarName. A type in the last
		/// position, or two trailing elements, fails.
		/// </summary>
		public Flowable BindVarName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe.addBinding(new Binding(LispSymbols.VarName, exp.car));
			}
		}

		/// <summary>
		/// Yields the numeric-type frame first, then the boolean-type frame lazily through label 0.
		/// A value that passes both tests therefore gives two solutions.
		/// </summary>
		public Flowable MatchNumericOrBoolean(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rest_env;
			Flowable first_value;
			rest_env = cframe;
			first_value = default;
			first_value =
			MatchNumericType(exp, cframe, env, globals);
			return first_value.interleave(new GenericPromise(this, 0, exp, rest_env, env, globals));
		}

		/// <summary>
		/// Both type tests only filter, returning cframe unchanged on success.
		/// </summary>
		public Flowable MatchBooleanType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(LispSymbols.VbBooleanType, exp, env, globals)) return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchNumericType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(LispSymbols.VbNumericType, exp, env, globals)) return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Calls IsClassFromCompServerOfActivexExe with an empty argument list, so the matched
		/// bindings are not passed to it.
		/// </summary>
		public Flowable ClassFromCompServerBody(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.IsClassFromCompServerOfActivexExe).apply(Compound.nil, default, globals);
		}

		public Flowable MatchDeclsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame new_env;
			new_env = PairFrame.nil;

			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				new_env = new_env.addBinding(new Binding(LispSymbols.Decls, exp.car));
				return new_env;
			}
		}

		/// <summary>
		/// The Decls binding is not read, and the result is always FALSE.
		/// </summary>
		public Flowable DeclsBody(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// Dispatches continuations created above. state holds the captured values in constructor
		/// order, and arg is the frame from the preceding stream element for flatmap labels 1, 3
		/// and 5.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable returnValue = default;
			switch (label)
			{
				case 5:
				{
					// When apply is reached through CallXOperator, label 5 runs the class body
					// once per solution frame. The adjoined environment goes through the shared
					// InternalFunction.addjoinresult field.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					returnValue =
					ClassFromCompServerBody(InternalFunction.addjoinresult, state[0] as Globals);
					break;
				}
				case 4:
				{
					returnValue =
					MatchLeadingDecls((state[0] as Compound).cdr, state[1] as Compound, state[2] as Frame, state[3] as Environment, state[4] as Globals);
					break;
				}
				case 3:
				{
					returnValue =
					MatchTrailingDecls(state[0] as Compound, arg as Frame, state[1] as Environment, state[2] as Globals);
					break;
				}
				case 2:
				{
					returnValue =
					MatchDimModifiers((state[0] as Compound).cdr, state[1] as Compound, state[2] as Frame, state[3] as Environment, state[4] as Globals);
					break;
				}
				case 1:
				{
					returnValue =
					BindVarName(state[0] as Compound, arg as Frame, state[1] as Environment, state[2] as Globals);
					break;
				}
				case 0:
				{
					returnValue =
					MatchBooleanType(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals);
					break;
				}
			}
			return (Flowable)returnValue;
		}

		/// <summary>
		/// Selects the procedure that apply runs, and getcopy carries it over.
		/// </summary>
		public int closureid;
		/// <summary>
		/// globals is not stored, and only env reaches the base closure.
		/// </summary>
		public VectorProcedure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnValue = default;
			Flowable firstValue = default;
			switch (closureid)
			{
				case 3:
				{
					if ((firstValue =
					MatchProjectArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						returnValue =
						ProjectImplementationBody(env.adjoin(firstValue.getHead() as Frame), globals);
					}
					break;
				}
				case 2:
				{
					// Procedure 2 takes no arguments, so any argument marks the call unmatched for
					// the fallback below.
					if (args == Compound.nil)
					{
						firstValue = PairFrame.nil;
						returnValue =
						ActivexExeWithoutGlobalsBody(env.adjoin(firstValue.getHead() as Frame), globals);
					}
					else
					{
						firstValue = KStream.theEmptyStream;
					}
					break;
				}
				case 1:
				{
					if ((firstValue =
					MatchClassArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						// Under CallXOperator every solution frame goes through label 5. Otherwise
						// only the first frame, taken from getHead, is used.
						if (exp != LispSymbols.CallXOperator)
						returnValue =
						ClassFromCompServerBody(env.adjoin(firstValue.getHead() as Frame), globals);
						else
						returnValue =
						firstValue.flatmap(new GenericInternalFunction(this, 5, globals));
					}
					break;
				}
				case 0:
				{
					if ((firstValue =
					MatchDeclsArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						returnValue =
						DeclsBody(env.adjoin(firstValue.getHead() as Frame), globals);
					}
					break;
				}
			}
			// When nothing matches, a CallXOperator call yields the empty stream and a symbol exp
			// is returned as the result. Any other exp throws OutOfTheLanguageException.
			if (firstValue == KStream.theEmptyStream)
			{
				if (exp == LispSymbols.CallXOperator)
				returnValue =
				KStream.theEmptyStream;
				else if (exp is SymbolAtom)
				returnValue =
				exp;
				else
				throw new OutOfTheLanguageException(exp);
			}
			return returnValue;
		}

		/// <summary>
		/// Rebinds the same procedure to another environment. globals is passed as default because
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new VectorProcedure(closureid, env, default);
		}
	}
}
