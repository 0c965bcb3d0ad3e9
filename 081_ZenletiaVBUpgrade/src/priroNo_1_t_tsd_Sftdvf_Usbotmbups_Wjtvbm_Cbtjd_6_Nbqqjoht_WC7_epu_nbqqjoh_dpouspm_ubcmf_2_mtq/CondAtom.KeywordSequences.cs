/*
 * Matches S-expression trees against fixed patterns and yields matching frames as a Flowable
 * stream, where `KStream.theEmptyStream` means no match. Each `Evaluate…` step checks the head of
 * a form with `WfeHelper.wfeFunctorCheckExpression` against a `ParserSymbols` type and passes the
 * argument list (the cdr) to the next step. `Bind…` steps add one binding to `cframe`, and
 * `Match…Keyword` steps accept a single argument equal to a `ControlNameTable` name. A step that
 * succeeds returns the frame itself. The list-walking `…Tail` steps match the first element, then
 * `flatmap` a `GenericInternalFunction` over its results, carrying the rest of the list, `env` and
 * `globals` as arguments.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
    public partial class CondAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry for an `AndAssignType` form: for example `(AndAssignType a b)` passes the check,
        /// and its argument list `(a b)` goes to `EvaluateSequenceTail`. Any other head makes the
        /// check return null, so the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.AndAssignType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            // The check returned a non-null form, so it is treated as a `Compound` and its cdr
            // (the arguments after the functor) is matched. The cast would throw if the checked
            // form were not a `Compound`.
            return EvaluateSequenceTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Matches the first element of an argument list, then defers the rest. For `(a b)`, `a` is
        /// matched by `EvaluateAfterLeadingForm`, and each frame it yields is fed to delayed call
        /// 38 with `(b)`, `env` and `globals`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty argument list gives no match, not an empty success, so a bare
            // `(AndAssignType)` yields nothing.
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            Flowable head = EvaluateAfterLeadingForm(exp.car, cframe, env, globals);
            // Only the remainder, `env` and `globals` are packed here; the frame is not in the
            // array, because `flatmap` supplies each resulting frame in turn.
            object[] pars = new object[] { exp.cdr, env, globals };
            return head.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 38, pars));
        }

        /// <summary>
        /// Accepts exactly one remaining element and binds `ZSymbol` to it. For `(c)` it binds
        /// `ZSymbol` to `c`, while both `()` and `(c d)` fail with the empty stream. The element
        /// must be a `Flowable`, or the cast throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;
            // `addBinding` returns the frame to use from here on, so its result is assigned back
            // to `cframe` before it is returned.
            cframe = cframe.addBinding(new Binding(ParserSymbols.ZSymbol, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Requires a `DotType` form and hands its arguments to `BindSecondForm`. Together with
        /// `EvaluateAfterSecondForm` and `MatchTrailingKeyword`, this accepts the shape `(DotType x
        /// (IdType name))` with `name` equal to `ControlNameTable.ToolTipTextName`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterLeadingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return BindSecondForm(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Expects exactly two arguments. The first is bound to `XSymbol`, and the second must
        /// itself be an `IdType` form. For `(p q)`, `XSymbol` gets `p` and `q` goes on to
        /// `EvaluateAfterSecondForm`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            // The binding is added before the length is checked. If the later check fails, the
            // extended frame is dropped because only the empty stream is returned.
            cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            // After moving past the first argument, exactly one element must remain. `(p)` leaves
            // nil and `(p q r)` leaves a non-nil tail, so both fail.
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;
            return EvaluateAfterSecondForm(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Checks that the second argument is an `IdType` form and passes its arguments to
        /// `MatchTrailingKeyword`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return MatchTrailingKeyword(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only for a one-element list whose element is `equalp` to
        /// `ControlNameTable.ToolTipTextName`. Nothing is bound, so the incoming frame comes back
        /// unchanged as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp((Sexp)ControlNameTable.ToolTipTextName))
                return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same shape as `EvaluateAfterLeadingForm`: a `DotType` form whose arguments go to
        /// `BindThirdForm`, then `EvaluateAfterThirdForm` and `MatchFinalKeyword`, matching
        /// `(DotType x (IdType ToolTipTextName))`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return BindThirdForm(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Same steps as `BindSecondForm`: binds `XSymbol` to the first of exactly two arguments
        /// and sends the second to `EvaluateAfterThirdForm`. The binding is added before the
        /// remaining-length check, as there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            // As in `BindSecondForm`, `addBinding` is called with `XSymbol`, so the frame passed
            // in decides what other bindings sit beside this one.
            cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;
            return EvaluateAfterThirdForm(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Requires an `IdType` form and passes its arguments to `MatchFinalKeyword`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return MatchFinalKeyword(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Accepts exactly one argument `equalp` to `ControlNameTable.ToolTipTextName` and returns
        /// the frame unchanged. Anything else, including `()` or two items, yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp((Sexp)ControlNameTable.ToolTipTextName))
                return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// A second `AndAssignType` entry point. Its tail walks the list using `EvaluateListHead`
        /// rather than `EvaluateAfterLeadingForm`, with delayed call 37 for the rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.AndAssignType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return EvaluateBindingListTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// For `(a b)`: `a` is matched by `EvaluateListHead`, and each frame found is flat-mapped
        /// through delayed call 37 with `(b)`, `env` and `globals`. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            Flowable head = EvaluateListHead(exp.car, cframe, env, globals);
            object[] pars = new object[] { exp.cdr, env, globals };
            return head.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 37, pars));
        }

        /// <summary>
        /// Binds `ZSymbol` to the only remaining element, like `BindLeadingForm`. Zero elements or
        /// more than one give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(ParserSymbols.ZSymbol, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Requires a `DotType` form. Its arguments are walked by `EvaluateListTail`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return EvaluateListTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Matches the first argument as a `DotWithType` form through `EvaluateBoundElement`, which
        /// binds `Ctrl`. The remaining arguments are then handled by flat-mapping delayed call 36
        /// over the frames from that match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            Flowable head = EvaluateBoundElement(exp.car, cframe, env, globals);
            object[] pars = new object[] { exp.cdr, env, globals };
            return head.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 36, pars));
        }

        /// <summary>
        /// Accepts a list of exactly one element and matches it as an `IdType` form through
        /// `EvaluateElementForm`. For `(e)`, `e` is checked; `()` and `(e f)` fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;
            return EvaluateElementForm(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Requires an `IdType` form and passes its arguments to `MatchElementKeyword`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return MatchElementKeyword(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Compares against `ControlNameTable.TooltipTextName`, a different member from the
        /// `ToolTipTextName` used by `MatchTrailingKeyword` and `MatchFinalKeyword`. It succeeds
        /// only for a single `equalp` argument and returns the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp((Sexp)ControlNameTable.TooltipTextName))
                return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Requires a `DotWithType` form with exactly one argument, which `BindElementValue` binds
        /// to `Ctrl`. For `(DotWithType v)`, `Ctrl` is bound to `v`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBoundElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotWithType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return BindElementValue(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The single element is bound to `Ctrl` and must be a `Flowable` at run time for the cast
        /// to succeed. Empty or longer lists fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(ParserSymbols.Ctrl, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Requires a `DotType` form and walks its arguments with `EvaluateOperandTail`. This
        /// mirrors `EvaluateListHead`, except that it continues with delayed call 35.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return EvaluateOperandTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// For `(a b)`: `a` must be a `DotWithType` form, matched through `EvaluateOperandValue`.
        /// Each frame produced is flat-mapped through delayed call 35 with `(b)`, `env` and
        /// `globals`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            Flowable head = EvaluateOperandValue(exp.car, cframe, env, globals);
            object[] pars = new object[] { exp.cdr, env, globals };
            return head.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 35, pars));
        }

        /// <summary>
        /// Accepts exactly one element and matches it as an `IdType` form through
        /// `EvaluateOperandForm`. Empty or longer lists fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;
            return EvaluateOperandForm(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Requires an `IdType` form and passes its arguments to `MatchOperandKeyword`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return MatchOperandKeyword(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds for exactly one argument `equalp` to `ControlNameTable.TooltipTextName`, the
        /// same member `MatchElementKeyword` uses. It returns the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp((Sexp)ControlNameTable.TooltipTextName))
                return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Requires a `DotWithType` form and binds its single argument to `Ctrl` through
        /// `BindOperandValue`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotWithType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return BindOperandValue(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Binds `Ctrl` to the one remaining element, as `BindElementValue` does. Zero elements or
        /// more than one give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(ParserSymbols.Ctrl, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// A third `AndAssignType` entry point. Its tail matches each leading element with
        /// `EvaluateFinalForm` and continues with delayed call 34.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFinalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.AndAssignType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return EvaluateFinalOperandTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// For `(a b)`: `a` is matched by `EvaluateFinalForm`, and the frames it yields are
        /// flat-mapped through delayed call 34 with `(b)`, `env` and `globals`. An empty list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFinalOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            Flowable head = EvaluateFinalForm(exp.car, cframe, env, globals);
            object[] pars = new object[] { exp.cdr, env, globals };
            return head.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 34, pars));
        }

        /// <summary>
        /// Binds `ZSymbol` to the single remaining element, matching `BindLeadingForm` and
        /// `BindListHead`. Zero elements or more than one yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(ParserSymbols.ZSymbol, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Requires a `DotType` form and passes its argument list to `m224930`, along with the
        /// current frame, `env` and `globals`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFinalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotType);
            if (ReferenceEquals(exp, null))
                return KStream.theEmptyStream;
            return m224930(((Compound)exp).cdr, cframe, env, globals);
        }
    }

}
