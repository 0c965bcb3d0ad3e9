/*
 * Sets up a Lisp-style environment in a fixed order. It binds two FlowClosures, copies the library
 * globals and types under their basic names, and applies three setup procedures to an empty
 * argument list. It then marks the basic skeletons as loaded. Each step's result goes through
 * forceAllSolutions before the next step runs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Cbtjd_Tlfmfupot_mpbe11_mtq
{
#pragma warning disable 1591

    using System;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable]
    public class Bootstrap3 : FileBase
    {
        public int initialize(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(LispSymbols.AddBasicDefaultProperties, new FlowClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(LispSymbols.BasicDefaultProperties, new FlowClosure(2, env, globals))).forceAllSolutions();
            // BasicLibraryGlobals and BasicLibraryTypes take the values that LibraryGlobals and
            // LibraryTypes hold when initialize runs.
            env.setVariable(LispSymbols.BasicLibraryGlobals, env.lookupVariable(LispSymbols.LibraryGlobals)).forceAllSolutions();
            env.setVariable(LispSymbols.BasicLibraryTypes, env.lookupVariable(LispSymbols.LibraryTypes)).forceAllSolutions();
            env.lookupVariable(LispSymbols.BasicInheritanceTable).apply(Compound.nil, null, globals).forceAllSolutions();
            // This applies the closure defined on the first line of the method, so that define
            // must come before this call.
            env.lookupVariable(LispSymbols.AddBasicDefaultProperties).apply(Compound.nil, null, globals).forceAllSolutions();
            env.lookupVariable(LispSymbols.Reset).apply(Compound.nil, null, globals).forceAllSolutions();
            env.setVariable(LispSymbols.BasicSkeletonsLoaded, Globals.TRUE).forceAllSolutions();
            // The result is the constant 1 whatever the steps did.
            return 1;
        }
    }
}
