/*
 * Implements four pattern rules for the evaluator, selected by the closureid passed to the
 * constructor. Ids 0 and 2 accept only a one-element argument list equal to a single
 * UpgradeConstants value and answer with a fixed constant. Ids 1 and 3 accept any single argument
 * and test it against two alternative keys, VbFrameX1/X2 or VbListBox1/2 respectively. Each such
 * pair is linked by a GenericPromise, so the second test runs only when the interleaved stream is
 * read that far. call turns promise and internal-function labels back into those methods. Failure
 * handling is shared: an empty stream, the symbol itself, or an exception.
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
/// A closure atom whose behaviour comes from closureid and the environment held by the base class;
/// call is the callback target for its promises and flatmap functions.
/// </summary>
[System.Serializable()]
    public class InterleavedSequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Match step for closureid 3: any list of exactly one element is accepted, and its element
        /// is then tested against the two VbListBox keys.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The search starts from the empty PairFrame.nil, so a successful test yields a
                // frame with no bindings.
                return InterleaveWithRoot(exp.car, frame, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs CheckFirstKeyword now and defers CheckSecondKeyword behind a label 2 promise. A
        /// value can therefore yield zero, one or two frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame and the other arguments are stored in the promise state in the order call
            // expects: exp, frame, env, globals.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame g = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable n = null;
            n = CheckFirstKeyword(exp, cframe, env, globals);
            return n.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, g, env, globals}));
        }

        /// <summary>
        /// Reached only through call label 2; on a VbListBox2Attribute match it yields the incoming
        /// frame, otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(UpgradeConstants.VbListBox2Attribute)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// First of the two VbListBox tests, run directly when the interleaved stream is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(UpgradeConstants.VbListBox1Attribute)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Result for closureid 3, used both for the single-frame path and, through call label 3,
        /// for each frame in the flatmap path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.VbListBoxAttribute;
        }

        /// <summary>
        /// Match test for closureid 2: true only for a one-element list whose element equals
        /// VbLineXAttribute. For example, (VbLineXAttribute) passes, while an empty list or
        /// (VbLineXAttribute, VbLineXAttribute) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeConstants.VbLineXAttribute)))))
            {
                // Returns the empty frame as the match; apply compares a failure against
                // KStream.theEmptyStream by reference.
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Result for closureid 2 after a match; it ignores its arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueLeading(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.VbLineAttribute;
        }

        /// <summary>
        /// Match step for closureid 1: any one-element list continues to the two VbFrame key tests,
        /// while nil or a longer list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return InterleaveTrailing(exp.car, frame, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs CheckLeadingKeyword now and defers CheckTrailingKeyword behind a label 0 promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame g = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable n = null;
            n = CheckLeadingKeyword(exp, cframe, env, globals);
            return n.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, g, env, globals}));
        }

        /// <summary>
        /// Reached through call label 0; it matches VbFrameX2Attribute.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrailingKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(UpgradeConstants.VbFrameX2Attribute)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// First VbFrame test, run directly by InterleaveTrailing; it matches VbFrameX1Attribute.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(UpgradeConstants.VbFrameX1Attribute)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Result for closureid 1, returned directly or once per frame through call label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.VbFrameAttribute;
        }

        /// <summary>
        /// Match test for closureid 0, using the same one-element check keyed on
        /// VbPictureBox1Attribute.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeConstants.VbPictureBox1Attribute)))))
            {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Result for closureid 0 after a match; it ignores its arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.VbPictureBoxAttribute;
        }

        /// <summary>
        /// Maps labels to deferred steps. Labels 0 and 2 come from the promises built in
        /// InterleaveTrailing and InterleaveWithRoot, and carry {exp, frame, env, globals}. Labels
        /// 1 and 3 come from the GenericInternalFunction objects in apply, carry {globals}, and
        /// take the matched frame from arg.
        /// </summary>
        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            switch(label)
            {
                case 3:
                    // Uses the closure's own env field and writes the result into the static
                    // InternalFunction.addjoinresult, which each label 1 or 3 call overwrites
                    // before reading it back.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return ContinueFirst(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                case 2:
                    // The deferred second half of the VbListBox alternatives started in
                    // InterleaveWithRoot.
                    return CheckSecondKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    return ContinueSecond(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                case 0:
                    // The deferred second half of the VbFrame alternatives started in
                    // InterleaveTrailing.
                    return CheckTrailingKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            }
            // Any other label gives null.
            return null;
        }

		/// <summary>
		/// Selects the rule in apply; any value outside 0 to 3 leaves both locals null, so apply
		/// returns null.
		/// </summary>
		public int closureid=0;
        /// <summary>
        /// The globals parameter is ignored; only cid and env are kept.
        /// </summary>
        public InterleavedSequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
			closureid=cid;
        }
        /// <summary>
        /// Runs the rule for closureid against args, then builds the result in env extended by a
        /// matched frame. exp picks the failure behaviour and, for ids 1 and 3, whether one result
        /// or a stream of results is produced.
        /// </summary>
        override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyResult = null;
			switch(closureid) 
			{
				case 3:
					bodyResult = MatchRootArgument(args,env, globals);
					if (bodyResult!=KStream.theEmptyStream) 
					{
						// If exp is not CallXOperator, only the head frame is used. With
						// (VbListBox1Attribute) the first test matches and VbListBoxAttribute is
						// returned once.
						if (exp!=SymbolAtoms.CallXOperator) 
						{
							result = ContinueFirst(env.adjoin((Frame)bodyResult.getHead()), globals);
							break;
						}
						else
						{
							// For CallXOperator, each frame in the interleaved stream goes through
							// call label 3. A value equal to both VbListBox keys would then give
							// VbListBoxAttribute twice.
							result = bodyResult.flatmap(new GenericInternalFunction(this, 3, new Object[]{globals}));
							break;
						}
					}
					break;
				case 2:
					bodyResult = MatchLeadingFrame(args,env, globals);
					if (bodyResult!=KStream.theEmptyStream) 
					{
						// The one-element match binds nothing, so adjoining its head frame leaves
						// only an empty frame on top of env.
						result = ContinueLeading(env.adjoin((Frame)bodyResult.getHead()), globals);
						break;
					}
					break;
				case 1:
					bodyResult = MatchTrailingArgument(args,env, globals);
					if (bodyResult!=KStream.theEmptyStream) 
					{
						if (exp!=SymbolAtoms.CallXOperator) 
						{
							// Non-call path for closureid 1: only the first matched frame is used.
							result = ContinueSecond(env.adjoin((Frame)bodyResult.getHead()), globals);
							break;
						}
						else
						{
							// Call path for closureid 1: each frame produced by the two VbFrame
							// tests is mapped through call label 1.
							result = bodyResult.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
							break;
						}
					}
					break;
				case 0:
					bodyResult = MatchSecondFrame(args,env, globals);
					if (bodyResult!=KStream.theEmptyStream) 
					{
						result = ContinueFourth(env.adjoin((Frame)bodyResult.getHead()), globals);
						break;
					}
					break;
			}
            // On no match, a CallXOperator caller gets an empty stream, another symbol is returned
            // as its own value, and any other exp throws OutOfTheLanguageException.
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
            // Holds the constant or mapped stream from the selected case, or null for an unhandled
            // closureid.
            return result;
        }

        /// <summary>
        /// Copies the rule onto another environment, keeping closureid; null globals is harmless
        /// because the constructor does not use it.
        /// </summary>
        override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new InterleavedSequenceClosure(closureid, env, null);
        }
    }
}
