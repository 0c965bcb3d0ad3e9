/*
 * Runs one of four small rule closures, chosen by closureid, each of which first matches the
 * argument list against a pattern and only on a match runs a body in the closure's environment
 * extended with the bound names. A pattern reports a match by returning a Frame and a mismatch by
 * returning KStream.theEmptyStream, which apply tests by reference. Closure 1 builds its condition
 * in two stages joined by flatmap, coming back into this class through call with a label and the
 * saved environment and globals. When the pattern fails, apply returns the empty stream, returns
 * the caller's symbol, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    /// <summary>
    /// Serializable closure; getcopy rebuilds it against another environment keeping only
    /// closureid, so the copy runs the same rule.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure8 : ClosureAtom
    {
        /// <summary>
        /// Label under which call sends a flatmapped value to ReduceConstantCondition, the second
        /// stage of closure 1's condition.
        /// </summary>
        private const int ReduceConstantConditionLabel = 0;
        /// <summary>
        /// Label under which call sends each value of closure 1's first test to ReduceCondition.
        /// </summary>
        private const int ReduceConditionLabel = 1;

        /// <summary>
        /// Picks which of the four rules apply runs (0 to 3); any other value leaves both bindings
        /// and result null, so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only cid and env are kept.
        /// </summary>
        public SpecialFormClosure8(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Pattern for closure 3: matches exactly one argument (a non-empty list whose tail is nil)
        /// and binds it to Id; e.g. (x) binds Id to x, while () or (x y) give the empty stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.Id, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 3: calls the ToResRefAsType procedure with the list (Id FALSE), passing
        /// null as the caller expression.
        /// </summary>
        public Flowable ApplyWithFalseArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ToResRefAsType).apply(
                env.lookupVariable(Symbols.Id).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)),
                null, globals);
        }

        /// <summary>
        /// Pattern for closure 2: needs a list of length exactly 2, binding Id to the first element
        /// and IsForcedToComInterop to the second.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(Symbols.Id, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.IsForcedToComInterop, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 2; the steps must run in this order because each later step reads
        /// TempType, which is defined here from IdToType applied to Id and forced at once.
        /// </summary>
        public Flowable EvaluateAndCollect(Environment env, Globals globals)
        {
            Flowable tempType = env.lookupVariable(Symbols.IdToType).apply(
                env.lookupVariable(Symbols.Id).crossCons(Compound.nil), null, globals);
            ((Sexp)env.defineVariable(Symbols.TempType, tempType)).forceAllSolutions();

            // Fetches the SetRequiresAClass method of the TempType object and calls it with the
            // single argument TRUE; its result is only forced, not returned.
            Flowable setRequiresAClass = MUtils.the_sexecuting(Symbols.SetRequiresAClass, env.lookupVariable(Symbols.TempType));
            // The (TRUE) argument list is built on first use and kept in a shared slot, so later
            // calls reuse the same Compound.
            Compound trueArguments = UpgradeSymbols.CompoundSlot61;
            if (ReferenceEquals(trueArguments, null))
            {
                trueArguments = new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil);
                UpgradeSymbols.CompoundSlot61 = trueArguments;
            }
            setRequiresAClass.apply(trueArguments, null, globals).forceAllSolutions();

            Flowable comInterop;
            // A FALSE second argument skips ForceToComInterop and uses TRUE, which is only forced;
            // any other value calls ForceToComInterop on TempType with no arguments.
            if (ReferenceEquals(env.lookupVariable(Symbols.IsForcedToComInterop).getHead(), Globals.FALSE))
            {
                comInterop = Globals.TRUE;
            }
            else
            {
                comInterop = MUtils.the_sexecuting(Symbols.ForceToComInterop, env.lookupVariable(Symbols.TempType))
                    .apply((Compound)Compound.nil, null, globals);
            }
            comInterop.forceAllSolutions();

            // The returned value is TypeToIdRes applied to ToResult of TempType; the COM-interop
            // step is not part of it.
            Flowable result = env.lookupVariable(Symbols.ToResult).apply(
                env.lookupVariable(Symbols.TempType).crossCons(Compound.nil), null, globals);
            return env.lookupVariable(Symbols.TypeToIdRes).apply(result.crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Pattern for closure 1: exactly one argument that AMHelper.isType accepts as Vb6Ref,
        /// bound to Reference; anything else gives the empty stream.
        /// </summary>
        public Flowable BindTypedArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            if (!AMHelper.isType(Symbols.Vb6Ref, exp.car, env, globals))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(Symbols.Reference, exp.car));
            return frame;
        }

        /// <summary>
        /// Body of closure 1: works out (included AND IsToActivex(Reference)) OR
        /// IsAFunctionOrPropWithArgs(Reference), where included tests whether the complete name of
        /// Reference, from the SymbolTable object, is listed under IsAPropValueByRef in
        /// PropertiesTable.
        /// </summary>
        public Flowable EvaluateTypedCondition(Environment env, Globals globals)
        {
            Flowable completeName = MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable))
                .apply(env.lookupVariable(Symbols.Reference).crossCons(Compound.nil), null, globals);
            Flowable includes = env.lookupVariable(Symbols.HashMultiElemIncludes).apply(
                env.lookupVariable(Symbols.IsAPropValueByRef).crossCons(
                    completeName.crossCons(env.lookupVariable(Symbols.PropertiesTable).crossCons(Compound.nil))),
                null, globals);

            Flowable condition;
            // When the name is not included, IsToActivex is never called and FALSE goes straight
            // to ReduceCondition.
            if (ReferenceEquals(includes.getHead(), Globals.FALSE))
            {
                condition = Globals.FALSE;
            }
            else
            {
                condition = env.lookupVariable(Symbols.IsToActivex).apply(
                    env.lookupVariable(Symbols.Reference).crossCons(Compound.nil), null, globals);
            }

            // Each value of condition goes to ReduceCondition through call, with env and globals
            // stored in the state array in that order, which the casts in call depend on.
            return condition.flatmap(new GenericInternalFunction(this, ReduceConditionLabel, new object[] { env, globals }));
        }

        /// <summary>
        /// First reduction stage: a symbolic value throws, any non-FALSE value is the answer, and
        /// FALSE moves on to the second test; e.g. included FALSE gives condition FALSE, so the
        /// answer becomes whatever IsAFunctionOrPropWithArgs yields.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (!ReferenceEquals(arg, Globals.FALSE))
            {
                return arg;
            }

            Flowable withArguments = env.lookupVariable(Symbols.IsAFunctionOrPropWithArgs).apply(
                env.lookupVariable(Symbols.Reference).crossCons(Compound.nil), null, globals);
            return withArguments.flatmap(new GenericInternalFunction(this, ReduceConstantConditionLabel, new object[] { env, globals }));
        }

        /// <summary>
        /// Second stage: throws on a symbolic value and otherwise passes the value on; the FALSE
        /// branch returns the same Globals.FALSE object that arg already is.
        /// </summary>
        public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (ReferenceEquals(arg, Globals.FALSE))
            {
                return Globals.FALSE;
            }
            return arg;
        }

        /// <summary>
        /// Pattern for closure 0: accepts exactly one argument of any kind and binds nothing,
        /// giving an empty frame.
        /// </summary>
        public Flowable ValidateNoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 0: the result is FALSE whatever the argument was.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        /// <summary>
        /// Callback from GenericInternalFunction: state[0] must be the Environment and state[1] the
        /// Globals; an unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case ReduceConditionLabel:
                    result = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case ReduceConstantConditionLabel:
                    result = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Entry point; exp is the caller's expression and is used only when the pattern fails.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 3:
                    bindings = BindFirstArgument(args, env, globals);
                    // The frame from a matching pattern is taken from the head of the returned
                    // value and adjoined to the closure's env, so the body can look up the bound
                    // names.
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                    {
                        result = ApplyWithFalseArgument(env.adjoin((Frame)bindings.getHead()), globals);
                    }
                    break;
                case 2:
                    bindings = BindTwoArguments(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                    {
                        result = EvaluateAndCollect(env.adjoin((Frame)bindings.getHead()), globals);
                    }
                    break;
                case 1:
                    bindings = BindTypedArgument(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                    {
                        result = EvaluateTypedCondition(env.adjoin((Frame)bindings.getHead()), globals);
                    }
                    break;
                case 0:
                    bindings = ValidateNoArguments(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                    {
                        result = ReturnFalse(env.adjoin((Frame)bindings.getHead()), globals);
                    }
                    break;
            }

            // On a failed pattern: the CallXOperator symbol gets the empty stream, any other
            // symbol is returned unchanged, and anything else throws OutOfTheLanguageException;
            // CallXOperator is tested first.
            if (ReferenceEquals(bindings, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, Symbols.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid but is bound to the given env; globals are passed as null,
        /// which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure8(closureid, env, null);
        }
    }
}
