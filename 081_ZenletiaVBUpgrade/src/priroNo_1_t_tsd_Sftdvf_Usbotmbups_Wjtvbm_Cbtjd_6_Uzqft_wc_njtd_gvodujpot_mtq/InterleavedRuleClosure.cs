/*
 * Implements four small pattern rules for the evaluator, and the closureid given at construction
 * picks which one apply runs. Ids 1 to 3 each accept only a one-element argument list whose
 * element equals one specific UpgradeConstants value, and answer with a matching constant. Id 0
 * accepts any single argument and builds a lazy, interleaved stream of frames, one for each of the
 * three VbShapeX keys it equals. The stream is built by chaining GenericPromise objects whose
 * labels call turns back into CheckKeyword, CheckDelimiter and CheckTerminator in that order. When
 * nothing matches, apply returns an empty stream, returns the input symbol, or throws, depending
 * on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

/// <summary>
/// A closure atom whose apply behaviour depends only on closureid and the environment passed to the
/// base class; call serves as the callback target for the promises and internal functions it
/// creates.
/// </summary>
[System.Serializable()]
    public class InterleavedRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Match test for closureid 3; apply checks the result against KStream.theEmptyStream by
        /// reference, so a failed match must return exactly that object.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeafFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a list of exactly one element equal to VbOptionButtonXAttribute. For
            // example, (VbOptionButtonXAttribute) passes, while nil, a two-element list or a list
            // holding any other value fails.
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeConstants.VbOptionButtonXAttribute)))))
            {
                // A match binds nothing, so the empty PairFrame.nil is returned as the single
                // result frame; apply adjoins it to env.
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Result for closureid 3 once the match succeeds; the environment it receives is not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultLeafStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.VbOptionButtonAttribute;
        }

        /// <summary>
        /// Same one-element test as MatchLeafFrame, keyed on VbCheckBoxXAttribute, for closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeConstants.VbCheckBoxXAttribute)))))
            {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Result for closureid 2; it ignores its arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAlternate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.VbCheckBoxAttribute;
        }

        /// <summary>
        /// Same one-element test, keyed on VbTextBoxXAttribute, for closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeConstants.VbTextBoxXAttribute)))))
            {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Result for closureid 1; it ignores its arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.VbTextBoxAttribute;
        }

        /// <summary>
        /// Match step for closureid 0: any list of exactly one element is accepted here, and the
        /// element itself is checked against three keys further down.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The search starts from an empty frame, so each frame produced carries no
                // bindings.
                return InterleaveWithFrame(exp.car, frame, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// First of three alternative tests on one value. Its result is interleaved with a promise,
        /// so the remaining tests run only when the stream is read past this point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame is captured into the promise state with exp, env and globals; call reads
            // them back by position as state[0] to state[3].
            Zenletia.Kablok.Runtime.evaluator.environments.Frame g = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable n = null;
            n = CheckKeyword(exp, cframe, env, globals);
            // Label 1 makes call run CheckDelimiter, which in turn interleaves a label 0 promise
            // for CheckTerminator.
            return n.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, g, env, globals}));
        }

        /// <summary>
        /// Last test in the chain, reached through label 0. On a match it yields the incoming frame
        /// unchanged; otherwise it yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTerminator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(UpgradeConstants.VbShapeX3Attribute)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Second test in the chain, reached through label 1; it matches VbShapeX2Attribute.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDelimiter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(UpgradeConstants.VbShapeX2Attribute)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// First test in the chain, run directly by InterleaveWithFrame; it matches
        /// VbShapeX1Attribute.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(UpgradeConstants.VbShapeX1Attribute)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Result for each frame that matches under closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultFrameStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.VbShapeAttribute;
        }

        /// <summary>
        /// Dispatches deferred work by label. Labels 0 and 1 come from the promises built in
        /// InterleaveWithFrame and in case 1, and receive {exp, frame, env, globals}. Label 2 comes
        /// from the GenericInternalFunction in apply, receives {globals}, and gets the stream
        /// element as arg.
        /// </summary>
        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            switch(label)
            {
                case 2:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult field, so each call overwrites it. It extends
                    // the closure's own env field, not an environment from the state array.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return DefaultFrameStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                case 1:
                    // Runs the second test and chains the third behind it, so one value can
                    // produce up to three frames.
                    return CheckDelimiter((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                case 0:
                    return CheckTerminator((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            }
            // Any label not listed above gives null.
            return null;
        }

		/// <summary>
		/// Chooses the rule in apply: 0 to 3 are handled, and any other value makes apply return
		/// null.
		/// </summary>
		public int closureid=0;
        /// <summary>
        /// The globals argument is not stored; apply and call take globals from their own
        /// parameters or state instead.
        /// </summary>
        public InterleavedRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
			closureid=cid;
        }
        /// <summary>
        /// Runs the match for closureid and, on success, builds the result in an environment
        /// extended by the first matched frame. exp decides what happens on failure and, for
        /// closureid 0, how results are produced.
        /// </summary>
        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyResult = null;
			switch(closureid) 
			{
				case 3:
					bodyResult = MatchLeafFrame(args,env, globals);
					if (bodyResult!=KStream.theEmptyStream) 
					{
						// Only the head frame of the match is used, because these rules yield at
						// most one frame.
						result = DefaultLeafStream(env.adjoin((Frame)bodyResult.getHead()), globals);
						break;
					}
					break;
				case 2:
					bodyResult = MatchAlternateFrame(args,env, globals);
					if (bodyResult!=KStream.theEmptyStream) 
					{
						result = ContinueAlternate(env.adjoin((Frame)bodyResult.getHead()), globals);
						break;
					}
					break;
				case 1:
					bodyResult = MatchThirdFrame(args,env, globals);
					if (bodyResult!=KStream.theEmptyStream) 
					{
						result = ContinueThird(env.adjoin((Frame)bodyResult.getHead()), globals);
						break;
					}
					break;
				case 0:
					bodyResult = MatchSingleArgument(args,env, globals);
					if (bodyResult!=KStream.theEmptyStream) 
					{
						// Unless exp is the CallXOperator symbol, only the first matching frame is
						// used and a single value comes back.
						if (exp!=SymbolAtoms.CallXOperator) 
						{
							result = DefaultFrameStream(env.adjoin((Frame)bodyResult.getHead()), globals);
							break;
						}
						else
						{
							// For CallXOperator, every frame in the interleaved stream is mapped
							// through call label 2. A value equal to several VbShapeX keys then
							// yields VbShapeAttribute once per matching key.
							result = bodyResult.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals}));
							break;
						}
					}
					break;
			}
            // No-match handling: a CallXOperator caller gets an empty stream, any other symbol is
            // returned unchanged as its own value, and anything else raises
            // OutOfTheLanguageException.
            if(bodyResult == KStream.theEmptyStream)
            {
                if(exp == SymbolAtoms.CallXOperator)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    if(exp is SymbolAtom)
                    {
                        return exp;
                    }
                    else
                    {
                        throw(new OutOfTheLanguageException(exp));
                    }
                }
            }
            // Null when closureid is outside 0 to 3, because bodyResult then stays null and skips
            // the fallback above.
            return result;
        }

        /// <summary>
        /// Rebinds the same rule to a new environment; null is passed for globals because the
        /// constructor ignores it.
        /// </summary>
        override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new InterleavedRuleClosure(closureid, env, null);
        }
    }
}
