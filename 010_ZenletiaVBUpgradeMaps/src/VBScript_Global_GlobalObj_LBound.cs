/*
 * Rewrites one shape of expression for the Kablok runtime. apply matches the call arguments
 * against a stored pattern, and DispatchForm picks a single-argument or a two-argument translation
 * from the head of the matched value. Each translation binds a result to m2014, binds an
 * intermediate value to m2036, and then runs structural checks on m2036 that may overwrite m2014
 * before it is returned. The many Match* methods are small matchers that return either a Frame of
 * bindings or KStream.theEmptyStream. Matching that has to be resumed goes through call(), and
 * branching goes through ifmethod(); both dispatch on integer labels handed to GenericPromise,
 * GenericInternalFunction and ifinternalfunction objects. A quoted Compound is cached in a static
 * field and shared by every translation.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
  /// <summary>
  /// The label numbers passed to GenericPromise, GenericInternalFunction and ifinternalfunction
  /// below must match the case labels in call() and ifmethod(). If one side is renumbered without
  /// the other, continuations are sent to the wrong step.
  /// </summary>
  [Serializable]
  public class VBScript_Global_GlobalObj_LBound : ClosureAtom
  {
    /// <summary>
    /// Passes env to the base ClosureAtom; apply later reads it as the environment in which the
    /// argument pattern is matched.
    /// </summary>
    public VBScript_Global_GlobalObj_LBound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      : base(env)
    {
    }

    /// <summary>
    /// Matches the argument list against the pattern held in z1521 and hands the resulting
    /// environment to DispatchForm. The exp parameter is not consulted.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
      var pat = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521;
      // DispatchForm relies on the environment returned here holding a binding for the same z1521
      // name, whose head it reads.
      Environment matchEnv = MUtils.mmpat(pat,args,env);
      return DispatchForm(matchEnv,globals);
    }
    
    /// <summary>
    /// Chooses the translation from the shape of the head of the z1521 value. The single-argument
    /// form is tried first, so (m526 x (m1380)) goes to TranslateSingleArgumentForm even though it
    /// has two operands. Only a two-operand m526 whose second operand is not a zero-argument m1380
    /// call reaches the two-argument branch. Anything else yields Compound.nil.
    /// </summary>
    public Flowable DispatchForm(Environment env,Globals globals)
    {
      Sexp head = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
      Flowable match = null;
      Frame emptyFrame = PairFrame.nil;
      // The assignment inside the test keeps the match stream, so its head, the binding frame, can
      // be adjoined below.
      var matched = !((match = MatchSingleArgumentForm(head,emptyFrame,env,globals)) == KStream.theEmptyStream);
      if(matched)
      {
        // Adjoining the frame makes the z12029 binding visible by name to the translation code
        // that follows.
        env = env.adjoin((Frame)match.getHead());
        return TranslateSingleArgumentForm(env,globals);
      }
      else
      {
        matched = !((match = MatchTwoArgumentForm(head,emptyFrame,env,globals)) == KStream.theEmptyStream);
        if(matched)
        {
          // Here the adjoined frame also carries m2076, which the two-argument translation and
          // IsIndexedCallB both read.
          env = env.adjoin((Frame)match.getHead());
          return TranslateTwoArgumentForm(env,globals);
        }
        else
        {
          // Reached for an expression headed by another functor, or for an m526 with no operands
          // or with more than two operands that are not all trailing m1380 calls.
          return Compound.nil;
        }
      }
    }
    
    /// <summary>
    /// Builds the result for (m526 a b), with a bound to z12029 and b bound to m2076. It defines
    /// m2014 from a combined expression and defines m2036 from z12029. It then runs two checks on
    /// m2036 that can replace m2014 through setVariable in ifmethod cases 124 and 136. The final
    /// lookup returns whatever m2014 holds after those checks.
    /// </summary>
    public Flowable TranslateTwoArgumentForm(Environment env,Globals globals)
    {
      // target is the same environment object as env, so the definition made through it is visible
      // to the later lookups in this method.
      var target = env;
      var resultName = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014;
      var combine = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
      var build = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
      // Nested applies build the call part. m914 is applied to no arguments, that result is
      // wrapped by z12033, and m546 is applied to the pair of that wrapped value and the z12029
      // operand. The single-argument form differs only in using z11027 where this uses m914.
      var callExpression = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12033).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m914).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12029).crossCons(Compound.nil)),null,globals);
      var quote = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
      Compound quoted;
      // The quoted list is stored in the static field xxxxx.z12035 on first use and reused
      // afterwards. Every translation in either form therefore passes the same instance to quote,
      // and any change to that instance is seen by all later calls.
      if(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035 != null) quoted = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035;
      else
      {
        // After this caching step, the next statement defines m2014 as z1437 applied to two items.
        // The first is z1789 applied to callExpression and the quoted list. The second is z12041
        // applied to a value built from m2080, m546, m598, the second operand m2076 and the
        // constant z12043. The statement after it defines m2036 by applying to z12029 the value
        // that MUtils.the_sexecuting gives for m678 and z1679.
        quoted = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2034,Compound.nil);
        priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035 = quoted;
      }
      ((Sexp)target.defineVariable(resultName,combine.apply(build.apply(callExpression.crossCons(quote.apply(quoted,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12041).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2080).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m598).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2076).crossCons(Compound.nil)),null,globals).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2036,MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m678,env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1679)).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12029).crossCons(Compound.nil),null,globals))).forceAllSolutions();
      // Must run after m2036 is defined, because IsUnaryCallC reads it. The outcome goes through
      // ifinternalfunction to ifmethod case 124 or 123. Case 124 rebuilds m2014 around m834
      // applied to z12029; case 123 leaves m2014 alone and yields TRUE.
      IsUnaryCallC(env,globals).flatmap(new ifinternalfunction(124,123,this,env,globals)).forceAllSolutions();
      // A three-step chain on the same m2036 value. Cases 132/131 turn the unary-call test into
      // its opposite, cases 134/133 then require IsIndexedCallB, and case 136 wraps m2014 in
      // z12041 of m2042 of (m2014, z12043) while 135 yields TRUE. IsUnaryCallC and IsUnaryCallD
      // test the same shape, so at most one of cases 124 and 136 rewrites m2014.
      IsUnaryCallD(env,globals).flatmap(new ifinternalfunction(132,131,this,env,globals)).flatmap(new ifinternalfunction(134,133,this,env,globals)).flatmap(new ifinternalfunction(136,135,this,env,globals)).forceAllSolutions();
      // Reads m2014 again instead of reusing the first definition, because case 124 or 136 may
      // have replaced it.
      return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014);
    }
    
    /// <summary>
    /// Tests whether the head of the m2036 value is a z12033 call with exactly one operand and
    /// answers Globals.TRUE or Globals.FALSE. The frame from the match is dropped because only the
    /// yes/no answer is used.
    /// </summary>
    public Flowable IsUnaryCallD(Environment env,Globals globals)
    {
      Sexp result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2036).getHead();
      Frame emptyFrame = PairFrame.nil;
      var matched = !(MatchUnaryCallD(result,emptyFrame,env,globals) == KStream.theEmptyStream);
      if(matched)
      {
        return Globals.TRUE;
      }
      else
      {
        return Globals.FALSE;
      }
    }
    
    public Flowable MatchUnaryCallD(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // wfeFunctorCheckExpression yields null when exp is not headed by z12033. Otherwise the
      // returned value is used as a Compound whose cdr holds the operands.
      var notMatched = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12033)) == null;
      if(!(notMatched))
      {
        return MatchSingleOperandD(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Succeeds only for a one-element operand list. For (a) it returns cframe. For () the first
    /// test fails, and for (a b) the cdr is non-nil; both give the empty stream. No bindings are
    /// added.
    /// </summary>
    public Flowable MatchSingleOperandD(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if(!(exp == Compound.nil ||  exp.cdr != Compound.nil))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Answers TRUE when MatchIndexedCallB finds at least one frame for the head of m2036. It is
    /// only reached from ifmethod case 134 inside the two-argument translation, where m2076 is
    /// bound; the condition chain beneath it reads m2076.
    /// </summary>
    public Flowable IsIndexedCallB(Environment env,Globals globals)
    {
      Sexp result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2036).getHead();
      Frame emptyFrame = PairFrame.nil;
      var matched = !(MatchIndexedCallB(result,emptyFrame,env,globals) == KStream.theEmptyStream);
      if(matched)
      {
        return Globals.TRUE;
      }
      else
      {
        return Globals.FALSE;
      }
    }
    
    /// <summary>
    /// Merges two alternatives with interleave. The first succeeds when exp is not an m2054 call
    /// with an operand and guard B passes. The second, wrapped in a GenericPromise with label 11,
    /// matches the same exp through MatchGuardedSegmentB. The state array keeps exp and startFrame,
    /// so the second alternative starts from the same input as the first.
    /// </summary>
    public Flowable MatchIndexedCallB(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      Frame startFrame = cframe;
      Flowable matches = ApplyGuardB(MatchNegatedCallB(exp,cframe,env,globals),env,globals);
      object[] state = new object[4];
      state[0] = exp;
      state[1] = startFrame;
      state[2] = env;
      state[3] = globals;
      return matches.interleave(new GenericPromise(this,11,state));
    }
    
    /// <summary>
    /// Matches an m2054 call with at least one operand, binding the first operand to z12051 and the
    /// rest as a segment under z12101. Each resulting frame then goes through call() label 10,
    /// which keeps it unless EvaluateConditionChainB gives FALSE.
    /// </summary>
    public Flowable MatchGuardedSegmentB(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      Flowable matches = MatchSegmentCallB(exp,cframe,env,globals);
      object[] state = new object[2];
      state[0] = env;
      state[1] = globals;
      return matches.flatmap(new GenericInternalFunction(this,10,state));
    }
    
    /// <summary>
    /// A short-circuit chain over m2076. z12125 is applied to m2076. Only a passing outcome goes on
    /// to case 130, which applies m2124 to (m2076, z1461). From there case 128 applies m2122 to
    /// m2076 and z12123 of the z12101 segment, and case 126 calls IsDefaultIndexResult. Cases 129,
    /// 127 and 125 yield FALSE.
    /// </summary>
    public Flowable EvaluateConditionChainB(Environment env,Globals globals)
    {
      return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12125).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2076).crossCons(Compound.nil),null,globals).flatmap(new ifinternalfunction(130,129,this,env,globals));
    }
    
    public Flowable MatchSegmentCallB(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      return MatchSegmentCallFormB(exp,cframe,env,globals);
    }
    
    /// <summary>
    /// Builds a value from the current bindings: m2106 applied to z12107 of (m2076, z12043)
    /// together with the z12101 segment. It then tests that value's head with
    /// MatchDefaultIndexResult. z12101 is bound here because the condition chain runs with the
    /// segment frame adjoined.
    /// </summary>
    public Flowable IsDefaultIndexResult(Environment env,Globals globals)
    {
      Sexp result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2106).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12107).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2076).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12101).crossCons(Compound.nil)),null,globals).getHead();
      Frame emptyFrame = PairFrame.nil;
      var matched = !(MatchDefaultIndexResult(result,emptyFrame,env,globals) == KStream.theEmptyStream);
      if(matched)
      {
        return Globals.TRUE;
      }
      else
      {
        return Globals.FALSE;
      }
    }
    
    /// <summary>
    /// Succeeds through either of two interleaved alternatives. In the first, exp is a two-operand
    /// z12049 call whose first operand is equalp to z12043. In the second, through promise label 8,
    /// exp is not a two-operand z12049 call at all and guard C passes. A two-operand z12049 call
    /// whose first operand differs from z12043 fails both.
    /// </summary>
    public Flowable MatchDefaultIndexResult(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      Frame startFrame = cframe;
      Flowable matches = MatchDefaultIndexC(exp,cframe,env,globals);
      object[] state = new object[4];
      state[0] = exp;
      state[1] = startFrame;
      state[2] = env;
      state[3] = globals;
      return matches.interleave(new GenericPromise(this,8,state));
    }
    
    public Flowable MatchGuardedOtherIndexC(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // The negated match adds no bindings, so on success the frame handed back is cframe
      // unchanged.
      return ApplyGuardC(MatchNegatedIndexC(exp,cframe,env,globals),env,globals);
    }
    
    /// <summary>
    /// Filters a match through a guard. An empty match or an empty guard result gives the empty
    /// stream. A single guard value keeps the match unless it is Globals.FALSE. A guard that yields
    /// several values is flattened through call() label 7, which returns the match once for each
    /// non-FALSE value, so the same match can come out more than once.
    /// </summary>
    public Flowable ApplyGuardC(Flowable matchresult,Environment env,Globals globals)
    {
      if(matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable result  = null;
      // The guard is evaluated with the match frame adjoined, so it can read any names the match
      // bound.
      result = EvaluateGuardC(env.adjoin((Frame)matchresult),globals);
      if(result == KStream.theEmptyStream)
      {
        result = KStream.theEmptyStream;
        return result;
      }
      if(result.isSingletonStream())
      {
        if(result != Globals.FALSE)
        {
          result = matchresult;
          return result;
        }
        result = KStream.theEmptyStream;
        return result;
      }
      object[] state = new object[1];
      state[0] = matchresult;
      return result.flatmap(new GenericInternalFunction(this,7,state));
    }
    
    public Flowable EvaluateGuardC(Environment env,Globals globals)
    {
      // Applies the z11163 value to (z12063, z12043). EvaluateGuardA and EvaluateGuardB build the
      // identical call.
      return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12063).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043).crossCons(Compound.nil)),null,globals);
    }
    
    /// <summary>
    /// Inverts MatchIndexC. A successful inner match becomes failure, and an inner failure returns
    /// cframe unchanged, so no bindings from the inner match reach the caller.
    /// </summary>
    public Flowable MatchNegatedIndexC(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(MatchIndexC(exp,cframe,env,globals) != KStream.theEmptyStream )
      {
        return KStream.theEmptyStream;
      }
      else return cframe;
    }
    
    public Flowable MatchIndexC(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // Same functor test as MatchDefaultIndexC, but without the check on the first operand.
      var notMatched = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12049)) == null;
      if(!(notMatched))
      {
        return MatchTwoOperandsC(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchTwoOperandsC(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      // Accepts any two-element operand list whatever it holds: (a b) passes, (a) and (a b c)
      // fail.
      if(exp.Length() == 2)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchDefaultIndexC(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      var notMatched = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12049)) == null;
      if(!(notMatched))
      {
        return MatchDefaultIndexArgsC(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchDefaultIndexArgsC(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      // Requires exactly two operands, with the first equalp to xxxxx.z12043; the second is not
      // checked. Length is tested first, so car is only read on a list that has one.
      var wrongLength = !(exp.Length() == 2);
      if(!wrongLength)
      {
        var isDefault = exp.car.equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043);
        if(!isDefault)
        {
          return KStream.theEmptyStream;
        }
        else
        {
          return cframe;
        }
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchSegmentCallFormB(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // The same m2054 functor test as MatchAnyCallB; only the argument handling below differs.
      var notMatched = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2054)) == null;
      if(!(notMatched))
      {
        return MatchSegmentCallArgsB(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchSegmentCallArgsB(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      // An empty operand list fails because there is no first operand to bind to z12051.
      if(!(exp == Compound.nil))
      {
        cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12051,(Flowable)exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return BindArgumentSegmentB(exp,exp,cframe,env,globals);
    }
    
    public Flowable BindArgumentSegmentB(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      // Binds all remaining operands, possibly none, as one SegmentAtom under z12101, and never
      // fails. For example, (m2054 f) gives an empty segment and (m2054 f a b) gives the segment
      // (a b).
      return cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12101,(Flowable)new SegmentAtom(exp,Compound.nil)));
    }
    
    /// <summary>
    /// Same filtering as ApplyGuardC, with call() label 6 for guards that yield several values.
    /// </summary>
    public Flowable ApplyGuardB(Flowable matchresult,Environment env,Globals globals)
    {
      if(matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable result  = null;
      result = EvaluateGuardB(env.adjoin((Frame)matchresult),globals);
      if(result == KStream.theEmptyStream)
      {
        result = KStream.theEmptyStream;
        return result;
      }
      if(result.isSingletonStream())
      {
        if(result != Globals.FALSE)
        {
          result = matchresult;
          return result;
        }
        result = KStream.theEmptyStream;
        return result;
      }
      object[] state = new object[1];
      state[0] = matchresult;
      return result.flatmap(new GenericInternalFunction(this,6,state));
    }
    
    public Flowable EvaluateGuardB(Environment env,Globals globals)
    {
      return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12063).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043).crossCons(Compound.nil)),null,globals);
    }
    
    /// <summary>
    /// Succeeds with cframe only when exp is not an m2054 call with at least one operand. An atom
    /// or (m2054) with no operands passes; (m2054 f x) fails.
    /// </summary>
    public Flowable MatchNegatedCallB(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(MatchAnyCallB(exp,cframe,env,globals) != KStream.theEmptyStream )
      {
        return KStream.theEmptyStream;
      }
      else return cframe;
    }
    
    public Flowable MatchAnyCallB(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      var notMatched = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2054)) == null;
      if(!(notMatched))
      {
        return MatchAnyCallArgsB(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchAnyCallArgsB(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      // The z12051 binding made here is discarded, because this matcher is only used under
      // MatchNegatedCallB.
      if(!(exp == Compound.nil))
      {
        cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12051,(Flowable)exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return MatchRemainingElementsB(exp,exp,cframe,env,globals);
    }
    
    /// <summary>
    /// Walks the remaining operands. An element match that yields one frame is carried forward in
    /// the loop. One that yields several frames suspends the walk, which resumes for each frame
    /// through call() label 5 with the rest of the list.
    /// </summary>
    public Flowable MatchRemainingElementsB(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      Flowable result = null;
      var elementFrame = cframe;
      while(exp != Compound.nil)
      {
        if(!((result = MatchAnyElement(exp.car,elementFrame,env,globals)) == KStream.theEmptyStream))
        {
          exp = exp.cdr;
          if(result.isSingletonStream())
          {
            elementFrame = (Frame)result.getHead();
            continue;
          }
          object[] state = new object[4];
          state[0] = exp;
          state[1] = iseg;
          state[2] = env;
          state[3] = globals;
          return result.flatmap(new GenericInternalFunction(this,5,state));
        }
        // A failing element leaves exp non-nil, so MatchEndOfListB turns this into the empty
        // stream.
        return MatchEndOfListB(exp,cframe,env,globals);
      }
      return MatchEndOfListB(exp,cframe,env,globals);
    }
    
    /// <summary>
    /// Accepts every element without binding anything, so the walk in MatchRemainingElementsB
    /// always reaches the end of the list.
    /// </summary>
    public Flowable MatchAnyElement(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      return cframe;
    }
    
    /// <summary>
    /// Succeeds only when the whole list was consumed.
    /// </summary>
    public Flowable MatchEndOfListB(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if(exp == Compound.nil )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Identical test to IsUnaryCallD on the same m2036 value. It is the first check in
    /// TranslateTwoArgumentForm.
    /// </summary>
    public Flowable IsUnaryCallC(Environment env,Globals globals)
    {
      Sexp result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2036).getHead();
      Frame emptyFrame = PairFrame.nil;
      var matched = !(MatchUnaryCallC(result,emptyFrame,env,globals) == KStream.theEmptyStream);
      if(matched)
      {
        return Globals.TRUE;
      }
      else
      {
        return Globals.FALSE;
      }
    }
    
    public Flowable MatchUnaryCallC(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12033)) == null))
      {
        return MatchSingleOperandC(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// One-element operand list only, as in MatchSingleOperandD.
    /// </summary>
    public Flowable MatchSingleOperandC(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if(!(exp == Compound.nil ||  exp.cdr != Compound.nil))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same m526 functor test as MatchSingleArgumentForm. DispatchForm tries that one first.
    /// </summary>
    public Flowable MatchTwoArgumentForm(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) == null))
      {
        return MatchTwoArgumentArgs(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// For exactly two operands, binds the first to z12029 and the second to m2076; (m526 a b)
    /// gives z12029=a and m2076=b. Any other count fails without bindings.
    /// </summary>
    public Flowable MatchTwoArgumentArgs(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if(exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12029,(Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2076,(Flowable)exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Builds the result for the single-argument form, with the first operand bound to z12029. It
    /// follows the same order as TranslateTwoArgumentForm: define m2014, define m2036, run the
    /// checks that may overwrite m2014 (cases 116 and 122), then return m2014. Here the second item
    /// of the combined value is the constant z1461, because this form's match binds no m2076.
    /// </summary>
    public Flowable TranslateSingleArgumentForm(Environment env,Globals globals)
    {
      var target = env;
      var resultName = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014;
      var combine = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
      var build = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
      // Same nesting as in the two-argument form, but z11027 is applied to no arguments inside the
      // z12033 wrapper.
      var callExpression = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12033).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11027).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12029).crossCons(Compound.nil)),null,globals);
      var quote = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
      Compound quoted;
      // Shares the static cached list with the other translations.
      if(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035 != null) quoted = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035;
      else
      {
        quoted = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2034,Compound.nil);
        priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035 = quoted;
      }
      ((Sexp)target.defineVariable(resultName,combine.apply(build.apply(callExpression.crossCons(quote.apply(quoted,null,globals).crossCons(Compound.nil)),null,globals).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2036,MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m678,env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1679)).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12029).crossCons(Compound.nil),null,globals))).forceAllSolutions();
      // Case 116 rebuilds m2014 around m834 applied to z12029, with the same body as case 124;
      // case 115 yields TRUE. It runs after the m2036 definition, which IsUnaryCallA reads.
      IsUnaryCallA(env,globals).flatmap(new ifinternalfunction(116,115,this,env,globals)).forceAllSolutions();
      // The same negate-then-and chain as in the two-argument form, ending in IsIndexedCallA; case
      // 122 wraps m2014 in z12041 of m2042 of (m2014, z12043). IsUnaryCallA and IsUnaryCallB test
      // the same shape on the same value, so at most one of cases 116 and 122 runs.
      IsUnaryCallB(env,globals).flatmap(new ifinternalfunction(118,117,this,env,globals)).flatmap(new ifinternalfunction(120,119,this,env,globals)).flatmap(new ifinternalfunction(122,121,this,env,globals)).forceAllSolutions();
      // Reads m2014 again so that a rewrite by case 116 or 122 is returned.
      return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014);
    }
    
    public Flowable IsUnaryCallB(Environment env,Globals globals)
    {
      Sexp result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2036).getHead();
      Frame emptyFrame = PairFrame.nil;
      var matched = !(MatchUnaryCallB(result,emptyFrame,env,globals) == KStream.theEmptyStream);
      if(matched)
      {
        return Globals.TRUE;
      }
      else
      {
        return Globals.FALSE;
      }
    }
    
    public Flowable MatchUnaryCallB(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12033)) == null))
      {
        return MatchSingleOperandB(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchSingleOperandB(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if(!(exp == Compound.nil ||  exp.cdr != Compound.nil))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Answers TRUE when MatchIndexedCallA finds a frame for the head of m2036. It is reached only
    /// from ifmethod case 120.
    /// </summary>
    public Flowable IsIndexedCallA(Environment env,Globals globals)
    {
      Sexp result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2036).getHead();
      Frame emptyFrame = PairFrame.nil;
      var matched = !(MatchIndexedCallA(result,emptyFrame,env,globals) == KStream.theEmptyStream);
      if(matched)
      {
        return Globals.TRUE;
      }
      else
      {
        return Globals.FALSE;
      }
    }
    
    /// <summary>
    /// Interleaves two alternatives. The first is an m2054 call whose second operand is a
    /// two-operand z12049 call with first operand equalp to z12043, with the remaining operands
    /// bound to z1683. The second, through promise label 4, is an expression without a two-operand
    /// z12049 second operand that passes guard A. So (m2054 f (z12049 k x) y) succeeds when k
    /// equals z12043, while (m2054 f (z12049 j x)) with j different fails both.
    /// </summary>
    public Flowable MatchIndexedCallA(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      Frame startFrame = cframe;
      Flowable matches = MatchDefaultIndexCallA(exp,cframe,env,globals);
      object[] state = new object[4];
      state[0] = exp;
      state[1] = startFrame;
      state[2] = env;
      state[3] = globals;
      return matches.interleave(new GenericPromise(this,4,state));
    }
    
    public Flowable MatchGuardedOtherIndexA(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      return ApplyGuardA(MatchNegatedIndexA(exp,cframe,env,globals),env,globals);
    }
    
    /// <summary>
    /// Same filtering as ApplyGuardC, with call() label 3 for guards that yield several values.
    /// </summary>
    public Flowable ApplyGuardA(Flowable matchresult,Environment env,Globals globals)
    {
      if(matchresult == KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      Flowable result  = null;
      result = EvaluateGuardA(env.adjoin((Frame)matchresult),globals);
      if(result == KStream.theEmptyStream)
      {
        result = KStream.theEmptyStream;
        return result;
      }
      if(result.isSingletonStream())
      {
        if(result != Globals.FALSE)
        {
          result = matchresult;
          return result;
        }
        result = KStream.theEmptyStream;
        return result;
      }
      object[] state = new object[1];
      state[0] = matchresult;
      return result.flatmap(new GenericInternalFunction(this,3,state));
    }
    
    public Flowable EvaluateGuardA(Environment env,Globals globals)
    {
      return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12063).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043).crossCons(Compound.nil)),null,globals);
    }
    
    /// <summary>
    /// Inverts MatchOtherIndexCallA, returning cframe unchanged when it fails.
    /// </summary>
    public Flowable MatchNegatedIndexA(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(MatchOtherIndexCallA(exp,cframe,env,globals) != KStream.theEmptyStream )
      {
        return KStream.theEmptyStream;
      }
      else return cframe;
    }
    
    public Flowable MatchOtherIndexCallA(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      var notMatched = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2054)) == null;
      if(!(notMatched))
      {
        return MatchOtherIndexCallArgsA(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Needs at least two operands. It binds the first to z12051 and matches the second with
    /// MatchAnyIndexA; call() label 2 then binds whatever follows as a segment under z1683. Because
    /// this is only used under MatchNegatedIndexA, none of these bindings reach the caller.
    /// </summary>
    public Flowable MatchOtherIndexCallArgsA(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      var hasOperand = exp != Compound.nil;
      if(hasOperand)
      {
        cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12051,(Flowable)exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      hasOperand = exp != Compound.nil;
      if(hasOperand)
      {
        // The state array carries the operands after the second one, so label 2 can bind them for
        // every frame the second-operand match yields.
        Flowable matches = MatchAnyIndexA(exp.car,cframe,env,globals);
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return matches.flatmap(new GenericInternalFunction(this,2,state));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindRestA(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      return BindRestSegmentA(exp,exp,cframe,env,globals);
    }
    
    public Flowable BindRestSegmentA(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      // Binds the remaining operands, possibly none, as one SegmentAtom under z1683; this step
      // never fails.
      return cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1683,(Flowable)new SegmentAtom(exp,Compound.nil)));
    }
    
    public Flowable MatchAnyIndexA(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12049)) == null))
      {
        return MatchAnyIndexArgsA(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchAnyIndexArgsA(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      // Any two operands pass; their values are not checked.
      if(exp.Length() == 2)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchDefaultIndexCallA(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2054)) == null))
      {
        return MatchDefaultIndexCallArgsA(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same structure as MatchOtherIndexCallArgsA, but the second operand must pass
    /// MatchDefaultIndexA, and the frames continue through call() label 1. Here the z12051 and
    /// z1683 bindings do reach the caller of MatchIndexedCallA.
    /// </summary>
    public Flowable MatchDefaultIndexCallArgsA(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      var hasOperand = exp != Compound.nil;
      if(hasOperand)
      {
        cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12051,(Flowable)exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      hasOperand = exp != Compound.nil;
      if(hasOperand)
      {
        Flowable matches = MatchDefaultIndexA(exp.car,cframe,env,globals);
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return matches.flatmap(new GenericInternalFunction(this,1,state));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindRestB(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      return BindRestSegmentB(exp,exp,cframe,env,globals);
    }
    
    public Flowable BindRestSegmentB(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      // Identical to BindRestSegmentA: the rest of the operands are bound under z1683.
      return cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1683,(Flowable)new SegmentAtom(exp,Compound.nil)));
    }
    
    public Flowable MatchDefaultIndexA(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12049)) == null))
      {
        return MatchDefaultIndexArgsA(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchDefaultIndexArgsA(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      // Same test as MatchDefaultIndexArgsC: exactly two operands, with the first equalp to
      // xxxxx.z12043.
      var wrongLength = !(exp.Length() == 2);
      if(!wrongLength)
      {
        var isDefault = exp.car.equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043);
        if(!isDefault)
        {
          return KStream.theEmptyStream;
        }
        else
        {
          return cframe;
        }
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Identical test to IsUnaryCallB on the same m2036 value. It is the first check in
    /// TranslateSingleArgumentForm.
    /// </summary>
    public Flowable IsUnaryCallA(Environment env,Globals globals)
    {
      Sexp result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2036).getHead();
      Frame emptyFrame = PairFrame.nil;
      var matched = !(MatchUnaryCallA(result,emptyFrame,env,globals) == KStream.theEmptyStream);
      if(matched)
      {
        return Globals.TRUE;
      }
      else
      {
        return Globals.FALSE;
      }
    }
    
    public Flowable MatchUnaryCallA(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12033)) == null))
      {
        return MatchSingleOperandA(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// One-element operand list only.
    /// </summary>
    public Flowable MatchSingleOperandA(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if(!(exp == Compound.nil ||  exp.cdr != Compound.nil))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tried first by DispatchForm, so it takes priority over MatchTwoArgumentForm for the same
    /// m526 functor.
    /// </summary>
    public Flowable MatchSingleArgumentForm(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) == null))
      {
        return MatchSingleArgumentArgs(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Binds the first operand to z12029 and requires every further operand to be a zero-argument
    /// m1380 call. (m526 a) and (m526 a (m1380) (m1380)) match; (m526) fails for lack of an
    /// operand.
    /// </summary>
    public Flowable MatchSingleArgumentArgs(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if(!(exp == Compound.nil))
      {
        cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12029,(Flowable)exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return MatchTrailingElements(exp,exp,cframe,env,globals);
    }
    
    /// <summary>
    /// Same walk as MatchRemainingElementsB, but each element must pass MatchTrailingElement.
    /// Several frames for one element resume through call() label 0.
    /// </summary>
    public Flowable MatchTrailingElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      Flowable result = null;
      var elementFrame = cframe;
      while(exp != Compound.nil)
      {
        if(!((result = MatchTrailingElement(exp.car,elementFrame,env,globals)) == KStream.theEmptyStream))
        {
          exp = exp.cdr;
          if(result.isSingletonStream())
          {
            elementFrame = (Frame)result.getHead();
            continue;
          }
          object[] state = new object[4];
          state[0] = exp;
          state[1] = iseg;
          state[2] = env;
          state[3] = globals;
          return result.flatmap(new GenericInternalFunction(this,0,state));
        }
        // A failing element leaves exp non-nil, so MatchEndOfList returns the empty stream. For
        // example, (m526 a b), where b is not an m1380 call, fails here and DispatchForm falls
        // through to the two-argument form.
        return MatchEndOfList(exp,cframe,env,globals);
      }
      return MatchEndOfList(exp,cframe,env,globals);
    }
    
    public Flowable MatchTrailingElement(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      return MatchEmptyCall(exp,cframe,env,globals);
    }
    
    public Flowable MatchEndOfList(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if(exp == Compound.nil )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Accepts only an m1380 call whose operand list is empty; (m1380 x) fails in MatchNoArguments.
    /// </summary>
    public Flowable MatchEmptyCall(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) == null))
      {
        return MatchNoArguments(((Compound)exp).cdr,cframe,env,globals);
      }
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchNoArguments(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if(exp == Compound.nil )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Resumes suspended matching steps. Each label is the number given to a GenericPromise or
    /// GenericInternalFunction above. state holds what that site packed, in the same order, and arg
    /// is the frame or guard value from the stream being continued. Labels 3, 6, 7 and 9 keep the
    /// saved match for each non-FALSE guard value; the others re-enter a matcher.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result  = null;
switch(label)
{
case 11 : {
        result = MatchGuardedSegmentB((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);    
break;}
case 10 : {
        // The condition chain runs with the segment frame adjoined, so z12051 and z12101 are
        // visible. Its outcome is handled like ApplyGuardB, with arg itself returned as the
        // surviving frame.
        Flowable condition = EvaluateConditionChainB(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
        if(condition == KStream.theEmptyStream)
        {
          result = KStream.theEmptyStream;
        }
        else if(condition.isSingletonStream())
        {
          if(condition != Globals.FALSE)
          {
            return arg;
          }
          result = KStream.theEmptyStream;
        }
        else
        {
          object[] matchState = new object[1];
          matchState[0] = arg;
          // When the chain yields several values, label 9 keeps arg once for each non-FALSE value.
          return condition.flatmap(new GenericInternalFunction(this,9,matchState));
        }
    
break;}
case 9 : {
        if(!(arg == Globals.FALSE))
        {
          result = (Flowable)state[0];
        }
        else
        {
          return KStream.theEmptyStream;
        }
    
break;}
case 8 : {
        result = MatchGuardedOtherIndexC((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);    
break;}
case 7 : {
        if(!(arg == Globals.FALSE))
        {
          result = (Flowable)state[0];
        }
        else
        {
          return KStream.theEmptyStream;
        }
    
break;}
case 6 : {
        if(!(arg == Globals.FALSE))
        {
          result = (Flowable)state[0];
        }
        else
        {
          return KStream.theEmptyStream;
        }
    
break;}
case 5 : {
        // Continues the operand walk of MatchRemainingElementsB with one of the frames produced
        // for the previous element.
        result = MatchRemainingElementsB((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);    
break;}
case 4 : {
        // The delayed second alternative of MatchIndexedCallA, started from the saved exp and
        // start frame.
        result = MatchGuardedOtherIndexA((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);    
break;}
case 3 : {
        if(!(arg == Globals.FALSE))
        {
          result = (Flowable)state[0];
        }
        else
        {
          return KStream.theEmptyStream;
        }
    
break;}
case 2 : {
        result = BindRestA((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);    
break;}
case 1 : {
        result = BindRestB((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);    
break;}
case 0 : {
        result = MatchTrailingElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);    
break;}
}
return result;
    }

      
      /// <summary>
      /// Executes the branch chosen by an ifinternalfunction; labels 115 to 136 come in pairs built
      /// in the translate methods and in EvaluateConditionChainB. Constant cases supply TRUE or
      /// FALSE to steer the next step of a chain. Cases 116, 122, 124 and 136 overwrite m2014 with
      /// setVariable, which is why the translate methods look m2014 up again before returning.
      /// </summary>
      public override Flowable ifmethod(int label, Environment env,Globals globals)
    {
      Flowable result = null;
      switch(label)
{
case 135 : {
        result = Globals.TRUE;    
break;}
case 136 : {
        // Wraps the current m2014 rather than rebuilding it, so it keeps the value defined earlier
        // in TranslateTwoArgumentForm.
        result = env.setVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014,env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12041).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2042).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals));    
break;}
case 133 : {
        result = Globals.FALSE;    
break;}
case 134 : {
        // The and step of the chain: reached only after the negated unary-call test passed.
        result = IsIndexedCallB(env,globals);    
break;}
case 131 : {
        result = Globals.TRUE;    
break;}
case 132 : {
        result = Globals.FALSE;    
break;}
case 129 : {
        result = Globals.FALSE;    
break;}
case 130 : {
        // Second step of the condition chain. It continues to case 128 only on a passing outcome,
        // with cases 127 and 125 as the failing branches.
        result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2124).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2076).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461).crossCons(Compound.nil)),null,globals).flatmap(new ifinternalfunction(128,127,this,env,globals));    
break;}
case 127 : {
        result = Globals.FALSE;    
break;}
case 128 : {
        result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2122).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2076).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12123).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12101).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).flatmap(new ifinternalfunction(126,125,this,env,globals));    
break;}
case 125 : {
        result = Globals.FALSE;    
break;}
case 126 : {
        // Last step of the chain; its TRUE or FALSE becomes the outcome label 10 filters on.
        result = IsDefaultIndexResult(env,globals);    
break;}
case 123 : {
        result = Globals.TRUE;    
break;}
case 124 : {
        // Builds the same shape as the first item of the m2014 definition, but m834 is applied
        // directly to z12029 in place of the wrapped call, and z1461 is the second item.
        // setVariable is used on the m2014 already defined by the translate method.
        var target = env;
      var resultName = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014;
      var combine = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
      var build = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
      var callExpression = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12029).crossCons(Compound.nil),null,globals);
      var quote = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
      Compound quoted;
      if(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035 != null) quoted = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035;
      else
      {
        quoted = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2034,Compound.nil);
        priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035 = quoted;
      }
      // Reuses the static cached list, so this rewrite quotes the same instance as the first
      // definition.
      result = target.setVariable(resultName,combine.apply(build.apply(callExpression.crossCons(quote.apply(quoted,null,globals).crossCons(Compound.nil)),null,globals).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461).crossCons(Compound.nil)),null,globals));    
break;}
case 121 : {
        result = Globals.TRUE;    
break;}
case 122 : {
        result = env.setVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014,env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12041).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2042).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals));    
break;}
case 119 : {
        result = Globals.FALSE;    
break;}
case 120 : {
        // The and step for the single-argument chain, reached only after the negated unary-call
        // test passed.
        result = IsIndexedCallA(env,globals);    
break;}
case 117 : {
        result = Globals.TRUE;    
break;}
case 118 : {
        result = Globals.FALSE;    
break;}
case 115 : {
        result = Globals.TRUE;    
break;}
case 116 : {
        // Same body as case 124, used by TranslateSingleArgumentForm.
        var target = env;
      var resultName = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2014;
      var combine = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
      var build = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
      var callExpression = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12029).crossCons(Compound.nil),null,globals);
      var quote = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
      Compound quoted;
      if(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035 != null) quoted = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035;
      else
      {
        quoted = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2034,Compound.nil);
        priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12035 = quoted;
      }
      result = target.setVariable(resultName,combine.apply(build.apply(callExpression.crossCons(quote.apply(quoted,null,globals).crossCons(Compound.nil)),null,globals).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461).crossCons(Compound.nil)),null,globals));    
break;}
}
// Only labels listed here produce a value; the result stays null for any other label.
return result;
    }

    
  }
}
