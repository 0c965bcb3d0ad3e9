/*
 * Dispatches resume labels of a logic-query closure to the methods that continue its work, and
 * applies the closure to argument lists. The call method takes a numeric label and a saved state
 * array, unpacks the compound, environment and globals stored there, takes the current frame from
 * arg, and hands them all to the method for that label. The apply method uses closureid to choose
 * one of four pairs of binder and evaluator. It extends the captured environment with the first
 * frame the binder yields and evaluates in it. When binding yields the empty stream, apply falls
 * back on exp instead. The getcopy method rebuilds the closure with the same closureid over a
 * different environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
    public partial class LogicQueryAtom :
	ClosureAtom
    {
        /// <summary>
        /// Resumes work at the step named by label, using the values packed into state and the
        /// frame passed in as arg. The layout of state depends on the label, so each case must
        /// unpack the same slots and types that were saved for that step. If a wrong array is
        /// paired with a label, the casts below throw InvalidCastException.
        /// </summary>
        override public Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // A label matched by no case leaves result null, and that null is returned. The usual
            // layout is state[0] compound, state[1] environment and state[2] globals, with the
            // current frame taken from arg.
            switch (label)
            {
                case 55:
					result = ProcessSingleOperand((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 54:
					result = ResolveOperandPair((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 53:
					result = ResolveOperandTail((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 52:
					result = MatchOperandHead((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 51:
					result = ProcessOperandList((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 50:
					result = ResolveOperandList((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 49:
					result = MatchOperandList((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                // The loop steps 48, 41, 35, 30, 27 and 23 carry two compounds in state[0] and
                // state[1]. In these cases the environment and globals move to state[2] and
                // state[3].
                case 48:
					result = ScanOperandLoop((Compound) state[0], (Compound) state[1], (Frame) ((object) arg), (Environment) state[2], (Globals) state[3]);
                    break;
                case 47:
					result = ExpandOperandSequence((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 46:
					result = ProcessSingleArgument((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 45:
					result = ExpandSequence((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 44:
					result = ProcessSingleTerm((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 43:
					result = BindFirstArgument((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 42:
					result = BindArgumentThird((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 41:
					result = ScanSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) ((object) arg), (Environment) state[2], (Globals) state[3]);
                    break;
                case 40:
					result = ExpandSegment((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 39:
					result = ProcessSingleValue((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 38:
					result = ResolveValuePair((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 37:
					result = MatchValueHead((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 36:
					result = ExpandValueSequence((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 35:
					result = ScanValueLoop((Compound) state[0], (Compound) state[1], (Frame) ((object) arg), (Environment) state[2], (Globals) state[3]);
                    break;
                case 34:
					result = BindValueArgument((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 33:
					result = ProcessSingleItem((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 32:
					result = MatchItemHead((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 31:
					result = ExpandItemSequence((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 30:
					result = ScanItemLoop((Compound) state[0], (Compound) state[1], (Frame) ((object) arg), (Environment) state[2], (Globals) state[3]);
                    break;
                case 29:
					result = BindItemArgument((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 28:
					result = ProcessSingleElement((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 27:
					result = ScanElementLoop((Compound) state[0], (Compound) state[1], (Frame) ((object) arg), (Environment) state[2], (Globals) state[3]);
                    break;
                case 26:
					result = BindElementArgument((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 25:
					result = ProcessSingleEntry((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 24:
					result = MatchEntryHead((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 23:
					result = ScanEntryLoop((Compound) state[0], (Compound) state[1], (Frame) ((object) arg), (Environment) state[2], (Globals) state[3]);
                    break;
                case 22:
					result = BindEntryArgument((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 21:
					result = ProcessEntryTail((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 20:
					result = ProcessSingleGoal((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 19:
					result = MatchGoalHead((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 18:
					result = ProcessGoalList((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 17:
					result = CheckGoalHead((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                // Unlike the other cases, step 16 ignores arg entirely and reads its frame from
                // state[1]. Its environment and globals sit one slot later, in state[2] and
                // state[3].
                case 16:
					result = ExcludeTagOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                // Here state[0] is cast only to Sexp, not Compound, so the saved value need not be
                // a compound.
                case 15:
					result = BindExpression((Sexp) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 14:
					result = DisjoinList((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 13:
					result = NegateSingleGoal((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 12:
					result = ProcessCompoundList((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 11:
					result = CheckSingleNonTrue((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 10:
					result = ProcessClauseList((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 9:
					result = MatchClauseHead((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 8:
					result = ResolveClauseTail((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 7:
					result = ProcessClauseBody((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 6:
					result = MatchClauseBody((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 5:
					result = ResolveClauseBody((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                // Builds a new compound whose head is Globals.TRUE and whose tail is the tail of
                // the saved compound. The saved compound is not changed; only the copy with TRUE
                // in front is evaluated. For example, a saved (g a b) is passed on as (TRUE a b).
                case 4:
					result = EvaluateTrueClauseBody(new Compound((Sexp) Globals.TRUE, (Sexp) ((Compound) state[0]).cdr), (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 3:
					result = MatchClause((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 2:
					result = ResolveClause((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                case 1:
					result = ProcessClause((Compound) state[0], (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
                // Applies the same head replacement as step 4, putting Globals.TRUE in front of
                // the saved compound's tail, but hands the result to EvaluateTrueClause instead.
                case 0:
					result = EvaluateTrueClause(new Compound((Sexp) Globals.TRUE, (Sexp) ((Compound) state[0]).cdr), (Frame) ((object) arg), (Environment) state[1], (Globals) state[2]);
                    break;
            }
            // The result is a Flowable stream from the chosen step. It is null only when the label
            // matched no case.
            return result;
        }



        #region ClassFields
        /// <summary>
        /// Selects which of the four binder and evaluator pairs apply uses. The values 0 to 3 are
        /// the only ones handled; any other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        #endregion ClassFields
        #region Constructor
        /// <summary>
        /// The globals argument is accepted but never stored. Only the environment reaches the base
        /// class, which exposes it as this.env.
        /// </summary>
        public LogicQueryAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        #endregion Constructor
        #region cloning
        /// <summary>
        /// Binds args against the captured environment, then evaluates in that environment extended
        /// by the binding's frame. The exp value matters only when binding fails. In that case it
        /// decides between returning the empty stream, returning exp itself, or throwing.
        /// </summary>
        override public Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable func = null;
            Flowable env = null;
			// Each case follows the same pattern. It calls the binder, and if the binder's stream
			// is not empty, it adjoins the stream's head, a Frame, to this.env and evaluates with
			// it. Only the first frame the binder produces is used; any later frames in that
			// stream are ignored.
			switch (closureid)
			{
                case 3:
					// The binder receives this.env, the environment captured at construction. It
					// does not receive the environment of whoever applies the closure.
					env = BindSingleArgument(args, this.env, globals);
					if (env != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						func = EvaluateWithEnvironment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) env.getHead()), globals);
                    break;
                case 2:
					env = BindSingleArgumentFrame(args, this.env, globals);
					if (env != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						func = EvaluateDelegate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) env.getHead()), globals);
                    break;
                case 1:
					env = BindArgumentsFrame(args, this.env, globals);
					if (env != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						func = EvaluateGoalEnvironment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) env.getHead()), globals);
                    break;
                case 0:
					env = BindArguments(args, this.env, globals);
					if (env != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						func = EvaluateQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) env.getHead()), globals);
                    break;
            }
			// This check runs only when binding produced exactly KStream.theEmptyStream, compared
			// by reference. When closureid matches no case, env stays null and the check is
			// skipped, so null is returned. If exp is SymbolCatalog.CallXOperator, the result is
			// the empty stream. Any other SymbolAtom is returned as the result itself. Every other
			// exp throws OutOfTheLanguageException.
			if (env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					func = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					func = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			// The value returned is either the evaluator's stream, the empty stream, exp, or null
			// when closureid matched no case.
			return func;
        }

        /// <summary>
        /// Used to rebind the closure to a different environment while keeping the same behavior.
        /// The copy keeps closureid, so apply on it runs the same binder and evaluator pair as the
        /// original.
        /// </summary>
        override public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Passing null for globals is harmless here because the constructor never reads that
            // parameter.
            return new LogicQueryAtom(closureid, env, null);
        }
        #endregion cloning
    }
}
