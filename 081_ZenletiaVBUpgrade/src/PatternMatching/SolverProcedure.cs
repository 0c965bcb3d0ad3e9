/*
 * Implements a rule-reordering procedure as a closure whose behaviour is picked by closureid. Mode
 * 1 takes a single rules argument and passes the environment's Priorities and those rules to
 * ResolveRulePriorities. Mode 0 takes a priorities segment and a rules segment. It searches the
 * priorities for an EntryPair(before, after) and the rules for a Bag named after followed later by
 * a Bag named before. It then rebuilds the rules with the before bag moved in front of the after
 * bag and hands them to ResolveRulePriorities. Matching is lazy and backtracking: the scanners
 * interleave each success with a GenericPromise that resumes the scan, and call dispatches those
 * continuations by label.
 */
using System;
using System.Security;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.PatternMatching
{
    [Serializable]
    public class SolverProcedure : ClosureAtom
    {
        /// <summary>
        /// Selects the behaviour of apply: 1 for the single-argument form, 0 for the
        /// priorities-plus-rules form; any other value makes apply return null, because env_segment
        /// stays null and no branch assigns tmp_value.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is not stored; only the id and the environment passed to the base
        /// class are kept.
        /// </summary>
        public SolverProcedure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Matches args against the pattern chosen by closureid, then evaluates the rebuilt call in
        /// the closure environment extended with the first matching frame. When exp is
        /// CallXOperator, every match is used instead of only the first.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp,
           Globals globals)
        {
            Flowable tmp_value = null;
            Flowable env_segment = null;
            switch(closureid) {
              // Yields a frame binding Rules when args holds exactly one element, otherwise the
              // empty stream.
              case 1: env_segment = MatchSingleArgument(args,env,globals);
                      if (env_segment != KStream.theEmptyStream)
                      {
                          // Only the head frame is adjoined, so just the first match is used here.
                          tmp_value = ResolveWithPriorities(
                             env.adjoin((Frame) env_segment.getHead()), globals);
                      }
                      break;
              case 0: env_segment = MatchArguments(args,env,globals);
                      if (env_segment != KStream.theEmptyStream)
                      {
                          // Outside a CallXOperator call, only the first solution frame drives the
                          // reordering.
                          if (exp != RuleSymbols.CallXOperator)
                          {
                             tmp_value = ReorderRules(
                                env.adjoin((Frame) env_segment.getHead()), globals);
                          }
                          else
                          {
                             ClosureAtom handle = this;
                             int encoding = 7;
                             Globals handle_globals = globals;
                             Object[] handle_state = { handle_globals };
                             // For CallXOperator, every solution frame is mapped through call
                             // label 7, which adjoins that frame and reorders, giving a stream
                             // with one result per match.
                             tmp_value = env_segment.flatmap(
                             new GenericInternalFunction(handle, encoding, 
                             handle_state));              
                          }
                      }
                      break;
            }; //switch
            // On no match, a CallXOperator call yields no results, a bare symbol evaluates to
            // itself, and any other expression is rejected with OutOfTheLanguageException.
            if (env_segment == KStream.theEmptyStream)
            {
                if (exp == RuleSymbols.CallXOperator)
                {
                   tmp_value =  KStream.theEmptyStream;                
                }
                else if (exp is SymbolAtom) 
                {
                   tmp_value = exp;
                }
                else {
                   throw new OutOfTheLanguageException(exp);
                }
            }
            return tmp_value;
        } //apply

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
        /// below. Each label unpacks its state array in the exact order its creator packed it, so
        /// the creator's array layout and the casts here must change together.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
          Flowable tmp_value = null;
          switch(label) {
            // The adjoined environment is stored in the static InternalFunction.addjoinresult
            // before reordering, so each call overwrites the value left by the previous one.
            case 7: InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead() );
                    tmp_value = ReorderRules(InternalFunction.addjoinresult,
                          (Globals) state[0]);
                    break;
            // After a priorities match, state[0] holds the remaining arguments, which must be
            // exactly the rules segment.
            case 6: tmp_value = MatchSecondArgument((Compound) state[0],
                           (Frame) arg,
                           (Environment) state[1], 
                           (Globals) state[2]);
                    break;
            // Resumes the first-state scan one element past the position that last succeeded
            // (state[0].cdr). It reuses the original list start and the frame from before that
            // scan's binding, so the next alternative is produced lazily.
            case 5: tmp_value = ScanFirstState(((Compound) state[0]).cdr,
                           (Compound) state[1],
                           (Frame) state[2],
                           (Environment) state[3], 
                           (Globals) state[4]);
                    break;
            // After the after-rule bag matches, the rest of the rules list is scanned for the
            // before-rule bag.
            case 4: tmp_value = MatchSecondStateSequence((Compound) state[0],
                           (Frame) arg,
                           (Environment) state[1], 
                           (Globals) state[2]);
                    break;
            case 3: tmp_value = ScanSecondState(((Compound) state[0]).cdr,
                           (Compound) state[1],
                           (Frame) state[2],
                           (Environment) state[3], 
                           (Globals) state[4]);
                    break;
            // After the before-rule bag matches, whatever remains becomes the third state.
            case 2: tmp_value = MatchThirdStateSequence((Compound) state[0], (Frame) arg,
                           (Environment) state[1], 
                           (Globals) state[2]);
                    break;
            // Resumes the priorities scan after an EntryPair that already yielded solutions, so
            // further pairs can be tried.
            case 1: tmp_value = ScanFirstPairElement( ((Compound) state[0]).cdr,
                           ((Compound) state[1]),
                           (Frame) state[2],
                           (Environment) state[3], 
                           (Globals) state[4]);
                    break;
            // The priorities elements after the matched EntryPair are bound as the second pair
            // element.
            case 0: tmp_value = MatchSecondPairSequence((Compound) state[0], (Frame) arg,
                           (Environment) state[1], 
                           (Globals) state[2]);
                    break;
          }
          return tmp_value;
        } //call

        /// <summary>
        /// Clones this closure into a new environment, keeping the same closureid so the copy
        /// dispatches the same way.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SolverProcedure(closureid, env, null);
        }

        public Flowable MatchSingleArgument(Compound exp,Environment env,Globals globals)
        {
        Frame cframe = PairFrame.nil;
            // The test passes only for a list of exactly one element: non-nil with a nil cdr. For
            // example, (r) binds Rules to r, while () and (r s) both yield the empty stream.
            if (!((exp == Compound.nil ||
                  exp.cdr != Compound.nil))) {
                cframe =
                    cframe.addBinding(
                        new Binding(RuleSymbols.Rules, (Flowable) (exp ).car ));
            } else {
                return KStream.theEmptyStream;
               }
        return cframe;
        }

        /// <summary>
        /// Priorities and ResolveRulePriorities are not bound by the match frame; they are found
        /// further up the environment chain. Only Rules comes from MatchSingleArgument.
        /// </summary>
        public Flowable ResolveWithPriorities(Environment env,Globals globals)
        {
            return
                ((Flowable) env.lookupVariable(RuleSymbols.ResolveRulePriorities)).apply(
                    ((Flowable) env.lookupVariable(RuleSymbols.Priorities)).
                      crossCons(((Flowable) env.lookupVariable(RuleSymbols.Rules)).
                                    crossCons(Compound.nil)), null, globals)
               ;
        }

        public Flowable MatchArguments(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                // The priorities argument is matched first because the rules matchers read
                // BeforeRule and AfterRule from the frame the priorities match produced. Reversing
                // this order would leave those bindings missing.
                return
                    MatchPrioritiesSegment(
                        (exp ).car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 6 ,
                                new Object[]{exp.cdr, 
                                         env, globals}));

               } else {
                return KStream.theEmptyStream;
               }
        }

        /// <summary>
        /// The remaining argument list must contain exactly one element, the rules segment; extra
        /// or missing arguments give the empty stream.
        /// </summary>
        public Flowable MatchSecondArgument(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (!(exp == Compound.nil ||
                  exp.cdr != Compound.nil)) {
                return MatchRulesSegment((exp ).car, cframe, env, globals);
               } else {
                return KStream.theEmptyStream;
               }
        }

        /// <summary>
        /// A rules argument that is not a segment atom cannot match, so no frames are produced.
        /// </summary>
        public Flowable MatchRulesSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is SegmentAtom) {
                return MatchRulesSequence(((SegmentAtom) exp).segmentValue(), cframe,
                     env, globals);
               }
            return KStream.theEmptyStream;
        }

        public Flowable MatchRulesSequence(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return ScanFirstState(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each suffix of the rules list as the start of the after-rule bag. FirstStateSymbol
        /// is bound to the elements skipped so far.
        /// </summary>
        public Flowable ScanFirstState(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            // The frame from before this scan's binding is kept so a resumed scan can bind its
            // own, fresh FirstStateSymbol.
            Frame base_cframe = cframe;
             Flowable element = null;
              // This segment object is already bound in cframe and is widened in place by setEnd
              // as exp advances. Every attempt therefore sees a prefix that ends at its current
              // position.
              SegmentAtom new_segment = new SegmentAtom(iseg,exp);
                cframe =
                    cframe.addBinding(
                        new Binding(RuleSymbols.FirstStateSymbol, (Flowable) new_segment ));
                while (exp != Compound.nil)
                {
                      // On the first position that yields solutions, the scan stops eagerly. Those
                      // solutions are interleaved with a promise that continues scanning later
                      // positions only when demanded.
                      if ((element = MatchAfterRuleEntry(
                             (exp ),cframe , env, globals)) != KStream.theEmptyStream)
                      {
                         Flowable handle_element = element;
                         ClosureAtom handle = this;
                         int encoding = 5;
                         Globals handle_globals = globals;
                         Object[] handle_state = { exp, iseg, base_cframe, env, handle_globals };
                         return handle_element.interleave(
                            new GenericPromise(handle, encoding, handle_state));
                      }
                      else 
                      {
                         // A failed position is absorbed into the prefix: for (a b Bag(y)),
                         // failing at a and b leaves the segment covering a b when Bag(y) is
                         // tried.
                         exp = exp.cdr;
                         new_segment.setEnd(exp);                         
                      }
                }
                // The loop exits only when exp is nil, and MatchAfterRuleEntry returns the empty
                // stream for nil, so an exhausted scan yields no solutions.
                return
                    MatchAfterRuleEntry(exp,cframe, env, globals);
        } //ScanFirstState

        /// <summary>
        /// Matches the current element as the after-rule bag, then continues on the elements
        /// following it via label 4.
        /// </summary>
        public Flowable MatchAfterRuleEntry(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil) {
                return
                    MatchAfterRuleBag(
                        (exp ).car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 4 ,
                                new Object[]{exp.cdr, 
                                         env, globals}));

               } else {
                return KStream.theEmptyStream;
               }
        }

        public Flowable MatchSecondStateSequence(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return ScanSecondState(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scanning scheme as ScanFirstState, but it looks for the before-rule bag and binds
        /// SecondStateSymbol to the elements between the two bags.
        /// </summary>
        public Flowable ScanSecondState(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
             Frame base_cframe = cframe;
             Flowable element = null;
              SegmentAtom new_segment = new SegmentAtom(iseg,exp);
                cframe =
                    cframe.addBinding(
                        new Binding(RuleSymbols.SecondStateSymbol, (Flowable) new_segment ));
                while (exp != Compound.nil)
                {
                      if ((element = MatchBeforeRuleEntry(
                             (exp ),cframe , env, globals)) != KStream.theEmptyStream)
                      {
                         Flowable handle_element = element;
                         ClosureAtom handle = this;
                         int encoding = 3;
                         Globals handle_globals = globals;
                         Object[] handle_state = { exp, iseg, base_cframe, env, handle_globals };
                         return handle_element.interleave(
                            new GenericPromise(handle, encoding, handle_state));
                      }
                      else 
                      {
                         exp = exp.cdr;
                         new_segment.setEnd(exp);                         
                      }
                }
                return
                    MatchBeforeRuleEntry(exp,cframe, env, globals);
        } //ScanSecondState

        /// <summary>
        /// Matches the current element as the before-rule bag and passes the tail to label 2, which
        /// binds the third state.
        /// </summary>
        public Flowable MatchBeforeRuleEntry(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil) {
                return
                    MatchBeforeRuleBag(
                        (exp ).car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 2 ,
                                new Object[]{exp.cdr, 
                                         env, globals}));

               } else {
                return KStream.theEmptyStream;
               }
        }

        public Flowable MatchThirdStateSequence(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindThirdState(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Always succeeds, binding ThirdStateSymbol to everything from exp to the end of the list;
        /// the return value is the extended frame.
        /// </summary>
        public Flowable BindThirdState(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
          {
            return cframe = cframe.addBinding(
                   new Binding(RuleSymbols.ThirdStateSymbol, (Flowable) (new SegmentAtom(exp, 
                            Compound.nil))));
          }

        /// <summary>
        /// wfeFunctorCheckExpression returning non-null marks a Bag compound. Its cdr, the bag name
        /// followed by parameters, is matched further.
        /// </summary>
        public Flowable MatchBeforeRuleBag(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Sexp aux_results = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Bag);
            if (aux_results != null)
            {
               return MatchBeforeRuleName(((Compound)aux_results).cdr, cframe,
                    env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchBeforeRuleName(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Succeeds only when the bag has a name equal (by equalp) to the BeforeRule bound from
            // the priorities match; the remaining elements become the parameters.
            if (!(exp == Compound.nil ||
                  !(cframe.getBinding(RuleSymbols.BeforeRule).firstValue().equalp(
                      exp.car)))) {
                exp = exp.cdr;
               } else {
                return KStream.theEmptyStream;
               }
            return BindBeforeParams(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The parameters segment runs from exp to the end of the list, so a bag with only a name
        /// binds an empty parameter list.
        /// </summary>
        public Flowable BindBeforeParams(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe =
                    cframe.addBinding(
                        new Binding(RuleSymbols.BeforeParams, (Flowable) new SegmentAtom(exp, Compound.nil) ));
        }

        public Flowable MatchAfterRuleBag(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Sexp aux_results = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Bag);
            if (aux_results != null)
            {
               return MatchAfterRuleName(((Compound)aux_results).cdr, cframe,
                    env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchAfterRuleName(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Mirrors MatchBeforeRuleName, checking against the AfterRule binding instead.
            if (!(exp == Compound.nil ||
                  !(cframe.getBinding(RuleSymbols.AfterRule).firstValue().equalp(
                      exp.car)))) {
                exp = exp.cdr;
               } else {
                return KStream.theEmptyStream;
               }
            return BindAfterParams(exp, exp, cframe, env, globals);
        }

        public Flowable BindAfterParams(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
           return cframe =
                    cframe.addBinding(
                        new Binding(RuleSymbols.AfterParams, (Flowable) new SegmentAtom(exp, Compound.nil) ));
        }

        /// <summary>
        /// A priorities argument that is not a segment atom gives no frames.
        /// </summary>
        public Flowable MatchPrioritiesSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is SegmentAtom) {
                return MatchPrioritiesSequence(((SegmentAtom) exp).segmentValue(), cframe,
                     env, globals);
               }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPrioritiesSequence(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return ScanFirstPairElement(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans the priorities list for each EntryPair in turn, binding FirstPairElement to the
        /// entries skipped before it. It uses the same interleave-and-resume scheme, with label 1
        /// continuing after a success.
        /// </summary>
        public Flowable ScanFirstPairElement(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
             Frame base_cframe = cframe;
             Flowable element = null;
              SegmentAtom new_segment = new SegmentAtom(iseg,exp);
                cframe =
                    cframe.addBinding(
                        new Binding(RuleSymbols.FirstPairElement, (Flowable) new_segment ));
                while (exp != Compound.nil)
                {
                      if ((element = MatchPairEntry(
                             (exp ),cframe , env, globals)) != KStream.theEmptyStream)
                      {
                         Flowable handle_element = element;
                         ClosureAtom handle = this;
                         int encoding = 1;
                         Globals handle_globals = globals;
                         Object[] handle_state = { exp, iseg, base_cframe, env, handle_globals };
                         return handle_element.interleave(
                            new GenericPromise(handle, encoding, handle_state));
                      }
                      else 
                      {
                         exp = exp.cdr;
                         new_segment.setEnd(exp);                         
                      }
                }
                return
                    MatchPairEntry(exp,cframe, env, globals);
        } //ScanFirstPairElement

        /// <summary>
        /// Matches the current priority as an EntryPair, then binds all later priorities through
        /// label 0.
        /// </summary>
        public Flowable MatchPairEntry(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil) {
                return
                    MatchEntryPair(
                        (exp ).car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 0 ,
                                new Object[]{exp.cdr, 
                                         env, globals}));

               } else {
                return KStream.theEmptyStream;
               }
        }

        public Flowable MatchSecondPairSequence(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindSecondPairElement(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the priorities after the matched pair; nothing further is checked, so this step
        /// always succeeds.
        /// </summary>
        public Flowable BindSecondPairElement(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe =
                    cframe.addBinding(
                        new Binding(RuleSymbols.SecondPairElement, (Flowable) new SegmentAtom(exp, Compound.nil) ));
        }

        /// <summary>
        /// Only compounds recognised as EntryPair are taken apart; any other priority entry fails
        /// at this position.
        /// </summary>
        public Flowable MatchEntryPair(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Sexp aux_results = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.EntryPair);
            if (aux_results != null)
            {
               return BindPairRules(((Compound)aux_results).cdr, cframe,
                    env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindPairRules(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // The pair must carry exactly two arguments: the first is bound as BeforeRule and the
            // second as AfterRule. Any other count gives the empty stream.
            if (exp.Length() == 2) {
                cframe =
                    cframe.addBinding(
                        new Binding(RuleSymbols.BeforeRule, (Flowable) exp.car));
                exp = exp.cdr;
                cframe =
                    cframe.addBinding(
                        new Binding(RuleSymbols.AfterRule, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
               } else {
                return KStream.theEmptyStream;
               }
        }

        /// <summary>
        /// Rebuilds the rules as first state, then Bag(BeforeRule, BeforeParams), then
        /// Bag(AfterRule, AfterParams), then the second and third states. It wraps them with
        /// Segment and passes them with Priorities to ResolveRulePriorities. For example, with the
        /// pair (x, y) and rules a Bag(y 1) b Bag(x 2) c, the result order is a Bag(x 2) Bag(y 1) b
        /// c.
        /// </summary>
        public Flowable ReorderRules(Environment env,Globals globals)
        {
            return
                ((Flowable) env.lookupVariable(RuleSymbols.ResolveRulePriorities)).apply(
                    ((Flowable) env.lookupVariable(RuleSymbols.Priorities)).
                      crossCons(((Flowable) env.lookupVariable(RuleSymbols.Segment)).
                                    apply(((Flowable) env.lookupVariable(RuleSymbols.FirstStateSymbol)).
                                               crossAppend(((Flowable) env.lookupVariable(RuleSymbols.Bag)).
                                                                apply(((Flowable) env.lookupVariable(RuleSymbols.BeforeRule)).
                                                                          crossCons(((Flowable) env.lookupVariable(RuleSymbols.BeforeParams)).
                                                                                        crossAppend(Compound.nil)), null, globals).
                                                                crossCons(((Flowable) env.lookupVariable(RuleSymbols.Bag)).
                                                                              apply(((Flowable) env.lookupVariable(RuleSymbols.AfterRule)).
                                                                                        crossCons(((Flowable) env.lookupVariable(RuleSymbols.AfterParams)).
                                                                                                      crossAppend(Compound.nil)), null, globals).
                                                                              crossCons(((Flowable) env.lookupVariable(RuleSymbols.SecondStateSymbol)).
                                                                                            crossAppend(((Flowable) env.lookupVariable(RuleSymbols.ThirdStateSymbol)).
                                                                                                            crossAppend(Compound.nil))))), null, globals).
                                    crossCons(Compound.nil)), null, globals)
               ;
        }
    }
}
