/*
 * Builds a runtime environment by running a fixed chain of setup calls against one shared
 * Environment and Globals. initialize first runs BuildPrelude, which adds a few variable bindings
 * and then applies the value bound to Segment. It then calls a long list of static Define,
 * Register and Install helpers, each given one ParserSymbols symbol together with the same env and
 * globals. Each call's result is forced with forceAllSolutions before the next line runs, so the
 * effects on env happen strictly in the listed order.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using NilTypeConstructor = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.NilTypeConstructor;
using PairTypeConstructor = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq.PairTypeConstructor;
using SegmentTypeConstructor2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq.SegmentTypeConstructor2;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
    /// <summary>
    /// Holds no fields of its own, so every effect goes into the env and globals handed to
    /// initialize and nothing is kept between calls.
    /// </summary>
    [System.SerializableAttribute()]
    public class EnvironmentBootstrap : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs the whole setup. Nothing here catches exceptions, so a failure inside any step
        /// propagates to the caller and skips every later step.
        /// </summary>
        public  int initialize(Environment env, Globals globals)
        {
// The prelude goes first, so the bindings it makes are already in env when the helpers below run
// against the same env.
BuildPrelude(env, globals).forceAllSolutions();
// From here on, each helper receives a different ParserSymbols symbol. Moving a line changes when
// its effects happen, but the helper and its symbol stay paired on that line.
SequencePattern.DefineInEnvironment(ParserSymbols.ClassSymbol, env, globals).forceAllSolutions();
StringPrimitives.Define(ParserSymbols.Extends, env, globals).forceAllSolutions();
NumericPrimitives.Define(ParserSymbols.ClassConstructor, env, globals).forceAllSolutions();
SegmentTypeConstructor2.Create(ParserSymbols.Handles, env, globals).forceAllSolutions();
(new PropertyPattern(env, globals)).forceAllSolutions();
PairTypeConstructor.DefineType(ParserSymbols.Recordset, env, globals).forceAllSolutions();
NilTypeConstructor.InstallNilConstructor(ParserSymbols.AwtColor, env, globals).forceAllSolutions();
DelayTypeConstructor.RegisterDelayType(ParserSymbols.AwtFont, env, globals).forceAllSolutions();
ConstantTypeConstructor.RegisterConstantType(ParserSymbols.ObjectType, env, globals).forceAllSolutions();
ForceTypeConstructor.RegisterForceType(ParserSymbols.ListType, env, globals).forceAllSolutions();
SequenceTypeConstructor.RegisterSequenceType(ParserSymbols.ThisSymbol, env, globals).forceAllSolutions();
StreamTypeConstructor.RegisterStreamType(ParserSymbols.BaseSymbol, env, globals).forceAllSolutions();
BooleanPrimitives.Define(ParserSymbols.LineIf, env, globals).forceAllSolutions();
SymbolPrimitives.Define(ParserSymbols.InternalModifier, env, globals).forceAllSolutions();
PairPrimitives.Define(ParserSymbols.PublicModifier, env, globals).forceAllSolutions();
QuotePrimitives.Define(ParserSymbols.UnsafeModifier, env, globals).forceAllSolutions();
ApplyPrimitives.Define(ParserSymbols.ProtectedModifier, env, globals).forceAllSolutions();
LetPrimitives.Define(ParserSymbols.PrivateModifier, env, globals).forceAllSolutions();
CondPrimitives.Define(ParserSymbols.StaticModifier, env, globals).forceAllSolutions();
LazyLookupConstructor.Install(ParserSymbols.ReadOnlyModifier, env, globals).forceAllSolutions();
ForcedLookupConstructor.Install(ParserSymbols.NotInheritableModifier, env, globals).forceAllSolutions();
ThunkLookupConstructor.Install(ParserSymbols.SharedModifier, env, globals).forceAllSolutions();
SuspendedLookupConstructor.Install(ParserSymbols.FriendModifier, env, globals).forceAllSolutions();
PromisedLookupConstructor.Install(ParserSymbols.FinalModifier, env, globals).forceAllSolutions();
DelayedLookupConstructor.Install(ParserSymbols.GlobalModifier, env, globals).forceAllSolutions();
IfPrimitives.define(ParserSymbols.NativeModifier, env, globals).forceAllSolutions();
AndPrimitives.define(ParserSymbols.OverridesModifier, env, globals).forceAllSolutions();
OrPrimitives.define(ParserSymbols.ShadowsModifier, env, globals).forceAllSolutions();
DoPrimitives.define(ParserSymbols.OverridableModifier, env, globals).forceAllSolutions();
MacroPrimitives.define(ParserSymbols.OverloadsModifier, env, globals).forceAllSolutions();
ValuePrimitives.define(ParserSymbols.VbFixedString, env, globals).forceAllSolutions();
ListBindingConstructor.DefineListBinding(ParserSymbols.VbFixedArray, env, globals).forceAllSolutions();
ForceThirdEmptyConstructor.DefineForceThirdEmpty(ParserSymbols.GenericConstraintNew, env, globals).forceAllSolutions();
ForceAltEmptyConstructor.DefineForceAltEmpty(ParserSymbols.GenericConstraintClass, env, globals).forceAllSolutions();
ForceEmptyConstructor.DefineForceEmpty(ParserSymbols.GenericConstraintStruct, env, globals).forceAllSolutions();
ForceNilConstructor.DefineForceNil(ParserSymbols.GenericConstraintType, env, globals).forceAllSolutions();
SegmentTypeConstructor.Define(ParserSymbols.GenericConstraintWhere, env, globals).forceAllSolutions();
BinaryTypeConstructor.Define(ParserSymbols.IsType, env, globals).forceAllSolutions();
// The constant 1 is returned whatever the steps did, so it says nothing about which of them ran.
return 1;
        }

        /// <summary>
        /// Returns the Flowable from applying the Segment binding without forcing it. initialize
        /// forces it on its first line.
        /// </summary>
        public Flowable BuildPrelude(Environment env, Globals globals)
        {
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
// Gives DeffIdentation the empty string atom as its starting value in env.
env.defineVariable(ParserSymbols.DeffIdentation, StringAtoms.EmptyAtom).forceAllSolutions();
Compound.nil.forceAllSolutions();
// Defines EvalDepthFirst with a RuleClosure of id 0 that is built with this env and globals.
env.defineVariable(ParserSymbols.EvalDepthFirst, new RuleClosure(0, env, globals)).forceAllSolutions();
// Defines EvalDepthFirst again, now with id 1, so of these two definitions the id-1 closure is the
// one made last.
env.defineVariable(ParserSymbols.EvalDepthFirst, new RuleClosure(1, env, globals)).forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
// Looks up the value bound to Segment and applies it with an empty argument list and a null
// expression. The resulting Flowable is what BuildPrelude returns.
return env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals);
        }
    }
}
