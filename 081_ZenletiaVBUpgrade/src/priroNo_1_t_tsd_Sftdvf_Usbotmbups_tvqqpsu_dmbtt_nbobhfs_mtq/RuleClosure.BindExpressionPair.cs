/*
 * Holds the matching and result-building steps behind RuleClosure's four rules, each chosen by
 * closureid in apply. Each Bind or Match entry point takes the argument list, binds pattern
 * variables such as ScKey, MethodName, Types and Params into a fresh Frame, and returns that frame
 * on success or KStream.theEmptyStream on no match. apply then adjoins the frame to the closure
 * environment and calls the rule's body method (ApplyCrossCons, DefineGlobalsAndRun,
 * EvaluateMatchedSetup or ExpandRuleBody). Those methods look the bound variables up by symbol and
 * build the result by applying functions found in the environment. Segment variables are
 * SegmentAtom objects whose end moves forward as a loop consumes elements. When a type test yields
 * more than one frame, the loop hands the remaining work to call through a numbered continuation.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.kni;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq
{
public partial class RuleClosure : ClosureAtom
{
    /// <summary>
    /// Rule 3's pattern binds the first element to ScKey and the second to MemberName. The returned
    /// frame is itself the success value, and apply reads it back with getHead.
    /// </summary>
    public Flowable BindExpressionPair(Compound exp,
                             Environment env,
                             Globals globals)
    {
        Frame frame = PairFrame.nil;
        bool t0002;
        // Length() counts the elements, so (a b) matches while (a) or (a b c) fall through to the
        // empty stream.
        if(exp.Length() == 2)
        {
            frame = frame.addBinding(
                        new Binding(CompilerSymbols.ScKeySymbol,
                                    (Flowable)exp.car));
            exp = (Compound)exp.cdr;
            frame = frame.addBinding(
                        new Binding(CompilerSymbols.MemberNameSymbol,
                                    (Flowable)exp.car));
            exp = (Compound)exp.cdr;
            return frame;
        }
        return KStream.theEmptyStream;
    }


    /// <summary>
    /// Calls StringAppend with three arguments: GetLeftSide applied to ClassRefStr of ScKey, the
    /// DotText constant, and the bound MemberName. Read from the inside out, ClassRefStr runs first
    /// and its result is wrapped in a one-element list for GetLeftSide, whose result heads the
    /// argument list. Both variables must already be bound in env, which apply arranges by
    /// adjoining the frame from BindExpressionPair.
    /// </summary>
    public Flowable ApplyCrossCons(Environment env,
                            Globals globals)
    {
        return env.lookupVariable(CompilerSymbols.StringAppendSymbol)
                   .apply(
                      env.lookupVariable(CompilerSymbols.GetLeftSideSymbol)
                         .apply(
                            env.lookupVariable(CompilerSymbols.ClassRefStrSymbol)
                               .apply(
                                  env.lookupVariable(CompilerSymbols.ScKeySymbol)
                                     .crossCons(
                                          (Flowable)Compound.nil),
                                  null,
                                  globals)
                               .crossCons(
                                    (Flowable)Compound.nil),
                            null,
                            globals)
                         .crossCons(
                              ((Sexp)StringConstants.DotText)
                                 .crossCons(
                                      env.lookupVariable(CompilerSymbols.MemberNameSymbol)
                                         .crossCons(
                                              (Flowable)Compound.nil))),
                      null,
                      globals);
    }


    /// <summary>
    /// Matches exactly one argument: exp must be non-empty and its cdr empty, so (a) binds ScKey to
    /// a, while () and (a b) give the empty stream.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp,
                            Environment env,
                            Globals globals)
    {
        Frame frame = PairFrame.nil;
        bool t0002;
        if(exp != Compound.nil && exp.cdr == Compound.nil)
        {
            frame = frame.addBinding(
                        new Binding(CompilerSymbols.ScKeySymbol,
                                    (Flowable)exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
    }


    /// <summary>
    /// Runs a fixed sequence of side effects and then computes the result with EvaluateHeadFrame.
    /// ClassRefName is defined from the unwrapped ScKey string through GetFullClassName. ProjectId
    /// is defined from the same string plus the boolean returned by calling CurrentMigration with
    /// no arguments. Each step is forced with forceAllSolutions before the next, and the order
    /// matters: AddSupportCode reads ProjectId, and EvaluateHeadFrame reads ClassRefName.
    /// </summary>
    public Flowable DefineGlobalsAndRun(Environment env,
                            Globals globals)
    {
        ((Sexp)
         env.defineVariable(CompilerSymbols.ClassRefNameSymbol,
                            (Flowable)ImportUtils.wrapString(HelpersXMLWrapper.GetFullClassName(ImportUtils.unWrapAsString(
                              env.lookupVariable(CompilerSymbols.ScKeySymbol))))))
           .forceAllSolutions();
        ((Sexp)
         env.defineVariable(CompilerSymbols.ProjectIdSymbol,
                            (Flowable)ImportUtils.wrapString(HelpersXMLWrapper.GetProjectFromClass(ImportUtils.unWrapAsString(
                              env.lookupVariable(CompilerSymbols.ScKeySymbol)),
                              ImportUtils.unWrapAsBoolean(env.lookupVariable(CompilerSymbols.CurrentMigrationSymbol)
                                 .apply((Compound)Compound.nil,
                                        (Flowable)null,
                                        globals)))))).forceAllSolutions();
        // AddSupportCode is called for its effect with the one-element list (ProjectId), and its
        // forced result is discarded.
        env.lookupVariable(CompilerSymbols.AddSupportCodeSymbol)
           .apply(
              env.lookupVariable(CompilerSymbols.ProjectIdSymbol)
                 .crossCons(
                    (Flowable)Compound.nil),
              null,
              globals).forceAllSolutions();
        return EvaluateHeadFrame(env, globals);
    }


    public Flowable EvaluateHeadFrame(Environment env,
                            Globals globals)
    {
        // Only the head of ClassRefName's value is inspected, and both clauses below are tried
        // against that single expression.
        Sexp headsin = env.lookupVariable(CompilerSymbols.ClassRefNameSymbol).getHead();
        Flowable result = null;
        Frame frame = PairFrame.nil;

        bool t0002;
        // First clause: if the head is a string containing the BacktickChar constant, S1 is bound
        // to the characters before its first occurrence and String is applied to them. Example:
        // for the characters p q K r, where K equals BacktickChar, S1 covers p q and String
        // receives p and q as its arguments.
        t0002 = (result = MatchStringAtom(headsin, frame, env, globals)) !=
                         KStream.theEmptyStream;
        if(t0002)
        {
            // Only getHead is used, so the first split found wins, even though MatchSegmentPattern
            // also offers later splits lazily.
            env = env.adjoin((Frame)result.getHead());
            return (Flowable)
                   env.lookupVariable(CompilerSymbols.StringSymbol)
                      .apply(
                         env.lookupVariable(CompilerSymbols.S1Symbol)
                            .crossAppend((Flowable)Compound.nil),
                         null,
                         globals);
        }
        // Second clause: AddFrameBinding binds X to the head without any test, so a head that is
        // not a string with a BacktickChar comes back unchanged as X's value.
        t0002 = (result = AddFrameBinding(headsin, PairFrame.nil, env, globals)) !=
                          KStream.theEmptyStream;
        if(t0002)
        {
            env = env.adjoin((Frame)result.getHead());
            return (Flowable)
                   env.lookupVariable(CompilerSymbols.XSymbol);
        }

        throw new OutOfTheLanguageException((Flowable)StringConstants.MatchCaseText);
    }


    /// <summary>
    /// Unconditional match: binds X to expr in cframe and returns the extended frame.
    /// </summary>
    public Flowable AddFrameBinding(Sexp expr,
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        cframe = cframe.addBinding(
                   new Binding(CompilerSymbols.XSymbol, (Flowable)expr));
        return cframe;
    }


    /// <summary>
    /// Succeeds only for a StringAtom, which is turned into a list of characters so the list
    /// pattern in MatchSegmentPattern can scan it. Any other expression gives the empty stream.
    /// </summary>
    public Flowable MatchStringAtom(Sexp exp,
                            Frame cframe,
                            Environment env,
                            Globals globals)
    {
        if(exp is StringAtom)
        {
            return MatchCompound(((StringAtom)exp).toCharList(),
                            cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }


    /// <summary>
    /// Starts the segment match with both the segment start and the current position at the head of
    /// the list, so S1 begins empty.
    /// </summary>
    public Flowable MatchCompound(Compound exp,
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        return MatchSegmentPattern(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Finds a split of exp into S1, a BacktickChar, and S2. rests is bound as S1 before the loop
    /// and then stretched with setEnd as exp advances. Because the frame holds that same
    /// SegmentAtom, a successful MatchAfterLiteral returns a frame whose S1 ends just before the
    /// current element. oframe keeps the frame without S1, so a resumed search can bind a fresh
    /// segment.
    /// </summary>
    public Flowable MatchSegmentPattern(Compound exp,
                             Compound iseg,
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        Frame oframe = cframe;
        Flowable result = null;
        SegmentAtom rests = new SegmentAtom((Compound)iseg, (Compound)exp);

        cframe = cframe.addBinding(
                   new Binding(CompilerSymbols.S1Symbol, (Flowable)rests));

        // Each pass tests whether the current element is the literal; on a miss the element joins
        // S1 and the scan moves one step.
        while(exp != Compound.nil)
        {
            bool t0002;
            t0002 = (result = MatchAfterLiteral(exp, cframe, env, globals)) !=
                              KStream.theEmptyStream;
            if(t0002)
            {
                // On a hit this frame comes first in the stream. The promise with label 5 lets
                // call resume the scan after this literal from the original frame, yielding splits
                // at later occurrences only if the stream is forced further.
                return result.interleave((Forzable)
                          new GenericPromise(this, 5,
                                            new Object[] {
                                                exp,
                                                iseg,
                                                oframe,
                                                env,
                                                globals
                                            }));
            }
            exp = (Compound)exp.cdr;
            rests.setEnd(exp);
        }
        // Reached with exp empty, where MatchAfterLiteral finds no element and returns the empty
        // stream.
        return MatchAfterLiteral(exp, cframe, env, globals);
    }


    /// <summary>
    /// Requires the current element to be equalp to the BacktickChar constant, consumes it and
    /// binds the remainder as S2. An empty list or any other element gives the empty stream.
    /// </summary>
    public Flowable MatchAfterLiteral(Compound exp,
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        bool t0002;
        t0002 = exp != Compound.nil && exp.car.equalp((Sexp)StringConstants.BacktickChar);
        if(t0002)
        {
            exp = (Compound)exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        return BindSegmentRest(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds S2 to a SegmentAtom running from exp to the end of the list, so S2 takes every element
    /// after the literal, possibly none, and the extended frame is returned.
    /// </summary>
    public Flowable BindSegmentRest(Compound exp,
                            Compound iseg,
                            Frame cframe,
                            Environment env,
                            Globals globals)
    {
        return cframe = cframe.addBinding(
                         new Binding(CompilerSymbols.S2Symbol,
                                     (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
    }


    /// <summary>
    /// Rule 1's pattern needs at least one element and binds ScKey to the first. Every remaining
    /// element must then pass the RExpression type test, and together they are bound as Params.
    /// Example: (k e1 e2) binds ScKey to k and Params to e1 e2; if e2 fails the test the whole
    /// match is the empty stream.
    /// </summary>
    public Flowable MatchFirstElement(Compound exp,
                             Environment env,
                             Globals globals)
    {
        Frame frames = PairFrame.nil;
        bool t0002;
        t0002 = exp != Compound.nil;
        if(t0002)
        {
            frames = frames.addBinding(
                       new Binding(CompilerSymbols.ScKeySymbol,
                                   (Flowable)exp.car));
            exp = (Compound)exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        return MatchRepeatedElements(exp, exp, frames, env, globals);
    }


    /// <summary>
    /// rests is bound as Params and grows with setEnd after each element passes TestTypeMatch.
    /// oframe carries the frames returned by the tests, while cframe is the one holding the Params
    /// binding.
    /// </summary>
    public Flowable MatchRepeatedElements(Compound exp,
                            Compound iseg, // goes with exp
                            Frame cframe,
                            Environment env,
                            Globals globals)
    {
        Flowable result = null;
        Frame oframe = cframe;
        SegmentAtom rests = new SegmentAtom((Compound)iseg, (Compound)exp);

        cframe = cframe.addBinding(
                   new Binding(CompilerSymbols.ParamsSymbol, (Flowable)rests));

        while(exp != Compound.nil)
        {
            bool t0002;
            t0002 = (result = TestTypeMatch(exp.car, oframe, env, globals))
                              != KStream.theEmptyStream;
            if(t0002)
            {
                exp = (Compound)exp.cdr;
                // A single-frame result lets the loop continue in place. Several frames go to
                // flatmap with label 3, and call restarts this method on the remaining elements
                // once per frame. iseg is kept, so the new Params segment still starts at the
                // first parameter.
                t0002 = result.isSingletonStream();
                if(t0002)
                {
                    oframe = (Frame)result.getHead();
                }
                else
                {
                return result.flatmap(
                          (InternalFunction)new GenericInternalFunction(
                                               this,
                                               3,
                                               new Object[] {
                                                   exp,
                                                   iseg,
                                                   env,
                                                   globals
                                               }));
                }
            }
            else
            {
                // A failing element ends the loop, and CheckEmptyTail then fails because elements
                // remain, so one non-RExpression rejects the whole list.
                return CheckEmptyTail(exp, cframe, env, globals);
            }
            rests.setEnd(exp);
        }
        return CheckEmptyTail(exp, cframe, env, globals);
    }


    /// <summary>
    /// Returns the given frame unchanged when AMHelper.isType accepts exp as an RExpression in env,
    /// else the empty stream.
    /// </summary>
    public Flowable TestTypeMatch(Sexp exp,
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        if(!AMHelper.isType(CompilerSymbols.RExpressionSymbol,
                            exp, env, globals))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }


    /// <summary>
    /// Succeeds with cframe only when the whole list was consumed.
    /// </summary>
    public Flowable CheckEmptyTail(Compound exp,
                            Frame cframe,
                            Environment env,
                            Globals globals)
    {
        if(exp == Compound.nil)
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }


    /// <summary>
    /// Shared entry for rule 1's body, used by apply directly and by call under label 4.
    /// </summary>
    public Flowable EvaluateMatchedSetup(Environment env,
                             Globals globals)
    {
        return EvaluateTemplate(env, globals);
    }


    /// <summary>
    /// Computes rule 1's result. GetClassRef is applied to (ScKey), and the head of its result must
    /// be an IdKeyword form with exactly one argument, which is bound to Name. ConstructorKeyword
    /// is then applied to (Name). If the shape does not match, Compound.nil is returned rather than
    /// the empty stream.
    /// </summary>
    public Flowable EvaluateTemplate(Environment env,
                             Globals globals)
    {
        Sexp heade = env.lookupVariable(CompilerSymbols.GetClassRefSymbol)
                        .apply(
                           env.lookupVariable(CompilerSymbols.ScKeySymbol)
                              .crossCons(
                                    (Flowable)Compound.nil),
                           null,
                           globals).getHead();
        Flowable result = null;
        Frame frame = PairFrame.nil;
        bool t0002;

        t0002 = (result = MatchFunctor(heade, frame, env, globals)) !=
                          KStream.theEmptyStream;
        if(t0002)
        {
            env = env.adjoin((Frame)result.getHead());
            return (Flowable)
                   env.lookupVariable(CompilerSymbols.ConstructorKeywordSymbol)
                      .apply(
                         env.lookupVariable(CompilerSymbols.NameSymbol)
                            .crossCons((Flowable)Compound.nil),
                         null,
                         globals);
        }

        result = PairFrame.nil;
        return Compound.nil;
    }


    /// <summary>
    /// wfeFunctorCheckExpression gives null when exp is not headed by IdKeyword; otherwise the cdr
    /// of the returned compound holds the arguments.
    /// </summary>
    public Flowable MatchFunctor(Sexp exp,
                            Frame cframe,
                            Environment env,
                            Globals globals)
    {
        bool t8142;
        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CompilerSymbols.IdKeywordSymbol)) != null)
        {
            return MatchFunctorArgument(((Compound)exp).cdr,
                            cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }


    /// <summary>
    /// Requires exactly one argument and binds it to Name; zero, two or more arguments give the
    /// empty stream.
    /// </summary>
    public Flowable MatchFunctorArgument(Compound exp,
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        bool t8157;
        if(exp != Compound.nil && exp.cdr == Compound.nil)
        {
            cframe = cframe.addBinding(
                       new Binding(CompilerSymbols.NameSymbol, (Flowable)exp.car));
            return cframe;
        }
        return KStream.theEmptyStream;
    }


    /// <summary>
    /// Rule 0's pattern needs at least two elements, binding ScKey and MethodName, and then splits
    /// the rest into Types and Params. Example: in (k m T1 T2 e1), if T1 and T2 pass the RType test
    /// and e1 does not, Types is T1 T2 and Params is e1, provided e1 passes the RExpression test.
    /// </summary>
    public Flowable MatchTwoElements(Compound exp,
                            Environment env,
                            Globals globals)
    {
        Frame frames = PairFrame.nil;
        bool t0002;
        t0002 = exp != Compound.nil;
        if(t0002)
        {
            frames = frames.addBinding(
                       new Binding(CompilerSymbols.ScKeySymbol,
                                   (Flowable)exp.car));
            exp = (Compound)exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        t0002 = exp != Compound.nil;
        if(t0002)
        {
            frames = frames.addBinding(
                       new Binding(CompilerSymbols.MethodNameSymbol,
                                   (Flowable)exp.car));
            exp = (Compound)exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        return MatchSequence(exp, exp, frames, env, globals);
    }


    /// <summary>
    /// Binds Types to the longest leading run of elements that pass TestTypeAtom. At the first
    /// failing element, or at the end, MatchRest takes over with cframe. Its Types segment stops
    /// just before that element because setEnd runs after each accepted element.
    /// </summary>
    public Flowable MatchSequence(Compound exp,
                             Compound iseg,
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        Flowable result = null;
        Frame oframe = cframe;
        SegmentAtom rests = new SegmentAtom((Compound)iseg, (Compound)exp);

        cframe = cframe.addBinding(
                   new Binding(CompilerSymbols.TypesSymbol, (Flowable)rests));

        while(exp != Compound.nil)
        {
            bool t0002;
            t0002 = (result = TestTypeAtom(exp.car, oframe, env, globals))
                              != KStream.theEmptyStream;
            if(t0002)
            {
                exp = (Compound)exp.cdr;
                // When the test yields several frames, flatmap with label 1 makes call re-enter
                // here with the advanced exp and the original iseg.
                t0002 = result.isSingletonStream();
                if(t0002)
                {
                    oframe = (Frame)result.getHead();
                }
                else
                {
                return result.flatmap(
                          (InternalFunction)new GenericInternalFunction(
                                               this,
                                               1,
                                               new Object[] {
                                                   exp,
                                                   iseg,
                                                   env,
                                                   globals
                                               }));
                }
            }
            else
            {
                // Here a failed test does not fail the match; it marks where Types ends and Params
                // begins.
                return MatchRest(exp, cframe, env, globals);
            }
            rests.setEnd(exp);
        }
        return MatchRest(exp, cframe, env, globals);
    }


    /// <summary>
    /// Accepts exp into the Types run when AMHelper.isType reports it as an RType, returning the
    /// frame unchanged.
    /// </summary>
    public Flowable TestTypeAtom(Sexp exp,
                            Frame cframe,
                            Environment env,
                            Globals globals)
    {
        if(!AMHelper.isType(CompilerSymbols.RTypeSymbol,
                            exp, env, globals))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }


    /// <summary>
    /// Starts Params at the current position, so the Params segment begins where Types ended.
    /// </summary>
    public Flowable MatchRest(Compound exp,
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        return MatchElements(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Params to all remaining elements and requires each to pass TestTypeElement.
    /// Multi-frame results resume through call with label 0. A failed element makes CheckNilTail
    /// reject the match because elements remain.
    /// </summary>
    public Flowable MatchElements(Compound exp,
                             Compound iseg, /* Goes with exp. */
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        Flowable result = null;
        Frame oframe = cframe;
        SegmentAtom rests = new SegmentAtom((Compound)iseg, (Compound)exp);

        cframe = cframe.addBinding(
                   new Binding(CompilerSymbols.ParamsSymbol, (Flowable)rests));

        while(exp != Compound.nil)
        {
            bool t0002;
            t0002 = (result = TestTypeElement(exp.car, oframe, env, globals))
                              != KStream.theEmptyStream;
            if(t0002)
            {
                exp = (Compound)exp.cdr;
                t0002 = result.isSingletonStream();
                if(t0002)
                {
                    oframe = (Frame)result.getHead();
                }
                else
                {
                return result.flatmap(
                          (InternalFunction)new GenericInternalFunction(
                                               this,
                                               0,
                                               new Object[] {
                                                   exp,
                                                   iseg,
                                                   env,
                                                   globals
                                               }));
                }
            }
            else
            {
                return CheckNilTail(exp, cframe, env, globals);
            }
            rests.setEnd(exp);
        }
        return CheckNilTail(exp, cframe, env, globals);
    }


    /// <summary>
    /// Accepts exp as a parameter when AMHelper.isType reports it as an RExpression.
    /// </summary>
    public Flowable TestTypeElement(Sexp exp,
                            Frame cframe,
                            Environment env,
                            Globals globals)
    {
        if(!AMHelper.isType(CompilerSymbols.RExpressionSymbol,
                            exp, env, globals))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }


    /// <summary>
    /// Final check for MatchElements: succeeds only when no elements remain.
    /// </summary>
    public Flowable CheckNilTail(Compound exp,
                             Frame cframe,
                             Environment env,
                             Globals globals)
    {
        if(exp == Compound.nil)
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }


    /// <summary>
    /// Builds rule 0's result as Funcall applied to a Dot expression followed by the Params
    /// elements. The Dot expression combines GetClassRef of ScKey with GenericId applied to
    /// MethodName followed by the Types elements. crossAppend places each element of a segment
    /// variable in the argument list, while crossCons adds a single value.
    /// </summary>
    public Flowable ExpandRuleBody(Environment env,
                            Globals globals)
    {
        return
          env.lookupVariable(CompilerSymbols.FuncallKeywordSymbol)
             .apply(
                env.lookupVariable(CompilerSymbols.DotKeywordSymbol)
                   .apply(
                      env.lookupVariable(CompilerSymbols.GetClassRefSymbol)
                         .apply(
                            env.lookupVariable(CompilerSymbols.ScKeySymbol)
                               .crossCons(
                                  (Flowable)Compound.nil),
                            null,
                            globals)
                         .crossCons(
                              env.lookupVariable(CompilerSymbols.GenericIdKeywordSymbol)
                                 .apply(
                                    env.lookupVariable(CompilerSymbols.MethodNameSymbol)
                                       .crossCons(
                                          env.lookupVariable(CompilerSymbols.TypesSymbol)
                                             .crossAppend(
                                                 (Flowable)Compound.nil)),
                                    null,
                                    globals)
                                 .crossCons(
                                      (Flowable)Compound.nil)),
                      null,
                      globals)
                   .crossCons(
                        env.lookupVariable(CompilerSymbols.ParamsSymbol)
                           .crossAppend(
                                (Flowable)Compound.nil)),
                null,
                globals);
    }
}
}
