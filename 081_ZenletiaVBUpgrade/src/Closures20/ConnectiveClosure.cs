/*
 * Implements four clause bodies of a boolean connective over one segment argument, and apply picks
 * one by closureid. Ids 3 and 2 act as a conjunction: an empty segment yields TRUE, and otherwise
 * the first element S and the remaining segment P are bound into a frame, where FALSE in S yields
 * FALSE and any other value hands P to the closure found under AndSegment. Ids 1 and 0 act as a
 * disjunction: an empty segment yields FALSE, and otherwise each value of S is inspected, with
 * FALSE passing P on to the closure under OrSegment. When the operator is Callxoperator, the work
 * is deferred through flatmap with GenericInternalFunction continuations, which re-enter this
 * class through call with a numeric label.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures20
{
	//HAS INNER_METHODCALL 'ValidateOperands'
	[System.SerializableAttribute()]
	public class ConnectiveClosure: ClosureAtom
	{
		/// <summary>
		/// Succeeds only when exp holds exactly one element and that element is an empty
		/// SegmentAtom, and then returns an empty frame for apply to adjoin. Every other shape
		/// returns the empty stream, which apply treats as no match. For example, a one-element
		/// list holding an empty segment matches, while a list holding a non-empty segment, or a
		/// list of two elements, does not.
		/// </summary>
		public Flowable ValidateOperands(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//SEXP
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				                                                                                                                   //SEXP :: COMPOUND AND SEGMENT
				if (!(exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty()))
				{
					return KStream.theEmptyStream;
				}
				//SEXP :: COMPOUND NOT AND SEGMENT
				else
				{
				return cframe;
				}
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Result for the empty conjunction; env and globals are not read.
		/// </summary>
		public Flowable ReturnTrue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		public Flowable ExpandFirstArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The negated test is true only for a non-nil list whose cdr is nil, that is, exactly
			// one argument; zero or several arguments fall through to the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//SEXP <bindings>
				return ExpandSegmentOperand(exp.car, cframe, env, globals);
			}
			else
			{
			return KStream.theEmptyStream;//FAILURES
			}
		}
		
		//HAS INNER_METHODCALL 'ExpandSegmentOperand'
		public Flowable ExpandSegmentOperand(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Is segment
			if (exp is SegmentAtom)
			{
				// Only a segment operand is destructured; any other single operand gives the empty
				// stream, so apply falls back.
				return BindOperands(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;//no binding type found.
			}
		}
		
		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{                                                                       //SEXP
			// An empty segment gives the empty stream here, which leaves ValidateOperands (id 3)
			// to accept it. Worked example: the segment (a b c) binds S to a, and exp then
			// advances to (b c).
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.S, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
			return KStream.theEmptyStream;
			}
			// Continues with exp already advanced past the first element, so P receives only the
			// remainder.
			return BindOperandRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the remainder in a new SegmentAtom, binds it as P and returns the extended frame.
		/// For (a b c) P becomes the segment (b c); for (a) it becomes an empty segment, the shape
		/// that ValidateOperands and ValidateOperandsTail match.
		/// </summary>
		public Flowable BindOperandRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			                                                                                                                       //SEXP
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.P, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Reads S from env, which must already hold the frame built by BindOperands. Its head is
		/// compared by reference with Globals.FALSE, and on FALSE the rest is skipped; otherwise P,
		/// put through crossCons onto Compound.nil, becomes the argument list for the closure bound
		/// to AndSegment, called with exp null.
		/// </summary>
		public Flowable EvaluateOrChain(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			                                                                                  //SEXP
			return (env.lookupVariable(UpgradeSymbols.S).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(UpgradeSymbols.AndSegment).apply(env.lookupVariable(UpgradeSymbols.P).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same acceptance rule as ValidateOperands, used by id 1 so that an empty segment yields
		/// FALSE instead of TRUE.
		/// </summary>
		public Flowable ValidateOperandsTail(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				//SEXP <bindings>
                                                                                                                   //SEXP :: COMPOUND AND SEGMENT
				if (!(exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty()))
				{
					return KStream.theEmptyStream;
				}
				//SEXP :: COMPOUND NOT AND SEGMENT
				else
				{
				return cframe;
				}
			}
			else
			{
			return KStream.theEmptyStream;//FAILURES
			}
		}
		
		public Flowable ReturnFalse(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Same one-argument check as ExpandFirstArgument, feeding the id 0 path.
		/// </summary>
		public Flowable ExpandLeadingArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				//SEXP <bindings>
				return ExpandSegmentArgument(exp.car, cframe, env, globals);
			}
			else
			{
			return KStream.theEmptyStream;//FAILURES
			}
		}
		
		//HAS INNER_METHODCALL 'ExpandSegmentArgument'
		public Flowable ExpandSegmentArgument(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Is segment
			if (exp is SegmentAtom)
			{
				return BindSegmentArguments(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;//no binding type found.
			}
		}
		
		/// <summary>
		/// Same destructuring as BindOperands: S gets the first element, and an empty segment
		/// fails.
		/// </summary>
		public Flowable BindSegmentArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{                                                                       //SEXP
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.S, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
			return KStream.theEmptyStream;
			}
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the rest of the segment as P in the same way as BindOperandRemainder.
		/// </summary>
		public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			                                                                                                                       //SEXP
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.P, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		//HAS INNER_METHODCALL 'ContinueEvaluation'
		public Flowable ContinueEvaluation(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			                                                                                  //SEXP
			return env.lookupVariable(UpgradeSymbols.S).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {env, globals}));
		}
		
		/// <summary>
		/// Continuation reached with label 1 for each value of S produced by the flatmap in
		/// ContinueEvaluation. A value that is still symbolic is rejected with
		/// UnknownErrorException. FALSE, compared by reference, moves on to the closure under
		/// OrSegment applied to P, and its results are passed through label 0. Any other value is
		/// returned as the result, so the first operand that is not FALSE wins.
		/// </summary>
		public Flowable ResolveCondition(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			                                                                       //--------------
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			                                                                       //if FALSE
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				                                                                                  //SEXP
				return env.lookupVariable(UpgradeSymbols.OrSegment).apply(env.lookupVariable(UpgradeSymbols.P).crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {env, globals}));
			}
			//else
			else
			{
				                       //Symbol
				return arg;
			}
		}
		
		/// <summary>
		/// Label 0 continuation over the results of the OrSegment call: it rejects symbolic values
		/// and otherwise returns the value unchanged, FALSE included.
		/// </summary>
		public Flowable ShortCircuitFalse(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			                                                                       //--------------
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			                                                                       //if FALSE
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				                       //Boolean
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			//else
			else
			{
				                       //Symbol
				return arg;
			}
		}
		/// <summary>
		/// Selects which of the four bodies apply runs and which continuation chain it uses;
		/// getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only the id and the captured environment are kept.
		/// </summary>
		public ConnectiveClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction. Labels 3 and 2 receive an element of the
		/// frame stream, adjoin it to the captured env (recorded in the static
		/// InternalFunction.addjoinresult) and run EvaluateOrChain or ContinueEvaluation, with
		/// state[0] as globals. Labels 1 and 0 receive a value and take env and globals from state.
		/// An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = EvaluateOrChain(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ContinueEvaluation(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 1:
					result = ResolveCondition(arg, (Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 0:
					result = ShortCircuitFalse(arg, (Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Each id first tries its pattern, and on a match the body runs in env extended with the
		/// returned frame. With exp equal to Callxoperator, ids 2 and 0 defer instead, flatmapping
		/// the frame into continuation label 3 or 2.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable binding = null;
			switch (this.closureid)
			{
				case 3:
					                                                                               //Location
					binding = ValidateOperands(args, env, globals);
					if (binding != KStream.theEmptyStream)
					{
						//VALUE1: Bool constant - Case
						result = ReturnTrue(env.adjoin((Frame) binding.getHead()), globals);
					}
					break;
				case 2:
					                                                                               //Location
					binding = ExpandFirstArgument(args, env, globals);
					if (binding != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							result = EvaluateOrChain(env.adjoin((Frame) binding.getHead()), globals);
						}
						else
						{
							result = binding.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {globals}));
						}
					}
					break;
				case 1:
					                                                                               //Location
					binding = ValidateOperandsTail(args, env, globals);
					if (binding != KStream.theEmptyStream)
					{
						//VALUE1: Bool constant - Case
						result = ReturnFalse(env.adjoin((Frame) binding.getHead()), globals);
					}
					break;
				case 0:
					                                                                               //Location
					binding = ExpandLeadingArgument(args, env, globals);
					if (binding != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							result = ContinueEvaluation(env.adjoin((Frame) binding.getHead()), globals);
						}
						else
						{
							result = binding.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
						}
					}
					break;
			}
			// No match: under Callxoperator the empty stream is returned as a failed match, a
			// symbol exp is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if (binding == KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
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
		/// Rebinds the same clause to a new environment; globals is passed as null because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConnectiveClosure(closureid, env, null);
		}
	}
}
