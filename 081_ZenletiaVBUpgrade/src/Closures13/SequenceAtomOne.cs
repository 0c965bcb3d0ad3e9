/*
 * Runs one of four closure bodies, chosen by closureid, when the closure is applied to a list of
 * arguments. apply first asks the matching BindArgsForCaseN to check the arguments and build a
 * one-binding frame. On success it adjoins that frame to the captured environment and runs
 * ApplyForCaseN, which looks up the value bound to m238708 and applies it to a single cached
 * argument. On failure, BindArgsForCaseN returns KStream.theEmptyStream as a marker, and apply
 * falls back on the exp argument. The cached argument lists are kept in static ClosureCache slots
 * shared by every instance.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
  [System.Serializable]
  public class SequenceAtomOne : ClosureAtom
  {
    /// <summary>
    /// Selects which BindArgs/Apply pair apply runs, 0 to 3; set only by the constructor and
    /// carried over by getcopy.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// Matches exactly one argument: for (x) it returns a frame binding z1238677 to x; for () or (x
    /// y) it returns KStream.theEmptyStream, which apply treats as a failed match rather than an
    /// error.
    /// </summary>
    public Flowable BindArgsForCase3(Compound exp, Environment env, Globals globals)
    {
      Frame theEmpty = PairFrame.nil;
      // The casts to object force reference comparison with the nil singleton, so an overloaded ==
      // cannot change the test; the cdr check rejects lists longer than one.
      if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
      {
        theEmpty = theEmpty.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
        return (Flowable) theEmpty;
      }
      return (Flowable) KStream.theEmptyStream;
    }

    public Flowable ApplyForCase3(Environment env, Globals globals)
    {
      Flowable valueObj = env.lookupVariable(ClosureSymbols.m238708);
      Compound argl;
      // The one-element argument list is built on first use and stored in a static ClosureCache
      // field, so later calls from any instance reuse the same Compound.
      if (ClosureCache.m239616 != null)
        argl = ClosureCache.m239616;
      else
        ClosureCache.m239616 = argl = new Compound((Sexp) ClosureCache.z1239615, (Compound) Compound.nil);
      return valueObj.apply(argl, (Flowable) null, globals);
    }

    /// <summary>
    /// Identical one-argument check to case 3; the cases differ only in their Apply step.
    /// </summary>
    public Flowable BindArgsForCase2(Compound exp, Environment env, Globals globals)
    {
      Frame theEmpty = PairFrame.nil;
      if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
      {
        theEmpty = theEmpty.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
        return (Flowable) theEmpty;
      }
      return (Flowable) KStream.theEmptyStream;
    }

    public Flowable ApplyForCase2(Environment env, Globals globals)
    {
      Flowable valueObj = env.lookupVariable(ClosureSymbols.m238708);
      Compound argl;
      // Same shape as case 3 but with its own cache slot and cached value.
      if (ClosureCache.m239608 != null)
        argl = ClosureCache.m239608;
      else
        ClosureCache.m239608 = argl = new Compound((Sexp) ClosureCache.z1239607, (Compound) Compound.nil);
      return valueObj.apply(argl, (Flowable) null, globals);
    }

    /// <summary>
    /// Identical one-argument check; see case 3.
    /// </summary>
    public Flowable BindArgsForCase1(Compound exp, Environment env, Globals globals)
    {
      Frame theEmpty = PairFrame.nil;
      if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
      {
        theEmpty = theEmpty.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
        return (Flowable) theEmpty;
      }
      return (Flowable) KStream.theEmptyStream;
    }

    public Flowable ApplyForCase1(Environment env, Globals globals)
    {
      Flowable valueObj = env.lookupVariable(ClosureSymbols.m238708);
      Compound argl;
      if (ClosureCache.m239602 != null)
        argl = ClosureCache.m239602;
      else
        ClosureCache.m239602 = argl = new Compound((Sexp) ClosureCache.z1239601, (Compound) Compound.nil);
      return valueObj.apply(argl, (Flowable) null, globals);
    }

    /// <summary>
    /// Identical one-argument check; see case 3.
    /// </summary>
    public Flowable BindArgsForCase0(Compound exp, Environment env, Globals globals)
    {
      Frame theEmpty = PairFrame.nil;
      if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
      {
        theEmpty = theEmpty.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
        return (Flowable) theEmpty;
      }
      return (Flowable) KStream.theEmptyStream;
    }

    public Flowable ApplyForCase0(Environment env, Globals globals)
    {
      Flowable valueObj = env.lookupVariable(ClosureSymbols.m238708);
      Compound argl;
      // Case 0 keeps its own slot, so each case applies the looked-up value to a different cached
      // argument.
      if (ClosureCache.m239596 != null)
        argl = ClosureCache.m239596;
      else
        ClosureCache.m239596 = argl = new Compound((Sexp) ClosureCache.z1239595, (Compound) Compound.nil);
      return valueObj.apply(argl, (Flowable) null, globals);
    }

    /// <summary>
    /// globals is unused; env goes to the base class and becomes this.env, the environment each
    /// case extends.
    /// </summary>
    public SequenceAtomOne(int cid, Environment env, Globals globals)
      : base(env)
    {
      this.closureid = cid;
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      // empty holds the bind result so that after the switch it shows whether matching failed; an
      // id outside 0 to 3 leaves both null, and apply returns null.
      Flowable flowable = (Flowable) null;
      Flowable empty = (Flowable) null;
      switch (this.closureid)
      {
        case 0:
          empty = this.BindArgsForCase0(args, this.env, globals);
          if (empty != KStream.theEmptyStream)
          {
            // The bind result is cast back to a Frame and adjoined to the captured environment, so
            // the case body sees the new binding of z1238677.
            flowable = this.ApplyForCase0(this.env.adjoin((Frame) empty.getHead()), globals);
            break;
          }
          break;
        case 1:
          empty = this.BindArgsForCase1(args, this.env, globals);
          if (empty != KStream.theEmptyStream)
          {
            flowable = this.ApplyForCase1(this.env.adjoin((Frame) empty.getHead()), globals);
            break;
          }
          break;
        case 2:
          empty = this.BindArgsForCase2(args, this.env, globals);
          if (empty != KStream.theEmptyStream)
          {
            flowable = this.ApplyForCase2(this.env.adjoin((Frame) empty.getHead()), globals);
            break;
          }
          break;
        case 3:
          empty = this.BindArgsForCase3(args, this.env, globals);
          if (empty != KStream.theEmptyStream)
          {
            flowable = this.ApplyForCase3(this.env.adjoin((Frame) empty.getHead()), globals);
            break;
          }
          break;
      }
      // On a failed match the result depends on exp: the symbol z1238699 gives the empty stream,
      // any other symbol is returned unchanged, and anything else throws
      // OutOfTheLanguageException.
      if (empty == KStream.theEmptyStream)
      {
        if ((object) exp == (object) ClosureSymbols.z1238699)
          flowable = (Flowable) KStream.theEmptyStream;
        else if (exp is SymbolAtom)
          flowable = exp;
        else
          throw new OutOfTheLanguageException(exp);
      }
      return flowable;
    }

    public override ClosureAtom getcopy(Environment env)
    {
      // The copy keeps closureid but closes over the given environment; null is passed for globals
      // because the constructor ignores it.
      return (ClosureAtom) new SequenceAtomOne(this.closureid, env, (Globals) null);
    }
  }
}
