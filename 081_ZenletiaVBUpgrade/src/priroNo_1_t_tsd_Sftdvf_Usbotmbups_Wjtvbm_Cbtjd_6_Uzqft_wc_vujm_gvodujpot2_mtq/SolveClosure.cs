namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	[System.Serializable]
	public class SolveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry binder for closure id 3, and the only binder that demands an exact length. For (a
		/// b) it binds Exp to a and EnumCompleteName to b and returns that two-binding frame, which
		/// apply adjoins before calling TryAlternative. For (a) or (a b c) it returns the empty
		/// stream, which sends apply to its fallback. The frame is returned as a Flowable, and
		/// apply casts its getHead() to Frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				// The frame returned by addBinding is reassigned to cframe, and that returned
				// frame is what the method hands back, so each binding must be kept by
				// reassignment.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Steps past the first element so the next binding reads the second.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EnumCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exp is returned as it stands when HasSolution finds it already has the IdMarker shape;
		/// only otherwise does ExecuteWithSolutions look up its type. The test compares the head of
		/// HasSolution's result with Globals.FALSE, so any other head counts as a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) HasSolution(env, globals).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? ExecuteWithSolutions(env, globals): env.lookupVariable(SymbolAtoms.Exp));
		}

		/// <summary>
		/// Tests whether the head of Exp is an IdMarker form with at least two arguments, returning
		/// Globals.TRUE or Globals.FALSE. The frame that ExtractArguments builds, which binds
		/// IdName, only decides the test; it is never adjoined, so IdName stays unbound in env
		/// afterwards.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolAtoms.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisFilledFrames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// thisFilledFrames is assigned inside the condition, and only its comparison with the
			// empty stream decides the branch.
			if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (thisFilledFrames = ExtractArguments(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
			}
			else
			{
				thisFilledFrames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp does not carry the IdMarker functor.
		/// Otherwise its result is cast to a Compound, and its cdr, the arguments after the
		/// functor, goes to BindSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker)) != null)
			{
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires a list of at least two elements. For arguments (n t) it binds IdName to n and
		/// returns the frame. For nil or a single element (n) it returns the empty stream. Elements
		/// after the first only have to exist and are not bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First defines ExpType in env as the result of running GetTypeSymbol, through
		/// the_sexecuting with the SymbolTable value, on the one-element list (Exp).
		/// forceAllSolutions evaluates that stream fully before anything reads ExpType, and both
		/// HasStoredSolution and the name comparison do read it. The result is Exp unchanged when
		/// ExpType is not a TypeMarker form with at least two arguments. It is also Exp unchanged
		/// when the type's complete name differs from EnumCompleteName. In any other case the
		/// result is whatever ContinueWithAdjoin produces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteWithSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.ExpType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// IsEqual is looked up from env and applied to the two-element list (complete name of
			// ExpType, EnumCompleteName); only a FALSE head counts as unequal and keeps Exp as it
			// is.
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) HasStoredSolution(env, globals).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(SymbolAtoms.Exp): (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolAtoms.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.ExpType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.EnumCompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(SymbolAtoms.Exp): ContinueWithAdjoin(env, globals));
		}

		/// <summary>
		/// Same TRUE/FALSE test as HasSolution, but on the head of ExpType and the TypeMarker
		/// functor; the TypeName binding it builds is discarded. It reads ExpType, so it must run
		/// after ExecuteWithSolutions has defined it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasStoredSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolAtoms.ExpType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisFilledFrames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (thisFilledFrames = ExtractStoredArguments(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; 
			}
			else
			{
				thisFilledFrames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Functor check for TypeMarker. A null from wfeFunctorCheckExpression means no match and
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractStoredArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker)) != null)
			{
				return BindStoredArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds TypeName to the first argument when there are at least two; for (t) or nil it
		/// returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStoredArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached only after the type test in ExecuteWithSolutions has passed. If Exp's head has
		/// the form (DotMarker path (IdMarker name ...)), the frame binding Path and IdName is
		/// adjoined. The value of IdMarker in env is then applied to the one-element list (name),
		/// so the dotted form collapses to an IdMarker call on the name. Any other shape returns
		/// Exp as it stands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithAdjoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolAtoms.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisFilledFrames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (thisFilledFrames = ExtractRemainder(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining makes IdName visible to the lookup on the next line. Reassigning the
				// parameter does not change the caller's env variable.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFilledFrames.getHead());
				return env.lookupVariable(SymbolAtoms.IdMarker).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
			}
			else
			{
				thisFilledFrames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFilledFrames.getHead());
				// No DotMarker match, so the expression is returned unchanged.
				return env.lookupVariable(SymbolAtoms.Exp);
			}
		}

		/// <summary>
		/// Functor check for DotMarker; the arguments after the functor go to BindHeadAndTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotMarker)) != null)
			{
				return BindHeadAndTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two arguments. For (p x) it binds Path to p, steps to (x), and passes x
		/// to ExtractSingleArgument, returning that call's result: either a frame that also holds
		/// IdName, or the empty stream. Nil fails at the first test. For (p) the remaining list is
		/// nil, and for (p x y) its cdr is not nil, so both fail at the second test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A reference comparison against Compound.nil detects an empty argument list.
			bool emptyTest174 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!(emptyTest174))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Path, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// emptyTest200 is true when nothing follows the Path element or when more than one
			// element does, so matching goes on only when exactly one element is left.
			bool emptyTest200 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!(emptyTest200))
			{
				// cframe already holds the Path binding, so a successful nested match returns a
				// frame with both Path and IdName.
				return ExtractSingleArgument(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks that the last element of the DotMarker form is itself an IdMarker form and hands
		/// that form's arguments to BindSingleValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker)) != null)
			{
				return BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Adds IdName for the first argument on top of the Path binding carried in cframe. Like
		/// BindSingleArgument, it needs at least two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry binder for closure id 2. It binds CompareValue to the first argument when the list
		/// has at least two elements; otherwise it returns the empty stream so that apply falls
		/// back. A one-element list such as (v) is rejected because its cdr is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.CompareValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Defines CompareType as the type symbol that GetTypeSymbol yields for CompareValue,
		/// forcing every solution so the definition is complete before ResolveBranches reads it;
		/// the two steps must stay in this order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.CompareType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.CompareValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			return ResolveBranches(env, globals);
		}

		/// <summary>
		/// When CompareType is a TypeMarker form with at least two arguments, XSymbol is bound to
		/// its first argument and the type's complete name is compared with
		/// Constants.CompareMethodEnumName. On equality the result is ResArrow applied to
		/// (CompareValue). Every other case, including a type that is not a TypeMarker form, yields
		/// a FuncallKeyword application to three items: IdKeyword of the cast keyword, ResArrow of
		/// CompareValue, and IdKeyword of CompareMethodTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolAtoms.CompareType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisFilledFrames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (thisFilledFrames = ExtractBranchArgs(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFilledFrames.getHead());
				// A non-FALSE head from IsEqual means the value already has the expected enum
				// type, so no cast is built and the method returns early.
				if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolAtoms.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.CompareType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Constants.CompareMethodEnumName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.CompareValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
				// The cast call is built piece by piece: tfc3 names the cast keyword, tfc4 wraps
				// the value, and tfc6 applied to tfc7 names the target type.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc0 = env.lookupVariable(SymbolAtoms.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc1 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc2;
				// The one-element argument list (CastKeyword) is built on first use and stored
				// back into Constants.CastKeywordArgs. Later calls from every closure in this
				// class then reuse that same Compound instance.
				if (Constants.CastKeywordArgs != null) tfc2 = Constants.CastKeywordArgs;
				else
				{
					tfc2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.CastKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CastKeywordArgs = tfc2;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc3 = tfc1.apply(tfc2, null, globals);
				// tfc4 applies the same ResArrow wrapping as the early return, so the value is
				// wrapped either way and is cast only on this path.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc4 = env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.CompareValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc6 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc7;
				// The same build-once caching applies to the list (CompareMethodTypeName) that
				// names the target type.
				if (Constants.CompareMethodTypeArgs != null) tfc7 = Constants.CompareMethodTypeArgs;
				else
				{
					tfc7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.CompareMethodTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CompareMethodTypeArgs = tfc7;
				}
				// crossCons chains the three items onto Compound.nil in the order cast keyword,
				// wrapped value, type name, and FuncallKeyword is applied to that list.
				return tfc0.apply(tfc3.crossCons(tfc4.crossCons(tfc6.apply(tfc7, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals); 
			}
			else
			{
				thisFilledFrames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFilledFrames.getHead());
				// Without a TypeMarker match there is no name to compare, so the same cast call as
				// above is built unconditionally.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc8 = env.lookupVariable(SymbolAtoms.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc9 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc10;
				if (Constants.CastKeywordArgs != null) tfc10 = Constants.CastKeywordArgs;
				else
				{
					tfc10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.CastKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CastKeywordArgs = tfc10;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc11 = tfc9.apply(tfc10, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc12 = env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.CompareValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc14 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc15;
				if (Constants.CompareMethodTypeArgs != null) tfc15 = Constants.CompareMethodTypeArgs;
				else
				{
					tfc15 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.CompareMethodTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CompareMethodTypeArgs = tfc15;
				}
				return tfc8.apply(tfc11.crossCons(tfc12.crossCons(tfc14.apply(tfc15, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
		}

		/// <summary>
		/// Functor check for TypeMarker on the head of CompareType; it passes the arguments to
		/// BindBranchValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractBranchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker)) != null)
			{
				return BindBranchValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds XSymbol to the first argument of the TypeMarker form when at least two arguments
		/// are present; otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry binder for closure id 1. It binds Week to the first argument when the list has at
		/// least two elements, and otherwise returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Week, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// If Week equals the value that DefaultValue returns when applied to no arguments, the
		/// result is ResArrow applied to a freshly computed default value, not to Week itself.
		/// Otherwise SolveGoalSet performs the type check. On the equal path DefaultValue is
		/// applied twice, once for the comparison and once for the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Week).crossCons(env.lookupVariable(SymbolAtoms.DefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? SolveGoalSet(env, globals): env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.DefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}

		/// <summary>
		/// Defines WeekType as the forced result of GetTypeSymbol on (Week) before ResumeSolutions
		/// reads it; the order of the two steps matters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.WeekType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Week).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			return ResumeSolutions(env, globals);
		}

		/// <summary>
		/// Same structure as ResolveBranches, applied to Week and WeekType and using
		/// WeekOfYearEnumName for the comparison and WeekOfYearTypeName as the cast target.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolAtoms.WeekType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisFilledFrames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (thisFilledFrames = ExtractGoalArgs(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFilledFrames.getHead());
				// If the type's complete name equals WeekOfYearEnumName, only the ResArrow-wrapped
				// Week is returned and no cast is built.
				if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolAtoms.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.WeekType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Constants.WeekOfYearEnumName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.Week).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc16 = env.lookupVariable(SymbolAtoms.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc17 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc18;
				// This reuses the cached (CastKeyword) list shared with the other two
				// cast-building methods.
				if (Constants.CastKeywordArgs != null) tfc18 = Constants.CastKeywordArgs;
				else
				{
					tfc18 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.CastKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CastKeywordArgs = tfc18;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc19 = tfc17.apply(tfc18, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc20 = env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.Week).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc22 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc23;
				// The list (WeekOfYearTypeName) is cached in Constants on first use, like the cast
				// keyword list.
				if (Constants.WeekOfYearTypeArgs != null) tfc23 = Constants.WeekOfYearTypeArgs;
				else
				{
					tfc23 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.WeekOfYearTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.WeekOfYearTypeArgs = tfc23;
				}
				return tfc16.apply(tfc19.crossCons(tfc20.crossCons(tfc22.apply(tfc23, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals); 
			}
			else
			{
				thisFilledFrames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFilledFrames.getHead());
				// With no TypeMarker match, the cast to WeekOfYearTypeName is built
				// unconditionally.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc24 = env.lookupVariable(SymbolAtoms.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc25 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc26;
				if (Constants.CastKeywordArgs != null) tfc26 = Constants.CastKeywordArgs;
				else
				{
					tfc26 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.CastKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CastKeywordArgs = tfc26;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc27 = tfc25.apply(tfc26, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc28 = env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.Week).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc30 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc31;
				if (Constants.WeekOfYearTypeArgs != null) tfc31 = Constants.WeekOfYearTypeArgs;
				else
				{
					tfc31 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.WeekOfYearTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.WeekOfYearTypeArgs = tfc31;
				}
				return tfc24.apply(tfc27.crossCons(tfc28.crossCons(tfc30.apply(tfc31, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
		}

		/// <summary>
		/// Functor check for TypeMarker on the head of WeekType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractGoalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker)) != null)
			{
				return BindGoalValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds XSymbol to the first argument when at least two arguments are present; otherwise
		/// it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry binder for closure id 0. It binds Day to the first argument when the list has at
		/// least two elements, and otherwise returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Day, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Mirrors ProveGoal with Day: a value equal to DefaultValue() is answered with ResArrow of
		/// a fresh default value, and any other value goes to SolveQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.Day).crossCons(env.lookupVariable(SymbolAtoms.DefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? SolveQuery(env, globals): env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.DefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}

		/// <summary>
		/// Defines DayType as the forced result of GetTypeSymbol on (Day); ResumeQuery depends on
		/// that definition existing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.DayType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Day).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			return ResumeQuery(env, globals);
		}

		/// <summary>
		/// Same structure as ResolveBranches, applied to Day and DayType and using
		/// DayOfWeekEnumName for the comparison and DayOfWeekTypeName as the cast target.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolAtoms.DayType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisFilledFrames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (thisFilledFrames = ExtractQueryArgs(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFilledFrames.getHead());
				// A matching complete name returns the ResArrow-wrapped Day without a cast.
				if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(SymbolAtoms.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.DayType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Constants.DayOfWeekEnumName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.Day).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc32 = env.lookupVariable(SymbolAtoms.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc33 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc34;
				if (Constants.CastKeywordArgs != null) tfc34 = Constants.CastKeywordArgs;
				else
				{
					tfc34 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.CastKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CastKeywordArgs = tfc34;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc35 = tfc33.apply(tfc34, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc36 = env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.Day).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc38 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc39;
				// The list (DayOfWeekTypeName) is built once and then reused from Constants.
				if (Constants.DayOfWeekTypeArgs != null) tfc39 = Constants.DayOfWeekTypeArgs;
				else
				{
					tfc39 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.DayOfWeekTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.DayOfWeekTypeArgs = tfc39;
				}
				return tfc32.apply(tfc35.crossCons(tfc36.crossCons(tfc38.apply(tfc39, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals); 
			}
			else
			{
				thisFilledFrames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFilledFrames.getHead());
				// With no TypeMarker match, the cast to DayOfWeekTypeName is built
				// unconditionally.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc40 = env.lookupVariable(SymbolAtoms.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc41 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc42;
				if (Constants.CastKeywordArgs != null) tfc42 = Constants.CastKeywordArgs;
				else
				{
					tfc42 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.CastKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.CastKeywordArgs = tfc42;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc43 = tfc41.apply(tfc42, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc44 = env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.Day).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tfc46 = env.lookupVariable(SymbolAtoms.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tfc47;
				if (Constants.DayOfWeekTypeArgs != null) tfc47 = Constants.DayOfWeekTypeArgs;
				else
				{
					tfc47 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.DayOfWeekTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Constants.DayOfWeekTypeArgs = tfc47;
				}
				return tfc40.apply(tfc43.crossCons(tfc44.crossCons(tfc46.apply(tfc47, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
		}

		/// <summary>
		/// Functor check for TypeMarker on the head of DayType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractQueryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker)) != null)
			{
				return BindQueryValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds XSymbol to the first argument when at least two arguments are present; otherwise
		/// it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Selects the closure that apply runs: 0 binds Day, 1 binds Week, 2 binds CompareValue,
		/// and 3 rewrites an expression. getcopy carries this value over.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Passes env to the base ClosureAtom; only the id is kept here.
		/// </summary>
		public SolveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Each case binds args into a frame and, on success, adjoins it to the closure's
		/// environment and returns what that closure's body produces. exp is the call form, and it
		/// is consulted only when binding fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnFS = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisFrameStream = null;
			
			// An id outside 0 to 3 matches no case, so thisFrameStream and returnFS both stay
			// null.
			switch (closureid) {
				
				case 3:
					thisFrameStream = BindTwoArguments(args, env, globals);
					if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) thisFrameStream != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						returnFS = TryAlternative(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFrameStream.getHead()), globals);
					} break;
				case 2:
					thisFrameStream = BindFirstArgument(args, env, globals);
					if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) thisFrameStream != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						returnFS = SolveAndBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFrameStream.getHead()), globals);
					} break;
				case 1:
					thisFrameStream = BindGoalArgs(args, env, globals);
					if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) thisFrameStream != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						returnFS = ProveGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFrameStream.getHead()), globals);
					} break;
				case 0:
					thisFrameStream = BindQueryArgs(args, env, globals);
					if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) thisFrameStream != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						returnFS = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thisFrameStream.getHead()), globals);
					} break;
			}
			// Binding failed, so the arguments did not fit this closure's expected shape.
			if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) thisFrameStream == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The Callxoperator symbol is compared by reference and checked before the general
				// symbol case, so it yields the empty stream instead of being returned.
				if ((object) exp == (object) SymbolAtoms.Callxoperator)
				{
					returnFS = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned unevaluated as the result.
					returnFS = exp;
				}
				else
				{
					// A call form that is not a symbol is rejected with OutOfTheLanguageException.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) returnFS;
		}

		/// <summary>
		/// Builds a new closure with the same id over the given environment. Null is passed for
		/// globals, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SolveClosure(closureid, env, null);
		}
	}

}
