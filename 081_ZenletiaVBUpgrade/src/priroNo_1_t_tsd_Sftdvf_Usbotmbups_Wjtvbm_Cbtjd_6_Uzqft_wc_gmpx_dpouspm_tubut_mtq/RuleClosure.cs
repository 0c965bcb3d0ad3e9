/*
 * Implements four rewrite rules, chosen by closureid, that each bind the elements of an argument
 * list to named variables in a new frame and, when the list has the right shape, build a result
 * term from operators looked up in the environment. apply runs one parse method, adjoins the first
 * frame of the resulting stream to the closure's environment, and passes that environment to the
 * matching build method. A failed parse falls back on the exp argument. Every builder branches on
 * whether GenerateCSharp is bound to FALSE. The call method is the callback for the flatmap steps
 * in apply and JoinMatches, selected by label.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	[System.Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs: 3, 2, 1 or 0. getcopy carries this value into copies.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// globals is not stored. Only the id and the environment are kept, so getcopy can pass
		/// null for globals.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals)
			: base(env)
		{ 
			closureid=cid; 
		}
		#region Compilable Methods
		/// <summary>
		/// Each case returns the empty stream when the argument count or the literal does not fit,
		/// and the shared check below then decides the result from exp. Only the head frame of a
		/// successful parse is used, except in case 3 with CallXOperator.
		/// </summary>
		public override Flowable  apply(
			Compound  args,
			Flowable  exp,
			Globals  globals)
		{
			// Both variables stay null when closureid is outside 0–3, so apply then returns null
			// without reaching the failure path.
			Flowable result = null;
			Flowable newbinds = null;
			switch(closureid)
			{
				// Matches three arguments whose last one equals the integer one, and only while
				// GenerateCSharp is FALSE. The matched rule yields Compound.nil.
				case 3:
			{
			newbinds = ExpandQuery(args, env, globals);
			if(newbinds!=KStream.theEmptyStream)
			{
			// With CallXOperator, every frame in the stream is mapped through call label 1.
			// Otherwise only the first frame is used.
			if(exp != VbSymbolAtoms.CallXOperator)
			result = NoMatches(env.adjoin((Frame) newbinds.getHead()),globals);
			else
			result = newbinds.flatmap(
new GenericInternalFunction(this, 1, new object[] {globals}));
			}
			break;
			}
				// Requires exactly three arguments: counter type, counter and step.
				case 2:
			{
			newbinds = ParseThreeArgs(args, env, globals);
			if(newbinds!=KStream.theEmptyStream)
			result = BuildThreeArgQuery(env.adjoin((Frame) newbinds.getHead()),globals);
			break;
			}
				// Requires exactly four arguments: counter type, counter, end and step.
				case 1:
			{
			newbinds = ParseFourArgs(args, env, globals);
			if(newbinds!=KStream.theEmptyStream)
			result = BuildFourArgQuery(env.adjoin((Frame) newbinds.getHead()),globals);
			break;
			}
				// Requires exactly four arguments: counter, initial value, end and step.
				case 0:
			{
			newbinds = ParseFourArgsTyped(args, env, globals);
			if(newbinds!=KStream.theEmptyStream)
			result = BuildCompoundQuery(env.adjoin((Frame) newbinds.getHead()),globals);
			break;
			}
			}
			// On a failed parse, CallXOperator yields the empty stream, a symbol is returned
			// unchanged, and any other expression raises OutOfTheLanguageException.
			if(newbinds==KStream.theEmptyStream)
			{
			if(exp == VbSymbolAtoms.CallXOperator)
			return KStream.theEmptyStream;
			if(exp is SymbolAtom)
			return exp;
			throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return (new RuleClosure(closureid,env,null));
		}
		#endregion

		/// <summary>
		/// Label 1 is the flatmap callback from case 3 of apply, and label 0 is the callback from
		/// JoinMatches. state holds the array given when the GenericInternalFunction was built. An
		/// unknown label yields null.
		/// </summary>
		public override Flowable  call(int label, object[] state, Sexp arg)
		{
			switch(label)
			{
				case 1:
				// The adjoined environment is also stored in the static
				// InternalFunction.addjoinresult, which all callers share.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				return NoMatches(InternalFunction.addjoinresult,((Globals)state[0]));
				// state[0] is the match frame. A FALSE element drops it, and any other element
				// keeps it.
				case 0:
				if(arg == Globals.FALSE)
				return KStream.theEmptyStream;
				return ((Flowable)state[0]);
			}
			return null;
		}
		
		/// <summary>
		/// Binds the first element as CounterType and the second as Counter, then requires exactly
		/// one more element, equal to the integer one. For (T i 1) the frame holds both bindings.
		/// For (T i 2) or (T i 1 x) the result is the empty stream.
		/// </summary>
		public Flowable  ExpandQuery(
			Compound  exp,
			Environment  env,
			Globals  globals)
		{
			Frame  tpframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.CounterType, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.Counter, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return JoinMatches(MatchLiteral(exp.car, tpframe, env, globals), env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters a match frame by the CheckUnbound test. An empty or single FALSE result discards
		/// the frame, and a single non-FALSE value keeps it. A longer stream yields one copy of the
		/// frame per non-FALSE element, via call label 0.
		/// </summary>
		public Flowable  JoinMatches(
			Flowable  matchresult,
			Environment  env,
			Globals  globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable  aux = null;
			// The frame is adjoined so the test sees its bindings on top of this closure's
			// environment.
			aux = CheckUnbound(env.adjoin((Frame) matchresult), globals);
			if (aux == KStream.theEmptyStream)
			{
				aux = KStream.theEmptyStream;
			}
			else if (aux.isSingletonStream())
			{
				if (aux != Globals.FALSE)
				{
					aux = matchresult;
				}
				else
				{
					aux = KStream.theEmptyStream;
				}
			}
			else
			{
				aux = aux.flatmap(
new GenericInternalFunction(this, 0, new object[] {matchresult}));
			}
			return aux;
		}

		/// <summary>
		/// Returns FALSE when GenerateCSharp is bound to anything but FALSE, and TRUE otherwise.
		/// JoinMatches therefore keeps a match only while GenerateCSharp is FALSE.
		/// </summary>
		public Flowable  CheckUnbound(
			Environment  env,
			Globals  globals)
		{
			Flowable  retval;
			if (env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() != Globals.FALSE)
			{
				Flowable  aux = Globals.FALSE;
				retval = aux;
			}
			else
				retval = Globals.TRUE;
			return retval;
		}

		/// <summary>
		/// Succeeds with the unchanged frame only when exp is equalp to the integer one atom.
		/// </summary>
		public Flowable  MatchLiteral(
			Sexp  exp,
			Frame  cframe,
			Environment  env,
			Globals  globals)
		{
			if (! (exp.equalp(VisualBasicTokens.OneIntegerAtom)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Ignores both arguments and returns Compound.nil.
		/// </summary>
		public Flowable  NoMatches(
			Environment  env,
			Globals  globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Length must be exactly 3. Bindings are added in argument order to a fresh frame.
		/// </summary>
		public Flowable  ParseThreeArgs(
			Compound  exp,
			Environment  env,
			Globals  globals)
		{
			Frame  tpframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.CounterType, exp.car));
				exp = exp.cdr;
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.Counter, exp.car));
				exp = exp.cdr;
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.Step, exp.car));
				exp = exp.cdr;
				return tpframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// When GenerateCSharp is FALSE, applies ForceType to (CounterType Step). Otherwise applies
		/// EqualsMarker to Counter and to PlusMarker of (Counter Step), wrapped by ToResArrow. Each
		/// operator is looked up in the environment that has the ParseThreeArgs frame adjoined.
		/// </summary>
		public Flowable  BuildThreeArgQuery(
			Environment  env,
			Globals  globals)
		{
			return (env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(env.lookupVariable(VbSymbolAtoms.Step).crossCons(Compound.nil)), null, globals) : env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.EqualsMarker).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.PlusMarker).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.Step).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
		}

		/// <summary>
		/// Works like ParseThreeArgs but binds End between Counter and Step. Any length other than
		/// 4 fails.
		/// </summary>
		public Flowable  ParseFourArgs(
			Compound  exp,
			Environment  env,
			Globals  globals)
		{
			Frame  tpframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.CounterType, exp.car));
				exp = exp.cdr;
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.Counter, exp.car));
				exp = exp.cdr;
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.End, exp.car));
				exp = exp.cdr;
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.Step, exp.car));
				exp = exp.cdr;
				return tpframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// When GenerateCSharp is FALSE, applies ForceType to (CounterType End). Otherwise
		/// ResolveTypedQuery picks a comparison from the sign of Step.
		/// </summary>
		public Flowable  BuildFourArgQuery(
			Environment  env,
			Globals  globals)
		{
			return (env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(env.lookupVariable(VbSymbolAtoms.End).crossCons(Compound.nil)), null, globals) : ResolveTypedQuery(env, globals));
		}

		/// <summary>
		/// Reads the Step value and tries the negative-numeric type first, which gives Counter
		/// GreaterOrEqualMarker End. The positive type comes next and gives LessOrEqualMarker. If
		/// neither type test holds, QuestionOperator chooses at run time on whether Step, forced
		/// numeric, is less than zero.
		/// </summary>
		public Flowable  ResolveTypedQuery(
			Environment  env,
			Globals  globals)
		{
			Sexp  expr = (Sexp) env.lookupVariable(VbSymbolAtoms.Step).getHead();
			Flowable  cframe = null;
			Frame  tpframe = PairFrame.nil;
			// The order matters: an expression that passes both type tests gets the
			// greater-or-equal form.
			if ((cframe=MatchSecondType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The type match rebinds Step to the same expression, in a frame on top of env.
				env = env.adjoin((Frame) cframe.getHead());
				return env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.GreaterOrEqualMarker).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.End).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else if ((cframe=MatchFirstType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
				return env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.LessOrEqualMarker).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.End).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
				cframe = PairFrame.nil;
			env = env.adjoin((Frame) cframe.getHead());
			// QuestionOperator takes its arguments in this order: the less-than-zero test, the
			// greater-or-equal branch, then the less-or-equal branch.
			return env.lookupVariable(VbSymbolAtoms.QuestionOperator).apply(env.lookupVariable(VbSymbolAtoms.LessThanOperator).apply(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.NumericMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.Step).crossCons(Compound.nil)), null, globals).crossCons(VisualBasicTokens.ZeroIntegerAtom.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.GreaterOrEqualMarker).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.End).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.LessOrEqualMarker).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.End).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Binds Step to expr when AMHelper.isType accepts it as Vb6PossitiveNumericExpression, and
		/// returns the empty stream otherwise.
		/// </summary>
		public Flowable  MatchFirstType(
			Sexp  expr,
			Frame  cframe,
			Environment  env,
			Globals  globals)
		{
			if (AMHelper.isType(VbSymbolAtoms.Vb6PossitiveNumericExpression, expr, env, globals))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Step, expr));
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Binds Step to expr when AMHelper.isType accepts it as Vb6NegativeNumericExpression, and
		/// returns the empty stream otherwise.
		/// </summary>
		public Flowable  MatchSecondType(
			Sexp  expr,
			Frame  cframe,
			Environment  env,
			Globals  globals)
		{
			if (AMHelper.isType(VbSymbolAtoms.Vb6NegativeNumericExpression, expr, env, globals))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Step, expr));
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Unlike ParseFourArgs, this takes the counter first and the initial value second, and
		/// takes no type.
		/// </summary>
		public Flowable  ParseFourArgsTyped(
			Compound  exp,
			Environment  env,
			Globals  globals)
		{
			Frame  tpframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.Counter, exp.car));
				exp = exp.cdr;
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.Init, exp.car));
				exp = exp.cdr;
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.End, exp.car));
				exp = exp.cdr;
				tpframe = tpframe.addBinding(new Binding(VbSymbolAtoms.Step, exp.car));
				exp = exp.cdr;
				return tpframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Both modes apply ForControlOperator to an assignment of Init to Counter, declared
		/// through ForElemOperator with IntegerOperator. When GenerateCSharp is FALSE, End follows,
		/// and Step is added only when IsEqual reports that Step differs from one. For example, (i
		/// 1 10 1) gives the assignment and 10, while (i 1 10 2) also appends 2. In C# mode,
		/// Counter LessOrEqualOperator End follows, then Counter assigned Counter PlusOperator
		/// Step.
		/// </summary>
		public Flowable  BuildCompoundQuery(
			Environment  env,
			Globals  globals)
		{
			return (env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.ForControlOperator).apply(env.lookupVariable(VbSymbolAtoms.AssignOperator).apply(env.lookupVariable(VbSymbolAtoms.ForElemOperator).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.IntegerOperator).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.Init).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.End).crossCons((env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.Step).crossCons(VisualBasicTokens.OneIntegerAtom.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.Step) : Compound.nil).crossAppend(Compound.nil))), null, globals) : env.lookupVariable(VbSymbolAtoms.ForControlOperator).apply(env.lookupVariable(VbSymbolAtoms.AssignOperator).apply(env.lookupVariable(VbSymbolAtoms.ForElemOperator).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.IntegerOperator).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.Init).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.LessOrEqualOperator).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.End).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.AssignOperator).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.PlusOperator).apply(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.Step).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals));
		}
	}
}
