/*
 * Rewrites calls to a popup-menu routine by matching the argument list against one of four
 * patterns, chosen by `closureid`, and building a replacement expression. `apply` runs the
 * pattern's matcher, which yields a `Frame` of bindings or the empty stream. On a match, it runs
 * the paired builder in `env` extended with that frame. The builders read the bound names back
 * through `lookupVariable`. The four-or-more-argument form also evaluates its default-coordinate
 * tests lazily: the alternatives are deferred as `GenericPromise` objects and resumed through
 * `call` labels 0 and 1. When no pattern matches, the result depends on `exp`: the empty stream,
 * `exp` itself, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    /// <summary>
    /// A closure atom whose behaviour is fixed by `closureid` at construction, so one class serves
    /// four argument shapes. The environment passed to the constructor goes to the base class and
    /// is read here as `env`.
    /// </summary>
    [Serializable]
    public class PopupMenuClosure : ClosureAtom
    {
        /// <summary>
        /// Accepts exactly two arguments, e.g. `(m f)` gives the frame `{Menu=m, Flags=f}`. Any
        /// other length yields the empty stream, which `apply` treats as no match.
        /// </summary>
        public Flowable MatchMenuFlags(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp.Length() == 2)
            {
                // Each binding takes the current head, then `exp` advances one cell, so the
                // bindings follow argument order.
                result = result.addBinding(new Binding(SymbolCatalog.Menu, (Flowable)exp.car));exp = (Compound)exp.cdr;
                result = result.addBinding(new Binding(SymbolCatalog.Flags, (Flowable)exp.car));exp = (Compound)exp.cdr;
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds a call to the function bound to `MigratePopup` with four arguments: `Menu`,
        /// `Flags`, and `DefaultArgument` twice. The two missing coordinates are filled with the
        /// default marker.
        /// </summary>
        public Flowable MigrateMenuFlags(Environment env, Globals globals)
        {
            // `crossCons` chains build the argument list right to left, ending in `Compound.nil`.
            // This gives `(Menu Flags Default Default)`.
            return env.lookupVariable(SymbolCatalog.MigratePopup).apply(env.lookupVariable(SymbolCatalog.Menu).crossCons(env.lookupVariable(SymbolCatalog.Flags).crossCons(((Sexp)VisualBasicNameTable.DefaultArgument).crossCons(((Sexp)VisualBasicNameTable.DefaultArgument).crossCons(((Flowable)Compound.nil))))), null, globals);
        }
        /// <summary>
        /// The three-argument form, e.g. `(m f x)` gives `{Menu=m, Flags=f, XSymbol=x}`. The length
        /// must be exactly 3, or the empty stream is returned.
        /// </summary>
        public Flowable MatchMenuFlagsX(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp.Length() == 3)
            {
                result = result.addBinding(new Binding(SymbolCatalog.Menu, (Flowable)exp.car));exp = (Compound)exp.cdr;
                result = result.addBinding(new Binding(SymbolCatalog.Flags, (Flowable)exp.car));exp = (Compound)exp.cdr;
                result = result.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));exp = (Compound)exp.cdr;
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same as the two-argument builder, but the bound `XSymbol` takes the third slot, so only
        /// the fourth argument is defaulted.
        /// </summary>
        public Flowable MigrateMenuFlagsX(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.MigratePopup).apply(env.lookupVariable(SymbolCatalog.Menu).crossCons(env.lookupVariable(SymbolCatalog.Flags).crossCons(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Sexp)VisualBasicNameTable.DefaultArgument).crossCons(((Flowable)Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Needs at least four arguments, checked one cell at a time. An empty list at any of the
        /// first four steps returns the empty stream. Whatever follows the fourth argument is kept
        /// as a segment. For example, `(m f x y a b)` binds `Menu`, `Flags`, `XSymbol` and
        /// `YSymbol`, with `DefaultMenu` holding `(a b)`.
        /// </summary>
        public Flowable MatchMenuFlagsXY(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            bool flag = exp != Compound.nil;if (flag)
            {
                result = result.addBinding(new Binding(SymbolCatalog.Menu, (Flowable)exp.car));exp = (Compound)exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            flag = exp != Compound.nil;if (flag)
            {
                result = result.addBinding(new Binding(SymbolCatalog.Flags, (Flowable)exp.car));exp = (Compound)exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            flag = exp != Compound.nil;if (flag)
            {
                result = result.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));exp = (Compound)exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            flag = exp != Compound.nil;if (flag)
            {
                result = result.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable)exp.car));exp = (Compound)exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // `exp` now points at the tail after the fourth argument. With exactly four arguments
            // this tail is `Compound.nil`.
            return (this.BindDefaultMenu(exp, exp, result, env, globals));
        }
        /// <summary>
        /// Binds `DefaultMenu` to a `SegmentAtom` running from `exp` to `Compound.nil`, so it
        /// covers every remaining argument. The extended frame is returned as the match result.
        /// </summary>
        public Flowable BindDefaultMenu(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(SymbolCatalog.DefaultMenu, new SegmentAtom((Compound)exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Builds the full rewrite in order, and later steps read variables that earlier steps
        /// define. First, a non-empty `DefaultMenu` segment is logged. Then `ContextMenuName` is
        /// defined from `AddPopupComponent`, then `NewX` and `NewY`. Finally a call expression
        /// using all three is returned.
        /// </summary>
        public Flowable MigrateMenuFlagsXY(Environment env, Globals globals)
        {
            // `ex` is `TRUE` only when `IsEmptySegment` returns `FALSE` for `DefaultMenu`, meaning
            // extra arguments were passed. In that case the next statement applies `LogEwi` to
            // `LogPopupDefaultMenu`; otherwise it evaluates to `TRUE` and does nothing. Each
            // following statement is forced with `forceAllSolutions`, so its definitions happen
            // before anything reads them. Each coordinate is replaced by a dotted access built
            // from the `PositionSourceName`/`PositionMemberName` funcall and the axis member name
            // when it was defaulted. Otherwise it comes from `ComputeX` or `ComputeY`. The
            // one-element name lists are built once and cached in static fields on
            // `VisualBasicNameTable`.
            Flowable ex = (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.DefaultMenu).crossCons(((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE) ? ((Flowable)Globals.FALSE) : ((Flowable)Globals.TRUE);
            ((ex.getHead()) == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogPopupDefaultMenu).crossCons(((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ContextMenuName, env.lookupVariable(SymbolCatalog.AddPopupComponent).apply(env.lookupVariable(SymbolCatalog.Menu).crossCons(((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.NewX, (this.IsDefaultX(env, globals).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.PositionSourceNameList != null) ? VisualBasicNameTable.PositionSourceNameList : (VisualBasicNameTable.PositionSourceNameList = new Compound((Sexp)VisualBasicNameTable.PositionSourceName, ((Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.PositionMemberNameList != null) ? VisualBasicNameTable.PositionMemberNameList : (VisualBasicNameTable.PositionMemberNameList = new Compound((Sexp)VisualBasicNameTable.PositionMemberName, ((Compound)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.XMemberNameList != null) ? VisualBasicNameTable.XMemberNameList : (VisualBasicNameTable.XMemberNameList = new Compound((Sexp)VisualBasicNameTable.XMemberName, ((Compound)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals) : this.ComputeX(env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.NewY, (this.IsDefaultY(env, globals).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.PositionSourceNameList != null) ? VisualBasicNameTable.PositionSourceNameList : (VisualBasicNameTable.PositionSourceNameList = new Compound((Sexp)VisualBasicNameTable.PositionSourceName, ((Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.PositionMemberNameList != null) ? VisualBasicNameTable.PositionMemberNameList : (VisualBasicNameTable.PositionMemberNameList = new Compound((Sexp)VisualBasicNameTable.PositionMemberName, ((Compound)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.YMemberNameList != null) ? VisualBasicNameTable.YMemberNameList : (VisualBasicNameTable.YMemberNameList = new Compound((Sexp)VisualBasicNameTable.YMemberName, ((Compound)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals) : this.ComputeY(env, globals))).forceAllSolutions();
            // Produces a call on the dotted access `ContextMenuName.ShowMethodName`, passing
            // `ShowOwnerName`, `NewX` and `NewY` in that order. This call expression is the
            // rewrite result.
            return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.ContextMenuName).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.ShowMethodNameList != null) ? VisualBasicNameTable.ShowMethodNameList : (VisualBasicNameTable.ShowMethodNameList = new Compound((Sexp)VisualBasicNameTable.ShowMethodName, ((Compound)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.ShowOwnerNameList != null) ? VisualBasicNameTable.ShowOwnerNameList : (VisualBasicNameTable.ShowOwnerNameList = new Compound((Sexp)VisualBasicNameTable.ShowOwnerName, ((Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NewX).crossCons(env.lookupVariable(SymbolCatalog.NewY).crossCons(((Flowable)Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Reports `TRUE` when the bound Y argument counts as a default: either it is `equalp` to
        /// `DefaultArgument`, or it passes the `DefaultValueTag` functor check with no arguments
        /// after it. Only the identity of the match result is tested, not its bindings.
        /// </summary>
        public Flowable IsDefaultY(Environment env, Globals globals)
        {
            Sexp exp = ((Sexp)env.lookupVariable(SymbolCatalog.YSymbol).getHead());
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // A match is any result other than the `KStream.theEmptyStream` object.
            if (!((result = (this.MatchDefaultY(exp, cframe, env, globals))) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Tries the two ways of being a default as alternatives. The direct comparison runs now,
        /// and the functor form is wrapped in a promise with label 1. `call` maps label 1 to
        /// `ContinueDefaultY` with the saved expression, frame, environment and globals.
        /// </summary>
        public Flowable MatchDefaultY(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oldframe = cframe;
            Flowable result = null;
            result = (this.MatchDefaultYArgument(exp, cframe, env, globals));
            return result.interleave(new GenericPromise(this, 1, new object[] { ((Sexp)exp), oldframe, env, globals }));
        }
        /// <summary>
        /// Resumption point for the deferred alternative created in `MatchDefaultY`. It runs only
        /// the functor test.
        /// </summary>
        public Flowable ContinueDefaultY(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (this.MatchDefaultYFunctor(exp, cframe, env, globals));
        }
        /// <summary>
        /// Succeeds with the unchanged frame when `exp` is structurally equal to `DefaultArgument`,
        /// and returns the empty stream otherwise.
        /// </summary>
        public Flowable MatchDefaultYArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)VisualBasicNameTable.DefaultArgument))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchDefaultYFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // `exp` is replaced by the helper's result. A non-null result is treated as a compound
            // whose `cdr` holds the arguments after the `DefaultValueTag` functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.DefaultValueTag))) != null)
            {
                return (this.MatchDefaultYFunctorArgs(((Compound)exp).cdr, cframe, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only an empty argument list is accepted, so the tagged form must carry no arguments to
        /// count as a default.
        /// </summary>
        public Flowable MatchDefaultYFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == (Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the non-default Y expression: a funcall of `ConvertYName` on the bound `YSymbol`,
        /// forced to the type built by `SingleTag`. The expression is stored in `ResultY`. When
        /// `GenerateCSharp` is anything but `FALSE`, `ResultY` is then rewritten as a cast to the
        /// type built by `IntegerMarker`.
        /// </summary>
        public Flowable ComputeY(Environment env, Globals globals)
        {
            Environment targetEnv = env;
            SymbolAtom resultName = SymbolCatalog.ResultY;
            // `defineVariable` on the next line must run before the conditional `setVariable`,
            // because the cast branch reads `ResultY` back.
            Flowable resultValue = env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.ConvertYNameList != null) ? VisualBasicNameTable.ConvertYNameList : (VisualBasicNameTable.ConvertYNameList = new Compound((Sexp)VisualBasicNameTable.ConvertYName, ((Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.SingleTag).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.YSymbol).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals);
            ((Sexp)targetEnv.defineVariable(resultName, resultValue)).forceAllSolutions();
            ((env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.ResultY, env.lookupVariable(SymbolCatalog.CastMarker).apply(env.lookupVariable(SymbolCatalog.ResultY).crossCons(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
            // The value is read from the environment rather than from `resultValue`, so the cast
            // is included when the C# flag is set.
            return env.lookupVariable(SymbolCatalog.ResultY);
        }
        /// <summary>
        /// The X counterpart of `IsDefaultY`. It gives `TRUE` when the bound X argument is
        /// `DefaultArgument` or a bare `DefaultValueTag` form.
        /// </summary>
        public Flowable IsDefaultX(Environment env, Globals globals)
        {
            Sexp exp = ((Sexp)env.lookupVariable(SymbolCatalog.XSymbol).getHead());
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if (!((result = (this.MatchDefaultX(exp, cframe, env, globals))) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        public Flowable MatchDefaultX(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oldframe = cframe;
            Flowable result = null;
            result = (this.MatchDefaultXArgument(exp, cframe, env, globals));
            // The deferred alternative uses label 0, which `call` routes to `ContinueDefaultX`.
            return result.interleave(new GenericPromise(this, 0, new object[] { ((Sexp)exp), oldframe, env, globals }));
        }
        public Flowable ContinueDefaultX(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (this.MatchDefaultXFunctor(exp, cframe, env, globals));
        }
        /// <summary>
        /// A direct structural comparison with the default marker. The frame passes through
        /// unchanged on success.
        /// </summary>
        public Flowable MatchDefaultXArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(((Sexp)VisualBasicNameTable.DefaultArgument))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds only for a `DefaultValueTag` functor form whose argument list is empty. The
        /// argument check is delegated to `MatchDefaultXFunctorArgs`.
        /// </summary>
        public Flowable MatchDefaultXFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolCatalog.DefaultValueTag))) != null)
            {
                return (this.MatchDefaultXFunctorArgs(((Compound)exp).cdr, cframe, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchDefaultXFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == (Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same steps as `ComputeY`, but for the X axis. The funcall uses `ConvertXName`, the
        /// result is stored in `ResultX`, and the result is cast when `GenerateCSharp` is not
        /// `FALSE`.
        /// </summary>
        public Flowable ComputeX(Environment env, Globals globals)
        {
            Environment targetEnv = env;
            SymbolAtom resultName = SymbolCatalog.ResultX;
            Flowable resultValue = env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicNameTable.ConvertXNameList != null) ? VisualBasicNameTable.ConvertXNameList : (VisualBasicNameTable.ConvertXNameList = new Compound((Sexp)VisualBasicNameTable.ConvertXName, ((Compound)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.SingleTag).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals);
            ((Sexp)targetEnv.defineVariable(resultName, resultValue)).forceAllSolutions();
            ((env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.ResultX, env.lookupVariable(SymbolCatalog.CastMarker).apply(env.lookupVariable(SymbolCatalog.ResultX).crossCons(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ResultX);
        }
        /// <summary>
        /// Matches exactly two arguments that are `equalp` to each other, e.g. `(a a)` gives
        /// `{XSymbol=a}`. Both `(a b)` and a three-element list yield the empty stream.
        /// </summary>
        public Flowable MatchSameArguments(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            bool flag = !(exp.Length() == 2);
            if (!(flag))
            {
                result = result.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));exp = (Compound)exp.cdr;
                // The first argument is read back from the frame just built and compared with the
                // second.
                flag = !(result.getBinding(SymbolCatalog.XSymbol).firstValue().equalp(exp.car));
                if (flag)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = (Compound)exp.cdr;
                    return result;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The equal-argument pattern always rewrites to `TRUE`.
        /// </summary>
        public Flowable SameArgumentsResult(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        #region Interface Methods
        
        /// <summary>
        /// Continuation entry for deferred work. The label picks the step, and `state` carries the
        /// arguments saved when the promise or function was created. Labels 0 and 1 resume the X
        /// and Y functor tests. Label 2 runs the four-argument builder for one frame. Any other
        /// label returns `null`.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 2:
                    // `arg` is a match result whose head is the binding frame. The extended
                    // environment is kept in the static `InternalFunction.addjoinresult` before
                    // use.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return (this.MigrateMenuFlagsXY(InternalFunction.addjoinresult, (Globals)state[0]));
                case 1:
                    return (this.ContinueDefaultY((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                case 0:
                    return (this.ContinueDefaultX((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
            }
            return result;
        }

        /// <summary>
        /// Selects the pattern that `apply` tries: 3 gives two arguments, 2 gives three, 1 gives
        /// four or more, and 0 gives two equal arguments.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// `globals` is not stored, which is why `getcopy` can pass `null`.
        /// </summary>
        public PopupMenuClosure(int cid, Environment env, Globals globals)
            : base((Environment)env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the selected matcher on `args`. On a match, the builder is evaluated in `env`
        /// adjoined with the match frame's head.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
           	Flowable ret = null;
            Flowable exptemp = null;

            switch (closureid)
            {
                case 3:
                    exptemp = MatchMenuFlags(args, env, globals);
                    if (exptemp != KStream.theEmptyStream)
                    {
                        ret = MigrateMenuFlags(env.adjoin((Frame)exptemp.getHead()), globals);
                    }
                    break;
                case 2:
                    exptemp = MatchMenuFlagsX(args, env, globals);
                    if (exptemp != KStream.theEmptyStream)
                    {
                        ret = MigrateMenuFlagsX(env.adjoin((Frame)exptemp.getHead()), globals);
                    }
                    break;
                case 1:
                    exptemp = MatchMenuFlagsXY(args, env, globals);
                    if (exptemp != KStream.theEmptyStream)
                    {
                        // For the four-argument form, `CallXOperator` as `exp` makes the builder
                        // run through `flatmap`. Each frame in the match stream is passed to
                        // `call` label 2, with `globals` saved in the state array.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            ret = MigrateMenuFlagsXY(env.adjoin((Frame)exptemp.getHead()), globals);
                        }
                        else
                        {
                            ret = exptemp.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    exptemp = MatchSameArguments(args, env, globals);
                    if (exptemp != KStream.theEmptyStream)
                    {
                        ret = SameArgumentsResult(env.adjoin((Frame)exptemp.getHead()), globals);
                    }
                    break;
            }

            // The no-match handling depends on `exp`. `CallXOperator` gets the empty stream, any
            // other symbol is returned unchanged, and anything else is rejected with
            // `OutOfTheLanguageException`.
            if (exptemp == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    ret = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // For a symbol, the unrewritten symbol itself becomes the result.
                    ret = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return ret;
        }

        /// <summary>
        /// Copies keep the same `closureid`, so a copy bound to another environment applies the
        /// same pattern.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PopupMenuClosure(closureid, env, null);
        }

        #endregion
    }
}
