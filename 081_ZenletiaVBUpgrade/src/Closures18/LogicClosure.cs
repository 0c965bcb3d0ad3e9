/*
 * Implements four pattern-matched rules in one closure, and the id given to the constructor picks
 * which rule apply runs. Rule 3 checks a type and event pair through HasMap. Rule 2 resolves a
 * type's full name and looks up maps for it joined with an event name. Rule 1 normalises a
 * complete name and tests it for type maps and support, and rule 0 is a catch-all that answers
 * FALSE. Each rule matches its argument list into a Frame of bindings, filters frames through a
 * guard run in the closure environment extended by that frame, then runs a body in the extended
 * environment; suspended steps are objects carrying a label and a state array that the runtime
 * passes back to call, so those labels must stay in step with the cases in call.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.Closures18
{
        /// <summary>
        /// Marked serializable. Its only own field is closureid; the env used throughout is the
        /// environment held by the ClosureAtom base.
        /// </summary>
        [Serializable()]
        public class LogicClosure
            :ClosureAtom
        {
            /// <summary>
            /// Matches rule 3's arguments. The first must be an AmpType form, which yields a frame
            /// binding Type, and flatmap hands each such frame to call label 9 to match the
            /// remaining arguments on that frame. An empty argument list gives the empty stream, so
            /// apply falls through to its no-match handling.
            /// </summary>
            public Flowable MatchTypeEventArgs(Compound exp,Environment env,Globals globals)
            {
                Frame cframe=PairFrame.nil;
                if(exp!=Compound.nil)
                {
                    return MatchTypeArg(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires exactly one remaining argument (exp non-nil with a nil cdr). For arguments
            /// (A E), exp here is (E), E is bound as EventName on the frame from A, and the string
            /// guard then filters it.
            /// </summary>
            public Flowable MatchTypeEventRest(Compound exp,Frame cframe,Environment env,Globals globals)
            {
                if(exp!=Compound.nil&&exp.cdr==Compound.nil)
                {
                    return CheckTypeEventName(BindTypeEventName(exp.car,cframe,env,globals),env,globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Filters a candidate frame through TypeEventNameGuard, run in env extended by the
            /// frame so EventName resolves to the bound argument. An empty guard result rejects the
            /// frame, and a singleton result is compared directly with Globals.FALSE. A
            /// multi-valued result is flatmapped through call label 8, which yields the frame once
            /// per non-FALSE value, so three truthy answers give the frame three times.
            /// </summary>
            public Flowable CheckTypeEventName(Flowable matchresult,Environment env,Globals globals)
            {
                // An empty match must return here, before the cast to Frame below.
                if(matchresult==KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable result=null;
                // The cast holds because the match result is the Frame returned by
                // BindTypeEventName.
                result=TypeEventNameGuard(env.adjoin((Frame)matchresult),globals);
                if(result==KStream.theEmptyStream)
                {
                    result=KStream.theEmptyStream;
                }
                else if(result.isSingletonStream())
                {
                    if(result!=Globals.FALSE)
                    {
                        result=matchresult;
                    }
                    else
                    {
                        result=KStream.theEmptyStream;
                    }
                }
                else
                {
                    result=result.flatmap(new GenericInternalFunction(this,8,new object[] { matchresult }));
                }
                return result;
            }

            /// <summary>
            /// Applies the StringPredicate value found in env to a one-element list holding
            /// EventName; null goes in the exp slot of apply.
            /// </summary>
            public Flowable TypeEventNameGuard(Environment env,Globals globals)
            {
                return env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.EventName).crossCons(Compound.nil),null,globals);
            }

            /// <summary>
            /// Returns the frame from addBinding as the single match result.
            /// </summary>
            public Flowable BindTypeEventName(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                cframe=cframe.addBinding(new Binding(MappingSymbols.EventName,exp));
                return cframe;
            }

            /// <summary>
            /// A null from wfeFunctorCheckExpression means the AmpType functor check failed and no
            /// frame is produced; otherwise the operands after the functor are matched.
            /// </summary>
            public Flowable MatchTypeArg(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpType);
                if(exp!=null)
                {
                    return MatchTypeArgBody(((Compound)exp).cdr,cframe,env,globals);
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Accepts exactly two operands: the first must be equalp to AtomTable.m108946 and the
            /// second is bound as Type. For operands (m108946 X) the result is a frame with Type =
            /// X; any other length or first operand gives the empty stream.
            /// </summary>
            public Flowable MatchTypeArgBody(Compound exp,Frame cframe,Environment env,Globals globals)
            {
                bool matchres=false;
                matchres=exp.Length()==2;
                if(matchres)
                {
                    matchres=exp.car.equalp(AtomTable.m108946);
                    if(!matchres)
                    {
                        return KStream.theEmptyStream;
                    }
                    {
                        exp=exp.cdr;
                        cframe=cframe.addBinding(new Binding(MappingSymbols.Type,exp.car));
                        exp=exp.cdr;
                        return cframe;
                    }
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Rule 3's result is the HasMap value applied to the list (Type EventName) taken from
            /// the matched frame.
            /// </summary>
            public Flowable TypeEventBody(Environment env,Globals globals)
            {
                return env.lookupVariable(MappingSymbols.HasMap).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.EventName).crossCons(Compound.nil)),null,globals);
            }

            /// <summary>
            /// Rule 2 binds its first argument as Type with no shape test and keeps the frame only
            /// if IsTypeReference accepts it. Call label 6 then matches the single remaining
            /// argument as EventName.
            /// </summary>
            public Flowable MatchSymbolEventArgs(Compound exp,Environment env,Globals globals)
            {
                Frame cframe=PairFrame.nil;
                if(exp!=Compound.nil)
                {
                    return CheckSymbolType(BindSymbolType(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,6,new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Same one-remaining-argument rule as MatchTypeEventRest, followed by
            /// CheckSymbolEventName.
            /// </summary>
            public Flowable MatchSymbolEventRest(Compound exp,Frame cframe,Environment env,Globals globals)
            {
                if(exp!=Compound.nil&&exp.cdr==Compound.nil)
                {
                    return CheckSymbolEventName(BindSymbolEventName(exp.car,cframe,env,globals),env,globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Same filtering as CheckTypeEventName, resuming at call label 5 when the guard yields
            /// several values.
            /// </summary>
            public Flowable CheckSymbolEventName(Flowable matchresult,Environment env,Globals globals)
            {
                if(matchresult==KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable result=null;
                result=SymbolEventNameGuard(env.adjoin((Frame)matchresult),globals);
                if(result==KStream.theEmptyStream)
                {
                    result=KStream.theEmptyStream;
                }
                else if(result.isSingletonStream())
                {
                    if(result!=Globals.FALSE)
                    {
                        result=matchresult;
                    }
                    else
                    {
                        result=KStream.theEmptyStream;
                    }
                }
                else
                {
                    result=result.flatmap(new GenericInternalFunction(this,5,new object[] { matchresult }));
                }
                return result;
            }

            public Flowable SymbolEventNameGuard(Environment env,Globals globals)
            {
                return env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.EventName).crossCons(Compound.nil),null,globals);
            }

            public Flowable BindSymbolEventName(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                cframe=cframe.addBinding(new Binding(MappingSymbols.EventName,exp));
                return cframe;
            }

            /// <summary>
            /// Filters the frame holding Type through SymbolTypeGuard, resuming at call label 4
            /// when the guard yields several values.
            /// </summary>
            public Flowable CheckSymbolType(Flowable matchresult,Environment env,Globals globals)
            {
                if(matchresult==KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable result=null;
                result=SymbolTypeGuard(env.adjoin((Frame)matchresult),globals);
                if(result==KStream.theEmptyStream)
                {
                    result=KStream.theEmptyStream;
                }
                else if(result.isSingletonStream())
                {
                    if(result!=Globals.FALSE)
                    {
                        result=matchresult;
                    }
                    else
                    {
                        result=KStream.theEmptyStream;
                    }
                }
                else
                {
                    result=result.flatmap(new GenericInternalFunction(this,4,new object[] { matchresult }));
                }
                return result;
            }

            public Flowable SymbolTypeGuard(Environment env,Globals globals)
            {
                return IsTypeReference(env,globals);
            }

            public Flowable BindSymbolType(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                cframe=cframe.addBinding(new Binding(MappingSymbols.Type,exp));
                return cframe;
            }

            /// <summary>
            /// Answers TRUE when the first value of Type matches either an AmpType form or a
            /// TypeDot form, and FALSE otherwise. The bindings made by that match are discarded;
            /// only whether the stream is non-empty counts.
            /// </summary>
            public Flowable IsTypeReference(Environment env,Globals globals)
            {
                // getHead takes the first value bound to Type, which is the raw first argument of
                // rule 2.
                Sexp firstarg=env.lookupVariable(MappingSymbols.Type).getHead();
                Flowable matchresult=null;
                Frame cframe=PairFrame.nil;
                if((matchresult=MatchTypeReference(firstarg,cframe,env,globals))!=KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                matchresult=PairFrame.nil;
                return Globals.FALSE;
            }

            /// <summary>
            /// Tries the AmpType pattern first and interleaves its results with a GenericPromise
            /// for label 3. When forced, that promise runs the TypeDot alternative from the same
            /// starting frame.
            /// </summary>
            public Flowable MatchTypeReference(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                Frame frame=cframe;
                Flowable result=null;
                result=MatchAmpTypePattern(exp,cframe,env,globals);
                return result.interleave(new GenericPromise(this,3,new object[] { exp, frame, env, globals }));
            }

            public Flowable MatchTypeDotAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                return MatchTypeDotPattern(exp,cframe,env,globals);
            }

            /// <summary>
            /// Same functor test as MatchAmpTypePattern, but for TypeDot; the operands are then
            /// bound as SymbolT2.
            /// </summary>
            public Flowable MatchTypeDotPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.TypeDot);
                if(exp!=null)
                {
                    return MatchTypeDotBody(((Compound)exp).cdr,cframe,env,globals);
                }
                return KStream.theEmptyStream;
            }

            public Flowable MatchTypeDotBody(Compound exp,Frame cframe,Environment env,Globals globals)
            {
                return BindTypeDotSegment(exp,exp,cframe,env,globals);
            }

            /// <summary>
            /// Binds SymbolT2 to a SegmentAtom spanning every operand, from exp to Compound.nil, so
            /// any operand count, including none, is accepted.
            /// </summary>
            public Flowable BindTypeDotSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
            {
                return cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolT2,new SegmentAtom(exp,Compound.nil)));
            }

            public Flowable MatchAmpTypePattern(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpType);
                if(exp!=null)
                {
                    return MatchAmpTypeBody(((Compound)exp).cdr,cframe,env,globals);
                }
                return KStream.theEmptyStream;
            }

            public Flowable MatchAmpTypeBody(Compound exp,Frame cframe,Environment env,Globals globals)
            {
                return BindAmpTypeSegment(exp,exp,cframe,env,globals);
            }

            /// <summary>
            /// Binds SymbolT1 to a SegmentAtom spanning all operands of the AmpType form, with no
            /// check on their number.
            /// </summary>
            public Flowable BindAmpTypeSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
            {
                return cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolT1,new SegmentAtom(exp,Compound.nil)));
            }

            /// <summary>
            /// Rule 2's result. It first defines FullTypeName in the frame's environment as
            /// GetCompleteName applied to Type, evaluated through MUtils.the_sexecuting with the
            /// SymbolTable value, and forces that define before the next line looks FullTypeName
            /// up. It then appends FullTypeName, the atom AtomTable.m108066 and EventName into one
            /// string and passes it to GetMapAllSources.
            /// </summary>
            public Flowable SymbolEventBody(Environment env,Globals globals)
            {
                env.defineVariable(MappingSymbols.FullTypeName,MUtils.the_sexecuting(MappingSymbols.GetCompleteName,env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil),null,globals)).forceAllSolutions();
                // The ?: inverts the NullPredicate head: a non-FALSE head, meaning the lookup gave
                // a null value, becomes FALSE, and a FALSE head becomes TRUE.
                return env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.GetMapAllSources).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.FullTypeName).crossCons(AtomTable.m108066.crossCons(env.lookupVariable(MappingSymbols.EventName).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE?(Flowable)Globals.FALSE:(Flowable)Globals.TRUE;
            }

            /// <summary>
            /// Rule 1 takes exactly one argument, binds it as CompleteName and keeps the frame only
            /// if the StringPredicate value accepts it; any other argument count gives the empty
            /// stream.
            /// </summary>
            public Flowable MatchCompleteNameArgs(Compound exp,Environment env,Globals globals)
            {
                Frame cframe=PairFrame.nil;
                if(exp!=Compound.nil&&exp.cdr==Compound.nil)
                {
                    return CheckCompleteName(BindCompleteName(exp.car,cframe,env,globals),env,globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Same filtering as CheckTypeEventName, resuming at call label 1 when the guard yields
            /// several values.
            /// </summary>
            public Flowable CheckCompleteName(Flowable matchresult,Environment env,Globals globals)
            {
                if(matchresult==KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable result=null;
                result=CompleteNameGuard(env.adjoin((Frame)matchresult),globals);
                if(result==KStream.theEmptyStream)
                {
                    result=KStream.theEmptyStream;
                }
                else if(result.isSingletonStream())
                {
                    if(result!=Globals.FALSE)
                    {
                        result=matchresult;
                    }
                    else
                    {
                        result=KStream.theEmptyStream;
                    }
                }
                else
                {
                    result=result.flatmap(new GenericInternalFunction(this,1,new object[] { matchresult }));
                }
                return result;
            }

            public Flowable CompleteNameGuard(Environment env,Globals globals)
            {
                return env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil),null,globals);
            }

            public Flowable BindCompleteName(Sexp exp,Frame cframe,Environment env,Globals globals)
            {
                cframe=cframe.addBinding(new Binding(MappingSymbols.CompleteName,exp));
                return cframe;
            }

            /// <summary>
            /// Rule 1's result. setVariable replaces CompleteName in the frame's environment with
            /// the value of FixCompleteNameForMapping, forced here, so both calls below see the
            /// fixed name.
            /// </summary>
            public Flowable CompleteNameBody(Environment env,Globals globals)
            {
                env.setVariable(MappingSymbols.CompleteName,env.lookupVariable(MappingSymbols.FixCompleteNameForMapping).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil),null,globals)).forceAllSolutions();
                // hasmaps is TRUE when NullPredicate answers FALSE for what GetTypeMapsAllSources
                // returns for the name, and FALSE otherwise.
                Flowable hasmaps=env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.GetTypeMapsAllSources).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE?(Flowable)Globals.FALSE:(Flowable)Globals.TRUE;
                // With maps present the answer is the inverse of IsNotSupportedType. For example,
                // maps found and IsNotSupportedType FALSE gives TRUE, while maps found and
                // IsNotSupportedType non-FALSE gives FALSE.
                if(hasmaps.getHead()!=Globals.FALSE)
                {
                    return env.lookupVariable(MappingSymbols.IsNotSupportedType).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE?(Flowable)Globals.FALSE:(Flowable)Globals.TRUE;
                }
                // No maps gives FALSE without calling IsNotSupportedType.
                return Globals.FALSE;
            }

            /// <summary>
            /// Rule 0 has no shape test: the whole argument list, empty or not, is bound as a
            /// segment under Any.
            /// </summary>
            public Flowable MatchAnyArgs(Compound exp,Environment env,Globals globals)
            {
                Frame cframe=PairFrame.nil;
                return BindAnySegment(exp,exp,cframe,env,globals);
            }

            public Flowable BindAnySegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
            {
                return cframe=cframe.addBinding(new Binding(MappingSymbols.Any,new SegmentAtom(exp,Compound.nil)));
            }

            /// <summary>
            /// Rule 0 answers FALSE for whatever arguments reach it.
            /// </summary>
            public Flowable DefaultBody(Environment env,Globals globals)
            {
                return Globals.FALSE;
            }

            /// <summary>
            /// Resumes a step suspended in a GenericInternalFunction or GenericPromise created in
            /// this class. label picks the step, state is the array captured when the step was
            /// created, and arg is the value the stream supplies. For body labels arg holds a
            /// frame, for argument labels it is the frame built so far, and for filter labels it is
            /// one guard value. A label with no case returns null.
            /// </summary>
            public override Flowable call(int label,object[] state,Sexp arg)
            {
                Flowable result=null;
                switch(label)
                {
                case 10 :
                    // Labels 10, 7, 2 and 0 run a rule body for one match frame, taken as arg's
                    // head and adjoined to this closure's env. The adjoined environment is stored
                    // in InternalFunction.addjoinresult before the body uses it, and state[0]
                    // holds the Globals.
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    result=TypeEventBody(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                // Labels 9 and 6 continue argument matching: state holds the remaining arguments,
                // env and globals, and arg is the frame built so far.
                case 9 :
                    result=MatchTypeEventRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                // Labels 8, 5, 4 and 1 filter by one guard value: state[0] is the frame under
                // test, returned when arg is not FALSE and replaced by the empty stream otherwise.
                case 8 :
                    if(arg!=Globals.FALSE)
                    {
                        result=(Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 7 :
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    result=SymbolEventBody(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 6 :
                    result=MatchSymbolEventRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 5 :
                    if(arg!=Globals.FALSE)
                    {
                        result=(Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 4 :
                    if(arg!=Globals.FALSE)
                    {
                        result=(Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Label 3 is the lazy TypeDot alternative queued by MatchTypeReference, with state
                // holding its exp, frame, env and globals.
                case 3 :
                    result=MatchTypeDotAlternative((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    break;
                case 2 :
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    result=CompleteNameBody(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 1 :
                    if(arg!=Globals.FALSE)
                    {
                        result=(Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 0 :
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    result=DefaultBody(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                }
                return result;
            }

            /// <summary>
            /// Selects the rule, and so the matcher and body, that apply runs; apply has cases for
            /// the values 0 to 3.
            /// </summary>
            public int closureid=0;

            /// <summary>
            /// The globals argument is not stored; getcopy passes null for it.
            /// </summary>
            public LogicClosure(int cid,Environment env,Globals globals)
                :base(env)
            {
                closureid=cid;
            }

            /// <summary>
            /// Runs the rule chosen by closureid on args, with exp acting as a mode flag. When exp
            /// is CallXOperator, every match frame goes through the body via flatmap and the
            /// results are streamed. Otherwise only the first frame, from getHead, is used and the
            /// body's result is returned directly.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Globals globals)
            {
                Flowable result=null;
                Flowable matchresult=null;
                switch(closureid)
                {
                // Rule 3 takes two arguments: an AmpType form with operands (m108946 T) and a
                // string event name.
                case 3 :
                    matchresult=MatchTypeEventArgs(args,env,globals);
                    if(matchresult!=KStream.theEmptyStream)
                    {
                        if(exp!=MappingSymbols.CallXOperator)
                        {
                            result=TypeEventBody(env.adjoin((Frame)matchresult.getHead()),globals);
                        }
                        else
                        {
                            // Label 10 runs TypeEventBody once for each frame in matchresult.
                            result=matchresult.flatmap(new GenericInternalFunction(this,10,new object[] { globals }));
                        }
                    }
                    break;
                // Rule 2 takes a type-reference argument and a string event name; label 7 runs
                // SymbolEventBody for each frame.
                case 2 :
                    matchresult=MatchSymbolEventArgs(args,env,globals);
                    if(matchresult!=KStream.theEmptyStream)
                    {
                        if(exp!=MappingSymbols.CallXOperator)
                        {
                            result=SymbolEventBody(env.adjoin((Frame)matchresult.getHead()),globals);
                        }
                        else
                        {
                            result=matchresult.flatmap(new GenericInternalFunction(this,7,new object[] { globals }));
                        }
                    }
                    break;
                // Rule 1 takes one string name; label 2 runs CompleteNameBody for each frame.
                case 1 :
                    matchresult=MatchCompleteNameArgs(args,env,globals);
                    if(matchresult!=KStream.theEmptyStream)
                    {
                        if(exp!=MappingSymbols.CallXOperator)
                        {
                            result=CompleteNameBody(env.adjoin((Frame)matchresult.getHead()),globals);
                        }
                        else
                        {
                            result=matchresult.flatmap(new GenericInternalFunction(this,2,new object[] { globals }));
                        }
                    }
                    break;
                // Rule 0 takes any arguments; label 0 runs DefaultBody for each frame.
                case 0 :
                    matchresult=MatchAnyArgs(args,env,globals);
                    if(matchresult!=KStream.theEmptyStream)
                    {
                        if(exp!=MappingSymbols.CallXOperator)
                        {
                            result=DefaultBody(env.adjoin((Frame)matchresult.getHead()),globals);
                        }
                        else
                        {
                            result=matchresult.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));
                        }
                    }
                    break;
                }
                // With no match, CallXOperator mode answers with the empty stream. In the other
                // mode a symbol exp is returned as the result, and any other exp raises
                // OutOfTheLanguageException.
                if(matchresult==KStream.theEmptyStream)
                {
                    if(exp==MappingSymbols.CallXOperator)
                    {
                        result=KStream.theEmptyStream;
                    }
                    else
                    {
                        if(exp is SymbolAtom)
                        {
                            result=exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Rebinds the same rule to another environment; closureid is the only own state
            /// carried over.
            /// </summary>
            public override ClosureAtom getcopy(Environment env)
            {
                return new LogicClosure(closureid,env,null);
            }

        }

}
