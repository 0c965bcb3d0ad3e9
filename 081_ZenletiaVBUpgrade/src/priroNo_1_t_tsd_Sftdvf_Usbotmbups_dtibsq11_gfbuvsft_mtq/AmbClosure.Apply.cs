/*
 * Lets one closure class run one of several pattern-driven behaviours, chosen by the numeric
 * closureid, plus nested matcher classes that test argument expressions against fixed shapes.
 * apply matches the call arguments into a stream of binding frames, then either maps every frame
 * through a labelled continuation or evaluates a body in the environment extended by the first
 * frame. Each matcher starts at match/MatchEquals, peels an EqualsKeyword form, matches its first
 * argument as an IdKeyword form and then its second, and threads the growing Frame through.
 * Continuations are GenericInternalFunction objects carrying an integer label and an object[] of
 * saved state; flatmap hands each stream element back to the owner's call method, which switches
 * on the label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the behaviour apply runs; the same value is passed on by getcopy, so a copied
		/// closure keeps the same behaviour.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The environment goes to the ClosureAtom base, which exposes it as env for apply; globals
		/// is not stored.
		/// </summary>
		public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Returns a stream of results for one call. exp is compared by reference against
		/// ParserSymbols.CallXOperator to choose between mapping every matching frame and
		/// evaluating once with the first frame. Example: with closureid 2 and MatchQueryArguments
		/// yielding two frames, the CallXOperator path flatmaps both through label 52, while any
		/// other exp runs ExecuteQuery once, on the first frame only.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			// Only ids 0 to 3 have a case. With any other id, matchresult stays null, which is not
			// theEmptyStream, so the failure block below is skipped and apply returns null.
			switch(closureid)
			{
				// Every case has the same shape and differs only in its argument matcher, its body
				// method and its continuation label (69, 52, 36 or 15). The label must be one that
				// this class's call method handles.
				case 3:
					matchresult = MatchFourthArguments(args, env, globals);
					// Failure is signalled by the shared theEmptyStream instance, so the test is
					// by reference identity, not by content.
					if(!((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if((object) exp == (object) ParserSymbols.CallXOperator)
						{
							// Only globals is saved as continuation state. Each frame arrives at
							// call as its argument, and call runs the matching body for that
							// frame.
							result = matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 69, new object [] { globals }));
						}
						else
						{
							// getHead takes just the first matching frame. adjoin puts it in front
							// of the closure's environment, so the body sees the matched bindings
							// before the outer ones.
							result = EvaluateFourthBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
						}
					}
					break;
				case 2:
					matchresult = MatchQueryArguments(args, env, globals);
					if(!((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if((object) exp == (object) ParserSymbols.CallXOperator)
						{
							result = matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 52, new object [] { globals }));
						}
						else
						{
							result = ExecuteQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
						}
					}
					break;
				case 1:
					matchresult = EvaluateSequence(args, env, globals);
					if(!((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if((object) exp == (object) ParserSymbols.CallXOperator)
						{
							result = matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, new object [] { globals }));
						}
						else
						{
							result = EvaluateSequenceBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
						}
					}
					break;
				case 0:
					matchresult = MatchDefineAndForceArguments(args, env, globals);
					if(!((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if((object) exp == (object) ParserSymbols.CallXOperator)
						{
							result = matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object [] { globals }));
						}
						else
						{
							result = DefineAndForce(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
						}
					}
					break;
			}
			// Runs only when matching failed. For CallXOperator, failure is an empty result stream
			// rather than an error.
			if((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if((object) exp == (object) ParserSymbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol used as exp is handed back unchanged when the arguments do not
					// match.
					result = exp;
				}
				else
				{
					// Any other exp, such as a compound, with non-matching arguments is reported
					// as outside the language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// The closure is rebuilt around the supplied environment with the same closureid; null is
		/// fine for globals because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AmbClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Matches a form whose head is EqualsKeyword, whose first argument is an IdKeyword form
		/// with exactly one argument, and whose second argument is a Nothing form with no
		/// arguments. On success it returns the frame with ParserSymbols.VarName bound to the id's
		/// argument; otherwise it returns theEmptyStream.
		/// </summary>
		[System.Serializable]
		public class EqualsNothingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public EqualsNothingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
					env = e;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// wfeFunctorCheckExpression gives null when exp does not have the expected head. A
				// non-null result is cast to Compound, and its cdr is the argument list passed on.
				if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.EqualsKeyword)) != null)
				{
					return MatchEqualsArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); 
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// An empty argument list fails at once. Otherwise the first argument is matched,
				// and the rest is checked for each resulting frame.
				if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = 
					MatchId(exp.car, cframe, env, globals);
					AmbClosure.EqualsNothingMatcher k = this;
					int i = 0;
					// The state layout {remaining args, env, globals} must agree with the casts in
					// call case 0, which rebuilds the MatchSecondArgument call from it.
					object [] j = new object [3];
					j[0] = exp.cdr;
					j[1] = env;
					j[2] = globals;
					return matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(k, i, j));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Passes only when exactly one argument remains: exp must not be nil and its cdr
				// must be nil. So (x) passes, while () and (x y) fail.
				if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchNothing(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNothing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.Nothing)) != null)
				{
					return MatchNothingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); 
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNothingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The Nothing form must have no arguments; the frame itself is then returned as
				// the single successful match.
				if((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.IdKeyword)) != null)
				{
					return MatchIdArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); 
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The IdKeyword form must have exactly one argument, tested the same way as in
				// MatchSecondArgument.
				if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// The argument is bound unevaluated, with its Sexp cast straight to Flowable.
					cframe = 
						cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Continuation entry for flatmap: arg is one frame from the first-argument match, and
			/// state is the array built in MatchEqualsArguments. An unknown label yields null.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch(label)
				{
					case 0:
						result = 
						MatchSecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
				}
				return result;
			}
			
			/// <summary>
			/// Matcher entry point: the whole expression must be an EqualsKeyword form.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return 
				MatchEquals(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Matches an EqualsKeyword form with an IdKeyword first argument and one further argument.
		/// The id's argument is bound to VarName3 and must pass the IsEqual check against VarName.
		/// The second argument is then bound to Expr2, or compared with an existing Expr2 binding.
		/// </summary>
		[System.Serializable]
		public class EqualsIdMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public EqualsIdMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
					env = e;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.EqualsKeyword)) != null)
				{
					return MatchEqualsArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); 
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = 
						MatchId(exp.car, cframe, env, globals);
					AmbClosure.EqualsIdMatcher k = this;
					// Label 1 selects MatchSecondArgument in call; label 0 is taken by the
					// CheckEquality continuation.
					int i = 1;
					object [] j = new object [3];
					j[0] = exp.cdr;
					j[1] = env;
					j[2] = globals;
					return matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(k, i, j));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Again this requires exactly one remaining argument.
				if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// If Expr2 already has a value in the incoming frame, the new argument must be
					// equalp to that value. So a repeated pattern variable has to match the same
					// expression twice; if Expr2 is unbound, it is bound here.
					if((object) cframe.getValue(ParserSymbols.Expr2) != null)
					{
						if (!cframe.getBinding(ParserSymbols.Expr2).firstValue().equalp(exp.car))
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						exp = exp.cdr;
					}
					else
					{
						cframe = 
							cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp = exp.cdr;
					}
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.IdKeyword)) != null)
				{
					return MatchIdArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); 
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// Binding comes first, so the IsEqual test in CheckEquality can look up
					// VarName3 from this frame. A failed bind gives theEmptyStream, which
					// CheckEquality passes straight through.
					return 
					CheckEquality(BindIdentifier(exp.car, cframe, env, globals), env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Filters a candidate frame by the truth of IsEqual, which is evaluated with that
			/// frame in scope. The frame is kept unless the result is empty or is Globals.FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEquality(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp = null;
				exp = 
				EvaluateIsEqual(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if((object) exp == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A single-valued result is judged directly. Only the identical Globals.FALSE
					// object counts as false, so any other single value accepts the frame.
					if(exp.isSingletonStream())
					{
						if((object) exp == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return matchresult;
						}
					}
					else
					{
						// For a multi-valued result, each value is sent to call case 0 along with
						// the saved frame. For example, values (FALSE, x, y) yield the frame once
						// for x and once for y.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult2 = exp;
						AmbClosure.EqualsIdMatcher l = this;
						int j = 0;
						object [] k = new object [1];
						k[0] = matchresult;
						return matchresult2.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l, j, k));
					}
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIsEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Calls the IsEqual function found in env on a two-element list built by
				// crossCons: the value of VarName3 first, then the value of VarName, ended by nil.
				return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName3).crossCons(env.lookupVariable(ParserSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// getValue returning non-null means VarName3 is already bound. The new expression
				// must then be equalp to the bound value, or the match fails.
				if((object) cframe.getValue(ParserSymbols.VarName3) != null)
				{
					if (!cframe.getBinding(ParserSymbols.VarName3).firstValue().equalp(exp))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					cframe = 
						cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
				}
				return cframe;
			}
			
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch(label)
				{
					case 1:
						result = 
						MatchSecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 0:
						// Applies the truth test to one IsEqual value: any value other than the
						// Globals.FALSE instance returns the saved frame, and FALSE drops it.
						if(!((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
						}
						else
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
				}
				return result;
			}
			
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return 
				MatchEquals(exp, cframe, env, globals);
			}
		}
		
		[System.Serializable]
		public partial class BindSingleMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// BindSingleMatcher matches the same EqualsKeyword shape, but BindSingle handles the
			/// id's arguments. Its second argument is always bound to Expr2 and then checked with
			/// IsEqual against VarName2 and VarName.
			/// </summary>
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public BindSingleMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
					env = e;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.EqualsKeyword)) != null)
				{
					return MatchEqualsArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); 
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = 
						MatchId(exp.car, cframe, env, globals);
					AmbClosure.BindSingleMatcher k = this;
					// Label 1 leads to MatchSecondArgument, and label 0 is used by the flatmap in
					// CheckEquality, so the two labels must stay distinct.
					int i = 1;
					object [] j = new object [3];
					j[0] = exp.cdr;
					j[1] = env;
					j[2] = globals;
					return matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(k, i, j));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Exactly one argument must remain; its expression is bound and then filtered by
				// IsEqual.
				if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return CheckEquality(BindExpression(exp.car, cframe, env, globals), env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEquality(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp = null;
				// Looks up VarName2 and VarName through the matched frame adjoined to env.
				exp = 
				EvaluateIsEqual(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if((object) exp == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Judged as in EqualsIdMatcher: a single FALSE rejects the frame, any other
					// single value keeps it, and a stream goes through label 0 once per value.
					if(exp.isSingletonStream())
					{
						if((object) exp == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return matchresult;
						}
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult2 = exp;
						AmbClosure.BindSingleMatcher l = this;
						// Label 0 carries the frame as state[0], so each IsEqual value reaching
						// call can be paired with it.
						int j = 0;
						object [] k = new object [1];
						k[0] = matchresult;
						return matchresult2.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l, j, k));
					}
				}
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIsEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Argument order is VarName2 first, then VarName.
				return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName2).crossCons(env.lookupVariable(ParserSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Unlike EqualsIdMatcher, there is no check for an existing Expr2 binding; the
				// expression is added to the frame unconditionally.
				cframe = 
				cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
				return cframe;
			}
			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.IdKeyword)) != null)
				{
					// The id form's argument list goes to BindSingle, which produces the frame
					// stream that MatchEqualsArguments then flatmaps.
					return BindSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); 
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
	}
}
