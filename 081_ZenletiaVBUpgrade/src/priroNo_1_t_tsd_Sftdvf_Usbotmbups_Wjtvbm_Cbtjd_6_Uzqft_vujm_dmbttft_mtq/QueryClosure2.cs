/*
 * Runs one of several interpreted procedures inside a single closure class, with the id given at
 * construction choosing which argument pattern apply checks and which body it runs in the captured
 * environment. Each body first binds the call's arguments into a fresh frame, or gets
 * theEmptyStream when the count or shape does not fit, and then evaluates against env adjoined
 * with that frame. Results are lazy Flowable streams, and continuations come back in through call,
 * where GenericInternalFunction and GenericPromise re-enter with a label and a state array whose
 * slot order must match the unpacking there. The nested ClauseMatcher supplies the pattern test
 * used by closure 5, and the segment matcher chain behind closure 2 walks a list one element at a
 * time.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
	/// <summary>
	/// Closure whose behaviour is chosen by closureid, with cases 0 to 6 handled in apply; getcopy
	/// carries the same id into copies bound to another environment.
	/// </summary>
	[System.Serializable]
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the case run by apply and the body it calls; set by the constructor and passed
		/// unchanged by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not kept; only env, handed to the base, and the id are stored,
		/// which is why getcopy can pass null for it.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// argumentbinding ends up as either a frame built from args or theEmptyStream when args do
		/// not fit; on success its head is cast back to Frame and adjoined to env before the body
		/// runs.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _result_value = null;
			Flowable argumentbinding = null;
			bool _compoundIntermmediateTemp;
			switch (closureid)
			{
				// Closure 6: exactly one argument, bound as z165525, then ProcessClauses.
				case 6:
					argumentbinding = BindSecondArg(args, env, globals);
					_compoundIntermmediateTemp = argumentbinding != KStream.theEmptyStream;
					if (_compoundIntermmediateTemp)
					{
						_result_value = ProcessClauses(env.adjoin((Frame) argumentbinding.getHead()), globals);
					}
					break;
				// Closure 5: MatchExpression can yield several frames, one for each way the first
				// argument matches.
				case 5:
					argumentbinding = MatchExpression(args, env, globals);
					_compoundIntermmediateTemp = argumentbinding != KStream.theEmptyStream;
					if (_compoundIntermmediateTemp)
					{
						// When exp is z165195, every matching frame goes through flatmap with
						// label 4, so each gets its own ApplyTemplate run; otherwise only the
						// first frame is used.
						_compoundIntermmediateTemp = exp == Symbols.z165195;
						if (!_compoundIntermmediateTemp)
						{
							_result_value = ApplyTemplate(env.adjoin((Frame) argumentbinding.getHead()), globals);
						}
						else
						{
							Flowable streamTmp = argumentbinding;
							QueryClosure2 closureCall = this;
							// Label 4 routes back through call to ApplyTemplate, which reads the
							// globals from state[0].
							int labelId = 4;
							object[] state = new object[]{globals};
							_result_value = streamTmp.flatmap(new GenericInternalFunction(closureCall, labelId, state));
						}
					}
					break;
				// Closure 4: exactly two arguments; the result is the first one.
				case 4:
					argumentbinding = BindTwoArgs(args, env, globals);
					_compoundIntermmediateTemp = argumentbinding != KStream.theEmptyStream;
					if (_compoundIntermmediateTemp)
					{
						_result_value = LookupFirst(env.adjoin((Frame) argumentbinding.getHead()), globals);
					}
					break;
				// Closure 3: exactly one argument, bound as m65522, then RunSetup.
				case 3:
					argumentbinding = BindOneArg(args, env, globals);
					_compoundIntermmediateTemp = argumentbinding != KStream.theEmptyStream;
					if (_compoundIntermmediateTemp)
					{
						_result_value = RunSetup(env.adjoin((Frame) argumentbinding.getHead()), globals);
					}
					break;
				// Closure 2: exactly one argument, bound as m65478, then CheckNegated.
				case 2:
					argumentbinding = BindHead(args, env, globals);
					_compoundIntermmediateTemp = argumentbinding != KStream.theEmptyStream;
					if (_compoundIntermmediateTemp)
					{
						_result_value = CheckNegated(env.adjoin((Frame) argumentbinding.getHead()), globals);
					}
					break;
				// Closure 1 takes no arguments: any non-empty list counts as a mismatch, and
				// PairFrame.nil is used as the binding frame.
				case 1:
					_compoundIntermmediateTemp = args != Compound.nil;
					if (!_compoundIntermmediateTemp)
					{
						argumentbinding = PairFrame.nil;
						_result_value = LookupRoot(env.adjoin((Frame) argumentbinding.getHead()), globals);
					}
					else
					{
						argumentbinding = KStream.theEmptyStream;
					}
					break;
				// Closure 0: exactly one argument, bound as m65464, then CheckPattern.
				case 0:
					argumentbinding = BindPattern(args, env, globals);
					_compoundIntermmediateTemp = argumentbinding != KStream.theEmptyStream;
					if (_compoundIntermmediateTemp)
					{
						_result_value = CheckPattern(env.adjoin((Frame) argumentbinding.getHead()), globals);
					}
					break;
			}
			// Mismatch handling: with exp equal to z165195 the call yields no solutions, a symbol
			// exp is returned as the result, and any other exp raises OutOfTheLanguageException.
			// For example, closure 4 called with three arguments and a symbol as exp returns that
			// symbol.
			_compoundIntermmediateTemp = argumentbinding != KStream.theEmptyStream;
			if (!_compoundIntermmediateTemp)
			{
				_compoundIntermmediateTemp = exp != Symbols.z165195;
				if (!_compoundIntermmediateTemp)
				{
					_result_value = KStream.theEmptyStream;
				}
				else
				{
					_compoundIntermmediateTemp = !(exp is SymbolAtom);
					if (!_compoundIntermmediateTemp)
					{
						_result_value = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _result_value;
		}
		/// <summary>
		/// Makes the same procedure bound to another environment by reusing closureid.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}
		/// <summary>
		/// Continuation entry point for the streams built in this class: label 4 comes from apply,
		/// 3 from MatchExpression, 2 from MatchSegmentTail, 1 from MatchElement and 0 from the
		/// promise made in label 1. Each case casts the state slots in the order their creator
		/// filled the array.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _result_value = null;
			switch (label)
			{
				case 4:
					// The adjoined environment is first stored in the static
					// InternalFunction.addjoinresult and then read back, so that field holds the
					// last environment built here.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_result_value = ApplyTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3:
					_result_value = BindCarToFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					_result_value = MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				// Second and third alternatives for one element: the MatchSexpCall result is
				// interleaved with a promise that runs MatchSexp on the same expression and frame.
				case 1:
					Flowable str_223 = MatchSexpCall((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					QueryClosure2 closureCall = this;
					int labelId = 0;
					object[] nextState = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					_result_value = str_223.interleave(new GenericPromise(closureCall, labelId, nextState));
					break;
				case 0:
					_result_value = MatchSexp((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return _result_value;
		}
		/// <summary>
		/// Accepts exactly one argument, because the test rejects nil and any list with a second
		/// element. For example, (x) binds m65522 to x, while () or (x y) give theEmptyStream.
		/// </summary>
		public Flowable BindOneArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m65522, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Works through a fixed series of definitions in env, each forced with forceAllSolutions
		/// so it has a value before the next line looks it up: m65520 from calling z165471 with no
		/// arguments, z165521 copied from the argument, z165523 defined as closure 4 and then as
		/// closure 5, z165543 from calling z165523 with (m65520 z165521), and m65544 from m65206 or
		/// z165207 depending on whether m65204's head is FALSE.
		/// </summary>
		public Flowable RunSetup(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.m65520, env.lookupVariable(Symbols.z165471).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.z165521, env.lookupVariable(Symbols.m65522))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.z165523, new QueryClosure2(4, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.z165523, new QueryClosure2(5, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.z165543, env.lookupVariable(Symbols.z165523).apply(env.lookupVariable(Symbols.m65520).crossCons(env.lookupVariable(Symbols.z165521).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.m65544, env.lookupVariable(Symbols.m65204).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.m65206).apply(Compound.nil, null, globals) : env.lookupVariable(Symbols.z165207).apply(Compound.nil, null, globals))).forceAllSolutions();
			// Calls m65178 with a new closure 6 and z165543. Closure 6 reads z165521 and m65544
			// from this env, so this call must come after both are defined. The result is forced
			// and dropped, and m65544 is returned.
			env.lookupVariable(Symbols.m65178).apply(new QueryClosure2(6, env, globals).crossCons(env.lookupVariable(Symbols.z165543).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m65544);
		}
		/// <summary>
		/// Exactly one argument, bound as z165525; otherwise theEmptyStream.
		/// </summary>
		public Flowable BindSecondArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.z165525, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls m65442 with three values, (z165521 m65544 z165525), the first two defined by
		/// RunSetup and the last bound by BindSecondArg.
		/// </summary>
		public Flowable ProcessClauses(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m65442).apply(env.lookupVariable(Symbols.z165521).crossCons(env.lookupVariable(Symbols.m65544).crossCons(env.lookupVariable(Symbols.z165525).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Needs at least one argument. MatchSchArgs matches the first one with a ClauseMatcher,
		/// SchMatcherInternalFunction then binds m65530 in each frame, and label 3 requires exactly
		/// one further argument, bound as z165521. A first argument that does not match, or a call
		/// with one or three arguments, produces no frames.
		/// </summary>
		public Flowable MatchExpression(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				// Both the match and the m65530 binding step get their own ClauseMatcher over this
				// env.
				Flowable u = new MatchSchArgs().apply(new SchMatcherFuncList(new QueryClosure2.ClauseMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.m65530, new SchMatcherFuncList(new QueryClosure2.ClauseMatcher(env), null), exp.car, env));
				QueryClosure2 closureCall = this;
				int labelId = 3;
				object[] state = new object[]{exp.cdr, env, globals};
				return u.flatmap(new GenericInternalFunction(closureCall, labelId, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Extends the frame it is given instead of a fresh one, so bindings from the first
		/// argument's match stay in place.
		/// </summary>
		public Flowable BindCarToFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.z165521, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls the value of z165523 with two arguments. The first is z165529 applied to m65530
		/// and to m65230 applied to (z165521 z165257); the second is z165521. z165257 comes from
		/// ClauseMatcher's frame and m65530 from the match step.
		/// </summary>
		public Flowable ApplyTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z165523).apply(env.lookupVariable(Symbols.z165529).apply(env.lookupVariable(Symbols.m65530).crossCons(env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.z165521).crossCons(env.lookupVariable(Symbols.z165257).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z165521).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Exactly two arguments: the first is bound as z165525 and the second as z165521. Any
		/// other length gives theEmptyStream.
		/// </summary>
		public Flowable BindTwoArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z165525, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z165521, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the first argument of closure 4 unchanged.
		/// </summary>
		public Flowable LookupFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z165525);
		}
		/// <summary>
		/// Exactly one argument, bound as m65478.
		/// </summary>
		public Flowable BindHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m65478, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines z165477 as m65270 applied to the result of z165415 on (m65478 z165205). It then
		/// tests z165465 on (z165513, m65466 of z165477). Only a FALSE test leads to MatchesAny;
		/// any other test result gives FALSE.
		/// </summary>
		public Flowable CheckNegated(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.z165477, env.lookupVariable(Symbols.m65270).apply(env.lookupVariable(Symbols.z165415).apply(env.lookupVariable(Symbols.m65478).crossCons(env.lookupVariable(Symbols.z165205).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.z165465).apply(((Sexp) ConstantSymbols.z165513).crossCons(env.lookupVariable(Symbols.m65466).apply(env.lookupVariable(Symbols.z165477).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? MatchesAny(env, globals) : Globals.FALSE;
		}
		/// <summary>
		/// Turns the segment scan into a boolean: TRUE when MatchAtom yields any frame and FALSE
		/// when it yields theEmptyStream. Only the head of z165477 is examined, starting from an
		/// empty frame.
		/// </summary>
		public Flowable MatchesAny(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(Symbols.z165477).getHead();
			Flowable tempgeneratorret = null;
			Frame frame = PairFrame.nil;
			if (!((tempgeneratorret = MatchAtom(exp, frame, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				tempgeneratorret = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Only SegmentAtom values are scanned. Any other value gives no frames, which makes
		/// MatchesAny return FALSE.
		/// </summary>
		public Flowable MatchAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans exp from left to right for a position where MatchSequence succeeds, with m65242
		/// bound to a SegmentAtom from iseg up to exp that setEnd widens as exp advances. For (a b
		/// c) with success at b, the first try has an empty prefix and fails, exp becomes (b c)
		/// with prefix (a), and the frames found there are interleaved with a promise to resume
		/// from (c).
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// nframe keeps the caller's frame so that the resumed search through label 2 starts
			// from it and adds its own prefix binding.
			Frame nframe = cframe;
			Flowable tempgeneratorret = null;
			SegmentAtom mbinding = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.m65242, mbinding));
			while (!(exp == Compound.nil))
			{
				if (!((tempgeneratorret = MatchSequence(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					Flowable str_227 = tempgeneratorret;
					QueryClosure2 closureCall = this;
					int labelId = 2;
					object[] state = new object[]{exp, iseg, nframe, env, globals};
					return str_227.interleave(new GenericPromise(closureCall, labelId, state));
				}
				exp = exp.cdr;
				mbinding.setEnd(exp);
			}
			// Reached only when no position succeeded; with exp now nil, MatchSequence gives
			// theEmptyStream.
			return MatchSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds at a position only when MatchElement finds no frame for that element; a match
		/// there returns theEmptyStream. On success, BindRest binds the elements after it as
		/// m65232. An empty list gives no frames.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				if (!(MatchElement(exp.car, cframe, env, globals) == KStream.theEmptyStream))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m65232 to a segment running from exp to the end of the list; iseg is not read.
		/// </summary>
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.m65232, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Tries three expression shapes through interleave: MatchHead first, then MatchSexpCall
		/// through label 1 and MatchSexp through label 0. nframe is passed on so that each
		/// alternative starts from the same frame.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame nframe = cframe;
			Flowable tempgeneratorret = null;
			tempgeneratorret = MatchHead(exp, cframe, env, globals);
			Flowable str_221 = tempgeneratorret;
			QueryClosure2 closureCall = this;
			int labelId = 1;
			object[] state = new object[]{exp, nframe, env, globals};
			return str_221.interleave(new GenericPromise(closureCall, labelId, state));
		}
		public Flowable MatchSexpCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTail(exp, cframe, env, globals);
		}
		public Flowable MatchSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
		/// holds the arguments after the z165493 functor.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z165493)) != null)
			{
				return BindFunctorParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments, bound as z165173 and m65280; any other count gives
		/// theEmptyStream.
		/// </summary>
		public Flowable BindFunctorParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z165173, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m65280, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65490)) != null)
			{
				return MatchTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument after the m65490 functor must be equalp to the constant z165487. The
		/// rest, which may be empty, is bound as m65182.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(ConstantSymbols.z165487)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.m65182, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z165485)) != null)
			{
				return ReturnFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one argument after the z165485 functor and returns the frame without
		/// adding a binding.
		/// </summary>
		public Flowable ReturnFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls z165473 with the single argument z165205.
		/// </summary>
		public Flowable LookupRoot(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z165473).apply(env.lookupVariable(Symbols.z165205).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Exactly one argument, bound as m65464.
		/// </summary>
		public Flowable BindPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m65464, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines z165463 as z165415 applied to (m65464 z165205). If m65468 on it gives FALSE the
		/// result is FALSE; otherwise it is z165465 applied to (m65466 of z165463, constant
		/// z165467).
		/// </summary>
		public Flowable CheckPattern(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.z165463, env.lookupVariable(Symbols.z165415).apply(env.lookupVariable(Symbols.m65464).crossCons(env.lookupVariable(Symbols.z165205).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.m65468).apply(env.lookupVariable(Symbols.z165463).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(Symbols.z165465).apply(env.lookupVariable(Symbols.m65466).apply(env.lookupVariable(Symbols.z165463).crossCons(Compound.nil), null, globals).crossCons(((Sexp) ConstantSymbols.z165467).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher passed to MatchSchArgs. It accepts an expression with functor m65230 and exactly
		/// two arguments, binds the first as m65464 when EvaluateGuard approves it, and binds the
		/// second as z165257.
		/// </summary>
		[System.Serializable]
		public class ClauseMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public ClauseMatcher(Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Expressions whose functor is not m65230 give no frames.
			/// </summary>
			public Flowable MatchClause(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
				{
					return MatchClauses(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument is bound and filtered by ResolveClause. Each surviving frame then
			/// goes through label 1, which requires exactly one remaining argument.
			/// </summary>
			public Flowable MatchClauses(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil))
				{
					Flowable u = ResolveClause(BindValue(exp.car, cframe, env, globals), env, globals);
					QueryClosure2.ClauseMatcher closureCall = this;
					int labelId = 1;
					object[] state = new object[]{exp.cdr, env, globals};
					return u.flatmap(new GenericInternalFunction(closureCall, labelId, state));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindClauseHead(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(Symbols.z165257, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Uses the guard as a filter on matchresult. No guard value, or FALSE, gives no
			/// frames, and a single non-FALSE value passes matchresult through. A guard with
			/// several values is flatmapped through label 0, so each non-FALSE value yields
			/// matchresult once.
			/// </summary>
			public Flowable ResolveClause(Flowable matchresult, Environment env, Globals globals)
			{
				Flowable _result_value;
				bool _compoundIntermmediateTemp = matchresult != KStream.theEmptyStream;
				if (!_compoundIntermmediateTemp)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					_result_value = null;
					_result_value = EvaluateGuard(env.adjoin((Frame) matchresult), globals);
					_compoundIntermmediateTemp = _result_value != KStream.theEmptyStream;
					if (!_compoundIntermmediateTemp)
					{
						_result_value = KStream.theEmptyStream;
					}
					else
					{
						_compoundIntermmediateTemp = !_result_value.isSingletonStream();
						if (!_compoundIntermmediateTemp)
						{
							_compoundIntermmediateTemp = _result_value == Globals.FALSE;
							if (!_compoundIntermmediateTemp)
							{
								_result_value = matchresult;
							}
							else
							{
								_result_value = KStream.theEmptyStream;
							}
						}
						else
						{
							Flowable streamTmp = _result_value;
							QueryClosure2.ClauseMatcher closureCall = this;
							int labelId = 0;
							object[] state = new object[]{matchresult};
							_result_value = streamTmp.flatmap(new GenericInternalFunction(closureCall, labelId, state));
						}
					}
					return _result_value;
				}
			}
			/// <summary>
			/// TRUE only when m65296 accepts m65464 and z165439 on (m65464 z165521) gives FALSE.
			/// For example, m65296 true with z165439 true gives FALSE, and m65296 false gives FALSE
			/// without calling z165439.
			/// </summary>
			public Flowable EvaluateGuard(Environment env, Globals globals)
			{
				if (env.lookupVariable(Symbols.m65296).apply(env.lookupVariable(Symbols.m65464).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
					if (env.lookupVariable(Symbols.z165439).apply(env.lookupVariable(Symbols.m65464).crossCons(env.lookupVariable(Symbols.z165521).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
					{
						Flowable _compoundIntermmediateTemp = Globals.FALSE;
						return _compoundIntermmediateTemp;
					}
					else return Globals.TRUE;
				else return Globals.FALSE;
			}
			/// <summary>
			/// Binds the clause's first argument as m65464 so that EvaluateGuard can look it up.
			/// </summary>
			public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m65464, exp));
				return cframe;
			}
			/// <summary>
			/// Label 1 continues MatchClauses with the argument list rest from state[0], and label
			/// 0 filters frames for ResolveClause.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable _result_value = null;
				switch (label)
				{
					case 1:
						_result_value = BindClauseHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 0:
						// A FALSE guard value drops the frame, while any other value passes
						// state[0], the matched frame, through.
						if (!(arg == Globals.FALSE))
						{
							_result_value = (Flowable) state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}

						break;
				}
				return _result_value;
			}
			/// <summary>
			/// Entry point used by the matcher framework; delegates to MatchClause with the
			/// environment passed in.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchClause(exp, cframe, env, globals);
			}
		}
	}
}
