/*
 * Implements four pattern-directed primitives, chosen by closureid. Each matches its argument list
 * against a fixed shape, binds the matched pieces in a Frame, and evaluates a body in the closure
 * environment extended with that frame. Matching is written in continuation style: every matcher
 * returns a Flowable of candidate frames, or KStream.theEmptyStream when nothing matches.
 * Multi-step matches chain through flatmap or interleave with GenericInternalFunction or
 * GenericPromise objects, which call back into call with a label and a captured state array. The
 * label numbers and the order of items in each state array must stay in step between the places
 * that create those objects and the casts in call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 {
    /// <summary>
    /// Closure atom whose behaviour is chosen by closureid; the env field it extends with matched
    /// frames is the one captured through the ClosureAtom base constructor.
    /// </summary>
    [System.Serializable()]
    public class PatternMatchClosure2 : ClosureAtom {
        /// <summary>
        /// Continuation entry point for the GenericInternalFunction and GenericPromise objects
        /// created in this class. label picks the step to resume, state holds the values captured
        /// when the object was created (in the order cast here), and arg is the frame or stream
        /// element produced by the previous step.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 9:
                    // Labels 9, 8 and 6 finish the CallXOperator path of apply. arg is one stream
                    // element whose head is a matched Frame; that frame is adjoined to the
                    // closure's own env, and the result is kept in InternalFunction.addjoinresult
                    // before the body runs.
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    result = ReturnMatchFailure(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    result = ApplyConstructedPattern(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                case 7:
                    // Labels 7, 5, 4, 2 and 0 are flatmap continuations: state[0] is the rest of
                    // the list still to be matched, arg is the frame built so far, and state[1]
                    // and state[2] are env and globals.
                    result = BindLastElement(((Compound)state[0]), (Frame)arg, ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    result = ApplyBoundPattern(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                case 5:
                    result = BindSecondElement(((Compound)state[0]), (Frame)arg, ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 4:
                    result = MatchSingleFirst(((Compound)state[0]), (Frame)arg, ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 3:
                    // Labels 3 and 1 are lazy backtracking promises. state[0] is the list position
                    // where the last match succeeded, so its cdr resumes the scan one element
                    // further; state[1] is the segment start and state[2] is the frame saved
                    // before the segment variable was bound.
                    result = MatchSegmentLoop(((Compound)state[0]).cdr, ((Compound)state[1]), (Frame)state[2], ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 2:
                    result = BeginSegmentBinding(((Compound)state[0]), (Frame)arg, ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 1:
                    result = MatchBoundSegmentLoop(((Compound)state[0]).cdr, ((Compound)state[1]), (Frame)state[2], ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 0:
                    result = BeginAlternativeBinding(((Compound)state[0]), (Frame)arg, ((Environment)state[1]), ((Globals)state[2]));
                    break;
                // Any other label leaves result null.
                default:
                    break;
            }
            return result;
        }


        /// <summary>
        /// Values other than 0 to 3 skip every case in apply, leaving parsedargs null, so apply
        /// returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only cid and env are kept.
        /// </summary>
        public PatternMatchClosure2(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Matches args with the matcher for closureid and, on success, runs the body with the head
        /// frame of the match stream adjoined to env. When exp is MigrationSymbols.CallXOperator,
        /// every frame of the stream is run instead, by flatmapping a continuation labelled 9, 8 or
        /// 6 whose only state is globals.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable parsedargs = null;
            bool condstr;
            switch (closureid) {
                case 3:
                // BeginMatch always produces a frame, so case 3 returns SExpressionAtoms.EmptyAtom
                // for any args.
                parsedargs = BeginMatch(args, ((Environment)env), ((Globals)globals));
                condstr = parsedargs == KStream.theEmptyStream;
                if( !condstr) {
                    condstr = exp == MigrationSymbols.CallXOperator;
                    if( !condstr) {
                        ret = ReturnMatchFailure(((Environment)env).adjoin((Frame)parsedargs.getHead()), ((Globals)globals));
                    } else {
                     {
object[] env1 = new object[]{((Globals)globals)};
                        ret = parsedargs.flatmap( new GenericInternalFunction(this, 9, env1) );
}
                    }
                }
                break;
                case 2:
                // Case 2 accepts exactly two arguments: an IdAmpersand form with one element,
                // followed by any value. It then calls GetDesignPropertyValue on the two bound
                // values.
                parsedargs = MatchSequence(args, ((Environment)env), ((Globals)globals));
                condstr = parsedargs == KStream.theEmptyStream;
                if( !condstr) {
                    condstr = exp == MigrationSymbols.CallXOperator;
                    if( !condstr) {
                        ret = ApplyConstructedPattern(((Environment)env).adjoin((Frame)parsedargs.getHead()), ((Globals)globals));
                    } else {
                     {
object[] env1 = new object[]{((Globals)globals)};
                        ret = parsedargs.flatmap( new GenericInternalFunction(this, 8, env1) );
}
                    }
                }
                break;
                case 1:
                // Case 1 accepts a DotAmpersand form holding an empty MeAmpersand form and a
                // one-element IdAmpersand form, followed by one more value. It then makes the same
                // GetDesignPropertyValue call.
                parsedargs = MatchSequenceTail(args, ((Environment)env), ((Globals)globals));
                condstr = parsedargs == KStream.theEmptyStream;
                if( !condstr) {
                    condstr = exp == MigrationSymbols.CallXOperator;
                    if( !condstr) {
                        ret = ApplyBoundPattern(((Environment)env).adjoin((Frame)parsedargs.getHead()), ((Globals)globals));
                    } else {
                     {
object[] env1 = new object[]{((Globals)globals)};
                        ret = parsedargs.flatmap( new GenericInternalFunction(this, 6, env1) );
}
                    }
                }
                break;
                case 0:
                // Case 0 needs two RString-typed arguments; unlike the other cases it ignores
                // CallXOperator and always uses only the first frame.
                parsedargs = BindTwoOperands(args, ((Environment)env), ((Globals)globals));
                condstr = parsedargs == KStream.theEmptyStream;
                if( !condstr) {
                    ret = ApplyRuleEntry(((Environment)env).adjoin((Frame)parsedargs.getHead()), ((Globals)globals));
                }
                break;
            }
            // Failure handling shared by all cases. With CallXOperator the result is the empty
            // stream, a symbol exp is returned as it is, and any other exp raises
            // OutOfTheLanguageException. After a successful match this block is skipped and ret
            // stands.
            condstr = parsedargs != KStream.theEmptyStream;
            if( !condstr) {
                condstr = exp != MigrationSymbols.CallXOperator;
                if( !condstr) {
                    ret = KStream.theEmptyStream;
                } else {
                    condstr = !(exp is SymbolAtom);
                    if( !condstr) {
                        ret = exp;
                    } else
                        {throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
                }
            }
return ret;
        }
        /// <summary>
        /// The copy keeps closureid and takes the new env; globals is passed as null, which the
        /// constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PatternMatchClosure2(this.closureid, env, null);
        }
        

/// <summary>
/// Binds S to a segment covering all of exp, so this match cannot fail, even for an empty list.
/// </summary>
public Flowable BeginMatch(Compound exp, Environment env, Globals globals) {
Frame cframe = (Frame)PairFrame.nil;
                return BindRestSegment(exp, exp, cframe, env, globals);
            }


public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                // The frame returned by addBinding is itself the Flowable result, a single
                // candidate match.
                return (cframe = cframe.addBinding(new Binding(MigrationSymbols.S,new SegmentAtom(exp, (Compound) Compound.nil))));
            }


/// <summary>
/// Ignores its environment and returns SExpressionAtoms.EmptyAtom.
/// </summary>
public Flowable ReturnMatchFailure(Environment env, Globals globals) {
                return SExpressionAtoms.EmptyAtom;
            }


/// <summary>
/// The first element must satisfy MatchFunctorTail, which binds ControlName. Continuation label 7
/// then checks that exactly one element remains and binds it as PropName. An empty list fails at
/// once.
/// </summary>
public Flowable MatchSequence(Compound exp, Environment env, Globals globals) {
Frame cframe = (Frame)PairFrame.nil;
                if(exp != Compound.nil) {
                     {
return (MatchFunctorTail(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr,env,globals})));
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
            }


/// <summary>
/// Succeeds only when exactly one element is left: for the rest list (w) it binds PropName to w,
/// while both () and (w v) give the empty stream.
/// </summary>
public Flowable BindLastElement(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil || exp.cdr != Compound.nil) {
                    return KStream.theEmptyStream;
                }
                cframe = (Frame)cframe.addBinding(new Binding(MigrationSymbols.PropName,exp.car));
                return (Frame)cframe;
            }


public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Only a Compound result of the IdAmpersand functor check continues; the elements after the
// functor must then be exactly one, bound as ControlName.
if(!( (exp = (Compound)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand))) is Compound )) {
                    return KStream.theEmptyStream;
                }
                return BindFirstElement(( (Compound) exp ).cdr, cframe, env, globals);
            }


public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil || exp.cdr != Compound.nil) {
                    return KStream.theEmptyStream;
                }
                cframe = (Frame)cframe.addBinding(new Binding(MigrationSymbols.ControlName,exp.car));
                return (Frame)cframe;
            }


/// <summary>
/// Looks up GetDesignPropertyValue in env and applies it to the list (ControlName PropName) built
/// with crossCons, passing null as the expression argument. Both variables must already be bound by
/// the match frame adjoined in apply or call.
/// </summary>
public Flowable ApplyConstructedPattern(Environment env, Globals globals) {
                return env.lookupVariable(MigrationSymbols.GetDesignPropertyValue).apply(env.lookupVariable(MigrationSymbols.ControlName).crossCons(env.lookupVariable(MigrationSymbols.PropName).crossCons((Compound) Compound.nil)), null, globals);
            }


/// <summary>
/// Same two-element shape as MatchSequence, but the first element goes through MatchOneFunctor and
/// the continuation is label 5.
/// </summary>
public Flowable MatchSequenceTail(Compound exp, Environment env, Globals globals) {
Frame cframe = (Frame)PairFrame.nil;
                if(exp != Compound.nil) {
                     {
return (MatchOneFunctor(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr,env,globals})));
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
            }


/// <summary>
/// Same check as BindLastElement: exactly one remaining element, bound as PropName.
/// </summary>
public Flowable BindSecondElement(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil || exp.cdr != Compound.nil) {
                    return KStream.theEmptyStream;
                }
                cframe = (Frame)cframe.addBinding(new Binding(MigrationSymbols.PropName,exp.car));
                return (Frame)cframe;
            }


public Flowable MatchOneFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Requires a DotAmpersand form; its elements after the functor are then matched item by item.
if(!( (exp = (Compound)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotAmpersand))) is Compound )) {
                    return KStream.theEmptyStream;
                }
                return MatchItemsOneByOne(( (Compound) exp ).cdr, cframe, env, globals);
            }


/// <summary>
/// Matches the first item with MatchEmptyCheck and hands the remaining items to label 4, which
/// requires exactly one more IdAmpersand form. An empty item list fails.
/// </summary>
public Flowable MatchItemsOneByOne(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
                     {
return (MatchEmptyCheck(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr,env,globals})));
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
            }


/// <summary>
/// Exactly one element must remain, and it must match an IdAmpersand form through
/// MatchSingleFunctor.
/// </summary>
public Flowable MatchSingleFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil || exp.cdr != Compound.nil) {
                    return KStream.theEmptyStream;
                }
                return MatchSingleFunctor(exp.car, cframe, env, globals);
            }


public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!( (exp = (Compound)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand))) is Compound )) {
                    return KStream.theEmptyStream;
                }
                return BindSingleFirst(( (Compound) exp ).cdr, cframe, env, globals);
            }


/// <summary>
/// The IdAmpersand form must carry exactly one element, which becomes ControlName.
/// </summary>
public Flowable BindSingleFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil || exp.cdr != Compound.nil) {
                    return KStream.theEmptyStream;
                }
                cframe = (Frame)cframe.addBinding(new Binding(MigrationSymbols.ControlName,exp.car));
                return (Frame)cframe;
            }


/// <summary>
/// Requires a MeAmpersand form with no elements after the functor; the incoming frame then passes
/// through unchanged.
/// </summary>
public Flowable MatchEmptyCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!( (exp = (Compound)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.MeAmpersand))) is Compound )) {
                    return KStream.theEmptyStream;
                }
                return ReturnFrameIfEmpty(( (Compound) exp ).cdr, cframe, env, globals);
            }


public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
if( exp != Compound.nil) {
                    return KStream.theEmptyStream;
                } else {
 {
return cframe;
}
                }
            }


/// <summary>
/// Same GetDesignPropertyValue call as ApplyConstructedPattern, reached from case 1 and label 6.
/// </summary>
public Flowable ApplyBoundPattern(Environment env, Globals globals) {
                return env.lookupVariable(MigrationSymbols.GetDesignPropertyValue).apply(env.lookupVariable(MigrationSymbols.ControlName).crossCons(env.lookupVariable(MigrationSymbols.PropName).crossCons((Compound) Compound.nil)), null, globals);
            }


/// <summary>
/// The length is checked first, so lists of any other length fail before any type check. Each
/// element must satisfy AMHelper.isType with RString. For example, two RString values a and b yield
/// one frame {ControlName=a, PropName=b}; if either fails the type check, the empty stream is
/// returned.
/// </summary>
public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals) {
Frame cframe = (Frame)PairFrame.nil;
if(exp.Length() != 2) {
                    return KStream.theEmptyStream;
                }
                if(AMHelper.isType(MigrationSymbols.RString, exp.car, env, globals)) {
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.ControlName, exp.car));
                } else {
 
return KStream.theEmptyStream;
}
                exp = exp.cdr;
                if(AMHelper.isType(MigrationSymbols.RString, exp.car, env, globals)) {
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.PropName, exp.car));
                } else {
 
return KStream.theEmptyStream;
}
                return cframe;
            }


public Flowable ApplyRuleEntry(Environment env, Globals globals) {
                return ExpandRule(env, globals);
            }


/// <summary>
/// Calls the Bag function with (ControlName PropName WfcControlPropertiesStack), keeps only the
/// head of its result, and searches that head for a Value binding. Only the first matching frame is
/// used and its Value is returned. When nothing matches, the result is Compound.nil rather than the
/// empty stream, so apply treats it as a normal result.
/// </summary>
public Flowable ExpandRule(Environment env, Globals globals) {
Sexp res = (Sexp)env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.ControlName).crossCons(env.lookupVariable(MigrationSymbols.PropName).crossCons(env.lookupVariable(MigrationSymbols.WfcControlPropertiesStack).crossCons((Compound) Compound.nil))), null, globals).getHead();
Flowable localsAux = null;
Frame cframe = (Frame)PairFrame.nil;
                if((localsAux = MatchRuleBody(res, cframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)localsAux.getHead());
                    return env.lookupVariable(MigrationSymbols.Value);
                } else {
return Compound.nil;
}
            }


/// <summary>
/// The head must be a Bag form of the shape (Bag control prop segment).
/// </summary>
public Flowable MatchRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!( (exp = (Compound)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Bag))) is Compound )) {
                    return KStream.theEmptyStream;
                }
                return BindRuleParts(( (Compound) exp ).cdr, cframe, env, globals);
            }


/// <summary>
/// Binds the first element as Control and the second as Prop, then requires exactly one more
/// element, which must be a SegmentAtom. Fewer or more than three elements fail.
/// </summary>
public Flowable BindRuleParts(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp == Compound.nil;
                if(!cond) {
                     {
cframe = (Frame)cframe.addBinding(new Binding(MigrationSymbols.Control,exp.car));
exp = exp.cdr;
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
cond = exp == Compound.nil;
                if(!cond) {
                     {
cframe = (Frame)cframe.addBinding(new Binding(MigrationSymbols.Prop,exp.car));
exp = exp.cdr;
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
cond = exp == Compound.nil || exp.cdr != Compound.nil;
                if(!cond) {
                     {
return MatchRestSegment(exp.car,cframe, env, globals);
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
            }


/// <summary>
/// Anything other than a SegmentAtom fails; otherwise the scan runs over the segment's list value.
/// </summary>
public Flowable MatchRestSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!(exp is SegmentAtom)) {
                    return KStream.theEmptyStream;
                }
                return MatchSegmentsFrom(( ( ( SegmentAtom ) exp ) ).segmentValue(), cframe, env, globals);
            }


public Flowable MatchSegmentsFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
                return MatchSegmentLoop(exp, exp, cframe, env, globals);
            }


/// <summary>
/// Tries each position of exp in turn as the place of the next matching element, binding S1 to the
/// skipped prefix from iseg up to that position. The first success is returned interleaved with a
/// promise labelled 3, which resumes the scan one element later, so later positions are explored
/// lazily as alternative matches. For example, in (x y z) where only y matches, S1 spans x, and the
/// promise later tries z.
/// </summary>
public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// stored is the frame before S1 is added, so a resumed scan binds a fresh S1 instead of stacking
// on this one.
Frame stored = cframe;
Flowable args = null;
SegmentAtom body = new SegmentAtom(iseg, exp);
cframe = (Frame)cframe.addBinding(new Binding(MigrationSymbols.S1, body));
                while(exp != Compound.nil) {
                    if((args = MatchItemsInOrder(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                        return args.interleave(new GenericPromise(this, 3, new object[]{exp,iseg,stored,env,globals}));
                    }
                    exp = exp.cdr;
                    // setEnd widens the S1 segment that is already in cframe, so the next attempt
                    // sees the longer prefix. This happens only after a failed attempt, never
                    // after a returned match.
                    body.setEnd(exp);
                }
                // exp is nil here, so this call returns the empty stream.
                return MatchItemsInOrder(exp, cframe, env, globals);
            }


/// <summary>
/// Matches the element at this position with MatchFunctorHead and passes the following elements to
/// label 2, which binds them as segment S2.
/// </summary>
public Flowable MatchItemsInOrder(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
                     {
return (MatchFunctorHead(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr,env,globals})));
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
            }


public Flowable BeginSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindSegmentVariable(exp, exp, cframe, env, globals);
            }


/// <summary>
/// S2 spans from exp to the end of the list, that is, everything after the matched element.
/// </summary>
public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return (cframe = cframe.addBinding(new Binding(MigrationSymbols.S2,new SegmentAtom(exp, (Compound) Compound.nil))));
            }


/// <summary>
/// Requires an Epair form.
/// </summary>
public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!( (exp = (Compound)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair))) is Compound )) {
                    return KStream.theEmptyStream;
                }
                return MatchBoundValue(( (Compound) exp ).cdr, cframe, env, globals);
            }


public Flowable MatchBoundValue(Compound exp, Frame cframe, Environment env, Globals globals) {
// The Epair's first element must be equalp to the Control value bound from the Bag form. Exactly
// one more element must follow, a SegmentAtom whose items are scanned next.
bool cond = exp == Compound.nil || !cframe.getBinding(MigrationSymbols.Control).firstValue().equalp(exp.car);
                if(!cond) {
                    exp = exp.cdr;
                } else {
 
return KStream.theEmptyStream;
}
cond = exp == Compound.nil || exp.cdr != Compound.nil;
                if(!cond) {
                     {
return MatchBoundSegment(exp.car,cframe, env, globals);
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
            }


public Flowable MatchBoundSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!(exp is SegmentAtom)) {
                    return KStream.theEmptyStream;
                }
                return MatchBoundSegmentItems(( ( ( SegmentAtom ) exp ) ).segmentValue(), cframe, env, globals);
            }


public Flowable MatchBoundSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
                return MatchBoundSegmentLoop(exp, exp, cframe, env, globals);
            }


/// <summary>
/// Same lazy scan as MatchSegmentLoop, over the Epair's segment: P1 is the skipped prefix,
/// MatchAlternatives tests each position, and the promise labelled 1 resumes after a success.
/// </summary>
public Flowable MatchBoundSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame stored = cframe;
Flowable args = null;
SegmentAtom body = new SegmentAtom(iseg, exp);
cframe = (Frame)cframe.addBinding(new Binding(MigrationSymbols.P1, body));
                while(exp != Compound.nil) {
                    if((args = MatchAlternatives(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                        return args.interleave(new GenericPromise(this, 1, new object[]{exp,iseg,stored,env,globals}));
                    }
                    exp = exp.cdr;
                    body.setEnd(exp);
                }
                // Reached with exp nil, so it yields the empty stream.
                return MatchAlternatives(exp, cframe, env, globals);
            }


/// <summary>
/// Tests the element at this position with MatchAlternativeFunctor; label 0 then binds the elements
/// after it as P2.
/// </summary>
public Flowable MatchAlternatives(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
                     {
return (MatchAlternativeFunctor(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr,env,globals})));
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
            }


public Flowable BeginAlternativeBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindAlternativeSegment(exp, exp, cframe, env, globals);
            }


public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return (cframe = cframe.addBinding(new Binding(MigrationSymbols.P2,new SegmentAtom(exp, (Compound) Compound.nil))));
            }


public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Requires a VbPropKeyword form.
if(!( (exp = (Compound)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword))) is Compound )) {
                    return KStream.theEmptyStream;
                }
                return MatchAlternativeLiteral(( (Compound) exp ).cdr, cframe, env, globals);
            }


public Flowable MatchAlternativeLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
// The form's first element must be equalp to the bound Prop, and at least one more element must
// follow. That element becomes Value, which ExpandRule returns, and whatever is left is bound as
// segment Rest. For example, (VbPropKeyword p v w) with Prop equal to p binds Value=v and a Rest
// spanning w.
bool cond = exp == Compound.nil || !cframe.getBinding(MigrationSymbols.Prop).firstValue().equalp(exp.car);
                if(!cond) {
                    exp = exp.cdr;
                } else {
 
return KStream.theEmptyStream;
}
cond = exp == Compound.nil;
                if(!cond) {
                     {
cframe = (Frame)cframe.addBinding(new Binding(MigrationSymbols.Value,exp.car));
exp = exp.cdr;
};
                } else {
 {
return KStream.theEmptyStream;
}
                }
                return BindAlternativeRest(exp, exp, cframe, env, globals);
            }


public Flowable BindAlternativeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return (cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest,new SegmentAtom(exp, (Compound) Compound.nil))));
            }
        }
}
