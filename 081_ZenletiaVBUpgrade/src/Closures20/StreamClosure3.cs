/*
 * Implements four one-argument rewrite rules, chosen by closureid, that each yield a fixed
 * conversion name from VbNameTable. apply runs the chosen Match method. That method returns a lazy
 * stream of frames: the AmpX functor match comes first, interleaved with a deferred KeywordX
 * functor match. Under the Callxoperator expression every matching frame is transformed; otherwise
 * only the first one is. call is the shared callback that GenericPromise and
 * GenericInternalFunction objects use, by label, to resume deferred matching or per-frame
 * transforms.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// One class serves four rules: closureid 0, 1, 2 and 3 select Currency, Single, Double and
	/// DoubleValue. Each rule owns two call labels: 2*id for its deferred Keyword match and 2*id+1
	/// for its per-frame transform. For example, id 2 uses labels 4 and 5.
	/// </summary>
	[Serializable] 
	public class StreamClosure3 : ClosureAtom
	{
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; getcopy passes null for it, and nothing in this class reads it
		/// here.
		/// </summary>
		public StreamClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			   Flowable resultbr = null;
			   Flowable resultbr__ = null;
			   // An id outside 0 to 3 runs no matcher and leaves both resultbr and resultbr__
			   // null.
			   switch (closureid)
			   {
				   case 3 :
				   resultbr__ = MatchDoubleValue(args, env, globals);
				   if (!(resultbr__ == KStream.theEmptyStream))
				   {
					   // Outside a Callxoperator call only the head frame of the stream is used:
					   // its bindings are adjoined to env and transformed directly.
					   if (!(exp == UpgradeSymbols.Callxoperator))
					   {
						   resultbr = TransformDoubleValue(env.adjoin(resultbr__.getHead()), globals);
					   }
					   else
					   {
						   // Under Callxoperator every frame is transformed lazily through call
						   // label 7, giving a stream of results rather than one value.
						   resultbr = resultbr__.flatmap(new GenericInternalFunction(this,7,globals));
					   }
				   }
				   break;
				   case 2 :
				   resultbr__ = MatchDouble(args, env, globals);
				   if (!(resultbr__ == KStream.theEmptyStream))
				   {
					   if (!(exp == UpgradeSymbols.Callxoperator))
					   {
						   resultbr = TransformDouble(env.adjoin(resultbr__.getHead()), globals);
					   }
					   else
					   {
						   resultbr = resultbr__.flatmap(new GenericInternalFunction(this,5,globals));
					   }
				   }
				   break;
				   case 1 :
				   resultbr__ = MatchSingle(args, env, globals);
				   if (!(resultbr__ == KStream.theEmptyStream))
				   {
					   if (!(exp == UpgradeSymbols.Callxoperator))
					   {
						   resultbr = TransformSingle(env.adjoin(resultbr__.getHead()), globals);
					   }
					   else
					   {
						   resultbr = resultbr__.flatmap(new GenericInternalFunction(this,3,globals));
					   }
				   }
				   break;
				   case 0 :
				   resultbr__ = MatchCurrency(args, env, globals);
				   if (!(resultbr__ == KStream.theEmptyStream))
				   {
					   if (!(exp == UpgradeSymbols.Callxoperator))
					   {
						   resultbr = TransformCurrency(env.adjoin(resultbr__.getHead()), globals);
					   }
					   else
					   {
						   resultbr = resultbr__.flatmap(new GenericInternalFunction(this,1,globals));
					   }
				   }
				   break;
			   }
			  // With no match, Callxoperator gets the empty stream as a failure signal. Otherwise
			  // a symbol passes through unchanged, and any other expression is rejected with
			  // OutOfTheLanguageException.
			  if (resultbr__ == KStream.theEmptyStream)
			  {
				  if (exp == UpgradeSymbols.Callxoperator)
				  {
					  resultbr = KStream.theEmptyStream;
				  }
				  else
				  {
					  if (exp is SymbolAtom)
					  {
						  resultbr = exp;
					  }
					  else
					  {
						  throw new OutOfTheLanguageException(exp);
					  }
				  }
			  }
			  return resultbr;
		}

        /// <summary>
        /// Odd labels come from the flatmaps in apply. For these, state[0] is globals and arg's
        /// head is a matched Frame, which is adjoined to this closure's env before transforming.
        /// The adjoined environment is written to the static InternalFunction.addjoinresult, so
        /// that slot is shared across all closures. Even labels come from the promises in the
        /// Match...Args methods, whose state holds exp, cframe, env and globals in constructor
        /// order. An unlisted label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
			    case 7: 
					InternalFunction.addjoinresult = (Environment)env.adjoin((Frame)(arg.getHead()));
                    result = TransformDoubleValue((Environment)InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
			    case 6: 
					result = ContinueDoubleValueArgs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
			    case 5: 
					InternalFunction.addjoinresult = (Environment)env.adjoin((Frame)(arg.getHead()));
                    result = TransformDouble((Environment)InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
			    case 4: 
					result = ContinueDoubleArgs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
			    case 3: 
					InternalFunction.addjoinresult = (Environment)env.adjoin((Frame)(arg.getHead()));
                    result = TransformSingle((Environment)InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
			    case 2: 
					result = ContinueSingleArgs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
			    case 1: 
					InternalFunction.addjoinresult = (Environment)env.adjoin((Frame)(arg.getHead()));
                    result = TransformCurrency((Environment)InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
			    case 0: 
					result = ContinueCurrencyArgs((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return result;
        }

		/// <summary>
		/// The copy keeps closureid, so it runs the same rule against the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure3(closureid, env, null);
		}

        /// <summary>
        /// Accepts exactly one argument: args (x) matches x, while () or (x y) yield the empty
        /// stream. Matching starts from the empty frame PairFrame.nil.
        /// </summary>
        public Flowable MatchDoubleValue(Compound exp, Environment env, Globals globals)
		{
			Frame cframe__ = (Frame) PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return MatchDoubleValueArgs(exp.car, cframe__, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The Keyword alternative is wrapped in a promise with label 6, so it is only evaluated
		/// when interleave reaches it. cframe__ is the unchanged start frame saved for that
		/// promise.
		/// </summary>
		public Flowable MatchDoubleValueArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe__ = cframe;
            Flowable result = null;
			result = MatchAmpDoubleValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this,6,exp, cframe__, env, globals));
		}
		/// <summary>
		/// Reached through call label 6 with the exp, frame and environment saved by
		/// MatchDoubleValueArgs.
		/// </summary>
		public Flowable ContinueDoubleValueArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchKeywordDoubleValue(exp, cframe, env, globals);
		}
		public Flowable MatchKeywordDoubleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is cast to Compound, and its cdr is taken as the operand list that
			// must be empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordDoubleValue)) != null)
			{
			    return EndKeywordDoubleValue(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		// (return cframe)
		public Flowable EndKeywordDoubleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The rule binds nothing, so the incoming frame itself is the one result. Any trailing
			// operand makes the match fail.
			if (exp == Compound.nil)
			{
				   return cframe;
			}
			return KStream.theEmptyStream;
		}
        public Flowable MatchAmpDoubleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same check as the Keyword form but against the AmpDoubleValue functor; its frames
			// come first in the interleaved stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpDoubleValue)) != null)
			{
			    return EndAmpDoubleValue(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		// (return cframe)
		public Flowable EndAmpDoubleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				   return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// env is ignored, so the result is the constant ConvertToDoubleName whichever frame
		/// matched.
		/// </summary>
		public Flowable TransformDoubleValue(Environment env, Globals globals)
		{
			return VbNameTable.ConvertToDoubleName;
		}
        /// <summary>
        /// Same shape as MatchDoubleValue, with AmpDouble and KeywordDouble as the alternatives and
        /// promise label 4.
        /// </summary>
        public Flowable MatchDouble(Compound exp, Environment env, Globals globals)
		{
			Frame cframe__ = (Frame) PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return MatchDoubleArgs(exp.car, cframe__, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDoubleArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe__ = cframe;
            Flowable result = null;
			result = MatchAmpDouble(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this,4,exp, cframe__, env, globals));
		}
		/// <summary>
		/// Reached through call label 4.
		/// </summary>
		public Flowable ContinueDoubleArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchKeywordDouble(exp, cframe, env, globals);
		}
		public Flowable MatchKeywordDouble(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordDouble)) != null)
			{
			    return EndKeywordDouble(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		// (return cframe)
		public Flowable EndKeywordDouble(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				   return cframe;
			}
			return KStream.theEmptyStream;
		}
        public Flowable MatchAmpDouble(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpDouble)) != null)
			{
			    return EndAmpDouble(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		// (return cframe)
		public Flowable EndAmpDouble(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				   return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Shares ConvertToDoubleName with TransformDoubleValue, so rules 2 and 3 produce the same
		/// name.
		/// </summary>
		public Flowable TransformDouble(Environment env, Globals globals)
		{
			return VbNameTable.ConvertToDoubleName;
		}
        /// <summary>
        /// Rule 1: one argument that is either an AmpSingle or a KeywordSingle form with no
        /// operands; its promise uses label 2.
        /// </summary>
        public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe__ = (Frame) PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return MatchSingleArgs(exp.car, cframe__, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe__ = cframe;
            Flowable result = null;
			result = MatchAmpSingle(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this,2,exp, cframe__, env, globals));
		}
		/// <summary>
		/// Reached through call label 2.
		/// </summary>
		public Flowable ContinueSingleArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchKeywordSingle(exp, cframe, env, globals);
		}
		public Flowable MatchKeywordSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordSingle)) != null)
			{
			    return EndKeywordSingle(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		// (return cframe)
		public Flowable EndKeywordSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				   return cframe;
			}
			return KStream.theEmptyStream;
		}
        public Flowable MatchAmpSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpSingle)) != null)
			{
			    return EndAmpSingle(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		// (return cframe)
		public Flowable EndAmpSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				   return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// env is ignored; every matching frame yields ConvertToSingleName.
		/// </summary>
		public Flowable TransformSingle(Environment env, Globals globals)
		{
			return VbNameTable.ConvertToSingleName;
		}
        /// <summary>
        /// Rule 0: one argument that is either an AmpCurrency or a KeywordCurrency form with no
        /// operands. Its promise uses label 0 and its transform label 1.
        /// </summary>
        public Flowable MatchCurrency(Compound exp, Environment env, Globals globals)
		{
			Frame cframe__ = (Frame) PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return MatchCurrencyArgs(exp.car, cframe__, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchCurrencyArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe__ = cframe;
            Flowable result = null;
			result = MatchAmpCurrency(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this,0,exp, cframe__, env, globals));
		}
		/// <summary>
		/// Reached through call label 0.
		/// </summary>
		public Flowable ContinueCurrencyArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchKeywordCurrency(exp, cframe, env, globals);
		}
		public Flowable MatchKeywordCurrency(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordCurrency)) != null)
			{
			    return EndKeywordCurrency(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		// (return cframe)
		public Flowable EndKeywordCurrency(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				   return cframe;
			}
			return KStream.theEmptyStream;
		}
        public Flowable MatchAmpCurrency(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpCurrency)) != null)
			{
			    return EndAmpCurrency(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		// (return cframe)
		public Flowable EndAmpCurrency(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				   return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Currency maps to ConvertToDecimalName, not to a name of its own.
		/// </summary>
		public Flowable TransformCurrency(Environment env, Globals globals)
		{
			return VbNameTable.ConvertToDecimalName;
		}
	}

}
