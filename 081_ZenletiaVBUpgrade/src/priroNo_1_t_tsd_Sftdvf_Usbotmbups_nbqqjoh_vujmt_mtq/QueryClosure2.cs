/*
 * A closure atom with four behaviours, chosen by closureid, each of which matches an argument list
 * against a fixed shape. A match binds the pattern variables into a Frame and then evaluates a
 * body in the closure's environment adjoined with that frame. apply runs the matcher for the
 * current id, and an empty stream means no match. On a match, the body runs on the first frame
 * only, unless exp equals SymbolNames.CallXOperator; then it runs on every frame through flatmap
 * with a GenericInternalFunction, which calls back into call with a label and a state array built
 * at the flatmap site. Every operator the bodies use (Segment, GreaterThan, ToRes, GetGraphicsHdc
 * and others) is looked up in the environment at run time.
 */
using SymbolNames = Zenletia.VBUpgrade.Mapping.SymbolNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq {

  [System.Serializable]
  public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

    /// <summary>
    /// Matcher for closureid 3: the list must hold exactly two elements, binding N to the first and
    /// Anything to the second, and the guard from ApplyRelation must hold. For args (a b) it yields
    /// a frame {N=a, Anything=b}; for (a), (a b c) or nil it yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertions (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Matching starts from an empty frame, so the only bindings come from this pattern.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { 
        // N is bound and guarded first, and each surviving frame is then extended by label 2 of
        // call, which receives exp.cdr, env and globals through the state array in that order.
        return JoinMatches(BindFrame(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[] { exp.cdr,env,globals }));
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    } 

    /// <summary>
    /// Binds Anything to the only element of exp, on top of the frame the N step produced, so the
    /// frame passed in must already hold N.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAssertion (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The guard accepts exactly a one-element list: nil fails on the first test, and (b c) fails
      // because its cdr is not nil.
      if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) { 
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Anything,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    } 

    /// <summary>
    /// Filters a candidate frame by evaluating the GreaterThan guard with N taken from that frame,
    /// returning the frame itself, the empty stream, or a stream of copies of the frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinMatches (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tbcalled;
      // An empty match result is passed straight through, so a failed binding never reaches the
      // guard.
      bool shallStop = matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (shallStop) { 
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // The guard sees N only through the environment, so the frame is adjoined to env before the
      // call.
      tbcalled = ApplyRelation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
      shallStop = tbcalled == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (shallStop) { 
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // A single result is compared directly against Globals.FALSE: FALSE drops the frame, and
      // anything else keeps it once.
      shallStop = !(tbcalled.isSingletonStream());
      if (!shallStop) { 
        shallStop = tbcalled == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        if (!shallStop) { 
          return matchresult;
        }
        else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }
      else {
        // A stream of several guard results keeps the frame once for each non-FALSE value, through
        // label 1 of call.
        return tbcalled.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[] { matchresult }));
      }
    } 

    /// <summary>
    /// Applies GreaterThan to the two-element list (N, TypeNameRegistry.ZeroValue), built by
    /// consing onto nil; N must already be bound in env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRelation (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(SymbolNames.GreaterThan).apply(env.lookupVariable(SymbolNames.N).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.ZeroValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    } 

    /// <summary>
    /// Binds N to exp with no check, so for any non-nil argument list this step always produces a
    /// frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.N,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    } 

    /// <summary>
    /// Body for closureid 3, needing N and Anything in env. With N=a and Anything=b: Minus is
    /// applied to (a OneValue) giving m, RefillParamsWithDefaults is applied to (m b) giving r, and
    /// Segment is applied to DefaultValue() consed onto r with nil appended.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(SymbolNames.Segment).apply(
        env.lookupVariable(SymbolNames.DefaultValue).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(
          env.lookupVariable(SymbolNames.RefillParamsWithDefaults).apply(
            env.lookupVariable(SymbolNames.Minus).apply(env.lookupVariable(SymbolNames.N).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.OneValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(SymbolNames.Anything).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    } 

    /// <summary>
    /// Matcher for closureid 2, which accepts any argument list, including nil, and binds Anything
    /// to the whole list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuery (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      return BindSegment(exp,exp,cframe,env,globals);
    } 

    /// <summary>
    /// The list is wrapped in a SegmentAtom paired with nil rather than bound directly, so Anything
    /// holds the full argument sequence as one value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Anything,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      return cframe;
    } 

    /// <summary>
    /// Body for closureid 2: Segment applied to an empty argument list, so the frame from
    /// BindSegment only decides whether a match happened.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyQuery (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    } 

    /// <summary>
    /// Matcher for closureid 1: accepts exactly one argument and binds it to Ref; any other length
    /// gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirstArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) { 
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Ref,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    } 

    /// <summary>
    /// Body for closureid 1. It first defines NewRef as ToRes applied to Ref in the adjoined
    /// environment, and forces all solutions so that the later lookups of NewRef see a value. It
    /// then calls GetGraphicsHdc with Ref, NewRef and the result of Funcall applied to (IdKeyword
    /// result, NewRef).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.NewRef,env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
      // The one-element compound around GraphicsFromImageMethodName is built on first use and kept
      // in a shared static field, so later calls reuse the same instance.
      if (TypeNameRegistry.CachedCompound05 == null) { 
        TypeNameRegistry.CachedCompound05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.GraphicsFromImageMethodName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      return env.lookupVariable(SymbolNames.GetGraphicsHdc).apply(env.lookupVariable(SymbolNames.Ref).crossCons(env.lookupVariable(SymbolNames.NewRef).crossCons(env.lookupVariable(SymbolNames.Funcall).apply(env.lookupVariable(SymbolNames.IdKeyword).apply(TypeNameRegistry.CachedCompound05,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(SymbolNames.NewRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    } 

    /// <summary>
    /// Matcher for closureid 0, with the same rule as CollectFirstArgument: exactly one argument,
    /// bound to Ref.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectHeadArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) { 
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Ref,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    } 

    /// <summary>
    /// Body for closureid 0, which defines NewRef the same way as ApplyFirstRule. It differs in the
    /// third argument to GetGraphicsHdc: Funcall gets the single argument DotKeyword applied to
    /// (NewRef, IdKeyword result) for CreateGraphicsMethodName.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.NewRef,env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
      // Built lazily and cached in a shared static field, like CachedCompound05.
      if (TypeNameRegistry.CachedCompound06 == null) { 
        TypeNameRegistry.CachedCompound06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameRegistry.CreateGraphicsMethodName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      return env.lookupVariable(SymbolNames.GetGraphicsHdc).apply(env.lookupVariable(SymbolNames.Ref).crossCons(env.lookupVariable(SymbolNames.NewRef).crossCons(env.lookupVariable(SymbolNames.Funcall).apply(env.lookupVariable(SymbolNames.DotKeyword).apply(env.lookupVariable(SymbolNames.NewRef).crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply(TypeNameRegistry.CachedCompound06,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    } 

    /// <summary>
    /// Continuation entry for GenericInternalFunction: label picks the deferred step, state holds
    /// the values captured at the flatmap site, and arg is the current stream element.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label) {
        case 3 :
          // Label 3 resumes the closureid 3 body for one frame, where state[0] is globals. The
          // adjoined environment goes through the static InternalFunction.addjoinresult and is
          // read back at once, so the write and the read must stay together.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
          result = BuildQueryResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
        case 2 :
          // Label 2 takes state as (exp.cdr, env, globals), the order set in EvaluateAssertions,
          // and arg is a frame that already holds N.
          result = BindSingleAssertion((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
        case 1 :
          // Label 1 takes state[0] as the frame captured by JoinMatches and keeps it unless the
          // guard value is Globals.FALSE.
          if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) { 
            result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
          }
          else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
        case 0 :
          // Label 0 resumes the closureid 2 body, with state[0] as globals, using the same
          // addjoinresult hand-off as label 3.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
          result = EmptyQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
      }
      return result;
    } 
    /// <summary>
    /// Stores the id, and the environment goes to the base ClosureAtom; env in the other members
    /// refers to that inherited environment.
    /// </summary>
    public QueryClosure2 (int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Holds which of the four matcher and body pairs apply runs, with valid values 0 to 3.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// Runs the matcher for closureid, then the body on the match, with exp deciding whether one
    /// solution or all of them are produced.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tbcalled = null;
      bool shallStop;
      switch (closureid) {
        case 3 :
          tbcalled = EvaluateAssertions(args,env,globals);
          shallStop = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tbcalled == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          if (!shallStop) { 
            // When exp is not CallXOperator, only the head frame is used and the body runs
            // eagerly; otherwise every frame is processed lazily through flatmap.
            shallStop = exp == SymbolNames.CallXOperator;
            if (!shallStop) { 
              result = BuildQueryResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tbcalled.getHead()),globals);
            }
            else {
              // The state array holds only globals, because call rebuilds the environment from the
              // closure's own env and the frame passed in.
              result = tbcalled.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[] { globals }));
            }
          }
          break;
        case 2 :
          tbcalled = StartQuery(args,env,globals);
          shallStop = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tbcalled == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          if (!shallStop) { 
            shallStop = exp == SymbolNames.CallXOperator;
            if (!shallStop) { 
              result = EmptyQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tbcalled.getHead()),globals);
            }
            else {
              result = tbcalled.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { globals }));
            }
          }
          break;
        case 1 :
          tbcalled = CollectFirstArgument(args,env,globals);
          shallStop = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tbcalled == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          if (!shallStop) { 
            // Ids 1 and 0 have no CallXOperator branch, so they always evaluate only the head
            // frame.
            result = ApplyFirstRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tbcalled.getHead()),globals);
          }
          break;
        case 0 :
          tbcalled = CollectHeadArgument(args,env,globals);
          shallStop = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tbcalled == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          if (!shallStop) { 
            result = ApplySecondRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tbcalled.getHead()),globals);
          }
          break;
      }
      // Runs only when the matcher failed. An id outside 0 to 3 leaves tbcalled null, which skips
      // this block and returns null.
      shallStop = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tbcalled != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (!shallStop) { 
        shallStop = !(exp == SymbolNames.CallXOperator);
        if (!shallStop) { 
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else {
          // On no match, CallXOperator gives the empty stream and a SymbolAtom exp is returned as
          // it is. Any other exp raises OutOfTheLanguageException.
          shallStop = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
          if (!shallStop) { 
            result = exp;
          }
          else {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    } 

    /// <summary>
    /// The copy keeps closureid and takes the given environment, so it runs the same matcher and
    /// body over different bindings.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new QueryClosure2(closureid,env,null);
    } 
  }
}
