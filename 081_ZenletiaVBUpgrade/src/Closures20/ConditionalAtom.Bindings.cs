/*
 * Implements a continuation-driven step of a rule-based translator over Kablok expressions, where
 * results flow as streams of frames and an empty stream means no solution. ExecuteQuery takes the
 * literal value of Expr, binds it to Value in a fresh frame, and keeps that frame only if
 * IsNumber(Value) is not FALSE. On success ContinueSearch defines EnumRef from a MapEnumelem
 * lookup and returns ToRes(EnumRef). If the literal test fails, or EnumRef is null, the result is
 * a Helpers call built from ForceToScalar(Expr). The call method lets stream operations re-enter
 * this object: each integer label picks a continuation, and the state array carries the values
 * captured for it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20
{
   public partial class ConditionalAtom : ClosureAtom 
   {
      /// <summary>
      /// Identifier given to the constructor; the shown code only assigns it.
      /// </summary>
      public int closureid = 0;
      
      /// <summary>
      /// Only env is passed to the base; the globals argument is not stored, so every method
      /// receives Globals explicitly.
      /// </summary>
      public ConditionalAtom(int cid, Environment env, Globals globals) : base(env)
      {
         this.closureid = cid;
      }
      
      /// <summary>
      /// Dispatches a continuation by label. Each label reads state in its own fixed layout: for
      /// example label 43 expects state[0] as a Compound, state[1] as an Environment and state[2]
      /// as Globals, while arg is the value the stream delivers, usually a Frame. Changing the
      /// order of items in a state array means changing the matching case here.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg)
      {
         Flowable result = null;
         switch (label)
         {
            case 44:
               // Labels 44, 36, 6 and 3 take the head of arg as a Frame and adjoin it to this
               // closure's own env, not to an environment from state. The result goes through the
               // shared static InternalFunction.addjoinresult before the body runs with the
               // Globals in state[0].
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               result = RunSecondRuleBody(InternalFunction.addjoinresult,(Globals)state[0]);
               break;
            case 43:
               result = MatchSecondRuleHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 42:
               result = MatchSecondRuleForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 41:
               Flowable guardResult = null;
               // Guard test for label 41; label 28 repeats it. The saved environment is extended
               // with the candidate frame. An empty result rejects the frame. A singleton result
               // is compared directly with Globals.FALSE: if it differs, the frame itself is
               // returned, otherwise the result is empty. A result with several values is
               // flatmapped through label 40, which carries the frame in its state.
               guardResult = TestSecondRuleGuard(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
               if(guardResult != KStream.theEmptyStream)
               {
                    if (guardResult.isSingletonStream())
                    {
                        if(guardResult != Globals.FALSE)
                        {
                            return arg;
                        }
                        else
                        {
                            result = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        result = guardResult.flatmap(new GenericInternalFunction(this,40,new object[] { arg }));
                    }
               }
               else
                    result = KStream.theEmptyStream;
               break;
            case 40:
               // Filter continuation: state[0] holds the captured frame and is returned for each
               // guard value that is not FALSE. For example, guard values TRUE and FALSE yield the
               // frame once and an empty stream once, so the flattened result holds one copy of
               // the frame.
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 39:
               result = BindSecondRuleArgument((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 38:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 37:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 36:
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               result = RunRuleBody(InternalFunction.addjoinresult,(Globals)state[0]);
               break;
            case 35:
               result = MatchRuleBodyForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 34:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 33:
               result = EvaluateConditional((Sexp)arg,(Environment)state[0],(Globals)state[1]);
               break;
            case 32:
               result = SelectConstantBranch((Sexp)arg,(Environment)state[0],(Globals)state[1]);
               break;
            case 31:
               result = QueryFunctorExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
               break;
            case 30:
               result = QueryFunctorArguments((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
               break;
            case 29:
               result = BindFunctorSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 28:
               Flowable segmentGuardResult = null;
               segmentGuardResult = TestSegmentGuard(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
               if(segmentGuardResult != KStream.theEmptyStream)
               {
                    if (segmentGuardResult.isSingletonStream())
                    {
                        if(segmentGuardResult != Globals.FALSE)
                        {
                            return arg;
                        }
                        else
                        {
                            result = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        result = segmentGuardResult.flatmap(new GenericInternalFunction(this,27,new object[] { arg }));
                    }
               }
               else
                    result = KStream.theEmptyStream;
               break;
            case 27:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 26:
               result = SingleClauseOrEmpty((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 25:
               result = BindWholeSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 24:
               result = EvaluateLeadingTerm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 23:
               result = EvaluateHeadTerm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 22:
               result = EvaluateHeadArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 21:
               result = QueryHeadExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
               break;
            case 20:
               result = EvaluateTrailingTerm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 19:
               result = QueryTrailingExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
               break;
            case 18:
               result = BindTypedSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 17:
               result = EvaluateTypedTerm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 16:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 15:
               result = MatchTypedForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 14:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 13:
               result = BindArgumentList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 12:
               result = EvaluateArgumentList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 11:
               result = QueryArgumentExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
               break;
            case 10:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 9:
               result = BindLeadingArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 8:
               result = QueryLeadingExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
               break;
            case 7:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 6:
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               result = EvaluateHeadSequenceEntry(InternalFunction.addjoinresult,(Globals)state[0]);
               break;
            case 5:
               result = BindSingleTypedArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 4:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 3:
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               result = Evaluate(InternalFunction.addjoinresult,(Globals)state[0]);
               break;
            case 2:
               result = MatchTwoElementForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
               break;
            case 1:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
            case 0:
               if(arg != Globals.FALSE)
               {
                      result = (Flowable)state[0];
               }
               else
               {
                   return KStream.theEmptyStream;
               }
               break;
         }
         // A label with no case leaves result as null.
         return result;
      }
      
      /// <summary>
      /// Returns cframe extended with exp bound to UpgradeSymbols.Type; the Frame itself is the
      /// returned Flowable.
      /// </summary>
      public Flowable AddBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
         cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type,(Flowable)exp));
         return cframe;
      }
      
      /// <summary>
      /// Reached through label 3 after the matched frame has been adjoined to env.
      /// </summary>
      public Flowable Evaluate(Environment env,Globals globals) 
      {
         return ExecuteQuery(env,globals);
      }
      
      public Flowable ExecuteQuery(Environment env,Globals globals)
      {
         // GetLiteralValue is applied to the one-element list (Expr), and only the head of the
         // resulting stream is kept as the literal.
         Sexp literal = env.lookupVariable(UpgradeSymbols.GetLiteralValue).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil),null,globals).getHead();
         Flowable matches = null;
         // Matching starts from the empty PairFrame.nil, so the only binding comes from BindMatch.
         Frame frame = PairFrame.nil;
         // BindMatch yields a frame binding Value to the literal, and FilterMatches keeps that
         // frame only when IsNumber(Value) is not FALSE.
         if((matches = FilterMatches(BindMatch(literal,frame,env,globals),env,globals)) != KStream.theEmptyStream)
         {
              // The first surviving frame is adjoined so that ContinueSearch can look up Value.
              env = env.adjoin((Frame)matches.getHead());
              return ContinueSearch(env,globals);
         }
         else
         {
              // The fallback adjoins the head of PairFrame.nil instead of a matched frame, so
              // Value is not bound here.
              matches = PairFrame.nil;
              env = env.adjoin((Frame)matches.getHead());
              // Calls ScFunCall over Helpers with the three-element list (ReflectionHelperName,
              // GetValueForcedToCursorName, ForceToScalar(Expr)); crossCons nests right to left,
              // ending in Compound.nil.
              return MUtils.the_sexecuting(UpgradeSymbols.ScFunCall,env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Sexp)VbNameTable.ReflectionHelperName).crossCons(((Sexp)VbNameTable.GetValueForcedToCursorName).crossCons(env.lookupVariable(UpgradeSymbols.ForceToScalar).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals);
         }
      }
      
      /// <summary>
      /// Defines EnumRef in env, then chooses between the helper fallback and ToRes(EnumRef)
      /// depending on whether EnumRef is null.
      /// </summary>
      public Flowable ContinueSearch(Environment env,Globals globals)
      {
         Environment x = env;
         SymbolAtom y = UpgradeSymbols.EnumRef;
         Flowable f0 = env.lookupVariable(UpgradeSymbols.MapEnumelem);
         Flowable f1 = env.lookupVariable(UpgradeSymbols.Value);
         Flowable f2 = env.lookupVariable(UpgradeSymbols.AmpTypeDot);
         Flowable f3 = env.lookupVariable(UpgradeSymbols.AmpId);
         Compound z0;
         // The one-element compound holding VbrunName is built once and cached in CompoundSlot48,
         // so later calls reuse the same object; CompoundSlot47 below does the same for
         // MousePointerConstantsName.
         if(VbNameTable.CompoundSlot48 != null)
         {
            z0 = VbNameTable.CompoundSlot48;
         }
         else
         {
            z0 = new Compound((Sexp)VbNameTable.VbrunName,Compound.nil);
            VbNameTable.CompoundSlot48 = z0;
         }
         // f4 is AmpId applied to (VbrunName).
         Flowable f4 = f3.apply(z0,null,globals);
         Flowable f5 = env.lookupVariable(UpgradeSymbols.AmpId);
         Compound z1;
         if(VbNameTable.CompoundSlot47 != null)
         {
            z1 = VbNameTable.CompoundSlot47;
         }
         else
         {
            z1 = new Compound((Sexp)VbNameTable.MousePointerConstantsName,Compound.nil);
            VbNameTable.CompoundSlot47 = z1;
         }
         ((Sexp)x.defineVariable(y,f0.apply(f1.crossCons(f2.apply(f4.crossCons(f5.apply(z1,null,globals).crossCons(Compound.nil)),null,globals).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil))),null,globals))).forceAllSolutions();
         Flowable f;
         // The flag is inverted: f is FALSE when IsNull(EnumRef) returns anything other than
         // FALSE, and TRUE otherwise.
         if(env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.EnumRef).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
         {
              f = Globals.FALSE;
         }
         else
              f = Globals.TRUE;
         // A FALSE flag, meaning a null EnumRef, leads to the same Helpers fallback call that
         // ExecuteQuery uses; otherwise EnumRef is converted with ToRes.
         return f.getHead() == Globals.FALSE ? MUtils.the_sexecuting(UpgradeSymbols.ScFunCall,env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Sexp)VbNameTable.ReflectionHelperName).crossCons(((Sexp)VbNameTable.GetValueForcedToCursorName).crossCons(env.lookupVariable(UpgradeSymbols.ForceToScalar).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals) : env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.EnumRef).crossCons(Compound.nil),null,globals);
      }
      
      /// <summary>
      /// Applies the guard pattern from labels 41 and 28, using label 0 as the filter continuation,
      /// to matchresult, which must be a single Frame because it is cast for adjoin.
      /// </summary>
      public Flowable FilterMatches(Flowable matchresult,Environment env,Globals globals)
      {
         Flowable candidates;
         bool hasMatch = !(matchresult == KStream.theEmptyStream);
         if(!hasMatch) {
              // An empty input returns at once, before IsNumber is evaluated.
              return KStream.theEmptyStream;
         }
         candidates = null;
         // Adjoining the candidate frame lets FetchCandidates see the Value binding made by
         // BindMatch.
         candidates = FetchCandidates(env.adjoin((Frame)matchresult),globals);
         hasMatch = !(candidates == KStream.theEmptyStream);
         if(!hasMatch) {
              candidates = KStream.theEmptyStream;
         }
         else {
              if(candidates.isSingletonStream()) {
                   if(candidates != Globals.FALSE) {
                        // On a pass, the original frame is returned, not the test value, so
                        // callers receive bindings.
                        candidates = matchresult;
                   }
                   else {
                        candidates = KStream.theEmptyStream;
                   }
              }
              else {
                   // When the test yields several values, label 0 returns matchresult (held in
                   // state[0]) for each value that is not FALSE and an empty stream for each
                   // FALSE.
                   candidates = candidates.flatmap(new GenericInternalFunction(this,0,new object[] { matchresult }));
              }
         }
         return candidates;
      }
      
      /// <summary>
      /// The test applies IsNumber to the one-element list (Value), reading Value from the adjoined
      /// frame.
      /// </summary>
      public Flowable FetchCandidates(Environment env,Globals globals) 
      {
         return env.lookupVariable(UpgradeSymbols.IsNumber).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons(Compound.nil),null,globals);
      }
      
      /// <summary>
      /// Returns cframe extended with Value bound to exp. Called with PairFrame.nil, the result is
      /// a frame with that single binding.
      /// </summary>
      public Flowable BindMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
         cframe = cframe.addBinding(new Binding(UpgradeSymbols.Value,(Flowable)exp));
         return cframe;
      }
      
   }
}
