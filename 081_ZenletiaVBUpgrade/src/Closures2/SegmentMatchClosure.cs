/*
 * Matches a call's argument list against fixed patterns and, on success, builds a replacement call
 * in an environment extended with the bindings it found. Each instance gets a closureid at
 * construction, and apply uses it to pick one of three rules: a string ending in a fixed
 * five-element tail, a string ending in a fixed nine-element tail, or any single argument bound to
 * PathSymbol. The two string rules turn the string into a character list and grow a segment from
 * its start, bound to S1Symbol, until the remaining suffix equals the tail. Further matches are
 * produced lazily through promises and internal functions that re-enter through call with a
 * numeric label and a state array, so the labels and array layouts used in MatchSegmentPattern,
 * MatchNineSegments, apply and call must stay in step.
 */
using System;
namespace Zenletia.VBUpgrade.Closures2
{
    [Serializable]
    public  class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry point for the five-element rule (closureid 2). The test accepts only a list with
        /// exactly one argument: ("abcd") goes on to MatchString, while () or ("a" "b") gives the
        /// empty stream. Matching starts from the empty PairFrame.nil, so the only binding in a
        /// result is the one the segment search adds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirst( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return  MatchString(exp.car,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a StringAtom can match. Any other single argument, such as a symbol or a number,
        /// yields the empty stream, which apply then treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchString( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                // The string is passed on as a list of its characters, so the pattern tests below
                // walk it one character at a time.
                return  MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The character list is passed twice: once as the suffix still to be tested and once as
        /// the fixed start of the segment. Because both are the same list, the segment begins
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return  MatchSegmentPattern(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Searches for a split of the character list where everything before exp is the segment
        /// and exp itself satisfies MatchQuadPattern. seg spans from iseg up to exp and is bound to
        /// S1Symbol once, before the loop. Each failed try moves exp one element on and calls
        /// setEnd, so the same segment grows by one character rather than being rebound. cf keeps
        /// the frame from before that binding, so a resumed search starts without it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S1Symbol, seg));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // On the first suffix that matches, the frame is returned at once and the rest of
                // the search is deferred. Label 2 makes call re-enter this method with exp.cdr,
                // iseg and cf, so the retried segment is one character longer than the one just
                // matched. For example, with eight characters whose last five fit the tail,
                // suffixes of length 8, 7 and 6 fail, the match comes at 5 with S1 holding three
                // characters, and the retry only sees shorter suffixes.
                if ((t = MatchQuadPattern(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return  t.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 2, new object[] { exp, iseg, cf, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Reached only when every non-empty suffix has failed. The final try passes the empty
            // list, with the segment then covering the whole character list.
            return MatchQuadPattern(exp,cframe,env,globals);
        }

        /// <summary>
        /// Succeeds only when exp has exactly five elements that are equal under equalp, in order,
        /// to m3796, z13797, m3798, z13799 and z13823. Each step checks the head and moves to the
        /// tail, and the first mismatch returns the empty stream. On success, cframe with its
        /// S1Symbol binding is returned directly as the Flowable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuadPattern( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length test comes first, so the five head-and-tail steps below never run past
            // the end of the list.
            if (exp.Length() == 5)
            {
                if ( !exp.car.equalp( PatternSymbols.m3796 ))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    if ( !exp.car.equalp( PatternSymbols.z13797 ))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        if ( !exp.car.equalp( PatternSymbols.m3798 ))
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            exp = exp.cdr;
                            if ( !exp.car.equalp( PatternSymbols.z13799 ))
                            {
                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                            else
                            {
                                exp = exp.cdr;
                                if ( !exp.car.equalp( PatternSymbols.z13823 ))
                                {
                                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                }
                                else
                                {
                                    exp = exp.cdr;
                                    return cframe;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the replacement for a five-element match, with env already holding the matched
        /// frame. The value of S1Symbol (the leading segment) is followed by m3796, z13797, m3798
        /// and z13799, which leaves out the z13823 that ended the match. That list becomes the
        /// argument list of the function bound to StringSymbol. Its result, wrapped in a
        /// one-element list, becomes the argument list of the function bound to
        /// GetOriginalFileNameSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQuadResult( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return  env.lookupVariable( Symbols.GetOriginalFileNameSymbol ).apply(env.lookupVariable( Symbols.StringSymbol ).apply(env.lookupVariable( Symbols.S1Symbol ).crossAppend((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.m3796).crossCons((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.z13797).crossCons((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.m3798).crossCons((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.z13799).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
        }

        /// <summary>
        /// Entry point for the nine-element rule (closureid 1). It uses the same one-argument test
        /// as MatchFirst: anything other than a list of exactly one element gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return  MatchSegmentString(exp.car,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// As in MatchString, only a StringAtom can match, and its characters go on to the
        /// nine-element segment search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentString( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return  MatchSegmentCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The start and the suffix are the same list, so the segment bound to S1Symbol starts
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCharList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return  MatchNineSegments(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Runs the same segment search as MatchSegmentPattern, but tests each suffix with
        /// MatchNinePattern and defers the retry under label 0. For example, with a
        /// twelve-character string whose last nine characters fit, suffixes of length 12, 11 and 10
        /// fail, and the match comes at 9 with S1 holding three characters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNineSegments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.S1Symbol, seg));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((t = MatchNinePattern(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // cf, not cframe, goes into the state array. When call resumes this search
                    // with exp.cdr, it binds a new SegmentAtom to a frame that does not already
                    // hold one.
                    return  t.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this , 0, new object[] { exp, iseg, cf, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Handles the case where no non-empty suffix matched by testing the empty list as the
            // last suffix.
            return MatchNinePattern(exp,cframe,env,globals);
        }

        /// <summary>
        /// Succeeds only for a list of exactly nine elements equal under equalp, in order, to
        /// m3796, m3798, z13803, m3804, z13805, m3804, z13799, m3806 and z13807, so m3804 is
        /// expected at both the fourth and the sixth place. As in MatchQuadPattern, a match returns
        /// cframe itself and any mismatch returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinePattern( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 9)
            {
                if ( !exp.car.equalp( PatternSymbols.m3796 ))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    if ( !exp.car.equalp( PatternSymbols.m3798 ))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        if ( !exp.car.equalp( PatternSymbols.z13803 ))
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            exp = exp.cdr;
                            if ( !exp.car.equalp( PatternSymbols.m3804 ))
                            {
                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                            else
                            {
                                exp = exp.cdr;
                                if ( !exp.car.equalp( PatternSymbols.z13805 ))
                                {
                                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                }
                                else
                                {
                                    exp = exp.cdr;
                                    if ( !exp.car.equalp( PatternSymbols.m3804 ))
                                    {
                                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                    }
                                    else
                                    {
                                        exp = exp.cdr;
                                        if ( !exp.car.equalp( PatternSymbols.z13799 ))
                                        {
                                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                        }
                                        else
                                        {
                                            exp = exp.cdr;
                                            if ( !exp.car.equalp( PatternSymbols.m3806 ))
                                            {
                                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                            }
                                            else
                                            {
                                                exp = exp.cdr;
                                                if ( !exp.car.equalp( PatternSymbols.z13807 ))
                                                {
                                                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                }
                                                else
                                                {
                                                    exp = exp.cdr;
                                                    return cframe;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the same call as BuildQuadResult: the S1Symbol segment followed by m3796, z13797,
        /// m3798 and z13799, passed through the StringSymbol function and then, as a one-element
        /// list, to the GetOriginalFileNameSymbol function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNineResult( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return  env.lookupVariable( Symbols.GetOriginalFileNameSymbol ).apply(env.lookupVariable( Symbols.StringSymbol ).apply(env.lookupVariable( Symbols.S1Symbol ).crossAppend((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.m3796).crossCons((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.z13797).crossCons((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.m3798).crossCons((( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.z13799).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
        }

        /// <summary>
        /// Entry point for the bind rule (closureid 0). It accepts any single argument, not only
        /// strings: ("x") yields a frame binding PathSymbol to "x", while () or two or more
        /// arguments give the empty stream. No search takes place, so at most one frame is
        /// produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindOne( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.PathSymbol, exp.car));
                return  cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds a call to QualaraProjectInfoGetOriginalFileName. Its first argument is the result of
        /// calling GetProject with no arguments, and its second is the bound path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindResult( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The GetProjectSymbol function is applied to the empty list, so it receives no
            // arguments. env is the environment apply builds by adjoining the frame from
            // MatchBindOne, and that frame is where PathSymbol gets its value.
            return  env.lookupVariable( Symbols.QualaraProjectInfoGetOriginalFileNameSymbol ).apply(env.lookupVariable( Symbols.GetProjectSymbol ).apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable( Symbols.PathSymbol ).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }

        /// <summary>
        /// Set by the constructor and not changed anywhere shown. apply reads it to pick the rule:
        /// 2 for the five-element string tail, 1 for the nine-element tail, and 0 for binding one
        /// argument to PathSymbol.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored. Only env goes to the base ClosureAtom, and apply and
        /// call read it through the inherited env.
        /// </summary>
        public SegmentMatchClosure( int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Resumes work deferred by this closure. Labels 0 and 2 take the five-slot state of a
        /// segment search (exp, iseg, cf, env, globals) and continue it one element further by
        /// passing exp.cdr. Labels 1 and 3 are the per-frame functions from the flatmap in apply:
        /// the head of arg is a matched frame, state[0] holds globals, and the frame is adjoined to
        /// env before the result builder runs. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch(label)
            {
                case 3:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before being passed on, so that shared field
                    // holds the environment of the most recently handled frame.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = BuildQuadResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 2:
                    // state[0] is the suffix that just matched, and taking its cdr makes the next
                    // segment one element longer.
                    res = MatchSegmentPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 1:
                    // Works like label 3 but builds with BuildNineResult, for frames that come
                    // from the nine-element rule.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = BuildNineResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    res = MatchNineSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
            }
            return res;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. When exp is CallXOperatorSymbol, the string
        /// rules map over every frame in the match stream through call with label 3 or 1, so each
        /// split found produces a result. Otherwise only the first frame, t.getHead(), is used and
        /// one result is built. The bind rule always builds a single result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
            switch(closureid)
            {
                case 2:
                    t = MatchFirst(args,env,globals);
                    if (t != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Any exp other than CallXOperatorSymbol takes this branch, and only the
                        // head of t is read, so the deferred matches after the first are not
                        // requested here.
                        if (exp != Symbols.CallXOperatorSymbol)
                        {
                            res = BuildQuadResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)t.getHead()),globals);
                        }
                        else
                        {
                            // The internal function carries only globals in its state; each
                            // matched frame reaches it later as arg.
                            res = t.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this , 3, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    t = MatchFirstSegment(args,env,globals);
                    if (t != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperatorSymbol)
                        {
                            res = BuildNineResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)t.getHead()),globals);
                        }
                        else
                        {
                            res = t.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this , 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    t = MatchBindOne(args,env,globals);
                    if (t != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = BuildBindResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)t.getHead()),globals);
                    }
                    break;
            }
            // When there is no match, CallXOperatorSymbol gets the empty stream, a symbol in exp
            // is returned unchanged, and any other exp raises OutOfTheLanguageException. A
            // closureid outside 0 to 2 leaves t null, so this block is skipped and null is
            // returned.
            if (t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperatorSymbol)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return res;
        }

        /// <summary>
        /// The copy keeps closureid, so it applies the same rule, but it is tied to the given env.
        /// Passing null for globals makes no difference because the constructor does not use that
        /// argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SegmentMatchClosure(this.closureid, env, null);
        }
    }
}
