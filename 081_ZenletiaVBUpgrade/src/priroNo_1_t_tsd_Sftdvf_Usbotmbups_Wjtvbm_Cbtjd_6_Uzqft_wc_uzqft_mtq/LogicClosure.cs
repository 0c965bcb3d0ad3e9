/*
 * Implements four logic-program procedures as one closure class, and apply picks one of them by
 * closureid. Each procedure first matches the argument list against a fixed shape and builds a
 * fresh frame that binds RenamedName, Params or Value. If the shape does not fit, matching returns
 * the empty stream. Otherwise the procedure runs a body in the closure's environment extended with
 * that frame. Bodies fetch named variables from that environment and call them as functions, so
 * those names must already be defined there. call is the continuation passed to flatmap: label 0
 * filters frames by a guard result, and label 1 runs SolveRelation once per frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	/// <summary>
	/// Instances differ only in closureid, and getcopy rebinds that same id to another environment.
	/// </summary>
	[System.Serializable]
	public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Body for closureid 3. If CompleteName is not a string, it calls GetInfo on Self for its
		/// side effect and returns TRUE. If CompleteName is a string, it returns the result of
		/// AddReference applied to CompleteName.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// b holds the negation of the IsString test, so b is FALSE exactly when CompleteName
			// is a string; the GetInfo call on the next line is then skipped.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b =
				(env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((b.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetInfo, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// IsString is applied a second time here rather than reusing b, so the test runs twice
			// for each call.
			return ((env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolCatalog.AddReference).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		/// <summary>
		/// Matches an argument list of exactly two elements: the first is bound to RenamedName, and
		/// the second is bound to Params through ExtendFrame. The frame is then filtered through
		/// the CheckGoal guard by ProcessMatchResult.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list cannot match, so the empty stream signals failure to apply.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RenamedName, exp.car));
			exp = exp.cdr;
			// True only when exactly one element remains. For (a b), exp is (b) with a nil cdr, so
			// matching proceeds; (a) leaves exp nil and (a b c) leaves a non-nil cdr, and both
			// fall through to the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ProcessMatchResult(ExtendFrame(exp.car, frame, env, globals), env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Keeps the matched frame only if CheckGoal, run in an environment extended with that
		/// frame, succeeds. Failure gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = null;
			// The guard needs the frame's bindings in scope, which is why it runs on
			// env.adjoin(matchresult) and not on env.
			result = CheckGoal(env.adjoin(matchresult), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A single answer is decided here directly: anything other than FALSE returns the
				// original frame, and FALSE drops it.
				if (result.isSingletonStream())
				{
					if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// With several answers, call label 0 maps each answer to the stored
					// matchresult, or to the empty stream when the answer is FALSE, and flatmap
					// joins the surviving copies.
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
				}
			}
			return result;
		}
		/// <summary>
		/// Guard that yields FALSE unless three tests pass in order. First, Module must equal
		/// CurrentModuleName. Second, IsAClassWithInterface on InterfacesManager must accept
		/// CurrentModuleName. Third, HasSolution must succeed. A later test is not evaluated once
		/// an earlier one gives FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsAClassWithInterface, env.lookupVariable(SymbolCatalog.InterfacesManager)).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : HasSolution(env, globals));
		}
		/// <summary>
		/// Adds a Params binding for exp to the frame and returns the extended frame as the match
		/// result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, exp));
			return cframe;
		}
		/// <summary>
		/// Returns TRUE when the head of SymbolType is an expression whose functor is
		/// TypeDefinition, and FALSE otherwise. The frame built while checking this is not kept.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ev = env.lookupVariable(SymbolCatalog.SymbolType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// ExpandFunctor starts from an empty frame, so any non-empty result means the functor
			// check matched.
			if ((result = ExpandFunctor(ev, frame0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp does not have TypeDefinition as functor.
		/// Otherwise its result is treated as a Compound, and the part after the functor goes on to
		/// be bound.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeDefinition)) != null)
			{
				return BindSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the same list as both the segment and its start to BindSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom holding the whole remaining list, so any number of arguments
		/// after the functor matches.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body for closureid 2, and the order of its steps matters. TempType is defined from
		/// AmpType(CurrentModuleName) before anything looks it up. SetRequiresAClass is then
		/// invoked on TempType. After that, NewId is defined from TypeToIdRes(ToRes(TempType)).
		/// Finally ConstructorDot builds the result from NewId and the identifier form of
		/// RenamedName's right side. forceAllSolutions makes each side-effecting step run at once
		/// instead of staying a lazy stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.TempType, env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// the_sexecuting pairs the SetRequiresAClass symbol with the TempType value; the call
			// below supplies its argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable block = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetRequiresAClass, env.lookupVariable(SymbolCatalog.TempType));
			// The one-element argument list (TRUE) is created on first use and cached in
			// UpgradeAtoms.ReservedCompound9, so later calls reuse the same compound.
			var arg1 = ((UpgradeAtoms.ReservedCompound9 == null)? UpgradeAtoms.ReservedCompound9 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : UpgradeAtoms.ReservedCompound9);
			block.apply(arg1, null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.NewId, env.lookupVariable(SymbolCatalog.TypeToIdRes).apply(env.lookupVariable(SymbolCatalog.ToRes).apply(env.lookupVariable(SymbolCatalog.TempType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Reads NewId, so it must run after the defineVariable above.
			return env.lookupVariable(SymbolCatalog.ConstructorDot).apply(env.lookupVariable(SymbolCatalog.NewId).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.RenamedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matches only lists of length 2, binding the first element to RenamedName and the second
		/// to Params. Any other length returns the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RenamedName, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closureid 1. When IsForcedToComInterop is not FALSE and CompleteName equals
		/// OleColorTypeName, the result is Uint32Keyword applied to no arguments. Otherwise it is
		/// ConstructorKeyword applied to RenamedName followed by Params, which is joined on with
		/// crossAppend.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner conditional yields FALSE without running the IsEqual comparison when
			// IsForcedToComInterop is FALSE, which gives short-circuit AND behaviour.
			return ((((env.lookupVariable(SymbolCatalog.IsForcedToComInterop).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(UpgradeAtoms.OleColorTypeName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(env.lookupVariable(SymbolCatalog.RenamedName).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(SymbolCatalog.Uint32Keyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}
		/// <summary>
		/// Matches a list of exactly one element and binds it to Value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same single-element test as in BindClauseHead: non-nil with a nil cdr.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closureid 0. It assigns Value to ChangeInterface through setVariable, which
		/// updates an existing binding instead of defining a new one in the adjoined frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.ChangeInterface, env.lookupVariable(SymbolCatalog.Value));
		}
		/// <summary>
		/// Continuation invoked by GenericInternalFunction; label chooses the step and state holds
		/// the value captured when the continuation was created.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 1: 
					// Label 1 is used by apply case 2. It extends the closure's own env with each
					// solution frame, using the static InternalFunction.addjoinresult as the
					// holder, and passes the captured Globals in state[0] to SolveRelation.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					result = SolveRelation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				case 0: 
					// Label 0 is ProcessMatchResult's filter: any answer other than FALSE yields
					// the frame captured in state[0].
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which of the four procedures apply runs; getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the environment is passed to the base class; globals is not stored, and each apply
		/// receives its own.
		/// </summary>
		public LogicClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
			base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid, matches args, and runs the matching body. exp is compared with
		/// Callxoperator to decide how solutions and failed matches are reported. A closureid
		/// outside 0 to 3 leaves both result and r null, so apply returns null.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, r = null;
			switch(closureid)
			{
				case 3: 
					
					// Procedure 3 takes no arguments; any non-empty list is treated as a failed
					// match.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						r = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateNegation(env.adjoin(r.getHead()), globals);
					}
					else
					{
						r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					break;
				case 2: 
					r = BindClauseHead(args, env, globals);
					
					if (r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						// Outside Callxoperator only the first solution frame (r.getHead()) is
						// used. Under Callxoperator, every frame is run through call label 1.
						if (exp != SymbolCatalog.Callxoperator)
						{
							result = SolveRelation(env.adjoin(r.getHead()), globals);
						}
						else
						{
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
						}

					}

					break;
				case 1: 
					r = ParseTwoArguments(args, env, globals);
					
					if (r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateAssertion(env.adjoin(r.getHead()), globals);
					}

					break;
				case 0: 
					r = ParseSingleArgument(args, env, globals);
					
					if (r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = AssignVariable(env.adjoin(r.getHead()), globals);
					}

					break;
			}
			
			// A failed match under Callxoperator becomes the empty stream, meaning no solutions.
			if (r == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				if (exp == SymbolCatalog.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					
					// Otherwise a symbol passed as exp is returned unchanged as the result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any other kind of exp with a failed match raises
						// OutOfTheLanguageException carrying that exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}

				}

			}

			return result;
		}
		/// <summary>
		/// The copy passes null for globals, which the constructor does not keep.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new LogicClosure(closureid, env, null);
		}
	}
}
