/*
 * Implements four pattern-directed rewriting entry points as one closure type: apply picks the
 * entry point by closureid, and call resumes the lazy matching continuations those entry points
 * schedule. Each entry point matches its argument list against a fixed shape, binding parts into a
 * Frame, then evaluates a body in the closure's environment extended with the first matching
 * frame. A matcher returns KStream.theEmptyStream on failure and a frame, or a stream of frames,
 * on success. Later steps are chained through GenericInternalFunction or GenericPromise objects
 * that carry a numeric label and a state array, which call unpacks in the same order. The largest
 * entry point scans a segment for a VbArgOptionalKeyword element, may rebuild it, and recurses on
 * what follows through the VarConstCorrection variable.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
   using System;
   using Zenletia.Kablok.Runtime.evaluator;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.exceptions;
   using Zenletia.Kablok.Runtime.matcher;
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.parser;
   using Zenletia.Kablok.Runtime.utils;
   using Zenletia.Kablok.Runtime;
   using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  

   /// <summary>
   /// One serializable closure type serves four behaviours chosen by closureid. Its call method is
   /// the single re-entry point for every continuation label, 0 through 7, that its own matchers
   /// create.
   /// </summary>
   [Serializable]
   public class VarConstCorrectionClosure : ClosureAtom
   {
      
      /// <summary>
      /// Resumes a continuation. The label is the number given when the GenericInternalFunction or
      /// GenericPromise was built in this class, and state is the array stored with it. arg is the
      /// frame produced by the preceding match, except for labels 0 and 4: they come from promises
      /// and keep their frame in state. An unknown label leaves result null.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg)
      {
         Flowable result = null;
         
                  switch(label)
                  {
                     case   7: 
// Label 7 comes from MatchTailPattern. It adds RightSide, bound to the whole IdMarker element, to
// each frame produced by that match.
result = BindPatternValue(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
break;
case   6: 
// Label 6 comes from ExpandRuleClauses and is the same step as label 7 for the rule path.
result = BindRuleValue(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
break;
case   5: 
// Label 5 comes from apply case 0 under Callxoperator. Each scan frame is adjoined to this
// closure's own env field, not to an environment from state, and then evaluated. Every matching
// position therefore yields its own rewritten result.
InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
result = RunQueryOrNegation(InternalFunction.addjoinresult, ((Globals)state[0]));
break;
case   4: 
// Label 4 is the promise from InterleaveSegments. It resumes the scan one element past the
// position that just matched, starting from the frame that existed before Prev was bound.
result = InterleaveSegments(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case   3: 
// Label 3 comes from ExpandRemainingClauses. state[0] is the list after the matched element, which
// becomes Rest.
result = CreateSegmentFrame(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
break;
case   2: 
// Label 2 comes from MatchFirstClause. It binds Arg to the whole matched element.
result = BindClauseValue(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
break;
case   1: 
// Label 1 comes from MatchClauseTail. state[0] holds the arguments after the ConstructorKeyword
// one, and these must be exactly Name and Defval.
result = CreateTwoItemFrame(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
break;
case   0: 
// Label 0 is the promise from InterleaveNegationMatch. It tries the FuncallKeyword form against
// the same Defval, starting from the original frame.
result = MatchNegationHead(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
break;

                  }
                  return result;
      }
      
      /// <summary>
      /// Selects what apply runs: 0 is the segment rewrite, 1 returns LeftSide, 2 returns
      /// RightSide, and 3 compares type names. getcopy carries the value over.
      /// </summary>
      public int closureid = 0;
      /// <summary>
      /// The globals argument is not stored, because apply and call receive globals on every
      /// invocation.
      /// </summary>
      public VarConstCorrectionClosure(   int cid, Environment env, Globals globals): base(env)
      {
         closureid=cid;
         
      }
      /// <summary>
      /// Rebinds the same behaviour to another environment. Passing null for globals changes
      /// nothing, since the constructor ignores it.
      /// </summary>
      public override ClosureAtom getcopy(Environment env)
      {
         return new VarConstCorrectionClosure(closureid, env, null);
      }
      
      /// <summary>
      /// Builds frames from args with the chosen builder and, when the match succeeds, runs the
      /// body in env extended by the first frame. On a failed match the result depends on exp.
      /// Callxoperator yields an empty stream, any other SymbolAtom is returned as it is, and
      /// anything else raises OutOfTheLanguageException.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Flowable result = null;
         Flowable frames = null;
         
         switch(closureid)
         {
            
            // Requires exactly one argument, bound as TypeSymbol.
            case   3: 
frames = CreateSingleBinding(args, env, globals);
if(!(frames == KStream.theEmptyStream))
{
result = RunDefinition(((Environment)(Environment)env.adjoin(((Frame)frames.getHead()))), ((Globals)globals));
}
break;
// Requires one argument, bound as Exp. The result is the RightSide of a DotMarker form, or Exp
// unchanged.
case   2: 
frames = CreateAssertionFrame(args, env, globals);
if(!(frames == KStream.theEmptyStream))
{
result = RunAssertion(((Environment)(Environment)env.adjoin(((Frame)frames.getHead()))), ((Globals)globals));
}
break;
// Requires one argument, bound as Exp. The result is the LeftSide of a DotMarker form, or Exp
// unchanged.
case   1: 
frames = CreateRuleFrame(args, env, globals);
if(!(frames == KStream.theEmptyStream))
{
result = RunRuleBody(((Environment)(Environment)env.adjoin(((Frame)frames.getHead()))), ((Globals)globals));
}
break;
// The single argument must be a SegmentAtom containing a VbArgOptionalKeyword element.
case   0: 
frames = CreateDisjunctionFrame(args, env, globals);
if(!(frames == KStream.theEmptyStream))
{
// Without Callxoperator only the head frame is used, which is the earliest matching element in the
// segment. With Callxoperator every frame becomes a separate solution through label 5.
if(!(exp == SymbolAtoms.Callxoperator))
{
result = RunQueryOrNegation(((Environment)(Environment)env.adjoin(((Frame)frames.getHead()))), ((Globals)globals));
}
else
{
result = frames.flatmap(new GenericInternalFunction(this, (int)5, new System.Object[]{globals}));
}
}
break;

         }
         // frames is the empty stream only when the builder rejected args. A successful match
         // skips this block even if its body produced an empty result.
         if(frames == KStream.theEmptyStream)
         {
            if(exp == SymbolAtoms.Callxoperator)
            {
               result = KStream.theEmptyStream;
            }
            else if(exp is SymbolAtom)
            {
               result = exp;
            }
            else
            {
               throw(new OutOfTheLanguageException(exp));
            }
             
         }
         return result;
      }
      
      
      /// <summary>
      /// Accepts exactly one argument; an empty list or a list of two or more gives the empty
      /// stream. The frame itself is the success value. For example, args (T) gives a frame binding
      /// TypeSymbol to T.
      /// </summary>
      public Flowable CreateSingleBinding(Compound exp, Environment env, Globals globals)
      {
         
         
         
         
         
         Frame result = PairFrame.nil;
         
         if(exp == Compound.nil || exp.cdr != Compound.nil)
         {
             return KStream.theEmptyStream;
         }
         
         result=result.addBinding(new Binding(SymbolAtoms.TypeSymbol, (Flowable)exp.car));
         return result;
      }
      
      /// <summary>
      /// Defines TypeMap as the name found by EvaluateRuleBody and calls forceAllSolutions on it.
      /// It then returns IsEqual applied to TypeMap and to NameToPrefname of TypeSymbol with
      /// Constants.m45864.
      /// </summary>
      public Flowable RunDefinition(Environment env, Globals globals)
      {
         
         ((Sexp)env.defineVariable(SymbolAtoms.TypeMap, EvaluateRuleBody(env, globals))).forceAllSolutions();
         return env.lookupVariable(SymbolAtoms.IsEqual).apply((env.lookupVariable(SymbolAtoms.TypeMap).crossCons(env.lookupVariable(SymbolAtoms.NameToPrefname).apply((env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(((Sexp)Constants.m45864).crossCons(((Flowable)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil)))), null, globals);
      }
      
      /// <summary>
      /// Applies GetTypeMapsAllSources to TypeSymbol and applies the result to a one-element
      /// argument list whose only element is the empty list. It takes the first answer. If that
      /// answer is a ConstructorKeyword form with one argument, the argument, bound as Name, is
      /// returned; otherwise the result is Constants.z145243.
      /// </summary>
      public Flowable EvaluateRuleBody(Environment env, Globals globals)
      {
         
         
         
         Flowable typeMaps = env.lookupVariable(SymbolAtoms.GetTypeMapsAllSources).apply((env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(((Flowable)Compound.nil))), null, globals);
         // Constants.m45860 is built once, on first use, as a list holding only the empty list,
         // and is reused afterwards.
         Sexp head = typeMaps.apply((Constants.m45860 ?? (Constants.m45860=new Compound((Sexp)Compound.nil, (Compound)Compound.nil))), null, globals).getHead();
         Flowable frames = MatchRuleHead(head, PairFrame.nil, env, globals);
         if(!(frames == KStream.theEmptyStream))
         {
            env = env.adjoin(((Frame)frames.getHead()));
            return env.lookupVariable(SymbolAtoms.Name);
         }
         return Constants.z145243;
      }
      
      /// <summary>
      /// wfeFunctorCheckExpression returns null unless exp has the ConstructorKeyword functor.
      /// Otherwise the cdr of its result is the argument list.
      /// </summary>
      public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.ConstructorKeyword))!=null)
         {
            return BindRemainingFrame((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Requires exactly one argument, which becomes Name. A list with zero or two or more
      /// arguments is rejected.
      /// </summary>
      public Flowable BindRemainingFrame(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         
         if(exp == Compound.nil || exp.cdr != Compound.nil)
         {
             return KStream.theEmptyStream;
         }
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.Name, (Flowable)exp.car));
         return cframe;
      }
      
      /// <summary>
      /// Accepts exactly one argument and binds it as Exp, the same as CreateRuleFrame.
      /// </summary>
      public Flowable CreateAssertionFrame(Compound exp, Environment env, Globals globals)
      {
         
         
         
         
         
         Frame result = PairFrame.nil;
         
         if(exp == Compound.nil || exp.cdr != Compound.nil)
         {
             return KStream.theEmptyStream;
         }
         
         result=result.addBinding(new Binding(SymbolAtoms.Exp, (Flowable)exp.car));
         return result;
      }
      
      public Flowable RunAssertion(Environment env, Globals globals)
      {
         return RunConjunction(env, globals);
      }
      
      /// <summary>
      /// Returns RightSide when the head of Exp is a DotMarker form with two arguments and the
      /// second is an IdMarker form with one argument. For example, (DotMarker L (IdMarker V))
      /// gives the whole (IdMarker V). Any other shape returns Exp unchanged.
      /// </summary>
      public Flowable RunConjunction(Environment env, Globals globals)
      {
         
         
         
         
         Sexp head = env.lookupVariable(SymbolAtoms.Exp).getHead();
         Flowable frames = MatchQuerySegment(head, PairFrame.nil, env, globals);
         if(!(frames == KStream.theEmptyStream))
         {
            env = env.adjoin(((Frame)frames.getHead()));
            return env.lookupVariable(SymbolAtoms.RightSide);
         }
         frames = PairFrame.nil;
         env = env.adjoin(((Frame)frames.getHead()));
         return env.lookupVariable(SymbolAtoms.Exp);
      }
      
      /// <summary>
      /// Only the DotMarker functor is accepted; its argument list goes on to MatchPairPattern.
      /// </summary>
      public Flowable MatchQuerySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.DotMarker))!=null)
         {
            return MatchPairPattern((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Binds the first argument as LeftSide and requires exactly one more. Zero, one, or three or
      /// more arguments give the empty stream.
      /// </summary>
      public Flowable MatchPairPattern(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if(!(exp == Compound.nil))
         {
            cframe=cframe.addBinding(new Binding(SymbolAtoms.LeftSide, (Flowable)exp.car));
            exp = ((Compound)exp.cdr);
         } else
         {
             return KStream.theEmptyStream;
         }
         
         if(!(exp == Compound.nil || exp.cdr != Compound.nil))
         {
            return MatchTailPattern(exp.car, cframe, env, globals);
         } else
         {
             return KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Matches the second argument as an IdMarker form. Label 7 then adds RightSide for every
      /// resulting frame. state[0] holds the caller's unstripped exp, because the matcher reassigns
      /// only its own parameter.
      /// </summary>
      public Flowable MatchTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         Flowable result = null;
         result=MatchAssertionPattern(((Sexp)exp), ((Frame)cframe), ((Environment)env), ((Globals)globals));
         Flowable matches = result;
         VarConstCorrectionClosure target = this;
         object[] state = new object[3];
         state[0]=exp;
         state[1]=env;
         state[2]=globals;
         
         return matches.flatmap(new GenericInternalFunction(target, (int)7, state));
      }
      
      /// <summary>
      /// exp here is the whole IdMarker form, not its inner argument.
      /// </summary>
      public Flowable BindPatternValue(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.RightSide, (Flowable)exp));
         return cframe;
      }
      
      /// <summary>
      /// Only the IdMarker functor is accepted.
      /// </summary>
      public Flowable MatchAssertionPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.IdMarker))!=null)
         {
            return BindFirstVariable((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// The IdMarker form must have exactly one argument, bound as Var.
      /// </summary>
      public Flowable BindFirstVariable(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         
         if(exp == Compound.nil || exp.cdr != Compound.nil)
         {
             return KStream.theEmptyStream;
         }
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.Var, (Flowable)exp.car));
         return cframe;
      }
      
      /// <summary>
      /// Accepts exactly one argument and binds it as Exp.
      /// </summary>
      public Flowable CreateRuleFrame(Compound exp, Environment env, Globals globals)
      {
         
         
         
         
         
         Frame result = PairFrame.nil;
         
         if(exp == Compound.nil || exp.cdr != Compound.nil)
         {
             return KStream.theEmptyStream;
         }
         
         result=result.addBinding(new Binding(SymbolAtoms.Exp, (Flowable)exp.car));
         return result;
      }
      
      public Flowable RunRuleBody(Environment env, Globals globals)
      {
         return RunRuleQuery(env, globals);
      }
      
      /// <summary>
      /// Returns LeftSide when the head of Exp has the DotMarker shape with an IdMarker second
      /// argument. For example, (DotMarker L (IdMarker V)) gives L. Otherwise it returns Exp
      /// unchanged.
      /// </summary>
      public Flowable RunRuleQuery(Environment env, Globals globals)
      {
         
         
         
         
         Sexp head = env.lookupVariable(SymbolAtoms.Exp).getHead();
         Flowable frames = MatchRuleTail(head, PairFrame.nil, env, globals);
         if(!(frames == KStream.theEmptyStream))
         {
            env = env.adjoin(((Frame)frames.getHead()));
            return env.lookupVariable(SymbolAtoms.LeftSide);
         }
         frames = PairFrame.nil;
         env = env.adjoin(((Frame)frames.getHead()));
         return env.lookupVariable(SymbolAtoms.Exp);
      }
      
      /// <summary>
      /// The rule path repeats the DotMarker check used by MatchQuerySegment.
      /// </summary>
      public Flowable MatchRuleTail(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.DotMarker))!=null)
         {
            return MatchRuleHeadPair((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Exactly two arguments are required: the first becomes LeftSide and the second must be an
      /// IdMarker form.
      /// </summary>
      public Flowable MatchRuleHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if(!(exp == Compound.nil))
         {
            cframe=cframe.addBinding(new Binding(SymbolAtoms.LeftSide, (Flowable)exp.car));
            exp = ((Compound)exp.cdr);
         } else
         {
             return KStream.theEmptyStream;
         }
         
         if(!(exp == Compound.nil || exp.cdr != Compound.nil))
         {
            return ExpandRuleClauses(exp.car, cframe, env, globals);
         } else
         {
             return KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// For each frame from the IdMarker match, label 6 binds RightSide to the whole second
      /// argument.
      /// </summary>
      public Flowable ExpandRuleClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         Flowable result = null;
         result=MatchRuleValue(((Sexp)exp), ((Frame)cframe), ((Environment)env), ((Globals)globals));
         Flowable matches = result;
         VarConstCorrectionClosure target = this;
         object[] state = new object[3];
         state[0]=exp;
         state[1]=env;
         state[2]=globals;
         
         return matches.flatmap(new GenericInternalFunction(target, (int)6, state));
      }
      
      public Flowable BindRuleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.RightSide, (Flowable)exp));
         return cframe;
      }
      
      /// <summary>
      /// Only the IdMarker functor is accepted.
      /// </summary>
      public Flowable MatchRuleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.IdMarker))!=null)
         {
            return BindRuleVariable((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Requires exactly one argument, bound as Var.
      /// </summary>
      public Flowable BindRuleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         
         if(exp == Compound.nil || exp.cdr != Compound.nil)
         {
             return KStream.theEmptyStream;
         }
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.Var, (Flowable)exp.car));
         return cframe;
      }
      
      /// <summary>
      /// Accepts exactly one argument and requires it to be a SegmentAtom. The scan starts from an
      /// empty frame.
      /// </summary>
      public Flowable CreateDisjunctionFrame(Compound exp, Environment env, Globals globals)
      {
         
         
         
         Frame cframe = PairFrame.nil;
         
         if(!(exp == Compound.nil || exp.cdr != Compound.nil))
         {
            return MatchSegmentAtom(exp.car, cframe, env, globals);
         } else
         {
             return KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// segmentValue supplies the segment's elements as a Compound list; any other kind of atom
      /// fails.
      /// </summary>
      public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if(exp is SegmentAtom)
         {
            return ExpandSegmentBody(((SegmentAtom)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Passing exp as both the start and the current position makes Prev begin as an empty
      /// prefix.
      /// </summary>
      public Flowable ExpandSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         return InterleaveSegments(exp, exp, cframe, env, globals);
      }
      
      /// <summary>
      /// Scans exp for elements matching the VbArgOptionalKeyword pattern, with Prev bound to the
      /// elements skipped since iseg. The SegmentAtom x stays in the frame, and setEnd moves its
      /// end as the scan advances. For example, with (a b c) where only b matches: a is tried with
      /// Prev empty, setEnd then makes Prev (a), and b matches with Rest (c).
      /// </summary>
      public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         
         
         
         
         
         
         // currentcframe is the frame without Prev, so the resumed scan binds a fresh Prev instead
         // of adding a second one.
         Frame currentcframe = cframe;
         Flowable localsolution = null;
         SegmentAtom x = new SegmentAtom(iseg, exp);
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.Prev, (Flowable)x));
         
         while(exp != Compound.nil)
         {
            if(!((localsolution=ExpandRemainingClauses(exp, cframe, env, globals))==KStream.theEmptyStream))
            {
               Flowable solutions = localsolution;
               VarConstCorrectionClosure target = this;
               object[] state = new object[5];
               state[0]=exp;
               state[1]=iseg;
               state[2]=currentcframe;
               state[3]=env;
               state[4]=globals;
               
               // Returns this position's solutions interleaved with a label 4 promise. Later
               // positions are computed only when the consumer asks for more.
               return solutions.interleave(new GenericPromise(target, (int)4, state));
            }
            
            exp = ((Compound)exp.cdr);
            x.setEnd(exp);
         }
         
         // At this point exp is the empty list, so the result is the empty stream.
         return ExpandRemainingClauses(exp, cframe, env, globals);
      }
      
      /// <summary>
      /// Matches the element at exp.car, and label 3 then binds Rest to the elements after it. An
      /// empty list yields the empty stream.
      /// </summary>
      public Flowable ExpandRemainingClauses(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         if(!(exp == Compound.nil))
         {
            Flowable matches = MatchFirstClause(exp.car, cframe, env, globals);
            VarConstCorrectionClosure target = this;
            object[] state = new object[3];
            state[0]=((Compound)exp.cdr);
            state[1]=env;
            state[2]=globals;
            
            return matches.flatmap(new GenericInternalFunction(target, (int)3, state));
         } else
         {
             return KStream.theEmptyStream;
         }
      }
      
      public Flowable CreateSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         return BindSegmentFrame(exp, exp, cframe, env, globals);
      }
      
      /// <summary>
      /// Rest is a SegmentAtom running from exp to the end of the list, using Compound.nil as its
      /// end.
      /// </summary>
      public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
         return cframe=cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      
      /// <summary>
      /// After the inner match succeeds, label 2 binds Arg to the unstripped element.
      /// </summary>
      public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         Flowable result = null;
         result=MatchClauseHead(((Sexp)exp), ((Frame)cframe), ((Environment)env), ((Globals)globals));
         Flowable matches = result;
         VarConstCorrectionClosure target = this;
         object[] state = new object[3];
         state[0]=exp;
         state[1]=env;
         state[2]=globals;
         
         return matches.flatmap(new GenericInternalFunction(target, (int)2, state));
      }
      
      public Flowable BindClauseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.Arg, (Flowable)exp));
         return cframe;
      }
      
      /// <summary>
      /// Only the VbArgOptionalKeyword functor is accepted.
      /// </summary>
      public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.VbArgOptionalKeyword))!=null)
         {
            return MatchClauseTail((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// The first argument becomes Byref. The second must be a ConstructorKeyword form with one
      /// argument, which becomes TypeSymbol. Label 1 then requires exactly two more, so the
      /// accepted element is (VbArgOptionalKeyword byref (ConstructorKeyword type) name defval).
      /// </summary>
      public Flowable MatchClauseTail(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if(!(exp == Compound.nil))
         {
            cframe=cframe.addBinding(new Binding(SymbolAtoms.Byref, (Flowable)exp.car));
            exp = ((Compound)exp.cdr);
         } else
         {
             return KStream.theEmptyStream;
         }
         
         if(!(exp == Compound.nil))
         {
            Flowable matches = MatchFollowingClause(exp.car, cframe, env, globals);
            VarConstCorrectionClosure target = this;
            object[] state = new object[3];
            state[0]=((Compound)exp.cdr);
            state[1]=env;
            state[2]=globals;
            
            return matches.flatmap(new GenericInternalFunction(target, (int)1, state));
         } else
         {
             return KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Length must be exactly 2: the first element becomes Name and the second Defval. One, three
      /// or more leftovers reject the element.
      /// </summary>
      public Flowable CreateTwoItemFrame(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if(exp.Length()==2)
         {
            cframe=cframe.addBinding(new Binding(SymbolAtoms.Name, (Flowable)exp.car));
            exp = ((Compound)exp.cdr);
            cframe=cframe.addBinding(new Binding(SymbolAtoms.Defval, (Flowable)exp.car));
            exp = ((Compound)exp.cdr);
            return cframe;
         }
         return KStream.theEmptyStream;
      }
      
      public Flowable MatchFollowingClause(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         // Only the ConstructorKeyword functor is accepted.
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.ConstructorKeyword))!=null)
         {
            return BindFollowingVariable((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      public Flowable BindFollowingVariable(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         
         // Requires exactly one argument, bound as TypeSymbol.
         if(exp == Compound.nil || exp.cdr != Compound.nil)
         {
             return KStream.theEmptyStream;
         }
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, (Flowable)exp.car));
         return cframe;
      }
      
      /// <summary>
      /// Applies SegmentIncludes to TypeSymbol and ConstToVar. If the head of the answer is
      /// Globals.FALSE, the segment is rebuilt with the element unchanged. The inner Segment call
      /// joins Prev with Arg, and the outer one appends VarConstCorrection applied to Rest, so the
      /// remainder is still processed. Otherwise Defval is examined by RunNegatedQuery.
      /// </summary>
      public Flowable RunQueryOrNegation(Environment env, Globals globals)
      {
         
         
         
         
         return env.lookupVariable(SymbolAtoms.SegmentIncludes).apply((env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(SymbolAtoms.ConstToVar).crossCons(((Flowable)Compound.nil)))), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Prev).crossAppend(env.lookupVariable(SymbolAtoms.Arg).crossCons(((Flowable)Compound.nil))), null, globals).crossAppend(env.lookupVariable(SymbolAtoms.VarConstCorrection).apply((env.lookupVariable(SymbolAtoms.Rest).crossCons(((Flowable)Compound.nil))), null, globals).crossAppend(((Flowable)Compound.nil))), null, globals):RunNegatedQuery(((Environment)env), ((Globals)globals));
      }
      
      /// <summary>
      /// Uses the first frame in which Defval matches (IdKeyword val) or (FuncallKeyword func
      /// (IdKeyword val)); that frame binds Val, and processing continues in RunNegationAnswer. If
      /// neither shape matches, the element is kept and the same unchanged rebuild is returned.
      /// </summary>
      public Flowable RunNegatedQuery(Environment env, Globals globals)
      {
         
         
         
         
         Sexp head = env.lookupVariable(SymbolAtoms.Defval).getHead();
         Flowable frames = InterleaveNegationMatch(head, PairFrame.nil, env, globals);
         if(!(frames == KStream.theEmptyStream))
         {
            env = env.adjoin(((Frame)frames.getHead()));
            return RunNegationAnswer(((Environment)env), ((Globals)globals));
         }
         frames = PairFrame.nil;
         env = env.adjoin(((Frame)frames.getHead()));
         return env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Prev).crossAppend(env.lookupVariable(SymbolAtoms.Arg).crossCons(((Flowable)Compound.nil))), null, globals).crossAppend(env.lookupVariable(SymbolAtoms.VarConstCorrection).apply((env.lookupVariable(SymbolAtoms.Rest).crossCons(((Flowable)Compound.nil))), null, globals).crossAppend(((Flowable)Compound.nil))), null, globals);
      }
      
      /// <summary>
      /// Defines ParentExp as GetLeftSide applied to Val and forces all its solutions. If
      /// SegmentIncludes of ParentExp and ConstToVar is FALSE, the element stays as it was.
      /// Otherwise a new VbArgOptionalKeyword element keeps Byref, TypeSymbol and Name. Its default
      /// becomes a FuncallKeyword form of IdKeyword of Constants.m45790 and IdKeyword of
      /// TypeSymbol. Both branches append VarConstCorrection of Rest.
      /// </summary>
      public Flowable RunNegationAnswer(Environment env, Globals globals)
      {
         
         ((Sexp)env.defineVariable(SymbolAtoms.ParentExp, env.lookupVariable(SymbolAtoms.GetLeftSide).apply((env.lookupVariable(SymbolAtoms.Val).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
         // Constants.z145791 is a one-element list holding Constants.m45790; it is built on first
         // use and then reused.
         return env.lookupVariable(SymbolAtoms.SegmentIncludes).apply((env.lookupVariable(SymbolAtoms.ParentExp).crossCons(env.lookupVariable(SymbolAtoms.ConstToVar).crossCons(((Flowable)Compound.nil)))), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Prev).crossAppend(env.lookupVariable(SymbolAtoms.Arg).crossCons(((Flowable)Compound.nil))), null, globals).crossAppend(env.lookupVariable(SymbolAtoms.VarConstCorrection).apply((env.lookupVariable(SymbolAtoms.Rest).crossCons(((Flowable)Compound.nil))), null, globals).crossAppend(((Flowable)Compound.nil))), null, globals):env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Prev).crossAppend(env.lookupVariable(SymbolAtoms.VbArgOptionalKeyword).apply(env.lookupVariable(SymbolAtoms.Byref).crossCons(env.lookupVariable(SymbolAtoms.ConstructorKeyword).apply((env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Name).crossCons(env.lookupVariable(SymbolAtoms.FuncallKeyword).apply(env.lookupVariable(SymbolAtoms.IdKeyword).apply((Constants.z145791 ?? (Constants.z145791=new Compound((Sexp)Constants.m45790, (Compound)Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply((env.lookupVariable(SymbolAtoms.TypeSymbol).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossAppend(env.lookupVariable(SymbolAtoms.VarConstCorrection).apply((env.lookupVariable(SymbolAtoms.Rest).crossCons(((Flowable)Compound.nil))), null, globals).crossAppend(((Flowable)Compound.nil))), null, globals);
      }
      
      /// <summary>
      /// Tries the bare IdKeyword form first and interleaves it with a label 0 promise for the
      /// FuncallKeyword form. Both alternatives start from the same frame.
      /// </summary>
      public Flowable InterleaveNegationMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         
         Frame currentcframe = cframe;
         Flowable localsolution = null;
         
         localsolution = MatchNegationTailClause(exp, cframe, env, globals);
         Flowable matches = localsolution;
         VarConstCorrectionClosure target = this;
         object[] state = new object[4];
         state[0]=exp;
         state[1]=currentcframe;
         state[2]=env;
         state[3]=globals;
         
         return matches.interleave(new GenericPromise(target, (int)0, state));
      }
      
      public Flowable MatchNegationHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         // Forwards to MatchNegationBody with the same arguments.
         return MatchNegationBody(exp, cframe, env, globals);
      }
      
      /// <summary>
      /// Only the FuncallKeyword functor is accepted.
      /// </summary>
      public Flowable MatchNegationBody(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.FuncallKeyword))!=null)
         {
            return MatchNegationPair((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Binds the first argument as Func and requires exactly one more, which must be an IdKeyword
      /// form.
      /// </summary>
      public Flowable MatchNegationPair(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if(!(exp == Compound.nil))
         {
            cframe=cframe.addBinding(new Binding(SymbolAtoms.Func, (Flowable)exp.car));
            exp = ((Compound)exp.cdr);
         } else
         {
             return KStream.theEmptyStream;
         }
         
         if(!(exp == Compound.nil || exp.cdr != Compound.nil))
         {
            return MatchNegationTail(exp.car, cframe, env, globals);
         } else
         {
             return KStream.theEmptyStream;
         }
      }
      
      public Flowable MatchNegationTail(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         // Only the IdKeyword functor is accepted here.
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.IdKeyword))!=null)
         {
            return BindNegationVariable((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Requires exactly one argument, bound as Val.
      /// </summary>
      public Flowable BindNegationVariable(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         
         if(exp == Compound.nil || exp.cdr != Compound.nil)
         {
             return KStream.theEmptyStream;
         }
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.Val, (Flowable)exp.car));
         return cframe;
      }
      
      /// <summary>
      /// This is the bare alternative: Defval itself must be an IdKeyword form.
      /// </summary>
      public Flowable MatchNegationTailClause(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.IdKeyword))!=null)
         {
            return BindNegationTail((((Compound)exp).cdr), cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      
      /// <summary>
      /// Requires exactly one argument, bound as Val, the same binding the FuncallKeyword path
      /// produces.
      /// </summary>
      public Flowable BindNegationTail(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         
         
         
         
         
         if(exp == Compound.nil || exp.cdr != Compound.nil)
         {
             return KStream.theEmptyStream;
         }
         
         cframe=cframe.addBinding(new Binding(SymbolAtoms.Val, (Flowable)exp.car));
         return cframe;
      }
      
   }
   
   
}
