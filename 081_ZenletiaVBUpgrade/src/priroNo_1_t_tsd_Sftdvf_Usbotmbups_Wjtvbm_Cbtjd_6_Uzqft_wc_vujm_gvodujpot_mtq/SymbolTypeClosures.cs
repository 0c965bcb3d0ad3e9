/*
 * Implements four pattern-matching closures over parsed Visual Basic expression trees, selected by
 * closureid. apply matches the call arguments into a stream of binding frames, then runs the
 * chosen body in the environment extended by the first frame; for CallXOperator calls of closures
 * 0 and 3 it runs the body for every frame instead. Matching is written as nested calls that
 * return either a Frame, KStream.theEmptyStream for no match, or a lazy stream. Pending work is
 * encoded as GenericInternalFunction or GenericPromise objects carrying a numbered label and a
 * state array, and call dispatches those labels back into the matchers. Closure 3 asks whether the
 * current Sub declares a parameter of a given name, 2 always yields FALSE, 1 resolves a symbol's
 * type, and 0 tests whether a dotted reference names a module of the current project.
 */
#pragma warning disable 109
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// A closure whose behaviour is fixed by closureid; apply and call switch on that number and on
	/// continuation labels, so the numbering in both switches must stay in step with the
	/// constructors that create these labels.
	/// </summary>
	[System.Serializable]
	public class SymbolTypeClosures : ClosureAtom
	{
		#region # .12

		/// <summary>
		/// The environment goes to the base ClosureAtom and is later read as env by every body;
		/// globals is not stored, so each apply and call receives it again.
		/// </summary>
		public SymbolTypeClosures(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Selects the body: 0 current-project module test, 1 type lookup, 2 constant FALSE, 3
		/// parameter-name test; any other value matches nothing in apply.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Each case first builds the argument frames; when no frame matches, the shared fallback
		/// after the switch decides between an empty stream, echoing a symbol, or throwing.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable parameters = null;

			switch (closureid)
			{
				case 3:
					// Succeeds only for exactly one argument of the form (IdSymbol name), yielding
					// a frame that binds ParamName.
					parameters = MatchHasParamArguments(args, env, globals);
					if (parameters != KStream.theEmptyStream)
					{
						// A plain call evaluates the body once, using only the first matching
						// frame; a CallXOperator call maps label 12 over every frame so each
						// solution is tested.
						if (exp != Symbols.CallXOperator) 
						{
							result = HasParamBody(env.adjoin((Frame) parameters.getHead()), globals);
						} 
						else
						{
							// State holds only globals; label 12 adjoins each frame to this
							// closure's env before running HasParamBody.
							result = parameters.flatmap(new GenericInternalFunction(this, 12, globals));
						}
					}
					break;
				case 2:
					// Exactly one argument is required; it is bound as Expr, which FalseBody never
					// reads.
					parameters = MatchFalseArguments(args, env, globals);
					if (parameters != KStream.theEmptyStream)
					{
						result = FalseBody(env.adjoin((Frame) parameters.getHead()), globals);
					}
					break;
				case 1:
					// Binds the single argument as Expr, which GetTypeBody passes to the symbol
					// table.
					parameters = MatchGetTypeArguments(args, env, globals);
					if (parameters != KStream.theEmptyStream)
					{
						result = GetTypeBody(env.adjoin((Frame) parameters.getHead()), globals);
					}
					break;
				case 0:
					// Requires a single dotted expression whose reference part is the current
					// project; the frame binds Id.
					parameters = MatchCurrentProjectArguments(args, env, globals);
					if (parameters != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = IsCurrentProjectModuleBody(env.adjoin((Frame) parameters.getHead()), globals);
						}
						else
						{
							// Label 2 runs IsCurrentProjectModuleBody once per matching frame,
							// with globals carried in state[0].
							result = parameters.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				default:
					break;
			}
			// No match: a CallXOperator call yields no solutions, a bare symbol evaluates to
			// itself, and anything else is outside the language handled here.
			if (parameters == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Produces the same closure kind bound to a new environment; the null globals argument is
		/// ignored by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SymbolTypeClosures(closureid,env,null);
		}

		/// <summary>
		/// Continuation dispatcher: flatmap passes each produced frame or value as arg, while
		/// interleave promises resume a segment search; state holds the values captured when the
		/// label object was built, in constructor order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			Flowable temp;

			switch (label)
			{
				// Per-frame body for closure 3 under CallXOperator; the adjoined environment is
				// also stored in the shared InternalFunction.addjoinresult field.
				case 12:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = HasParamBody(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Resumes the S1 segment search one element later: state[0] is the position that
				// last matched, state[2] the frame before S1 was bound, so each resumption binds a
				// fresh segment.
				case 11:
					result = MatchSubDeclSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Runs after an ArgList element matched; state[0] is the remaining tail, which
				// becomes the S2 segment in the frame passed as arg.
				case 10:
					result = MatchSubDeclRest((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Same resumption as label 11, for the Args1 segment inside an argument list.
				case 9:
					result = MatchArgsSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 8:
					// Binds the tail after the matched argument as Args2 in the frame that passed
					// the name filter.
					result = MatchArgsRest((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Filter step for FilterArgNameEqualsParam when the comparison yields several
				// values: each non-FALSE value keeps the saved frame in state[0], each FALSE value
				// drops it.
				case 7:
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// For each frame holding SingleName, keeps the frame only if the expression's
				// module equals ShiftLocal; state[0] is the environment the frame extends.
				case 6:
					temp = null;
					temp = IsModuleShiftLocal(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (temp == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
					}
					else if (temp.isSingletonStream())
					{
						// A single non-FALSE comparison passes the frame on unchanged; FALSE
						// removes it from the stream.
						if (temp != Globals.FALSE)
						{
							return arg;
						}
						result = KStream.theEmptyStream;
					}
					else
					{
						// Several comparison results are filtered one by one through label 5,
						// which re-emits the frame for each non-FALSE result.
						return temp.flatmap(new GenericInternalFunction(this, 5, arg));
					}
					break;
				case 5:
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Adds SingleName bound to the whole string atom saved in state[0], once the
				// character walk accepted it.
				case 4:
					result = BindSingleName((Sexp) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Continues the dot-free character walk from state[0] for each frame of a
				// multi-frame stream.
				case 3:
					result = MatchCharsWithoutDot((Compound) state[0], (Compound) state[1], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Per-frame body for closure 0 under CallXOperator, storing the adjoined
				// environment in InternalFunction.addjoinresult first.
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = IsCurrentProjectModuleBody(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// After the head matched DotSymbol or TypeDotSymbol, checks the remaining elements
				// in state[0] as the project reference and Id.
				case 1:
					result = MatchVb6RefId((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Lazy second alternative of MatchDotOrTypeDot, tried after the DotSymbol
				// alternative, reusing the frame saved before it.
				case 0:
					result = MatchTypeDotSymbol((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
			}
			return result;
		}

		#endregion

		#region # .13

		/// <summary>
		/// Accepts a list of exactly one element; an empty list or one with two or more elements
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchHasParamArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchIdSymbol(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .14

		/// <summary>
		/// wfeFunctorCheckExpression returns the expression when its functor is IdSymbol and null
		/// otherwise; the functor's operands follow in cdr.
		/// </summary>
		public Flowable MatchIdSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return BindParamName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .15

		/// <summary>
		/// Requires exactly one operand; for (IdSymbol x) the frame gains ParamName = x.
		/// </summary>
		public Flowable BindParamName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.ParamName,(Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .2

		/// <summary>
		/// Evaluated in an environment where ParamName is bound by the argument frame.
		/// </summary>
		public Flowable HasParamBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return CurrentSubHasParam(env, globals);
		}

		#endregion

		#region # .3

		/// <summary>
		/// Reads CurrentSub from the environment and returns TRUE as soon as any SubDecl pattern
		/// match exists, FALSE otherwise; only emptiness of the match stream is checked, so later
		/// solutions are never forced.
		/// </summary>
		public Flowable CurrentSubHasParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp expression = env.lookupVariable(Symbols.CurrentSub).getHead();
			Flowable frames = null;
			Frame cframe = PairFrame.nil;

			// The pattern is (SubDecl S1... (ArgList Args1... arg Args2...) S2...), where arg is a
			// VbArgument whose name equals ParamName.
			if((frames = MatchSubDecl(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			frames = PairFrame.nil;
			return Globals.FALSE;
		}

		#endregion

		#region # .4

		/// <summary>
		/// Only a SubDeclSymbol-headed expression can match; its operands are searched for an
		/// ArgList element.
		/// </summary>
		public Flowable MatchSubDecl(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SubDeclSymbol)) != null)
			{
				return MatchSubDeclArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .5

		/// <summary>
		/// Starts the S1 segment at the first operand with an empty prefix.
		/// </summary>
		public Flowable MatchSubDeclArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSubDeclSegment(exp, exp, cframe, env, globals);
		}

		#endregion

		#region # .6

		/// <summary>
		/// Tries each split point left to right: S1 covers iseg up to exp, and the element at exp
		/// must be an ArgList; the first success is returned with a promise to continue after it.
		/// </summary>
		public Flowable MatchSubDeclSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame olframe = cframe;
			Flowable results = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);

			// The SegmentAtom is bound once and widened in place by setEnd as exp advances, so the
			// binding always covers the elements skipped so far.
			cframe = cframe.addBinding(new Binding(Symbols.S1,(Flowable) sa));
			while(exp != Compound.nil)
			{
				if((results = MatchArgListElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// olframe lacks the S1 binding, so the resumed search under label 11 binds its
					// own segment instead of reusing this one.
					return results.interleave(new GenericPromise(this, 11, exp, iseg, olframe, env, globals));
				}
				exp = exp.cdr;
				// For operands (a b c), the first probe has S1 empty; after a fails, S1 grows to
				// (a) and b is tried.
				sa.setEnd(exp);
			}
			// Reached with exp at nil, where MatchArgListElement always returns the empty stream.
			return MatchArgListElement(exp, cframe, env, globals);
		}

		#endregion

		#region # .7

		/// <summary>
		/// Matches the element at exp as an ArgList, then hands every resulting frame to label 10
		/// with the tail, which binds S2.
		/// </summary>
		public Flowable MatchArgListElement(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchArgList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .8

		/// <summary>
		/// Whatever follows the matched element is accepted as S2 without further checks.
		/// </summary>
		public Flowable MatchSubDeclRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindS2(exp, exp, cframe, env, globals);
		}

		#endregion

		#region # .9

		/// <summary>
		/// S2 spans from exp to the end of the list; the assignment to cframe only feeds the
		/// returned value.
		/// </summary>
		public Flowable BindS2(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2,(Flowable) new SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Compound.nil)));
		}

		#endregion

		#region # .10

		/// <summary>
		/// Only an ArgListSymbol-headed expression can match; its operands are scanned for the
		/// named argument.
		/// </summary>
		public Flowable MatchArgList(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgListSymbol)) != null)
			{
				return MatchArgListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .11

		/// <summary>
		/// Starts the Args1 segment at the first argument with an empty prefix.
		/// </summary>
		public Flowable MatchArgListArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchArgsSegment(exp, exp, cframe, env, globals);
		}

		#endregion

		#region # .16

		/// <summary>
		/// Same split-point search as MatchSubDeclSegment, binding Args1 and looking for an
		/// argument whose name equals ParamName.
		/// </summary>
		public Flowable MatchArgsSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame olframe = cframe;
			Flowable results = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Binding(Symbols.Args1,(Flowable) sa));
			while(exp != Compound.nil)
			{
				if((results = MatchArgElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The promise under label 9 resumes with the next position, giving later
					// arguments with the same name as further solutions.
					return results.interleave(new GenericPromise(this, 9, exp, iseg, olframe, env, globals));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// Called with exp at nil, which always yields the empty stream.
			return MatchArgElement(exp, cframe, env, globals);
		}

		#endregion

		#region # .17

		/// <summary>
		/// An element must be a VbArgument and pass the name filter before label 8 binds the tail
		/// as Args2.
		/// </summary>
		public Flowable MatchArgElement(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The filter runs on the single Arg frame before flatmap, so frames failing the
				// comparison never reach the Args2 step.
				return FilterArgNameEqualsParam(MatchVbArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .18

		public Flowable MatchArgsRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindArgs2(exp, exp, cframe, env, globals);
		}

		#endregion

		#region # .19

		/// <summary>
		/// Args2 covers exp through the end of the argument list.
		/// </summary>
		public Flowable BindArgs2(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.Args2,(Flowable) new SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Compound.nil)));
		}

		#endregion

		#region # .20

		/// <summary>
		/// Keeps matchresult only where ArgNameEqualsParam is true in the environment extended by
		/// it; the empty stream passes straight through.
		/// </summary>
		public Flowable FilterArgNameEqualsParam(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp;

			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			temp = null;
			// Adjoining the frame makes Arg visible, while ParamName comes from the outer
			// environment.
			temp = ArgNameEqualsParam(env.adjoin((Frame) matchresult), globals);
			if(temp == KStream.theEmptyStream)
			{
				temp = KStream.theEmptyStream;
			}
			else if(temp.isSingletonStream())
			{
				// Singleton result: anything other than FALSE accepts the frame, FALSE rejects it.
				if(temp != Globals.FALSE)
				{
					temp = matchresult;
				}
				else
				{
					temp = KStream.theEmptyStream;
				}
			}
			else
			{
				// A multi-valued comparison keeps the frame once per non-FALSE value through label
				// 7.
				temp = temp.flatmap(new GenericInternalFunction(this, 7, matchresult));
			}
			return temp;
		}

		#endregion

		#region # .21

		/// <summary>
		/// Applies the Equal closure to two operands: the ArgName taken from the bound Arg and the
		/// bound ParamName.
		/// </summary>
		public Flowable ArgNameEqualsParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.Equal).apply(MUtils.the_sexecuting(Symbols.ArgName, env.lookupVariable(Symbols.Arg)).crossCons(env.lookupVariable(Symbols.ParamName).crossCons(Compound.nil)), null, globals);
		}

		#endregion

		#region # .22

		/// <summary>
		/// Binds Arg to exp when AMHelper.isType reports it as a VbArgument, otherwise the match
		/// fails.
		/// </summary>
		public Flowable MatchVbArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(AMHelper.isType(Symbols.VbArgument, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Arg,(Flowable) exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion

		#region # .23

		/// <summary>
		/// One-argument pattern for closure 2, binding Expr; any other count fails the match.
		/// </summary>
		public Flowable MatchFalseArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Expr,(Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .?

		/// <summary>
		/// Result does not depend on the environment or its bindings.
		/// </summary>
		public Flowable FalseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Globals.FALSE;
		}

		#endregion

		#region # .24

		/// <summary>
		/// Accepts exactly one argument and binds it as Expr.
		/// </summary>
		public Flowable MatchGetTypeArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Expr,(Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .25

		/// <summary>
		/// Defines CompleteName in the environment with all solutions forced before SelectType
		/// reads it, so the lookup sees the fully computed name.
		/// </summary>
		public Flowable GetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.CompleteName, ComputeCompleteName(env, globals))).forceAllSolutions();
			return SelectType(env, globals);
		}

		#endregion

		#region # .26

		/// <summary>
		/// Looks CompleteName up in the SymbolsDiffTypeDeclInVb6 table through GetHash and uses
		/// only the first result.
		/// </summary>
		public Flowable SelectType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp expression = env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.CompleteName).crossCons(env.lookupVariable(Symbols.SymbolsDiffTypeDeclInVb6).crossCons(Compound.nil)), null, globals).getHead();
			Flowable frames = null;
			Frame cframe = PairFrame.nil;

			// A nil lookup result means no recorded override, so the type is asked from the symbol
			// table for Expr.
			if((frames = MatchNil(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frames.getHead());
				return MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Expr).crossCons(Compound.nil), null, globals);
			}
			// Any other result is returned as OriginalType; BindOriginalType never fails, so this
			// branch always applies when the first does not.
			if((frames = BindOriginalType(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frames.getHead());
				return env.lookupVariable(Symbols.OriginalType);
			}
			throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
		}

		#endregion

		#region # .27

		/// <summary>
		/// Always succeeds, binding OriginalType to whatever expression is given.
		/// </summary>
		public Flowable BindOriginalType(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.OriginalType,(Flowable) expr));
			return cframe;
		}

		#endregion

		#region # .28

		/// <summary>
		/// Matches only Compound.nil and leaves the frame unchanged.
		/// </summary>
		public Flowable MatchNil(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion

		#region # .29

		/// <summary>
		/// Gets the name from the symbol table; a dot-free string from the shifted-local module is
		/// qualified with the current module and sub names, and any other value is returned as is.
		/// </summary>
		public Flowable ComputeCompleteName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp expression = MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Expr).crossCons(Compound.nil), null, globals).getHead();
			Flowable frames = null;
			Frame cframe = PairFrame.nil;

			// The chain is a string atom, then no dot characters, then SingleName bound, then the
			// label 6 module check; any failure gives the empty stream and the next case.
			if((frames = MatchSingleNameString(expression, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frames.getHead());
				// For SingleName x in module M and sub S the result is StringAppend of M,
				// DotString, S, DotString and x, in that order.
				return env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(UpgradeSymbols.DotString.crossCons(env.lookupVariable(Symbols.CurrentSubName).crossCons(UpgradeSymbols.DotString.crossCons(env.lookupVariable(Symbols.SingleName).crossCons(Compound.nil))))), null, globals);
			}
			// Fallback returns the symbol-table name unchanged, already qualified or from another
			// module; BindCompleteName always succeeds.
			if((frames = BindCompleteName(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frames.getHead());
				return env.lookupVariable(Symbols.CompleteName);
			}
			throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
		}

		#endregion

		#region # .30

		/// <summary>
		/// Always succeeds, binding CompleteName to the given expression.
		/// </summary>
		public Flowable BindCompleteName(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.CompleteName,(Flowable) expr));
			return cframe;
		}

		#endregion

		#region # .31

		/// <summary>
		/// Compares, with the Equal closure, the symbol table's module for Expr with the value
		/// returned by calling ShiftLocal with no arguments.
		/// </summary>
		public Flowable IsModuleShiftLocal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.Equal).apply(MUtils.the_sexecuting(Symbols.GetModule, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Expr).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ShiftLocal).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}

		#endregion

		#region # .32

		/// <summary>
		/// Passes straight to MatchSingleName.
		/// </summary>
		public Flowable MatchSingleNameString(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSingleName(exp, cframe, env, globals);
		}

		#endregion

		#region # .33

		/// <summary>
		/// Runs the dot-free check on the string's characters, then label 4 binds SingleName to the
		/// whole atom in each surviving frame.
		/// </summary>
		public Flowable MatchSingleName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable frames = null;

			frames = MatchStringAtom(exp, cframe, env, globals);
			return frames.flatmap(new GenericInternalFunction(this, 4, exp, env, globals));
		}

		#endregion

		#region # .34

		public Flowable BindSingleName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.SingleName,(Flowable) exp));
			return cframe;
		}

		#endregion

		#region # .35

		/// <summary>
		/// Only string atoms are split into character lists; any other value fails immediately.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is StringAtom)
			{
				return MatchCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .36

		/// <summary>
		/// Starts the dot-free walk with the whole character list as both position and start.
		/// </summary>
		public Flowable MatchCharList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCharsWithoutDot(exp, exp, cframe, env, globals);
		}

		#endregion

		#region # .38

		/// <summary>
		/// Walks characters left to right; the first DotChar fails the whole match, and reaching
		/// the end returns the frame, so "ab" matches and "a.b" does not.
		/// </summary>
		public Flowable MatchCharsWithoutDot(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable frames = null;
			Frame stateframe = cframe;

			while(exp != Compound.nil)
			{
				if((frames = MatchNonDotChar(exp.car, stateframe, env, globals)) != KStream.theEmptyStream)
				{					
					exp = exp.cdr;
					// A single frame lets the loop continue in place; a multi-frame stream hands
					// the rest of the walk to label 3 for each frame.
					if(frames.isSingletonStream())
					{
						stateframe = (Frame) frames.getHead();
					}
					else
					{
						// exp was already advanced, so the resumed walk starts at the next
						// character.
						return frames.flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals));
					}
				}
				else
				{
					// exp is not nil here, so MatchEndOfList fails and the dot stops the match.
					return MatchEndOfList(exp, cframe, env, globals);
				}
			}
			return MatchEndOfList(exp, cframe, env, globals);
		}

		#endregion

		#region # .40

		/// <summary>
		/// Inverts MatchDotChar: a dot fails, any other character returns the frame unchanged.
		/// </summary>
		public Flowable MatchNonDotChar(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(MatchDotChar(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion

		#region # .41

		/// <summary>
		/// Succeeds only when the list is exhausted.
		/// </summary>
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .42

		/// <summary>
		/// Compares with equalp against UpgradeSymbols.DotChar and returns the frame only on
		/// equality.
		/// </summary>
		public Flowable MatchDotChar(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(UpgradeSymbols.DotChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion

		#region # .43

		/// <summary>
		/// Requires exactly one argument, which must be a dotted expression.
		/// </summary>
		public Flowable MatchCurrentProjectArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchDotExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .44

		/// <summary>
		/// wfeCheckExpression returns the expression when it is usable as a compound and null
		/// otherwise; its elements are then matched in order.
		/// </summary>
		public Flowable MatchDotExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp =  WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchDotExpressionElements((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .45

		/// <summary>
		/// The head must be DotSymbol or TypeDotSymbol; label 1 then checks the remaining elements.
		/// </summary>
		public Flowable MatchDotExpressionElements(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchDotOrTypeDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .46

		/// <summary>
		/// For remaining elements (ref name), ref must be of type Vb6RefToCurrentProject and name
		/// is bound as Id; a count other than two fails.
		/// </summary>
		public Flowable MatchVb6RefId(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// With (. ref M) as input, the head was consumed earlier, so exp here is (ref M) and
			// Id becomes M.
			if(exp.Length() == 2)
			{
				if(!AMHelper.isType(Symbols.Vb6RefToCurrentProject, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Id,(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		#endregion

		#region # .47

		/// <summary>
		/// Yields DotSymbol matches first, then lazily tries TypeDotSymbol against the same
		/// original frame.
		/// </summary>
		public Flowable MatchDotOrTypeDot(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame olframe = cframe;
			Flowable frames = null;

			frames = MatchDotSymbol(exp, cframe, env, globals);
			// interleave alternates between the first stream and the promise's stream, so both
			// alternatives feed the same result.
			return frames.interleave(new GenericPromise(this, 0, exp, olframe, env, globals));
		}

		#endregion

		#region # .48

		/// <summary>
		/// Matches TypeDotSymbol either directly or as the inner expression of a typed expression.
		/// </summary>
		public Flowable MatchTypeDotSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.TypeDotSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeDotSymbol))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion

		#region # .49

		/// <summary>
		/// Same test as MatchTypeDotSymbol, for DotSymbol.
		/// </summary>
		public Flowable MatchDotSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.DotSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DotSymbol))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		#endregion

		#region # .50

		/// <summary>
		/// Applies the IsCurrentProjectModule closure to the single bound Id and returns its result
		/// stream.
		/// </summary>
		public Flowable IsCurrentProjectModuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsCurrentProjectModule).apply(env.lookupVariable(Symbols.Id).crossCons(Compound.nil), null, globals);
		}

		#endregion
	}
}
