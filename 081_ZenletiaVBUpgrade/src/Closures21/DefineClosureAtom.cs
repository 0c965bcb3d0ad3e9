/*
 * Two closure atom classes each pick one of four small bodies by a numeric closure id and run it
 * against the environment they captured. Each apply first matches the argument list against a
 * fixed shape, producing either a frame of parameter bindings or the empty stream. On a match, the
 * frame is adjoined to the captured environment and a body method reads and writes variables by
 * symbol through that extended environment. On a mismatch, the exp argument decides the result:
 * the empty stream, the symbol itself, or an exception. getcopy rebinds the same id to another
 * environment, so the id is all the per-instance state besides the inherited environment.
 */
namespace Zenletia.VBUpgrade.Closures21
{
    /// <summary>
    /// Closure whose four bodies clear, copy or shift variables; which body runs is fixed by
    /// closureid when the instance is built.
    /// </summary>
    [System.Serializable]
	public class AssertClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Succeeds only for a one-element argument list whose single element is nil, and then
		/// returns an empty frame because the body needs no parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe;
			oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: args (()) passes; () fails on the first test, (a) fails because car is not
			// nil, and (() b) fails because cdr is not nil.
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return oframe;
			}
			else
			{
				// The empty stream is the mismatch signal that apply tests by reference.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resets z167719 to nil; setVariable changes an existing binding found through env rather
		/// than creating one in the adjoined frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ClearFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Symbols.z167719, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to z167729 in a fresh frame; zero or two or
		/// more arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe;
			oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is a non-nil list whose cdr is nil, that is, a list of length
			// one.
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				oframe = oframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z167729, exp.car));
				return oframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reads z167729 from the frame adjoined by apply, so it must run on the environment built
		/// from BindFirstArgument's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CopyFirstBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Symbols.z167721, env.lookupVariable(Symbols.z167729));
		}
		/// <summary>
		/// Same one-argument shape test as BindFirstArgument, but the argument is bound to z167717.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe;
			oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				oframe = oframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z167717, exp.car));
				return oframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Copies the argument bound to z167717 by BindSecondArgument into m67720.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CopySecondBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Symbols.m67720, env.lookupVariable(Symbols.z167717));
		}
		/// <summary>
		/// Same one-argument shape test, binding the argument to z167801 for RotateBindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe;
			oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				oframe = oframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z167801, exp.car));
				return oframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Shifts values one step: the current value of z167717 moves into m67724, then the new
		/// argument from z167801 moves into z167717. The first setVariable is forced before the
		/// second runs, so the old value is read before it is overwritten.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RotateBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(env.setVariable(Symbols.m67724, env.lookupVariable(Symbols.z167717))).forceAllSolutions();
			// If the two steps were swapped, m67724 would receive the new argument instead of the
			// previous value of z167717.
			return env.setVariable(Symbols.z167717, env.lookupVariable(Symbols.z167801));
		}

		/// <summary>
		/// Selects the body in apply; only 0 to 3 have a case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null.
		/// </summary>
		public AssertClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid: the matcher produces a frame or the empty stream, and only a
		/// frame leads to the body. The exp argument is consulted only on a mismatch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalResult;
			evalResult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxList;
			auxList = null;
			// An id outside 0 to 3 leaves auxList and evalResult null, so the fallback below is
			// skipped and apply returns null.
			switch (this.closureid)
			{
				case 3 :
					{
						auxList = ReadEmptyFrame(args, env, globals);
						if (auxList != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							// The matcher returns its frame as a Flowable; getHead yields the
							// Frame that adjoin layers over the captured env.
							evalResult = ClearFirstVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxList.getHead())), globals);
						}
						break;
					}
				case 2 :
					{
						auxList = BindFirstArgument(args, env, globals);
						if (auxList != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							evalResult = CopyFirstBinding(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxList.getHead())), globals);
						}
						break;
					}
				case 1 :
					{
						auxList = BindSecondArgument(args, env, globals);
						if (auxList != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							evalResult = CopySecondBinding(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxList.getHead())), globals);
						}
						break;
					}
				case 0 :
					{
						auxList = BindThirdArgument(args, env, globals);
						if (auxList != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							evalResult = RotateBindings(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxList.getHead())), globals);
						}
						break;
					}
			}
			// Mismatch handling shared by all cases. A match never reaches here because auxList
			// then holds a frame rather than the empty stream.
			if (auxList == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reference comparison with the m67636 symbol; that symbol turns a mismatch into
				// no solutions.
				if (exp == Symbols.m67636)
				{
					evalResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned unchanged as the result.
					evalResult = exp;
				}
				else
				{
					// A non-symbol exp on a mismatch is reported as an OutOfTheLanguageException
					// instead of producing a result.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return evalResult;
		}
		/// <summary>
		/// Keeps the same closureid but binds to the given env; globals is null because the
		/// constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AssertClosureAtom(this.closureid, env, null);
		}
	}
    /// <summary>
    /// Closure with four bodies: two take no arguments (a flag setter and a larger evaluation
    /// step), and two store a single argument into different variables.
    /// </summary>
    [System.Serializable]
	public class DefineClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Sets z167723 to Globals.TRUE; it is reached only from case 3 with an empty argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MarkTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Symbols.z167723, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		/// <summary>
		/// Runs the goal built from m67768 on the value of z167769, then defines m67770 from a
		/// chain of conditional closure calls. Finally it returns m67780 applied to that new m67770
		/// value and a suffix atom chosen by ResolveHeadFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// the_sexecuting builds a callable from z167767 and the value of m67768. Applying it
			// to a one-element list holding z167769's value, then forcing all solutions, runs it
			// only for its side effects; the stream is discarded.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z167767, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167769).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.environments.Environment closureBasedenv1;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom closureBasedee1;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureBasedev1;
			// The target environment and name are captured first and used by the defineVariable
			// call after the value is computed.
			closureBasedenv1 = env;
			closureBasedee1 = Symbols.m67770;
			// Reading the ternaries inside out: let A be z167785 applied to m67716 and the result
			// of calling m67786 with no arguments. If A is FALSE, the m67782 test is skipped
			// entirely. Otherwise, when m67782 on the z167783 result and m67784 is not FALSE, the
			// value is m67780 on z167693 plus RenamedSuffixAtom. Failing that, let B be m67702 on
			// the z167777 result. If B is FALSE, BuildNextEnvironment supplies the value;
			// otherwise the plain value of z167693 does.
			closureBasedev1 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.m67716).crossCons(env.lookupVariable(Symbols.m67786).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					: env.lookupVariable(Symbols.m67782).apply(env.lookupVariable(Symbols.z167783).apply(env.lookupVariable(Symbols.z167693).crossCons(env.lookupVariable(Symbols.m67780).apply(env.lookupVariable(Symbols.z167693).crossCons(SexpConstants.RenamedSuffixAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m67784).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
				? env.lookupVariable(Symbols.m67780).apply(env.lookupVariable(Symbols.z167693).crossCons(SexpConstants.RenamedSuffixAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				: (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(Symbols.m67702).apply(env.lookupVariable(Symbols.z167777).apply(env.lookupVariable(Symbols.m67778).apply(env.lookupVariable(Symbols.m67716).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z167779).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.z167693) : BuildNextEnvironment(env, globals));
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) closureBasedenv1.defineVariable(closureBasedee1, closureBasedev1)).forceAllSolutions();
			// defineVariable is forced before this line runs, so the lookup of m67770 sees the
			// value just defined. ResolveHeadFrame is evaluated here, after that definition.
			return env.lookupVariable(Symbols.m67780).apply(env.lookupVariable(Symbols.m67770).crossCons(ResolveHeadFrame(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Tests the head of m67720 against a bare z167791 functor with no arguments. A match
		/// yields DollarAtom and anything else yields EmptyStringAtom; the matched frame itself is
		/// not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp body;
			body = env.lookupVariable(Symbols.m67720).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe;
			oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from an empty frame because the pattern binds no variables.
			if ((cframe = MatchFunctorFrame(body, oframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return SexpConstants.DollarAtom;
			}
			else
			{
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return SexpConstants.EmptyStringAtom;
			}
		}

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means the expression has functor
		/// z167791; it is then treated as a compound whose cdr holds the arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checked expression, so the cast below works on what the
			// helper returned.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z167791)) != null)
			{
				return ExpectEndOfArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on an empty argument list and passes cframe through unchanged. Example:
		/// (z167791) matches, while (z167791 x) gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndOfArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Curried call: z167773 is applied to z167701's value, and the resulting closure is
		/// applied to z167769's value. If the head of that result has the form (z167677 X), it
		/// returns X; otherwise it returns the value of z167693.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNextEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp body;
			// Only the head of the resulting stream is examined, so any later solutions are
			// ignored.
			body = (env.lookupVariable(Symbols.z167773).apply((env.lookupVariable(Symbols.z167701)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).apply((env.lookupVariable(Symbols.z167769)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe;
			oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The pattern binds the sole argument to m67774. Example: (z167677 foo) gives a frame
			// with m67774 = foo, while (z167677 a b) or a different functor falls through.
			if ((cframe = (MatchBodyFrame(body, oframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// m67774 is looked up through the adjoined frame, which is where MatchBodyFrame
				// put the argument.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()));
				return env.lookupVariable(Symbols.m67774);
			}
			else
			{
				// On a mismatch an empty frame is adjoined and the fallback value of z167693 is
				// read from the enclosing bindings.
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()));
				return env.lookupVariable(Symbols.z167693);
			}
		}
		/// <summary>
		/// Same functor check as MatchFunctorFrame, but for z167677, and the arguments go on to
		/// AddBodyBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z167677)) != null)
			{
				return AddBodyBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument and extends the caller's cframe, not a fresh frame, with
		/// the binding for m67774.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBodyBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same length-one test used by the single-argument matchers above.
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m67774, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Accepts exactly one argument and binds it to z167729; any other argument count gives the
		/// empty stream and the fallback in apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectValueOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe;
			oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				oframe = oframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z167729, exp.car));
				return oframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Copies the bound argument into z167715; used by case 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreValueOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Symbols.z167715, env.lookupVariable(Symbols.z167729));
		}
		/// <summary>
		/// Identical shape test to CollectValueOne; only the store that follows differs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectValueTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe;
			oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				oframe = oframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z167729, exp.car));
				return oframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Copies the bound argument into m67714; used by case 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreValueTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Symbols.m67714, env.lookupVariable(Symbols.z167729));
		}

		/// <summary>
		/// Selects the body in apply; cases exist for 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not kept, so getcopy passes null.
		/// </summary>
		public DefineClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Cases 3 and 2 take no arguments and check args directly instead of calling a matcher.
		/// Cases 1 and 0 match one argument. Mismatches fall through to the same symbol and
		/// exception handling as AssertClosureAtom.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalResult;
			evalResult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxList;
			auxList = null;
			switch (this.closureid)
			{
				case 3 :
					{
						// Any non-empty argument list is a mismatch for this zero-parameter body.
						if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						{
							// An empty frame stands in for the match result. Because it is not the
							// empty stream, the fallback below is skipped, and it is adjoined the
							// same way as a matched frame.
							auxList = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							evalResult = MarkTrue(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxList.getHead())), globals);
						}
						else
						{
							// Marks the mismatch so the fallback below decides the result from
							// exp.
							auxList = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
				case 2 :
					{
						if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						{
							auxList = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							evalResult = ExecuteQueryGoals(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxList.getHead())), globals);
						}
						else
						{
							auxList = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
				case 1 :
					{
						// On a one-argument call, the argument is bound in a new frame and
						// StoreValueOne reads it from there.
						auxList = CollectValueOne(args, env, globals);
						if (auxList != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							evalResult = StoreValueOne(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxList.getHead())), globals);
						}
						break;
					}
				case 0 :
					{
						auxList = CollectValueTwo(args, env, globals);
						if (auxList != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							evalResult = StoreValueTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxList.getHead())), globals);
						}
						break;
					}
			}
			// Reached only on an argument mismatch. An id outside 0 to 3 leaves auxList null,
			// skips this block and returns null.
			if (auxList == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.m67636)
				{
					evalResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					evalResult = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return evalResult;
		}
		/// <summary>
		/// Creates a new closure with the same id bound to the given env, leaving the original
		/// instance unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DefineClosureAtom(this.closureid, env, null);
		}
	}
}
