/*
 * Runs one of four one-argument rule bodies, chosen by closureid. apply checks that exactly one
 * argument was passed and binds it. It then adjoins that frame to the captured environment and
 * calls EvalClosureN. If the match fails, it falls back on the exp parameter. Bodies 0 to 2 take
 * the first solution of the bound argument and match it against functor patterns; on a match they
 * call environment functions with one-element atom lists cached in WebClassNames. Body 3 runs five
 * forced calls in order and returns a variable it defines midway. Pattern 0 chains its sub-matches
 * with flatmap, using GenericInternalFunction continuations that re-enter this object through
 * call.
 */
namespace Zenletia.VBUpgrade.Closures8
{
	[System.Serializable]
	public class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Parameter match for closure 3. On success it returns a Frame holding one binding of
		/// SymbolRegistry.z1237737 to the sole argument. Otherwise it returns
		/// KStream.theEmptyStream, which apply compares by reference to detect failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsClosure3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings start from the empty PairFrame.nil. The result of addBinding is reassigned,
			// and that returned frame is what the caller receives.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a list of exactly one element: nil fails the first test and a second
			// element fails the cdr test. Example: (x) binds x, while () and (x y) both give the
			// empty stream.
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				{
					// The raw argument expression is bound without evaluation or further matching.
					// EvalClosure3Body reads it back through this symbol.
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237737, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					return frame;
				}
			}
			else
			{
				{
					// Failure value; any argument count other than one ends here.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Entry used by apply once the parameter frame is adjoined; it only forwards to the body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvalClosure3Body(env, globals);
		}
		/// <summary>
		/// Runs five calls in a fixed order, each forcing its result with forceAllSolutions and
		/// dropping the value. First m237730 and then z1237867 are applied to the WebClassAtom
		/// list. Next comes a definition of z1237733. Then z1237867 and m237730 are applied to the
		/// EmptyStringAtom list. The definition applies m237734 to the ErrorAtom list, then applies
		/// what that returns to a one-element list holding the argument bound to z1237737. Each
		/// constant list is built on first use and kept in its WebClassNames field, so paired calls
		/// receive the same Compound object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure3Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237730))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound44) ?? (WebClassNames.UnsetCompound44 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.WebClassAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.z1237867))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound44) ?? (WebClassNames.UnsetCompound44 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.WebClassAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.z1237733, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237734))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound43) ?? (WebClassNames.UnsetCompound43 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.ErrorAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.z1237737))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.z1237867))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound51) ?? (WebClassNames.UnsetCompound51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.EmptyStringAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237730))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound51) ?? (WebClassNames.UnsetCompound51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.EmptyStringAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// The value stored by the third step is read back here, after the last two calls have
			// run. It is what apply returns for closure 3.
			return env.lookupVariable(SymbolRegistry.z1237733);
		}
		/// <summary>
		/// Same one-argument check as MatchArgsClosure3, but the argument is bound to z1237703, the
		/// symbol EvalClosure2Body reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsClosure2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: (e) passes and binds e; an empty list or a list of two or more elements
			// gives the empty stream.
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					return frame;
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Forwarding entry for closure 2, called by apply with the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvalClosure2Body(env, globals);
		}
		/// <summary>
		/// Tries two patterns on the bound argument in order, MatchPattern2A first and
		/// MatchPattern2B second. Either match produces the same call, m237710 applied to the
		/// RequestBrowserAtom list. When neither matches, the result is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure2Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes only the first solution of the bound argument, so later solutions are
			// never matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (env.lookupVariable(SymbolRegistry.z1237703)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// Each pattern attempt starts from this empty frame; the two attempts share no
			// bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The empty stream is the match-failure sentinel and is compared by reference.
			if ( ! (((stream = MatchPattern2A(exp, frame, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				{
					// The frame at the head of the match result is layered onto the environment.
					// This makes the pattern's bindings, such as m237670, visible to lookups in
					// the call below.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(stream.getHead()));
					// The argument list is stored in WebClassNames.UnsetCompound45 the first time
					// this runs and reused on later calls.
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237710))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound45) ?? (WebClassNames.UnsetCompound45 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.RequestBrowserAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				}
			}
			else
			{
				// Reached only when the z1237841 pattern fails; this attempt needs functor
				// z1237707 with exactly two arguments.
				if ( ! (((stream = MatchPattern2B(exp, frame, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					{
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(stream.getHead()));
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237710))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound45) ?? (WebClassNames.UnsetCompound45 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.RequestBrowserAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					}
				}
				else
				{
					// Neither pattern matched, so the body yields Compound.nil. apply's fallback
					// depends only on the parameter match, so this nil is passed back to the
					// caller unchanged.
					stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Succeeds when the expression has functor z1237707, then matches its argument list with
		/// MatchPattern2BArgs. A null from wfeFunctorCheckExpression on a functor mismatch maps to
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern2B(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The checked expression replaces exp and is cast to Compound so its cdr, the argument
			// list, can be taken.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237707)) != null)
			{
				{
					return MatchPattern2BArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Requires exactly two arguments, binding the first to m237670 and the second to m237704
		/// in the frame passed in. Example: arguments (a b) give m237670=a and m237704=b; (a) or (a
		/// b c) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern2BArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					// Advancing exp moves to the second argument before its binding is read.
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Matches the functor z1237841 and hands its argument list to MatchPattern2AArgs. A null
		/// from the functor check becomes the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern2A(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237841)) != null)
			{
				{
					return MatchPattern2AArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to m237670 in the frame passed in. Example:
		/// (a) binds a, while () or (a b) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern2AArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					return cframe;
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Parameter match for closure 1, using the same check as the other MatchArgs methods. It
		/// binds the sole argument to z1237703 for EvalClosure1Body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsClosure1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: (t) succeeds; () and (t u) fall through to the empty stream.
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					return frame;
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Forwarding entry for closure 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvalClosure1Body(env, globals);
		}
		/// <summary>
		/// Same two-pattern shape as EvalClosure2Body. MatchPattern1A (functor z1237841, one
		/// argument) is tried before MatchPattern1B (functor z1237707, two arguments). Either match
		/// calls m237710 on the ApplicationAtom list, and no match returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure1Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of the bound argument is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (env.lookupVariable(SymbolRegistry.z1237703)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A non-empty result is a Frame; the empty stream means the z1237841 pattern did not
			// match.
			if ( ! (((stream = MatchPattern1A(exp, frame, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				{
					// Adjoining the match frame puts m237670 in scope for the call that follows.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(stream.getHead()));
					// The one-element list around WebClassNames.ApplicationAtom is built once into
					// UnsetCompound46 and shared by both branches.
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237710))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound46) ?? (WebClassNames.UnsetCompound46 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.ApplicationAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				}
			}
			else
			{
				// Second attempt, starting again from the empty frame, since the first pattern
				// left no bindings behind.
				if ( ! (((stream = MatchPattern1B(exp, frame, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					{
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(stream.getHead()));
						return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237710))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound46) ?? (WebClassNames.UnsetCompound46 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.ApplicationAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					}
				}
				else
				{
					// No pattern matched, so the body yields Compound.nil.
					stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Functor test for z1237707 that feeds MatchPattern1BArgs; a mismatch returns the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern1B(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237707)) != null)
			{
				{
					return MatchPattern1BArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Two-argument match that binds m237670 to the first argument and m237704 to the second;
		/// any other length fails. Example: (p q) gives m237670=p and m237704=q.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern1BArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Functor test for z1237841 that feeds MatchPattern1AArgs; a mismatch returns the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern1A(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237841)) != null)
			{
				{
					return MatchPattern1AArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Single-argument match that binds m237670; the non-nil, nil-cdr check admits exactly one
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern1AArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					return cframe;
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Parameter match for closure 0, binding the sole argument to z1237703; any other argument
		/// count returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsClosure0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					return frame;
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Forwarding entry for closure 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvalClosure0Body(env, globals);
		}
		/// <summary>
		/// Matches the first solution of the bound argument against MatchPattern0. On success it
		/// builds a nested call from the bindings; with no match it returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure0Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead keeps only the first solution of the argument.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (env.lookupVariable(SymbolRegistry.z1237703)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchPattern0 returns a flatmapped stream of frames; only its head, the first
			// complete match, is used below.
			if ( ! (((stream = MatchPattern0(exp, frame, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				{
					// After adjoining, m237670 and m237772 from the match resolve in the
					// environment for the call below.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(stream.getHead()));
					// Builds z1237781's argument list in three parts. First is m237708 applied to
					// (z1237709 applied to (m237670), m237710 applied to the WriteTemplateAtom
					// list). Then comes m237710 applied to the ResponseAtom list. Last are the
					// elements of z1237709 applied to (m237772), spliced in with crossAppend.
					// Every apply here passes null as exp, and the constant lists are cached in
					// UnsetCompound48 and UnsetCompound47.
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.z1237781))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237708))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.z1237709))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237670))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237710))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound48) ?? (WebClassNames.UnsetCompound48 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.WriteTemplateAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237710))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)WebClassNames.UnsetCompound47) ?? (WebClassNames.UnsetCompound47 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WebClassNames.ResponseAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.z1237709))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.m237772))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				}
			}
			else
			{
				// No match, so the body result is Compound.nil.
				stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Top of pattern 0: the expression must have functor m237780, and its argument list then
		/// goes to MatchPattern0Args. Example: m237780(z1237707(a, b), z1237775(c, d), e) binds
		/// m237670=a and m237704=b. It also binds m237772 to the segment (c d) and z1237777 to the
		/// segment (e).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.m237780)) != null)
			{
				{
					return MatchPattern0Args((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Matches the first argument with MatchPattern0First, then continues with the remaining
		/// arguments for every frame it yields, through flatmap. An empty argument list fails at
		/// once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern0Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				{
					// This instance, the label and the state array are handed to
					// GenericInternalFunction; the label and array layout match the cases of call
					// below.
					RuleClosure4 closure = this;
					{
						// Label 1 selects MatchPattern0Rest in call.
						int __label30__ = 1;
						// State layout shared with call: [0] is the remaining arguments, [1] the
						// environment and [2] the globals. The frame arrives as call's arg.
						object[] __state31__ = new object[3];
						__state31__[0] =  (exp.cdr);
						__state31__[1] =  (env);
						__state31__[2] =  (globals);
						// Each frame from the first-argument match becomes the starting frame for
						// matching the rest.
						return MatchPattern0First(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, __label30__, __state31__));
					}
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Second stage of pattern 0: it needs at least one more argument and matches it with
		/// MatchPattern0Second. Each resulting frame, with the arguments after that one, goes to
		/// the tail stage. Example: with remaining arguments (z1237775(c), e, f), the tail stage
		/// receives (e f).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern0Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				{
					RuleClosure4 closure = this;
					{
						// Label 0 selects MatchPattern0Tail in call.
						int __label25__ = 0;
						object[] __state27__ = new object[3];
						__state27__[0] =  (exp.cdr);
						__state27__[1] =  (env);
						__state27__[2] =  (globals);
						return MatchPattern0Second(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, __label25__, __state27__));
					}
				}
			}
			else
			{
				{
					// Fails when the expression had only one argument, so pattern 0 needs at least
					// two.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Tail stage: accepts any remaining argument list, including an empty one, by binding it
		/// as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern0Tail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPattern0TailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z1237777 to a SegmentAtom wrapping exp, which is passed as both exp and iseg. This
		/// step cannot fail, so it returns the extended frame rather than a stream that could be
		/// empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPattern0TailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237777, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Matches the second argument of pattern 0 by functor z1237775 and binds its arguments as
		/// a segment; a different functor yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern0Second(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237775)) != null)
			{
				{
					return MatchPattern0SecondArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Takes the whole argument list of the z1237775 term, whatever its length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern0SecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPattern0SecondSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m237772 to a SegmentAtom over the argument list; EvalClosure0Body later applies
		/// z1237709 to it. An empty argument list still matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPattern0SecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237772, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// First argument of pattern 0: functor z1237707 is required, then exactly two arguments
		/// via MatchPattern0FirstArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern0First(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.z1237707)) != null)
			{
				{
					return MatchPattern0FirstArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Binds m237670 and m237704 to the two arguments in order; any other length fails.
		/// Example: (a b) binds a, then b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern0FirstArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Selects which of the four bodies apply dispatches to; it is set only by the constructor
		/// and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base ClosureAtom, where apply reads it as env; globals is
		/// accepted but not stored.
		/// </summary>
		public RuleClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Continuation dispatch for the flatmap steps of pattern 0. Here arg is the frame produced
		/// by the previous step, and state carries the remaining arguments, environment and
		/// globals. A label other than 0 or 1 returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Comes from MatchPattern0Args: continue with the arguments after the first.
				case 1: 
				{
					result =  (MatchPattern0Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				}

				// Comes from MatchPattern0Rest: bind what remains as the tail segment.
				case 0: 
				{
					result =  (MatchPattern0Tail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Entry point when this closure is applied. It matches args against the single parameter
		/// of the body chosen by closureid and evaluates that body in the adjoined environment. The
		/// exp parameter is used only when the parameter match fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Stays null when closureid is outside 0 to 3. In that case no case runs, the fallback
			// below is skipped and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable deltaEnv = null;
			switch (closureid)
			{
				case 3: 
				{
					// The match frame is adjoined to the environment captured by this closure, not
					// to one supplied by the caller.
					if ( ! ((deltaEnv = MatchArgsClosure3(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						{
							result =  (EvalClosure3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(deltaEnv.getHead())), globals));
						}
					}
					break;
				}

				case 2: 
				{
					if ( ! ((deltaEnv = MatchArgsClosure2(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						{
							result =  (EvalClosure2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(deltaEnv.getHead())), globals));
						}
					}
					break;
				}

				case 1: 
				{
					if ( ! ((deltaEnv = MatchArgsClosure1(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						{
							result =  (EvalClosure1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(deltaEnv.getHead())), globals));
						}
					}
					break;
				}

				case 0: 
				{
					if ( ! ((deltaEnv = MatchArgsClosure0(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						{
							result =  (EvalClosure0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(deltaEnv.getHead())), globals));
						}
					}
					break;
				}
			}
			// The parameter match failed, so the result depends on exp. Example: exp equal to
			// m237692 gives the empty stream, a SymbolAtom is returned as is, and anything else
			// throws OutOfTheLanguageException.
			if (deltaEnv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				{
					if (exp == SymbolRegistry.m237692)
					{
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
							{
								result =  (exp);
							}
						}
						else
						{
							{
								throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a new instance with the same closureid over a different environment. globals is
		/// passed as null, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure4(closureid, env, null);
		}
	}
}
