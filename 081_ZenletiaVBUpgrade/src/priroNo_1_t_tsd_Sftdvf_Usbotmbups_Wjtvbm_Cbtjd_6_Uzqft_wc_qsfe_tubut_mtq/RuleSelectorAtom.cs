/*
 * Holds three closure bodies that TripleTypeConstructor.execbody installs as GetStr, Lprint and
 * ToRes: id 0 yields EmptyString, id 1 yields MoveKeyword, and id 2 applies the ColonRem closure
 * to the one-element list (MoveKeyword). apply runs a body only for an empty argument list, in env
 * extended by the head of PairFrame.nil. Otherwise it uses the fallback rule on exp.
 */
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
  /// <summary>
  /// Summary description for RuleSelectorAtom.
  /// </summary>
  [System.Serializable]
  public class RuleSelectorAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBoundQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The argument list is built on the first call and cached in the static
      // VbKeywordAtoms.CompoundSlot10. Later calls from any instance reuse the same Compound
      // object.
      return env.lookupVariable(VbSymbols.ColonRem).apply(VbKeywordAtoms.CompoundSlot10 ?? (VbKeywordAtoms.CompoundSlot10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbKeywordAtoms.MoveKeyword, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetPrimaryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Constant result; env and globals are ignored.
      return VbKeywordAtoms.MoveKeyword;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Constant result; env and globals are ignored.
      return VbKeywordAtoms.EmptyString;
    }

    /// <summary>
    /// The value 0, 1 or 2 selects the body; getcopy carries it over.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is not stored, so the null from getcopy has no effect.
    /// </summary>
    public RuleSelectorAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
      closureid = cid;
    }

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
      // Ids outside 0 to 2 leave solutions and result null, so null is returned without reaching
      // the fallback.
      switch (closureid)
      {
        case 0:
          // A non-empty args list fails the match even for id 2, whose body reads no arguments.
          if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = GetEmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()), globals);
          }
          else
            solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          break;
        case 1:
          if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = GetPrimaryResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()), globals);
          }
          else
            solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          break;
        case 2:
          if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = RunBoundQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()), globals);
          }
          else
            solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          break;
      }
      // On a failed match, an exp identical to Callxoperator gives the empty stream, another
      // SymbolAtom is echoed back, and any other exp throws OutOfTheLanguageException.
      if (solutions == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        if (exp == VbSymbols.Callxoperator) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
        else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
      return result;
    }

    /// <summary>
    /// Keeps the closure id and rebinds it to the given environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new RuleSelectorAtom(closureid, env, null);
    }
  }
}
