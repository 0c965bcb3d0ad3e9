using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.errors;
using Zenletia.Kablok.Runtime.evaluator.calls;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.tracer;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.numbers;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.variables;
using Zenletia.Kablok.Runtime.parser.misc;
using Zenletia.Kablok.Runtime.parser.exceptions;
using Zenletia.Kablok.Runtime.parser.file;
using Zenletia.Kablok.Runtime.evaluator.builtins;
using Zenletia.Kablok.Runtime.evaluator.builtins.genlist;
using Zenletia.Kablok.Runtime.evaluator.builtins.math;
using Zenletia.Kablok.Runtime.evaluator.builtins.types;
using Zenletia.Kablok.Runtime.evaluator.builtins.types.numbertype;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vojut_mtq
{
    [Serializable()]
    public class SegmentSymbols
    {
        public SegmentSymbols() { }
        /// <summary>
        /// Interned once when the class loads, so every lookup of "segment" reuses the same symbol
        /// atom.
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
        /// <summary>
        /// Always returns 1; a failure inside the lookup or the forced evaluation surfaces as an
        /// exception instead of a different return value.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Runs the procedure bound to the "segment" symbol with an empty argument list and
            // forces every solution, so all of its side effects happen before initialize returns.
            env.lookupVariable(SegmentSymbols.SegmentSymbol).apply(Compound.nil, 
                    null, 
                    globals).forceAllSolutions();
            return 1;
        }
        public SegmentLoader() { }
    }
}
