/*
 * Defines a type whose instances match a list made of a run of ModuleHeaderRule elements, then a
 * run of ModuleDeclarationRule elements, and nothing else. match walks the list in two phases. It
 * binds ClassHeaderKey to the first run and ClassDeclarationsKey to the second as segments of the
 * input, so a match yields a frame with both bindings or the empty stream. The constructor
 * registers the instance under ModuleDeclarationRule. execbody attaches ConditionalClosure(0) as
 * the ResToKey method when the environment is not yet initialized.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_efdmbsbujpot1_mtq
{
[System.Serializable]
	public class SequenceTypeConstructor : TypeConstructor
	{
  /// <summary>
  /// Binds functor in env to a new instance; the constructor also binds ModuleDeclarationRule in
  /// that same env.
  /// </summary>
  public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals)
  {
  return env.defineVariable(functor, new SequenceTypeConstructor(env, globals));
}

    public override void execbody(Environment env, Globals globals)
  {
    // The IsInitialized check stops the ResToKey method from being defined again once the
    // environment is initialized.
    if(!env.IsInitialized()) env.defineMethod(SymbolNames.ResToKey, new ConditionalClosure(0,env, globals));
}

      public override Flowable match(Compound exp, Environment env, Globals globals)
      {
   Frame cenv = PairFrame.nil;
  return MatchSequence(exp, exp, cenv, env, globals);
      }

      /// <summary>
      /// Phase one. The ClassHeaderKey segment starts empty at exp, and its end moves past each
      /// element that passes CheckLeadingType. The first element that fails ends the phase and
      /// hands the remaining list to MatchTail. Example: for (h1 h2 d1), the segment grows to h1 h2
      /// and MatchTail receives (d1).
      /// </summary>
      public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
 Flowable result = null;
Frame lastcframe= cframe;
SegmentAtom refsegexp=new SegmentAtom(iseg,exp);
 cframe = cframe.addBinding(new Binding(SymbolNames.ClassHeaderKey, refsegexp));
 while (exp != Compound.nil){
 if ((result = CheckLeadingType(exp.car, lastcframe, env, globals)) != KStream.theEmptyStream){
  exp = exp.cdr;
  if (result.isSingletonStream()){
  lastcframe=(Frame)result.getHead();
  }
  else{
  // A multi-frame result suspends the loop. Each frame resumes MatchSequence through call with
  // label 1, using the remaining list saved in state.
  Flowable frames=result;
SequenceTypeConstructor target=this;
			
              int _label = 1;
			  
              object[] state = new object[4];
			  
                      state[0] = exp;
		      state[1] = iseg;
		      state[2] = env;
		      state[3] = globals;
			  
                  return frames.flatmap(
                         new GenericInternalFunction(
                         (DelayedCallInterface)target,
                         _label, state)
                  );
  }
 }
 else{
  return MatchTail(exp, cframe, env, globals);
 }
// Reached only after an element was accepted, so the segment end points just past the last
// accepted header.
refsegexp.setEnd(exp);
 }
 return MatchTail(exp, cframe, env, globals);
      }

      /// <summary>
      /// A pure type test: when isType holds, the frame passes through unchanged, so the result is
      /// a single frame.
      /// </summary>
      public Flowable CheckLeadingType(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
   if (!AMHelper.isType(SymbolNames.ModuleHeaderRule, exp, env, globals)){
                  return KStream.theEmptyStream;
  }
 return cframe;
      }

      public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
      {
   return MatchRemainder(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Phase two works like MatchSequence, but tests ModuleDeclarationRule, binds
      /// ClassDeclarationsKey and starts where phase one stopped. Example: for (h1 x), where x is
      /// neither a header nor a declaration, the declarations segment stays empty and
      /// CheckEmptyTail receives (x).
      /// </summary>
      public Flowable MatchRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
 Flowable result = null;
Frame lastcframe= cframe;
SegmentAtom refsegexp=new SegmentAtom(iseg,exp);
 cframe = cframe.addBinding(new Binding(SymbolNames.ClassDeclarationsKey, refsegexp));
 while (exp != Compound.nil){
 if ((result = CheckTrailingType(exp.car, lastcframe, env, globals)) != KStream.theEmptyStream){
  exp = exp.cdr;
  if (result.isSingletonStream()){
  lastcframe=(Frame)result.getHead();
  }
  else{
  Flowable frames=result;
SequenceTypeConstructor target=this;
			
              int _label = 0;
			  
              object[] state = new object[4];
			  
                      state[0] = exp;
		      state[1] = iseg;
		      state[2] = env;
		      state[3] = globals;
			  
                  return frames.flatmap(
                         new GenericInternalFunction(
                         (DelayedCallInterface)target,
                         _label, state)
                  );
  }
 }
 else{
  return CheckEmptyTail(exp, cframe, env, globals);
 }
refsegexp.setEnd(exp);
 }
 return CheckEmptyTail(exp, cframe, env, globals);
      }

      public Flowable CheckTrailingType(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
   if (!AMHelper.isType(SymbolNames.ModuleDeclarationRule, exp, env, globals)){
                  return KStream.theEmptyStream;
  }
 return cframe;
      }

      /// <summary>
      /// Succeeds only when both phases consumed the whole list; leftover elements give the empty
      /// stream.
      /// </summary>
      public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
      {
   if (exp == Compound.nil){
   return cframe;
  }
 {
           return KStream.theEmptyStream;
          }
      }

	/// <summary>
	/// Resumes a suspended phase for one frame of a multi-frame result: label 1 continues the
	/// header run and label 0 the declaration run.
	/// </summary>
	public override Flowable call  (int label,Object[] state,Sexp  arg)
          {
	    Flowable flow1 = null;
              switch(label)
              {
                      case 1 :
             
   flow1 = MatchSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 0 :
             
   flow1 = MatchRemainder((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
              }
             return flow1;
          }
/// <summary>
/// Registers itself under ModuleDeclarationRule in e and records that rule as its type; env and
/// globals are kept for later matches.
/// </summary>
public SequenceTypeConstructor (Environment e,Globals g) : base(SymbolNames.DataEnvSymbol){
         env=e;
        globals=g;
   type=SymbolNames.ModuleDeclarationRule;
  e.defineVariable(SymbolNames.ModuleDeclarationRule, this);
   }
 	}
}
