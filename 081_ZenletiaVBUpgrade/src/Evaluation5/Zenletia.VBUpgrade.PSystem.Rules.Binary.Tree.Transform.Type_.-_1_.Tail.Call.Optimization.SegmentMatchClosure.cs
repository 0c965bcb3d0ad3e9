/*
 * Implements four pattern-matching closures, chosen by closureid, that each test a one-element
 * argument list and answer TRUE, FALSE, a result stream, the unchanged symbol, or an
 * OutOfTheLanguageException. Ids 3 and 1 need a SegmentAtom argument and split its list. Id 3
 * looks for an element of type ShapeObjectDeclaration, binding the elements before it to S0 and
 * those after it to S1, and tries later split points lazily. Id 1 needs exactly one
 * MenuObjectDeclaration, binding FormMembers1, TheMenuItem and FormMembers2 around it. Ids 2 and 0
 * accept any single argument and answer FALSE. Helpers pass a Frame grown by addBinding down the
 * chain and return theEmptyStream on failure; call resumes deferred work by numeric label.
 */
#pragma warning disable 109
using System;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 
{
    /// <summary>
    /// A closure atom whose apply runs one of four matcher and result pairs, selected by closureid;
    /// the matching helpers are public so call can re-enter them when a deferred promise or flatmap
    /// step is forced.
    /// </summary>
    [Serializable]
    public class SegmentMatchClosure
            : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
    {

        /// <summary>
        /// Entry matcher for id 3. It succeeds only when args has exactly one element: (x) goes on
        /// to MatchElement, but () and (x y) give theEmptyStream. Matching starts from
        /// PairFrame.nil, so the result frame holds only bindings made here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                     Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                     Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = 
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {

                return MatchElement(exp.car, cframe, env, globals);

            }else{

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a SegmentAtom can match; its segmentValue list is searched for a split point. Any
        /// other expression yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            {

                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                {
                    return MatchSegments((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),
                                    cframe,
                                    env,
                                    globals);
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Passes the list head as both exp and iseg, so the first candidate split leaves the S0
        /// prefix empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
           MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {

                 return InterleaveSegments(exp, exp, cframe, env, globals);


        }

        /// <summary>
        /// Walks exp along the list, treating each position as the split point, until
        /// MatchTypedRest accepts the element there. For (a b s c), where only s is a
        /// ShapeObjectDeclaration, a and b are rejected, exp reaches (s c), S0 covers a b and S1
        /// covers c. That frame is returned interleaved with a promise that continues the search
        /// after s.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
               InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {

                // Keeps the frame from before the S0 binding, so a resumed search can bind a fresh
                // S0 rather than stacking a second one.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame start = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_iterator = null;
                // The segment runs from iseg to exp and is bound to S0 before the loop. setEnd
                // later moves its end on this same object, so the bound S0 always reflects the
                // current split point.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));

                while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {

                    // The result is kept in test_iterator so a successful match can be returned
                    // without running the matcher again.
                    if ( (test_iterator = MatchTypedRest(exp, cframe, env, globals))
                         != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The promise state stores exp at the matched position together with
                        // start. Label 3 selects case 3 of call, which resumes from exp.cdr, so
                        // further split points are searched only when the stream is read past this
                        // result.
                        return test_iterator.interleave(
                            new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, start, env, globals }));
                    }
                    // Moving exp and then the segment end together keeps S0 covering exactly the
                    // elements already passed over.
                    exp  = exp.cdr;
                    segment.setEnd(exp);
                }
                 // exp is nil here, so MatchTypedRest returns theEmptyStream. An empty list, or
                 // one with no ShapeObjectDeclaration element, therefore never matches.
                 return  MatchTypedRest(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Requires the element at the split point to be of type ShapeObjectDeclaration according
        /// to AMHelper.isType. It consumes that element and hands the remainder to BindSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchTypedRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {

                // The element is checked against env and globals, so the type test depends on the
                // evaluation environment rather than on this frame.
                if ( !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.ShapeObjectDeclaration, exp.car, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;

            }else{
                
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindSegment(exp,  exp,  cframe,  env,  globals);



        }

        /// <summary>
        /// Binds S1 to a segment from exp to Compound.nil, meaning the whole rest of the list, and
        /// returns the extended frame. The frame itself is the one-frame result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            return  (cframe =  cframe.addBinding(
                (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, 
                                                                             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                                                             (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }

        /// <summary>
        /// Answers Globals.TRUE whatever env contains; callers still build the adjoined environment
        /// before calling it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Matcher for id 2. It accepts any one-element list regardless of its element and returns
        /// the empty frame, so no bindings are made. Any other length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = 
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Answers Globals.FALSE; the env and globals arguments do not affect the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            return  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Entry matcher for id 1, with the same one-element requirement as MatchHead: (x) proceeds
        /// and every other length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = 
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {

                return MatchElementSegments(exp.car, cframe, env, globals);

            }else{

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a SegmentAtom argument proceeds; its list is scanned for the single menu element.
        /// Anything else yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchElementSegments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            {

                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                {
                    return MatchSegmentList((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),
                                    cframe,
                                    env,
                                    globals);
                }else{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Starts the scan with exp and iseg both at the list head, so FormMembers1 begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            return  CollectSegmentsWithHead(exp,  exp,  cframe,  env,  globals);
        }

        /// <summary>
        /// Consumes leading elements that are not MenuObjectDeclaration into FormMembers1, then
        /// hands the first menu element to MatchTail. For (f1 f2 m f3), f1 and f2 are consumed, m
        /// becomes TheMenuItem and f3 goes to FormMembers2. Unlike InterleaveSegments, the scan is
        /// greedy and does not come back to try other split points.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   CollectSegmentsWithHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            {

                Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_iterator = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame start = cframe;
                // The segment is bound before the loop and extended through setEnd, so
                // FormMembers1 covers the consumed elements when MatchTail is reached.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.FormMembers1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));

                while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {

                    // Each element is tested against start, not cframe. The frames that come back
                    // therefore lack FormMembers1, while MatchTail continues from cframe, which
                    // has it.
                    if ( (test_iterator = MatchOptionalElement(exp.car, start, env, globals))
                         != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {

                        // exp is advanced before any flatmap. Case 1 of call therefore uses the
                        // stored exp as it stands, with no extra cdr.
                        exp  = exp.cdr;

                        // A single result frame simply becomes the new start and the loop
                        // continues. Several results fan out through flatmap label 1, which
                        // re-runs this scan from each frame.
                        if ( test_iterator.isSingletonStream())
                        {
                            start = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)test_iterator.getHead();

                        }else{

                            return test_iterator.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
                        }
                    }else{
                        // The first element of type MenuObjectDeclaration ends FormMembers1. The
                        // segment end was already set to this position on the previous pass.
                        return MatchTail(exp, cframe, env, globals);
                    }
                    segment.setEnd(exp);
                }
                // Reached only when the list runs out without a menu element; MatchTail then gets
                // nil and fails.
                return MatchTail(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Inverted test: it returns cframe unchanged when the element is not a
        /// MenuObjectDeclaration, and theEmptyStream when it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchOptionalElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            if ( !(MatchElementOrEmpty(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Requires the current element to be a MenuObjectDeclaration and binds TheMenuItem to that
        /// element itself, not to a segment. It then scans everything after it into FormMembers2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {

                if ( !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.MenuObjectDeclaration, exp.car, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheMenuItem,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;

            }else{

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return CollectTailSegments(exp,  exp,  cframe,  env,  globals);



        }

        /// <summary>
        /// Same scan shape as CollectSegmentsWithHead, binding FormMembers2 and resuming through
        /// flatmap label 0. Because FinishTail accepts only nil, a second menu element anywhere
        /// after TheMenuItem rejects the whole match. For (m f3 m2), f3 is consumed, m2 stops the
        /// loop, and FinishTail gets (m2) and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   CollectTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            {

                Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_iterator = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame start = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.FormMembers2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));

                while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {

                    if ( (test_iterator = MatchOptionalTail(exp.car, start, env, globals))
                         != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {

                        exp  = exp.cdr;

                        // As in the head scan, a single frame keeps the loop going; otherwise case
                        // 0 of call continues the scan for each frame.
                        if ( test_iterator.isSingletonStream())
                        {
                            start = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)test_iterator.getHead();

                        }else{

                            return test_iterator.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                        }
                    }else{
                        return FinishTail(exp, cframe, env, globals);
                    }
                    segment.setEnd(exp);
                }
                return FinishTail(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Inverted test: it returns cframe when the element is not a MenuObjectDeclaration and
        /// theEmptyStream when it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            if ( !(MatchTailElement(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds, returning the accumulated frame, only when the list has been fully consumed;
        /// any remaining element means failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   FinishTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        /// <summary>
        /// Positive type test for MenuObjectDeclaration; MatchOptionalTail negates its outcome.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.MenuObjectDeclaration, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Positive type test for MenuObjectDeclaration; MatchOptionalElement negates its outcome.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchElementOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.MenuObjectDeclaration, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Answers Globals.TRUE for id 1, whatever the adjoined env contains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   ReturnTrueAtEnd(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Matcher for id 0: any one-element list yields the empty frame with no bindings, and
        /// every other length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   MatchEndHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = 
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Answers Globals.FALSE for id 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                   ReturnFalseAtEnd(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            return  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Selects the case in apply; getcopy carries it into copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env is passed to the base class, which apply and call read as env. The globals
        /// parameter is not stored, which is why getcopy can pass null.
        /// </summary>
        public SegmentMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;

        }


        /// <summary>
        /// Resumes deferred work, with a state layout that depends on label. Labels 4 and 2 hold
        /// {globals} and take the frame from arg.getHead(). Label 3 holds {exp, iseg, start, env,
        /// globals}. Labels 1 and 0 hold {exp, iseg, env, globals} and use arg itself as the frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
            switch (label)
            {

                // The adjoined environment is written to the static InternalFunction.addjoinresult
                // before it is passed on, so that field holds the result of the most recent
                // adjoin.
                case 4: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retValue = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                // The cdr steps past the split point that already produced a match, so the resumed
                // InterleaveSegments tests the next position with S0 extended by one element.
                case 3: retValue = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[0]).cdr,
                         ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[1]),
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object[])state)[2]),
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object[])state)[3]),
                         ((Zenletia.Kablok.Runtime.evaluator.Globals)((object[])state)[4]));
                    break;
                case 2: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retValue = ReturnTrueAtEnd(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                // Continues the FormMembers1 scan from one frame produced by the flatmap.
                case 1: retValue = CollectSegmentsWithHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[0]),
                         ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[1]),
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object[])state)[2]),
                         ((Zenletia.Kablok.Runtime.evaluator.Globals)((object[])state)[3]));
                    break;
                // Continues the FormMembers2 scan from one frame produced by the flatmap.
                case 0: retValue = CollectTailSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[0]),
                         ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object[])state)[1]),
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
                         ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object[])state)[2]),
                         ((Zenletia.Kablok.Runtime.evaluator.Globals)((object[])state)[3]));
                    break;
            }

            // A label outside 0 to 4 matches no case and returns null.
            return retValue;
        }

        /// <summary>
        /// Runs the matcher chosen by closureid on args. On a match, the first frame is adjoined to
        /// env and TRUE or FALSE is returned. For ids 3 and 1, when exp is CallXOperator, every
        /// frame is instead mapped to TRUE through flatmap labels 4 and 2.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {


            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_iterator = null;
            // For a closureid outside 0 to 3, no case runs and test_iterator stays null, so the
            // method skips the fallback and returns null.
            switch (closureid)
            {

                case 3:

                    test_iterator = MatchHead(args, env, globals);
                    
				if (test_iterator != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
                    
                    	// Outside a CallXOperator context, only the head frame is used, so
                    	// alternative split points from the interleaved promise are never forced.
                    	if (exp != MigrationSymbols.CallXOperator)
						{

                        	retValue = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)test_iterator.getHead()),
                                            globals);
                    	}else{

                        	// Returns at once, so the fallback below is skipped even though
                        	// test_iterator is non-empty.
                        	return test_iterator
                            	.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
                    break;
                case 2:

                    test_iterator = MatchSingleFrame(args, env, globals);
                    // Ids 2 and 0 have no CallXOperator branch, so a match always gives FALSE
                    // after adjoining.
                    if ( test_iterator
                         != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {

                        retValue = 
                            ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)test_iterator.getHead()),
                                    globals);
                    }
                    break;
                case 1:

                    test_iterator = MatchHeadFrame(args, env, globals);
                    
				if (test_iterator != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
                    
                    	if (exp != MigrationSymbols.CallXOperator)
						{

                        	retValue = ReturnTrueAtEnd(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)test_iterator.getHead()),
                                           globals);
                    	}else{

                        	return test_iterator
                            	.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
                    break;

                case 0:

                    test_iterator = MatchEndHead(args, env, globals);
                    if ( test_iterator
                         != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {

                        retValue = ReturnFalseAtEnd(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)test_iterator.getHead()),
                                            globals);
                    }
                    break;
            }

            // Runs only when the chosen matcher failed. The result then depends on exp:
            // CallXOperator gives theEmptyStream, any SymbolAtom is returned unchanged, and any
            // other value throws OutOfTheLanguageException.
            if ( test_iterator == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {

                if ( exp == MigrationSymbols.CallXOperator)
                {
                    retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                }else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    retValue = exp;
                }else{
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return retValue;

        }

        /// <summary>
        /// Rebinds the same closure id to a new environment. globals is passed as null because the
        /// constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
            getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {


            return new SegmentMatchClosure(closureid, env, null);
        }

    }
}
