/*
 * A closure that yields Globals.TRUE when its single argument is a segment holding an element that
 * MatchAttribute accepts. apply with closureid 0 runs MatchArguments, which unwraps the
 * SegmentAtom and hands its list to SearchSegment. SearchSegment walks the list, binding
 * SymbolTable2.m74920 to the elements before the current one. For each accepted element it binds
 * SymbolTable2.m74910 to the elements after it. Later matches are produced lazily through call:
 * its label resumes the search, binds the remainder or evaluates the body.
 */
using System;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq

{
  [System.SerializableAttribute()]
  public class CreatableFlowable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Exactly one argument is accepted. The test rejects both () and longer lists before
    /// MatchSegmentArgument sees exp.car.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ||
              (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false))
      {
        return MatchSegmentArgument(exp.car, cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Only a SegmentAtom qualifies, and its segmentValue list is what gets searched; any other
      // argument yields the empty stream.
      if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
      {
        return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The list is passed as both the current position and the segment start iseg, so the first
      // prefix tried is empty.
      return SearchSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Tries each position from exp to the end. sres spans iseg up to the current exp and is bound
    /// in cframe before the loop; setEnd grows it in place, so MatchSegmentElement sees the prefix
    /// before the element under test. On the first success, results are interleaved with a promise
    /// (call label 1) that restarts from exp.cdr with o1cframe, the frame without this binding, so
    /// the resumed search builds a fresh segment. For (a b c) with only b matching, m74920 is (a)
    /// and m74910 is (c).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame o1cframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m74920, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(sres))));
      while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        if ((((cres = MatchSegmentElement(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false))
        {
          return cres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, o1cframe, env, globals}));
        }
        exp = exp.cdr;
        sres.setEnd(exp);
      }
      // Reached when no element matched; exp is Compound.nil here, so this returns the empty
      // stream.
      return MatchSegmentElement(exp, cframe, env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // Each frame MatchAttribute yields for the head element goes through call label 0, which
        // binds the tail exp.cdr as the remaining segment.
        return MatchAttribute(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindRemainingSegment(exp, exp, cframe, env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Binds SymbolTable2.m74910 to a segment running from exp to Compound.nil, that is,
      // everything after the matched element. The new frame is both assigned to the parameter and
      // returned.
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m74910, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // When wfeFunctorCheckExpression returns non-null, that result is treated as a compound and
      // only its cdr, the part after its head, is checked by MatchExposedAttribute.
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m75180)) != null))
      {
        return MatchExposedAttribute(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExposedAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Requires exactly two elements: the first equalp to VbAttributeAtoms.ExposedAttribute and
      // the second equalp to Globals.TRUE. A match adds no bindings and returns cframe unchanged.
      // Any other shape, including a three-element list, gives the empty stream.
      if ((exp.Length() == 2))
      {
        if ((exp.car.equalp(VbAttributeAtoms.ExposedAttribute) == false))
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          exp = exp.cdr;
          if ((exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) == false))
          {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          else
          {
            exp = exp.cdr;
            return cframe;
          }
        }
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The body ignores its environment, so every successful match yields Globals.TRUE whatever
      // the bindings are.
      return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }
    
    /// <summary>
    /// Continuation entry for the GenericPromise and GenericInternalFunction objects created above.
    /// state is the object array captured when each was created, and arg carries the frame passed
    /// on.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
      switch (label) {
        case 2:
          // The adjoined environment goes through the static InternalFunction.addjoinresult field
          // before EvaluateBody reads it, so that field holds the last environment built here.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
          res = EvaluateBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
          break;
        case 1:
          // state[0] is the position that last matched, so the search resumes one element later
          // with the saved start and the frame from before the segment binding.
          res = SearchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
          break;
        case 0:
          res = BindRemaining(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
      }
      return res;
    }
    
    /// <summary>
    /// Only 0 has behaviour in apply. Any other value leaves tempframe null, skips the fallback and
    /// makes apply return null.
    /// </summary>
    public int closureid;
    
    public CreatableFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
        base(env)
    {
      closureid = cid;
    }
    
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempframe = null;
      int dispatcher__22 = closureid;
      if ((dispatcher__22 == 0))
      {
        tempframe = MatchArguments(args, env, globals);
        if ((tempframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          // With the SymbolTable2.z174747 marker, every frame is mapped through call label 2,
          // giving one TRUE per match; otherwise only the head frame is evaluated.
          if ((exp == SymbolTable2.z174747))
          {
            res = tempframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
          }
          else
          {
            res = EvaluateBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tempframe.getHead()))), globals);
          }
        }
      }
      // When matching failed: an empty stream for the marker, the expression itself when it is a
      // symbol, otherwise OutOfTheLanguageException.
      if ((tempframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        if ((exp == SymbolTable2.z174747))
        {
          res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          if ((exp is SymbolAtom))
          {
            res = exp;
          }
          else
          {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return res;
    }
    
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      // The copy keeps closureid and is bound to the given environment.
      return new CreatableFlowable(this.closureid, env, null);
    }
  }
}
