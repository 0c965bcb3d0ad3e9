/*
 * Implements four type-promotion rules as one closure. closureid picks a two-element pattern over
 * the argument expressions, and a successful match yields the value of the AmpInteger or
 * PercentInt variable applied to no arguments. apply runs the chosen Match...Pair method, which
 * checks the first element and then uses flatmap with a label so that call can dispatch to the
 * matching ...PairRest for the second element. Where an element may be PercentShort or
 * PercentByte, the two alternatives are merged by interleave with a GenericPromise. Each matcher
 * returns either its incoming Frame or KStream.theEmptyStream and adds no bindings, and the labels
 * and state arrays built here must agree with the cases in call.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures20{
	
	/// <summary>
	/// Rule ids: 0 accepts two AmpByte elements and 2 accepts AmpByte then AmpInteger, both giving
	/// AmpInteger; 1 accepts two elements that are each PercentShort or PercentByte, and 3 accepts
	/// one of those then PercentInt, both giving PercentInt.
	/// </summary>
	[System.Serializable()]
	public class SuffixTypePromotionClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply; a value outside 0 to 3 matches no case, leaves args1 null,
		/// and makes apply return null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the rule id and the environment handed to the
		/// base class are kept.
		/// </summary>
		public SuffixTypePromotionClosure(int cid, Environment env, Globals globals) : base(env)
		{ this.closureid = cid; }
		/// <summary>
		/// Tries the rule on args, and exp decides the shape of the answer: Callxoperator asks for
		/// every match as a stream, while any other value asks for a single result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable args1 = null;
			switch (closureid)
			{
				case 0:
					
					// An empty stream means the pattern failed; any other stream holds the
					// matching Frames.
					args1 = MatchAmpBytePair(args, env, globals) ;
					if (args1 != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							// Only the first frame is used; the closure's environment is extended
							// with it before the result variable is looked up.
							result = ResultAmpBytePair(env.adjoin(((Frame) args1.getHead())), globals) ;
						}
						else
						{
							// Label 1 makes call build a result for each frame; rule 0's matchers
							// each return a single frame or nothing, so this stream has at most
							// one element.
							result = args1.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})) ;
						}
					}
					break;
				case 1:
					
					// Example: args ((PercentShort) (PercentByte)) match, because the first
					// element passes the short branch and the second passes the byte alternative,
					// giving one empty frame and then the applied PercentInt value.
					args1 = MatchPercentSmallPair(args, env, globals) ;
					if (args1 != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							result = ResultPercentSmallPair(env.adjoin(((Frame) args1.getHead())), globals) ;
						}
						else
						{
							// Label 5 pairs with ResultPercentSmallPair in call.
							result = args1.flatmap(new GenericInternalFunction(this, 5, new object[]{globals})) ;
						}
					}
					break;
				case 2:
					
					args1 = MatchAmpByteIntegerPair(args, env, globals) ;
					if (args1 != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							result = ResultAmpByteIntegerPair(env.adjoin(((Frame) args1.getHead())), globals) ;
						}
						else
						{
							// Label 7 pairs with ResultAmpByteIntegerPair in call.
							result = args1.flatmap(new GenericInternalFunction(this, 7, new object[]{globals})) ;
						}
					}
					break;
				case 3:
					
					args1 = MatchPercentSmallIntPair(args, env, globals) ;
					if (args1 != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							result = ResultPercentSmallIntPair(env.adjoin(((Frame) args1.getHead())), globals) ;
						}
						else
						{
							// Label 10 pairs with ResultPercentSmallIntPair in call.
							result = args1.flatmap(new GenericInternalFunction(this, 10, new object[]{globals})) ;
						}
					}
					break;
			}
			// No match: a Callxoperator request gets an empty stream, a symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if (args1 == KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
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
		/// Keeps the rule id but binds the copy to the given environment; null is passed for
		/// globals, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{ return new SuffixTypePromotionClosure(closureid, env, null); }

		/// <summary>
		/// Continuation dispatcher. Labels 0, 4, 6 and 9 match the second element, with state
		/// holding the rest of args, env and globals, and arg as the frame so far. Labels 2, 3 and
		/// 8 try the PercentByte alternative, with state holding element, frame, env and globals.
		/// Labels 1, 5, 7 and 10 compute a result from one frame, with state holding only globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					result = MatchAmpBytePairRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					// The adjoined environment passes through the shared
					// InternalFunction.addjoinresult field and is read on the next line; this
					// closure's own env is extended, not an environment from state.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ResultAmpBytePair(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					result = MatchPercentByteFirstAlt((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 3:
					result = MatchPercentByteSecondAlt((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 4:
					result = MatchPercentSmallPairRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ResultPercentSmallPair(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6:
					result = MatchAmpByteIntegerPairRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ResultAmpByteIntegerPair(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 8:
					result = MatchPercentByteLeadingAlt((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 9:
					result = MatchPercentSmallIntPairRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ResultPercentSmallIntPair(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Looks up AmpInteger in the extended environment and applies it with an empty argument
		/// list and a null exp, so the result is whatever that value returns.
		/// </summary>
		public Flowable ResultAmpBytePair(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Starts from an empty frame. Nil args fail at once; otherwise the first element is
		/// checked and the remaining list goes to label 0.
		/// </summary>
		public Flowable MatchAmpBytePair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchAmpByteFirst(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
		}
		public Flowable MatchAmpByteFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr,
			// the element's own arguments, must be nil for a match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				return EndAmpByteFirst(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndAmpByteFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				// Returning the frame itself lets flatmap treat it as a one-frame stream.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpBytePairRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Exactly one element must remain, so args of any length other than two fail; for
			// example, ((AmpByte) (AmpByte) (AmpByte)) passes the first check but fails here.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAmpByteSecond(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpByteSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				return EndAmpByteSecond(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndAmpByteSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 1's result: PercentInt from the extended environment, applied to no arguments.
		/// </summary>
		public Flowable ResultPercentSmallPair(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.PercentInt).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Same shape as MatchAmpBytePair, but the remaining list goes to label 4.
		/// </summary>
		public Flowable MatchPercentSmallPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchPercentSmallFirst(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
		}
		/// <summary>
		/// Interleaves the PercentShort match with the PercentByte match, which is wrapped in a
		/// GenericPromise under label 2 and reached through call.
		/// </summary>
		public Flowable MatchPercentSmallFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Both branches receive the same incoming frame, so a PercentShort result and a
			// PercentByte result start from identical bindings.
			Frame join = cframe;
			Flowable result = null;
			result = MatchPercentShortFirst(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 2, new object[]{exp, join, env, globals}));
		}
		public Flowable MatchPercentShortFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort)) != null)
			{
				return EndPercentShortFirst(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndPercentShortFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 2; it only forwards to MatchPercentByteFirst.
		/// </summary>
		public Flowable MatchPercentByteFirstAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPercentByteFirst(exp, cframe, env, globals);
		}
		public Flowable MatchPercentByteFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte)) != null)
			{
				return EndPercentByteFirst(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndPercentByteFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPercentSmallPairRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Like MatchAmpBytePairRest, this accepts exactly one remaining element;
			// ((PercentByte) (PercentShort)) reaches here and matches through the short branch.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchPercentSmallSecond(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same interleaving as the first element, with the PercentByte alternative under label 3.
		/// </summary>
		public Flowable MatchPercentSmallSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame join = cframe;
			Flowable result = null;
			result = MatchPercentShortSecond(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 3, new object[]{exp, join, env, globals}));
		}
		public Flowable MatchPercentShortSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort)) != null)
			{
				return EndPercentShortSecond(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndPercentShortSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 3; it only forwards to MatchPercentByteSecond.
		/// </summary>
		public Flowable MatchPercentByteSecondAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPercentByteSecond(exp, cframe, env, globals);
		}
		public Flowable MatchPercentByteSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte)) != null)
			{
				return EndPercentByteSecond(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndPercentByteSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 2 produces the same AmpInteger value as rule 0.
		/// </summary>
		public Flowable ResultAmpByteIntegerPair(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// The first element must be AmpByte; the remaining list goes to label 6.
		/// </summary>
		public Flowable MatchAmpByteIntegerPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchAmpByteLeading(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
		}
		public Flowable MatchAmpByteLeading(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				return EndAmpByteLeading(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndAmpByteLeading(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpByteIntegerPairRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The trailing element must be AmpInteger with no arguments, so ((AmpByte)
			// (AmpInteger)) matches, while ((AmpInteger) (AmpByte)) already fails at the first
			// element.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAmpIntegerTrailing(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpIntegerTrailing(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return EndAmpIntegerTrailing(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndAmpIntegerTrailing(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 3 produces the same PercentInt value as rule 1.
		/// </summary>
		public Flowable ResultPercentSmallIntPair(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.PercentInt).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// The first element may be PercentShort or PercentByte; the remaining list goes to label
		/// 9.
		/// </summary>
		public Flowable MatchPercentSmallIntPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchPercentSmallLeading(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
		}
		public Flowable MatchPercentSmallLeading(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Both alternatives start from the incoming frame; the PercentByte branch goes through
			// label 8.
			Frame join = cframe;
			Flowable result = null;
			result = MatchPercentShortLeading(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 8, new object[]{exp, join, env, globals}));
		}
		public Flowable MatchPercentShortLeading(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort)) != null)
			{
				return EndPercentShortLeading(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndPercentShortLeading(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 8; it only forwards to MatchPercentByteLeading.
		/// </summary>
		public Flowable MatchPercentByteLeadingAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPercentByteLeading(exp, cframe, env, globals);
		}
		public Flowable MatchPercentByteLeading(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte)) != null)
			{
				return EndPercentByteLeading(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndPercentByteLeading(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPercentSmallIntPairRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Requires exactly one trailing element, checked against PercentInt.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchPercentIntTrailing(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPercentIntTrailing(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Unlike the leading element, the trailing one has no PercentByte alternative, so
			// ((PercentByte) (PercentByte)) fails rule 3 but matches rule 1.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt)) != null)
			{
				return EndPercentIntTrailing(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndPercentIntTrailing(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A trailing (PercentInt) with no arguments completes rule 3 and hands back the
			// unchanged empty frame.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
	}
}
