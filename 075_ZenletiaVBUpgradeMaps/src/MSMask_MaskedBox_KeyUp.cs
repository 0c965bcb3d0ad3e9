/*
 * Two closures that each take one argument, bind it to Kind, and classify the bound value as an
 * event declaration form, an event call form, or neither. Each tries the declaration match first,
 * then the call match, and on a hit calls the environment's List function with quoted values
 * describing the event. A match helper returns either the empty-stream sentinel for failure or the
 * empty frame for success, and the caller checks the result by reference. Any other input yields
 * nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Handles the KeyUp event, producing a declaration descriptor that names the KeyEventArgs and
    /// KeyEventHandler types, or a call descriptor.
    /// </summary>
    [System.Serializable]
    public class MSMask_MaskedBox_KeyUp : ClosureAtom
    {
        public MSMask_MaskedBox_KeyUp(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // mmpat binds the incoming arguments to the Kind symbol on top of the closure's
            // captured environment; the result is used only through Kind below.
            Environment bindings = MUtils.mmpat(SymbolCatalog.Kind, args, env);
            return RaiseKeyUp(bindings, globals);
        }

        public Flowable RaiseKeyUp(Environment env, Globals globals)
        {
            Sexp kind = env.lookupVariable(SymbolCatalog.Kind).getHead();
            // Starting frame for matching; success hands this same empty frame back, so the later
            // adjoin adds no bindings of its own.
            Frame frame = PairFrame.nil;

            // The declaration form is tried before the call form, so if both matches could
            // succeed, the declaration descriptor wins.
            Flowable match = MatchKeyEventArgs(kind, frame, env, globals);
            // Failure is signalled by the single shared empty-stream instance, so a reference
            // comparison is enough.
            if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)match.getHead());
                // The five-element list is built back to front with crossCons: the migration
                // function symbol, the event name, the event-args type name, the handler type
                // name, and the correction symbol, in that order.
                var arguments = new QuotedAtom(SymbolCatalog.DefaultMigrationEventFunction).crossCons(
                    new QuotedAtom(new StringAtom("KeyUp")).crossCons(
                    new QuotedAtom(new StringAtom("System.Windows.Forms.KeyEventArgs")).crossCons(
                    new QuotedAtom(new StringAtom("System.Windows.Forms.KeyEventHandler")).crossCons(
                    new QuotedAtom(SymbolCatalog.KeyUpDownCorrection).crossCons(
                    Compound.nil)))));
                // List is resolved from the environment at call time, so rebinding List changes
                // how the descriptor is built; the expression argument is passed as null.
                return env.lookupVariable(SymbolCatalog.List).apply(arguments, null, globals);
            }

            match = MatchKeyUpArgs(kind, frame, env, globals);
            if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)match.getHead());
                // The call descriptor has three elements, with no type names: the call function
                // symbol, the event name and the call correction symbol.
                var arguments = new QuotedAtom(SymbolCatalog.DefaultCallEventFunction).crossCons(
                    new QuotedAtom(new StringAtom("KeyUp")).crossCons(
                    new QuotedAtom(SymbolCatalog.CallKeyUpDownCorrection).crossCons(
                    Compound.nil)));
                return env.lookupVariable(SymbolCatalog.List).apply(arguments, null, globals);
            }

            // Neither form matched, so nil is returned rather than a descriptor.
            return Compound.nil;
        }

        public Flowable MatchKeyUpArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check means exp is not headed by ApplyEventCall.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCall);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            // Only the operands after the functor (the cdr) are checked further.
            return FinishKeyUpMatch(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishKeyUpMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when nothing follows the functor; for example, a call form carrying
            // one extra operand has a non-nil cdr and falls through to the empty stream.
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchKeyEventArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same as the call matcher, but the form must be headed by ApplyEventDecl.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDecl);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return FinishKeyEventMatch(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishKeyEventMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Handles the masked box's validation error, mapping it to MaskInputRejected and the matching
    /// event-args and handler type names, with the same declaration-then-call order as the KeyUp
    /// closure.
    /// </summary>
    [System.Serializable]
    public class MSMask_MaskedBox_ValidationError : ClosureAtom
    {
        public MSMask_MaskedBox_ValidationError(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bindings = MUtils.mmpat(SymbolCatalog.Kind, args, env);
            return RaiseMaskInputRejected(bindings, globals);
        }

        public Flowable RaiseMaskInputRejected(Environment env, Globals globals)
        {
            Sexp kind = env.lookupVariable(SymbolCatalog.Kind).getHead();
            Frame frame = PairFrame.nil;

            Flowable match = MatchMaskInputEvent(kind, frame, env, globals);
            if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            {
                // As in KeyUp, this adjoins the empty frame returned by the matcher.
                env = env.adjoin((Frame)(object)match.getHead());
                var arguments = new QuotedAtom(SymbolCatalog.DefaultMigrationEventFunction).crossCons(
                    new QuotedAtom(new StringAtom("MaskInputRejected")).crossCons(
                    new QuotedAtom(new StringAtom("System.Windows.Forms.MaskInputRejectedEventArgs")).crossCons(
                    new QuotedAtom(new StringAtom("System.Windows.Forms.MaskInputRejectedEventHandler")).crossCons(
                    new QuotedAtom(SymbolCatalog.MaskedBoxValidationErrorCorrection).crossCons(
                    Compound.nil)))));
                return env.lookupVariable(SymbolCatalog.List).apply(arguments, null, globals);
            }

            match = MatchMaskRejectArgs(kind, frame, env, globals);
            if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)match.getHead());
                // A call form yields the three-element descriptor with the event name and the call
                // correction symbol.
                var arguments = new QuotedAtom(SymbolCatalog.DefaultCallEventFunction).crossCons(
                    new QuotedAtom(new StringAtom("MaskInputRejected")).crossCons(
                    new QuotedAtom(SymbolCatalog.CallMaskedBoxValidationErrorCorrection).crossCons(
                    Compound.nil)));
                return env.lookupVariable(SymbolCatalog.List).apply(arguments, null, globals);
            }

            // An input that is neither form returns nil.
            return Compound.nil;
        }

        public Flowable MatchMaskRejectArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCall);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return FinishMaskRejectMatch(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable FinishMaskRejectMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a form with no operands after its functor; any trailing operand makes
            // the match fail.
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchMaskInputEvent(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDecl);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return FinishMaskInputEventMatch(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Identical emptiness check for the declaration form after ApplyEventDecl has been
        /// confirmed.
        /// </summary>
        public Flowable FinishMaskInputEventMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
