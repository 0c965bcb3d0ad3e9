/*
 * Defines a rule type that binds two operands and a closure class whose numbered bodies work on
 * them. RelationDefinition registers itself under VbOperation. Its match accepts only a
 * two-element expression, binding the elements to A and B. execbody then redefines the working
 * variables Type, TargetType, TargetTypeOverriden, ExpandedA, ExpandedB, AType and BType and the
 * GetAType and GetBType closures, and it adds the method closures only to an uninitialized
 * environment. RuleClosure8 picks a body by closureid in apply, checks the argument count, adjoins
 * a frame and runs that body, which reads and sets those shared environment variables.
 */
namespace Zenletia.VBUpgrade.Rules
{
	#region Type representations

	/// <summary>
	/// Rule type over two operands: constructing it registers it as VbOperation with AmpSlash as
	/// base symbol, match binds the operands, and execbody prepares the per-run variables.
	/// </summary>
	[System.Serializable]
	public class RelationDefinition : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a fresh RelationDefinition and returns the Flowable from
		/// defineVariable; the constructor also binds VbOperation to the same instance, so after
		/// Create both names refer to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new RelationDefinition(env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Method closures are installed only once per environment, but the variables below are
			// redefined on every call, so each run starts with Type Undefined and
			// TargetTypeOverriden FALSE.
			if (!env.IsInitialized())
			{
				// closures definition
				env.defineMethod(CommonSymbols.GetStr, new PrimitiveClosure2(2, env, globals));
				// Ids 2 and 3 of PrimitiveClosure2 are used here; ids 0 and 1 are created by
				// InitializeVariables for GetAType and GetBType.
				env.defineMethod(CommonSymbols.GetType, new PrimitiveClosure2(3, env, globals));
				env.defineMethod(CommonSymbols.SetType, new ListClosure(0, env, globals));
				env.defineMethod(CommonSymbols.SetTargetType, new ListClosure(1, env, globals));
				env.defineMethod(CommonSymbols.ConstExpression, new ListClosure(2, env, globals));
				env.defineMethod(CommonSymbols.ToRes, new ListClosure(3, env, globals));
			}
			// aux rules definition
			env.defineVariable(CommonSymbols.Type, AtomConstants.Undefined);
			// TargetType defaults to the value AmpDouble yields when applied to no arguments;
			// MarkFoundAndSet can later overwrite it while setting TargetTypeOverriden to TRUE.
			env.defineVariable(CommonSymbols.TargetType, env.lookupVariable(CommonSymbols.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			env.defineVariable(CommonSymbols.TargetTypeOverriden, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			// InitializeVariables returns its last definition unforced, so it is forced here.
			this.InitializeVariables(env, globals).forceAllSolutions();
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every definition except the last is forced at once; the GetBType definition is
			// returned as a Flowable for execbody to force.
			env.defineVariable(CommonSymbols.ExpandedA, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(CommonSymbols.ExpandedB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(CommonSymbols.AType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(CommonSymbols.BType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(CommonSymbols.GetAType, new PrimitiveClosure2(0, env, globals)).forceAllSolutions();
			return env.defineVariable(CommonSymbols.GetBType, new PrimitiveClosure2(1, env, globals));
		}

		// Rule Constructor match
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts only an operand list of exactly two elements: for (x y) the frame binds A to
			// x and B to y; any other length returns the empty stream instead of a frame.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.A, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.B, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		// constructor
		public RelationDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(CommonSymbols.AmpSlash)
		{
			// Constructing has a side effect on e: the instance is stored under VbOperation there,
			// and that symbol is also its type.
			env = e;
			globals = g;
			// global symbol representing this rule type
			this.type = CommonSymbols.VbOperation;
			e.defineVariable(CommonSymbols.VbOperation, this);
		}
	}

	#endregion

	#region Closures representation

	/// <summary>
	/// Closure whose behaviour is fixed by closureid; every body works through variables looked up
	/// in the closure's environment, not through fields of its own.
	/// </summary>
	[System.Serializable]
	public class RuleClosure8 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Body for id 3, run with A and B visible through the environment that match and execbody
		/// set up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// GetAType and GetBType are applied with no arguments and forced before AType and
			// BType are read below.
			env.lookupVariable(CommonSymbols.GetAType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			// The next statement calls LogEwi with LogmAspDateArithmetic only when Asp gives a
			// non-FALSE head and SegmentIncludes finds the AmpDate type in Segment(AType, BType);
			// otherwise it just evaluates to FALSE or TRUE.
			env.lookupVariable(CommonSymbols.GetBType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			((env.lookupVariable(CommonSymbols.Asp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(CommonSymbols.SegmentIncludes).apply(env.lookupVariable(CommonSymbols.AmpDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(CommonSymbols.LogEwi).apply(env.lookupVariable(CommonSymbols.LogmAspDateArithmetic).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Result starts as nil; when ApplyCodeImprovements, read as a variable and not called,
			// has a non-FALSE head, the next statement replaces it with
			// ConvertArithmeticOperationToCsharp applied to (Slash AType BType A B).
			env.defineVariable(CommonSymbols.Result, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			(env.lookupVariable(CommonSymbols.ApplyCodeImprovements).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.ConvertArithmeticOperationToCsharp).apply(AtomConstants.Slash.crossCons(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasResult;
			// hasResult is FALSE when IsNull gives a non-FALSE head for Result, and TRUE
			// otherwise.
			if (env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				hasResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				hasResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// With a Result, it is returned as is. Without one, HasSomeType decides: if the
			// AmpBoolean type occurs in Segment(AType, BType), A and B are each cast with
			// StrictForceType to the AmpInteger type and combined with Star; otherwise
			// BuildResultList picks a common type.
			return hasResult.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(CommonSymbols.HasSomeType).apply(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? this.BuildResultList(env, globals) : env.lookupVariable(CommonSymbols.Star).apply(env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : env.lookupVariable(CommonSymbols.Result);
		}

		/// <summary>
		/// FinalType is first the HighestNumericType2 of AType and BType, then the
		/// HighestNumericType2 of that and the AmpInteger type, so the integer type always takes
		/// part in the choice; both operands are cast with ForceType to FinalType and joined by
		/// Star, stored as ResultExpr and returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(CommonSymbols.FinalType, env.lookupVariable(CommonSymbols.HighestNumericType2).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(CommonSymbols.FinalType, env.lookupVariable(CommonSymbols.HighestNumericType2).apply(env.lookupVariable(CommonSymbols.FinalType).crossCons(env.lookupVariable(CommonSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(CommonSymbols.ResultExpr, env.lookupVariable(CommonSymbols.Star).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.FinalType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.FinalType).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(CommonSymbols.ResultExpr);
		}

		/// <summary>
		/// The test passes only for a one-element list: () fails because exp is nil, (x y) fails
		/// because its cdr is not nil, and for (x) the frame binds Type to x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Type, exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs in an environment whose adjoined frame binds Type to the single argument, so
		/// TargetType receives that argument, not the outer Type; TargetTypeOverriden is set to
		/// TRUE and forced first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MarkFoundAndSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(CommonSymbols.TargetTypeOverriden, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			return env.setVariable(CommonSymbols.TargetType, env.lookupVariable(CommonSymbols.Type));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies whatever ConstExpression is bound to in env to the pair (A B) and returns
			// its Flowable unforced.
			return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Computes Type lazily: ResolveAndUpdate runs only while Type still equals Undefined, and
		/// later calls return the stored Type without recomputing; execbody resets Type to
		/// Undefined, so a new run resolves it again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFact(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(AtomConstants.Undefined.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : this.ResolveAndUpdate(env, globals)).forceAllSolutions();
			return env.lookupVariable(CommonSymbols.Type);
		}

		/// <summary>
		/// Selects the body apply runs: 0 AssertFact, 1 ApplyPredicate, 2 MarkFoundAndSet, 3
		/// ProcessQuery; getcopy carries it over.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Type becomes GetHighestNumericType of A and B, run through MUtils.the_sexecuting with
		/// the SymbolTable. If that equals the AmpSingle type and SegmentHasA finds the AmpCurrency
		/// type in Segment(A, B), Type is replaced by the AmpDouble type; in every other case the
		/// ternary yields TRUE and Type stays as computed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAndUpdate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(CommonSymbols.Type, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetHighestNumericType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			return (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.AmpSingle).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.SegmentHasA, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.AmpCurrency).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}

		/// <summary>
		/// The environment goes to the base ClosureAtom; globals is not stored, because apply
		/// receives it on each call.
		/// </summary>
		public RuleClosure8(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both start null; for a closureid outside 0 to 3 no case sets them, so apply returns
			// null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameResult = null;
			switch (closureid)
			{
				// Ids 3, 1 and 0 take no arguments: a nil argument list adjoins an empty frame and
				// runs the body, while any argument sets frameResult to the empty stream to mark
				// an arity mismatch.
				case 3:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.ProcessQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
					}
					else
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Id 2 needs exactly one argument, which BindSingleArgument binds to Type;
				// otherwise frameResult is the empty stream and the body is skipped.
				case 2:
					frameResult = this.BindSingleArgument(args, env, globals);
					if (frameResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.MarkFoundAndSet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
					}
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.ApplyPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
					}
					else
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.AssertFact(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
					}
					else
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// On an arity mismatch the caller's exp decides: Callxoperator yields the empty
			// stream, any other symbol is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if (frameResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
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
		/// Copies only the id and binds the copy to the given environment; globals is passed as
		/// null because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure8(closureid, env, null);
		}
	}

	#endregion

}	// namespace
