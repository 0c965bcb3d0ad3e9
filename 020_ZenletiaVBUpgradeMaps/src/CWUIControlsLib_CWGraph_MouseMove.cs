/*
 * Rewrites a matched MouseMove event on a graph control into a list that names how it should be
 * migrated. apply binds the pattern variable Kind from args through MUtils.mmpat, then
 * RegisterMouseMove takes the head of Kind's value and tries two shapes in order: a declaration
 * whose functor is ApplyEventDecl, then a call whose functor is ApplyEventCall, each with nothing
 * after the functor's tail check. A declaration yields a six-element list and a call yields a
 * three-element list, both built by applying the environment's binding of ListSymbol. Anything
 * else yields Compound.nil. Each Read/End helper pair returns the empty stream on failure and the
 * frame it was given on success.
 */
namespace Zenletia.VBUpgrade.Maps
{
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;



[System.Serializable] 
public class CWUIControlsLib_CWGraph_MouseMove
  : ClosureAtom 
  {


  public CWUIControlsLib_CWGraph_MouseMove(Environment env)
    : base(env)
  { }


  public override Flowable apply(Compound args, Flowable exp, Globals globals)  {


    Environment env_0 =
      null;


    // RegisterMouseMove reads Kind from the environment returned here, not from the closure's own
    // env.
    env_0 =
      MUtils.mmpat(GraphControlMappings2.Symbols2.Kind, args, env);
    return
      RegisterMouseMove(env_0, globals);
    }



  public Flowable RegisterMouseMove(Environment env, Globals globals) {


    Sexp t_0 =
      env.lookupVariable(GraphControlMappings2.Symbols2.Kind).getHead();


    Flowable f_0 =
      null;


    Frame stream_0 =
        PairFrame.nil;


    // stream_0 starts as PairFrame.nil and goes to both readers, so a successful match returns
    // that same frame; the declaration shape is checked first.
    if ((f_0 = ReadFirstFrame(t_0, stream_0, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)f_0.getHead());
      // The crossCons chain fixes the element order: the migration-function symbol, the event
      // name, three type strings, then the correction symbol.
      return
        env.lookupVariable(GraphControlMappings2.Symbols2.ListSymbol).apply(
          new QuotedAtom(GraphControlMappings2.Symbols2.DefaultEventMigrationFunNew).crossCons(
            new QuotedAtom(new StringAtom("MouseMove")).crossCons(
              new QuotedAtom(new StringAtom("object")).crossCons(
                new QuotedAtom(new StringAtom("UpgradeHelpers.CWUIControls.CWGraph.MouseEventArgs")).crossCons(
                  new QuotedAtom(new StringAtom("UpgradeHelpers.CWUIControls.CWGraph.MouseEventHandler")).crossCons(
                    new QuotedAtom(GraphControlMappings2.Symbols2.EventMouseUpDownMoveCorrection).crossCons(
                      Compound.nil)))))),
          null,
          globals);
      }
    else {
      if ((f_0 = ReadArgumentFrame(t_0, stream_0, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Frame)f_0.getHead());
        return
          env.lookupVariable(GraphControlMappings2.Symbols2.ListSymbol).apply(
            new QuotedAtom(GraphControlMappings2.Symbols2.DefaultCallEventFun).crossCons(
              new QuotedAtom(new StringAtom("MouseMove")).crossCons(
                new QuotedAtom(GraphControlMappings2.Symbols2.CallMouseUpDownMoveCorrection).crossCons(
                  Compound.nil))),
          null,
          globals);
        }
      else {


        // Neither shape matched, so an empty list is returned rather than the empty stream.
        return
          Compound.nil;
        }
      }
    }


  public Flowable ReadArgumentFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
    // A non-null result is cast to Compound, and only its cdr is passed on.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GraphControlMappings2.Symbols2.ApplyEventCall)) != null) {
      return
        EndArgumentFrame(((Compound)exp).cdr, cframe, env, globals);
      }
    else {
      return
        KStream.theEmptyStream;
      }
    }



  public Flowable EndArgumentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Only an empty remainder matches; any further element makes the whole match fail.
    if (exp == Compound.nil) {
      return
        cframe;
      }
    else {
      return
        KStream.theEmptyStream;
      }
    }



  public Flowable ReadFirstFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GraphControlMappings2.Symbols2.ApplyEventDecl)) != null) {
      return
        EndFirstFrame(((Compound)exp).cdr, cframe, env, globals);
      }
    else {
      return
        KStream.theEmptyStream;
      }
    }



  public Flowable EndFirstFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
      return
        cframe;
      }
    else {
      return
        KStream.theEmptyStream;
      }
    }


  }
}
