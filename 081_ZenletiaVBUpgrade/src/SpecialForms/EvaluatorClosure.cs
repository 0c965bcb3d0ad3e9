/*
 * Implements four rewrite rules, chosen by closureid, that each take exactly one argument
 * expression and turn a matched parameter-list or call form into a new form built by applying
 * functions looked up in the environment. apply binds the lone argument under Expression and runs
 * the selected Run...Core method. When the argument count is wrong it instead falls back to
 * returning the empty stream or a symbol, or to throwing. Each rule except the closureid 2 rule
 * matches its input two ways, as a bare AmpParamList form or as an AmpCall form wrapping one,
 * interleaves the two frame streams and uses only the first frame. Stream continuations are
 * GenericPromise and GenericInternalFunction objects that re-enter this class through call, keyed
 * by integer labels that must agree with the numbers passed when they are built.
 */
namespace Zenletia.VBUpgrade.SpecialForms
{
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;



/// <summary>
/// Serializable closure whose behaviour is fixed by closureid plus the environment passed to the
/// base constructor; getcopy carries closureid over to the copy.
/// </summary>
[System.Serializable]
    public class EvaluatorClosure : ClosureAtom
    {
      /// <summary>
      /// Selects the rule in apply: 3 runs RunClosure, 2 RunOptionalClosure, 1 RunRestClosure and 0
      /// RunFirstClosure. Any other value matches no case, so matched and result both stay null.
      /// </summary>
      public int closureid = 0;

      /// <summary>
      /// globals is accepted but not kept, which is why getcopy can pass null for it.
      /// </summary>
      public EvaluatorClosure (int cid,Environment env, Globals globals): base(env) 
        { 
          closureid = cid;
        }

      /// <summary>
      /// Binds args, runs one rule against the bound expression, and returns the rewritten form. A
      /// successful rule that finds no match returns Compound.nil rather than the empty stream.
      /// Only a failed argument binding reaches the fallback at the end.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable matched = null;


      switch(closureid)
      {
        case 3:
          // Binding succeeds only for a one-element args list; otherwise matched is the empty
          // stream and the Run step is skipped.
          matched = this.BindSingleArgument(args, env, globals);
          if(!(matched == KStream.theEmptyStream)){
          // The one-binding frame is pushed onto the closure's own environment, so the Run method
          // can look up Expression alongside the helper functions it applies.
          result = this.RunClosure(env.adjoin((Frame)matched.getHead()), globals);
          };
          break;
        case 2:
          matched = this.BindOptionalArgument(args, env, globals);
          if(!(matched == KStream.theEmptyStream)){
          result = this.RunOptionalClosure(env.adjoin((Frame)matched.getHead()), globals);
          };
          break;
        case 1:
          matched = this.BindRestArgument(args, env, globals);
          if(!(matched == KStream.theEmptyStream)){
          result = this.RunRestClosure(env.adjoin((Frame)matched.getHead()), globals);
          };
          break;
        case 0:
          matched = this.BindFirstArgument(args, env, globals);
          if(!(matched == KStream.theEmptyStream)){
          result = this.RunFirstClosure(env.adjoin((Frame)matched.getHead()), globals);
          };
          break;
      }
      // Fallback for a wrong argument count. If exp is CallXOperator the result is the empty
      // stream, any other SymbolAtom is returned unchanged, and anything else throws
      // OutOfTheLanguageException. For example, applying to (a b) with exp a plain symbol s
      // returns s.
      if((matched == KStream.theEmptyStream))
      {        if((exp == SymbolCatalog.CallXOperator)){
        result = KStream.theEmptyStream;
        }
        else
        {          if((exp is SymbolAtom )){
          result = exp;
          }
          else
          {            throw new OutOfTheLanguageException(exp);
          }
        }
      }
          return result;
      }

      /// <summary>
      /// Example: args (e) yields a frame binding Expression to e; args () or (a b) yield the empty
      /// stream.
      /// </summary>
      public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals)
        {          Frame cframe = PairFrame.nil;

      
          if (((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
            { return KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.Expression, (Flowable) exp.car));
              return cframe;
            }
      }

      public Flowable RunClosure (Environment env, Globals globals)
        {
        return RunClosureCore(env, globals);
      }

      /// <summary>
      /// Matches the bound expression against the three-slot parameter-list shape and, on success,
      /// builds a Funcall form from the captured Object, ProcName, CallType and Args values.
      /// </summary>
      public Flowable RunClosureCore (Environment env, Globals globals)
        {          Sexp expr = env.lookupVariable(SymbolCatalog.Expression).getHead();
          Flowable cframe = null;
          Frame previous = PairFrame.nil;
          
          // When neither the bare form nor the AmpCall form matches, the method returns
          // Compound.nil instead of the empty stream.
          if (!((cframe = InterleaveExpression(expr, previous, env, globals)) == KStream.theEmptyStream))
            {
              // Only the first frame of the interleaved stream is used; any further matches are
              // dropped.
              env = env.adjoin( (Frame) cframe.getHead());
              // These one-element lists live in static CachedLists slots. Each is built on first
              // use and then reused by every later call, from this and any other instance.
              if (CachedLists.CompoundSlot111 == null)
                { CachedLists.CompoundSlot111 = new Compound((Sexp) CachedLists.VbCallByName, Compound.nil); }
              if (CachedLists.CompoundSlot110 == null)
                { CachedLists.CompoundSlot110 = new Compound((Sexp) CachedLists.VbCallType, Compound.nil); }
              // Funcall is applied to a list holding, in order: Id of the VbCallByName list,
              // ArrowRes of Object, ForceType pairing an AmpString result with ProcName, ForceType
              // pairing an AmpType result with CallType, and ArrowRes of Args. The crossCons
              // chains build each argument list from the innermost call outward.
              return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot111, null, globals)
                .crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.ObjectSymbol).crossCons(Compound.nil), null, globals)
                .crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ProcName).crossCons(Compound.nil)), null, globals)
                .crossCons(env.lookupVariable(SymbolCatalog.ForceType)
                .apply(env.lookupVariable(SymbolCatalog.AmpType).apply(CachedLists.CompoundSlot110, null, globals).crossCons(env.lookupVariable(SymbolCatalog.CallType).crossCons(Compound.nil)), 
                       null, globals)
                .crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))))), null, globals); 
            }
            else {
              cframe = PairFrame.nil;
              return Compound.nil; 
            }
      }

      /// <summary>
      /// Combines two alternative matches: the bare parameter-list form, tried now, and the
      /// AmpCall-wrapped form, reached through call label 8.
      /// </summary>
      public Flowable InterleaveExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
        {          Flowable hole = null;
          Frame fr = cframe;
          
          hole = ProcessFrameBindings(exp, cframe, env, globals);
		  // The promise's state slots 0 to 3 must stay exp, frame, env and globals in this order,
		  // because call label 8 casts them in that order.
		  return hole.interleave(new GenericPromise(this, 8, new object[] { exp, fr, env, globals }));
      }

      public Flowable ProcessExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        return ProcessExpressionCore(exp, cframe, env, globals);
      }

      public Flowable ProcessExpressionCore (Sexp exp, Frame cframe, Environment env, Globals globals)
        {          Sexp expr = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpCall);
          
          if (!(expr == null))
            { return ProcessArguments(((Compound) expr).cdr, cframe, env, globals); }
          else
            { return  KStream.theEmptyStream; }
      }

     /// <summary>
     /// Example: for (AmpCall f (AmpParamList o p t) x y), the input is (f (AmpParamList o p t) x
     /// y). The code skips f, binds the parameter list, then hands (x y) to ProcessSequence through
     /// label 7. (AmpCall f) alone yields the empty stream.
     /// </summary>
     public Flowable ProcessArguments (Compound exp, Frame cframe, Environment env, Globals globals)
        { 
          if (exp == Compound.nil)
            { return  KStream.theEmptyStream; }
          else
            { exp = exp.cdr; }
          
          if (!(exp == Compound.nil))
            { return ProcessBindings(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals })); }
          else
            { return  KStream.theEmptyStream; }
      }

      public Flowable ProcessSequence (Compound exp, Frame cframe, Environment env, Globals globals)
        {
          return ProcessSequenceCore(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Walks the remaining elements, but ReturnFrame hands back the current frame for each one,
      /// so no element is constrained. A non-singleton result resumes through label 6 with the rest
      /// of the list and iseg. At the end, FinishSequence returns the cframe this call started
      /// with.
      /// </summary>
      public Flowable ProcessSequenceCore (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {          Flowable result = null;
          Frame current = cframe;
          
          while(!(exp == Compound.nil)) {
            // An empty-stream result stops the walk early, and FinishSequence then returns the
            // empty stream because exp is not yet nil.
            if (!((result = ReturnFrame(exp.car, current, env, globals)) == KStream.theEmptyStream))
              {
                exp = exp.cdr;
                
                if (result.isSingletonStream())
                  { current = (Frame) result.getHead(); }
                else
                  { 
                    return result.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals })); 
                  }
              }
              else
                { return FinishSequence(exp, cframe, env, globals); }
          }
          
          return FinishSequence(exp, cframe, env, globals);
      }

      /// <summary>
      /// Ignores exp, so every trailing element of the call form passes unchanged.
      /// </summary>
      public Flowable ReturnFrame (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
          return cframe;
      }

      /// <summary>
      /// Succeeds with cframe only when the whole list was consumed; a leftover tail gives the
      /// empty stream.
      /// </summary>
      public Flowable FinishSequence (Compound exp, Frame cframe, Environment env, Globals globals)
        {
          if (exp == Compound.nil)
            { return  cframe; }
            else {
                return KStream.theEmptyStream; 
              }
      }

      public Flowable ProcessBindings (Sexp exp, Frame cframe, Environment env, Globals globals)
        { 
          // Same functor check as in ProcessExpressionCore, here requiring an AmpParamList head; a
          // form without it gives the empty stream.
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpParamList)) == null)
            { return KStream.theEmptyStream; }
            else
            { return BindThreeArguments(((Compound) exp).cdr, cframe, env, globals); }
      }

      /// <summary>
      /// Example: (o p t a1 a2) binds Object=o, ProcName=p and CallType=t, then wraps (a1 a2) as
      /// Args. The list (o p) returns the empty stream because fewer than three leading items are
      /// present.
      /// </summary>
      public Flowable BindThreeArguments (Compound exp, Frame cframe, Environment env, Globals globals)
        { 
          if (exp == Compound.nil)
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.ObjectSymbol, (Flowable) exp.car));
              exp = exp.cdr;
            }
          
          if (exp == Compound.nil)
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.ProcName, (Flowable) exp.car));
              exp = exp.cdr;
            }
          
          if (exp == Compound.nil)
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.CallType, (Flowable) exp.car));
              exp = exp.cdr;
            }
          
          return BindSegment(exp, exp, cframe, env, globals); 
      }

      public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          // Whatever follows the three fixed slots, including nil, is bound as a single
          // SegmentAtom, so any number of trailing arguments is accepted.
          return  cframe = cframe.addBinding(new Binding (SymbolCatalog.Args, (Flowable) new SegmentAtom (exp, Compound.nil)));
      }

      /// <summary>
      /// Follows the same path as ProcessBindings but serves the bare-form branch of
      /// InterleaveExpression, so both alternatives bind the same four names.
      /// </summary>
      public Flowable ProcessFrameBindings (Sexp exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpParamList)) == null)
            { return KStream.theEmptyStream; }
            else
            { return BindFrameArguments(((Compound) exp).cdr, cframe, env, globals); }
      }

      /// <summary>
      /// Same slot rules as BindThreeArguments: at least three items are required, and the
      /// remainder becomes Args.
      /// </summary>
      public Flowable BindFrameArguments (Compound exp, Frame cframe, Environment env, Globals globals)
        { 
          if (exp == Compound.nil)
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.ObjectSymbol, (Flowable) exp.car));
              exp = exp.cdr;
            }
          
          if (exp == Compound.nil)
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.ProcName, (Flowable) exp.car));
              exp = exp.cdr;
            }
          
          if (exp == Compound.nil)
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.CallType, (Flowable) exp.car));
              exp = exp.cdr;
            }
          
          return BindFrameSegment(exp, exp, cframe, env, globals); 
      }

      public Flowable BindFrameSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          return  cframe = cframe.addBinding(new Binding (SymbolCatalog.Args, (Flowable) new SegmentAtom (exp, Compound.nil)));
      }

      /// <summary>
      /// Same one-element rule as BindSingleArgument, binding Expression.
      /// </summary>
      public Flowable BindOptionalArgument (Compound exp, Environment env, Globals globals)
        {          Frame cframe = PairFrame.nil;

          if ((exp == Compound.nil) || !(exp.cdr == Compound.nil))
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.Expression, (Flowable) exp.car));
              return cframe;
            }
      }

      public Flowable RunOptionalClosure (Environment env, Globals globals)
        {
        return RunOptionalClosureCore(env, globals);
      }

      /// <summary>
      /// Whether the call form is built depends only on whether PairFrame.nil compares equal to the
      /// empty stream; the bound expression's shape plays no part.
      /// </summary>
      public Flowable RunOptionalClosureCore (Environment env, Globals globals)
        {          Sexp expr = env.lookupVariable(SymbolCatalog.Expression).getHead();
          Flowable cframe = null;
          
          if (!((cframe = ReturnEmptyFrame(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
              env = env.adjoin( (Frame) cframe.getHead());
              if (CachedLists.CompoundSlot112 == null)
                { CachedLists.CompoundSlot112 = new Compound((Sexp) CachedLists.BeepPlay, Compound.nil); }
              // Builds a Call of Id applied to the BeepPlay list, with no arguments taken from the
              // input.
              return env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot112, null, globals).crossCons(Compound.nil), null, globals); 
            }
            else {
              cframe = PairFrame.nil;
              return Compound.nil; 
            }
      }

      public Flowable ReturnEmptyFrame (Sexp expr, Frame cframe, Environment env, Globals globals)
        {
          return cframe;
      }

      public Flowable BindRestArgument (Compound exp, Environment env, Globals globals)
        {          Frame cframe = PairFrame.nil;

          if ((exp == Compound.nil) || !(exp.cdr == Compound.nil))
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.Expression, (Flowable) exp.car));
              return cframe;
            }
      }

      public Flowable RunRestClosure (Environment env, Globals globals)
        {
  return RunRestClosureCore(env, globals); }

      /// <summary>
      /// Matches a one-element parameter list, either bare or inside AmpCall. It binds that element
      /// as Args and rewrites to a Funcall of Id of the VbAscW list, applied to ForceType of an
      /// AmpString result and Args.
      /// </summary>
      public Flowable RunRestClosureCore (Environment env, Globals globals)
        {          Sexp expr = env.lookupVariable(SymbolCatalog.Expression).getHead();
          Flowable cframe = null;
          Frame previous = PairFrame.nil;
          
          // Only the first frame of the interleaved stream is adjoined, just as in RunClosureCore.
          if (!((cframe = InterleaveRestExpression(expr, previous, env, globals)) == KStream.theEmptyStream))
            {
              env = env.adjoin( (Frame) cframe.getHead());
              if (CachedLists.CompoundSlot113 == null)
                { CachedLists.CompoundSlot113 = new Compound((Sexp) CachedLists.VbAscW, Compound.nil); }
              return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot113, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals)
                                                                           .crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals); 
            }
          else { if (!((cframe = ReturnRestEmptyFrame(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
              { return  Compound.nil; }
            else
              { 
            // Both remaining branches return Compound.nil, so apply cannot tell a failed match
            // from the empty-frame case.
            cframe = PairFrame.nil;
            return Compound.nil; }
          }
      }

      public Flowable ReturnRestEmptyFrame (Sexp expr, Frame cframe, Environment env, Globals globals)
        {
          return cframe;
      }

      /// <summary>
      /// Interleaves the bare one-element form with the AmpCall form, which is reached through call
      /// label 5 using the same four state slots.
      /// </summary>
      public Flowable InterleaveRestExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
        {          Flowable hole = null;
          Frame fr = cframe;
          
          hole = ProcessRestBindings(exp, cframe, env, globals);
          return hole.interleave(new GenericPromise(this, 5, new object[] { exp, fr, env, globals })); 
      }

      public Flowable ProcessRestExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        return ProcessRestExpressionCore(exp, cframe, env, globals);
      }

      /// <summary>
      /// Requires an AmpCall head; the argument list then skips its first element, as in
      /// ProcessArguments.
      /// </summary>
      public Flowable ProcessRestExpressionCore (Sexp exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpCall)) == null)
            { return KStream.theEmptyStream; }
            else
            { return ProcessRestArguments(((Compound) exp).cdr, cframe, env, globals); }
      }

      /// <summary>
      /// Example: (AmpCall f (AmpParamList v) z) binds Args=v and passes (z) to ProcessRestSequence
      /// through label 4; (AmpCall f) gives the empty stream.
      /// </summary>
      public Flowable ProcessRestArguments (Compound exp, Frame cframe, Environment env, Globals globals)
        { 
          if (exp == Compound.nil)
            { return  KStream.theEmptyStream; }
          else
            { exp = exp.cdr; }
          
          if (!(exp == Compound.nil))
            { return ProcessRestHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals })); }
          else
            { return KStream.theEmptyStream; }
      }

      public Flowable ProcessRestSequence (Compound exp, Frame cframe, Environment env, Globals globals)
        {
          return ProcessRestSequenceCore(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Mirrors ProcessSequenceCore, using label 3 for non-singleton results, so trailing elements
      /// are accepted unchanged.
      /// </summary>
      public Flowable ProcessRestSequenceCore (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {          Flowable result = null;
          Frame current = cframe;
          
          while(!(exp == Compound.nil)) {
            if (!((result = ReturnRestFrame(exp.car, current, env, globals)) == KStream.theEmptyStream))
              {
                exp = exp.cdr;
                
                if (result.isSingletonStream())
                  { current = (Frame) result.getHead(); }
                else
                  { 
                    return result.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals })); 
                  }
              }
              else
                { return FinishRestSequence(exp, cframe, env, globals); }
          }
          
          return FinishRestSequence(exp, cframe, env, globals);
      }

      public Flowable ReturnRestFrame (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
          return cframe;
      }

      public Flowable FinishRestSequence (Compound exp, Frame cframe, Environment env, Globals globals)
        {
          if (exp == Compound.nil)
            { return  cframe; }
            else {
                return KStream.theEmptyStream; 
              }
      }

      public Flowable ProcessRestHead (Sexp exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpParamList)) == null)
            { return  KStream.theEmptyStream; }
            else
            { return BindRestSingle(((Compound) exp).cdr, cframe, env, globals); }
      }

      /// <summary>
      /// Requires exactly one element and binds it directly as Args, not wrapped in a SegmentAtom.
      /// Example: (v) binds Args=v; () or (v w) give the empty stream.
      /// </summary>
      public Flowable BindRestSingle (Compound exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp == Compound.nil) || !(exp.cdr == Compound.nil))
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.Args, (Flowable) exp.car));
              return cframe;
            }
      }

      public Flowable ProcessRestBindings (Sexp exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpParamList)) == null)
            { return KStream.theEmptyStream; }
            else
            { return BindRestValue(((Compound) exp).cdr, cframe, env, globals); }
      }

      /// <summary>
      /// Same one-element rule as BindRestSingle, used for the bare form.
      /// </summary>
      public Flowable BindRestValue (Compound exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp == Compound.nil) || !(exp.cdr == Compound.nil))
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.Args, (Flowable) exp.car));
              return cframe;
            }
      }

      public Flowable BindFirstArgument (Compound exp, Environment env, Globals globals)
        {          Frame cframe = PairFrame.nil;

          if ((exp == Compound.nil) || !(exp.cdr == Compound.nil))
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.Expression, (Flowable) exp.car));
              return cframe;
            }
      }

      public Flowable RunFirstClosure (Environment env, Globals globals)
        {
        return RunFirstClosureCore(env, globals);
      }

      /// <summary>
      /// Matches a one-element parameter list bound as Str. It then executes ScFunCall on the
      /// Helpers value with StringsHelperName, AscBName and ForceType of an AmpString result and
      /// Str.
      /// </summary>
      public Flowable RunFirstClosureCore (Environment env, Globals globals)
        {          Sexp expr = env.lookupVariable(SymbolCatalog.Expression).getHead();
          Flowable cframe = null;
          Frame previous = PairFrame.nil;
          
          if (!((cframe = InterleaveFirstExpression(expr, previous, env, globals)) == KStream.theEmptyStream))
            {
              env = env.adjoin( (Frame) cframe.getHead());
              // MUtils.the_sexecuting obtains an applicable value from the Helpers binding; the
              // cached name atoms are consed directly, without the lazy slot caching the other
              // rules use.
              return MUtils.the_sexecuting(SymbolCatalog.ScFunCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(((Sexp) CachedLists.StringsHelperName)
                .crossCons(((Sexp) CachedLists.AscBName).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals)
                .crossCons(env.lookupVariable(SymbolCatalog.Str).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals); 
            }
          else { if (!((cframe = ReturnFirstEmptyFrame(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
              { return  Compound.nil; }
            else
              { 
            cframe = PairFrame.nil;
            return Compound.nil; }
          }
      }

      public Flowable ReturnFirstEmptyFrame (Sexp expr, Frame cframe, Environment env, Globals globals)
        {
          return cframe;
      }

      public Flowable InterleaveFirstExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
        {          Flowable hole = null;
          Frame fr = cframe;
          
          hole = ProcessFirstBindings(exp, cframe, env, globals);
          // The AmpCall alternative resumes through call label 2, with state slots in the order
          // label 2 reads them.
          return hole.interleave(new GenericPromise(this, 2, new object[] { exp, fr, env, globals }));
      }

      public Flowable ProcessFirstExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        return ProcessFirstExpressionCore(exp, cframe, env, globals);
      }

      public Flowable ProcessFirstExpressionCore (Sexp exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpCall)) == null)
            { return KStream.theEmptyStream; }
            else
            { return ProcessFirstArguments(((Compound) exp).cdr, cframe, env, globals); }
      }

     public Flowable ProcessFirstArguments (Compound exp, Frame cframe, Environment env, Globals globals)
        { 
          if (exp == Compound.nil)
            { return  KStream.theEmptyStream; }
          else
            { exp = exp.cdr; }
          
          // flatmap continues each frame from ProcessFirstHead through label 1, carrying the
          // elements after the parameter list.
          if (!(exp == Compound.nil))
            { return ProcessFirstHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })); }
          else
            { return KStream.theEmptyStream; }
      }

      public Flowable ProcessFirstSequence (Compound exp, Frame cframe, Environment env, Globals globals)
        {
          return ProcessFirstSequenceCore(exp, exp, cframe, env, globals);
      }

      public Flowable ProcessFirstSequenceCore (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {          Flowable result = null;
          Frame current = cframe;
          
          while(!(exp == Compound.nil)) {
            if (!((result = ReturnFirstFrame(exp.car, current, env, globals)) == KStream.theEmptyStream))
              {
                exp = exp.cdr;
                
                if (result.isSingletonStream())
                  { current = (Frame) result.getHead(); }
                else
                  { 
                    // Label 0 re-enters ProcessFirstSequenceCore with the unconsumed tail and the
                    // original iseg.
                    return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals })); 
                  }
              }
              else
                { return FinishFirstSequence(exp, cframe, env, globals); }
          }
          
          return FinishFirstSequence(exp, cframe, env, globals);
      }

      public Flowable ReturnFirstFrame (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
          return cframe;
      }

      public Flowable FinishFirstSequence (Compound exp, Frame cframe, Environment env, Globals globals)
        {
          if (exp == Compound.nil)
            { return  cframe; }
            else {
                return KStream.theEmptyStream; 
              }
      }

      public Flowable ProcessFirstHead (Sexp exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpParamList)) == null)
            { return  KStream.theEmptyStream; }
            else
            { return BindFirstValue(((Compound) exp).cdr, cframe, env, globals); }
      }

      /// <summary>
      /// Example: (s) binds Str=s; any other length gives the empty stream.
      /// </summary>
      public Flowable BindFirstValue (Compound exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp == Compound.nil) || !(exp.cdr == Compound.nil))
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.Str, (Flowable) exp.car));
              return cframe;
            }
      }

      public Flowable ProcessFirstBindings (Sexp exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpParamList)) == null)
            { return KStream.theEmptyStream; }
            else
            { return BindFirstItem(((Compound) exp).cdr, cframe, env, globals); }
      }

      /// <summary>
      /// Identical binding rule to BindFirstValue, applied to the bare form.
      /// </summary>
      public Flowable BindFirstItem (Compound exp, Frame cframe, Environment env, Globals globals)
        { 
          if ((exp == Compound.nil) || !(exp.cdr == Compound.nil))
            { return  KStream.theEmptyStream; }
            else { 
              cframe = cframe.addBinding(new Binding (SymbolCatalog.Str, (Flowable) exp.car));
              return cframe;
            }
      }

      /// <summary>
      /// Dispatch point for every continuation created here. Labels 8, 5 and 2 are promises that
      /// read their frame from state[1]. Labels 7, 4 and 1 and labels 6, 3 and 0 are flatmap
      /// functions that take the frame from arg. An unknown label returns null.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;

      switch(label)
      {
        case 8:
          result = ProcessExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
          break;
        case 7:
          // arg is the frame produced by the preceding ProcessBindings step; state[0] holds the
          // elements left after the parameter list.
          result = ProcessSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 6:
          // Resumes the sequence walk after a multi-frame result; state[1] keeps the segment start
          // that was recorded when the walk began.
          result = ProcessSequenceCore((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
          break;
        case 5:
          result = ProcessRestExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
          break;
        case 4:
          result = ProcessRestSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 3:
          result = ProcessRestSequenceCore((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
          break;
        case 2:
          result = ProcessFirstExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
          break;
        case 1:
          result = ProcessFirstSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 0:
          result = ProcessFirstSequenceCore((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
          break;
      }
          return result;
      }

      /// <summary>
      /// Produces a closure with the same closureid bound to a new environment, so the copy applies
      /// the same rule.
      /// </summary>
      public override ClosureAtom getcopy(Environment env)
        {
          return new EvaluatorClosure(closureid, env, null);
      }
    }
}
