/*
 * Prepares an evaluator environment by running a fixed sequence of registrations and two
 * feature-gated updates against the env and globals it is given. initialize drives everything. It
 * first calls CreateNilStream, which forces Compound.nil a set number of times around a few
 * definitions and returns the result of applying Segment to the empty list. It then builds a
 * PatternConstructor, passes closure objects with SymbolNames keys to env.defineVariable, and may
 * extend NotSupportedClasses depending on two features. Each step ends with a forceAllSolutions
 * call, so the steps run one after another in written order, and all shared state lives in env and
 * globals.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using SymbolNames = Zenletia.VBUpgrade.Mapping.SymbolNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq
{
    /// <summary>
    /// The class declares no fields, so an instance carries no state of its own. Everything it does
    /// goes through the env and globals passed to initialize and CreateNilStream.
    /// </summary>
    [System.Serializable]
    public class BootstrapModule : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs every step unconditionally and in order, so moving a line changes what the
        /// environment holds when later lines run. CreateNilStream goes first, so DeffIdentation
        /// and EvalDepthFirst are registered before anything else. The same symbol is often passed
        /// to defineVariable several times in a row with different closures: ConvertFieldValue
        /// receives SearchClosure(3), every StreamClosure, every QueryClosure and ClauseClosure 0
        /// and 1. What the environment keeps for a repeated name is decided by defineVariable, so
        /// keep the sequence as it is. SwitchableFeatureManager, the two feature flags, Segment and
        /// NotSupportedClasses are only read here, never defined, so they must already be bound in
        /// env.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The PatternConstructor built on the next line is forced but not stored anywhere.
            // Each closure class is created with an integer from 0 to 3 plus env and globals. In
            // the two feature steps, IsFeatureOn is taken from SwitchableFeatureManager via
            // MUtils.the_sexecuting and applied to a one-element list holding the flag. If the
            // head of the result is Globals.FALSE, the expression yields Globals.TRUE and nothing
            // changes. Otherwise NotSupportedClasses is set to Segment applied to the new type
            // names, chained with crossCons ahead of the current NotSupportedClasses. The second
            // step reads the value the first may have just set, so with both features on, seven
            // names are added: six from the first step and SaveFileTypeEnumName from the second.
            CreateNilStream(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new PatternConstructor(env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SearchClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClauseClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClauseClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GetRecordsetRefFromFields, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClauseClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GetRecordsetRefFromFields, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClauseClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GetRecordsetRefFromFields, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GetRecordsetRefFromFields, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ConvertFieldsItem, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GetGraphicsHdc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GetGraphicsHdc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GetGraphicsHdcFromImage, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.RefillParamsWithDefaults, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.RefillParamsWithDefaults, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.RefillParamsWithDefaults, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GetPowerPackPrinterHelperInstance, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GetScriptingStreamIfExists, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.CreateScriptingStream, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.IsFeatureOn, env.lookupVariable(SymbolNames.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolNames.SwFeatureListPro).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolNames.NotSupportedClasses, env.lookupVariable(SymbolNames.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.AlignHConstantsName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.AllowColResizeConstantsName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.AutoSearchConstantsName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.ColSortDataTypeConstantsName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.LineStyleConstantsName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.TextEllipsisConstantsName).crossCons(env.lookupVariable(SymbolNames.NotSupportedClasses).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.IsFeatureOn, env.lookupVariable(SymbolNames.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolNames.SwFeatureAccusoft).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolNames.NotSupportedClasses, env.lookupVariable(SymbolNames.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.SaveFileTypeEnumName).crossCons(env.lookupVariable(SymbolNames.NotSupportedClasses).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.WfcObject, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.AllElementsDefaultValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.AllElementsDefaultValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(2, env, globals))).forceAllSolutions();
            // No path through the method returns anything else, so callers cannot tell from the
            // return value whether either feature step changed NotSupportedClasses. An exception
            // from any runtime call propagates out before this line is reached.
            return 1;
        }

        /// <summary>
        /// Interleaves forced nil values with three definitions: DeffIdentation bound to
        /// TypeNameRegistry.EmptyStringValue, and SearchClosure 0 and 1, both under EvalDepthFirst.
        /// The nil forces come in runs of 46, 1 and 6, so 53 in total. Their positions relative to
        /// the definitions are part of the sequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateNilStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This run happens before any definition is made.
            ForceNil(46);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.DeffIdentation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)TypeNameRegistry.EmptyStringValue)).forceAllSolutions();
            // This single force separates the DeffIdentation definition from the two
            // EvalDepthFirst definitions that follow.
            ForceNil(1);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.EvalDepthFirst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SearchClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.EvalDepthFirst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SearchClosure(1, env, globals))).forceAllSolutions();
            // This run comes after both EvalDepthFirst closures are registered and before Segment
            // is looked up.
            ForceNil(6);
            // Segment is looked up at call time and applied to the empty compound with a null
            // second argument. The resulting Flowable is returned unforced, and initialize forces
            // it straight away.
            return env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Calls forceAllSolutions on the shared Compound.nil value once per iteration and discards
        /// the result. A times value of zero or less runs the loop body no times.
        /// </summary>
        private static void ForceNil(int times)
        {
            // The counter starts at 0 and stops before times, so ForceNil(6) forces exactly six
            // times.
            for (int i = 0; i < times; i++)
            {
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            }
        }

        /// <summary>
        /// Has no body, so a new instance does nothing until initialize is called with an
        /// environment and globals.
        /// </summary>
        public BootstrapModule()
        {
        }

    } /* End Class BootstrapModule */
}
