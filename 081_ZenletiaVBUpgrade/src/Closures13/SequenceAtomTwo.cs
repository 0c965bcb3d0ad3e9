/*
 * Applies a closure whose body is picked by closureid from four cases, each accepting exactly one
 * argument. apply calls BindArgsForCaseN to test the argument list and produce a frame that binds
 * z1238677. A matched frame is adjoined to the captured environment, and ApplyForCaseN then
 * applies the value found under m238708 to a one-element list cached in ClosureCache. A mismatch
 * is signalled by KStream.theEmptyStream, after which apply decides the result from exp alone. The
 * cache fields used here are separate from those of SequenceAtomOne.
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
  public class SequenceAtomTwo : ClosureAtom
  {
    /// <summary>
    /// Case selector from 0 to 3, fixed at construction and copied by getcopy.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// Returns a frame only for a one-element list: (a) binds z1238677 to a, while the empty list
    /// or (a b) yields KStream.theEmptyStream as the no-match marker.
    /// </summary>
    public Flowable BindArgsForCase3(Compound exp, Environment env, Globals globals)
    {
      Frame theEmpty = PairFrame.nil;
      // Comparing as object makes both tests identity checks against Compound.nil; a non-nil cdr
      // means more than one argument.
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
      // Lazily builds the argument list once and keeps it in a static field, so every later call
      // and every instance applies the same Compound.
      if (ClosureCache.m239590 != null)
        argl = ClosureCache.m239590;
      else
        ClosureCache.m239590 = argl = new Compound((Sexp) ClosureCache.z1239589, (Compound) Compound.nil);
      return valueObj.apply(argl, (Flowable) null, globals);
    }

    /// <summary>
    /// Same single-argument check as case 3.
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
      // Differs from case 3 only in the cache slot and the cached value.
      if (ClosureCache.m239582 != null)
        argl = ClosureCache.m239582;
      else
        ClosureCache.m239582 = argl = new Compound((Sexp) ClosureCache.z1239581, (Compound) Compound.nil);
      return valueObj.apply(argl, (Flowable) null, globals);
    }

    /// <summary>
    /// Same single-argument check as case 3.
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
      if (ClosureCache.m239576 != null)
        argl = ClosureCache.m239576;
      else
        ClosureCache.m239576 = argl = new Compound((Sexp) ClosureCache.z1239575, (Compound) Compound.nil);
      return valueObj.apply(argl, (Flowable) null, globals);
    }

    /// <summary>
    /// Same single-argument check as case 3.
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
      // Case 0 uses its own cache slot and value.
      if (ClosureCache.m239570 != null)
        argl = ClosureCache.m239570;
      else
        ClosureCache.m239570 = argl = new Compound((Sexp) ClosureCache.z1239569, (Compound) Compound.nil);
      return valueObj.apply(argl, (Flowable) null, globals);
    }

    /// <summary>
    /// The base class stores env as this.env; globals is not kept.
    /// </summary>
    public SequenceAtomTwo(int cid, Environment env, Globals globals)
      : base(env)
    {
      this.closureid = cid;
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable flowable = (Flowable) null;
      // empty stays null until a case runs, so an unknown closureid skips both the bind and the
      // fallback and apply returns null.
      Flowable empty = (Flowable) null;
      switch (this.closureid)
      {
        case 0:
          empty = this.BindArgsForCase0(args, this.env, globals);
          if (empty != KStream.theEmptyStream)
          {
            // The frame comes back as a Flowable, is cast to Frame, and extends the closure's own
            // environment for the case body.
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
      // Fallback for a failed match: the symbol z1238699 maps to the empty stream, another symbol
      // passes through as the result, and any other value throws OutOfTheLanguageException.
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
      // Keeps the case selector but binds the copy to the supplied environment; globals goes in as
      // null since the constructor does not use it.
      return (ClosureAtom) new SequenceAtomTwo(this.closureid, env, (Globals) null);
    }
  }
}
