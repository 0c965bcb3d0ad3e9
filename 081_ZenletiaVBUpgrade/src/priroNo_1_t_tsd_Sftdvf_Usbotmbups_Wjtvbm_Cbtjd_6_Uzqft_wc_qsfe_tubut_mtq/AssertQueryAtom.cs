/*
 * Wraps a single closure body, AssertAndQuery, as a callable atom for the evaluator. apply runs
 * that body only when the call has no arguments, in env extended by the head of PairFrame.nil. The
 * body first runs the GetPrintType closure over PrintItems. It then compares PrintType with FALSE
 * to choose between the ColonVbWriteline and ColonVbWrite closures, and hands either one the same
 * two arguments. A call that does not match falls back to a shared rule keyed on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
  /// <summary>
  /// Summary description for AssertQueryAtom.
  /// </summary>
  [System.Serializable]
  public class AssertQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertAndQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Runs GetPrintType on PrintItems appended with nil. forceAllSolutions drains the whole
      // result stream and the value is dropped, so this step completes before PrintType is
      // compared below.
      env.lookupVariable(VbSymbols.GetPrintType).apply(env.lookupVariable(VbSymbols.PrintItems).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
      // Equal is applied to the list (PrintType FALSE), and the head of its result is compared by
      // reference with Globals.FALSE. When it is FALSE, ColonVbWriteline is called, otherwise
      // ColonVbWrite. Both receive the same list: ForceType applied to (AmpLong() HandleName),
      // followed by ArrowRes applied to (Params).
      return
      (object)env.lookupVariable(VbSymbols.Equal).apply(env.lookupVariable(VbSymbols.PrintType).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbols.ColonVbWriteline).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(VbSymbols.ColonVbWrite).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }

    /// <summary>
    /// Selects which body apply runs; this class defines only body 0.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored, so getcopy can pass null.
    /// </summary>
    public AssertQueryAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
      closureid = cid;
    }

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
      // Only id 0 has a body. Any other id leaves solutions and result null, skips the fallback
      // and returns null.
      switch (closureid)
      {
        case 0:
          // The body takes no arguments, so a call with any argument is a failed match and sets
          // solutions to the empty stream.
          if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The body runs in env extended by the head of PairFrame.nil, the same frame the type
            // constructors start from before adding bindings.
            result = AssertAndQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()), globals);
          }
          else
            solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          break;
      }
      // Fallback for a failed match: an exp identical to Callxoperator yields the empty stream,
      // any other SymbolAtom is returned unchanged, and anything else raises
      // OutOfTheLanguageException. Example: args (a) with exp a SymbolAtom other than
      // Callxoperator returns exp.
      if (solutions == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        if (exp == VbSymbols.Callxoperator) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
        else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
      return result;
    }

    /// <summary>
    /// Binds the same closure id to the given environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new AssertQueryAtom(closureid, env, null);
    }
  }
}
