/*
 * Implements one closure type whose apply picks among four behaviours by the closureid fixed at
 * construction; each behaviour first matches the argument list against a shape, then runs its
 * body. Id 3 takes no arguments, reads the current statement from the environment and returns its
 * second operand when the statement's functor is AmpEq or AmpSet. Id 2 takes one value X and
 * answers TRUE or FALSE depending on whether such a statement's first operand is eq? to X. Id 1
 * takes one value Due and picks a period text, and id 0 accepts a lone AmpDefaultValue form and
 * yields ZeroInt. Matching steps pass frames of bindings along, and the stream continuations they
 * create re-enter the closure through call with a numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	/// <summary>
	/// One class serves several closures: closureid picks the branch in apply, and the numeric
	/// labels handed to GenericInternalFunction pick the branch in call, so each label number in
	/// call must match the code that creates it.
	/// </summary>
	[Serializable]
	public class QueryClosure2 : ClosureAtom 
	{
		/// <summary>
		/// Body for closure id 3; apply reaches it only with an empty argument list.
		/// </summary>
		public Flowable Evaluate (Environment env, Globals globals)
		{
			return this.TryAlternatives (env, globals);
		}

		/// <summary>
		/// Tries the AmpEq shape first, then AmpSet; the first shape that yields a frame wins, and
		/// after that frame is adjoined the value bound to Rs is returned. With neither shape it
		/// returns Compound.nil rather than the empty stream.
		/// </summary>
		public Flowable TryAlternatives (Environment env, Globals globals)
		{
			// getHead takes the statement out of the value bound to StarCurrentStatement; the
			// matchers then inspect that statement.
			Sexp arg = env.lookupVariable (SymbolCatalog.StarCurrentStatement).getHead ();
			Flowable matchresult = null;
			Frame frame = PairFrame.nil;
			// Both matchers start from the empty PairFrame and signal failure with
			// KStream.theEmptyStream, so success is tested by reference against that one object.
			if ((matchresult = this.MatchFirstPattern ((Sexp) arg, (Frame) frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame) matchresult.getHead ());
				return env.lookupVariable (SymbolCatalog.Rs);
			}
			if ((matchresult = this.MatchSecondPattern ((Sexp) arg, (Frame) frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame) matchresult.getHead ());
				return env.lookupVariable (SymbolCatalog.Rs);
			}
			matchresult = PairFrame.nil;
			return Compound.nil;
		}

		/// <summary>
		/// Matches only when the statement's functor is AmpSet; a null result from the helper means
		/// no match, otherwise the cdr of the returned expression (the operand list) is handed on.
		/// </summary>
		public Flowable MatchSecondPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression ((Sexp) exp, (Sexp) SymbolCatalog.AmpSet)) == null)) {
				return this.BindFirstElement ((Compound) ((Compound) (Compound) exp).cdr, (Frame) cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Walks the operand list: it skips the first operand, binds the second to Rs and makes
		/// whatever follows the segment S. Example: operands (a b c) give Rs = b and S = the
		/// segment (c); operands (a) or () give the empty stream, so at least two operands are
		/// required.
		/// </summary>
		public Flowable BindFirstElement (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				exp = ((Compound) exp).cdr;
			} else 
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				// addBinding returns the extended frame, so the result has to be kept in cframe.
				cframe = cframe.addBinding (new Binding (SymbolCatalog.Rs, (Flowable) exp.car));
				exp = ((Compound) exp).cdr;
			} else 
			{
				return KStream.theEmptyStream;
			}
			return this.BindRestSegment ((Compound) exp, (Compound) exp, (Frame) cframe, env, globals);
		}

		/// <summary>
		/// Binds S to a segment from exp to the end of the list; iseg is not read. The new frame,
		/// the value of the assignment, is what gets returned.
		/// </summary>
		public Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding (new Binding (SymbolCatalog.S, (Flowable) new SegmentAtom ((Compound) exp, (Compound) Compound.nil)));
		}

		/// <summary>
		/// Same shape check as MatchSecondPattern, but for the AmpEq functor.
		/// </summary>
		public Flowable MatchFirstPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression ((Sexp) exp, (Sexp) SymbolCatalog.AmpEq)) == null)) {
				return this.BindSecondElement ((Compound) ((Compound) (Compound) exp).cdr, (Frame) cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same operand walk as BindFirstElement, ending in BindRestSegmentAlt.
		/// </summary>
		public Flowable BindSecondElement (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				exp = ((Compound) exp).cdr;
			} else 
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.Rs, (Flowable) exp.car));
				exp = ((Compound) exp).cdr;
			} else 
			{
				return KStream.theEmptyStream;
			}
			return this.BindRestSegmentAlt ((Compound) exp, (Compound) exp, (Frame) cframe, env, globals);
		}

		/// <summary>
		/// Binds S in the same way as BindRestSegment.
		/// </summary>
		public Flowable BindRestSegmentAlt (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding (new Binding (SymbolCatalog.S, (Flowable) new SegmentAtom ((Compound) exp, (Compound) Compound.nil)));
		}

		/// <summary>
		/// Accepts an argument list of exactly one element and returns a fresh frame binding X to
		/// it; an empty list, or a list of two or more, gives the empty stream.
		/// </summary>
		public Flowable MatchSingleOperand (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil ? true : ((Compound) exp).cdr != Compound.nil))) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.X, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

        /// <summary>
        /// Body for closure id 2, run with X already bound in env.
        /// </summary>
        public Flowable EvaluateSecond(Environment env, Globals globals)
        {
            return this.TryPatterns(env, globals);
        }

        /// <summary>
        /// Answers TRUE when the current statement is an AmpEq form, or failing that an AmpSet
        /// form, whose first operand is eq? to X, and FALSE otherwise. The frames built along the
        /// way only decide success and are not returned.
        /// </summary>
        public Flowable TryPatterns(Environment env, Globals globals)
        {
            Sexp arg = env.lookupVariable(SymbolCatalog.StarCurrentStatement).getHead();
            Flowable matchresult = null;
            Frame frame = PairFrame.nil;
            if ((matchresult = this.MatchFirstFunctor((Sexp)arg, (Frame)frame, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            if ((matchresult = this.MatchSecondFunctor((Sexp)arg, (Frame)frame, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            matchresult = PairFrame.nil;
            return Globals.FALSE;
        }

        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolCatalog.AmpSet)) == null)) {
                return this.ApplyToRemaining((Compound)((Compound)(Compound)exp).cdr, (Frame)cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// For a non-empty operand list it binds LeftSide to the first operand and keeps that frame
        /// only if the test in ChainMatches passes. It then flatmaps label 4 over what is kept, so
        /// call adds Rest for the remaining operands. Example: operands (a b) with X eq? to a give
        /// a frame with LeftSide = a and Rest = (b); an empty list gives the empty stream.
        /// </summary>
        public Flowable ApplyToRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                return this.ChainMatches(this.BindFirstOperand((Sexp)exp.car, (Frame)cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { ((Compound)exp).cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reached through label 4 in call; exp holds the operands after the first one.
        /// </summary>
        public Flowable BuildSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegment((Compound)exp, (Compound)exp, (Frame)cframe, env, globals);
        }

        /// <summary>
        /// Rest covers exp to the end of the list; iseg is not read.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Filters one frame by a test. The frame is adjoined to env, so CallSubquery finds
        /// LeftSide there and X in the outer environment. An empty result rejects the frame. A
        /// result that is not a singleton stream is flatmapped through label 3, which keeps the
        /// frame once for each element other than FALSE. A singleton result keeps the frame unless
        /// it is Globals.FALSE.
        /// </summary>
        public Flowable ChainMatches(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult != KStream.theEmptyStream) {
                Flowable arg = null;
                arg = this.CallSubquery((Environment)env.adjoin((Frame)matchresult), globals);
                if (arg != KStream.theEmptyStream) {
                    if (!arg.isSingletonStream()) {
                        return ((Flowable)arg).flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
                    }
                    if (arg != Globals.FALSE) {
                        return matchresult;
                    }
                    return KStream.theEmptyStream;
                }
                return KStream.theEmptyStream;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies the procedure bound to EqQ to the two-element list (LeftSide X), built by
        /// crossCons onto nil from the inside out.
        /// </summary>
        public Flowable CallSubquery(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EqQ).apply(env.lookupVariable(SymbolCatalog.LeftSide).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Extends cframe with LeftSide bound to the operand as given, without evaluating it.
        /// </summary>
        public Flowable BindFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSide, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// AmpEq counterpart of MatchSecondFunctor; TryPatterns tries this one first.
        /// </summary>
        public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolCatalog.AmpEq)) == null)) {
                return this.ApplyToFirstRemaining((Compound)((Compound)(Compound)exp).cdr, (Frame)cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same chain as ApplyToRemaining, but with label 1 for the filter and label 2 for the Rest
        /// binding.
        /// </summary>
        public Flowable ApplyToFirstRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                return this.ChainMatchesAlt(this.BindFirstOperandAlt((Sexp)exp.car, (Frame)cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { ((Compound)exp).cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BuildSegmentFrameFromExp(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentFrame((Compound)exp, (Compound)exp, (Frame)cframe, env, globals);
        }

        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Same filtering as ChainMatches, with label 1 for the multi-result case.
        /// </summary>
        public Flowable ChainMatchesAlt(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult != KStream.theEmptyStream) {
                Flowable arg = null;
                arg = this.CallSubqueryAlt((Environment)env.adjoin((Frame)matchresult), globals);
                if (arg != KStream.theEmptyStream) {
                    if (!arg.isSingletonStream()) {
                        return ((Flowable)arg).flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
                    }
                    if (arg != Globals.FALSE) {
                        return matchresult;
                    }
                    return KStream.theEmptyStream;
                }
                return KStream.theEmptyStream;
            }
            return KStream.theEmptyStream;
        }

        public Flowable CallSubqueryAlt(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EqQ).apply(env.lookupVariable(SymbolCatalog.LeftSide).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        public Flowable BindFirstOperandAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSide, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same one-argument check as MatchSingleOperand, but it binds Due, which
        /// EvaluateConditions reads.
        /// </summary>
        public Flowable MatchSingleOperandAlt(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil ? true : ((Compound)exp).cdr != Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Due, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Picks a period text for Due by trying tests in order. If Due is equal? to the result of
        /// calling AmpDefaultValue with no arguments, or equal? to ZeroInt, the end-of-period text
        /// is used; a number greater than zero gets the beginning-of-period text; anything else
        /// falls to the last branch. Example: Due = 0 takes the second branch, Due = 5 the third,
        /// and Due = -3 the last. Each text passes through the ColonId procedure before it is
        /// returned.
        /// </summary>
        public Flowable EvaluateConditions(Environment env, Globals globals) {
            if (env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Due).crossCons(env.lookupVariable(SymbolCatalog.AmpDefaultValue).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE) {
                Flowable endFunction = env.lookupVariable(SymbolCatalog.ColonId);
                // The one-element argument list is built once and cached in a static field of
                // VbNameMappings, so later calls and the other branches reuse the same object.
                if (VbNameMappings.PendingCompound174 == null) {
                    VbNameMappings.PendingCompound174 = new Compound(VbNameMappings.DueDateEndOfPeriodText, (Compound)Compound.nil);
                }
                return endFunction.apply(VbNameMappings.PendingCompound174, (Flowable)null, globals);
            }
            if (env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Due).crossCons(VbNameMappings.ZeroInt.crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE) {
                Flowable endFunction = env.lookupVariable(SymbolCatalog.ColonId);
                if (VbNameMappings.PendingCompound174 == null) {
                    VbNameMappings.PendingCompound174 = new Compound(VbNameMappings.DueDateEndOfPeriodText, (Compound)Compound.nil);
                }
                return endFunction.apply(VbNameMappings.PendingCompound174, (Flowable)null, globals);
            }
            // Gt runs only when NumberQ did not answer FALSE; otherwise FALSE is used as the test
            // result, so non-numbers never reach the comparison.
            if ((env.lookupVariable(SymbolCatalog.NumberQ).apply(env.lookupVariable(SymbolCatalog.Due).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolCatalog.Gt).apply(env.lookupVariable(SymbolCatalog.Due).crossCons(VbNameMappings.ZeroInt.crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).getHead() != Globals.FALSE) {
                Flowable begFunction = env.lookupVariable(SymbolCatalog.ColonId);
                if (VbNameMappings.PendingCompound173 == null) {
                    VbNameMappings.PendingCompound173 = new Compound(VbNameMappings.DueDateBegOfPeriodText, (Compound)Compound.nil);
                }
                return begFunction.apply(VbNameMappings.PendingCompound173, (Flowable)null, globals);
            }
            // The test is the constant Globals.TRUE, so this branch is the fallback. It applies
            // ColonQ to (condition endText begText), where condition is ColonEqEq of Due forced to
            // the AmpDouble type, compared with ZeroInt. Both texts are computed before ColonQ is
            // applied.
            if (((Sexp)Globals.TRUE).getHead() != Globals.FALSE) {
                Flowable choice = env.lookupVariable(SymbolCatalog.ColonQ);
                Flowable condition = env.lookupVariable(SymbolCatalog.ColonEqEq).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Due).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(VbNameMappings.ZeroInt.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                Flowable endFunction = env.lookupVariable(SymbolCatalog.ColonId);
                if (VbNameMappings.PendingCompound174 == null) {
                    VbNameMappings.PendingCompound174 = new Compound(VbNameMappings.DueDateEndOfPeriodText, (Compound)Compound.nil);
                }
                Flowable endText = endFunction.apply(VbNameMappings.PendingCompound174, (Flowable)null, globals);
                Flowable begFunction = env.lookupVariable(SymbolCatalog.ColonId);
                if (VbNameMappings.PendingCompound173 == null) {
                    VbNameMappings.PendingCompound173 = new Compound(VbNameMappings.DueDateBegOfPeriodText, (Compound)Compound.nil);
                }
                return choice.apply(condition.crossCons(endText.crossCons(begFunction.apply(VbNameMappings.PendingCompound173, (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            }
            return Globals.FALSE;
        }

		/// <summary>
		/// Accepts exactly one argument, which must itself be an AmpDefaultValue form with no
		/// operands; on success it returns the untouched starting frame.
		/// </summary>
		public Flowable MatchSingleFunctor (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil ? true : ((Compound) exp).cdr != Compound.nil))) {
				return this.MatchFunctorArgs (exp.car, (Frame) cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorArgs (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression ((Sexp) exp, (Sexp) SymbolCatalog.AmpDefaultValue)) == null)) {
				return this.ReturnFrameIfEmpty ((Compound) ((Compound) (Compound) exp).cdr, (Frame) cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when no operands follow the functor; any operand gives the empty stream.
		/// </summary>
		public Flowable ReturnFrameIfEmpty (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Result for closure id 0 and for label 0: it returns ZeroInt whatever env holds.
		/// </summary>
		public Flowable GetTrueValue (Environment env, Globals globals)
		{
			return VbNameMappings.ZeroInt;
		}

		/// <summary>
		/// Continuation entry for GenericInternalFunction: label picks the step, and state carries
		/// what the creator saved. Labels 4 and 2 get {remaining operands, env, globals} and extend
		/// arg, as a frame, with Rest. Labels 3 and 1 get {frame} and keep it unless arg is
		/// Globals.FALSE. Label 0 gets {globals}. Labels not listed return null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable matchresult = null;
			switch (label) {
			case 4:
				return this.BuildSegmentFrame ((Compound) state [0], (Frame) (Sexp) arg, (Environment) state [1], (Globals) state [2]);
			case 3:
				if (arg != Globals.FALSE) {
					return (Flowable) state [0];
				}
				return KStream.theEmptyStream;
			case 2:
				return this.BuildSegmentFrameFromExp ((Compound) state [0], (Frame) (Sexp) arg, (Environment) state [1], (Globals) state [2]);
			case 1:
				if (arg != Globals.FALSE) {
					return (Flowable) state [0];
				}
				return KStream.theEmptyStream;
			case 0:
				// Label 0 adjoins to the closure's own env field rather than to an environment
				// passed in, and stores the result in the static InternalFunction.addjoinresult
				// before using it.
				InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
				return this.GetTrueValue ((Environment) InternalFunction.addjoinresult, (Globals) state [0]);
			}
			return matchresult;
		}

		/// <summary>
		/// Picks the branch in apply; it is set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		public QueryClosure2 (int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args against the shape for closureid and, on a match, runs that branch's body in
		/// env extended by the match frame. Id 3 wants no arguments, ids 2 and 1 want one value,
		/// and id 0 wants one AmpDefaultValue form.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable matchresult = null;
			switch (closureid) {
			case 3:
				if (args == Compound.nil) {
					matchresult = PairFrame.nil;
					return this.Evaluate ((Environment) env.adjoin ((Frame) matchresult.getHead ()), globals);
				}
				matchresult = KStream.theEmptyStream;
				break;
			case 2:
				matchresult = this.MatchSingleOperand ((Compound) args, (Environment) env, (Globals) globals);
				if (matchresult != KStream.theEmptyStream) {
					return this.EvaluateSecond ((Environment) env.adjoin ((Frame) matchresult.getHead ()), globals);
				}
				break;
			case 1:
				matchresult = this.MatchSingleOperandAlt ((Compound) args, (Environment) env, (Globals) globals);
				if (matchresult != KStream.theEmptyStream) {
					return this.EvaluateConditions ((Environment) env.adjoin ((Frame) matchresult.getHead ()), globals);
				}
				break;
			case 0:
				matchresult = this.MatchSingleFunctor ((Compound) args, (Environment) env, (Globals) globals);
				if (matchresult != KStream.theEmptyStream) {
					// A plain call computes the result at once; when exp is CallxOperator, the
					// frame stream is flatmapped through label 0 instead, which yields ZeroInt for
					// each frame.
					if (exp != SymbolCatalog.CallxOperator) {
						return this.GetTrueValue ((Environment) env.adjoin ((Frame) matchresult.getHead ()), globals);
					}
					return matchresult.flatmap (new GenericInternalFunction (this, 0, new object[] { globals }));
				}
				break;
			}
			// When nothing matches, a CallxOperator call gets the empty stream, a symbol exp is
			// returned as the value, and anything else raises OutOfTheLanguageException. Ids
			// outside 0 to 3 leave matchresult null, which skips this block, and null is returned.
			if (matchresult == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallxOperator) {
					return KStream.theEmptyStream;
				}
				if (exp is SymbolAtom) {
					return (Flowable) exp;
				}
				throw new OutOfTheLanguageException ((Sexp) exp);
			}
			return matchresult;
		}

		/// <summary>
		/// Makes a closure with the same closureid over the given environment; globals is passed as
		/// null because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new QueryClosure2 (closureid, (Environment) env, (Globals) null);
		}
	}
}
