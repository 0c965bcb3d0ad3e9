/*
 * Builds a type constructor that, once created, binds itself into an environment and, when its
 * body runs, installs the assessment methods and seeds fresh statistics state.
 * DefineTypeConstructor creates the instance. The constructor binds that instance under
 * VbAssessment, and DefineTypeConstructor then binds it again under the given functor. execbody
 * registers the methods only while the environment is not yet initialized, but redefines the state
 * variables on every call. match accepts only an empty argument list.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq
{
#pragma warning disable 1591
    [Serializable]
    public class TypeDefinitionForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Both the constructor's binding under VbAssessment and this binding under the functor
        /// refer to the same instance; the result is whatever defineVariable returns.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        DefineTypeConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new TypeDefinitionForm(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Method registration happens once per environment, while everything after this block
            // runs on each execbody call and resets the instance state.
            if (!(env.IsInitialized()))
            {
                env.defineMethod(AssessmentSymbols.GetDefaultContext, new ConditionalAtom(0, env, globals));
                env.defineMethod(AssessmentSymbols.GetSimpleId, new ConditionalAtom(1, env, globals));
                env.defineMethod(AssessmentSymbols.NeedsToBeConsidered, new ConditionalAtom(2, env, globals));
                env.defineMethod(AssessmentSymbols.AlreadyConsidered, new ConditionalAtom(3, env, globals));
                // AnalyzeExpression receives three SpecialFormClosure definitions here, with
                // indices 0 to 2, and UpdateSyntaxContextStats receives two closures of different
                // kinds below.
                env.defineMethod(AssessmentSymbols.AnalyzeExpression, new SpecialFormClosure(0, env, globals));
                env.defineMethod(AssessmentSymbols.AnalyzeExpression, new SpecialFormClosure(1, env, globals));
                env.defineMethod(AssessmentSymbols.AnalyzeExpression, new SpecialFormClosure(2, env, globals));
                env.defineMethod(AssessmentSymbols.UpdateSyntaxContextStats, new SpecialFormClosure(3, env, globals));
                env.defineMethod(AssessmentSymbols.UpdateSyntaxContextStats, new RuleClosure(0, env, globals));
                env.defineMethod(AssessmentSymbols.AddParameterUsageStats, new RuleClosure(1, env, globals));
                env.defineMethod(AssessmentSymbols.IncStatCounter, new RuleClosure(2, env, globals));
                env.defineMethod(AssessmentSymbols.GetStats, new RuleClosure(3, env, globals));
                env.defineMethod(AssessmentSymbols.GetLocalFullyQualifiedName, new BindingClosure(0, env, globals));
                env.defineMethod(AssessmentSymbols.CountStatement, new BindingClosure(1, env, globals));
                env.defineMethod(AssessmentSymbols.AddVbaAssessmentMapAccessStats, new BindingClosure(2, env, globals));
                env.defineMethod(AssessmentSymbols.AddElementDeclarationStats, new BindingClosure(3, env, globals));
                env.defineMethod(AssessmentSymbols.CheckParameterUsageStats, new PairGoalClosure(0, env, globals));
                env.defineMethod(AssessmentSymbols.CheckSyntaxContext, new PairGoalClosure(2, env, globals));
            }
            // The statistics container comes from applying whatever MultipleHashtable is bound to
            // in the environment to a one-element list holding FALSE; that list is created on
            // first use, cached in VbaKeywords.NullCompound51 and reused afterwards.
            env.defineVariable(AssessmentSymbols.StatsContainer, env.lookupVariable(AssessmentSymbols.MultipleHashtable).apply(VbaKeywords.NullCompound51 != null ? VbaKeywords.NullCompound51 : VbaKeywords.NullCompound51 = new Compound(Globals.FALSE, Compound.nil), null, globals));
            // The analysis result starts as whatever Segment returns when applied to an empty
            // argument list.
            env.defineVariable(AssessmentSymbols.ExpressionAnalysisResult, env.lookupVariable(AssessmentSymbols.Segment).apply(Compound.nil, null, globals));
            env.defineVariable(AssessmentSymbols.ContextDescriptionText, Compound.nil);
            // These bindings map each assessment symbol to a fixed key from VbaKeywords, so other
            // code can look the keys up by name in the environment.
            env.defineVariable(AssessmentSymbols.NonZeroBaseArrayDeclarationType, VbaKeywords.NonZeroBaseArrayDeclarationKey);
            env.defineVariable(AssessmentSymbols.StatementCountType, VbaKeywords.StatementCountKey);
            env.defineVariable(AssessmentSymbols.ParamArrayArgumentType, VbaKeywords.ParamArrayArgumentKey);
            env.defineVariable(AssessmentSymbols.CompleteArrayAccessed, VbaKeywords.CompleteArrayAccessedKey);
            env.defineVariable(AssessmentSymbols.ArrayElementAccessed, VbaKeywords.ArrayElementAccessedKey);
            env.defineVariable(AssessmentSymbols.AssignmentLeftSide, VbaKeywords.AssignmentLeftSideKey);
            env.defineVariable(AssessmentSymbols.AssignmentRightSide, VbaKeywords.AssignmentRightSideKey);
        }

        /// <summary>
        /// Succeeds with an empty frame only for an empty argument list; anything else yields the
        /// empty stream, meaning no match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame frame = PairFrame.nil;
            // The object casts make this an identity test against the shared nil instance, not a
            // structural comparison.
            if ((object)exp == (object)Compound.nil)
                return frame;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The base call names the constructor CodeStats, while its type is set to VbAssessment;
        /// binding itself under VbAssessment in the passed environment happens during construction.
        /// </summary>
        public TypeDefinitionForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        : base(AssessmentSymbols.CodeStats)
        {
            env = e;
            globals = g;
            type = AssessmentSymbols.VbAssessment;
            e.defineVariable(AssessmentSymbols.VbAssessment, this);
        }

    }
#pragma warning restore 1591
}
