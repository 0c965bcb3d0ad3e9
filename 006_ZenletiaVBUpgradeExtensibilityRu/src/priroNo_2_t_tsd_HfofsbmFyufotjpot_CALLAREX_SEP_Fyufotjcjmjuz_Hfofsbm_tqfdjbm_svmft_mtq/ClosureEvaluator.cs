namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
    using System;
    
    
    [Serializable()]
    public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Runs one resumption of this closure. label picks the case, state carries the values
        /// saved when the continuation was built, and arg is the value delivered now. Most cases
        /// treat arg as a Frame, the join cases treat it as a list whose head is a Frame, and the
        /// cases that read four or five values from state ignore it. Every case either stores a
        /// Flowable in _result and breaks, or returns directly. The only statement after the switch
        /// is return _result, so an early return skips no extra work.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Stays null when label matches no case, so an unknown label makes call return null
            // rather than throw.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
            // These are scratch values shared by all cases. predResult0 and tempBool0 serve the
            // filter cases 84, 62 and 13 and their tests. tempObject0 gets a brand-new array each
            // time a continuation is built, so no two continuations created here share one state
            // array.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable predResult0 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            object[] tempObject0 = default(object[]);
            bool tempBool0 = default(bool);
            // Labels run downward from 107 to 0. When a case builds a continuation, it names the
            // label just below its own, so both ends of each link sit next to each other in this
            // switch.
            switch (label)
            {
                // Join step. arg must be a list whose head is a Frame. That frame is adjoined to
                // the env member, and the result is written to the static
                // InternalFunction.addjoinresult. The next line reads the field straight back and
                // passes it on with the Globals saved in state[0], so state needs only one element
                // here. Because the field is static, every instance shares it and it holds only
                // the latest adjoin, so the write and the read must stay together and in this
                // order.
                case 107:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    _result = m1912(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // In this common shape, state has three elements: a Compound, an Environment and a
                // Globals. The Frame is not saved; it comes in as arg, so the same continuation
                // can be fed a different frame on each call.
                case 106:
                    _result = EvaluateSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Five-element shape, with arg unused. state[0] is a list, and only its tail is
                // passed on. For example, if state[0] holds (a b c), EvaluateSegments receives (b
                // c). So each resumption steps one element further along the list, while state[1]
                // carries a second Compound unchanged. If the tail is not a Compound, the cast
                // throws InvalidCastException; a null tail passes through as null.
                case 105:
                    _result = EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Same three-value shape as case 106, with the Frame taken from arg; only the
                // helper that receives the values differs.
                case 104:
                    _result = BindSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // The Compound and Environment come from state and the Frame comes from arg. The
                // Flowable that EvaluateCombined returns is passed back to the caller as is, with
                // no further checks.
                case 103:
                    _result = EvaluateCombined(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Five-element shape again, like case 105: the tail of state[0] is walked while
                // state[1], the Frame in state[2], the Environment in state[3] and the Globals in
                // state[4] are passed through in that order.
                case 102:
                    _result = EvaluateOperandSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Same three-value layout as case 106: state[0] Compound, state[1] Environment,
                // state[2] Globals, with the Frame supplied as arg.
                case 101:
                    _result = EvaluateAll(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Four-element shape with two Compounds: state[0] and state[1] are both Compounds,
                // state[2] is the Environment and state[3] the Globals. The Frame is again the
                // incoming arg, so the two lists stay fixed while frames vary.
                case 100:
                    _result = EvaluateSplitSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // All four inputs come from state, in the order Sexp, Frame, Environment, Globals,
                // and arg is not read. A continuation for this label can therefore be forced with
                // any argument.
                case 99:
                    _result = EvaluateForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 98:
                    _result = EvaluateFormRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 97:
                    _result = EvaluateFormAll(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Same all-from-state layout as case 99: the Sexp, Frame, Environment and Globals
                // come from state[0] through state[3], and arg is ignored.
                case 96:
                    _result = z12041(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Three-value layout with the Frame taken from arg; state[0] must be a Compound,
                // not just any Sexp, or the cast throws InvalidCastException.
                case 95:
                    _result = m2010(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Pair step. m2028 is evaluated at once on the four saved values. The second
                // branch, z12029 through label 93, is not computed here; this case only builds a
                // promise for it. The two are joined by interleave, so both branches see the same
                // Sexp, Frame, Environment and Globals.
                case 94:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable predResult1 = m2028(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    ClosureEvaluator tempVar11 = this;
                    int tempInt10 = 93;
                    // The four values are copied into a new array in the exact order that case 93
                    // reads them: Sexp, Frame, Environment, Globals. The casts recheck each type,
                    // so a wrongly filled state fails with InvalidCastException before any promise
                    // exists.
                    tempObject0 = new object[4];
                    tempObject0[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    tempObject0[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    tempObject0[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    tempObject0[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    // The promise holds this evaluator, label 93 and the copied array, which are
                    // exactly the inputs case 93 needs when it runs.
                    _result = predResult1.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempVar11, tempInt10, tempObject0))));
                    break;
                // Second half of the 94 pair. It reads only state and ignores arg, because the
                // promise built in case 94 carries all four inputs.
                case 93:
                    _result = z12029(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Three-value layout with the Frame from arg, forwarded to z12015.
                case 92:
                    _result = z12015(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Three-value layout with the Frame from arg, forwarded to m1970; the shape
                // matches case 92, only the helper differs.
                case 91:
                    _result = m1970(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 90:
                    _result = z12003(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // All four inputs come from state, in the order Sexp, Frame, Environment, Globals,
                // and arg is not read.
                case 89:
                    _result = m2002(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 88:
                    _result = z11971(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Same pairing as case 94: z11989 runs now on the four saved values, and label 86,
                // built from a copy of the same values, is deferred behind a promise and joined by
                // interleave.
                case 87:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable predResult2 = z11989(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    ClosureEvaluator tempVar22 = this;
                    int tempInt21 = 86;
                    tempObject0 = new object[4];
                    tempObject0[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    tempObject0[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    tempObject0[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    tempObject0[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    _result = predResult2.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempVar22, tempInt21, tempObject0))));
                    break;
                // Deferred half of the 87 pair; it reads the four values copied in case 87 and
                // ignores arg.
                case 86:
                    _result = m1990(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Three-value layout with the Frame from arg, forwarded to m1976.
                case 85:
                    _result = m1976(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Filter step. The Environment in state[0] is extended with the incoming frame,
                // and the predicate m1964 is evaluated there with the Globals in state[1]. The
                // outcome decides whether this frame survives. An empty predicate stream drops the
                // frame. A single result keeps the frame unless that result is Globals.FALSE.
                // Several results are tested one by one in case 83.
                case 84:
                    predResult0 = null;
                    // The adjoin is done on the saved Environment, not on the env member used by
                    // the join cases, so the predicate sees the environment captured when this
                    // continuation was made plus the new frame.
                    predResult0 = m1964(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    // The check is by reference against the shared empty-stream instance, so only
                    // that exact object counts as empty here.
                    tempBool0 = predResult0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(tempBool0)
                    {
                        _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // A singleton stream is compared as a value on the next line. The stream
                        // object itself is compared to Globals.FALSE, with no element taken out of
                        // it first.
                        tempBool0 = predResult0.isSingletonStream();
                        if(tempBool0)
                        {
                            // The comparison is by reference, so the frame is rejected only when
                            // the predicate's single result is the Globals.FALSE object itself;
                            // any other value, including ones that are not booleans, passes.
                            tempBool0 = predResult0 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                            if(tempBool0)
                            {
                                // On a pass, the incoming frame is returned unchanged, so the
                                // frame flows on exactly as it arrived, with no new environment
                                // attached.
                                return arg;
                            }
                            // The single result was FALSE, so this frame yields the empty stream
                            // and is dropped.
                            _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            // For a stream with more than one element, flatmap is handed a
                            // function for label 83 together with the frame. Example: predicate
                            // results TRUE, FALSE, 7 make case 83 return the frame, the empty
                            // stream, and the frame again. How those pieces combine is up to
                            // flatmap.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempVar43 = predResult0;
                            ClosureEvaluator tempVar44 = this;
                            int tempInt43 = 83;
                            // Multiple predicate results are handed to label 83 one by one, and
                            // label 83 receives the frame in state[0].
                            tempObject0 = new object[1];
                            tempObject0[0] = arg;
                            return tempVar43.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempVar44, tempInt43, tempObject0))));
                        }
                    }
                    // Reached only on the empty and the singleton-FALSE paths; the other two paths
                    // of this case return directly.
                    break;
                // arg here is one element of the predicate stream. Anything other than the
                // Globals.FALSE object counts as true, and then state[0], the frame saved in case
                // 84, is returned.
                case 83:
                    tempBool0 = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    if(tempBool0)
                    {
                        _result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        // A FALSE element contributes the empty stream, so that element adds
                        // nothing to the flatmap result.
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Sexp in state[0], Frame from arg, Environment in state[1], Globals in state[2].
                // Unlike the Compound cases, any Sexp is accepted in state[0].
                case 82:
                    _result = z11961(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Same Sexp-plus-arg layout as case 82, forwarded to z11925.
                case 81:
                    _result = z11925(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Join step of the same kind as case 107. The head of arg is adjoined to env,
                // stored in the static InternalFunction.addjoinresult, and passed with the Globals
                // in state[0] to z11701. The write and the immediate read must stay together.
                case 80:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    _result = z11701(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Three-value layout with the Frame from arg, forwarded to m1704.
                case 79:
                    _result = m1704(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Five-element list walk like case 105. m1818 receives the tail of the list in
                // state[0]; state[1] through state[4] pass through unchanged.
                case 78:
                    _result = m1818(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 77:
                    _result = z11819(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Two-Compound layout like case 100: state[0] and state[1] are Compounds, arg is
                // the Frame, and state[2] and state[3] are the Environment and Globals.
                case 76:
                    _result = m1898(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // All four inputs come from state and arg is ignored.
                case 75:
                    _result = z11887(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 74:
                    _result = z11851(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 73:
                    _result = m1876(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 72:
                    _result = m1852(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Pair step of the same form as case 94: m1870 runs now, and z11871 is reached
                // later through label 70, using a copy of the same four values.
                case 71:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable predResult3 = m1870(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    ClosureEvaluator tempVar111 = this;
                    int tempInt110 = 70;
                    tempObject0 = new object[4];
                    tempObject0[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    tempObject0[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    tempObject0[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    tempObject0[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    _result = predResult3.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempVar111, tempInt110, tempObject0))));
                    break;
                // Deferred half of the 71 pair; it reads only the values copied there.
                case 70:
                    _result = z11871(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 69:
                    _result = z11857(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Three-value layout with the Frame from arg, forwarded to m1820.
                case 68:
                    _result = m1820(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 67:
                    _result = z11845(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 66:
                    _result = z11821(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Pair step: z11839 runs now, and label 64 is deferred behind a promise over
                // copies of the same Sexp, Frame, Environment and Globals.
                case 65:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable predResult4 = z11839(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    ClosureEvaluator tempVar131 = this;
                    int tempInt130 = 64;
                    tempObject0 = new object[4];
                    tempObject0[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    tempObject0[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    tempObject0[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    tempObject0[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    _result = predResult4.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempVar131, tempInt130, tempObject0))));
                    break;
                // Deferred half of the 65 pair; arg is not read.
                case 64:
                    _result = m1840(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 63:
                    _result = m1826(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Filter step of the same form as case 84. The predicate is m1814, evaluated in
                // the saved Environment extended by the incoming frame. An empty stream drops the
                // frame, a single non-FALSE result returns it, and longer streams go through label
                // 61.
                case 62:
                    predResult0 = null;
                    predResult0 = m1814(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    tempBool0 = predResult0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(tempBool0)
                    {
                        _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // The singleton test and the reference comparison with Globals.FALSE work
                        // as in case 84: the stream object itself is what gets compared.
                        tempBool0 = predResult0.isSingletonStream();
                        if(tempBool0)
                        {
                            tempBool0 = predResult0 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                            if(tempBool0)
                            {
                                return arg;
                            }
                            _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            // Each element of the multi-result stream is checked in case 61, with
                            // the frame saved as that continuation's only state value.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempVar149 = predResult0;
                            ClosureEvaluator tempVar150 = this;
                            int tempInt149 = 61;
                            tempObject0 = new object[1];
                            tempObject0[0] = arg;
                            return tempVar149.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempVar150, tempInt149, tempObject0))));
                        }
                    }
                    break;
                // Per-element test for the 62 filter: a non-FALSE element keeps the saved frame in
                // state[0], and a FALSE element yields the empty stream.
                case 61:
                    tempBool0 = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    if(tempBool0)
                    {
                        _result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Sexp in state[0] with the Frame from arg, as in case 82; forwarded to m1810.
                case 60:
                    _result = m1810(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Join step: the head of arg is adjoined to env, recorded in the static
                // InternalFunction.addjoinresult, and then evaluated by z11503 with the Globals
                // from state[0].
                case 59:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    _result = z11503(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // List walk: z11507 gets the tail of the Compound in state[0] plus the four values
                // that follow it in state, and arg is ignored.
                case 58:
                    _result = z11507(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 57:
                    // Three-value layout with the Frame from arg, forwarded to m1508.
                    _result = m1508(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // List walk like case 58, forwarded to m1562. Each resumption advances one element
                // because only the cdr is passed.
                case 56:
                    _result = m1562(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 55:
                    _result = z11563(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Two-Compound layout: state[0] and state[1] are Compounds, the Frame is arg, and
                // the Environment and Globals follow in state[2] and state[3].
                case 54:
                    _result = m1682(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 53:
                    _result = m1646(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 52:
                    // Two-Compound layout like case 54, forwarded to m1680.
                    _result = m1680(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // All four inputs come from state in the order Sexp, Frame, Environment, Globals.
                case 51:
                    _result = m1678(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // List walk: m1662 receives the cdr of state[0], with state[1] through state[4]
                // unchanged.
                case 50:
                    _result = m1662(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Per-element test of the same form as case 83. Any arg other than the
                // Globals.FALSE object returns the value saved in state[0]; FALSE returns the
                // empty stream. A one-element state is enough.
                case 49:
                    tempBool0 = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    if(tempBool0)
                    {
                        _result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // All four inputs come from state and arg is ignored.
                case 48:
                    _result = z11645(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 47:
                    _result = z11625(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // List walk: z11627 receives the tail of state[0]; if that tail is not a Compound,
                // the cast throws before the call.
                case 46:
                    _result = z11627(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 45:
                    // Sexp in state[0] with the Frame from arg, forwarded to z11615.
                    _result = z11615(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 44:
                    _result = m1564(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Pair step: m1608 runs now, and z11609 follows through label 42 once its promise
                // is forced, with both branches using the same four values.
                case 43:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable predResult5 = m1608(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    ClosureEvaluator tempVar211 = this;
                    int tempInt210 = 42;
                    tempObject0 = new object[4];
                    tempObject0[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    tempObject0[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    tempObject0[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    tempObject0[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    _result = predResult5.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempVar211, tempInt210, tempObject0))));
                    break;
                // Deferred half of the 43 pair; it reads only state.
                case 42:
                    _result = z11609(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 41:
                    _result = z11593(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 40:
                    _result = z11583(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 39:
                    // All four inputs come from state, forwarded to m1578.
                    _result = m1578(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 38:
                    _result = z11567(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 37:
                    _result = z11561(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // List walk: z11509 receives the tail of state[0] and the remaining four values in
                // order.
                case 36:
                    _result = z11509(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 35:
                    _result = m1510(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 34:
                    _result = z11511(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 33:
                    _result = m1518(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Sexp in state[0] with the Frame from arg, forwarded to z11541.
                case 32:
                    _result = z11541(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 31:
                    // All four inputs come from state and arg is not read.
                    _result = z11537(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 30:
                    _result = z11519(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 29:
                    _result = z11529(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Pair step: m1516 runs now, and z11517 is deferred through label 27 over copies
                // of the same Sexp, Frame, Environment and Globals.
                case 28:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable predResult6 = m1516(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    ClosureEvaluator tempVar271 = this;
                    int tempInt270 = 27;
                    tempObject0 = new object[4];
                    tempObject0[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    tempObject0[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    tempObject0[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    tempObject0[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    _result = predResult6.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempVar271, tempInt270, tempObject0))));
                    break;
                // Deferred half of the 28 pair.
                case 27:
                    _result = z11517(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Join step: the head of arg is adjoined to env, stored in the static
                // InternalFunction.addjoinresult, and passed with the Globals in state[0] to
                // m1320.
                case 26:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    _result = m1320(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // List walk: m1328 receives the tail of the Compound in state[0]; arg is ignored.
                case 25:
                    _result = m1328(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 24:
                    _result = z11329(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Two-Compound layout with the Frame from arg, forwarded to z11493.
                case 23:
                    _result = z11493(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 22:
                    _result = m1456(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 21:
                    // Two-Compound layout like case 23, forwarded to z11491.
                    _result = z11491(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 20:
                    _result = z11489(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // List walk: z11473 gets the cdr of state[0] with state[1] through state[4] passed
                // through.
                case 19:
                    _result = z11473(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Per-element test like case 83: state[0] is passed on for any arg that is not the
                // Globals.FALSE object.
                case 18:
                    tempBool0 = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    if(tempBool0)
                    {
                        _result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 17:
                    _result = z11455(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 16:
                    _result = z11433(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // List walk: z11435 gets the tail of state[0]; as in every walk case, arg is not
                // read.
                case 15:
                    _result = z11435(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 14:
                    _result = z11423(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Filter step of the same form as case 84. The predicate m1416 runs in the saved
                // Environment extended by the incoming frame, with the Globals from state[1]. An
                // empty stream drops the frame, a single non-FALSE result returns it, and several
                // results go through label 12.
                case 13:
                    predResult0 = null;
                    predResult0 = m1416(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    tempBool0 = predResult0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(tempBool0)
                    {
                        _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // As in case 84, the singleton check compares the stream object itself
                        // with Globals.FALSE by reference.
                        tempBool0 = predResult0.isSingletonStream();
                        if(tempBool0)
                        {
                            tempBool0 = predResult0 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                            if(tempBool0)
                            {
                                return arg;
                            }
                            _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            // Several predicate results: each is tested in case 12, which is given
                            // the frame as its only state value.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempVar493 = predResult0;
                            ClosureEvaluator tempVar494 = this;
                            int tempInt493 = 12;
                            tempObject0 = new object[1];
                            tempObject0[0] = arg;
                            return tempVar493.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempVar494, tempInt493, tempObject0))));
                        }
                    }
                    break;
                // Per-element test for the 13 filter: a non-FALSE arg keeps the frame in state[0],
                // and FALSE gives the empty stream.
                case 12:
                    tempBool0 = arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    if(tempBool0)
                    {
                        _result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 11:
                    _result = z11415(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 10:
                    // Three-value layout with the Frame from arg, forwarded to m1394.
                    _result = m1394(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // All four inputs come from state, forwarded to z11407.
                case 9:
                    _result = z11407(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 8:
                    _result = m1330(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Pair step: m1388 runs now, and z11389 is deferred through label 6, with both
                // branches built on the same four values.
                case 7:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable predResult7 = m1388(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    ClosureEvaluator tempVar571 = this;
                    int tempInt570 = 6;
                    tempObject0 = new object[4];
                    tempObject0[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    tempObject0[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    tempObject0[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    tempObject0[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    _result = predResult7.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempVar571, tempInt570, tempObject0))));
                    break;
                // Deferred half of the 7 pair.
                case 6:
                    _result = z11389(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 5:
                    _result = m1372(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 4:
                    _result = z11361(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 3:
                    _result = m1354(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Pair step: z11349 runs now, and m1350 is deferred through label 1. The copy is
                // made after z11349 has run, from the same state entries.
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable predResult8 = z11349(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    ClosureEvaluator tempVar641 = this;
                    int tempInt640 = 1;
                    tempObject0 = new object[4];
                    tempObject0[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    tempObject0[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    tempObject0[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    tempObject0[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    _result = predResult8.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempVar641, tempInt640, tempObject0))));
                    break;
                // Deferred half of the 2 pair; it reads the four copied values and ignores arg.
                case 1:
                    _result = m1350(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Three-value layout: Compound in state[0], Frame from arg, Environment and
                // Globals in state[1] and state[2].
                case 0:
                    _result = z11335(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            // Returns whatever the chosen case left in _result; this is null only when no case
            // matched the label.
            return _result;
        }
    }
}
