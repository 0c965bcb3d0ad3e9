/*
 * Registers file-related procedures in a Kablok environment. initialize makes make-file? an alias
 * of kablok-make-file?. It binds several symbols to FileProcedureClosure instances, and their
 * integer id selects what their apply runs. It binds call-with-input-file-localized to a
 * BindingClosure. The stream returned by each definition is forced with forceAllSolutions.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Closures6

{
  [System.SerializableAttribute()]
  public class SymbolHolder
  {
  }
  
  [System.SerializableAttribute()]
  public class FileModule : Zenletia.Kablok.Runtime.utils.FileBase
  {
    public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // make-file? is bound to whatever lookupVariable returns for kablok-make-file? in this same
      // environment, so that name has to be resolvable when initialize runs.
      env.defineVariable(SchemeSymbols.MakeFilePredicate, env.lookupVariable(SchemeSymbols.KablokMakeFilePredicate)).forceAllSolutions();
      env.defineVariable(SchemeSymbols.GetTempPath, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.VBUpgrade.Closures6.FileProcedureClosure(0, env, globals)))).forceAllSolutions();
      // Ids 1 and 2 are both defined under load-multilingual, in this order. Id 1 runs
      // LoadFromInputFile and id 2 runs CallLoadMultilingual.
      env.defineVariable(SchemeSymbols.LoadMultilingual, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.VBUpgrade.Closures6.FileProcedureClosure(1, env, globals)))).forceAllSolutions();
      env.defineVariable(SchemeSymbols.LoadMultilingual, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.VBUpgrade.Closures6.FileProcedureClosure(2, env, globals)))).forceAllSolutions();
      env.defineVariable(SchemeSymbols.CallWithOutputFileLocalized, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.VBUpgrade.Closures6.FileProcedureClosure(3, env, globals)))).forceAllSolutions();
      env.defineVariable(SchemeSymbols.CallWithInputFileLocalized, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.VBUpgrade.Closures6.BindingClosure(0, env, globals)))).forceAllSolutions();
      return 1;
    }
  }
}
