/*
 * Runs whatever value the environment binds to the "segment" symbol. SegmentSymbols holds that
 * symbol, and SegmentLoader.initialize looks it up, applies it with no arguments and forces every
 * solution before returning.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vojut_mtq
{
    [Serializable()]
    public class SegmentSymbols
    {
        public SegmentSymbols() { }
        /// <summary>
        /// Fetched once, when the class is first used, through SymbolTable.getSymbol.
        /// </summary>
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    }
    [Serializable()]
    public class ReservedMarker
    {
        public ReservedMarker() { }
    }
    [Serializable()]
    public class SegmentLoader : FileBase
    {
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Compound.nil is passed as the empty argument list.
            env.lookupVariable(SegmentSymbols.SegmentSymbol).apply(Compound.nil, 
                    null, 
                    globals).forceAllSolutions();
            // Reached only if the lookup and the forced call finish without throwing.
            return 1;
        }
        public SegmentLoader() { }
    }
}
