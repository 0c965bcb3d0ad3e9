/*
 * Rewrites four kinds of call into calls on names held in VisualBasicAliasTable, by matching the
 * call's one argument with the Kablok runtime's stream-of-frames pattern matching. The
 * constructor's closureid picks the kind in apply. Each kind first binds the single argument to
 * KeywordSymbols.Expression. It then matches that argument against parameter-list patterns of
 * fixed arity, which bind named parameters, or against CallType forms that hold such a list as
 * their second item. Work that has to resume later is captured as GenericPromise or
 * GenericInternalFunction objects tagged with a label, and the runtime feeds them back through
 * call, which dispatches on that label. The first frame found is adjoined to the environment, and
 * the replacement call is built from helper closures such as FuncallKeyword and ForceType, which
 * are looked up in that environment.
 */
namespace Zenletia.VBUpgrade.Closures11{
  /// <summary>
  /// Each instance carries one closureid that fixes which of the four rewrites apply performs. The
  /// matching helpers keep no per-call state in fields: frames, environments and globals travel
  /// through parameters and through the state arrays of the continuations.
  /// </summary>
  [System.Serializable()]
  public class DelayedFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
    /// <summary>
    /// Accepts an argument list of exactly one item and binds that item to
    /// KeywordSymbols.Expression in a frame started from PairFrame.nil. For args (e) the result is
    /// a frame with Expression bound to e. For an empty list, or for a longer list such as (e f),
    /// it returns KStream.theEmptyStream, which apply treats as a failed match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        // The frame starts from PairFrame.nil rather than from env; apply adjoins it to the
        // closure's environment afterwards.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = 
          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // The negated test reads: the list is not Compound.nil and its cdr is Compound.nil, so it
        // holds exactly one item. Both checks are reference comparisons against the shared
        // Compound.nil instance.
        if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
              || (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){frame=
              frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          // The frame itself is returned as the match result; apply takes its head and adjoins it
          // to the environment.
          return frame;
        }
        // Zero arguments or more than one: the empty stream sends apply to its fallback.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Entry used by apply for closureid 3 once the Expression binding is in env; it forwards to
    /// EvaluateWithHeadFrame with the same environment and globals.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return EvaluateWithHeadFrame(env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }
    /// <summary>
    /// Rewrites the bound expression into a call on VisualBasicAliasTable.VbPmtFunctionName by
    /// trying two patterns in order. The first is a five-parameter list, either given directly or
    /// inside a CallType form, bound to Rate, Nper, Pv, Fv and Due; it yields a call with each
    /// argument converted. The second is any parameter list, bound as one segment to Args; it
    /// yields a call that passes the arguments through ToRes. When neither matches, the method
    /// returns Compound.nil. env must already hold KeywordSymbols.Expression, which
    /// BindSingleArgument supplies.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithHeadFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
          // getHead takes the first value of the Expression binding, which is the single argument
          // of the original call.
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp1=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Expression).getHead();
        // b holds the match stream of whichever alternative is being tried. It is reassigned
        // inside each if test, so the second test overwrites the empty result of the first.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=null;
        // Each alternative matches from an empty frame; the bindings it produces are adjoined onto
        // env rather than merged into it.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=
          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Only the head of the interleaved stream is used, so when both the direct and the
        // CallType patterns match, the first frame the interleave yields wins. The adjoin has to
        // come before the lookups below, because Rate, Nper, Pv, Fv and Due exist only in the
        // adjoined frame.
        if(!((object)(b=InterleaveFormResults(exp1,frame1,env,globals))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
              env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)b).getHead());
        // The funcall helper receives a six-item list built from the inside out with crossCons and
        // ending at Compound.nil. In written order the items are: the IdKeyword result for
        // PmtCompound; Rate, then Nper, each passed to ForceType with the DoubleType result; Pv,
        // then Fv, each passed through ConvertToDoubleOrZero; and Due passed through
        // ConvertDueToDueDate. PmtCompound, a one-item list holding VbPmtFunctionName, is built on
        // first use, stored back into VisualBasicAliasTable and reused afterwards, including by
        // the segment branch below.
        return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.FuncallKeyword).apply(((
              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IdKeyword).apply((
            VisualBasicAliasTable.PmtCompound!=null ? (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)VisualBasicAliasTable.PmtCompound:
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VisualBasicAliasTable.PmtCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
              (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbPmtFunctionName,
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
            null,globals).crossCons(((
                  Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ForceType).apply(((
                      Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.DoubleType).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(((
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Rate).crossCons(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ForceType).apply(((
                          Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.DoubleType).apply(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(((
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Nper).crossCons(
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ConvertToDoubleOrZero).apply(((
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Pv).crossCons(
                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ConvertToDoubleOrZero).apply(((
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Fv).crossCons(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((
                                  Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ConvertDueToDueDate).apply(((
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Due).crossCons(
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals);
        }
        else if(!((object)(b=BindRestOfForm(exp1,frame1,env,globals))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
              env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)b).getHead());
        // Reached only when the five-parameter pattern failed. BindRestOfForm accepts a parameter
        // list of any length, so it must stay second; otherwise it would also capture five-item
        // lists and skip the typed conversions. Here the list holds the IdKeyword result for
        // PmtCompound followed by the ToRes result for Args, which is joined with crossAppend onto
        // Compound.nil rather than wrapped with crossCons.
        return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.FuncallKeyword).apply(((
              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IdKeyword).apply((
            VisualBasicAliasTable.PmtCompound!=null ? (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)VisualBasicAliasTable.PmtCompound:
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VisualBasicAliasTable.PmtCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
              (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbPmtFunctionName,
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
            null,globals).crossCons(((
                  Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ToRes).apply(((
                      Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Args).crossCons(
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossAppend(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }
        frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Reached when neither pattern matched, for example when the argument is neither a
        // ParamListType nor a CallType compound. The caller gets Compound.nil rather than the
        // empty stream, so the fallback in apply for failed matches does not run.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    /// <summary>
    /// Matches any expression whose functor is KeywordSymbols.ParamListType, whatever the number of
    /// items that follow, and binds the whole item list as a segment under Args.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestOfForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      // wfeFunctorCheckExpression returns null when the functor does not match; otherwise its
      // result is treated as a Compound whose cdr holds the parameter items. For (ParamListType a
      // b), the cdr passed on is (a b).
      if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){return
        BindRestArguments(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        
      }
      // For an expression that is not a parameter list, the empty stream makes
      // EvaluateWithHeadFrame return Compound.nil.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Delegates with the same list in both positions, following the exp/iseg calling pattern that
    /// the tail walks also use.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
        BindSegmentArgument(exp,exp,cframe,env,globals);
        
      }
    /// <summary>
    /// Wraps the entire list in a SegmentAtom ending at Compound.nil and binds it to Args on top of
    /// cframe. No count or shape test is made here. For items (a b c), Args holds a segment over (a
    /// b c).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    KeywordSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                      new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        
      }
    /// <summary>
    /// Builds the match stream for the five-parameter Pmt pattern from two sources.
    /// EvaluateFiveArguments runs now on a bare parameter list, while the CallType variant is
    /// wrapped in a GenericPromise with label 10, which call later routes to ExpandForm. The
    /// interleave merges frames from both sources into one stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFormResults(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      // frame1 keeps the starting frame, so the promise captures the same frame that the direct
      // match received.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=
        cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = null;
      // The direct pattern is evaluated eagerly here, unlike the CallType pattern, which waits in
      // the promise.
      i=EvaluateFiveArguments(exp,cframe,env,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemp=i;
      // When exp is not a ParamListType, the direct side is the empty stream and only the deferred
      // CallType side can supply frames.
      return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)itemp).interleave( 
        (Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,
          exp,frame1,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
        
      }
    /// <summary>
    /// Target of label 10; it forwards the captured values unchanged to ExpandFormIfMatch, so
    /// forcing the promise is what starts the CallType match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expExpression, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
        ExpandFormIfMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)expExpression,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
        
      }
    /// <summary>
    /// Accepts only compounds whose functor is KeywordSymbols.CallType and hands their item list to
    /// FlatMapFormTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFormIfMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.CallType))!=null){return
          FlatMapFormTail(
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
          
        }
        // For input that is not a CallType form, the deferred side of the interleave contributes
        // no frames.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Expects at least two CallType items. The first is skipped without inspection, and the second
    /// must be a five-parameter ParamListType, which ExpandHeadForm binds. Each frame from that
    /// match is sent through label 9, together with the items after the second, to
    /// ProcessTailForms. For items (f (ParamListType a b c d e) x y), f is skipped, a to e are
    /// bound, and (x y) becomes the tail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        // Drops the first item; an empty list stops here with no match.
        if(!((object)exp
            ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){exp=
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
        }else{return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          
        }      
        // With only one item there is no parameter list to inspect, so the match yields the empty
        // stream.
        if(!((object)exp
            ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return
          ExpandHeadForm(
            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals).flatmap(
              (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
              new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
              (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,
              (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
          
        }return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Target of label 9: receives one frame from the head match and starts walking the remaining
    /// items, passing the same list as both the cursor and the segment start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTailForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      return
        ProcessFormSequence(
          exp,exp,cframe,env,globals);
          
      }
    /// <summary>
    /// Walks the tail one item at a time, threading the frame through PassThroughFrame. Because
    /// PassThroughFrame returns its frame without looking at the item, every item is accepted as
    /// long as that frame is not the empty stream. The loop then ends on Compound.nil, where
    /// ReturnFrameIfEmpty hands a frame back. For tail (x y) the loop runs twice and returns the
    /// frame passed in.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFormSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame1=
        null;
        // cframe1 carries the frame from item to item; the exit calls pass the original cframe to
        // ReturnFrameIfEmpty.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=
          cframe;
        
          // Stops when the cursor reaches Compound.nil; an empty tail goes straight to the final
          // ReturnFrameIfEmpty.
          while(!((object)exp
              ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){if(!((object)(frame1=PassThroughFrame(
                  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car,cframe1,env,globals))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                // The cursor advances before the singleton test, so both the continue path and the
                // label 8 continuation start from the next item.
                exp=
                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                
                // A single-frame stream is handled inline, which avoids building a continuation
                // for each item.
                if(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame1).isSingletonStream()){
                  // The head of the single-frame stream becomes the frame for the next item.
                  cframe1=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame1).getHead();
                  continue;
                }
                // With several frames, the rest of the list is walked once per frame through label
                // 8. The current cursor, not the original list, is captured, so items already
                // consumed are not walked again.
                return
                  frame1.flatmap(
                  (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg,
                      (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,
                      (Zenletia.Kablok.Runtime.evaluator.Globals)globals
                    ));
              }else{return
                ReturnFrameIfEmpty(
                  exp,cframe,env,globals);
            }
          }return
          ReturnFrameIfEmpty(
            exp,cframe,env,globals);
      }
    /// <summary>
    /// Per-item check for the tail. It ignores the item and returns cframe, so the contents of the
    /// tail do not affect the match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
          cframe;
          
      }
    /// <summary>
    /// Succeeds only when the whole list has been consumed: Compound.nil gives back cframe, and any
    /// remaining item gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((object)exp
          ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){return
          cframe;
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          
      }
    /// <summary>
    /// Checks the head item of the CallType pattern. The item must have functor ParamListType and
    /// exactly five parameters, which BindFiveArguments binds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){return
        BindFiveArguments(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        
      }
      // The second CallType item is not a parameter list, so the flatmap in FlatMapFormTail gets
      // no frames.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds five parameters by position onto cframe: Rate, Nper, Pv, Fv and Due. For (a b c d e),
    /// Rate is a and Due is e. For (a b c d), Length is 4, and the empty stream is returned with no
    /// partial bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        // Length is checked before any car is taken, so the five cdr steps below always find an
        // item.
        if((int)exp.Length()==(int)5){
          // Each addBinding result replaces cframe, so each later binding is added on top of the
          // earlier ones.
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            KeywordSymbols.Rate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          // Steps to the next parameter before the next binding.
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Nper, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Pv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Fv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Due, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          
          return
            cframe;
          
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Direct side of InterleaveFormResults: matches the bound expression itself as a
    /// five-parameter ParamListType.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFiveArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){return
        BindFiveArgumentsCore(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        
      }
      // The expression is not a parameter list, so the direct side of the interleave is empty.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the same positions as BindFiveArguments: Rate, Nper, Pv, Fv, Due. Both must bind the
    /// same keywords in the same order, because EvaluateWithHeadFrame reads these names whichever
    /// route matched.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveArgumentsCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((int)exp.Length()==(int)5){
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            KeywordSymbols.Rate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Nper, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Pv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Fv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Due, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          
          return
            cframe;
          
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Arity check for closureid 2 with the same effect as BindSingleArgument: exactly one argument
    /// is bound to Expression, and any other count gives the empty stream that sends apply to its
    /// fallback.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=
          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
              || (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){frame1=
              frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          return frame1;
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Forwards to EvaluateOperandPair once env holds Expression.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return EvaluateOperandPair((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }
    /// <summary>
    /// Rewrites the bound expression into a call on VbPartitionFunctionName. This happens only when
    /// the expression is a four-parameter list and the helper bound to
    /// CurrentMigrationToNetCoreQuery answers Globals.FALSE. Otherwise the method binds the
    /// expression to Expr and calls LogWasNotUpgraded with PartitionShortName and that expression.
    /// Unlike the other three rewrites, this one has no CallType variant: only a bare ParamListType
    /// is matched.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
          // The argument is read back from env, where apply adjoined the frame produced by
          // BindSingleOperand.
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp1=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Expression).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame1=null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=
          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Each four-parameter frame goes through label 7, which adjoins the frame to env and keeps
        // it only when NegateTruthValue does not return FALSE. For a four-item list whose query
        // answer is anything other than FALSE, the filtered stream is empty, and control falls to
        // the logging branch even though the shape matched.
        if(!((object)(frame1=EvaluateTestForm(exp1,cframe1,env,globals).flatmap(
              (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
              new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,
              (Zenletia.Kablok.Runtime.evaluator.Globals)globals)
            ))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
              env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame1).getHead());
        // The list holds the IdKeyword result for PartitionCompound, followed by Number, Start,
        // Stop and Interval. Each of the four is passed to ForceType together with the IntegerType
        // result. The adjoin above supplies those names. PartitionCompound is cached in
        // VisualBasicAliasTable on first use, like the other compounds.
        return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.FuncallKeyword).apply(((
              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IdKeyword).apply((
            VisualBasicAliasTable.PartitionCompound!=null ? (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)VisualBasicAliasTable.PartitionCompound:
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VisualBasicAliasTable.PartitionCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
              (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbPartitionFunctionName,
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
            null,globals).crossCons(((
                  Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ForceType).apply(((
                      Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IntegerType).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(((
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Number).crossCons(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ForceType).apply(((
                          Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IntegerType).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(((
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Start).crossCons(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ForceType).apply(((
                          Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IntegerType).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(((
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Stop).crossCons(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ForceType).apply(((
                          Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IntegerType).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(((
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Interval).crossCons(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
        }
        else if(!((object)(frame1=WrapExpressionFrame(exp1,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
              env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame1).getHead());
        // WrapExpressionFrame has no condition, so any expression that misses the first branch
        // lands here, including well-shaped ones filtered out by the query. The log helper
        // receives a two-item list, PartitionShortName followed by the Expr binding, and its
        // result is what apply returns.
        return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.PartitionShortName).crossCons(((
              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Expr).crossCons(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }
        // Reached only if the result of WrapExpressionFrame compares equal to the empty stream;
        // the caller then receives Compound.nil.
        frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    /// <summary>
    /// Binds the whole expression to Expr on top of cframe, whatever its shape. EvaluateOperandPair
    /// passes PairFrame.nil, so the resulting frame holds just that one binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrapExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        cframe=
          cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
          KeywordSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
        return cframe;
        
      }
    /// <summary>
    /// Inverts the answer of the helper bound to CurrentMigrationToNetCoreQuery, which is applied
    /// with no arguments. A head identical to Globals.FALSE gives TRUE; any other head, including a
    /// non-boolean value, gives FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateTruthValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame;
        // The test is a reference comparison with the Globals.FALSE instance, so only that exact
        // object counts as false.
        if((object)env.lookupVariable(
          KeywordSymbols.CurrentMigrationToNetCoreQuery).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).getHead()
          !=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){frame=
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}else{frame=
        Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}
        
      return frame;
      }
    /// <summary>
    /// Forwards to EvaluateTestFormCore; this is the first step of the Partition match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTestForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
        EvaluateTestFormCore(exp,cframe,env,globals);
        
      }
    /// <summary>
    /// Requires functor ParamListType and passes the parameter items to BindFourArguments. Any
    /// other expression gives the empty stream, which makes the whole flatmap in
    /// EvaluateOperandPair empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTestFormCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){return
        BindFourArguments(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Positional binding for the Partition pattern: the first item goes to Number, the second to
    /// Start, the third to Stop and the fourth to Interval. For (n s t i) all four are bound; a
    /// list of three or five items gives the empty stream and binds nothing.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        // The count is checked up front, so the four car and cdr steps below always find an item.
        if((int)exp.Length()==(int)4){
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            KeywordSymbols.Number, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Start, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Stop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Interval, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          
          return
            cframe;
          
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Arity check for closureid 1: binds exactly one argument to Expression, and yields the empty
    /// stream for zero or several arguments, which triggers the fallback in apply.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=
          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
              || (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){frame1=
              frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          return frame1;
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Forwards to EvaluateHeadOperandPair once Expression is in env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return EvaluateHeadOperandPair((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }
    /// <summary>
    /// Rewrites the bound expression into a call on VbNpvFunctionName when it is a two-parameter
    /// list, either given directly or as the second item of a CallType form. Rate is passed to
    /// ForceType with the DoubleType result, and Values goes through ToRes. There is no fallback
    /// pattern, so any other shape returns Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadOperandPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp1=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Expression).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=
          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // As in the Pmt rewrite, only the first frame of the interleaved stream is adjoined, so
        // Rate and Values below resolve to that match.
        if(!((object)(b=InterleaveOperandResults(exp1,frame1,env,globals))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
              env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)b).getHead());
        // The funcall list has three items in this order: the IdKeyword result for NpvCompound,
        // the converted Rate, and the ToRes result for Values. Each is added with crossCons onto a
        // list ending at Compound.nil.
        return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.FuncallKeyword).apply(((
              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IdKeyword).apply((
            VisualBasicAliasTable.NpvCompound!=null ? (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)VisualBasicAliasTable.NpvCompound:
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VisualBasicAliasTable.NpvCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
              (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbNpvFunctionName,
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
            null,globals).crossCons(((
                  Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ForceType).apply(((
                      Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.DoubleType).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(((
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Rate).crossCons(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ToRes).apply(((
                          Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Values).crossCons(
                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
        }
        frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Reached when neither route matched. Compound.nil is returned instead of the empty
        // stream, so apply does not treat this as a failed binding.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    /// <summary>
    /// Combines the direct two-parameter match with a GenericPromise under label 5, which later
    /// runs the CallType variant through ExpandOperandForm. The structure is that of
    /// InterleaveFormResults, with arity 2 instead of 5.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperandResults(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=
        cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = null;
      // The direct two-parameter match is computed right away; only the CallType side is deferred.
      i=EvaluateTwoArgForm(exp,cframe,env,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemp=i;
      // The promise captures frame1, the same starting frame the direct match received, so both
      // sides begin from identical bindings.
      return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)itemp).interleave( 
        (Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,
          exp,frame1,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
        
      }
    /// <summary>
    /// Target of label 5; forwards unchanged to ExpandOperandFormChecked.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOperandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expExpression, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
        ExpandOperandFormChecked((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)expExpression,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
        
      }
    /// <summary>
    /// Matches only compounds with functor CallType; their item list goes to FlatMapOperandTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOperandFormChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.CallType))!=null){return
          FlatMapOperandTail(
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
          
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Skips the first CallType item and requires the second to be a two-parameter ParamListType.
    /// Each resulting frame is sent, with the items after it, to ProcessOperandTail through label
    /// 4. For (f (ParamListType r v) x), r is bound to Rate, v to Values, and (x) becomes the tail.
    /// Fewer than two items give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if(!((object)exp
            ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){exp=
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
        }else{return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          
        }      
        // The tail captured for the continuation excludes the parameter list just matched.
        if(!((object)exp
            ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return
          ExpandOperandHead(
            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals).flatmap(
              (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
              new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
              (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,
              (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
          
        }return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Target of label 4: starts the tail walk for one frame, using the tail as both cursor and
    /// segment start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      return
        ProcessOperandSequence(
          exp,exp,cframe,env,globals);
          
      }
    /// <summary>
    /// Tail walk for the Npv CallType route, with the same logic as ProcessFormSequence.
    /// PassThroughOperandFrame accepts each item unchanged, and a single-frame result is threaded
    /// inline. A multi-frame result continues through label 3 from the current cursor. When the
    /// tail is exhausted, the frame passed in is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame1=
        null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=
          cframe;
        
          while(!((object)exp
              ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){if(!((object)(frame1=PassThroughOperandFrame(
                  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car,cframe1,env,globals))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                exp=
                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                
                // Single-frame results are unwrapped here, so label 3 is needed only when a step
                // produced more than one frame.
                if(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame1).isSingletonStream()){
                  cframe1=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame1).getHead();
                  continue;
                }
                return
                  frame1.flatmap(
                  (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg,
                      (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,
                      (Zenletia.Kablok.Runtime.evaluator.Globals)globals
                    ));
              }else{return
                ReturnOperandFrameIfEmpty(
                  exp,cframe,env,globals);
            }
          }return
          ReturnOperandFrameIfEmpty(
            exp,cframe,env,globals);
      }
    /// <summary>
    /// Ignores the item and returns cframe, so trailing CallType items do not make the Npv match
    /// fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
          cframe;
          
      }
    /// <summary>
    /// Returns cframe only when the list is fully consumed; with items left it yields the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnOperandFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((object)exp
          ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){return
          cframe;
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          
      }
    /// <summary>
    /// Checks that the second CallType item has functor ParamListType and binds its parameters with
    /// BindTwoArguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){return
        BindTwoArguments(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds exactly two parameters, the first to Rate and the second to Values. For (r v) both are
    /// bound; for (r) or (r v w) the empty stream is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((int)exp.Length()==(int)2){
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            KeywordSymbols.Rate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Values, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          
          return
            cframe;
          
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Direct side of InterleaveOperandResults: the bound expression itself must be a ParamListType
    /// with two parameters.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTwoArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){return
        BindTwoArgumentsCore(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the same two positions as BindTwoArguments, Rate then Values. Both routes must agree,
    /// because EvaluateHeadOperandPair reads these names without knowing which route matched.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentsCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((int)exp.Length()==(int)2){
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            KeywordSymbols.Rate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Values, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          
          return
            cframe;
          
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Arity check for closureid 0: a one-item argument list binds Expression, and any other length
    /// yields the empty stream for the fallback in apply.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=
          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
              || (object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){frame1=
              frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          return frame1;
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Forwards to EvaluateBinaryOperandPair once Expression is in env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBinaryOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return EvaluateBinaryOperandPair((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
      }
    /// <summary>
    /// Rewrites the bound expression into a call on VbNperFunctionName. It first tries a
    /// five-parameter list, given directly or inside a CallType form, bound to Rate, Pmt, Pv, Fv
    /// and Due. Failing that, it tries any ParamListType, bound as a segment to Args. If neither
    /// matches, it returns Compound.nil. The structure mirrors EvaluateWithHeadFrame, with Pmt in
    /// the second slot where that method binds Nper.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBinaryOperandPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Expression).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable b=null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=
          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Only the first frame of the interleave is adjoined, and the lookups in the list below
        // depend on it.
        if(!((object)(b=InterleaveBinaryResults(expr1,frame1,env,globals))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
              env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)b).getHead());
        // The list has six items in written order: the IdKeyword result for NperCompound; Rate,
        // then Pmt, each passed to ForceType with the DoubleType result; Pv, then Fv, each through
        // ConvertToDoubleOrZero; and Due through ConvertDueToDueDate. NperCompound is cached in
        // VisualBasicAliasTable on first use and shared with the segment branch.
        return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.FuncallKeyword).apply(((
              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IdKeyword).apply((
            VisualBasicAliasTable.NperCompound!=null ? (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)VisualBasicAliasTable.NperCompound:
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VisualBasicAliasTable.NperCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
              (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbNperFunctionName,
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
            null,globals).crossCons(((
                  Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ForceType).apply(((
                      Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.DoubleType).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(((
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Rate).crossCons(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ForceType).apply(((
                          Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.DoubleType).apply(
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(((
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Pmt).crossCons(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ConvertToDoubleOrZero).apply(((
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Pv).crossCons(
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ConvertToDoubleOrZero).apply(((
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Fv).crossCons(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((
                                  Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ConvertDueToDueDate).apply(((
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Due).crossCons(
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals);
        }
        else if(!((object)(b=ExpandBinaryOperandHead(expr1,frame1,env,globals))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){env=((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
              env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)b).getHead());
        // Fallback after the typed pattern. BindBinaryRest accepts any parameter count, so trying
        // it first would bypass the per-argument conversions for five-item lists. The list is the
        // IdKeyword result for NperCompound followed by the ToRes result for Args, joined with
        // crossAppend.
        return ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.FuncallKeyword).apply(((
              Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.IdKeyword).apply((
            VisualBasicAliasTable.NperCompound!=null ? (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)VisualBasicAliasTable.NperCompound:
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VisualBasicAliasTable.NperCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
              (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbNperFunctionName,
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
            null,globals).crossCons(((
                  Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.ToRes).apply(((
                      Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).lookupVariable(
          KeywordSymbols.Args).crossCons(
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossAppend(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }
        frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // No pattern matched; Compound.nil goes back to apply, which returns it as the result.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    /// <summary>
    /// Fallback matcher for the Nper rewrite: any ParamListType compound is accepted, and its items
    /// go to BindBinaryRest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBinaryOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){return
        BindBinaryRest(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes the parameter items in both positions of BindBinarySegment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBinaryRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
        BindBinarySegment(exp,exp,cframe,env,globals);
        
      }
    /// <summary>
    /// Binds Args to a SegmentAtom over the full item list ending at Compound.nil, with no test on
    /// count or content. For (a b), Args covers a and b.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBinarySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    KeywordSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                      new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        
      }
    /// <summary>
    /// Interleaves the direct five-parameter match from ExpandFiveArgumentForm with a
    /// GenericPromise under label 2, which later runs the CallType variant through
    /// ExpandBinaryForm.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBinaryResults(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1=
        cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = null;
      // The direct five-parameter match runs eagerly; only the CallType side waits in the promise.
      i=ExpandFiveArgumentForm(exp,cframe,env,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemp=i;
      // When exp is not a ParamListType, the direct side is empty and only the deferred CallType
      // side can supply a frame.
      return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)itemp).interleave( 
        (Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,
          exp,frame1,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
        
      }
    /// <summary>
    /// Target of label 2; forwards unchanged to ExpandBinaryFormChecked.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBinaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expExpression, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
        ExpandBinaryFormChecked((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)expExpression,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals);
        
      }
    /// <summary>
    /// Only compounds with functor CallType continue, and their item list goes to
    /// FlatMapBinaryTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBinaryFormChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.CallType))!=null){return
          FlatMapBinaryTail(
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
          
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Skips the first CallType item, binds the second with ExpandArgumentHead as a five-parameter
    /// list, and continues each frame with the remaining items through label 1. Zero or one item
    /// gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapBinaryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if(!((object)exp
            ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){exp=
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
        }else{return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          
        }      
        // The captured tail starts after the parameter list, so ProcessArgumentTail sees only the
        // trailing items.
        if(!((object)exp
            ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return
          ExpandArgumentHead(
            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals).flatmap(
              (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
              new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
              (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,
              (Zenletia.Kablok.Runtime.evaluator.Globals)globals));
          
        }return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Target of label 1: starts the tail walk for one frame, with the tail as both cursor and
    /// segment start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      return
        ProcessArgumentSequence(
          exp,exp,cframe,env,globals);
          
      }
    /// <summary>
    /// Tail walk for the Nper CallType route. PassThroughArgumentFrame accepts each item and
    /// returns the same frame, and single-frame results are threaded inline. Multi-frame results
    /// resume through label 0 from the current cursor. Consuming the whole tail ends in
    /// ReturnArgumentFrameIfEmpty, which returns the frame passed in.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame1=
        null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=
          cframe;
        
          while(!((object)exp
              ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){if(!((object)(frame1=PassThroughArgumentFrame(
                  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car,cframe1,env,globals))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                exp=
                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                
                // Unwrapping the single frame here keeps the loop iterative and avoids a label 0
                // continuation for each item.
                if(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame1).isSingletonStream()){
                  cframe1=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame1).getHead();
                  continue;
                }
                return
                  frame1.flatmap(
                  (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,
                      (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg,
                      (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,
                      (Zenletia.Kablok.Runtime.evaluator.Globals)globals
                    ));
              }else{return
                ReturnArgumentFrameIfEmpty(
                  exp,cframe,env,globals);
            }
          }return
          ReturnArgumentFrameIfEmpty(
            exp,cframe,env,globals);
      }
    /// <summary>
    /// Accepts any item by returning cframe as it is.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return
          cframe;
          
      }
    /// <summary>
    /// Gives back cframe for an exhausted list and the empty stream otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnArgumentFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((object)exp
          ==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){return
          cframe;
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          
      }
    /// <summary>
    /// The second CallType item must have functor ParamListType; its parameters go to
    /// BindFiveArgumentsWithTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgumentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){return
        BindFiveArgumentsWithTail(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        
      }
      // The second CallType item is not a parameter list, so this CallType form contributes no
      // frames.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Positional binding for Nper: the first item goes to Rate, the second to Pmt, the third to
    /// Pv, the fourth to Fv and the fifth to Due. For (r p v f d) all five are bound; any other
    /// count gives the empty stream and binds nothing.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveArgumentsWithTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((int)exp.Length()==(int)5){
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            KeywordSymbols.Rate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Pmt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Pv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Fv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Due, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          
          return
            cframe;
          
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Direct side of InterleaveBinaryResults: the bound expression itself must be a ParamListType
    /// with five parameters.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFiveArgumentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){return
        BindFiveArgumentsTail(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the same positions as BindFiveArgumentsWithTail: Rate, Pmt, Pv, Fv, Due. Both routes
    /// must keep this order, because EvaluateBinaryOperandPair looks the names up after either one
    /// matches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveArgumentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
        if((int)exp.Length()==(int)5){
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            KeywordSymbols.Rate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
              ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Pmt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Pv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Fv, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          cframe=
            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
              KeywordSymbols.Due, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
          exp=
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
          
          return
            cframe;
          
        }
        return
          Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    /// <summary>
    /// Continuation entry for the promises and flat-map functions built in this class. Each label
    /// must match the number passed to GenericPromise or GenericInternalFunction at its creation
    /// site, and the state layout must match the order of the captured values. Labels 10, 5 and 2
    /// take (expression, frame, environment, globals). Labels 9, 4 and 1 take (tail, environment,
    /// globals). Labels 8, 3 and 0 take (tail, segment, environment, globals) with the frame
    /// arriving in arg. Label 7 takes (environment, globals). Label 6 takes the frame.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
        call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
      // optest is set only by label 7, where it holds the result of NegateTruthValue.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable optest;
      // An unknown label matches no case, and the method returns null.
      switch (label) {
        
        // Deferred CallType match for the Pmt rewrite, forced from InterleaveFormResults.
        case 10: result = 
          this.ExpandForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
        
        // Flat-map step after the Pmt head match: each frame arrives as arg and starts the tail
        // walk.
        case 9: result = 
            this.ProcessTailForms((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object[])state)[1],(Zenletia.Kablok.Runtime.evaluator.Globals)((object[])state)[2]);
            break;
        
        // Resumes the Pmt tail walk for one frame of a multi-frame step.
        case 8: result = 
            this.ProcessFormSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
        
        // Filter step of the Partition rewrite: arg is one four-parameter frame, and it is kept
        // only if the query check allows it.
        case 7: 
            // The frame is adjoined to the captured environment first, so the check runs in an
            // environment that also holds that frame's bindings.
            optest= NegateTruthValue((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
              ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object[])state)[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), 
              (Zenletia.Kablok.Runtime.evaluator.Globals)((object[])state)[1]);
            // An empty answer drops the frame.
            if((object)optest
                  ==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else{
               // For a single answer, the frame passes unless that answer is Globals.FALSE;
               // returning arg directly gives a one-frame result.
               if(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)optest).isSingletonStream()){
                  if((object)optest
                      !=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){return
                    arg;
                    }else{result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
                    
                }else{
                // With several answers, each one is tested by label 6, which yields the frame for
                // every answer that is not FALSE, so one frame may appear more than once.
                result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)optest).flatmap(
                  (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg));}}
            break;
        
        // Label 6 keeps the captured frame only when the incoming value is not FALSE.
        case 6: 
            // The frame comes from state[0], because arg here is the answer being tested, not a
            // frame.
            if((object)arg !=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){result= 
              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];}else{return
              Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            break;
        
        // Deferred CallType match for the Npv rewrite, forced from InterleaveOperandResults.
        case 5: result = 
          this.ExpandOperandForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
        
        // Starts the Npv tail walk for one head-match frame.
        case 4: result = 
            this.ProcessOperandTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object[])state)[1],(Zenletia.Kablok.Runtime.evaluator.Globals)((object[])state)[2]);
            break;
        
        // Resumes the Npv tail walk for one frame of a multi-frame step.
        case 3: result = 
            this.ProcessOperandSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
        
        // Deferred CallType match for the Nper rewrite, forced from InterleaveBinaryResults.
        case 2: result = 
          this.ExpandBinaryForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
        
        // Starts the Nper tail walk for one head-match frame.
        case 1: result = 
            this.ProcessArgumentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object[])state)[1],(Zenletia.Kablok.Runtime.evaluator.Globals)((object[])state)[2]);
            break;
        
        // Resumes the Nper tail walk after a multi-frame step.
        case 0: result = 
            this.ProcessArgumentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
        }  
          // Cases 6 and 7 may return early; every other path ends here with the stream built by
          // the chosen helper.
          return result;
      }
      

    /// <summary>
    /// Selects the rewrite in apply: 3 for the Pmt form, 2 for Partition, 1 for Npv and 0 for Nper.
    /// Any other value matches no case in apply.
    /// </summary>
    public int closureid = (int)0;
    
    

    /// <summary>
    /// Stores the closure id and passes env to the ClosureAtom base, where apply later reads it as
    /// env; globals is not stored.
    /// </summary>
    public DelayedFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid=cid;
    }
    /// <summary>
    /// Runs the rewrite chosen by closureid on the call's argument list args. The arity check runs
    /// first; on success, its frame is adjoined to the closure's env and the evaluation step builds
    /// the result. When the arity check fails, the outcome depends on exp: CallXOperator gives the
    /// empty stream, any other SymbolAtom is returned unchanged, and anything else raises
    /// OutOfTheLanguageException. For closureid 1 and args (x y), BindHeadOperand fails, so a
    /// symbol exp comes back as the result.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
                     Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
                     Zenletia.Kablok.Runtime.evaluator.Globals globals){
      // result stays null for a closureid outside 0 to 3; optest then also stays null, the
      // fallback test below is false, and null is returned.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable optest = null;
       switch(closureid){
        // Single-argument form: adjoining the head of the binding frame puts Expression into the
        // environment that the evaluator reads.
        case 3: optest = BindSingleArgument(args,env,globals);
                   if(!((object)optest
                           ==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){result= 
                         
                         EvaluateSingleArgument((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)optest).getHead()), 
                           (Zenletia.Kablok.Runtime.evaluator.Globals)globals);}
                   break;
        // Partition rewrite; its evaluator may call the logging helper instead of rewriting.
        case 2: optest = BindSingleOperand(args,env,globals);
                   if(!((object)optest
                           ==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){result= 
                         
                         EvaluateOperandForm((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)optest).getHead()), 
                           (Zenletia.Kablok.Runtime.evaluator.Globals)globals);}
                   break;
        // Npv rewrite, which has no fallback pattern of its own.
        case 1: optest = BindHeadOperand(args,env,globals);
                   if(!((object)optest
                           ==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){result= 
                         
                         EvaluateHeadOperand((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)optest).getHead()), 
                           (Zenletia.Kablok.Runtime.evaluator.Globals)globals);}
                   break;
        // Nper rewrite; for parameter counts other than five, the evaluator falls back to a
        // segment-based call.
        case 0: optest = BindSingleTail(args,env,globals);
                   if(!((object)optest
                           ==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){result= 
                         
                         EvaluateBinaryOperands((Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)optest).getHead()), 
                           (Zenletia.Kablok.Runtime.evaluator.Globals)globals);}
                   break;}
      // Only a failed arity check reaches this fallback; a Compound.nil from an evaluator is
      // returned as it is.
      if((object)optest
          ==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){if(!((object)exp
         ==(object)KeywordSymbols.CallXOperator)){
         // Any exp other than CallXOperator that is not a SymbolAtom raises
         // OutOfTheLanguageException carrying exp; a SymbolAtom is handed back unchanged as the
         // result.
         if(!((object)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)){
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
              (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp);
           }else{result= exp;}
          }else{result= 
              Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
           } 
        }
     return result;
    }
    

    /// <summary>
    /// Creates a new closure with the same closureid, bound to the given environment. globals is
    /// passed as null, and the constructor does not keep it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
        return new Zenletia.VBUpgrade.Closures11.DelayedFormClosure(closureid,env,(Zenletia.Kablok.Runtime.evaluator.Globals)(null));
    }
  }
}
