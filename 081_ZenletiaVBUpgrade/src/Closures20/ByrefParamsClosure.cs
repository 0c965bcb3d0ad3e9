/*
 * Recomputes a procedure's parameter list from symbol-table lookups and applies FixByrefParameter
 * to parameter/definition pairs. Alongside this are pattern matchers for argument lists. apply
 * chooses one of five matcher/body pairs by closureid. Each matcher builds a Frame of bindings
 * from the call arguments, or returns theEmptyStream when they do not fit, and the body then runs
 * in the closure's environment extended with that frame. Deferred steps are
 * GenericInternalFunction and GenericPromise objects that carry an integer label and a state array
 * back into call, which routes each label to its continuation. FixParams, ComputeRelocatedParams,
 * BuildNewParams and SplitExtraParams pass intermediate values by defining and setting variables
 * in one shared environment, so they depend on running in that order on the same env.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.Closures20 {
    /// <summary>
    /// Closure whose behaviour is fixed by closureid. Instances with id 4 are created inside
    /// BuildNewParams and mapped over parameter/definition pairs, and getcopy rebinds the same id
    /// to another environment.
    /// </summary>
    [System.Serializable]
    public class ByrefParamsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matcher for closureid 3. It accepts exactly four arguments and binds them in order to
        /// FunRef, Params, IsWithoutMap and IsControlArray. Any other count returns theEmptyStream,
        /// which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixParamsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 4)
            {
                // Each binding takes the current car, and the following exp = exp.cdr moves to the
                // next argument, so binding order follows argument order.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FunRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsWithoutMap, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsControlArray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame itself is the success value; apply takes its head and adjoins it to
                // the closure's environment.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 3. It defines CompleteName, ResultingParams (initially the unchanged
        /// Params) and ToActivex in env, then evaluates an or-chain of conditions. ResultingParams
        /// is replaced by ComputeRelocatedParams only when that chain ends in something other than
        /// FALSE. ToActivex has to be defined first because ElseToActivex reads it, and because
        /// FixParam later finds it through the environment captured by the closures that
        /// BuildNewParams creates.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FixParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.CompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ResultingParams, env.lookupVariable(UpgradeSymbols.Params))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ToActivex, env.lookupVariable(UpgradeSymbols.IsToActivex).apply(env.lookupVariable(UpgradeSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The flatmap with label 18 starts an or-chain: IsWithoutMap, then ToActivex, then
            // IsFromActivexManagedTlb on the function's module, then IsFromUser, then
            // EventIsFromUser. Each Else step evaluates the next test only when the previous value
            // is FALSE, so the first non-FALSE value becomes the head. For example, IsWithoutMap
            // FALSE and ToActivex TRUE gives head TRUE, relocation runs, and the later tests are
            // never evaluated. Globals.TRUE in the FALSE branch is only a placeholder value that
            // is forced for no effect.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = env.lookupVariable(UpgradeSymbols.IsWithoutMap);
            ((object)x.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 18, new object[] { env, globals })).getHead() == (object)Globals.FALSE ? Globals.TRUE : env.setVariable(UpgradeSymbols.ResultingParams, ComputeRelocatedParams(env, globals))).forceAllSolutions();
            // The result is whatever ResultingParams holds after the chain: the original Params,
            // or the relocated list.
            return env.lookupVariable(UpgradeSymbols.ResultingParams);
        }
        /// <summary>
        /// Second link of the FixParams or-chain. A symbolic value cannot be decided here, so it
        /// raises UnknownErrorException. FALSE moves on to ToActivex and continues with label 17,
        /// and any other constant ends the chain as its result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElseToActivex(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            
            else
            {
                if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return env.lookupVariable(UpgradeSymbols.ToActivex).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 17, new object[] { env, globals }));
                }
                
                else
                {
                    return arg;
                }
            }
        }
        /// <summary>
        /// Third link of the chain. On FALSE it resolves the function's module through GetModule on
        /// SymbolTableStar, applies IsFromActivexManagedTlb to that module, and continues with
        /// label 16. A non-FALSE constant passes through unchanged and a symbolic one throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElseFromActivexManagedTlb(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            
            else
            {
                if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    // The module value is wrapped as a one-element argument list by crossCons onto
                    // Compound.nil, the same way every call in this class builds its argument
                    // lists.
                    return env.lookupVariable(UpgradeSymbols.IsFromActivexManagedTlb).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetModule, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 16, new object[] { env, globals }));
                }
                
                else
                {
                    return arg;
                }
            }
        }
        /// <summary>
        /// Fourth link of the chain. On FALSE it applies IsFromUser to FunRef and continues with
        /// label 15; otherwise it behaves like the earlier links.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElseFromUser(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            
            else
            {
                if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return env.lookupVariable(UpgradeSymbols.IsFromUser).apply(env.lookupVariable(UpgradeSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 15, new object[] { env, globals }));
                }
                
                else
                {
                    return arg;
                }
            }
        }
        /// <summary>
        /// Fifth link of the chain. On FALSE it applies EventIsFromUser to FunRef and finishes
        /// through label 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElseEventFromUser(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            
            else
            {
                if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return env.lookupVariable(UpgradeSymbols.EventIsFromUser).apply(env.lookupVariable(UpgradeSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 14, new object[] { env, globals }));
                }
                
                else
                {
                    return arg;
                }
            }
        }
        /// <summary>
        /// Closes the chain without adding a test. FALSE stays FALSE and any other constant is
        /// returned as is, so the chain's value is the last test's result; only the symbolic check
        /// still applies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElseFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            
            else
            {
                if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                
                else
                {
                    return arg;
                }
            }
        }
        /// <summary>
        /// Decides whether the parameter list needs rebuilding. It loads the argument definitions
        /// for FunRef through GetArgumentsInfo on SymbolTableStar, passes them through SegmentRest
        /// when IsControlArray is not FALSE, and replaces them with
        /// GetArgumentsInfoForRecursiveFunctions when IsNull on them is not FALSE. ArgsDefinition
        /// stays defined in env so that BuildNewParams and SplitExtraParams can read and overwrite
        /// it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeRelocatedParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ArgsDefinition, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetArgumentsInfo, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((object)env.lookupVariable(UpgradeSymbols.IsControlArray).getHead() == (object)Globals.FALSE ? Globals.TRUE : env.setVariable(UpgradeSymbols.ArgsDefinition, env.lookupVariable(UpgradeSymbols.SegmentRest).apply(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((object)env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : env.setVariable(UpgradeSymbols.ArgsDefinition, env.lookupVariable(UpgradeSymbols.GetArgumentsInfoForRecursiveFunctions).apply(env.lookupVariable(UpgradeSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // y inverts the HasParameterListByref test. FALSE in y means that test was not FALSE,
            // and that selects BuildNewParams in the return below; TRUE returns the original
            // Params untouched.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable y;
            if ((object)env.lookupVariable(UpgradeSymbols.HasParameterListByref).apply(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = Globals.FALSE;
                y = x;
            }
            
            else
            {
                y = Globals.TRUE;
            }
            return ((object)y.getHead() == (object)Globals.FALSE ? BuildNewParams(env, globals) : (env.lookupVariable(UpgradeSymbols.Params)));
        }
        /// <summary>
        /// Relocates the call's parameters with RelocateArguments, then brings the parameter and
        /// definition lists to the same length before pairing them. When there are more
        /// definitions, ArgsDefinition is cut with SegmentNthFirst to the parameter count. When
        /// there are more parameters, SplitExtraParams moves the surplus into ExtraParams. The two
        /// lists are then mapped pairwise through a closureid 4 closure that calls FixParam on each
        /// pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNewParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.RelocatedParams, env.lookupVariable(UpgradeSymbols.RelocateArguments).apply(env.lookupVariable(UpgradeSymbols.FunRef).crossCons(env.lookupVariable(UpgradeSymbols.Params).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ExtraParams, env.lookupVariable(UpgradeSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // a only records which trimming branch ran; it is forced for its side effect and then
            // dropped.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;
            // More definitions than relocated parameters. For example, 4 definitions and 2
            // parameters replace ArgsDefinition with SegmentNthFirst applied to 2 and
            // ArgsDefinition.
            if ((object)env.lookupVariable(UpgradeSymbols.GreaterThanSymbol).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.RelocatedParams).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Globals.FALSE) a = env.setVariable(UpgradeSymbols.ArgsDefinition, env.lookupVariable(UpgradeSymbols.SegmentNthFirst).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.RelocatedParams).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            else if ((object)env.lookupVariable(UpgradeSymbols.GreaterThanSymbol).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.RelocatedParams).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Globals.FALSE) a = SplitExtraParams(env, globals);
            else if ((object)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.TRUE).getHead() != (object)Globals.FALSE)
            {
                // Equal lengths, so nothing is trimmed and ExtraParams keeps the value Segment
                // produced with no arguments.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = Compound.nil;
                a = x;
            }
            
            else
            {
                a = Globals.FALSE;
            }
            // Forcing performs the chosen setVariable before the lengths are compared again below.
            // NewParams is then MapSegment of a closureid 4 closure over RelocatedParams and
            // ArgsDefinition when Equal reports matching lengths. When the lengths still differ,
            // it falls back to the unmodified Params.
            a.forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.NewParams, (object)env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.RelocatedParams).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(UpgradeSymbols.Params) : env.lookupVariable(UpgradeSymbols.MapSegment).apply(new ByrefParamsClosure(4, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.RelocatedParams).crossCons(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Extra parameters are appended unchanged after the mapped ones. For example, 5
            // relocated parameters against 3 definitions put SegmentNthRest at 3 into ExtraParams
            // and SegmentNthFirst at 3 into RelocatedParams, and the result is the mapped list
            // followed by ExtraParams.
            return env.lookupVariable(UpgradeSymbols.AppendSegment).apply(env.lookupVariable(UpgradeSymbols.NewParams).crossCons(env.lookupVariable(UpgradeSymbols.ExtraParams).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Matcher for closureid 4, applied by MapSegment to each parameter/definition pair. It
        /// binds exactly two arguments to Param and ArgDef; any other count is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamAndDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Param, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgDef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies FixByrefParameter to the parameter, its definition and ToActivex. ToActivex is
        /// not a matched argument; it is found in the environment captured when BuildNewParams
        /// created this closure, where FixParams defined it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FixParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.FixByrefParameter).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(env.lookupVariable(UpgradeSymbols.ArgDef).crossCons(env.lookupVariable(UpgradeSymbols.ToActivex).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Runs when there are more relocated parameters than definitions, splitting
        /// RelocatedParams at the length of ArgsDefinition. ExtraParams must be set before
        /// RelocatedParams is overwritten, because both expressions read the original
        /// RelocatedParams. With the order swapped, ExtraParams would be cut from the already
        /// shortened list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitExtraParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(UpgradeSymbols.ExtraParams, env.lookupVariable(UpgradeSymbols.SegmentNthRest).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.RelocatedParams).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            return env.setVariable(UpgradeSymbols.RelocatedParams, env.lookupVariable(UpgradeSymbols.SegmentNthFirst).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgsDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.RelocatedParams).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
        }
        /// <summary>
        /// Matcher for closureid 2. It accepts exactly one argument, which must be a compound
        /// headed by AmpId with one element. That element is bound as RecursiveFunctionName, and
        /// the match survives only if it equals CurrentSubName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecursiveCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one argument means a non-nil list whose cdr is nil.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return MatchAmpIdHead(exp.car, cframe, env, globals);
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is headed by AmpId; on success, the
        /// elements after the functor are matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpIdHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpId)) != null)
            {
                return MatchAmpIdArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                // The name is bound first, and CheckIsCurrentSub then filters that frame; a failed
                // bind would reach it as theEmptyStream and pass straight through.
                return CheckIsCurrentSub(BindRecursiveFunctionName(exp.car, cframe, env, globals), env, globals);
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guard step that evaluates IsCurrentSub with the candidate frame adjoined. No result, or
        /// a single FALSE, rejects the match. A single non-FALSE value keeps the original frame.
        /// Several values are filtered one by one through label 12, which yields the frame once for
        /// each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIsCurrentSub(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
                a = IsCurrentSub(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if ((object)a == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                
                else
                {
                    if (a.isSingletonStream())
                    {
                        if ((object)a != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            a = matchresult;
                        }
                        
                        else
                        {
                            a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    
                    else
                    {
                        a = a.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 12, new object[] { matchresult }));
                    }
                }
                return a;
            }
        }
        /// <summary>
        /// Compares CurrentSubName from the enclosing environment with the name bound by
        /// BindRecursiveFunctionName, using the evaluator's Equal function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsCurrentSub(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.CurrentSubName).crossCons(env.lookupVariable(UpgradeSymbols.RecursiveFunctionName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// addBinding returns the extended frame, and that frame is also the success value of the
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecursiveFunctionName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RecursiveFunctionName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for closureid 2. It stores the looked-up arguments in Res and returns them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RecursiveCallArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.Res, LookupRecursiveArguments(env, globals))).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.Res);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRecursiveArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Looks up RecursiveFunctionName in UserGlobals through GetGloballyAccessibleIdInfo
            // and keeps only the first result. That value must be a Bag form whose second element
            // is an AmpFunType form with exactly two members, and the second member is returned as
            // Args. Any other shape returns Compound.nil rather than failing.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchres = env.lookupVariable(UpgradeSymbols.GetGloballyAccessibleIdInfo).apply(env.lookupVariable(UpgradeSymbols.RecursiveFunctionName).crossCons(env.lookupVariable(UpgradeSymbols.UserGlobals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)(result = MatchBagHead(matchres, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame of the match is used.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return env.lookupVariable(UpgradeSymbols.Args);
            }
            else
            {
                return Compound.nil;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only compounds headed by Bag, then matches their elements.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Bag)) != null)
            {
                return MatchBagArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first element to Module and requires a second element that matches the
        /// AmpFunType pattern. Whatever follows is bound as Rest through label 11. Fewer than two
        /// elements is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Module, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            if ((object)exp != (object)Compound.nil)
            {
                return MatchAmpFunTypeHead(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 11, new object[] { exp.cdr, env, globals }));
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBagRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindBagRest(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBagRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Rest becomes one SegmentAtom running from exp to the end of the list, so a tail of
            // three elements is bound as a single three-element segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpFunTypeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only compounds headed by AmpFunType.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpFunType)) != null)
            {
                return MatchAmpFunTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpFunTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Requires exactly two elements after the functor, bound to Returntype and Args in
            // that order.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Returntype, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matcher for closureid 1. It binds a single argument to X; zero or several arguments are
        /// no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentityArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the single matched argument unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Identity(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.X);
        }
        /// <summary>
        /// Matcher for closureid 0. The first argument is matched as a parameter expression, label
        /// 8 keeps only frames where IsByrefParam holds, and label 9 requires exactly two remaining
        /// arguments, bound as ArgDefinition and ToActivex. For example, three arguments whose
        /// first passes IsByrefParam give frames holding Param, Rest, ArgDefinition and ToActivex.
        /// Four arguments fail at the length check, and an empty list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByrefArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Compound.nil)
            {
                return MatchParam(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, new object[] { env, globals })).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 9, new object[] { exp.cdr, env, globals }));
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgDefinitionAndToActivex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two elements are required, bound to ArgDefinition and ToActivex in order.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgDefinition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ToActivex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Two-step or-chain: it runs IsRefParam on Param, and if that yields FALSE, ElseIsOutParam
        /// (label 6) runs IsOutParam instead. A symbolic result at either step raises
        /// UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsByrefParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsRefParam, env.lookupVariable(UpgradeSymbols.Param)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, new object[] { env, globals }));
        }
        /// <summary>
        /// Entry point for the parameter pattern used by MatchByrefArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAndBindParam(exp, cframe, env, globals);
        }
        /// <summary>
        /// On FALSE from IsRefParam, evaluates IsOutParam on Param and finishes through label 5.
        /// Any other constant passes through as the guard's value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElseIsOutParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            
            else
            {
                if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsOutParam, env.lookupVariable(UpgradeSymbols.Param)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, new object[] { env, globals }));
                }
                
                else
                {
                    return arg;
                }
            }
        }
        /// <summary>
        /// Closes the IsByrefParam chain: the last value is returned unchanged unless it is
        /// symbolic.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ElseFalseParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            
            else
            {
                if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                
                else
                {
                    return arg;
                }
            }
        }
        /// <summary>
        /// Matches the parameter's structure first. Then, through label 4, it binds the whole
        /// expression as Param in each resulting frame, so Param holds the full form and not only
        /// its operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndBindParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchParamExpression(exp, cframe, env, globals);
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, new object[] { exp, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Param, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeCheckExpression returns null when exp fails its check, which counts as no match.
            // Otherwise the returned value is matched as a compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchParamOperatorHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamOperatorHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matches the head against the operator alternatives and, through label 3, binds the
            // tail as Rest. An empty compound is no match.
            if ((object)exp != (object)Compound.nil)
            {
                return MatchParamOperator(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
            }
            
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindParamRest(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Rest is the tail after the operator, bound as one segment ending at Compound.nil.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil)));
        }
        /// <summary>
        /// Tries the operator against four alternatives: AmpId now, then AmpDot, AmpDotWith and
        /// AmpValinarray through GenericPromise objects labelled 2, 1 and 0, joined with
        /// interleave. cframetrue holds the incoming frame so every alternative starts from the
        /// same bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframetrue = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xx = null;
            xx = MatchAmpId(exp, cframe, env, globals);
            return xx.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[] { exp, cframetrue, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpValinarray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds with the unchanged frame when exp is AmpValinarray itself or a typed
            // expression wrapping it; no binding is added.
            if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpValinarray) || (exp.typedExpressionp() && (exp.getExpression()).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpValinarray))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDotWith(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same test as the other operator matchers, for AmpDotWith.
            if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpDotWith) || (exp.typedExpressionp() && (exp.getExpression()).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpDotWith))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same test as the other operator matchers, for AmpDot.
            if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpDot) || (exp.typedExpressionp() && (exp.getExpression()).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpDot))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same test as the other operator matchers, for AmpId; this is the alternative tried
            // first.
            if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpId) || (exp.typedExpressionp() && (exp.getExpression()).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpId))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Body for closureid 0: the result is the matched parameter expression bound by BindParam.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.Param);
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class. label picks the step, and state holds the values captured when
        /// the object was built. arg is the value passed along: a Frame for matcher steps, and a
        /// condition value for guards and or-chains. Cases that return directly bypass the shared
        /// return at the end.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label)
            {

            // Labels 18 down to 14 are the links of the FixParams or-chain, each with state {env,
            // globals}.
            case 18:
                result = ElseToActivex(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 17:
                result = ElseFromActivexManagedTlb(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 16:
                result = ElseFromUser(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 15:
                result = ElseEventFromUser(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 14:
                result = ElseFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 13:
// Labels 13 and 10 run a body for one frame of a Callxoperator stream. They adjoin the frame to
// this closure's own env, because state holds only globals, and pass the result through the static
// InternalFunction.addjoinresult field.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = RecursiveCallArguments((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 12:
                // Labels 12 and 7 filter a multi-valued guard: each non-FALSE value yields the
                // saved frame, and FALSE yields nothing.
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 11:
                // Label 11: arg is the frame after AmpFunType matched, and state[0] is the tail to
                // bind as Rest.
                result = MatchBagRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 10:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = ParamResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 9:
                // Label 9: arg is a frame that passed the IsByrefParam guard, and state[0] is the
                // argument list after the parameter.
                result = MatchArgDefinitionAndToActivex((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 8 applies the same guard logic as CheckIsCurrentSub, but to IsByrefParam, with
            // the candidate frame adjoined to the env from state.
            case 8:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable guard = null;
                    guard = IsByrefParam(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    if ((object)guard == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    
                    else
                    {
                        if (guard.isSingletonStream())
                        {
                            if ((object)guard != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                            {
                                return arg;
                            }
                            
                            else
                            {
                                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                        
                        else
                        {
                            return guard.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7, new object[] { arg }));
                        }
                    }
                    break;
                }
            case 7:
                if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                }
                
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 6:
                // Labels 6 and 5 are the links of the IsByrefParam or-chain.
                result = ElseIsOutParam(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 5:
                result = ElseFalseParam(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 4:
                // Labels 4 and 3 add the Param and Rest bindings to the frame passed in arg.
                result = BindParam((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 3:
                result = MatchParamRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 2:
                // Labels 2, 1 and 0 are the deferred operator alternatives. Labels 2 and 1 each
                // interleave their own test with the next promise, chaining AmpDot, then
                // AmpDotWith, then AmpValinarray after AmpId.
                return MatchAmpDot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
            case 1:
                return MatchAmpDotWith((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
            case 0:
                result = MatchAmpValinarray((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which matcher/body pair apply runs; apply handles values 0 to 4.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; bodies receive globals from apply instead.
        /// </summary>
        public ByrefParamsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
            
        }
        /// <summary>
        /// Runs the matcher chosen by closureid on args. When exp is UpgradeSymbols.Callxoperator,
        /// the body runs for every frame in the match stream; otherwise only the first frame is
        /// used. When nothing matches, a Callxoperator call yields theEmptyStream, a SymbolAtom exp
        /// is returned as the result, and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisresult = null;
            switch(closureid)
            {

            // Created by BuildNewParams and applied by MapSegment to each parameter/definition
            // pair.
            case 4:
                thisresult = MatchParamAndDefinition(args, env, globals);
                if ((object)thisresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = FixParam(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)thisresult.getHead()), globals);;
                }
                
                break;
            case 3:
                thisresult = MatchFixParamsArguments(args, env, globals);
                if ((object)thisresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = FixParams(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)thisresult.getHead()), globals);;
                }
                
                break;
            case 2:
                thisresult = MatchRecursiveCallArguments(args, env, globals);
                if ((object)thisresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object)exp != (object)UpgradeSymbols.Callxoperator)
                    {
                        result = RecursiveCallArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)thisresult.getHead()), globals);
                    }
                    
                    else
                    {
                        // Each frame goes through label 13, so every solution gets its own lookup
                        // of recursive arguments.
                        result = thisresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 13, new object[] { globals }));
                    }
                }
                
                break;
            case 1:
                thisresult = MatchIdentityArgument(args, env, globals);
                if ((object)thisresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = Identity(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)thisresult.getHead()), globals);;
                }
                
                break;
            case 0:
                thisresult = MatchByrefArguments(args, env, globals);
                if ((object)thisresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object)exp != (object)UpgradeSymbols.Callxoperator)
                    {
                        result = ParamResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)thisresult.getHead()), globals);
                    }
                    
                    else
                    {
                        result = thisresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 10, new object[] { globals }));
                    }
                }
                
                break;
            }
            // Reached as a failure only when the matcher returned theEmptyStream; result is still
            // null at this point.
            if ((object)thisresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object)exp == (object)UpgradeSymbols.Callxoperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                
                else
                {
                    // An unmatched symbol is returned as itself.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            
            return result;
        }
        /// <summary>
        /// Rebinds the same closureid to another environment. The constructor does not keep its
        /// globals argument, so the null has no effect on the copy.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ByrefParamsClosure(closureid, env, null);
        }
    }
}
