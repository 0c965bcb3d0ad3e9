/*
 * Implements four rewrite rules, and closureid picks one in apply. Each rule matches its argument
 * list against a fixed layout of keyword-headed forms, collects variable bindings into frames, and
 * builds a result form from one or all of those frames. Matching is written in continuation style.
 * Each step either fails with the shared empty stream or passes a frame on through flatmap.
 * Segment variables try every split point, nearest first, and chain the later splits lazily with
 * interleave. Deferred steps come back into the class through call, whose integer labels pick the
 * next method, so each label's case must unpack the state array its creator packed.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftNfshf_mtq
{
    /// <summary>
    /// Marked for .NET serialization, so closureid travels with a serialized closure instance.
    /// </summary>
    [Serializable()]
    public class MatchClosure : ClosureAtom
    {
        /// <summary>
        /// Entry matcher for closureid 3, which needs exactly four arguments. These are a
        /// UnitKeyword form, a value equalp to the PrjName1 found inside that form, a second
        /// UnitKeyword form that repeats the first one's surrounding segments, and a final value
        /// bound as PrjName2. Matching starts from the empty PairFrame. MatchSegmentHead takes
        /// apart the first argument, and label 33 carries the other three arguments on for every
        /// frame that this yields.
        /// </summary>
        public Flowable MatchPatternSequence (Compound exp, Environment env, Globals globals) 
        {
            var matchresult = PairFrame.nil;
            // With no arguments there is nothing to match, so the empty stream comes back and
            // apply goes to its no-match handling.
            if (exp != Compound.nil) 
            {
                // Label 33 gets each frame from the first argument's match as arg. Its state holds
                // the remaining arguments, env and globals, in that order.
                return MatchSegmentHead(exp.car, matchresult, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 33, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Second step of closureid 3. The next argument must be equalp to the PrjName1 value bound
        /// from the CcIfMixed form inside the first argument, and a third argument must follow it.
        /// </summary>
        public Flowable MatchLeadingLiteral (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            // Only frames that finished the first argument's whole chain reach label 33, and that
            // chain always binds PrjName1, so getBinding has a value here. A missing argument or
            // an unequal value ends this alternative.
            if (
                exp == Compound.nil || 
                ! cframe.getBinding(ProjectSymbols.PrjName1).firstValue().equalp(exp.car)
            ) 
            {
                return KStream.theEmptyStream;
            }  
            else 
            {
                // The matched literal is consumed, so exp now starts at the third argument.
                exp = exp.cdr;
            };
            if (exp != Compound.nil) 
            {
                // The third argument must be a UnitKeyword form that repeats the first unit's
                // layout. Label 32 then requires that exactly one argument is left.
                return MatchFunctorPattern(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 32, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Last step of closureid 3 and of the identical closureid 2 tail. Exactly one element may
        /// remain, and it is bound to PrjName2 without being inspected. With zero elements left, or
        /// two or more, the match fails.
        /// </summary>
        public Flowable BindSingleElement (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            // exp.cdr == Compound.nil is what limits the argument list to its fourth element; a
            // fifth argument makes this test false.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding((new Binding(ProjectSymbols.PrjName2, exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Accepts the second unit only when WfeHelper.wfeFunctorCheckExpression returns non-null
        /// for UnitKeyword. The cdr of that result is then walked as the operand list, which must
        /// repeat the first unit's segments in order.
        /// </summary>
        public Flowable MatchFunctorPattern (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            // exp is reassigned to the helper's result, so the cast and cdr below work on what the
            // helper returned, not on the raw argument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.UnitKeyword)) != null) 
            {
                return MatchFunctorOperands(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Plain forwarding step with no check of its own; the segment comparison follows.
        /// </summary>
        public Flowable MatchFunctorOperands (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchSegmentOperands(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Checks that the second unit's operands begin with exactly the elements bound to
        /// UnitBefore1 during the first unit's match. The bound SegmentAtom marks a run of cells
        /// from getStart up to, but not including, getEnd. Walking that run while stepping exp
        /// compares the elements pairwise with equalp. Example: with UnitBefore1 covering (x y) and
        /// operands (x y F z), the loop consumes x and y and hands on (F z).
        /// </summary>
        public Flowable MatchSegmentOperands (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                // The as-cast yields null when the binding holds something other than a
                // SegmentAtom. That case is raised as an exception, not treated as a match
                // failure.
                var withBlock = cframe.getBinding(ProjectSymbols.UnitBefore1).firstValue() as SegmentAtom;
                if (withBlock == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock.getEnd();
                startSeg = withBlock.getStart();
            }
            // The loop condition compares cells by reference, not by contents, so it stops at the
            // exact cell stored as the segment's end. An empty segment, with start equal to end,
            // consumes nothing.
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    // A mismatching element ends this alternative at once. The else branch below
                    // does the same when the operands run out before the segment does.
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                // exp and startSeg advance in lockstep, so after the loop exp points just past the
                // repeated run.
                exp = exp.cdr;
            };
            // What follows UnitBefore1 must now match the imports form and the rest of the unit.
            return MatchAfterSegmentOperands(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// After UnitBefore1 the next operand must be an ImportsKeyword form, whose operands
        /// MatchSingleExpression binds to Imports2. Label 31 continues with the operands after it.
        /// </summary>
        public Flowable MatchAfterSegmentOperands (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // State for label 31 holds the operands after the imports form. They must repeat
                // UnitBefore2 next.
                return MatchSingleExpression(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 31, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Forwarding step into the UnitBefore2 comparison.
        /// </summary>
        public Flowable MatchSegmentArguments (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchSegmentArgumentsRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same pairwise comparison as MatchSegmentOperands, this time against UnitBefore2. In the
        /// first unit, UnitBefore2 is the run between the imports form and the package form.
        /// </summary>
        public Flowable MatchSegmentArgumentsRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                // A non-SegmentAtom binding for UnitBefore2 raises the same matcher exception as
                // the other segment checks.
                var withBlock1 = cframe.getBinding(ProjectSymbols.UnitBefore2).firstValue() as SegmentAtom;
                if (withBlock1 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock1.getEnd();
                startSeg = withBlock1.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            // exp now starts at the operand that must be the second unit's package form.
            return MatchAfterSegmentArguments(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The operand after UnitBefore2 must be a PackageKeyword form. Label 30 then requires that
        /// what follows it repeats UnitAfter and nothing more.
        /// </summary>
        public Flowable MatchAfterSegmentArguments (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Label 30 gets the operands after the package form and checks them against
                // UnitAfter.
                return MatchSingleFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 30, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Forwarding step into the UnitAfter comparison.
        /// </summary>
        public Flowable MatchSegmentBody (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchSegmentBodyRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Compares the operands after the second unit's package form with UnitAfter, which holds
        /// the operands that followed the package form in the first unit.
        /// </summary>
        public Flowable MatchSegmentBodyRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                // As in the other segment checks, a wrong binding type raises an exception instead
                // of failing quietly.
                var withBlock2 = cframe.getBinding(ProjectSymbols.UnitAfter).firstValue() as SegmentAtom;
                if (withBlock2 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock2.getEnd();
                startSeg = withBlock2.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            // Only the end-of-list test remains after the repeated run.
            return MatchAfterSegmentBody(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Nothing may follow the repeated UnitAfter run, so the second unit must end exactly like
        /// the first. One extra operand fails the match.
        /// </summary>
        public Flowable MatchAfterSegmentBody (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            // The frame itself is returned as the one-element result stream.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Opens the second unit's PackageKeyword form. Its operands must start with the
        /// PackageBefore run recorded from the first unit.
        /// </summary>
        public Flowable MatchSingleFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.PackageKeyword)) != null) 
            {
                // The operand list after the keyword check goes through a forwarding step into the
                // PackageBefore comparison.
                return MatchFunctorTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchFunctorTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchSegmentTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Pairwise comparison against PackageBefore, the package operands that preceded the class
        /// form in the first unit.
        /// </summary>
        public Flowable MatchSegmentTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                // A non-SegmentAtom value for PackageBefore raises the matcher exception.
                var withBlock3 = cframe.getBinding(ProjectSymbols.PackageBefore).firstValue() as SegmentAtom;
                if (withBlock3 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock3.getEnd();
                startSeg = withBlock3.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            // exp now starts where the second unit's class form must stand.
            return MatchAfterSegmentTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// After PackageBefore the next operand must be a ClassKeyword form. Label 29 then checks
        /// the rest of the package operands against PackageAfter.
        /// </summary>
        public Flowable MatchAfterSegmentTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // MatchSingleOperand binds ClassRest2 while it consumes the class form, so the
                // frame label 29 receives already holds it.
                return MatchSingleOperand(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 29, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Forwarding step into the PackageAfter comparison.
        /// </summary>
        public Flowable MatchClosingEntry (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchSegmentClosing(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Compares the package operands after the second unit's class form with PackageAfter from
        /// the first unit.
        /// </summary>
        public Flowable MatchSegmentClosing (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                // The same exception path as the other segment checks covers a wrongly typed
                // PackageAfter binding.
                var withBlock4 = cframe.getBinding(ProjectSymbols.PackageAfter).firstValue() as SegmentAtom;
                if (withBlock4 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock4.getEnd();
                startSeg = withBlock4.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            // Only the end test is left for the package form.
            return MatchAfterSegmentClosing(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The package form must end right after the repeated PackageAfter run, or the match fails.
        /// </summary>
        public Flowable MatchAfterSegmentClosing (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// The second unit's ClassKeyword form. Its operands must begin with the ClassBefore run,
        /// which in closureid 3 is the class operands that preceded the CcIfMixed form in the first
        /// unit.
        /// </summary>
        public Flowable MatchSingleOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.ClassKeyword)) != null) 
            {
                return MatchOperandTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchOperandTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchSegmentRemainder(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Pairwise comparison of the second class form's operands against ClassBefore.
        /// </summary>
        public Flowable MatchSegmentRemainder (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                // An unexpected binding type for ClassBefore raises the matcher exception.
                var withBlock5 = cframe.getBinding(ProjectSymbols.ClassBefore).firstValue() as SegmentAtom;
                if (withBlock5 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock5.getEnd();
                startSeg = withBlock5.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            // The operands after the repeated ClassBefore run all go to ClassRest2.
            return MatchAfterSegmentRemainder(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwarding step that hands the rest of the class operands to the binder.
        /// </summary>
        public Flowable MatchAfterSegmentRemainder (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// This binding never fails. The SegmentAtom runs from exp to Compound.nil, so ClassRest2
        /// covers every remaining class operand, and is empty when none remain.
        /// </summary>
        public Flowable BindSegmentAtom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.ClassRest2, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Matches the second unit's ImportsKeyword form and binds all of its operands to Imports2.
        /// Once the keyword check passes, this step cannot fail.
        /// </summary>
        public Flowable MatchSingleExpression (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.ImportsKeyword)) != null) 
            {
                return MatchSegmentSpan(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Forwarding step that passes the operand list as both the current position and the
        /// segment start.
        /// </summary>
        public Flowable MatchSegmentSpan (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchSegmentSpanBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Imports2 covers the whole operand list of the imports form, from exp to Compound.nil,
        /// whatever its length.
        /// </summary>
        public Flowable MatchSegmentSpanBinding (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.Imports2, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// First step on closureid 3's first argument. It must pass the UnitKeyword check. Its
        /// operands are then split into UnitBefore1, an imports form, UnitBefore2, a package form
        /// and UnitAfter.
        /// </summary>
        public Flowable MatchSegmentHead (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.UnitKeyword)) != null) 
            {
                return MatchSegmentHeadTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// exp is passed twice: once as the moving position and once as iseg, the fixed start of
        /// the segment to be bound.
        /// </summary>
        public Flowable MatchSegmentHeadTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries every split of the operand list into a prefix bound to UnitBefore1 and a remainder
        /// that MatchRepeatedPattern must accept, shortest prefix first. The SegmentAtom starts
        /// empty, with both ends at iseg, and is bound before the loop. When a remainder fails, the
        /// loop moves exp on and stretches the same segment object with setEnd. The binding already
        /// in cframe therefore sees the longer prefix without a new binding.
        /// </summary>
        public Flowable MatchSegmentLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            // startFrame is the frame without the UnitBefore1 binding. A resumed search builds its
            // segment binding on this frame instead of stacking a second one on the old frame.
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            // The segment is bound while still empty, so the remainder's match already sees
            // UnitBefore1 in cframe.
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.UnitBefore1, 
            seg));
            // Each pass tries exp as the remainder; the prefix is everything from iseg up to exp.
            while (exp != Compound.nil) 
            {
                // The first remainder that yields any frame stops the loop. Its frames are
                // returned now, and the remaining splits are deferred.
                if ((matchresult = MatchRepeatedPattern(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    // Label 28 resumes this method at exp.cdr, so later splits are computed only
                    // when the interleaved stream is read past the current results. Example: for
                    // operands (a B c) where only B fits as the remainder's head, prefix () fails
                    // on a and prefix (a) succeeds. The promise then tries (a B) and (a B c),
                    // which both fail.
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 28, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                // setEnd moves the shared segment's end to the new position, so UnitBefore1 now
                // includes the element just skipped.
                seg.setEnd(exp);
            };
            // After the last cell the whole list is the prefix and the remainder is empty.
            // MatchRepeatedPattern fails on an empty list, so this call only ends the search.
            return MatchRepeatedPattern(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The remainder must start with an ImportsKeyword form. Label 27 sends what follows it to
        /// the UnitBefore2 split.
        /// </summary>
        public Flowable MatchRepeatedPattern (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // MatchRepeatedOperand binds Imports1 to all operands of the imports form, so the
                // frames passed to label 27 carry it.
                return MatchRepeatedOperand(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 27, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Forwarding step that fixes iseg at the first operand after the imports form.
        /// </summary>
        public Flowable MatchRepeatedFromStart (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchRepeatedLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split search as MatchSegmentLoop, binding UnitBefore2. The remainder must start
        /// with a PackageKeyword form, and label 26 defers the longer prefixes.
        /// </summary>
        public Flowable MatchRepeatedLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            // UnitBefore2 is bound to the shared segment before any remainder is tried, and it
            // grows through setEnd below.
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.UnitBefore2, 
            seg));
            while (exp != Compound.nil) 
            {
                // The first remainder whose head passes the package checks stops the loop for now.
                if ((matchresult = MatchRepeatedStep(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 26, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                // The segment's end follows exp, keeping UnitBefore2 equal to the skipped
                // operands.
                seg.setEnd(exp);
            };
            // Empty remainder after the last cell: MatchRepeatedStep rejects it, which ends the
            // search.
            return MatchRepeatedStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head must be a PackageKeyword form. Label 25 binds whatever follows it in the unit
        /// to UnitAfter.
        /// </summary>
        public Flowable MatchRepeatedStep (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Frames from the package form's match reach label 25 with the unit operands after
                // the package form in state.
                return MatchRepeatedHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 25, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchRepeatedBindings (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindRepeatedSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// UnitAfter always succeeds and covers every operand after the package form, down to
        /// Compound.nil.
        /// </summary>
        public Flowable BindRepeatedSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.UnitAfter, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// The package form's operands go to MatchRepeatedGroup, which splits them around a
        /// ClassKeyword form.
        /// </summary>
        public Flowable MatchRepeatedHead (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.PackageKeyword)) != null) 
            {
                return MatchRepeatedBody(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchRepeatedBody (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchRepeatedGroup(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split search over the package operands, binding PackageBefore. The remainder must begin
        /// with a ClassKeyword form, and label 24 defers the longer prefixes.
        /// </summary>
        public Flowable MatchRepeatedGroup (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.PackageBefore, 
            seg));
            while (exp != Compound.nil) 
            {
                // A remainder whose head does not pass the class checks yields the empty stream,
                // and the loop moves on by one operand.
                if ((matchresult = MatchRepeatedTail(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 24, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                seg.setEnd(exp);
            };
            return MatchRepeatedTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head must be the ClassKeyword form. Label 23 binds the package operands after it to
        /// PackageAfter.
        /// </summary>
        public Flowable MatchRepeatedTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Label 23 gets the operands following the class form.
                return MatchRepeatedStart(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 23, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchRepeatedEntry (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindRepeatedAtom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// PackageAfter takes every package operand after the class form, including none.
        /// </summary>
        public Flowable BindRepeatedAtom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.PackageAfter, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// The class form's operands go to the ClassBefore split search.
        /// </summary>
        public Flowable MatchRepeatedStart (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.ClassKeyword)) != null) 
            {
                return MatchRepeatedRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchRepeatedRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchRepeatedCollect(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split search over the class operands, binding ClassBefore. The remainder must start with
        /// a CcIfMixed form that has one operand, and that form must be followed later by a
        /// CcEndIfMixed form with no operands. Label 22 defers the longer prefixes, so a class in
        /// which several such splits fit yields frames for each of them.
        /// </summary>
        public Flowable MatchRepeatedCollect (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.ClassBefore, 
            seg));
            while (exp != Compound.nil) 
            {
                // Each remainder that fails the conditional-form checks is skipped, and the prefix
                // grows by one.
                if ((matchresult = MatchRepeatedRemainder(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 22, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                seg.setEnd(exp);
            };
            return MatchRepeatedRemainder(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head must be a CcIfMixed form with exactly one operand, which
        /// MatchRepeatedElementTail binds to PrjName1. Label 21 splits what follows into InnerCode
        /// and the closing form.
        /// </summary>
        public Flowable MatchRepeatedRemainder (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Label 21 gets the class operands after the CcIfMixed form.
                return MatchRepeatedElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 21, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchRepeatedList (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchRepeatedSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split search that binds InnerCode to the class operands between the CcIfMixed form and a
        /// later CcEndIfMixed form. Every position where such a closing form stands is offered,
        /// nearest first, through label 20. Example: for (p E q E) with E the closing form,
        /// InnerCode is (p) first and then (p E q).
        /// </summary>
        public Flowable MatchRepeatedSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.InnerCode, 
            seg));
            while (exp != Compound.nil) 
            {
                // A remainder is accepted only if its head passes MatchRepeatedItem's closing-form
                // checks.
                if ((matchresult = MatchRepeatedUnion(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 20, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                seg.setEnd(exp);
            };
            return MatchRepeatedUnion(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head must be a CcEndIfMixed form with no operands. Label 19 binds everything after
        /// it to ClassRest1.
        /// </summary>
        public Flowable MatchRepeatedUnion (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Label 19 gets the class operands after the closing form.
                return MatchRepeatedItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 19, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchRepeatedAtomList (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindRepeatedAtomRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// ClassRest1 covers the class operands after the closing form, down to Compound.nil.
        /// </summary>
        public Flowable BindRepeatedAtomRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.ClassRest1, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// The closing form's own operand list must be empty, which MatchRepeatedItemEnd checks.
        /// </summary>
        public Flowable MatchRepeatedItem (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.CcEndIfMixed)) != null) 
            {
                return MatchRepeatedItemEnd(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Any operand on the closing form fails the match. With none, the frame passes through
        /// unchanged.
        /// </summary>
        public Flowable MatchRepeatedItemEnd (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            // An empty operand list is the only accepted shape.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// The CcIfMixed form's operands must be exactly one element long.
        /// </summary>
        public Flowable MatchRepeatedElement (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.CcIfMixed)) != null) 
            {
                return MatchRepeatedElementTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// The single operand becomes PrjName1. Closureid 3 later requires its second argument to
        /// be equalp to this value.
        /// </summary>
        public Flowable MatchRepeatedElementTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            // Zero operands, or more than one, fail here.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding((new Binding(ProjectSymbols.PrjName1, exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// The first unit's ImportsKeyword form is required here. Its whole operand list is bound
        /// to Imports1 through the two steps below.
        /// </summary>
        public Flowable MatchRepeatedOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.ImportsKeyword)) != null) 
            {
                return MatchRepeatedOperandTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchRepeatedOperandTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindRepeatedOperand(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Imports1 runs from the first import operand to Compound.nil, so it is empty when the
        /// imports form has no operands.
        /// </summary>
        public Flowable BindRepeatedOperand (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.Imports1, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Builds the closureid 3 result from env adjoined with a matched frame. The result is a
        /// UnitKeyword form holding UnitBefore1, an ImportsKeyword form over MergeImports applied
        /// to Imports1 and Imports2, UnitBefore2, a package form and UnitAfter. The package form
        /// holds PackageBefore, a class form and PackageAfter. The class form holds ClassBefore, a
        /// CcIfMixed form of PrjName1, InnerCode, a CcElseIfMixed form of PrjName2, ClassRest2, a
        /// CcEndIfMixed form with no operands, and ClassRest1. The keyword values and MergeImports
        /// are looked up in env and applied as functions.
        /// </summary>
        public Flowable BuildMatchRules (Environment env, Globals globals) 
        {
            return env.lookupVariable(ProjectSymbols.UnitKeyword).apply(env.lookupVariable(ProjectSymbols.UnitBefore1).crossAppend(env.lookupVariable(ProjectSymbols.ImportsKeyword).apply(env.lookupVariable(ProjectSymbols.MergeImports).apply(env.lookupVariable(ProjectSymbols.Imports1).crossCons(env.lookupVariable(ProjectSymbols.Imports2).crossCons((Compound) Compound.nil)), null, globals).crossAppend((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(ProjectSymbols.UnitBefore2).crossAppend(env.lookupVariable(ProjectSymbols.PackageKeyword).apply(env.lookupVariable(ProjectSymbols.PackageBefore).crossAppend(env.lookupVariable(ProjectSymbols.ClassKeyword).apply(env.lookupVariable(ProjectSymbols.ClassBefore).crossAppend(env.lookupVariable(ProjectSymbols.CcIfMixed).apply(env.lookupVariable(ProjectSymbols.PrjName1).crossCons((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(ProjectSymbols.InnerCode).crossAppend(env.lookupVariable(ProjectSymbols.CcElseIfMixed).apply(env.lookupVariable(ProjectSymbols.PrjName2).crossCons((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(ProjectSymbols.ClassRest2).crossAppend(env.lookupVariable(ProjectSymbols.CcEndIfMixed).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(ProjectSymbols.ClassRest1).crossAppend((Compound) Compound.nil))))))), null, globals).crossCons(env.lookupVariable(ProjectSymbols.PackageAfter).crossAppend((Compound) Compound.nil))), null, globals).crossCons(env.lookupVariable(ProjectSymbols.UnitAfter).crossAppend((Compound) Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for closureid 2, again over four arguments: a UnitKeyword form, a value
        /// bound as PrjName1, a second UnitKeyword form and a final value bound as PrjName2. Here
        /// the first unit's class operands are split into Attributes, a ClassName that passes the
        /// IsString test, a run of PClassModifier items bound to ClassRest-free ClassBefore, and
        /// ClassRest1. The second unit must repeat Attributes, ClassName and ClassBefore.
        /// </summary>
        public Flowable MatchEllipsisPattern (Compound exp, Environment env, Globals globals) 
        {
            var matchresult = PairFrame.nil;
            if (exp != Compound.nil) 
            {
                return MatchEllipsisHeadStart(exp.car, matchresult, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 17, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Binds the second argument to PrjName1 without comparing it to anything, unlike closureid
        /// 3. A third argument must then match as a UnitKeyword form, and label 16 takes the
        /// fourth.
        /// </summary>
        public Flowable MatchEllipsisLiteral (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else 
            {
                // Any value at all is accepted as PrjName1 here.
                cframe = cframe.addBinding((new Binding(ProjectSymbols.PrjName1, exp.car)));
                exp = exp.cdr;
            };
            if (exp != Compound.nil) 
            {
                // Label 16 gets the arguments after the second unit and requires exactly one of
                // them.
                return MatchEllipsisFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 16, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Same rule as BindSingleElement: exactly one argument may be left, and it becomes
        /// PrjName2.
        /// </summary>
        public Flowable MatchEllipsisSingle (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding((new Binding(ProjectSymbols.PrjName2, exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// The second unit must pass the UnitKeyword check before its operands are compared with
        /// the first unit's segments.
        /// </summary>
        public Flowable MatchEllipsisFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.UnitKeyword)) != null) 
            {
                return MatchEllipsisFunctorTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisFunctorTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisBody(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Pairwise equalp comparison of the second unit's operands with UnitBefore1, stepping both
        /// lists until the segment's end cell.
        /// </summary>
        public Flowable MatchEllipsisBody (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                // A non-SegmentAtom binding for UnitBefore1 raises the matcher exception.
                var withBlock6 = cframe.getBinding(ProjectSymbols.UnitBefore1).firstValue() as SegmentAtom;
                if (withBlock6 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock6.getEnd();
                startSeg = withBlock6.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            return MatchEllipsisBodyTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The next operand must be an ImportsKeyword form, whose operands are bound to Imports2.
        /// Label 15 checks that UnitBefore2 follows.
        /// </summary>
        public Flowable MatchEllipsisBodyTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Label 15 gets the unit operands after the imports form.
                return MatchEllipsisOperand(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 15, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisSegment (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisSegmentRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Pairwise comparison against UnitBefore2, covering the operands between the imports form
        /// and the package form.
        /// </summary>
        public Flowable MatchEllipsisSegmentRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                var withBlock7 = cframe.getBinding(ProjectSymbols.UnitBefore2).firstValue() as SegmentAtom;
                if (withBlock7 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock7.getEnd();
                startSeg = withBlock7.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            return MatchEllipsisSegmentTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The next operand must be a PackageKeyword form. Label 14 then checks UnitAfter and the
        /// end of the unit.
        /// </summary>
        public Flowable MatchEllipsisSegmentTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // The operands after the package form go to label 14.
                return MatchEllipsisClause(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 14, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisArgument (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisArgumentRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Pairwise comparison against UnitAfter, with exp left at whatever follows the run.
        /// </summary>
        public Flowable MatchEllipsisArgumentRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                var withBlock8 = cframe.getBinding(ProjectSymbols.UnitAfter).firstValue() as SegmentAtom;
                if (withBlock8 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock8.getEnd();
                startSeg = withBlock8.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            return MatchEllipsisArgumentTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The second unit must end right after the repeated UnitAfter run.
        /// </summary>
        public Flowable MatchEllipsisArgumentTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// The second unit's package form: its operands must start with PackageBefore.
        /// </summary>
        public Flowable MatchEllipsisClause (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.PackageKeyword)) != null) 
            {
                return MatchEllipsisClauseTail2(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Calls the four-parameter MatchEllipsisClauseRest, the PackageBefore comparison.
        /// </summary>
        public Flowable MatchEllipsisClauseTail2 (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisClauseRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// This four-parameter overload compares against PackageBefore. The five-parameter overload
        /// of the same name further down is the Attributes split search, and C# picks between them
        /// by argument count.
        /// </summary>
        public Flowable MatchEllipsisClauseRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                var withBlock9 = cframe.getBinding(ProjectSymbols.PackageBefore).firstValue() as SegmentAtom;
                if (withBlock9 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock9.getEnd();
                startSeg = withBlock9.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            return MatchEllipsisClauseEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// After PackageBefore the next operand must be a ClassKeyword form. Label 13 then checks
        /// PackageAfter and the end of the package operands.
        /// </summary>
        public Flowable MatchEllipsisClauseEnd (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // MatchEllipsisItem binds ClassRest2 as it consumes the class form, so label 13
                // only checks what follows that form.
                return MatchEllipsisItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 13, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Forwarding step into the PackageAfter comparison.
        /// </summary>
        public Flowable MatchEllipsisItemTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisItemRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Pairwise comparison of the remaining package operands with PackageAfter.
        /// </summary>
        public Flowable MatchEllipsisItemRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                var withBlock10 = cframe.getBinding(ProjectSymbols.PackageAfter).firstValue() as SegmentAtom;
                if (withBlock10 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock10.getEnd();
                startSeg = withBlock10.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            return MatchEllipsisItemEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The package form must end right after PackageAfter.
        /// </summary>
        public Flowable MatchEllipsisItemEnd (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// The second unit's class form. Its operands are checked in order against Attributes,
        /// ClassName and ClassBefore.
        /// </summary>
        public Flowable MatchEllipsisItem (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.ClassKeyword)) != null) 
            {
                return MatchEllipsisGroupEntry(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisGroupEntry (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisGroup(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The second class form's operands must begin with the Attributes run from the first unit.
        /// </summary>
        public Flowable MatchEllipsisGroup (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                var withBlock11 = cframe.getBinding(ProjectSymbols.Attributes).firstValue() as SegmentAtom;
                if (withBlock11 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock11.getEnd();
                startSeg = withBlock11.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            return MatchEllipsisGroupTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Next comes the class name: the next operand must be equalp to ClassName, the value taken
        /// from the first unit that passed the IsString test.
        /// </summary>
        public Flowable MatchEllipsisGroupTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            // A missing operand also fails here, before getBinding's value is compared.
            if (
                exp == Compound.nil || 
                ! cframe.getBinding(ProjectSymbols.ClassName).firstValue().equalp(exp.car)
            ) 
            {
                return KStream.theEmptyStream;
            }  
            else 
            {
                exp = exp.cdr;
            };
            // exp is now past the class name, where the repeated modifier run must start.
            return MatchEllipsisGroupRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Pairwise comparison against ClassBefore: the first unit's run of PClassModifier items
        /// must be repeated exactly.
        /// </summary>
        public Flowable MatchEllipsisGroupRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            Compound endSeg = null, startSeg = null;
            {
                var withBlock12 = cframe.getBinding(ProjectSymbols.ClassBefore).firstValue() as SegmentAtom;
                if (withBlock12 == null)
                {
                    throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
                };
                endSeg = withBlock12.getEnd();
                startSeg = withBlock12.getStart();
            }
            while (startSeg != endSeg) 
            {
                if (exp != Compound.nil) 
                {
                    if (! exp.car.equalp(startSeg.car)) 
                    {
                        return KStream.theEmptyStream;
                    };
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
                //increment startSeg
                startSeg = startSeg.cdr;
                exp = exp.cdr;
            };
            return MatchEllipsisGroupBinding(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwarding step that passes the remaining class operands to the ClassRest2 binder.
        /// </summary>
        public Flowable MatchEllipsisGroupBinding (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindEllipsisGroup(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// ClassRest2 takes every class operand after the repeated modifiers and never fails.
        /// </summary>
        public Flowable BindEllipsisGroup (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.ClassRest2, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Matches the second unit's imports form; all of its operands go to Imports2.
        /// </summary>
        public Flowable MatchEllipsisOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.ImportsKeyword)) != null) 
            {
                return MatchEllipsisPrefixRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisPrefixRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindEllipsisPrefix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Imports2 covers the imports form's entire operand list.
        /// </summary>
        public Flowable BindEllipsisPrefix (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.Imports2, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Closureid 2 starts here on the first argument, which must pass the UnitKeyword check.
        /// </summary>
        public Flowable MatchEllipsisHeadStart (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.UnitKeyword)) != null) 
            {
                return MatchEllipsisHead(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisHead (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisHeadBody(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split search binding UnitBefore1, as in MatchSegmentLoop. The remainder must start with
        /// an imports form, and label 12 resumes with longer prefixes.
        /// </summary>
        public Flowable MatchEllipsisHeadBody (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.UnitBefore1, 
            seg));
            while (exp != Compound.nil) 
            {
                if ((matchresult = MatchEllipsisHeadRest(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 12, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                seg.setEnd(exp);
            };
            return MatchEllipsisHeadRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head must be an ImportsKeyword form, whose operands are bound to Imports1. Label 11
        /// then starts the UnitBefore2 split.
        /// </summary>
        public Flowable MatchEllipsisHeadRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Label 11 gets the unit operands after the imports form.
                return MatchEllipsisHeadOperand(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 11, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisHeadTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisClauseGroup(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split search binding UnitBefore2. The remainder must start with a package form, and
        /// label 10 defers longer prefixes.
        /// </summary>
        public Flowable MatchEllipsisClauseGroup (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.UnitBefore2, 
            seg));
            while (exp != Compound.nil) 
            {
                if ((matchresult = MatchEllipsisHeadStep(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 10, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                seg.setEnd(exp);
            };
            return MatchEllipsisHeadStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head must be a PackageKeyword form. Label 9 binds what follows it in the unit to
        /// UnitAfter.
        /// </summary>
        public Flowable MatchEllipsisHeadStep (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Label 9 gets the operands after the package form.
                return MatchEllipsisHeadItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisHeadCollect (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindEllipsisHeadRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// UnitAfter takes every operand after the package form, down to Compound.nil.
        /// </summary>
        public Flowable BindEllipsisHeadRemainder (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.UnitAfter, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// The package form's operands go to the PackageBefore split search.
        /// </summary>
        public Flowable MatchEllipsisHeadItem (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.PackageKeyword)) != null) 
            {
                return MatchEllipsisHeadAlternate(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisHeadAlternate (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisHeadRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split search binding PackageBefore. The remainder must start with a ClassKeyword form,
        /// and label 8 defers longer prefixes.
        /// </summary>
        public Flowable MatchEllipsisHeadRemainder (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.PackageBefore, 
            seg));
            while (exp != Compound.nil) 
            {
                if ((matchresult = MatchEllipsisHeadLoop(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 8, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                seg.setEnd(exp);
            };
            return MatchEllipsisHeadLoop(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The head must be the ClassKeyword form. Label 7 binds the package operands after it to
        /// PackageAfter.
        /// </summary>
        public Flowable MatchEllipsisHeadLoop (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Label 7 gets the package operands following the class form.
                return MatchEllipsisHeadElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisTrailer (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindEllipsisTrailer(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// PackageAfter covers every package operand after the class form.
        /// </summary>
        public Flowable BindEllipsisTrailer (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.PackageAfter, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// The class form's operands go to the Attributes split search.
        /// </summary>
        public Flowable MatchEllipsisHeadElement (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.ClassKeyword)) != null) 
            {
                return MatchEllipsisHeadElementRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Forwarding step that starts the Attributes split at the first class operand.
        /// </summary>
        public Flowable MatchEllipsisHeadElementRest (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            // Calls the five-parameter overload, the split search, with exp as both position and
            // segment start.
            return MatchEllipsisClauseRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split search over the class operands, binding Attributes. The element right after the
        /// prefix is taken as ClassName and must pass ResolveEllipsisMatch. Label 6 resumes with
        /// longer prefixes, so every later operand that passes the test and is followed by a valid
        /// modifier run gets its own frames.
        /// </summary>
        public Flowable MatchEllipsisClauseRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.Attributes, 
            seg));
            while (exp != Compound.nil) 
            {
                if ((matchresult = MatchEllipsisClauseTail(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 6, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                seg.setEnd(exp);
            };
            return MatchEllipsisClauseTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the head operand as ClassName before testing it, because ResolveEllipsisMatch runs
        /// the test on env adjoined with that frame. Frames that pass go through label 5 to the
        /// modifier scan over the following operands.
        /// </summary>
        public Flowable MatchEllipsisClauseTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                // Label 5 gets the class operands after the name.
                return ResolveEllipsisMatch(BindMatchResult(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisModifiers (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchEllipsisHeadBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Unlike the split searches, this scan is greedy. ClassBefore grows over each operand that
        /// CheckMatchType accepts and stops at the first one it rejects, which starts ClassRest1.
        /// Example: operands (m1 m2 X y) with m1 and m2 of type PClassModifier give ClassBefore =
        /// (m1 m2) and ClassRest1 = (X y). No shorter run is offered.
        /// </summary>
        public Flowable MatchEllipsisHeadBinding (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Flowable matchresult = null;
            var startFrame = cframe;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.ClassBefore, 
            seg));
            while (exp != Compound.nil) 
            {
                // CheckMatchType tests with startFrame, the frame without the ClassBefore binding.
                if ((matchresult = CheckMatchType(exp.car, startFrame, env, globals)) != KStream.theEmptyStream) 
                {
                    // The accepted operand is consumed before the result's size decides how to go
                    // on.
                    exp = exp.cdr;
                    // On a one-frame result, startFrame becomes that frame. For CheckMatchType
                    // this is the same frame that was passed in, so the scan continues in this
                    // loop.
                    if (matchresult.isSingletonStream()) 
                    {
                        startFrame = (Frame) matchresult.getHead();
                    } 
                    else 
                    {
                        // A result with several frames goes to label 4. Label 4 restarts this
                        // method for each frame from the next operand, with the same iseg, so the
                        // new segment still covers the operands already accepted.
                        return matchresult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] {exp, iseg, env, globals}));
                    };
                } 
                else 
                {
                    // The first rejected operand ends the run. cframe still holds the ClassBefore
                    // segment, whose end was last set to this operand, and ClassRest1 takes this
                    // operand and everything after it.
                    return BindEllipsisMatch(exp, cframe, env, globals);
                };
                // The segment's end tracks exp, so ClassBefore equals the operands accepted so
                // far.
                seg.setEnd(exp);
            };
            // When every operand was accepted, ClassRest1 is bound to the empty rest.
            return BindEllipsisMatch(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Passes the frame through unchanged when AMHelper.isType accepts exp as PClassModifier,
        /// and fails otherwise.
        /// </summary>
        public Flowable CheckMatchType (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            // The result is unboxed with a bool cast, which throws InvalidCastException if isType
            // returns anything other than a boxed bool.
            if (! (bool)AMHelper.isType(ProjectSymbols.PClassModifier, exp, env, globals))
            {
                return KStream.theEmptyStream;
            };
            return cframe;
        }
        
        /// <summary>
        /// Forwarding step into the ClassRest1 binder.
        /// </summary>
        public Flowable BindEllipsisMatch (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindEllipsisMatchSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindEllipsisMatchSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.ClassRest1, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Filters the one-frame ClassName candidate by evaluating BuildMatchResultRules against
        /// env adjoined with that frame. An empty test result drops the frame, and so does a single
        /// result equal to Globals.FALSE. Any other single value keeps it. A test that yields
        /// several values goes through label 3, which keeps the frame once for each value other
        /// than Globals.FALSE.
        /// </summary>
        public Flowable ResolveEllipsisMatch (Flowable matchresult, Environment env, Globals globals) 
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            };
            Flowable rule_body_test = null;
            // The (Frame) cast needs matchresult to be the frame itself, which is what
            // BindMatchResult returns.
            rule_body_test = BuildMatchResultRules(env.adjoin((Frame) matchresult), globals);
            if (rule_body_test == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            };
            // Most test results are single values, which are decided here without building a
            // flatmap.
            if (rule_body_test.isSingletonStream()) 
            {
                // Any single value other than Globals.FALSE counts as success.
                if (rule_body_test != Globals.FALSE) 
                {
                    return matchresult;
                } 
                else 
                {
                    return KStream.theEmptyStream;
                };
            } 
            else 
            {
                // State holds only the frame under test, which label 3 returns for every value
                // that passes.
                return rule_body_test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] {matchresult}));
            };
        }
        
        /// <summary>
        /// Applies the IsString value found in env to a one-element list holding ClassName.
        /// </summary>
        public Flowable BuildMatchResultRules (Environment env, Globals globals) 
        {
            return env.lookupVariable(ProjectSymbols.IsString).apply(env.lookupVariable(ProjectSymbols.ClassName).crossCons((Compound) Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds the candidate without checking it. The check happens afterwards in
        /// ResolveEllipsisMatch.
        /// </summary>
        public Flowable BindMatchResult (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            cframe = cframe.addBinding((new Binding(ProjectSymbols.ClassName, exp)));
            return cframe;
        }
        
        /// <summary>
        /// The first unit's imports form; all of its operands are bound to Imports1.
        /// </summary>
        public Flowable MatchEllipsisHeadOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.ImportsKeyword)) != null) 
            {
                return MatchEllipsisHeadOperandTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchEllipsisHeadOperandTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindEllipsisHeadOperand(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Imports1 covers the imports form's whole operand list and never fails.
        /// </summary>
        public Flowable BindEllipsisHeadOperand (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.Imports1, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Builds the closureid 2 output with the same unit, imports and package layout as
        /// BuildMatchRules. The class form is rebuilt as Attributes, ClassName, ClassBefore, a
        /// CcIfMixed form of PrjName1, ClassRest1, a CcElseIfMixed form of PrjName2, ClassRest2,
        /// and a closing CcEndIfMixed form. The first unit's class operands after the modifiers
        /// thus come under the first condition and the second unit's under the second.
        /// </summary>
        public Flowable BuildRepeatedRules (Environment env, Globals globals) 
        {
            return env.lookupVariable(ProjectSymbols.UnitKeyword).apply(env.lookupVariable(ProjectSymbols.UnitBefore1).crossAppend(env.lookupVariable(ProjectSymbols.ImportsKeyword).apply(env.lookupVariable(ProjectSymbols.MergeImports).apply(env.lookupVariable(ProjectSymbols.Imports1).crossCons(env.lookupVariable(ProjectSymbols.Imports2).crossCons((Compound) Compound.nil)), null, globals).crossAppend((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(ProjectSymbols.UnitBefore2).crossAppend(env.lookupVariable(ProjectSymbols.PackageKeyword).apply(env.lookupVariable(ProjectSymbols.PackageBefore).crossAppend(env.lookupVariable(ProjectSymbols.ClassKeyword).apply(env.lookupVariable(ProjectSymbols.Attributes).crossAppend(env.lookupVariable(ProjectSymbols.ClassName).crossCons(env.lookupVariable(ProjectSymbols.ClassBefore).crossAppend(env.lookupVariable(ProjectSymbols.CcIfMixed).apply(env.lookupVariable(ProjectSymbols.PrjName1).crossCons((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(ProjectSymbols.ClassRest1).crossAppend(env.lookupVariable(ProjectSymbols.CcElseIfMixed).apply(env.lookupVariable(ProjectSymbols.PrjName2).crossCons((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(ProjectSymbols.ClassRest2).crossAppend(env.lookupVariable(ProjectSymbols.CcEndIfMixed).apply((Compound) Compound.nil, null, globals).crossCons((Compound) Compound.nil)))))))), null, globals).crossCons(env.lookupVariable(ProjectSymbols.PackageAfter).crossAppend((Compound) Compound.nil))), null, globals).crossCons(env.lookupVariable(ProjectSymbols.UnitAfter).crossAppend((Compound) Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Closureid 1 accepts exactly four arguments and binds them in order to Target1, Prj1,
        /// Target2 and Prj2. Any other count fails, so apply goes to its no-match handling.
        /// </summary>
        public Flowable ParseFourPartPattern (Compound exp, Environment env, Globals globals) 
        {
            var matchresult = PairFrame.nil;
            // Length is checked first, so the four car and cdr steps below cannot run off the
            // list.
            if (exp.Length() == 4) 
            {
                matchresult = matchresult.addBinding((new Binding(ProjectSymbols.Target1, exp.car)));
                exp = exp.cdr;
                matchresult = matchresult.addBinding((new Binding(ProjectSymbols.Prj1, exp.car)));
                exp = exp.cdr;
                matchresult = matchresult.addBinding((new Binding(ProjectSymbols.Target2, exp.car)));
                exp = exp.cdr;
                matchresult = matchresult.addBinding((new Binding(ProjectSymbols.Prj2, exp.car)));
                exp = exp.cdr;
                return matchresult;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Returns the value of Target1, which is the first argument itself. For arguments (p q r
        /// s) the result is p.
        /// </summary>
        public Flowable LookupFirstPart (Environment env, Globals globals) 
        {
            return env.lookupVariable(ProjectSymbols.Target1);
        }
        
        /// <summary>
        /// Closureid 0 takes two arguments, and both must be SegmentAtoms. The first must be
        /// non-empty: its head becomes First and its tail becomes Rest. The second is searched for
        /// elements equalp to First, and each occurrence splits it into S1 before and S2 after,
        /// giving a frame of its own.
        /// </summary>
        public Flowable MatchSegmentPrefix (Compound exp, Environment env, Globals globals) 
        {
            var matchresult = PairFrame.nil;
            if (exp != Compound.nil) 
            {
                // Label 1 gets the arguments after the first and requires exactly one SegmentAtom
                // among them.
                return MatchSegmentPrefixOperand(exp.car, matchresult, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Exactly one argument may remain after the first, and it must be a SegmentAtom.
        /// </summary>
        public Flowable MatchSegmentPrefixTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchSegmentPrefixItem(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Anything other than a SegmentAtom fails. Otherwise its segmentValue list is searched.
        /// </summary>
        public Flowable MatchSegmentPrefixItem (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp is SegmentAtom) 
            {
                return MatchSegmentPrefixBody(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable MatchSegmentPrefixBody (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return MatchSegmentPrefixLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split search over the second segment's elements. S1 grows from empty, and each remainder
        /// whose head equals First yields a frame, with label 0 deferring the later occurrences.
        /// Example: First = a and elements (x a y a) give S1 = (x), S2 = (y a) first, then S1 = (x
        /// a y), S2 = ().
        /// </summary>
        public Flowable MatchSegmentPrefixLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            Frame startFrame = cframe;
            Flowable matchresult = null;
            //initialize seg
            var seg = new SegmentAtom(iseg, exp);
            // S1 is bound to the shared, growing segment before any remainder is tried.
            cframe = cframe.addBinding(
            new Binding(ProjectSymbols.S1, 
            seg));
            while (exp != Compound.nil) 
            {
                if ((matchresult = MatchSegmentPrefixStep(exp, cframe, env, globals)) != KStream.theEmptyStream) 
                {
                    // Label 0 resumes one cell after the occurrence just used, so that occurrence
                    // is not matched twice.
                    return matchresult.interleave(
                        new GenericPromise((DelayedCallInterface)this, 0, new object[] {exp, iseg, startFrame, env, globals})
                    );
                };
                //increment exp
                exp = exp.cdr;
                seg.setEnd(exp);
            };
            return MatchSegmentPrefixStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The remainder's head must be equalp to First. An empty remainder fails, so a second
        /// segment without First yields no frame.
        /// </summary>
        public Flowable MatchSegmentPrefixStep (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (
                exp == Compound.nil || 
                ! cframe.getBinding(ProjectSymbols.First).firstValue().equalp(exp.car)
            ) 
            {
                return KStream.theEmptyStream;
            }  
            else 
            {
                exp = exp.cdr;
            };
            // The element equal to First is skipped, and S2 takes everything after it.
            return BindSegmentPrefix(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentPrefix (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.S2, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// The first argument must be a SegmentAtom; its element list is what gets split.
        /// </summary>
        public Flowable MatchSegmentPrefixOperand (Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp is SegmentAtom) 
            {
                return MatchSegmentPrefixOperandTail(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// An empty first segment fails, because First needs an element. Otherwise First is its
        /// head and Rest holds the remaining elements, possibly none.
        /// </summary>
        public Flowable MatchSegmentPrefixOperandTail (Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp != Compound.nil) 
            {
                cframe = cframe.addBinding((new Binding(ProjectSymbols.First, exp.car)));
                exp = exp.cdr;
            }
            else 
            {
                // Empty first segment: closureid 0 does not match.
                return KStream.theEmptyStream;
            };
            return BindSegmentPrefixOperand(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Rest runs to Compound.nil, so it covers all elements after First.
        /// </summary>
        public Flowable BindSegmentPrefixOperand (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
            return cframe = cframe.addBinding(
            new Binding(ProjectSymbols.Rest, 
            new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Builds a Segment value made of First followed by the elements of MergeImports applied to
        /// Rest and to a Segment of S1 and S2 joined. That joined Segment is the second segment
        /// with the matched occurrence of First removed. Example: first (a b) and second (x a y)
        /// give First = a and Rest = (b), and the output is a followed by the merge of (b) with (x
        /// y).
        /// </summary>
        public Flowable BuildSegmentRules (Environment env, Globals globals) 
        {
            return env.lookupVariable(ProjectSymbols.Segment).apply(env.lookupVariable(ProjectSymbols.First).crossCons(env.lookupVariable(ProjectSymbols.MergeImports).apply(env.lookupVariable(ProjectSymbols.Rest).crossCons(env.lookupVariable(ProjectSymbols.Segment).apply(env.lookupVariable(ProjectSymbols.S1).crossAppend(env.lookupVariable(ProjectSymbols.S2).crossAppend((Compound) Compound.nil)), null, globals).crossCons((Compound) Compound.nil)), null, globals).crossAppend((Compound) Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Continuation dispatcher for every GenericInternalFunction and GenericPromise this class
        /// creates. Labels given to flatmap receive the frame as arg and unpack state as (rest of
        /// list, env, globals). The split-search promises (28, 26, 24, 22, 20, 12, 10, 8, 6, 0)
        /// ignore arg, unpack (position, iseg, startFrame, env, globals), and resume at
        /// position.cdr. Labels 34, 18 and 2 hold only globals.
        /// </summary>
        public override Flowable call (int label, object[] state, Sexp arg) 
        {
            // Returned only when label matches none of the cases.
            Flowable value = null;
            switch ((int)label)
            {
                
                case 34: 
                    // Labels 34, 18 and 2 serve apply's CallXOperator path. Each frame of the
                    // match stream is adjoined to this closure's env and a result is built from
                    // it. The adjoined environment passes through the static
                    // InternalFunction.addjoinresult, which is written here and read back on the
                    // next line.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    return BuildMatchRules(InternalFunction.addjoinresult, (Globals)state[((int) 0)]);
                case 33: 
                    // Typical flatmap continuation: the rest of the argument list comes from
                    // state[0], and the frame just produced arrives as arg.
                    return MatchLeadingLiteral(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 32: 
                    return BindSingleElement(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 31: 
                    return MatchSegmentArguments(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 30: 
                    return MatchSegmentBody(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 29: 
                    return MatchClosingEntry(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 28: 
                    // Split-search resumption. state[0] is where the last split succeeded, so the
                    // loop restarts one cell further on, from the frame that had no segment
                    // binding.
                    return MatchSegmentLoop(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));
                case 27: 
                    return MatchRepeatedFromStart(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 26: 
                    return MatchRepeatedLoop(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));
                case 25: 
                    return MatchRepeatedBindings(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 24: 
                    return MatchRepeatedGroup(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));
                case 23: 
                    return MatchRepeatedEntry(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 22: 
                    return MatchRepeatedCollect(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));
                case 21: 
                    return MatchRepeatedList(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 20: 
                    return MatchRepeatedSegments(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));
                case 19: 
                    return MatchRepeatedAtomList(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 18: 
                    // Same CallXOperator path as label 34, building with closureid 2's layout.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    return BuildRepeatedRules(InternalFunction.addjoinresult, (Globals)state[((int) 0)]);
                case 17: 
                    return MatchEllipsisLiteral(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 16: 
                    return MatchEllipsisSingle(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 15: 
                    return MatchEllipsisSegment(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 14: 
                    return MatchEllipsisArgument(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 13: 
                    return MatchEllipsisItemTail(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 12: 
                    return MatchEllipsisHeadBody(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));
                case 11: 
                    return MatchEllipsisHeadTail(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 10: 
                    return MatchEllipsisClauseGroup(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));
                case 9: 
                    return MatchEllipsisHeadCollect(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 8: 
                    return MatchEllipsisHeadRemainder(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));
                case 7: 
                    return MatchEllipsisTrailer(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 6: 
                    return MatchEllipsisClauseRest(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));
                case 5: 
                    return MatchEllipsisModifiers(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 4: 
                    // Label 4 differs from the other flatmap labels: state also carries iseg, and
                    // arg is the frame the modifier scan continues from.
                    return MatchEllipsisHeadBinding(((Compound) state[((int) 0)]), (Compound) state[((int) 1)], ((Frame) arg), ((Environment) state[((int) 2)]), ((Globals) state[((int) 3)]));
                case 3: 
                    // Label 3 handles a multi-valued IsString test: arg is one test value, and
                    // state[0] is the frame under test.
                    if (arg != Globals.FALSE) 
                    {
                        return (Flowable) state[((int) 0)];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    };
                case 2: 
                    // Same CallXOperator path, building closureid 0's Segment result.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    return BuildSegmentRules(InternalFunction.addjoinresult, (Globals)state[((int) 0)]);
                case 1: 
                    return MatchSegmentPrefixTail(((Compound) state[((int) 0)]), ((Frame) arg), ((Environment) state[((int) 1)]), ((Globals) state[((int) 2)]));
                case 0: 
                    return MatchSegmentPrefixLoop(((Compound) ((Compound) state[((int) 0)]).cdr), (Compound) state[((int) 1)], ((Frame) state[((int) 2)]), ((Environment) state[((int) 3)]), ((Globals) state[((int) 4)]));}
            // Reached only for a label with no case, and returns null.
            return value;
        }
        
        /// <summary>
        /// Chooses which of the four rules apply runs, 0 to 3. It is set by the constructor and
        /// copied by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the ClosureAtom base, and that inherited env is what the matchers and
        /// builders read. globals is not stored.
        /// </summary>
        public MatchClosure (int cid, Environment env, Globals globals)  : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. When a match is not called with
        /// CallXOperator, only its first frame is used, through result.getHead(). With
        /// CallXOperator, every frame is built lazily through labels 34, 18 or 2, giving a stream
        /// of results. Closureid 1 always uses the first frame.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) 
        {
            Flowable result = null;
            switch ((int)closureid)
            {
                case 3: 
                    if ((result = MatchPatternSequence(args, env, globals)) != KStream.theEmptyStream) 
                    {
                        if (exp != ProjectSymbols.CallXOperator) 
                        {
                            // Only the first solution is used, and later frames of the lazy stream
                            // are never forced.
                            return BuildMatchRules(env.adjoin((Frame) result.getHead()), globals);
                        }
                        else 
                        {
                            // Each frame is built separately, so every way the pattern fits gives
                            // its own result.
                            return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 34, new object[] {globals}));
                        };
                    };
                    break;
                
                case 2: 
                    if ((result = MatchEllipsisPattern(args, env, globals)) != KStream.theEmptyStream) 
                    {
                        if (exp != ProjectSymbols.CallXOperator) 
                        {
                            return BuildRepeatedRules(env.adjoin((Frame) result.getHead()), globals);
                        }
                        else 
                        {
                            return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 18, new object[] {globals}));
                        };
                    };
                    break;
                
                case 1: 
                    // A successful four-argument parse always returns a single frame, so using its
                    // head loses nothing.
                    if ((result = ParseFourPartPattern(args, env, globals)) != KStream.theEmptyStream) 
                    {
                        // The frame is adjoined so that Target1 can be looked up by name.
                        return LookupFirstPart(env.adjoin((Frame) result.getHead()), globals);
                    };
                    break;
                
                case 0: 
                    if ((result = MatchSegmentPrefix(args, env, globals)) != KStream.theEmptyStream) 
                    {
                        if (exp != ProjectSymbols.CallXOperator) 
                        {
                            return BuildSegmentRules(env.adjoin((Frame) result.getHead()), globals);
                        }
                        else 
                        {
                            return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] {globals}));
                        };
                    };
                    break;
            };
            // When nothing matched under CallXOperator, the caller gets the empty stream.
            // Otherwise a SymbolAtom exp is returned unchanged, and anything else raises
            // OutOfTheLanguageException.
            if (result == KStream.theEmptyStream) 
            {
                if (exp == ProjectSymbols.CallXOperator) 
                {
                    return KStream.theEmptyStream;
                } 
                else if (exp is SymbolAtom) 
                {
                    return exp;
                }
                else 
                {
                    throw new OutOfTheLanguageException(exp);
                };
            };
            return result;
        }
        
        
        /// <summary>
        /// The copy keeps closureid and is bound to the given env. globals is passed as null, which
        /// the constructor does not read.
        /// </summary>
        public override ClosureAtom getcopy (Environment env) 
        {
            return new MatchClosure(closureid, env, null);;
        }
    }
    
}
