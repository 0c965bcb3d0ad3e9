/*
 * Implements two VB call-expression forms as type constructors, each with its own method closures,
 * plus a pattern property that matches a typed segment. SingleArgConstructor and
 * PairTypeConstructor match a one- or two-element argument list into a frame. Their execbody
 * installs four methods (GetStr, SetType, GetType, ToRes) as DispatchClosure or PairClosure
 * instances, where closureid picks the body, and resets TypeSymbol to MinusOneValue. Each
 * closure's apply matches its own arguments and runs the chosen body in the environment extended
 * by the match frame; on a mismatch it falls back on its exp argument. SegmentProperty matches an
 * AmpType-headed expression whose first argument equals one of two name-table constants, and it
 * binds Rest to the remaining arguments through callbacks that come back into its call method by
 * label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.matcher;



namespace Zenletia.VBUpgrade.Evaluation3
{
  /// <summary>
  /// Method closure for SingleArgConstructor, with one instance per method. closureid picks the
  /// body apply runs: 0 returns EmptyString, 1 stores its single argument into TypeSymbol, and 2
  /// and 3 evaluate the bound CallExpression through functions resolved from the environment.
  /// </summary>
  [Serializable]
  public class DispatchClosure : ClosureAtom {
    /// <summary>
    /// Applies ResArrow to a one-element list holding the CallExpression value. It then passes that
    /// result, again wrapped in a one-element list, to the function bound to VbCallExplicitKeyword.
    /// Both calls get null as exp.
    /// </summary>
    public Flowable EvaluateNested(Environment env, Globals globals) {
      return ((env.lookupVariable(WellKnownSymbols.VbCallExplicitKeyword)).apply(((env.lookupVariable(WellKnownSymbols.ResArrow)).apply((env.lookupVariable(WellKnownSymbols.CallExpression)).crossCons((Flowable) Compound.nil), (Flowable) null, globals)).crossCons((Flowable) Compound.nil), (Flowable) null, globals));
    }
    /// <summary>
    /// Gets the GetType method through MUtils.the_sexecuting using the value bound to
    /// SymbolTableName, and applies it to a one-element list of the CallExpression value.
    /// </summary>
    public Flowable EvaluateSexecuting(Environment env, Globals globals) {
      return ((MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName))).apply((env.lookupVariable(WellKnownSymbols.CallExpression)).crossCons((Flowable) Compound.nil), (Flowable) null, globals));
    }
    /// <summary>
    /// Succeeds only for a list of exactly one element and returns a new frame binding NewType to
    /// it. An empty list, or two or more elements, yields the empty stream, which apply treats as
    /// failure.
    /// </summary>
    public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals) {
      Frame cframebe = PairFrame.nil;
      if(exp!=Compound.nil && ((Compound)(exp.cdr))==Compound.nil) {
        cframebe = cframebe.addBinding(new Binding(WellKnownSymbols.NewType, exp.car));
        return cframebe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Runs in the environment extended by MatchSingleArg's frame, so NewType resolves to the
    /// argument and TypeSymbol takes that value.
    /// </summary>
    public Flowable SetVariableValue(Environment env, Globals globals) {
      return ((env.setVariable(WellKnownSymbols.TypeSymbol, env.lookupVariable(WellKnownSymbols.NewType))));
    }
    public Flowable ReturnConstant(Environment env, Globals globals) {
      return (VbNameTable.EmptyString);
    }
    /// <summary>
    /// Selects the method body in apply; only the constructor sets it, and getcopy carries it over.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The Globals parameter is not stored, because apply receives globals on each call.
    /// </summary>
    public DispatchClosure(int cid, Environment env, Globals globals) : base(env) {closureid = cid; }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) 
    {
      Flowable res = null;
      Flowable result = null;

      bool b;
      switch (closureid)
      {
        // Zero-argument method: an empty args list gets an empty frame, so the body runs in a
        // fresh scope. Any argument sets result to the empty stream.
        case 3 : b = (args!=Compound.nil);
          if(!b) {
            result = PairFrame.nil;
            res = EvaluateNested(((env.adjoin((Frame) result.getHead())) as Environment), globals);
          }
          else result = KStream.theEmptyStream;
          break;
        case 2 : b = (args!=Compound.nil);
          if(!b) {
            result = PairFrame.nil;
            res = EvaluateSexecuting(((env.adjoin((Frame) result.getHead())) as Environment), globals);
          }
          else result = KStream.theEmptyStream;
          break;
        // For example, args (X) yields a frame binding NewType to X, so TypeSymbol becomes X. Args
        // () or (X Y) leave result as the empty stream and res as null until the fallback below.
        case 1 : result = MatchSingleArg(((Compound)args), env, globals);
          b = (result!=KStream.theEmptyStream);
          if(b) {
            res = SetVariableValue(((env.adjoin((Frame) result.getHead())) as Environment), globals);
          }
          break;
        case 0 : b = (args!=Compound.nil);
          if(!b) {
            result = PairFrame.nil;
            res = ReturnConstant(((env.adjoin((Frame) result.getHead())) as Environment), globals);
          }
          else result = KStream.theEmptyStream;
         break;
      }
      // execution fails
      b = (result!=KStream.theEmptyStream);
      // Only a failed match gets here. If exp equals CallXOperator the call returns the empty
      // stream, any other symbol is returned as the result itself, and anything else raises
      // OutOfTheLanguageException.
      if(!b) {
        b = (exp == WellKnownSymbols.CallXOperator);
        if (b) res=KStream.theEmptyStream;
          else {
            b = (exp is SymbolAtom);
            if(b) res=exp;
              else 
                throw new OutOfTheLanguageException(exp);} }
      return res;
    }
    /// <summary>
    /// Rebinds the same method body to env; the Globals argument is passed as null because the
    /// constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) { return new DispatchClosure(this.closureid, env, (Globals) null); }
  }
  /// <summary>
  /// Type constructor for a call form with one argument, registered under AmpCallExplicit.
  /// </summary>
  [Serializable]
  public class SingleArgConstructor : TypeConstructor {
    /// <summary>
    /// Defines functor in env as a new constructor. Building it also defines VbCallExpression in
    /// env.
    /// </summary>
    public static Flowable DefineSingleArgConstructor(SymbolAtom functor, Environment env, Globals globals) {
      return env.defineVariable(functor, new SingleArgConstructor(env, globals));
    }
    /// <summary>
    /// The four methods are installed only while env reports itself uninitialized, so a repeat run
    /// keeps the existing closures. TypeSymbol is reset to MinusOneValue every time.
    /// </summary>
    public override void execbody(Environment env, Globals globals) {
      if(!env.IsInitialized()) 
      {
        env.defineMethod(WellKnownSymbols.GetStr, new DispatchClosure(0, env, globals));
        env.defineMethod(WellKnownSymbols.SetType, new DispatchClosure(1, env, globals));
        env.defineMethod(WellKnownSymbols.GetType, new DispatchClosure(2, env, globals));
        env.defineMethod(WellKnownSymbols.ToRes, new DispatchClosure(3, env, globals));
      }
      env.defineVariable(WellKnownSymbols.TypeSymbol, VbNameTable.MinusOneValue);
    }
    /// <summary>
    /// Binds CallExpression, which closures 2 and 3 read, to the only element. Zero elements or
    /// several elements fail with the empty stream.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals) {
      Frame cframebe = PairFrame.nil;
      if(exp!=Compound.nil && ((Compound)(exp.cdr))==Compound.nil) {
        cframebe = cframebe.addBinding(new Binding(WellKnownSymbols.CallExpression, exp.car));
        return cframebe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Stores env and globals, sets type, and defines VbCallExpression in e as this instance.
    /// </summary>
    public SingleArgConstructor(Environment e, Globals g) : base(WellKnownSymbols.AmpCallExplicit) {
      env=e;globals=g;
      type = WellKnownSymbols.VbCallExpression;
      e.defineVariable(WellKnownSymbols.VbCallExpression, this);}
  }
  /// <summary>
  /// Counterpart of DispatchClosure for PairTypeConstructor. Cases 0 and 1 behave the same as
  /// there, while 2 and 3 read both Item and IdSymbol.
  /// </summary>
  [Serializable]
  public class PairClosure : ClosureAtom {
    public Flowable EvaluateCombined(Environment env, Globals globals) {
      // Applies ResArrow separately to Item and to IdSymbol. It then calls the
      // ConstructorDotKeyword function with the two results as a two-element list.
      return ((env.lookupVariable(WellKnownSymbols.ConstructorDotKeyword)).apply(((env.lookupVariable(WellKnownSymbols.ResArrow)).apply((env.lookupVariable(WellKnownSymbols.Item)).crossCons((Flowable) Compound.nil), (Flowable) null, globals)).crossCons(((env.lookupVariable(WellKnownSymbols.ResArrow)).apply((env.lookupVariable(WellKnownSymbols.IdSymbol)).crossCons((Flowable) Compound.nil), (Flowable) null, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
    }
    public Flowable EvaluateSexecutingPair(Environment env, Globals globals) {
      // Combines Item and IdSymbol with the AmpDot function, then passes that result as the single
      // argument to the GetType method found through SymbolTableName.
      return ((MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName))).apply(((env.lookupVariable(WellKnownSymbols.AmpDot)).apply((env.lookupVariable(WellKnownSymbols.Item)).crossCons((env.lookupVariable(WellKnownSymbols.IdSymbol)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)).crossCons((Flowable) Compound.nil), (Flowable) null, globals));
    }
    public Flowable MatchPairArgs(Compound exp, Environment env, Globals globals) {
      Frame cframeen = PairFrame.nil;
      if(exp!=Compound.nil && ((Compound)(exp.cdr))==Compound.nil) {
        cframeen = cframeen.addBinding(new Binding(WellKnownSymbols.NewType, exp.car));
        return cframeen;
      }
      return KStream.theEmptyStream;
    }
    public Flowable EvaluateSexecutingSimple(Environment env, Globals globals) {
      // Computes the same thing as EvaluateSexecutingPair; apply calls the latter.
      return ((MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName))).apply(((env.lookupVariable(WellKnownSymbols.AmpDot)).apply((env.lookupVariable(WellKnownSymbols.Item)).crossCons((env.lookupVariable(WellKnownSymbols.IdSymbol)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)).crossCons((Flowable) Compound.nil), (Flowable) null, globals));
    }
    private Flowable SetPairVariableValue(Environment env, Globals globals) {
      return ((env.setVariable(WellKnownSymbols.TypeSymbol, env.lookupVariable(WellKnownSymbols.NewType))));
    }
    public Flowable ReturnConstantPair(Environment env, Globals globals) {
      return (VbNameTable.EmptyString);
    }
    public int closureid = 0;
    public PairClosure(int cid, Environment env, Globals globals) : base(env) {closureid = cid; }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) 
    {
      Flowable res = null;
      Flowable result = null;

      bool b;
      switch (closureid)
      {
        case 3 : b = (args!=Compound.nil);
          if(!b) {
            result = PairFrame.nil;
            res = EvaluateCombined(((env.adjoin((Frame) result.getHead())) as Environment), globals);
          }
          else result = KStream.theEmptyStream;
          break;
        case 2 : b = (args!=Compound.nil);
          if(!b) {
            result = PairFrame.nil;
            res = EvaluateSexecutingPair(((env.adjoin((Frame) result.getHead())) as Environment), globals);
          }
          else result = KStream.theEmptyStream;
          break;
        // MatchPairArgs accepts exactly one argument, binds it to NewType and then sets
        // TypeSymbol to that bound value.
        case 1 : result = MatchPairArgs(((Compound)args), env, globals);
          b = (result!=KStream.theEmptyStream);
          if(b) {
            res = SetPairVariableValue(((env.adjoin((Frame) result.getHead())) as Environment), globals);
          }
          break;
        case 0 : b = (args!=Compound.nil);
          if(!b) {
            result = PairFrame.nil;
            res = ReturnConstantPair(((env.adjoin((Frame) result.getHead())) as Environment), globals);
          }
          else result = KStream.theEmptyStream;
         break;
      }
      // execution fails
      b = (result!=KStream.theEmptyStream);
      if(!b) {
        b = (exp == WellKnownSymbols.CallXOperator);
        if (b) res=KStream.theEmptyStream;
          else {
            b = (exp is SymbolAtom);
            if(b) res=exp;
              else 
                throw new OutOfTheLanguageException(exp);} }
      return res;
    }
    public override ClosureAtom getcopy(Environment env) { return new PairClosure(this.closureid, env, (Globals) null); }
  }
  /// <summary>
  /// Type constructor for a two-argument form, registered under AmpStaticCall. It defines the same
  /// VbCallExpression variable as SingleArgConstructor.
  /// </summary>
  [Serializable]
  public class PairTypeConstructor : TypeConstructor {
    public static Flowable DefinePairConstructor(SymbolAtom functor, Environment env, Globals globals) {
      return env.defineVariable(functor, new PairTypeConstructor(env, globals));
    }
    public override void execbody(Environment env, Globals globals) {
      if(!env.IsInitialized()) 
      {
        env.defineMethod(WellKnownSymbols.GetStr, new PairClosure(0, env, globals));
        env.defineMethod(WellKnownSymbols.SetType, new PairClosure(1, env, globals));
        env.defineMethod(WellKnownSymbols.GetType, new PairClosure(2, env, globals));
        env.defineMethod(WellKnownSymbols.ToRes, new PairClosure(3, env, globals));
      }
      env.defineVariable(WellKnownSymbols.TypeSymbol, VbNameTable.MinusOneValue);
    }
    public override Flowable match(Compound exp, Environment env, Globals globals) {
      Frame cframeen = PairFrame.nil;
      // Requires exactly two elements: for (A B), Item is bound to A and IdSymbol to B. Other
      // lengths yield the empty stream, and the exp reassignments only move the local cursor.
      if(exp.Length()==2) {
        cframeen = cframeen.addBinding(new Binding(WellKnownSymbols.Item, exp.car));
        exp=exp.cdr;
        cframeen = cframeen.addBinding(new Binding(WellKnownSymbols.IdSymbol, exp.car));
        exp=exp.cdr;
        return cframeen;
      }
      return KStream.theEmptyStream;
    }
    public PairTypeConstructor(Environment e, Globals g) : base(WellKnownSymbols.AmpStaticCall) {
      env=e;globals=g;
      type = WellKnownSymbols.VbCallExpression;
      e.defineVariable(WellKnownSymbols.VbCallExpression, this);}
  }
  /// <summary>
  /// Pattern property registered as VbCallableType. Matching yields a stream of frames rather than
  /// a single answer.
  /// </summary>
  [Serializable]
  public class SegmentProperty : Property {
    public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
      Flowable smatchresul = null;
      // Starts from an empty frame, so the only bindings produced are those added during matching.
      Frame initialcframe = PairFrame.nil;
      smatchresul = MatchSegmentExpression(exp, initialcframe, env, globals);
      return smatchresul;}
    public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A null from wfeFunctorCheckExpression means exp is not an AmpType form. Otherwise its cdr,
      // the argument list, is matched.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.AmpType)) != null)
      {
        return MatchSegmentList(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
      }
    public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // The first argument is matched against the markers, and each resulting frame goes, with the
      // remaining arguments, to call label 1 to bind Rest. For (AmpType M a b) with M equal to
      // ControlArrayName, one frame results with Rest bound to a segment of (a b). An empty
      // argument list gives no match.
      if (exp!=Compound.nil) 
          return MatchSegmentItem(exp.car, cframe, env, globals)
              .flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
      else
        return KStream.theEmptyStream;
      }
    public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindSegmentFrame(exp, exp, cframe, env, globals);
    }
    public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe,
          Environment env, Globals globals){
      // Adds Rest bound to a SegmentAtom over the whole remaining list, even an empty one, and
      // returns the extended frame as the single result.
      return cframe= cframe.addBinding(new Binding(WellKnownSymbols.Rest,new SegmentAtom(exp,Compound.nil)));
      }
    public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // Tests ControlArrayName at once and defers the CollectionName test through a GenericPromise
      // with label 0. interleave merges both outcomes, so a head equal to either constant yields
      // the frame. tmpframe holds the frame handed to the deferred test.
      Frame tmpframe = cframe;
      Flowable result = null;
        result=MatchStartMarker(exp, cframe, env, globals);
      return result.interleave(new GenericPromise(this, 0, new Object[] {exp, tmpframe, env, globals}));
      }
    public Flowable MatchEndMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
      // Compares with equalp; on success the unchanged frame is returned as a one-result stream.
      if(!exp.equalp(VbNameTable.CollectionName))
        return KStream.theEmptyStream;
      return cframe;
    }
    public Flowable MatchStartMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
      if(!exp.equalp(VbNameTable.ControlArrayName)) 
      return KStream.theEmptyStream;
      return cframe;
    }
    /// <summary>
    /// Dispatch target for the promise and flatmap callbacks. The state indices must match the
    /// Object arrays built in MatchSegmentList (rest, env, globals, with the frame arriving as arg)
    /// and MatchSegmentItem (exp, frame, env, globals). Any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result = null;

      switch (label)
      {
          case 1:
              result = MatchSegmentBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
              break;
          case 0:
              result = MatchEndMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
              break;
        }
      return result;
    }
    /// <summary>
    /// Building the property also defines VbCallableType in e as this instance.
    /// </summary>
    public SegmentProperty(Environment e,Globals g) {
      env = e; globals = g;
      type = WellKnownSymbols.VbCallableType;
      env.defineVariable(WellKnownSymbols.VbCallableType, this);
    }
  }

}
