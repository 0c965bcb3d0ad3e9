/*
 * Matches a parsed list against a fixed shape and returns a stream of frames holding variable
 * bindings. Each method binds part of the list into the frame and hands the rest on.
 * EvaluateStreamHead binds the first element. EvaluateStreamSegments collects a run of matching
 * items. EvaluateStreamTail and EvaluateStreamInterleave then look for a functor headed by
 * SymbolCatalog.VbSubDeclKeyword, whose arguments BindStreamArguments binds and whose remainder
 * must repeat the earlier run. KStream.theEmptyStream signals failure at every step. Where several
 * matches are possible, the rest of the work is wrapped in a GenericInternalFunction or
 * GenericPromise over this closure and combined with flatmap or interleave.
 */
using System;
using System.Timers;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{
    [Serializable()]
    public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Starts from the empty frame PairFrame.nil, so every later binding is layered onto a
        /// fresh frame. An empty input has nothing to bind and yields the empty stream; otherwise
        /// the first element is bound under PropMods whatever its shape.
        /// </summary>
        public Flowable EvaluateStreamHead(Compound exp, Environment env, Globals globals)
        {
            Frame newFrame;
            newFrame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.PropMods, (Flowable)(exp.car)));
                exp = exp.cdr;
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.EvaluateStreamSegments(exp, exp, newFrame, env, globals);
        }
        /// <summary>
        /// Scans items from the front while each one matches through EvaluateStreamItem, recording
        /// the matched run as a SegmentAtom from iseg that is bound under Attributes. For (a b h
        /// c), where a and b each give one frame and h fails, the segment spans (a b) and
        /// EvaluateStreamTail receives (h c).
        /// </summary>
        public Flowable EvaluateStreamSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable aux;
            // i carries the frame from the last single item match into the next item. cframe keeps
            // the segment binding and is the frame passed to the tail.
            aux = null; Frame i = cframe; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom currentSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The segment is bound while still empty. The frame holds this same object, which
            // setEnd then moves forward after each matched item.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Attributes, (Flowable)currentSegment));
            while(exp != Compound.nil) {
                if ((aux = EvaluateStreamItem(exp.car, i, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // A single result lets the loop continue in place. Several results cannot
                    // share one loop, so the remaining list goes to a GenericInternalFunction that
                    // is flatmapped over every result.
                    if (aux.isSingletonStream()) {
                        i = (Frame)aux.getHead();
                    } else 
                    {
                        return aux.flatmap(new GenericInternalFunction(this, 58, exp, iseg, env, globals));
                    }
                } else 
                {
                    // The first non-matching item closes the run, and matching resumes at that
                    // item rather than after it.
                    return this.EvaluateStreamTail(exp, cframe, env, globals);
                }
                currentSegment.setEnd(exp);
            }
            // Reached only when every item matched, so the tail receives nil and yields the empty
            // stream.
            return this.EvaluateStreamTail(exp, cframe, env, globals);
        }
        public Flowable EvaluateStreamItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchFunctorExpression(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the element that closed the run under Header, then searches the rest of the list.
        /// With nothing left to bind, the match fails.
        /// </summary>
        public Flowable EvaluateStreamTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Header, (Flowable)(exp.car)));
                exp = exp.cdr;
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.EvaluateStreamInterleave(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each suffix in turn with EvaluateStreamList, binding the skipped prefix under P1
        /// as a SegmentAtom from iseg. For (c d), where c fails and d succeeds, P1 spans (c) when
        /// d's results are returned.
        /// </summary>
        public Flowable EvaluateStreamInterleave(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // tframe is the frame without P1, kept so the deferred promise starts from the same
            // state.
            Frame tframe = cframe; Flowable i = null; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom currentSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.P1, (Flowable)currentSegment));
            while(exp != Compound.nil) {
                if ((i = this.EvaluateStreamList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The first success is returned at once. Interleaving with a GenericPromise at
                    // the current position lets further alternatives be merged in on demand.
                    return i.interleave(new GenericPromise(this, 57, exp, iseg, tframe, env, globals));
                } else 
                {
                    exp = exp.cdr;
                    currentSegment.setEnd(exp);
                }
            }
            // The list is exhausted here, so this call gets nil and yields the empty stream.
            return this.EvaluateStreamList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the first element as a functor and, for each resulting frame, flatmaps the
        /// remaining elements into the continuation.
        /// </summary>
        public Flowable EvaluateStreamList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                return MatchStreamFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 56, exp.cdr, env, globals));
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Flowable BindStreamSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindStreamSegmentRange(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the list from exp, running to Compound.nil, under P2. The new frame itself is the
        /// Flowable result.
        /// </summary>
        public Flowable BindStreamSegmentRange(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.P2, (Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Succeeds only when wfeFunctorCheckExpression returns non-null for a compound headed by
        /// VbSubDeclKeyword. The head is then dropped and only the arguments are bound.
        /// </summary>
        public Flowable MatchStreamFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.VbSubDeclKeyword)) != null) {
                return this.BindStreamArguments(((Compound)(exp)).cdr, cframe, env, globals);
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first four arguments, in order, under Modifiers, TypeKeyword, Name and Args,
        /// and fewer than four give the empty stream. Whatever follows must repeat the run bound
        /// under Attributes, which EvaluateStreamSegments must already have put in cframe.
        /// </summary>
        public Flowable BindStreamArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, (Flowable)(exp.car)));
                exp = exp.cdr;
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)(exp.car)));
                exp = exp.cdr;
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable)(exp.car)));
                exp = exp.cdr;
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable)(exp.car)));
                exp = exp.cdr;
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindStreamValue(cframe.getValue(SymbolCatalog.Attributes), exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 55, cframe, env, globals));
        }
        /// <summary>
        /// Walks exp alongside the segment from ini up to fin, requiring equal elements. Reaching
        /// fin returns the unconsumed part of exp. Running out of exp first, or meeting a different
        /// element, returns SymbolTable.KABLOK_SYSTEM_INDICATOR.
        /// </summary>
        public Flowable MatchStreamPattern(Compound ini, Compound fin, Compound exp, Frame frame, Environment env, Globals globals)
        {
            Flowable result;
            // ini == fin marks a segment with no elements left to compare, so even an empty
            // segment returns exp unchanged.
            if (ini == fin) {
                return exp;
            }
            if (exp == Compound.nil) {
                return Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
            }
            // Each equal element is also evaluated through EvaluateStreamTerm. The continuation
            // receives ini.cdr, fin and exp.cdr, one step further along both lists. For a segment
            // (a b) and exp (a b x), the first step compares a with a and passes on (b ...), fin
            // and (b x).
            if (exp.car.equal(ini.car)) {
                result = this.EvaluateStreamTerm(exp.car, frame, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 54, ini.cdr, fin, exp.cdr, frame, env, globals));
            } else 
            {
                return Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
            }
        }
        /// <summary>
        /// Turns a bound value into start and end positions. A SegmentAtom supplies its own bounds,
        /// a plain Compound counts as running to Compound.nil, and any other value throws.
        /// </summary>
        public Flowable BindStreamValue(Flowable bvalue, Compound exp, Frame frame, Environment env, Globals globals)
        {
            Compound ini = null; Compound fin = null;
            if (bvalue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                ini = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(bvalue)).getStart();
                fin = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(bvalue)).getEnd();
            } else 
            {
                if (bvalue is Compound) {
                    ini = (Compound)(bvalue);
                    fin = Compound.nil;
                } else 
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid value");
                }
            }
            return this.MatchStreamPattern(ini, fin, exp, frame, env, globals);
        }
        public Flowable EvaluateStreamTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateStreamForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the first element under Implements, keeps the frame only if ApplyStreamMatch
        /// passes it, and flatmaps the rest of the list into the continuation. An empty list yields
        /// the empty stream.
        /// </summary>
        public Flowable EvaluateStreamChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                return this.ApplyStreamMatch(this.BindStreamInput(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 53, exp.cdr, env, globals));
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the whole list as an open-ended SegmentAtom under Rest and returns that frame as
        /// the result.
        /// </summary>
        public Flowable StartStreamChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.StartStreamSegments(exp, exp, cframe, env, globals);
        }
        public Flowable StartStreamSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Acts as a guard: the frame is adjoined to env and tested by ResolveStreamMatch. A single
        /// answer passes the original frame through unless that answer is Globals.FALSE. Several
        /// answers are each flatmapped with the frame. An empty input or empty answer drops the
        /// frame.
        /// </summary>
        public Flowable ApplyStreamMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Flowable aux;
            aux = null;
            if ((aux = this.ResolveStreamMatch(env.adjoin((Frame)(matchresult)), globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (aux.isSingletonStream()) {
                    if (aux != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        aux = matchresult;
                    } else 
                    {
                        aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } else 
                {
                    aux = aux.flatmap(new GenericInternalFunction(this, 52, matchresult));
                }
            } else 
            {
                aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return aux;
        }
        public Flowable ResolveStreamMatch(Environment env, Globals globals)
        {
            // Applies the function bound to StringQuery to a list built by crossCons from the
            // Implements value, so BindStreamInput's binding must be visible in env. Each answer
            // is flatmapped into a continuation holding env.
            return env.lookupVariable(SymbolCatalog.StringQuery).apply(env.lookupVariable(SymbolCatalog.Implements).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals).flatmap(new GenericInternalFunction(this, 51, env, globals));
        }
        public Flowable BindStreamInput(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Implements, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Symbolic arguments cannot be decided here and throw. Non-FALSE constants pass through
        /// unchanged. FALSE is replaced by TRUE when SegmentQuery on the Implements value is not
        /// FALSE and EmptySegmentQuery on it is FALSE, and the result is then flatmapped.
        /// </summary>
        public Flowable EvaluateStreamCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Flowable sresult;
                // Only the head of each query's stream is compared. The && short-circuit means
                // EmptySegmentQuery runs only after SegmentQuery passes.
                if (env.lookupVariable(SymbolCatalog.SegmentQuery).apply(env.lookupVariable(SymbolCatalog.Implements).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE && env.lookupVariable(SymbolCatalog.EmptySegmentQuery).apply(env.lookupVariable(SymbolCatalog.Implements).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    sresult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                } else 
                {
                    sresult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                return (sresult).flatmap(new GenericInternalFunction(this, 50, env, globals));
            }
            return arg;
        }
        /// <summary>
        /// Applies the same constant check as EvaluateStreamCondition without the fallback queries,
        /// so FALSE stays FALSE and any other constant comes back unchanged.
        /// </summary>
        public Flowable ReduceStreamCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Succeeds only for a compound headed by AttributeListKeyword, whose arguments go on to
        /// EvaluateStreamBody.
        /// </summary>
        public Flowable EvaluateStreamForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AttributeListKeyword)) != null) {
                return this.EvaluateStreamBody(((Compound)(exp)).cdr, cframe, env, globals);
            } else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateStreamBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An X already bound in this frame sends the arguments to MatchBoundSegment2.
            // Otherwise a fresh X segment is searched for.
            if ((cframe.getValue(SymbolCatalog.X)) != null) {
                return this.MatchBoundSegment2(exp, cframe, env, globals);
            } else 
            {
                return this.EvaluateStreamGroup(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Uses the same suffix search as EvaluateStreamInterleave, but binds the skipped prefix
        /// under X and tests each position with TerminateMatchSegment. The promise resumes from
        /// tframe, the frame without X.
        /// </summary>
        public Flowable EvaluateStreamGroup(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tframe = cframe; Flowable i = null; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom currentSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)currentSegment));
            while(exp != Compound.nil) {
                if ((i = this.TerminateMatchSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return i.interleave(new GenericPromise(this, 49, exp, iseg, tframe, env, globals));
                } else 
                {
                    exp = exp.cdr;
                    currentSegment.setEnd(exp);
                }
            }
            // exp is nil here, so TerminateMatchSegment is also tried with X covering every
            // element.
            return this.TerminateMatchSegment(exp, cframe, env, globals);
        }
    }
}
