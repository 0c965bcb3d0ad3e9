/*
 * Implements four rule bodies that the interpreter can call, in one closure class, and closureid
 * picks which one runs. The bodies are: record a given type as the overridden target type; apply
 * ConstExpression to A and B; choose a result type for the operand pair A/B; and test whether
 * Var's type, after removing one AmpFunType layer, is VbStringType. apply checks the argument list
 * shape, turns the arguments into a frame adjoined to the closure's environment, and runs the
 * chosen body. call is the entry that flatmap reaches through GenericInternalFunction, carrying a
 * label and an {env, globals} state array. Truth values are compared by identity with
 * Globals.FALSE, so any other value counts as true.
 */
namespace Zenletia.VBUpgrade.Rules
{
	[System.Serializable]
	public class PrimitiveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region Closure methods graph
		/// <summary>
		/// Selects the rule body that apply runs (3, 2, 1 or 0); getcopy passes it to every copy so
		/// the copy runs the same rule.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored anywhere, which is why getcopy can pass null for it.
		/// </summary>
		public PrimitiveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Ids 3 and 0 need exactly one argument and ids 2 and 1 need none. A wrong shape leaves
		/// cframe as theEmptyStream, and the fallback after the switch then decides the result. An
		/// id outside 0..3 leaves both cframe and result null, so null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			switch (closureid)
			{
				// One argument is bound to Type, and the target-type override is then written
				// through the extended environment.
				case 3:
					cframe = BindTypeArgument(args, env, globals);
					// The body runs only when the single-argument shape matched; otherwise the
					// fallback below handles the call.
					if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = OverrideTargetType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
					}
					break;
				// No-argument rule: the empty PairFrame is adjoined so the body runs in a fresh
				// scope layered over the closure's environment.
				case 2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateConstExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
					}
					else
					{
						// Any argument at all makes this rule not match, so control goes to the
						// fallback after the switch.
						cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// No-argument rule whose body chooses the result type for the operand pair A/B.
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ComputeAmpersandType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
					}
					else
					{
						cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// One argument is bound to Var; the body answers TRUE or FALSE from
				// IsFixedLengthString.
				case 0:
					cframe = BindVarArgument(args, env, globals);
					if (!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = IsFixedLengthString(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
					}
					break;
			}
			// Fallback for a shape mismatch. A Callxoperator expression yields theEmptyStream,
			// meaning no solutions. A plain symbol is returned unevaluated. Anything else raises
			// OutOfTheLanguageException carrying exp.
			if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == CommonSymbols.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Continuation dispatch for flatmap. label is the number given to GenericInternalFunction,
		/// and state must hold env at index 0 and globals at index 1 because the casts read it by
		/// position. Labels 3 and 1 come from ComputeAmpersandType, 2 from OrBTypeNumeric, and 0
		/// from OrHasDateFunType. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 3:
					result = OrBTypeNumeric(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 2:
					result = NumericOperandResult(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 1:
					result = OrHasDateFunType(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 0:
					result = DateTypeResult(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
			}
			return result;
		}
		/// <summary>
		/// The copy keeps the rule id but is bound to the environment passed in rather than the
		/// current one.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PrimitiveClosure(closureid, env, null);
		}
		#endregion Closure methods graph
		#region Method implementation
		/// <summary>
		/// Accepts exactly one argument: exp must be a non-empty list whose cdr is nil. For (X) it
		/// returns a frame binding Type to X. For () or (X Y) it returns theEmptyStream, which
		/// apply reads as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Sets TargetTypeOverriden to TRUE first and drains that stream with forceAllSolutions,
		/// discarding its value. It then sets TargetType to whatever Type is bound to in the
		/// adjoined frame, and the stream from this second assignment becomes the rule's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OverrideTargetType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(CommonSymbols.TargetTypeOverriden, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			return env.setVariable(CommonSymbols.TargetType, env.lookupVariable(CommonSymbols.Type));
		}
		/// <summary>
		/// Applies the value bound to ConstExpression to the two-element list (A B), with exp null;
		/// the stream it yields is returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConstExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Chooses a type for A combined with B by trying tests in a fixed order. First, numeric
		/// types when MigratingConstant is not FALSE. Next, the
		/// AmpVariant/AmpObject/AmpAmbiguousScalar group, then date types, then both types equal to
		/// AmpString, then both operands fixed strings. Otherwise the result is
		/// HighestAdditionableType of the two types.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeAmpersandType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs GetAType and then GetBType with no arguments and drains each stream, dropping
			// the values. Every later test reads AType and BType only after these two calls.
			env.lookupVariable(CommonSymbols.GetAType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(CommonSymbols.GetBType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p1;
			// p1 is a short-circuit AND. When MigratingConstant is FALSE, p1 is FALSE without
			// testing any type. Otherwise IsBTypeNumeric runs only when IsATypeNumeric did not
			// return FALSE.
			if (!(env.lookupVariable(CommonSymbols.MigratingConstant).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				p1 = IsATypeNumeric(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : IsBTypeNumeric(env, globals);
			}
			else
			{
				p1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (p1.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// bothNumbers is IsNumber(A) AND IsNumber(B), with B tested only after A passes.
				// Example: if A is a number but B is not, the result is FALSE, and the branch
				// below uses HighestAdditionableType on (AType BType).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable bothNumbers = env.lookupVariable(CommonSymbols.IsNumber).apply(env.lookupVariable(CommonSymbols.A).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(CommonSymbols.IsNumber).apply(env.lookupVariable(CommonSymbols.B).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				if (bothNumbers.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = env.lookupVariable(CommonSymbols.HighestAdditionableType).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else
				{
					// Both operands are numbers, so Add is applied to (A B) and GetType, executed
					// against SymbolTable, gives the type of that sum.
					result = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Add).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ambiguousNonNumeric;
				// The ambiguous group test: HasSomeTypes is asked whether any of AmpVariant,
				// AmpObject or AmpAmbiguousScalar occurs in the pair AType, BType. Each list is
				// packed by Segment.
				if (env.lookupVariable(CommonSymbols.HasSomeTypes).apply(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AmpVariant).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.AmpObject).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.AmpAmbiguousScalar).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// An OR over the operands: IsATypeNumericOperand is continued by label 3
					// (OrBTypeNumeric), which tests BType only when AType is not VbNumericType. A
					// numeric side makes the pair not ambiguous-non-numeric; for example, AType
					// numeric with BType AmpObject gives FALSE here.
					if (IsATypeNumericOperand(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals })).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						ambiguousNonNumeric = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					else
					{
						ambiguousNonNumeric = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
				}
				else
				{
					// Neither type is in the ambiguous group, so the checks go on to the date and
					// string tests.
					ambiguousNonNumeric = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				// Ambiguous with no numeric side: Self decides the result. It is AmpString when
				// Self matches VbDefinitelyStringOperand and AmpAmbiguousScalar otherwise.
				if (ambiguousNonNumeric.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = IsSelfDefinitelyString(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CommonSymbols.AmpAmbiguousScalar).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : env.lookupVariable(CommonSymbols.AmpString).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else
				{
					// hasDate asks HasSomeType whether AmpDate occurs in Segment(AType, BType).
					// Label 1 (OrHasDateFunType) gives a second chance when that answer is FALSE,
					// by looking for an AmpFunType term built on AmpDate.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasDate = env.lookupVariable(CommonSymbols.HasSomeType).apply(env.lookupVariable(CommonSymbols.AmpDate).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					if (hasDate.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						// One of the types is AmpDate, directly or inside such an AmpFunType term,
						// so the result is AmpDate.
						result = env.lookupVariable(CommonSymbols.AmpDate).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					}
					else if (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Epair).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.Epair).apply(env.lookupVariable(CommonSymbols.AmpString).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.AmpString).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						// Reached when IsEqual finds Epair(AType, BType) equal to Epair(AmpString,
						// AmpString), that is, both declared types are AmpString.
						result = env.lookupVariable(CommonSymbols.AmpString).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					}
					else
					{
						// bothFixStrings is IsFixString(A) AND IsFixString(B), with B checked only
						// after A passes.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable bothFixStrings = env.lookupVariable(CommonSymbols.IsFixString).apply(env.lookupVariable(CommonSymbols.A).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(CommonSymbols.IsFixString).apply(env.lookupVariable(CommonSymbols.B).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
						if (bothFixStrings.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							// Not both fixed strings: the result is HighestAdditionableType
							// applied to (AType BType). This is the same fallback the numeric
							// branch uses when the operands are not both numbers.
							result = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(CommonSymbols.HighestAdditionableType).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
						}
						else
						{
							// Both operands are fixed strings, so the result is AmpString.
							result = env.lookupVariable(CommonSymbols.AmpString).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Takes the head of AType's stream and returns TRUE when MatchATypeNumeric accepts it,
		/// FALSE otherwise. The frame returned by the match is not passed on, because the pattern
		/// binds no variables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsATypeNumeric(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(CommonSymbols.AType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((aframe = MatchATypeNumeric(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				aframe = cframe;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// AMHelper.isType decides whether expr is a VbNumericType. On success the incoming frame
		/// is handed back unchanged, since nothing is bound; on failure the result is
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchATypeNumeric(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// The same VbNumericType test as IsATypeNumeric, applied to the head of BType; it is the
		/// right-hand side of p1's AND.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsBTypeNumeric(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(CommonSymbols.BType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((aframe = MatchBTypeNumeric(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				aframe = cframe;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// The same check as MatchATypeNumeric, used for the BType side.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBTypeNumeric(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// The VbNumericType test on AType, used on the left of the ambiguous-group OR; its
		/// TRUE/FALSE is continued by label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsATypeNumericOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(CommonSymbols.AType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((aframe = MatchATypeNumericOperand(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				aframe = cframe;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// The same isType check against VbNumericType, success returning the given frame
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchATypeNumericOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// The second half of the OR, reached through label 3. A symbolic arg cannot be decided, so
		/// it throws. FALSE from the AType side starts the BType test, continued by label 2. Any
		/// other value is returned unchanged and BType is never examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrBTypeNumeric(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return IsBTypeNumericOperand(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// The VbNumericType test on the head of BType, run only when the AType side of the OR was
		/// FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsBTypeNumericOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(CommonSymbols.BType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((aframe = MatchBTypeNumericOperand(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				aframe = cframe;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// The same isType check as the other numeric matchers; it binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBTypeNumericOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// The last step of the OR, through label 2. It rejects a symbolic value and otherwise
		/// returns the BType answer unchanged, FALSE included, so the OR's value is simply BType's
		/// answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NumericOperandResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Returns TRUE when the head of Self matches VbDefinitelyStringOperand, else FALSE;
		/// ComputeAmpersandType uses this to choose between AmpString and AmpAmbiguousScalar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSelfDefinitelyString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(CommonSymbols.Self).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((aframe = MatchDefinitelyStringOperand(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				aframe = cframe;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Pattern test against VbDefinitelyStringOperand. It binds nothing, so success returns the
		/// frame it was given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitelyStringOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbDefinitelyStringOperand, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// The label 1 continuation for hasDate. A non-FALSE answer passes straight through. On
		/// FALSE it builds AmpFunType applied to AmpDate followed by the elements of Rest, asks
		/// HasSomeType whether that term occurs in Segment(AType, BType), and sends the answer on
		/// through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrHasDateFunType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(CommonSymbols.HasSomeType).apply(env.lookupVariable(CommonSymbols.AmpFunType).apply(env.lookupVariable(CommonSymbols.AmpDate).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.Rest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// The label 0 end of the date chain: it refuses a symbolic value and otherwise returns the
		/// answer unchanged, so hasDate ends up as that second HasSomeType result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DateTypeResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// The same one-argument shape check as BindTypeArgument, but binding Var. (X) gives a
		/// frame with Var bound to X; any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Var, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Three steps in order: define TmpType as the type GetType finds for Var in SymbolTable,
		/// remove one AmpFunType layer from it, then test it against VbStringType. Example: a Var
		/// typed AmpFunType(S, ...) where S matches VbStringType gives TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFixedLengthString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(CommonSymbols.TmpType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Var).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// Runs only after TmpType has been defined and drained, because UnwrapFunType reads
			// TmpType and may overwrite it before IsTmpTypeString reads it.
			UnwrapFunType(env, globals).forceAllSolutions();
			return IsTmpTypeString(env, globals);
		}
		/// <summary>
		/// Reads the current head of TmpType, after any unwrapping, and returns TRUE when
		/// MatchStringType accepts it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTmpTypeString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(CommonSymbols.TmpType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((aframe = MatchStringType(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				aframe = cframe;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// isType against VbStringType; success returns the given frame unchanged and failure
		/// returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbStringType, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// When the head of TmpType matches AmpFunType with at least one argument, TmpType is set
		/// to that first argument. For example, AmpFunType(X, Y) leaves TmpType as X. Any other
		/// type, including an AmpFunType with no arguments, leaves TmpType unchanged and the method
		/// returns nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnwrapFunType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(CommonSymbols.TmpType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((aframe = MatchFunType(expr, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The match frame holding T and Rest is adjoined only within this method, so that
				// T can be looked up for the assignment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aframe.getHead());
				return env.setVariable(CommonSymbols.TmpType, env.lookupVariable(CommonSymbols.T));
			}
			else
			{
				aframe = cframe;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression is given AmpFunType as the expected functor. A null return
		/// means no match and gives theEmptyStream. Otherwise the returned term is cast to
		/// Compound, and its cdr, the arguments after the functor, is matched next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonSymbols.AmpFunType)) != null)
			{
				return MatchFunTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires at least one argument: it binds T to the first and passes the remainder to
		/// BindRestSegment. For (X Y Z), T is X and Rest covers (Y Z). For (X), Rest covers nil.
		/// For nil the match fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.T, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom running from exp to nil, that is, every remaining argument,
		/// and returns the grown frame as the match result. This step has no failing case, so the
		/// whole pattern fails only on the empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
	}
}
