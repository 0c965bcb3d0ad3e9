/*
 * Pattern-matches argument lists into binding frames and evaluates them for a
 * conditional-migration form and a one-operand expression form. In CondForm, match binds mode,
 * condition name and affected object expression, checks that the fourth element is a segment made
 * only of two-argument epair forms, and binds any remaining elements as the container. It joins
 * these steps through GenericInternalFunction continuations that come back through call. After
 * matching, execbody works out ContainerName and a renamed affected-object expression from those
 * bindings. The closure classes run a single looked-up operator on the bound X when they are
 * applied with no arguments.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using MATCH = Zenletia.Kablok.Runtime.matcher.WfeHelper;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq {
  /// <summary>
  /// Type constructor for the conditional-migration form. Its match results feed the variables that
  /// execbody reads.
  /// </summary>
  [Serializable]
  public class CondForm : TypeConstructor {



    /// <summary>
    /// Binds functor to a new instance. The constructor also registers the same instance under
    /// ExpressionStatementSymbol.
    /// </summary>
    public static Flowable Define (SymbolAtom functor, Environment env, Globals globals)
    {
      return env.defineVariable(functor, new CondForm(env, globals));
    }

          /// <summary>
          /// Registers the ResTo method only the first time, because IsInitialized guards against
          /// defining it again.
          /// </summary>
          public override void execbody (Environment env, Globals globals)
      {

        if (!env.IsInitialized()) {
            env.defineMethod(ReservedSymbols.ResToSymbol, new CondFormClosure(0, env, globals));
        }

        // ContainerName is the first element of the container when the empty-segment predicate
        // returns something other than FALSE as its head, and SeqAtom otherwise. Both the
        // predicate and SegmentFirst receive the container as a one-element argument list.
        env.defineVariable(ReservedSymbols.ContainerNameSymbol, env.lookupVariable(ReservedSymbols.EmptySegmentPredicateSymbol).apply(env.lookupVariable(ReservedSymbols.ContainerSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                                           ? env.lookupVariable(ReservedSymbols.SegmentFirstSymbol).apply(env.lookupVariable(ReservedSymbols.ContainerSymbol).crossCons(Compound.nil), null, globals)
                                           : AtomConstants.SeqAtom);
        // Runs after ContainerName because it reads AffectedObjExp from the same environment.
        env.defineVariable(ReservedSymbols.AffectedObjExprRenamedSymbol, ComputeAffectedObjExprRenamed(env, globals));
      }

    /// <summary>
    /// Rewrites the affected object expression by its shape. (&amp;id a) becomes &amp;id applied to
    /// the renamed id of the whole expression. (&amp;dot a (&amp;id b)) becomes &amp;dot applied to
    /// a and that renamed id. Any other shape is returned unchanged.
    /// </summary>
    public Flowable ComputeAffectedObjExprRenamed (Environment env, Globals globals)
    {
      Sexp exp = env.lookupVariable(ReservedSymbols.AffectedObjExpSymbol).getHead (); Flowable aflowable = null; Frame cframe = PairFrame.nil;
      // Each matcher returns either a frame or the empty stream. The head of a successful match is
      // adjoined so that X becomes visible to the lookups.
      if ((aflowable = MatchAmpersandId(exp, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin(aflowable.getHead());
        // GetRenamedId receives the whole AffectedObjExp, not the bound X.
        return env.lookupVariable(ReservedSymbols.AmpersandIdSymbol).apply(env.lookupVariable(ReservedSymbols.GetRenamedIdSymbol).apply(env.lookupVariable(ReservedSymbols.AffectedObjExpSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
      }
      else if ((aflowable = MatchAmpersandDot(exp, cframe, env, globals)) != KStream.theEmptyStream)
      {
env = env.adjoin(aflowable.getHead());
               // Builds the two-element list (X, renamed) by consing X onto the one-element list
               // that holds the &id result. The bound Y does not appear in the result.
               return env.lookupVariable(ReservedSymbols.AmpersandDotSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(env.lookupVariable(ReservedSymbols.AmpersandIdSymbol).apply(env.lookupVariable(ReservedSymbols.GetRenamedIdSymbol).apply(env.lookupVariable(ReservedSymbols.AffectedObjExpSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
              }
      {
// Adjoins an empty frame, so the fallback adds no bindings.
aflowable = PairFrame.nil;
env = env.adjoin(aflowable.getHead());
 return env.lookupVariable(ReservedSymbols.AffectedObjExpSymbol);
}

    }


    /// <summary>
    /// Succeeds only when exp is headed by &amp;dot. Its arguments are then checked by
    /// BindAmpersandDotArgs.
    /// </summary>
    public Flowable MatchAmpersandDot (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = MATCH.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpersandDotSymbol)) != null)
      {
        return BindAmpersandDotArgs(((Compound) exp).cdr, cframe, env, globals);
      }
return KStream.theEmptyStream;
    }


    /// <summary>
    /// Binds the first argument to X. The match then needs exactly one more argument, and that
    /// argument must be a nested &amp;id form.
    /// </summary>
    public Flowable BindAmpersandDotArgs (Compound exp, Frame cframe, Environment env, Globals globals)
    {
if (exp != Compound.nil)
{
cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol, exp.car));
exp = exp.cdr;
}
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
return MatchNestedAmpersandId(exp.car, cframe, env, globals);
}
return KStream.theEmptyStream;
    }


    public Flowable MatchNestedAmpersandId (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = MATCH.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpersandIdSymbol)) != null)
      {
        return BindNestedAmpersandIdArgs(((Compound) exp).cdr, cframe, env, globals);
      }
return KStream.theEmptyStream;
    }


    /// <summary>
    /// The negated test accepts lists of exactly one element. Both an empty list and a list of two
    /// or more elements fail.
    /// </summary>
    public Flowable BindNestedAmpersandIdArgs (Compound exp, Frame cframe, Environment env, Globals globals)
    {
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
cframe = cframe.addBinding(new Binding(ReservedSymbols.YSymbol, exp.car));
return cframe;
}
return KStream.theEmptyStream;
    }


    public Flowable MatchAmpersandId (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = MATCH.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpersandIdSymbol)) != null)
      {
        return BindAmpersandIdArgs(((Compound) exp).cdr, cframe, env, globals);
      }
return KStream.theEmptyStream;
    }


    /// <summary>
    /// Same one-argument rule as the nested version, but the argument is bound to X instead of Y.
    /// </summary>
    public Flowable BindAmpersandIdArgs (Compound exp, Frame cframe, Environment env, Globals globals)
    {
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol, exp.car));
return cframe;
}
return KStream.theEmptyStream;
    }


    /// <summary>
    /// Needs at least four elements. The first three become Mode, CondName and AffectedObjExp, and
    /// each missing one ends the match with an empty stream.
    /// </summary>
    public override Flowable match (Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(ReservedSymbols.ModeSymbol, (Flowable) exp.car));
        exp = exp.cdr;
      }
else return KStream.theEmptyStream;
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(ReservedSymbols.CondNameSymbol, (Flowable) exp.car));
        exp = exp.cdr;
      }
else return KStream.theEmptyStream;
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(ReservedSymbols.AffectedObjExpSymbol, (Flowable) exp.car));
        exp = exp.cdr;
      }
else return KStream.theEmptyStream;
      // The fourth element must be a segment of epairs. Each frame it yields is passed, together
      // with the elements after the fourth, to call label 1 to bind the container.
      if (exp != Compound.nil)
      {
        return MatchMigrationPairsSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
                                                                                                  exp.cdr, env, globals
                                                                                                }));
      }
return KStream.theEmptyStream;
    }


    public Flowable MatchContainer (Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindContainerSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// The container segment covers everything from exp to the end, so it is empty when no elements
    /// follow the migration pairs. iseg is not used.
    /// </summary>
    public Flowable BindContainerSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(ReservedSymbols.ContainerSymbol, new SegmentAtom(exp, Compound.nil)));
    }


    /// <summary>
    /// A fourth element that is not a SegmentAtom fails outright.
    /// </summary>
    public Flowable MatchMigrationPairsSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp is SegmentAtom)
      {
        return MatchMigrationPairs((exp as SegmentAtom).segmentValue(), cframe, env, globals);
      }
return KStream.theEmptyStream;
    }


    public Flowable MatchMigrationPairs (Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchMigrationPairsFrom(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Walks the segment and requires every element to be an epair. Example: for (epair a b) (epair
    /// c d) both elements match, the end moves to nil, and the frame with MigrationPairs bound is
    /// returned.
    /// </summary>
    public Flowable MatchMigrationPairsFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      // outFrame carries the element matches, while cframe carries the MigrationPairs binding and
      // is the value returned.
      Flowable nflow = null; Frame outFrame = cframe; SegmentAtom sa = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(ReservedSymbols.MigrationPairsSymbol, sa));
      while (exp != Compound.nil) {
      // A non-epair element leaves exp non-nil, so MatchPairsEnd returns the empty stream.
      if ((nflow = MatchPairElement(exp.car, outFrame, env, globals)) != KStream.theEmptyStream) {
      exp = exp.cdr; if (nflow.isSingletonStream()) { outFrame = nflow.getHead() as Frame; } else {
   // When an element yields several frames, each frame resumes the walk through call label 0 from
   // the remaining elements.
   return nflow.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
}} else return MatchPairsEnd(exp, cframe, env, globals);
      // Advances the segment end past the element just matched.
      sa.setEnd(exp);
    }            return MatchPairsEnd(exp, cframe, env, globals);
    }


    public Flowable MatchPairElement (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchEpair(exp, cframe, env, globals);
    }


    /// <summary>
    /// Succeeds only when every element was consumed.
    /// </summary>
    public Flowable MatchPairsEnd (Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
return KStream.theEmptyStream;
    }


    public Flowable MatchEpair (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = MATCH.wfeFunctorCheckExpression(exp, ReservedSymbols.EpairSymbol)) != null)
      {
        return MatchEpairArgs(((Compound) exp).cdr, cframe, env, globals);
      }
return KStream.theEmptyStream;
    }


    /// <summary>
    /// An epair needs exactly two arguments. They are checked but not bound, and the frame is
    /// returned unchanged.
    /// </summary>
    public Flowable MatchEpairArgs (Compound exp, Frame cframe, Environment env, Globals globals)
    {
if (exp.Length() == 2)
{
exp = exp.cdr; exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
    }


    /// <summary>
    /// Continuation dispatcher. Label 1 expects state {rest, env, globals}, and label 0 expects
    /// {exp, iseg, env, globals}. In both cases the argument is the incoming frame. Any other label
    /// returns null.
    /// </summary>
    public override Flowable call (int label, object[] state, Sexp arg)
    {
      Flowable retFlowable = null; 
switch (label)
{
case 1:
retFlowable = MatchContainer((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 0:
retFlowable = MatchMigrationPairsFrom((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
break;
}
      return retFlowable;
    }




    /// <summary>
    /// Stores the environment and globals, then registers this instance under
    /// ExpressionStatementSymbol in the same environment.
    /// </summary>
    public CondForm (Environment e, Globals g) : base(ReservedSymbols.CondMigSymbol)
    {
      this.env = e;
      globals = g;
      this.type =ReservedSymbols.ExpressionStatementSymbol;
      e.defineVariable(ReservedSymbols.ExpressionStatementSymbol, this);
    }


}
[Serializable]
public class ThunkClosure : ClosureAtom {

    /// <summary>
    /// Applies the PtrArrow operator to X as a one-element list. X is looked up in the closure's
    /// environment, and ValueTypeConstructor.match is the shown code that binds X.
    /// </summary>
    public Flowable Body (Environment env, Globals globals)
    {
      return env.lookupVariable(ReservedSymbols.PtrArrowSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil), null, globals);
    }





    public int closureid = 0;
    public ThunkClosure (int cid, Environment env, Globals globals) : base(env)
    {
      this.closureid = cid;
    }



    /// <summary>
    /// With closureid 0 and no arguments, Body runs in the environment extended by an empty frame.
    /// Arguments cause the failure path. Any other closureid leaves both results null and returns
    /// null.
    /// </summary>
    public override Flowable apply (Compound args, Flowable exp, Globals globals)
    {
      Flowable nflow = null; Flowable outFlowable = null; 
switch (closureid)
{
case 0:
if (args == Compound.nil)
{
outFlowable = PairFrame.nil;
nflow = Body(env.adjoin(outFlowable.getHead()), globals);
}
else outFlowable = KStream.theEmptyStream;
break;
}
if (outFlowable == KStream.theEmptyStream)
{
// On failure, CallXOperatorSymbol produces the empty stream. Any other symbol is returned as it
// is, and every non-symbol throws OutOfTheLanguageException. The identity check comes before the
// type test.
if (exp == ReservedSymbols.CallXOperatorSymbol)
{
nflow = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{
nflow = exp;
}
else throw new OutOfTheLanguageException(exp);
}
      return nflow;
    }



    public override ClosureAtom getcopy(Environment env)
    {
      // Passing null for globals has no effect, because the constructor does not store it.
      ClosureAtom newclos = new ThunkClosure(closureid, env, null);
      return newclos;
    }
}
  /// <summary>
  /// Type constructor for a form with exactly one operand. It binds that operand to X, and the
  /// ThunkClosure registered by execbody later reads X.
  /// </summary>
  [Serializable]
  public class ValueTypeConstructor : TypeConstructor {



    public static Flowable Define (SymbolAtom functor, Environment env, Globals globals)
    {
      return env.defineVariable(functor, new ValueTypeConstructor(env, globals));
    }

          public override void execbody (Environment env, Globals globals)
      {

        // Defines the ResTo method only once, as the IsInitialized guard allows.
        if (!env.IsInitialized()) {
            env.defineMethod(ReservedSymbols.ResToSymbol, new ThunkClosure(0, env, globals));
        }
      }



    public override Flowable match (Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      // Accepts only a one-element list. For example, (foo) binds X to foo, while both () and (foo
      // bar) fail.
      if (!(exp == Compound.nil || exp.cdr != Compound.nil))
      {
        cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol, exp.car));
        return cframe;
      }
return KStream.theEmptyStream;
    }


    /// <summary>
    /// Registers this instance under ExpressionSymbol, just as CondForm does under
    /// ExpressionStatementSymbol.
    /// </summary>
    public ValueTypeConstructor (Environment e, Globals g) : base(ReservedSymbols.PtrSymbol)
    {
      this.env = e;
      globals = g;
      this.type =ReservedSymbols.ExpressionSymbol;
      e.defineVariable(ReservedSymbols.ExpressionSymbol, this);
    }


}
[Serializable]
public class ValueClosure : ClosureAtom {

    /// <summary>
    /// Same pattern as ThunkClosure.Body, but it applies the OutParamArrow operator to X.
    /// </summary>
    public Flowable Body (Environment env, Globals globals)
    {
      return env.lookupVariable(ReservedSymbols.OutParamArrowSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil), null, globals);
    }





    public int closureid = 0;
    public ValueClosure (int cid, Environment env, Globals globals) : base(env)
    {
      this.closureid = cid;
    }



    /// <summary>
    /// Behaves like ThunkClosure.apply. Only closureid 0 with an empty argument list evaluates
    /// Body, and the failure path handles symbols and non-symbols the same way.
    /// </summary>
    public override Flowable apply (Compound args, Flowable exp, Globals globals)
    {
      Flowable nflow = null; Flowable outFlowable = null; 
switch (closureid)
{
case 0:
if (args == Compound.nil)
{
outFlowable = PairFrame.nil;
nflow = Body(env.adjoin(outFlowable.getHead()), globals);
}
else outFlowable = KStream.theEmptyStream;
break;
}
if (outFlowable == KStream.theEmptyStream)
{
if (exp == ReservedSymbols.CallXOperatorSymbol)
{
nflow = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{
nflow = exp;
}
else throw new OutOfTheLanguageException(exp);
}
      return nflow;
    }



    /// <summary>
    /// Copies keep closureid and bind to the given environment. Globals is not kept.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      ClosureAtom newclos = new ValueClosure(closureid, env, null);
      return newclos;
    }
}
}
