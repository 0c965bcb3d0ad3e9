/*
 * Matches a single argument expression against fixed type-keyword functors and, on a match,
 * returns one of the names held in VbNameTable. The closureid set at construction picks one of
 * four rules in apply. The two integer rules bind the whole argument to KeywordInt in a fresh
 * frame and then test that binding to choose between ConvertToInt32Name and ConvertToInt16Name.
 * The Boolean and Byte rules accept either of two functors and return a fixed name. Matching
 * yields a stream of frames: apply either uses the first frame or, when exp is
 * UpgradeSymbols.Callxoperator, maps every frame through call, which routes numbered labels back
 * to the step methods with their arguments packed in an object array.
 */
namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// apply handles closureid values 0 to 3; getcopy keeps the id, so a copy runs the same rule
	/// against a new environment.
	/// </summary>
	[System.Serializable]
	public class EvaluationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point of rule 3. It accepts only a list of exactly one element: for args (x) it
		/// goes on with x, while an empty list or (x y) gives the empty stream, which apply treats
		/// as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty frame, so the only binding a result frame can carry
			// is the one BindArgs adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_exp_env_globals__car_cdr_exp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.FlatMapArgs(exp.car, cframe_exp_env_globals__car_cdr_exp, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the functor check on the single argument, then extends each frame it yields with
		/// the argument binding. The object array given to the flatmap function is read back by
		/// call under label 6 in the order exp, env, globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val__104713 = null;
			// This is either a frame for a match or the empty stream; flatmap over the empty
			// stream gives no frames, so BindArgs is then never reached.
			val__104713 = this.CheckFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dv__104714 = val__104713;
			// exp here is still the whole argument, because CheckFunctor reassigns only its own
			// parameter.
			return dv__104714.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Runs once per matching frame through call label 6, where cframe is the stream item. It
		/// binds KeywordInt to the whole argument expression, so the later lookup in
		/// SelectBranchOne sees the argument including its functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// addBinding's result is returned as the one-item result; env and globals are unused.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.KeywordInt, exp));
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when exp has KeywordInteger as functor and nothing follows it; any other
		/// shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The helper's non-null result replaces exp and is cast to Compound below, so a match
			// must be a compound whose cdr is then required to be nil by ReturnFrameIfEnd.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordInteger)) != null)
			{
				return this.ReturnFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the incoming frame as a successful result when nothing is left, and the empty
		/// stream otherwise; the Second to Sixth variants below work the same way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final step of rule 3, run with the matched frame already adjoined to env. It applies
		/// IncVarSize to the value bound to KeywordInt and returns ConvertToInt32Name when the head
		/// of the result is anything other than Globals.FALSE, else ConvertToInt16Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranchOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_exp_env_globals__atFlowable26;
			// Only the head of the result is tested, so any later results do not affect the
			// choice.
			if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IncVarSize, env.lookupVariable(UpgradeSymbols.KeywordInt)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_exp_env_globals__atFlowable27 = VbNameTable.ConvertToInt32Name;
				cframe_exp_env_globals__atFlowable26 = cframe_exp_env_globals__atFlowable27;
			}
			else
				cframe_exp_env_globals__atFlowable26 = VbNameTable.ConvertToInt16Name;
			return cframe_exp_env_globals__atFlowable26;
		}
		
		/// <summary>
		/// Entry point of rule 2. It uses the same one-element rule as EvaluateArgs, but the
		/// argument must carry AmpInteger as functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_exp_env_globals__car_cdr_exp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.FlatMapSecondArgs(exp.car, cframe_exp_env_globals__car_cdr_exp, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Mirrors FlatMapArgs; the packed state is read by call under label 4 in the order exp,
		/// env, globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val__104701 = null;
			val__104701 = this.CheckSecondFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dv__104702 = val__104701;
			return dv__104702.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Binds the same KeywordInt symbol as BindArgs, which lets SelectNegatedBranch read the
		/// argument under that name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.KeywordInt, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts AmpInteger with nothing after it, as CheckFunctor does for KeywordInteger.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return this.ReturnSecondFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSecondFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final step of rule 2. ConvertToInt32Name is chosen only when IncVarSizeStar looks up to
		/// a non-FALSE head and IsIntToShortForced applied to the KeywordInt value gives a FALSE
		/// head; every other combination gives ConvertToInt16Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectNegatedBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_exp_env_globals__var0;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_exp_env_globals__var21;
			// Unlike SelectBranchOne, IncVarSizeStar is read as a variable from env rather than
			// applied to the argument; a FALSE head here skips the second test entirely.
			if (env.lookupVariable(UpgradeSymbols.IncVarSizeStar).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Worked case: with IncVarSizeStar true and IsIntToShortForced true, var21 becomes
				// FALSE and ConvertToInt16Name is returned. With IsIntToShortForced false, var21
				// becomes TRUE and ConvertToInt32Name is returned.
				if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsIntToShortForced, env.lookupVariable(UpgradeSymbols.KeywordInt)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					cframe_exp_env_globals__var0 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					cframe_exp_env_globals__var21 = cframe_exp_env_globals__var0;
				}
				else
					cframe_exp_env_globals__var21 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
				cframe_exp_env_globals__var21 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_exp_env_globals__atFlowable30;
			if (cframe_exp_env_globals__var21.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_exp_env_globals__atFlowable31 = VbNameTable.ConvertToInt32Name;
				cframe_exp_env_globals__atFlowable30 = cframe_exp_env_globals__atFlowable31;
			}
			else
				cframe_exp_env_globals__atFlowable30 = VbNameTable.ConvertToInt16Name;
			return cframe_exp_env_globals__atFlowable30;
		}
		
		/// <summary>
		/// Entry point of rule 1. It takes the single argument of a one-element list and accepts it
		/// with either AmpBoolean or KeywordBoolean as its functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_exp_env_globals__car_cdr_exp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.InterleaveThirdArgs(exp.car, cframe_exp_env_globals__car_cdr_exp, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the AmpBoolean check now and interleaves its frames with those of the
		/// KeywordBoolean check. That second check is packed with label 2 and the state exp,
		/// cframe, env, globals, and runs only when call resolves it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveThirdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This copy of cframe goes into the packed state, so the deferred check starts from
			// the same frame as the first one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_exp_env_globals50car = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val__104688 = null;
			val__104688 = this.CheckFourthFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dv__104692 = val__104688;
			return dv__104692.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, cframe_exp_env_globals50car, env, globals}));
		}
		
		/// <summary>
		/// Reached through call label 2; it only forwards to the KeywordBoolean check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.CheckThirdFunctor(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordBoolean)) != null)
			{
				return this.ReturnThirdFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnThirdFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts AmpBoolean with nothing after it; this is the check InterleaveThirdArgs runs
		/// first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean)) != null)
			{
				return this.ReturnFourthFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFourthFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final step of rule 1. Both parameters are ignored and the result is always
		/// ConvertToBooleanName, since the matched frame holds no binding to test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstantA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VbNameTable.ConvertToBooleanName;
		}
		
		/// <summary>
		/// Entry point of rule 0. It is built like rule 1, but with AmpByte and KeywordByte as the
		/// accepted functors.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFifthArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_exp_env_globals__car_cdr_exp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.InterleaveFifthArgs(exp.car, cframe_exp_env_globals__car_cdr_exp, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the AmpByte check now and hands the KeywordByte check to interleave under label 0,
		/// with the state exp, cframe, env, globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFifthArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_exp_env_globals27 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable val__104675 = null;
			val__104675 = this.CheckSixthFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dv__104679 = val__104675;
			return dv__104679.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, cframe_exp_env_globals27, env, globals}));
		}
		
		/// <summary>
		/// Reached through call label 0; it only forwards to the KeywordByte check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.CheckFifthFunctor(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordByte)) != null)
			{
				return this.ReturnFifthFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFifthFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts AmpByte with nothing after it; InterleaveFifthArgs runs this check first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSixthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				return this.ReturnSixthFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSixthFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final step of rule 0; it ignores its parameters and always returns ConvertToByteName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstantB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VbNameTable.ConvertToByteName;
		}
		
		/// <summary>
		/// Resumes a step that was deferred through a GenericInternalFunction or GenericPromise.
		/// label picks the step, state holds the values packed when that object was made, and arg
		/// is the current stream item. A label outside 0 to 7 returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval__ = null;
			switch (label)
			{
				// Labels 7, 5, 3 and 1 take a stream item whose head is a matched frame, adjoin it
				// to this closure's env and run the rule's final step with globals from state[0].
				// The adjoined environment passes through the static
				// InternalFunction.addjoinresult on the way.
				case 7: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) @arg.getHead());
					retval__ = SelectBranchOne(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Labels 6 and 4 treat arg itself as the frame to extend, with state holding exp,
				// env and globals.
				case 6: 
					retval__ = BindArgs((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) @arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 5: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) @arg.getHead());
					retval__ = SelectNegatedBranch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 4: 
					retval__ = BindSecondArgs((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) @arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 3: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) @arg.getHead());
					retval__ = ReturnConstantA(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Labels 2 and 0 resolve the deferred second functor check; arg is not used, and
				// state holds exp, cframe, env, globals in that order.
				case 2: 
					retval__ = DispatchThirdFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 1: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) @arg.getHead());
					retval__ = ReturnConstantB(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0: 
					retval__ = DispatchFifthFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
			}
			return retval__;
		}
		
		/// <summary>
		/// Picks which of the four rules apply runs; it is set by the constructor and copied by
		/// getcopy.
		/// </summary>
		public System.Int32 closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public EvaluationClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Runs the rule chosen by closureid against args. exp decides how results are used: when
		/// it is UpgradeSymbols.Callxoperator every matching frame is mapped to a result stream,
		/// otherwise only the first frame is used and a single name comes back.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval__ = null;
			// Stays null for a closureid outside 0 to 3; then neither result branch below runs and
			// apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond__ = null;
			switch (this.closureid)
			{
				// Rule 3: a KeywordInteger argument, with the name chosen by SelectBranchOne, or
				// deferred per frame under label 7.
				case 3: 
					cond__ = this.EvaluateArgs(args, env, globals);
					if (cond__ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// For any other exp, the first frame is adjoined to env right away, so
						// later frames are never looked at.
						if (exp != UpgradeSymbols.Callxoperator)
							retval__ = this.SelectBranchOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cond__.getHead()), globals);
						else
							retval__ = cond__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{globals}));
					}
					break;
				// Rule 2: an AmpInteger argument, with the name chosen by SelectNegatedBranch, or
				// deferred per frame under label 5.
				case 2: 
					cond__ = this.EvaluateSecondArgs(args, env, globals);
					if (cond__ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
							retval__ = this.SelectNegatedBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cond__.getHead()), globals);
						else
							retval__ = cond__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
					}
					break;
				// Rule 1: an AmpBoolean or KeywordBoolean argument, always ConvertToBooleanName;
				// label 3 when deferred.
				case 1: 
					cond__ = this.EvaluateThirdArgs(args, env, globals);
					if (cond__ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
							retval__ = this.ReturnConstantA(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cond__.getHead()), globals);
						else
							retval__ = cond__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
					}
					break;
				// Rule 0: an AmpByte or KeywordByte argument, always ConvertToByteName; label 1
				// when deferred.
				case 0: 
					cond__ = this.EvaluateFifthArgs(args, env, globals);
					if (cond__ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
							retval__ = this.ReturnConstantB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cond__.getHead()), globals);
						else
							retval__ = cond__.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
					}
					break;
			}
			// No match. The outcome depends on exp: the empty stream for Callxoperator, exp itself
			// unchanged when it is a SymbolAtom, and an OutOfTheLanguageException for anything
			// else.
			if (cond__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
				{
					retval__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					retval__ = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retval__;
		}
		
		/// <summary>
		/// Builds a fresh closure on the given environment with the same closureid; globals is
		/// passed as null, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.Closures20.EvaluationClosure(this.closureid, env, null);
		}
	}
}
