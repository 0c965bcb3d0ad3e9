/*
 * Implements a pattern-directed closure in which closureid picks one of four argument shapes and
 * the body to run when that shape matches. Each matcher walks the argument list and returns either
 * a Frame of bindings or KStream.theEmptyStream to signal no match. On a match, apply evaluates
 * the body in the closure's environment adjoined with that frame. When the call expression is
 * CallXOperatorSymbol, apply instead defers the body through flatmap, and the runtime calls back
 * into call with a label equal to the closureid and with globals in state[0]. When the match
 * fails, the outcome depends on exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq 
{
	
    /// <summary>
    /// Ids 3, 2, 1 and 0 are matched by MakeSingleFrame, ProcessFirstArgument,
    /// ProcessSecondArgument and ProcessThirdArgument respectively; only ids 0 to 2 have a deferred
    /// form in call.
    /// </summary>
    [Serializable]
    public class SpecialFormClosure2 : ClosureAtom
    {
		
        /// <summary>
        /// Accepts exactly one argument and binds it to XSymbol: for (a) the frame holds X -&gt; a,
        /// while () or (a b) give the empty stream.
        /// </summary>
        public Flowable MakeSingleFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
			Flowable wfe27;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol, ((Flowable)(exp.car))));
				wfe27 = cframe;
			}
			else
			{
				wfe27 = KStream.theEmptyStream;
			}
			return wfe27;

		}
		
        /// <summary>
        /// Body for id 3; it ignores the frame's bindings.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals)
        {
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Requires exactly one argument, which must then be a SqlLikeSymbol form; the frame starts
		/// empty and the later steps fill it.
		/// </summary>
		public Flowable ProcessFirstArgument(Compound exp, Environment env, Globals globals)
		{
            Frame cframe = PairFrame.nil;
			Flowable wfe28;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				wfe28 = CheckFunctorAndRest(exp.car, cframe, env, globals);
			}
			else
			{
				wfe28 = KStream.theEmptyStream;
			}
			return wfe28;

		}
		
        public Flowable CheckFunctorAndRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			Sexp checkedExp;
			Flowable wfe29;
			// The functor check runs twice, once to test for a non-null result and once to take
			// it; the result is cast to Compound, so its cdr holds the operands after the functor.
			if ((WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol) as Sexp) != null)
			{
				checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol);
				wfe29 = BindHeadToFrame(((Compound)(checkedExp)).cdr, cframe, env, globals);
			}
			else
			{
				wfe29 = KStream.theEmptyStream;
			}
			return wfe29;
		}
		
        /// <summary>
        /// Needs at least one operand: it binds the first to TypeSymbol and passes the remainder
        /// on. For operands (t r1 r2) the frame gets Type -&gt; t plus a segment built from (r1
        /// r2); with no operands the match fails.
        /// </summary>
        public Flowable BindHeadToFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			Flowable wfe30;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				wfe30 = KStream.theEmptyStream;
				
				return wfe30;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment wraps the remaining operands ending at nil and is bound to RefSymbol; an
            // empty remainder still binds, so (t) alone matches.
            cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
            return cframe;
		}
		
		/// <summary>
		/// Body for id 2: looks up the value bound to ObjectTypePredicateSymbol and applies it to
		/// the TypeSymbol value crossCons'd onto nil, with null as the call expression. Both
		/// lookups go through the adjoined environment, so TypeSymbol resolves to the matched
		/// operand.
		/// </summary>
		public Flowable ApplyLookupFunction(Environment env, Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.ObjectTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
		}
		
        /// <summary>
        /// Requires exactly one argument, an ObjectTypeSymbol form with no operands; success yields
        /// a frame with no bindings, which still differs from the empty stream.
        /// </summary>
        public Flowable ProcessSecondArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
			Flowable wfe31;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				wfe31 = CheckSecondFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				wfe31 = KStream.theEmptyStream;
			}
			return wfe31;

		}
		
        public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			Sexp checkedExp;
			Flowable wfe32;
			if ((WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.ObjectTypeSymbol) as Sexp) != null)
			{
				checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.ObjectTypeSymbol);
				wfe32 = ReturnFrameIfEnd(((Compound)(checkedExp)).cdr, cframe, env, globals);
			}
			else
			{
				wfe32 = KStream.theEmptyStream;
			}
			return wfe32;

		}
		
        /// <summary>
        /// Succeeds only when nothing follows the functor.
        /// </summary>
        public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			Flowable wfe33;
			if (exp == Compound.nil)
			{
				wfe33 = cframe;
			}
			else
			{
				wfe33 = KStream.theEmptyStream;
			}
			return wfe33;
		}
		
        public Flowable ReturnTrue(Environment env, Globals globals)
        {
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Requires exactly one argument, a ConstructorSymbol form with exactly one operand, which
		/// is bound to TypeSymbol.
		/// </summary>
		public Flowable ProcessThirdArgument(Compound exp, Environment env, Globals globals)
		{
            Frame cframe = PairFrame.nil;
			Flowable wfe34;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				wfe34 = CheckThirdFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				wfe34 = KStream.theEmptyStream;
			}
			return wfe34;

		}
		
        public Flowable CheckThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			Sexp checkedExp;
			Flowable wfe35;
			if ((WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.ConstructorSymbol) as Sexp) != null)
			{
				checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.ConstructorSymbol);
				wfe35 = BindHeadReturnFrame(((Compound)(checkedExp)).cdr, cframe, env, globals);
			}
			else
			{
				wfe35 = KStream.theEmptyStream;
			}
			return wfe35;
		}
		
        public Flowable BindHeadReturnFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			Flowable wfe36;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, ((Flowable)(exp.car))));
				wfe36 = cframe;
			}
			else
			{
				wfe36 = KStream.theEmptyStream;
			}
			return wfe36;

		}
		
        /// <summary>
        /// Body for id 0; like ReturnTrue, it yields TRUE whatever the bindings.
        /// </summary>
        public Flowable ReturnAlwaysTrue(Environment env, Globals globals)
        {
			return Globals.TRUE;
		}
		
        /// <summary>
        /// Reached through the GenericInternalFunction objects built in apply: label mirrors the
        /// closureid (2, 1 or 0), state[0] carries the globals captured there, and the head of arg
        /// is the frame produced by the matcher. Each case stores the adjoined environment in the
        /// shared static InternalFunction.addjoinresult before running the same body that apply
        /// would run directly. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
			Flowable Result = null;
			switch (label)
			{
				
				case 2: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					Result = ApplyLookupFunction(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				
				case 1: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					Result = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				
				case 0: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					Result = ReturnAlwaysTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
					break;
				}
			return Result;
		}
		
        public int closureid;
		
        /// <summary>
        /// The globals parameter is not stored; only the id and the environment passed to the base
        /// are kept.
        /// </summary>
        public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env)
        {
			closureid = cid;
		}
		
        /// <summary>
        /// exp is the call expression: it decides between direct evaluation and the deferred
        /// flatmap, and it decides the result when the match fails.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable wfe37 = null;
			Flowable wfe38 = null;
			switch (closureid)
			{
				
				case 3: 
					wfe37 = MakeSingleFrame(args, env, globals);
					// Case 3 has no deferred branch, so it evaluates directly even under
					// CallXOperatorSymbol.
					if (wfe37 != KStream.theEmptyStream)
					{
						wfe38 = ReturnFalse(env.adjoin(((Frame)(wfe37.getHead()))), globals);
					}
					break;
				
				case 2: 
					wfe37 = ProcessFirstArgument(args, env, globals);
					if (wfe37 != KStream.theEmptyStream)
					{
						if (exp != ReservedSymbols.CallXOperatorSymbol)
						{
							// Direct form: only the head of the match result is adjoined to the
							// environment.
							wfe38 = ApplyLookupFunction(env.adjoin(((Frame)(wfe37.getHead()))), globals);
						}
						else
						{
							// Deferred form: flatmap runs call with label 2 for the frames in the
							// stream, so the body sees each match's bindings.
							wfe38 = wfe37.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] { globals }));
						}
					}
					break;
				
				case 1: 
					wfe37 = ProcessSecondArgument(args, env, globals);
					if (wfe37 != KStream.theEmptyStream)
					{
						if (exp != ReservedSymbols.CallXOperatorSymbol)
						{
							wfe38 = ReturnTrue(env.adjoin(((Frame)(wfe37.getHead()))), globals);
						}
						else
						{
							wfe38 = wfe37.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { globals }));
						}
					}
					break;
				
				case 0: 
					wfe37 = ProcessThirdArgument(args, env, globals);
					if (wfe37 != KStream.theEmptyStream)
					{
						if (exp != ReservedSymbols.CallXOperatorSymbol)
						{
							wfe38 = ReturnAlwaysTrue(env.adjoin(((Frame)(wfe37.getHead()))), globals);
						}
						else
						{
							wfe38 = wfe37.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { globals }));
						}
					}
					break;
				}
			// Under CallXOperatorSymbol a failed match yields the empty stream; otherwise a symbol
			// exp is returned unevaluated, and anything else raises OutOfTheLanguageException. A
			// closureid outside 0 to 3 leaves wfe37 null, skips this block and returns null.
			if (wfe37 == KStream.theEmptyStream)
			{
				if (exp == ReservedSymbols.CallXOperatorSymbol)
				{
					wfe38 = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						wfe38 = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}			
			return wfe38;
		}

		
        public override ClosureAtom getcopy(Environment env)
        {
			// The copy keeps the closureid but binds to the given environment; null globals are
			// passed because the constructor does not use them.
			return new SpecialFormClosure2(closureid, env, null);
		}
	}
}
