/*
 * Rewrites a single argument expression into a new call tree, choosing one of four rule sets by
 * the closure's id. apply checks that exactly one argument was passed, binds it to
 * LispSymbols.Expression in a fresh frame and runs the matching Evaluate method. Each Evaluate
 * tries two shapes in order: a two-operand DotRef form, or an AssignRef form whose first operand
 * is such a DotRef form followed by exactly one more item. The captured parts are bound as
 * XSymbol, YSymbol and ZSymbol and passed to functions found in the environment. The AssignRef
 * path goes through a stream flatmap that calls back into call with a label, so each label must
 * stay paired with its Bind method.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq {
    [System.Serializable()]
    public class ChainClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element argument list. Nil (no arguments) or a list with a second
        /// element gives the empty stream, which apply treats as a failed call and sends to its
        /// fallback. For args (e) the returned frame binds LispSymbols.Expression to e.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            // Starting from the empty PairFrame.nil means the frame holds only the Expression
            // binding made below, whatever earlier calls did.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The check is short-circuited, so exp.cdr is read only when exp is not nil; (e)
            // passes, while () and (e f) both fail.
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                // The element is cast to Flowable before binding, so an argument that is not a
                // Flowable raises InvalidCastException here rather than a failed match.
                frame = frame.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.Expression, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                return frame;
            }
        }

        /// <summary>
        /// Entry point apply uses for closureid 3. env must already hold the Expression binding
        /// made by BindHeadFrame, because EvaluateWithAdjoin reads the argument from there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            return EvaluateWithAdjoin ( env, globals );
        }

        /// <summary>
        /// Tries the DotRef shape first and the AssignRef shape second; the first one that binds
        /// wins, and the result is a new expression built by applying environment functions to the
        /// bound parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithAdjoin ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            // getHead takes the first value of the Expression binding, which is the single
            // argument given to apply.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pframeNames = env . lookupVariable ( LispSymbols.Expression ) . getHead (  );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pframe0 = null;
            // Both matches start from the empty frame, so the frame adjoined later holds only the
            // names the winning pattern bound.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: for (DotRef a b) MatchHeadStep binds X to a and Y to b and this branch
            // runs; an AssignRef form fails the DotRef functor check here and moves on to
            // MatchTailStep.
            if ( ( pframe0 = MatchHeadStep ( pframeNames, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // The match result's head is the frame of pattern bindings; adjoining it to env is
                // what lets the lookups below find XSymbol.
                env = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe0 . getHead (  ) );
                // DotMarker, ArrowRes and IdMarker are not bound by this class, so they must
                // resolve through the environment the closure was created with.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c1 = env . lookupVariable ( LispSymbols.DotMarker );
                // crossCons onto nil wraps X's value in a one-element list, so ArrowRes is applied
                // to (X); null is passed as the expression argument of apply.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c2 = env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.XSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c3 = env . lookupVariable ( LispSymbols.IdMarker );
                // Result is DotMarker applied to (ArrowRes(X), IdMarker(ReservedCompound64)). The
                // one-element compound holding GetTypeInfoKey is built on first use and stored in
                // the static DataEnvironmentAtoms field, so later calls of any ChainClosure reuse
                // that same object.
                return c1 . apply ( c2 . crossCons ( c3 . apply ( ( DataEnvironmentAtoms.ReservedCompound64 == null ? DataEnvironmentAtoms.ReservedCompound64 = ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) ( DataEnvironmentAtoms.GetTypeInfoKey ), ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) : DataEnvironmentAtoms.ReservedCompound64 ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
            } else if ( ( pframe0 = MatchTailStep ( pframeNames, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Reached for (AssignRef (DotRef a b) c): the frame now holds X = a, Y = b and Z =
                // c, and adjoining it makes all three visible to the lookups.
                env = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe0 . getHead (  ) );
                // AssignMarker wraps the whole result; the rest repeats the first branch's inner
                // call as its first operand.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c1 = env . lookupVariable ( LispSymbols.AssignMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c2 = env . lookupVariable ( LispSymbols.DotMarker );
                // Same conversion of X as the first branch: ArrowRes applied to the one-element
                // list (X).
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c3 = env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.XSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c4 = env . lookupVariable ( LispSymbols.IdMarker );
                // Result is AssignMarker applied to (DotMarker(ArrowRes(X),
                // IdMarker(ReservedCompound64)), ArrowRes(Z)). With X = a and Z = c this is the
                // DotRef rewrite of a as the first operand and the converted c as the second.
                return c1 . apply ( c2 . apply ( c3 . crossCons ( c4 . apply ( ( DataEnvironmentAtoms.ReservedCompound64 == null ? DataEnvironmentAtoms.ReservedCompound64 = ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) ( DataEnvironmentAtoms.GetTypeInfoKey ), ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) : DataEnvironmentAtoms.ReservedCompound64 ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals ) . crossCons ( env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.ZSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
            } else {
                pframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // Neither shape matched. Compound.nil is returned rather than the empty stream, so
                // apply does not run its fallback and hands nil back to its caller.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp does not have AssignRef as its functor,
        /// which maps to the empty stream. Otherwise its result is cast to Compound and its cdr,
        /// the operand list, goes to DispatchTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailStep ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.AssignRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return DispatchTail ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Matches the first operand as a two-operand DotRef form, then hands the resulting frame
        /// through flatmap to call with label 3, where BindCframeTail checks the remaining
        /// operands. An AssignRef with no operands fails at once with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                // The label 3 and the state order {rest of the operands, env, globals} must agree
                // with case 3 in call, which casts state[0], state[1] and state[2] in that order.
                return MatchKeyedHead ( exp.car, cframe, env, globals ) . flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 3, new object[3]{exp . cdr,env,globals} ) );
            }
        }

        /// <summary>
        /// Second half of the AssignRef match: the operands after the DotRef form must be exactly
        /// one item, which is added to the head match's frame as ZSymbol. For (AssignRef (DotRef a
        /// b) c) exp is (c) and Z = c; for (AssignRef (DotRef a b)) or (AssignRef (DotRef a b) c d)
        /// the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCframeTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                // The frame from the head match already holds X and Y, so the returned frame
                // carries all three bindings into EvaluateWithAdjoin.
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.ZSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                return cframe;
            }
        }

        /// <summary>
        /// Same DotRef check as MatchHeadStep but applied to the first operand of an AssignRef
        /// form, binding into whatever cframe the caller passes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyedHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.DotRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return BindPairSlotsFrame ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Requires exactly two operands: for (a b) X is bound to a and Y to b on top of cframe.
        /// Any other count, including none or three, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSlotsFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp . Length (  ) == 2 ) {
                // The result of addBinding is assigned back to cframe, and the second binding is
                // added to that result, so the returned frame holds both X and Y.
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.XSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.YSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the whole argument as a DotRef form for the first branch of EvaluateWithAdjoin;
        /// non-matching functors give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadStep ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.DotRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return BindKeyedSlots ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Same two-operand binding as BindPairSlotsFrame, used for the top-level DotRef shape: (a
        /// b) gives X = a and Y = b, and any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeyedSlots ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp . Length (  ) == 2 ) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.XSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.YSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Same one-argument check and Expression binding as BindHeadFrame, used by apply for
        /// closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrameAlt ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                frame = frame.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.Expression, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                return frame;
            }
        }

        /// <summary>
        /// Entry point for closureid 2; env must already hold the Expression binding from
        /// BindHeadFrameAlt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlt ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            return EvaluateAltWithAdjoin ( env, globals );
        }

        /// <summary>
        /// Same two shapes and the same result trees as EvaluateWithAdjoin; only the compound given
        /// to IdMarker differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltWithAdjoin ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pframeNames = env . lookupVariable ( LispSymbols.Expression ) . getHead (  );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pframe0 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // DotRef is tried first, so for (DotRef a b) this branch runs with X = a and Y = b.
            if ( ( pframe0 = MatchAltKeyed ( pframeNames, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Adjoining the pattern frame makes XSymbol visible to the lookups below.
                env = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe0 . getHead (  ) );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c1 = env . lookupVariable ( LispSymbols.DotMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c2 = env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.XSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c3 = env . lookupVariable ( LispSymbols.IdMarker );
                // IdMarker receives the cached one-element compound holding GetTypeInfoCountKey,
                // built once and kept in ReservedCompound65; the result is DotMarker applied to
                // (ArrowRes(X), IdMarker(that compound)).
                return c1 . apply ( c2 . crossCons ( c3 . apply ( ( DataEnvironmentAtoms.ReservedCompound65 == null ? DataEnvironmentAtoms.ReservedCompound65 = ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) ( DataEnvironmentAtoms.GetTypeInfoCountKey ), ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) : DataEnvironmentAtoms.ReservedCompound65 ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
            } else if ( ( pframe0 = MatchAltTail ( pframeNames, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Reached for (AssignRef (DotRef a b) c), with X = a, Y = b and Z = c bound.
                env = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe0 . getHead (  ) );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c1 = env . lookupVariable ( LispSymbols.AssignMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c2 = env . lookupVariable ( LispSymbols.DotMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c3 = env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.XSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c4 = env . lookupVariable ( LispSymbols.IdMarker );
                // Builds AssignMarker applied to (DotMarker(ArrowRes(X),
                // IdMarker(ReservedCompound65)), ArrowRes(Z)), sharing the same cached compound as
                // the first branch.
                return c1 . apply ( c2 . apply ( c3 . crossCons ( c4 . apply ( ( DataEnvironmentAtoms.ReservedCompound65 == null ? DataEnvironmentAtoms.ReservedCompound65 = ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) ( DataEnvironmentAtoms.GetTypeInfoCountKey ), ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) : DataEnvironmentAtoms.ReservedCompound65 ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals ) . crossCons ( env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.ZSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
            } else {
                pframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // No shape matched; nil is returned, not the empty stream, so apply's fallback
                // does not run.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// AssignRef functor check for closureid 2; on success the operand list goes to
        /// DispatchAltTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltTail ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.AssignRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return DispatchAltTail ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Label 2 routes the flatmap continuation to BindAltCframe through call; the state array
        /// carries the remaining operands, env and globals in the order call reads them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAltTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                // MatchAltHead binds X and Y from the first operand before the continuation binds
                // Z.
                return MatchAltHead ( exp.car, cframe, env, globals ) . flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 2, new object[3]{exp . cdr,env,globals} ) );
            }
        }

        /// <summary>
        /// Accepts exactly one remaining operand and binds it as ZSymbol on the frame built by
        /// MatchAltHead; none or more than one gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltCframe ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.ZSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                return cframe;
            }
        }

        /// <summary>
        /// DotRef check on the first operand of the AssignRef form for closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.DotRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return BindAltPairSlots ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Binds X and Y from exactly two operands; other counts give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltPairSlots ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp . Length (  ) == 2 ) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.XSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.YSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// DotRef check on the whole argument for the first branch of EvaluateAltWithAdjoin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltKeyed ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.DotRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return BindAltKeyedSlots ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Binds X to the first and Y to the second of exactly two operands, or gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltKeyedSlots ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp . Length (  ) == 2 ) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.XSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.YSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Same one-argument check and Expression binding as BindHeadFrame, used by apply for
        /// closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                frame = frame.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.Expression, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                return frame;
            }
        }

        /// <summary>
        /// Entry point for closureid 1; expects the Expression binding from BindFirstFrame in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThird ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            return EvaluateThirdWithAdjoin ( env, globals );
        }

        /// <summary>
        /// Same two shapes and result trees as EvaluateWithAdjoin, with ReleaseKey as the key given
        /// to IdMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdWithAdjoin ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pframeNames = env . lookupVariable ( LispSymbols.Expression ) . getHead (  );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pframe0 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (DotRef a b) this branch runs with X = a and Y = b; AssignRef forms fall to the
            // next test.
            if ( ( pframe0 = MatchThirdKeyed ( pframeNames, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Adjoining the pattern frame makes XSymbol visible to the lookups below.
                env = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe0 . getHead (  ) );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c1 = env . lookupVariable ( LispSymbols.DotMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c2 = env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.XSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c3 = env . lookupVariable ( LispSymbols.IdMarker );
                // Builds DotMarker applied to (ArrowRes(X), IdMarker(ReservedCompound66)); the
                // one-element compound holding ReleaseKey is created on first use and then reused.
                return c1 . apply ( c2 . crossCons ( c3 . apply ( ( DataEnvironmentAtoms.ReservedCompound66 == null ? DataEnvironmentAtoms.ReservedCompound66 = ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) ( DataEnvironmentAtoms.ReleaseKey ), ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) : DataEnvironmentAtoms.ReservedCompound66 ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
            } else if ( ( pframe0 = MatchThirdTail ( pframeNames, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Reached for (AssignRef (DotRef a b) c), with X, Y and Z bound.
                env = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe0 . getHead (  ) );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c1 = env . lookupVariable ( LispSymbols.AssignMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c2 = env . lookupVariable ( LispSymbols.DotMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c3 = env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.XSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c4 = env . lookupVariable ( LispSymbols.IdMarker );
                // Builds AssignMarker applied to (DotMarker(ArrowRes(X),
                // IdMarker(ReservedCompound66)), ArrowRes(Z)).
                return c1 . apply ( c2 . apply ( c3 . crossCons ( c4 . apply ( ( DataEnvironmentAtoms.ReservedCompound66 == null ? DataEnvironmentAtoms.ReservedCompound66 = ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) ( DataEnvironmentAtoms.ReleaseKey ), ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) : DataEnvironmentAtoms.ReservedCompound66 ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals ) . crossCons ( env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.ZSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
            } else {
                pframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // No shape matched; nil goes back to apply's caller without the fallback.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// AssignRef functor check for closureid 1; the operand list goes to DispatchThirdTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdTail ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.AssignRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return DispatchThirdTail ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Label 1 sends the continuation to BindThirdCframe through call; an empty operand list
        /// fails before any matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchThirdTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return MatchThirdHead ( exp.car, cframe, env, globals ) . flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 1, new object[3]{exp . cdr,env,globals} ) );
            }
        }

        /// <summary>
        /// Binds the single operand after the DotRef form as ZSymbol; zero or several remaining
        /// operands give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdCframe ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.ZSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                return cframe;
            }
        }

        /// <summary>
        /// DotRef check on the first operand of the AssignRef form for closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.DotRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return BindThirdPairSlots ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Binds X and Y from exactly two operands; other counts give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdPairSlots ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp . Length (  ) == 2 ) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.XSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.YSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// DotRef check on the whole argument for the first branch of EvaluateThirdWithAdjoin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyed ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.DotRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return BindThirdKeyedSlots ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Binds X and Y from exactly two operands, or gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdKeyedSlots ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp . Length (  ) == 2 ) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.XSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.YSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Same one-argument check and Expression binding as BindHeadFrame, used by apply for
        /// closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                frame = frame.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.Expression, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                return frame;
            }
        }

        /// <summary>
        /// Entry point for closureid 0; expects the Expression binding from BindFourthFrame in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourth ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            return EvaluateFourthWithAdjoin ( env, globals );
        }

        /// <summary>
        /// Same two shapes and result trees as EvaluateWithAdjoin, with AddRefKey as the key given
        /// to IdMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthWithAdjoin ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pframeNames = env . lookupVariable ( LispSymbols.Expression ) . getHead (  );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pframe0 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (DotRef a b) this branch runs with X = a and Y = b.
            if ( ( pframe0 = MatchFourthKeyed ( pframeNames, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Adjoining the pattern frame makes XSymbol visible to the lookups below.
                env = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe0 . getHead (  ) );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c1 = env . lookupVariable ( LispSymbols.DotMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c2 = env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.XSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c3 = env . lookupVariable ( LispSymbols.IdMarker );
                // Builds DotMarker applied to (ArrowRes(X), IdMarker(ReservedCompound67)); the
                // compound holding AddRefKey is cached after its first use.
                return c1 . apply ( c2 . crossCons ( c3 . apply ( ( DataEnvironmentAtoms.ReservedCompound67 == null ? DataEnvironmentAtoms.ReservedCompound67 = ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) ( DataEnvironmentAtoms.AddRefKey ), ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) : DataEnvironmentAtoms.ReservedCompound67 ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
            } else if ( ( pframe0 = MatchFourthTail ( pframeNames, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Reached for (AssignRef (DotRef a b) c), with X, Y and Z bound.
                env = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe0 . getHead (  ) );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c1 = env . lookupVariable ( LispSymbols.AssignMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c2 = env . lookupVariable ( LispSymbols.DotMarker );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c3 = env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.XSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c4 = env . lookupVariable ( LispSymbols.IdMarker );
                // Builds AssignMarker applied to (DotMarker(ArrowRes(X),
                // IdMarker(ReservedCompound67)), ArrowRes(Z)).
                return c1 . apply ( c2 . apply ( c3 . crossCons ( c4 . apply ( ( DataEnvironmentAtoms.ReservedCompound67 == null ? DataEnvironmentAtoms.ReservedCompound67 = ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) ( DataEnvironmentAtoms.AddRefKey ), ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) : DataEnvironmentAtoms.ReservedCompound67 ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals ) . crossCons ( env . lookupVariable ( LispSymbols.ArrowRes ) . apply ( env . lookupVariable ( LispSymbols.ZSymbol ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ) . crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
            } else {
                pframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // No shape matched; nil is returned without triggering apply's fallback.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// AssignRef functor check for closureid 0; the operand list goes to DispatchFourthTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthTail ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.AssignRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return DispatchFourthTail ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Label 0 sends the continuation to BindFourthCframe through call; an empty operand list
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFourthTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return MatchFourthHead ( exp.car, cframe, env, globals ) . flatmap ( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this , 0, new object[3]{exp . cdr,env,globals} ) );
            }
        }

        /// <summary>
        /// Binds the single operand after the DotRef form as ZSymbol; zero or several remaining
        /// operands give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthCframe ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.ZSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                return cframe;
            }
        }

        /// <summary>
        /// DotRef check on the first operand of the AssignRef form for closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.DotRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return BindFourthPairSlots ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Binds X and Y from exactly two operands; other counts give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthPairSlots ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp . Length (  ) == 2 ) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.XSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.YSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// DotRef check on the whole argument for the first branch of EvaluateFourthWithAdjoin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyed ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp, LispSymbols.DotRef ) ) == null ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return BindFourthKeyedSlots ( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp ) . cdr, cframe, env, globals );
            }
        }

        /// <summary>
        /// Binds X and Y from exactly two operands, or gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthKeyedSlots ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if ( exp . Length (  ) == 2 ) {
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.XSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding ( LispSymbols.YSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) ( exp.car ) ) );
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation target for the four flatmap steps: GenericInternalFunction passes back the
        /// label and state it was built with, and arg is the frame from the DotRef head match.
        /// Label 3 goes to BindCframeTail, 2 to BindAltCframe, 1 to BindThirdCframe and 0 to
        /// BindFourthCframe; any other label leaves the result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label) {  
                // state[0] is the list of operands after the DotRef form, state[1] the environment
                // and state[2] the globals, matching the array order used by every Dispatch
                // method.
                case 1: result = BindThirdCframe(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));  break; 
                case 2: result = BindAltCframe(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));  break; 
                case 3: result = BindCframeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));  break; 
                case 0: result = BindFourthCframe(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));  break; 
            }
            return result;
        }
        /// <summary>
        /// Selects the rule set in apply: 3, 2, 1 and 0 pick the plain, Alt, Third and Fourth
        /// methods. getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores the id and passes env to the base ClosureAtom; the globals argument is not kept.
        /// </summary>
        public ChainClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// args is the call's argument list; exp is only consulted when the one-argument check
        /// fails. Example: closureid 1 with args (e) binds Expression to e and returns
        /// EvaluateThird's result, while args () or (e f) skips evaluation and runs the fallback
        /// below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pframe = null;
            switch ( closureid ) {
                case 3:
                    pframe = BindHeadFrame ( args, env, globals );
                    if ( pframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        // The Expression frame is adjoined to the closure's captured env, which is
                        // where Evaluate reads the argument and where the marker functions are
                        // looked up.
                        result = Evaluate ( env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe . getHead (  ) ), globals );
                    }
                    break;
                case 2:
                    pframe = BindHeadFrameAlt ( args, env, globals );
                    if ( pframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        result = EvaluateAlt ( env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe . getHead (  ) ), globals );
                    }
                    break;
                case 1:
                    pframe = BindFirstFrame ( args, env, globals );
                    if ( pframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        result = EvaluateThird ( env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe . getHead (  ) ), globals );
                    }
                    break;
                case 0:
                    pframe = BindFourthFrame ( args, env, globals );
                    if ( pframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        result = EvaluateFourth ( env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) pframe . getHead (  ) ), globals );
                    }
                    break;
            }
            // Runs only when the argument count check failed. A closureid outside 0 to 3 leaves
            // pframe null, skips this block and returns null.
            if ( pframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                // Compared by reference, so only the object held in LispSymbols.CallXOperator
                // matches, giving the empty stream; any other symbol is returned unchanged and
                // anything else raises OutOfTheLanguageException.
                if ( ( object ) exp == ( object ) LispSymbols.CallXOperator ) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
                    result = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp );
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps the same rule set but binds it to the given environment; null is passed for
        /// globals because the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
        {
            return new ChainClosure ( closureid, env, null );
        }

    }
}
