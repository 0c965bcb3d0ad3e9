/*
 * Runs a pattern matcher over list-shaped expressions, threading binding frames through a chain of
 * step methods that each return a stream of result frames. The empty stream means no match, and a
 * frame returned directly serves as a single result. Segment steps bind a mutable SegmentAtom
 * under a symbol (S1, Remtypers, Comm, CodeBetween) and then hand the unconsumed tail to the next
 * step. Multi-result cases are handed to GenericPromise or GenericInternalFunction objects tagged
 * with numeric case ids, which resume matching from the captured position, segment start and
 * environment. Leaf steps check a functor with WfeHelper and match that functor's argument list.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
    public partial class FlatmapClosureAtom : ClosureAtom
    {
        public Flowable MatchS1Segment (Compound exp, Frame cframe, Environment env, Globals globals) {
            // Starting the segment at exp itself makes S1 initially empty.
            return this.MatchS1SegmentFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches S1 non-greedily, shortest first, and returns at the first length where the rest
        /// matches. For exp = (a b c) it tries S1=() on rest (a b c), then S1=(a) on (b c), then (a
        /// b) on (c), and finally (a b c) on ().
        /// </summary>
        public Flowable MatchS1SegmentFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // BEGIN LOOP SECTION.
            Frame startFrame = cframe;
            Flowable tailMatches = null;
            // The segment object is bound once, before the loop, and is then widened in place
            // through setEnd, so the frame bound under S1 always reflects the current extent.
            SegmentAtom s1Segment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable) s1Segment));
            while (!( exp == Compound.nil )) {
                if ((tailMatches = this.MatchRemtypersSegment(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The rest matched here. Case 19 carries the current position, the segment
                    // start and the pre-binding frame, and its results are merged with the current
                    // matches.
                    return tailMatches.interleave(new GenericPromise(this, 19, exp, iseg, startFrame, env, globals));
                }
                exp = exp.cdr;
                s1Segment.setEnd(exp);
            }
            // END LOOP SECTION.
            return this.MatchRemtypersSegment(exp, cframe, env, globals);
        }
        
        public Flowable MatchRemtypersSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchRemtypersSegmentFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches Remtypers greedily: it consumes items while MatchRemtypersItem succeeds, with no
        /// backtracking to a shorter run. For (x y z) where x and y match and z fails, Remtypers
        /// spans (x y) and MatchFirstOnce receives (z).
        /// </summary>
        public Flowable MatchRemtypersSegmentFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable itemMatches = null;
            // BEGIN LOOP SECTION.
            Frame itemFrame = cframe;
            SegmentAtom remtypersSegment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Remtypers, (Flowable) remtypersSegment));
            while (!( exp == Compound.nil )) {
                if ((itemMatches = this.MatchRemtypersItem(exp.car, itemFrame, env, globals)) != KStream.theEmptyStream) {
                    // The cursor advances before branching, so case 18 resumes after the matched
                    // item.
                    exp = exp.cdr;
                    if (itemMatches.isSingletonStream()) {
                        // A single result lets the loop continue inline with that frame as the
                        // base for the next item.
                        itemFrame = ((Frame)itemMatches.getHead());
                    } else {
                        // An item with several matches hands each alternative frame to case 18,
                        // together with the position after the item and the segment start.
                        return itemMatches.flatmap(new GenericInternalFunction(this, 18, exp, iseg, env, globals));
                    }
                } else {
                    // The first item that does not match ends the segment, and the remaining list,
                    // including that item, goes to MatchFirstOnce.
                    return this.MatchFirstOnce(exp, cframe, env, globals);
                }
                remtypersSegment.setEnd(exp);
            }
            // END LOOP SECTION.
            return this.MatchFirstOnce(exp, cframe, env, globals);
        }
        
        public Flowable MatchRemtypersItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchInterleaveFunctor(exp, cframe, env, globals);
        }
        
        public Flowable MatchFirstOnce (Compound exp, Frame cframe, Environment env, Globals globals) {
            if ( exp != Compound.nil ) {
                // The head must match MatchFunctorOnce, and each resulting frame is passed with
                // the tail to case 17. An empty list fails, because there is no element to match.
                return this.MatchFunctorOnce(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchCommSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchCommSegmentFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Has the same greedy structure as the Remtypers segment, binding Comm and testing items
        /// with MatchFunctorTail. The remainder goes to MatchCodeBetweenSegment, and multi-result
        /// items go to case 16.
        /// </summary>
        public Flowable MatchCommSegmentFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable itemMatches = null;
            // BEGIN LOOP SECTION.
            Frame itemFrame = cframe;
            SegmentAtom commSegment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Comm, (Flowable) commSegment));
            while (!( exp == Compound.nil )) {
                if ((itemMatches = this.MatchCommItem(exp.car, itemFrame, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (itemMatches.isSingletonStream()) {
                        itemFrame = ((Frame)itemMatches.getHead());
                    } else {
                        // exp already points past the item that produced several frames.
                        return itemMatches.flatmap(new GenericInternalFunction(this, 16, exp, iseg, env, globals));
                    }
                } else {
                    return this.MatchCodeBetweenSegment(exp, cframe, env, globals);
                }
                commSegment.setEnd(exp);
            }
            // END LOOP SECTION.
            return this.MatchCodeBetweenSegment(exp, cframe, env, globals);
        }
        
        public Flowable MatchCommItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchFunctorTail(exp, cframe, env, globals);
        }
        
        public Flowable MatchCodeBetweenSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchCodeBetweenSegmentFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Has the same shortest-first search as S1, binding CodeBetween and requiring
        /// MatchFirstAssignment to succeed on the remainder. Further lengths are resumed through
        /// case 15 from the frame saved before the binding.
        /// </summary>
        public Flowable MatchCodeBetweenSegmentFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // BEGIN LOOP SECTION.
            Frame startFrame = cframe;
            Flowable tailMatches = null;
            SegmentAtom codeBetweenSegment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.CodeBetween, (Flowable) codeBetweenSegment));
            while (!( exp == Compound.nil )) {
                if ((tailMatches = this.MatchFirstAssignment(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return tailMatches.interleave(new GenericPromise(this, 15, exp, iseg, startFrame, env, globals));
                }
                exp = exp.cdr;
                codeBetweenSegment.setEnd(exp);
            }
            // END LOOP SECTION.
            return this.MatchFirstAssignment(exp, cframe, env, globals);
        }
        
        public Flowable MatchFirstAssignment (Compound exp, Frame cframe, Environment env, Globals globals) {
            if ( exp != Compound.nil ) {
                // The head must satisfy MatchAssignment, and case 14 receives the tail of the
                // list.
                return this.MatchAssignment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindS2 (Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindS2From(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindS2From (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // S2 is bound to everything from exp to the end of the list. The assignment only
            // rebinds the parameter, so the returned frame is the single result.
            return (cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable) new SegmentAtom(exp, Compound.nil))));
        }
        
        public Flowable MatchAssignment (Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable assignmentMatches = null;
            // Each frame from the alternatives is passed with the original expression to case 13.
            return (assignmentMatches = this.MatchEqualsAlternatives(exp, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 13, exp, env, globals));
        }
        
        public Flowable BindAssign (Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (cframe = cframe.addBinding(new Binding(SymbolCatalog.Assign, (Flowable) exp)));
        }
        
        public Flowable MatchEqualsAlternatives (Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable equalsMatches = null;
            // The AmpEquals form is tried now, and case 12 carries exp and the incoming frame so
            // the other alternative is matched inside the promise and merged with these results.
            return (equalsMatches = this.MatchAmpEquals(exp, cframe, env, globals)).interleave(new GenericPromise(this, 12, exp, cframe, env, globals));
        }
        
        public Flowable MatchSetStatement (Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchAmpSet(exp, cframe, env, globals);
        }
        
        public Flowable MatchAmpSet (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression yields null when exp is not the expected functor form;
            // otherwise the result is cast to Compound and its cdr, the argument list, is matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpSet)) != null) {
                return this.MatchAmpSetArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchAmpSetArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
            if ( exp != Compound.nil ) {
                // The first argument must be an AmpId form; the remaining arguments go to case 11.
                // An empty argument list fails.
                return this.MatchAmpId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchValueNotNothing (Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable nothingMatches = null;
            // The condition passes only for a list of exactly one element; an empty list or a list
            // with two or more elements fails.
            if (! ((exp == Compound.nil || exp.cdr != Compound.nil))) {
                // This is a negative test: if the single element matches AmpNothing, the whole
                // step fails.
                if ((nothingMatches = this.MatchAmpNothing(exp.car, cframe, env, globals)) != KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                } else {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, (Flowable) exp.car));
                    // After Value is bound to the element, the frame's lookup of Value must be
                    // equalp to that element; any other outcome fails.
                    if (! (cframe.getBinding(SymbolCatalog.Value).firstValue().equalp(exp.car))) {
                        return KStream.theEmptyStream;
                    } else {
                        return cframe;
                    }
                }
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchAmpNothing (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpNothing)) != null) {
                return this.MatchNoArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchNoArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
            if ( exp == Compound.nil ) {
                // Success means no arguments, and the frame is returned unchanged.
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchAmpId (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpId)) != null) {
                return this.MatchAmpIdArgument(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchAmpIdArgument (Compound exp, Frame cframe, Environment env, Globals globals) {
            // The condition accepts exactly one argument, which is bound as TheName and then
            // checked against the declaration.
            if (! (exp == Compound.nil ? true : exp.cdr != Compound.nil )) {
                return this.FilterByDeclName(this.BindTheName(exp.car, cframe, env, globals), env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Keeps the matched frame only when NameMatchesDecl, evaluated in env extended with that
        /// frame, yields something other than Globals.FALSE. matchresult must be a single Frame
        /// here because it is cast before the check.
        /// </summary>
        public Flowable FilterByDeclName (Flowable matchresult, Environment env, Globals globals) {
            Flowable checkResult = null;
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                if ((checkResult = this.NameMatchesDecl(env.adjoin((Frame) matchresult), globals)) == KStream.theEmptyStream) {
                    checkResult = KStream.theEmptyStream;
                } else {
                    if (checkResult.isSingletonStream()) {
                        // The comparison is against the stream object itself, so it tests whether
                        // the single result is the FALSE object.
                        if (checkResult != Globals.FALSE) {
                            checkResult = matchresult;
                        } else {
                            checkResult = KStream.theEmptyStream;
                        }
                    } else {
                        // A multi-valued check result is handed, with the matched frame, to case
                        // 10.
                        checkResult = checkResult.flatmap(new GenericInternalFunction(this, 10, matchresult));
                    }
                }
                return checkResult;
            }
        }
        
        public Flowable NameMatchesDecl (Environment env, Globals globals) {
            // Applies the function bound to EqualPredicate to two arguments. The first is the
            // StringDowncase function applied to TheName. The second is the same function applied
            // to the result of MUtils.the_sexecuting with GetName and the Decl value, called with
            // no arguments. Argument lists are built by crossCons onto nil.
            return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.StringDowncase).apply(env.lookupVariable(SymbolCatalog.TheName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringDowncase).apply(MUtils.the_sexecuting(SymbolCatalog.GetName, env.lookupVariable(SymbolCatalog.Decl)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        public Flowable BindTheName (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // TheName is bound to the raw argument expression, with no check; FilterByDeclName
            // performs the checking.
            return (cframe = cframe.addBinding(new Binding(SymbolCatalog.TheName, (Flowable) exp)));
        }
        
        public Flowable MatchAmpEquals (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The arguments of an AmpEquals form are matched as a sequence by MatchSequence; any
            // other form fails.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpEquals)) != null) {
                return this.MatchSequence(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
    }
}
