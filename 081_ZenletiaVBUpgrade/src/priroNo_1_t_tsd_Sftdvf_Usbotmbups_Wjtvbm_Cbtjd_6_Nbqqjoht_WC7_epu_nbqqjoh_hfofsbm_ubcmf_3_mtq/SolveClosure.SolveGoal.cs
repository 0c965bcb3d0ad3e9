/*
 * Builds a Kablok expression by applying procedures that are looked up in the environment by
 * symbol, and returns the resulting Flowable. SolveGoal first binds z1229313 to the result of
 * applying m229106 to a list holding SbKey. It reads that binding back in its final argument, so
 * the store must run first. The rest is nested apply calls whose argument lists are built with
 * crossCons onto Compound.nil. It picks one of two nearly identical four-entry lists, depending on
 * whether the head of m229132 is FALSE. Fixed one-symbol compounds are kept in static
 * VbPropertyNames fields, built on first use and reused by later calls.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
    [System.Serializable]
    public partial class SolveClosure : ClosureAtom
    {
        /// <summary>
        /// Every procedure and value comes from env, and globals is passed unchanged into each
        /// apply. Each apply in this method gets null as its second argument. The Flowable returned
        /// is the one produced by the outermost z1228505 call. The method's only side effect in env
        /// is the z1229313 binding made before that call, which remains in env after the method
        /// returns.
        /// </summary>
        public Flowable SolveGoal(Environment env, Globals globals)
        {
            // ReservedCompound35 is filled only while it is null, so the SbKey list is created
            // once and shared by later calls. forceAllSolutions is called on what setVariable
            // returns, and this whole statement finishes before the return expression starts. That
            // order matters because the return expression looks up z1229313 for z1229119. Moving
            // this line below, or renaming either symbol, would make z1229119 see a different or
            // missing binding.
            env.setVariable(SymbolRegistry.z1229313, env.lookupVariable(SymbolRegistry.m229106).apply(VbPropertyNames.ReservedCompound35 ?? (VbPropertyNames.ReservedCompound35 = new Compound(VbPropertyNames.SbKey, Compound.nil)), null, globals)).forceAllSolutions();
            // Returns z1228505 applied to two arguments. The first is m228476 applied to a list
            // that starts with m228400 of the m228402 results for z1229105 and
            // DrawRectangleMemberName, then m228402 of m229310, then the four entries of the
            // chosen branch spliced in by crossAppend. Those entries pair TwipsToPixelsX, Y, X, Y
            // names with z1228501 values built from m229086, z1229087, then m229346 over
            // m229278/m229086 and z1229279/z1229087. When m229132's head is FALSE, each pair is
            // wrapped in m228622 with z1229129(), so edits must match both branches. The second
            // argument applies z1229119 to z1229313, z1228623 of SolidBrushTypeName, and z1229315.
            return env.lookupVariable(SymbolRegistry.z1228505).apply(
                env.lookupVariable(SymbolRegistry.m228476).apply(
                    env.lookupVariable(SymbolRegistry.m228400).apply(
                        env.lookupVariable(SymbolRegistry.m228402).apply(env.lookupVariable(SymbolRegistry.z1229105).crossCons(Compound.nil), null, globals)
                        .crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound34 ?? (VbPropertyNames.ReservedCompound34 = new Compound(VbPropertyNames.DrawRectangleMemberName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(env.lookupVariable(SymbolRegistry.m229310).crossCons(Compound.nil), null, globals)
                    .crossCons((env.lookupVariable(SymbolRegistry.m229132).getHead() != Globals.FALSE
                        ? env.lookupVariable(SymbolRegistry.m228388).apply(
                            env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound50 ?? (VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229086).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound49 ?? (VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229087).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound50 ?? (VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229346).apply(env.lookupVariable(SymbolRegistry.z1229347).apply(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229278).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229086).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound49 ?? (VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229346).apply(env.lookupVariable(SymbolRegistry.z1229347).apply(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229279).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229087).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(Compound.nil)))), null, globals)
                        : env.lookupVariable(SymbolRegistry.m228388).apply(
                            env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound50 ?? (VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229086).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound49 ?? (VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229087).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound50 ?? (VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229346).apply(env.lookupVariable(SymbolRegistry.z1229347).apply(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229278).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229086).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply(VbPropertyNames.ReservedCompound49 ?? (VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229346).apply(env.lookupVariable(SymbolRegistry.z1229347).apply(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229279).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229087).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
                            .crossCons(Compound.nil)))), null, globals)).crossAppend(Compound.nil))), null, globals)
                .crossCons(env.lookupVariable(SymbolRegistry.z1229119).apply(env.lookupVariable(SymbolRegistry.z1229313).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply(VbPropertyNames.ReservedCompound56 ?? (VbPropertyNames.ReservedCompound56 = new Compound(VbPropertyNames.SolidBrushTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229315).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
        }
    }
}
