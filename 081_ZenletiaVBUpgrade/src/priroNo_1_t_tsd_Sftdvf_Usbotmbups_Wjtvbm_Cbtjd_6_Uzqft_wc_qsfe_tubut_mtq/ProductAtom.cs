/*
 * Holds three closure bodies that apply selects by closureid: id 0 yields EmptyString, id 1 yields
 * NameKeyword, and id 2 builds a ColonVbName call from the Oldpath and Newpath bindings.
 * PairTypeConstructor.execbody installs them as the GetStr, Lprint and ToRes methods. Each body
 * accepts only an empty argument list, and a call with arguments goes to the fallback rule on exp.
 */
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
  /// <summary>
  /// Summary description for ProductAtom.
  /// </summary>
  [System.Serializable]
  public class ProductAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildProductQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Each path is passed through ForceType together with AmpString(), and the two forced values
      // form the argument list (old new) for ColonVbName. Oldpath and Newpath are the names that
      // PairTypeConstructor.match binds.
      return env.lookupVariable(VbSymbols.ColonVbName).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.Oldpath).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.Newpath).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetLeftResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Returns the shared NameKeyword constant; env and globals are ignored.
      return VbKeywordAtoms.NameKeyword;
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetRightEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Returns the shared EmptyString constant regardless of env or globals.
      return VbKeywordAtoms.EmptyString;
    }

    /// <summary>
    /// The value 0, 1 or 2 selects the body, and getcopy keeps it.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is not stored, so getcopy passing null is harmless.
    /// </summary>
    public ProductAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
      closureid = cid;
    }

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
      // Ids outside 0 to 2 leave solutions and result null, so the fallback is skipped and null is
      // returned.
      switch (closureid)
      {
        case 0:
          // Every case uses the same guard. No arguments runs the body in env extended by the head
          // of PairFrame.nil, and anything else marks the match as failed.
          if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = GetRightEmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()), globals);
          }
          else
            solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          break;
        case 1:
          if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = GetLeftResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()), globals);
          }
          else
            solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          break;
        case 2:
          if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            solutions = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = BuildProductQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead()), globals);
          }
          else
            solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          break;
      }
      // Example: Lprint called with (x) and exp Callxoperator yields the empty stream. With exp
      // set to a different SymbolAtom it returns that symbol, and with a non-symbol exp it throws
      // OutOfTheLanguageException.
      if (solutions == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        if (exp == VbSymbols.Callxoperator) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
        else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
      return result;
    }

    /// <summary>
    /// Copies the closure id into an instance bound to the given environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new ProductAtom(closureid, env, null);
    }
  }
}
