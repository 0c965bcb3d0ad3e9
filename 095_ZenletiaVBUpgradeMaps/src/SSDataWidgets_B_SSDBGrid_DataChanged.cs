/*
 * Maps grid control members to upgrade results by pattern matching argument lists held as
 * s-expressions. The data-changed map reads the expression bound in its environment and tries two
 * shapes in order. A two-argument dot form is rewritten into a call of the function bound to
 * DotKeyword. An and-assign form whose first argument is a dot pair is reported through the
 * not-upgraded logger. Each match step returns either a stream holding one frame of bindings or
 * the shared empty stream, and flatmap continuations re-enter through call with a numeric label.
 * The four property maps bind their single argument, throw when the count is not one, and pass a
 * lazily cached one-symbol list to the not-upgraded logger function.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure that turns a data-changed expression into either a rewritten dot call or a
    /// not-upgraded log entry; any other shape yields the empty compound.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_SSDBGrid_DataChanged : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_DataChanged(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Binds the incoming arguments to the expression symbol through mmpat, on top of the
        /// closure's captured environment, then hands that environment to RunHandler.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);

            return RunHandler(env, globals);
        }

        public Flowable RunHandler(Environment env, Globals globals)
        {
            // Only the head of the expression binding is matched against the two shapes below.
            Sexp Abstract = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();

            Flowable tmp1_fork_1;
            Frame tmp1_subst_1 = PairFrame.nil;
            // The dot shape is tried first. A result equal to the shared empty stream means no
            // match, so the and-assign shape is tried only when the dot shape fails. Both attempts
            // start from an empty frame.
            bool tmp1_cond_1 = (tmp1_fork_1 = MatchHeadForm(Abstract, tmp1_subst_1, env, globals)) == KStream.theEmptyStream;
            if (!tmp1_cond_1)
            {
                // Adjoining the match frame makes X and Y visible to the lookups that build the
                // result.
                env = env.adjoin((Frame)tmp1_fork_1.getHead());

                Compound tmp1_list;
                // The one-element list holding the data-changed symbol is built on first use and
                // stored in UpgradeMappings, so later calls reuse the same instance.
                if (UpgradeMappings.DataChangedList != null)
                {
                    tmp1_list = UpgradeMappings.DataChangedList;
                }
                else
                {
                    tmp1_list = new Compound(UpgradeMappings.DataChangedSymbol, Compound.nil);
                    UpgradeMappings.DataChangedList = tmp1_list;
                }

                // Builds the list (ToResult(X), Id(cached list)) and applies the DotKeyword
                // function to it. For a head (Dot a b), X is a and Y is b. Y is not used here, so
                // the result is the dot call over ToResult(a) and Id of the cached list.
                return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(tmp1_list, null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // Fallback shape: an and-assign form whose arguments are exactly a dot pair and
                // one more value. For example, (AndAssign (Dot a b) c) binds X=a, Y=b and Z=c, and
                // also binds the expression symbol to the whole form.
                tmp1_cond_1 = (tmp1_fork_1 = MatchAndBind(Abstract, tmp1_subst_1, env, globals)) == KStream.theEmptyStream;
                if (!tmp1_cond_1)
                {
                    env = env.adjoin((Frame)tmp1_fork_1.getHead());

                    // Passes the data-changed call symbol together with the expression binding to
                    // the not-upgraded logger instead of producing a rewrite.
                    return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(UpgradeMappings.DataChangedCallSymbol.crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(Compound.nil)), null, globals);
                }
                else
                {
                    tmp1_fork_1 = PairFrame.nil;
                    // Neither shape matched, so this map contributes an empty list rather than
                    // throwing.
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Chains the argument-list match to AddValueBinding through label 1. The head, environment
        /// and globals travel in the state array because the continuation receives only the frame.
        /// </summary>
        public Flowable MatchAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp2 = null;
            tmp2 = MatchArgumentList(exp, cframe, env, globals);
            return tmp2.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Extends the frame with a binding of the expression symbol to the whole matched form and
        /// returns that frame as the result.
        /// </summary>
        public Flowable AddValueBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            var val = new Binding(SymbolCatalog.ExpressionSymbol, exp);
            cframe = cframe.addBinding(val); return cframe;
        }

        public Flowable MatchArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp3_fork_1 = null;
            // The check returns null when exp is not an and-assign form. Otherwise the cdr of its
            // result is the argument list that follows the functor.
            bool tmp3_cond_1 = (tmp3_fork_1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null;
            if (tmp3_cond_1)
            {
                return MatchEachArgument(((Compound)tmp3_fork_1).cdr, cframe, env, globals);

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument as a dot pair, then continues with label 0, so the rest of
        /// the list must hold exactly one element. An empty argument list fails at once.
        /// </summary>
        public Flowable MatchEachArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool tmp4 = exp != Compound.nil;
            if (tmp4)
            {
                Flowable tmp5 = null;
                tmp5 = MatchPairForm(exp.car, cframe, env, globals);
                return tmp5.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Fails for an empty rest and for a rest of two or more elements, so (AndAssign (Dot a
            // b)) and (AndAssign (Dot a b) c d) both fail. Only a single remaining element is
            // bound to Z.
            bool tmp6 = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!tmp6)
            {
                var val = new Binding(SymbolCatalog.ZSymbol, exp.car);
                cframe = cframe.addBinding(val); return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the same dot-form check as MatchHeadForm, but to the first and-assign argument.
        /// On success, BindPairOfValues binds X and Y.
        /// </summary>
        public Flowable MatchPairForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp7_fork_1 = null;
            bool tmp7_cond_1 = (tmp7_fork_1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null;
            if (tmp7_cond_1)
            {
                return BindPairOfValues(((Compound)tmp7_fork_1).cdr, cframe, env, globals);

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindPairOfValues(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The dot form must carry exactly two arguments; (Dot a) and (Dot a b c) both give the
            // empty stream.
            bool tmp8 = exp.Length() == 2;
            if (tmp8)
            {
                var val_1 = new Binding(SymbolCatalog.XSymbol, exp.car);
                cframe = cframe.addBinding(val_1);
                exp = exp.cdr;

                var val_2 = new Binding(SymbolCatalog.YSymbol, exp.car);
                cframe = cframe.addBinding(val_2);
                exp = exp.cdr;
                return cframe;

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks that the head is a dot form and passes its arguments to BindTwoValues; any other
        /// head produces the empty stream.
        /// </summary>
        public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp9_fork_1 = null;
            bool tmp9_cond_1 = (tmp9_fork_1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null;
            if (tmp9_cond_1)
            {
                return BindTwoValues(((Compound)tmp9_fork_1).cdr, cframe, env, globals);

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindTwoValues(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds X to the first argument and Y to the second, threading the frame through each
            // addBinding. Any count other than two fails.
            bool tmp10 = exp.Length() == 2;
            if (tmp10)
            {
                var val = new Binding(SymbolCatalog.XSymbol, exp.car);
                cframe = cframe.addBinding(val);
                exp = exp.cdr;

                var val_1 = new Binding(SymbolCatalog.YSymbol, exp.car);
                cframe = cframe.addBinding(val_1);
                exp = exp.cdr;
                return cframe;

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation entry for flatmap, and arg is the frame produced by the previous step.
        /// Label 1 resumes MatchAndBind with state (head, env, globals). Label 0 resumes
        /// MatchEachArgument with state (remaining list, env, globals). Any other label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable ret = null;

           switch (label)
            {
                case (1):
                    ret = AddValueBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (0):
                    ret = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return ret;
         }
    }
}

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure for a grid property with no upgrade: it takes exactly one argument and logs it as
    /// not upgraded, tagged with its own cached symbol list.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_SSDBGrid_AllowColumnShrinking : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_AllowColumnShrinking(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            Flowable env_get = BindColumnArgument(args, env, globals);
            // An argument count other than one gives the empty stream, which becomes an exception
            // here rather than an empty result.
            if (env_get == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            // The binding frame is layered on the closure's captured environment, not on the local
            // env passed to the binder above.
            env = this.env.adjoin((Frame)env_get.getHead());

            // The list is created once and kept in UpgradeMappings, so every call passes the same
            // one-element list.
            Compound name_list;
            if (UpgradeMappings.AllowColumnShrinkingList != null)
            {
                name_list = UpgradeMappings.AllowColumnShrinkingList;
            }
            else
            {
                name_list = new Compound(UpgradeMappings.AllowColumnShrinkingSymbol, Compound.nil);
                UpgradeMappings.AllowColumnShrinkingList = name_list;
            }

            // The segment of the cached list, appended to nil, is passed to the logger function.
            // The value that call returns is then applied to a list holding the bound argument E.
            return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(name_list, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable BindColumnArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // True for no arguments or more than one. A single argument such as (x) binds E to x.
            bool cond = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!cond)
            {
                var val = new Binding(SymbolCatalog.ESymbol, exp.car);
                cframe = cframe.addBinding(val); return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Same single-argument not-upgraded mapping as the column-shrinking closure, keyed to its own
    /// cache field and symbol.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_SSDBGrid_AllowGroupShrinking : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_AllowGroupShrinking(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            Flowable env_get = BindGroupArgument(args, env, globals);
            if (env_get == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            env = this.env.adjoin((Frame)env_get.getHead());

            // This cache field is separate from the column-shrinking one, so each property keeps
            // its own list.
            Compound name_list;
            if (UpgradeMappings.AllowGroupShrinkingList != null)
            {
                name_list = UpgradeMappings.AllowGroupShrinkingList;
            }
            else
            {
                name_list = new Compound(UpgradeMappings.AllowGroupShrinkingSymbol, Compound.nil);
                UpgradeMappings.AllowGroupShrinkingList = name_list;
            }

            return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(name_list, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable BindGroupArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Accepts only a one-element argument list; the element becomes E.
            bool cond = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!cond)
            {
                var val = new Binding(SymbolCatalog.ESymbol, exp.car);
                cframe = cframe.addBinding(val); return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Same single-argument not-upgraded mapping, here for group sizing with its own cached list.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_SSDBGrid_AllowGroupSizing : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_AllowGroupSizing(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            Flowable env_get = BindGroupSizingArgument(args, env, globals);
            if (env_get == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            env = this.env.adjoin((Frame)env_get.getHead());

            Compound name_list;
            if (UpgradeMappings.AllowGroupSizingList != null)
            {
                name_list = UpgradeMappings.AllowGroupSizingList;
            }
            else
            {
                name_list = new Compound(UpgradeMappings.AllowGroupSizingSymbol, Compound.nil);
                UpgradeMappings.AllowGroupSizingList = name_list;
            }

            // The logger is applied twice in sequence: first to the segment of the cached list,
            // then to the list holding E.
            return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(name_list, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable BindGroupSizingArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool cond = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!cond)
            {
                var val = new Binding(SymbolCatalog.ESymbol, exp.car);
                cframe = cframe.addBinding(val); return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Same single-argument not-upgraded mapping, here for the divider type with its own cached
    /// list.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_SSDBGrid_DividerType : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_DividerType(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            Flowable env_get = BindDividerArgument(args, env, globals);
            if (env_get == KStream.theEmptyStream)
            {
                // Reached for zero or several arguments, because BindDividerArgument binds only a
                // single one.
                throw new System.Exception("Map out the language");
            }
            env = this.env.adjoin((Frame)env_get.getHead());

            Compound name_list;
            if (UpgradeMappings.DividerTypeList != null)
            {
                name_list = UpgradeMappings.DividerTypeList;
            }
            else
            {
                name_list = new Compound(UpgradeMappings.DividerTypeSymbol, Compound.nil);
                UpgradeMappings.DividerTypeList = name_list;
            }

            // As in the other property maps, the result is whatever the logger's returned function
            // yields for (E).
            return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(name_list, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable BindDividerArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool cond = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!cond)
            {
                var val = new Binding(SymbolCatalog.ESymbol, exp.car);
                cframe = cframe.addBinding(val); return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
