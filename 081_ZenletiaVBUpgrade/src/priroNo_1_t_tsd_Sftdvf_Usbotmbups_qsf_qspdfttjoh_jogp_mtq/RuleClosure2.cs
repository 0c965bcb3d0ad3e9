/*
 * Runs six rules held as closures, one per closureid, each matching its arguments against a fixed
 * pattern and, on a match, running a body in the closure's environment extended with the bound
 * names. One rule loops over elements taken from ByrefGraph and uses two other rules as the loop's
 * steps. Another splits a string at SeparatorChar into PrjChars, MethodChars and ParamChars and
 * passes parts to PpinfoByrefConvertParamToByval2. A fourth rewrites a method's argument info in
 * SymbolTable so the named parameter carries a Byval element, and a fifth reports a name with
 * InvalidNameMessage. Matchers return a Frame for one solution, KStream.theEmptyStream for none,
 * or a lazy stream combined with flatmap and interleave; steps waiting on such a stream are packed
 * into GenericInternalFunction or GenericPromise objects with a numeric label and a state array,
 * and call sends each label back to the matcher that continues.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
    /// <summary>
    /// A closure whose behaviour is chosen by closureid; apply is the entry point when it is called
    /// as a function, and call is the re-entry point for the deferred matching steps created by the
    /// matchers below.
    /// </summary>
    [Serializable()]
    public class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Pattern for closure 3: accepts exactly one argument and binds it to TargetDirectoryName
        /// in a fresh frame; zero, two or more arguments give theEmptyStream, which apply treats as
        /// no match.
        /// </summary>
        public Flowable MakeSingleBinding(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.TargetDirectoryName, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 3. The order matters: ByrefParamToByval is defined in this environment
        /// before closures 4 and 5 are built on the same env, so closure 4 can store into it with
        /// setVariable and closure 5 can read it. Each step is forced with forceAllSolutions so its
        /// side effects happen now, and nil is returned rather than a value.
        /// </summary>
        public Flowable ProcessDefinition(Environment env, Globals globals)
        {
            // Sends ProcessResults with no arguments to the object held in ByrefGraph; the
            // returned value is not used.
            MUtils.the_sexecuting(Symbols.ProcessResults, (Sexp)env.lookupVariable(Symbols.ByrefGraph)).apply(Compound.nil, null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.ByrefParamToByval, (Flowable)Constants.NoElement)).forceAllSolutions();
            // Hands DoWhile a two-element list: closure 4, which fetches the next element and
            // answers whether one remains, then closure 5, which passes that element on to
            // PpinfoByrefConvertParamToByval.
            env.lookupVariable(Symbols.DoWhile).apply(new RuleClosure2(4, env, globals).crossCons(new RuleClosure2(5, env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return Compound.nil;
        }

        /// <summary>
        /// Body of closure 5: calls PpinfoByrefConvertParamToByval with the single value currently
        /// in ByrefParamToByval, as last stored by closure 4.
        /// </summary>
        public Flowable ApplyStoredValue(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PpinfoByrefConvertParamToByval).apply(env.lookupVariable(Symbols.ByrefParamToByval).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Body of closure 4, a test with a side effect: it first stores the result of
        /// GetNextUnmarkedElement on ByrefGraph into the shared ByrefParamToByval, then answers
        /// FALSE when that value equals NoElement under IsEqual and TRUE otherwise.
        /// </summary>
        public Flowable EvaluateNegation(Environment env, Globals globals)
        {
            env.setVariable(Symbols.ByrefParamToByval, MUtils.the_sexecuting(Symbols.GetNextUnmarkedElement, (Sexp)env.lookupVariable(Symbols.ByrefGraph)).apply(Compound.nil, null, globals)).forceAllSolutions();
            // Only the head of IsEqual's result is inspected; any head other than Globals.FALSE
            // counts as equal and turns the answer into FALSE.
            Flowable _tmp0; if ((env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.ByrefParamToByval).crossCons(((Sexp)Constants.NoElement).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) { _tmp0 = Globals.FALSE; } else { _tmp0 = Globals.TRUE; };
            return _tmp0;
        }

        /// <summary>
        /// Pattern for closure 2: exactly one argument, which must be a StringAtom; its characters
        /// are split by the matcher chain below. Writing S for SeparatorChar, chars a b S c S d
        /// give PrjChars a b, MethodChars c, ParamChars d, and a S b S c S d gives PrjChars a,
        /// MethodChars b S c, ParamChars d. A string that starts or ends with S, or has fewer than
        /// two S, gives theEmptyStream.
        /// </summary>
        public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return this.MatchStringAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Any argument that is not a StringAtom fails here; toCharList turns the string into the
        /// list of character atoms the matchers walk.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchCharSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts PrjChars: the first character must not be SeparatorChar, and an empty string
        /// fails. On success the continuation labelled 12 calls MatchSegmentAtoms with the rest of
        /// the list and with exp itself as segment start, so PrjChars includes this first
        /// character.
        /// </summary>
        public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = this.RequireMatchFrame(exp.car, cframe, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 12, new Object[] {exp.cdr, exp, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Extends PrjChars greedily: the SegmentAtom bound in cframe runs from iseg up to, but not
        /// including, exp. It stops at the first SeparatorChar or at the end of the list and hands
        /// over to MatchTail without retrying shorter runs. Character tests run against
        /// _savedcframe, while cframe keeps the PrjChars binding added before the loop.
        /// </summary>
        public Flowable MatchSegmentAtoms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame _savedcframe = cframe;
            SegmentAtom _iseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.PrjChars, _iseg));
            while (exp != Compound.nil)
            {
                if ((result = this.RequireMatch(exp.car, _savedcframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single frame lets the loop continue; a stream of frames is handed to label
                    // 11, which re-enters this method for each frame with the already advanced
                    // exp.
                    if ((result.isSingletonStream()))
                    {
                        _savedcframe = (Frame)(result.getHead());
                    }
                    else
                    {
                        return result.flatmap(new GenericInternalFunction(this, 11, new Object[] {exp, iseg, env, globals}));
                    }
                    
                }
                else
                {
                    // A SeparatorChar ends the run; MatchTail must consume it.
                    return this.MatchTail(exp, cframe, env, globals);
                }
                
                // This SegmentAtom object is already bound in cframe, so moving its end here
                // changes the PrjChars value that MatchTail and later steps see.
                _iseg.setEnd(exp);
            }
            
            // Reaching the end of the list means no separator follows PrjChars, so MatchTail
            // returns theEmptyStream.
            return this.MatchTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Negation test: returns cframe unchanged when exp is not SeparatorChar and fails when
        /// MatchEmptyAtom accepts it.
        /// </summary>
        public Flowable RequireMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((this.MatchEmptyAtom(exp, cframe, env, globals) != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Same negation as RequireMatch, built on MatchEmptySexp; used for the first character of
        /// PrjChars.
        /// </summary>
        public Flowable RequireMatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((this.MatchEmptySexp(exp, cframe, env, globals) != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Consumes the SeparatorChar that ended PrjChars; anything else, including the end of the
        /// list, fails. MethodChars starts right after the separator, so exp is passed as both
        /// position and segment start.
        /// </summary>
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.car.equalp((Sexp)Constants.SeparatorChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            return this.MatchSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds MethodChars lazily, shortest first: at each length MatchRest checks that a
        /// SeparatorChar and a valid ParamChars follow. Because ParamChars may hold no separator
        /// and must reach the end, only the string's last separator can succeed, and MethodChars
        /// may itself be empty or contain separators. In a b S c S d, MethodChars empty fails on c,
        /// then MethodChars c succeeds.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame _savedcframe = cframe;
            Flowable result = null;
            SegmentAtom _iseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.MethodChars, _iseg));
            while (exp != Compound.nil)
            {
                if ((result = this.MatchRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The first success is returned interleaved with a promise, label 10, that
                    // resumes the search one element further from _savedcframe, the frame without
                    // this MethodChars binding, using a fresh SegmentAtom.
                    return result.interleave(new GenericPromise(this, 10, new Object[] {exp, iseg, _savedcframe, env, globals}));
                }
                
                exp = exp.cdr;
                _iseg.setEnd(exp);
            }
            
            // After the loop exp is nil, so MatchRest fails here and the search ends.
            return this.MatchRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires SeparatorChar followed by at least one character that is not SeparatorChar; the
        /// continuation labelled 9 calls MatchSegmentSequence with the characters after it and with
        /// exp as segment start, so ParamChars begins with that character.
        /// </summary>
        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.car.equalp((Sexp)Constants.SeparatorChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            if ((exp != Compound.nil))
            {
                Flowable result = this.RequireMatchItem(exp.car, cframe, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 9, new Object[] {exp.cdr, exp, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Extends ParamChars greedily over non-separator characters, with the same segment and
        /// frame handling as MatchSegmentAtoms and label 8 for streamed results. A SeparatorChar
        /// found here leads to MatchEnd with a non-empty list, which fails, so ParamChars must run
        /// to the end of the string.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame _savedcframe = cframe;
            SegmentAtom _iseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.ParamChars, _iseg));
            while (exp != Compound.nil)
            {
                if ((result = this.RequireMatchElement(exp.car, _savedcframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if ((result.isSingletonStream()))
                    {
                        _savedcframe = (Frame)(result.getHead());
                    }
                    else
                    {
                        return result.flatmap(new GenericInternalFunction(this, 8, new Object[] {exp, iseg, env, globals}));
                    }
                    
                }
                else
                {
                    return this.MatchEnd(exp, cframe, env, globals);
                }
                
                _iseg.setEnd(exp);
            }
            
            return this.MatchEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Negation built on MatchEmptyMarker: cframe when exp is not SeparatorChar, theEmptyStream
        /// when it is.
        /// </summary>
        public Flowable RequireMatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((this.MatchEmptyMarker(exp, cframe, env, globals) != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Negation built on MatchEmptyTerm, applied to the first ParamChars character.
        /// </summary>
        public Flowable RequireMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((this.MatchEmptyTerm(exp, cframe, env, globals) != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Accepts only the end of the list; the returned frame carries the PrjChars, MethodChars
        /// and ParamChars bindings built so far.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Succeeds with cframe only when exp equals SeparatorChar under equalp;
        /// RequireMatchElement inverts it.
        /// </summary>
        public Flowable MatchEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp((Sexp)Constants.SeparatorChar)))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Same equalp test against SeparatorChar; RequireMatchItem inverts it.
        /// </summary>
        public Flowable MatchEmptyTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp((Sexp)Constants.SeparatorChar)))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Same equalp test against SeparatorChar; RequireMatch inverts it.
        /// </summary>
        public Flowable MatchEmptyAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp((Sexp)Constants.SeparatorChar)))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Same equalp test against SeparatorChar; RequireMatchFrame inverts it.
        /// </summary>
        public Flowable MatchEmptySexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp((Sexp)Constants.SeparatorChar)))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Body of closure 2, reached from apply for the first split or from label 13 for every
        /// split.
        /// </summary>
        public Flowable EvaluateRule(Environment env, Globals globals)
        {
            return this.ExecuteRuleBody(env, globals);
        }

        /// <summary>
        /// Tries two cases in order. If the string built from PrjChars equals CurrentProjectName,
        /// PpinfoByrefConvertParamToByval2 gets the strings of MethodChars and ParamChars.
        /// Otherwise, if SegmentIncludes accepts it with UserLibraries, the first string is
        /// PrjChars, SeparatorChar and MethodChars joined. If neither holds, nothing is called and
        /// nil is returned. With PrjChars a b, MethodChars c, ParamChars d, the second case passes
        /// the strings of a b S c and d.
        /// </summary>
        public Flowable ExecuteRuleBody(Environment env, Globals globals)
        {
            // StringTag receives the PrjChars characters spliced in as separate arguments; only
            // the head of its result is kept.
            Sexp matchresult = env.lookupVariable(Symbols.StringTag).apply(env.lookupVariable(Symbols.PrjChars).crossAppend(Compound.nil), null, globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = this.ResolveAlternativeOutcome(this.BindCandidateValue(matchresult, cframe, env, globals), env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame from the guard is used to extend the environment.
                env = env.adjoin((Frame)(result.getHead()));
                return env.lookupVariable(Symbols.PpinfoByrefConvertParamToByval2).apply(env.lookupVariable(Symbols.StringTag).apply(env.lookupVariable(Symbols.MethodChars).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.StringTag).apply(env.lookupVariable(Symbols.ParamChars).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            
            if ((result = this.ResolveMatchOutcome(this.BindMatchedValue(matchresult, cframe, env, globals), env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(result.getHead()));
                return env.lookupVariable(Symbols.PpinfoByrefConvertParamToByval2).apply(env.lookupVariable(Symbols.StringTag).apply(env.lookupVariable(Symbols.PrjChars).crossAppend(((Sexp)Constants.SeparatorChar).crossCons(env.lookupVariable(Symbols.MethodChars).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.StringTag).apply(env.lookupVariable(Symbols.ParamChars).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                return Compound.nil;
            }
            
        }

        /// <summary>
        /// Guard: runs CheckOutcomeCondition in env extended with the candidate frame and keeps
        /// that frame only for results other than Globals.FALSE. An empty result fails, a single
        /// result is tested directly, and a stream is filtered through label 7, which yields the
        /// frame once per non-FALSE value.
        /// </summary>
        public Flowable ResolveMatchOutcome(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            
            Flowable result = null;
            result = this.CheckOutcomeCondition(env.adjoin((Frame)matchresult), globals);
            if ((result == KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                if ((result.isSingletonStream()))
                {
                    if ((result != Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                    
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 7, new Object[] {matchresult}));
                }
                
            }
            
            return result;
        }

        /// <summary>
        /// Calls SegmentIncludes with ProjectName and UserLibraries, in that order.
        /// </summary>
        public Flowable CheckOutcomeCondition(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.SegmentIncludes).apply(env.lookupVariable(Symbols.ProjectName).crossCons(env.lookupVariable(Symbols.UserLibraries).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds ProjectName to the string built from PrjChars; binding cannot fail, so only the
        /// guard decides.
        /// </summary>
        public Flowable BindMatchedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.ProjectName, exp));
            return cframe;
        }

        /// <summary>
        /// Same guard as ResolveMatchOutcome, but testing CheckAlternativeCondition and using label
        /// 6 for streamed results.
        /// </summary>
        public Flowable ResolveAlternativeOutcome(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            
            Flowable result = null;
            result = this.CheckAlternativeCondition(env.adjoin((Frame)matchresult), globals);
            if ((result == KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                if ((result.isSingletonStream()))
                {
                    if ((result != Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                    
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 6, new Object[] {matchresult}));
                }
                
            }
            
            return result;
        }

        /// <summary>
        /// Compares ProjectName with CurrentProjectName through IsEqual.
        /// </summary>
        public Flowable CheckAlternativeCondition(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.ProjectName).crossCons(env.lookupVariable(Symbols.CurrentProjectName).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds ProjectName for the first case of ExecuteRuleBody; like BindMatchedValue it cannot
        /// fail.
        /// </summary>
        public Flowable BindCandidateValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.ProjectName, exp));
            return cframe;
        }

        /// <summary>
        /// Pattern for closure 1: exactly one argument, bound to OtherFullName; any other argument
        /// count fails.
        /// </summary>
        public Flowable MakeNegatedBinding(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.OtherFullName, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body of closure 1: joins InvalidNameMessage and OtherFullName with StringAppend and
        /// returns the result of passing that string to ReportErrorToConsole.
        /// </summary>
        public Flowable BuildNegatedPattern(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ReportErrorToConsole).apply(env.lookupVariable(Symbols.StringAppend).apply(((Sexp)Constants.InvalidNameMessage).crossCons(env.lookupVariable(Symbols.OtherFullName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Pattern for closure 0: exactly two arguments, bound in order to MethodName and
        /// ParamName; any other length fails.
        /// </summary>
        public Flowable BindSingleParameter(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(Symbols.MethodName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.ParamName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body of closure 0. FullName, built from MethodName, NameSeparator and ParamName, is
        /// defined before EvaluateLocalRule runs because the report in ExecuteLocalBody reads it.
        /// </summary>
        public Flowable DefineLocalBinding(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.FullName, env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.MethodName).crossCons(((Sexp)Constants.NameSeparator).crossCons(env.lookupVariable(Symbols.ParamName).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            return this.EvaluateLocalRule(env, globals);
        }

        /// <summary>
        /// Fetches the argument info of MethodName from SymbolTable and keeps its head. If it is a
        /// SegmentAtom holding an ArgMarker element whose argument named ParamName matches, the
        /// entry is rewritten unless that argument already has a Byval element, in which case TRUE
        /// is returned and the table is left alone. Any other shape is reported through
        /// ExecuteLocalBody.
        /// </summary>
        public Flowable EvaluateLocalRule(Environment env, Globals globals)
        {
            Sexp matchresult = MUtils.the_sexecuting(Symbols.GetArgumentsInfo, (Sexp)env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.MethodName).crossCons(Compound.nil), null, globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Only the first solution of the segment match is used; FirstParam is searched
            // shortest first.
            if ((result = MatchSegmentValue(matchresult, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(result.getHead()));
                // _tmp1 is the negation of IsByval: TRUE when the matched argument had no Byval
                // element.
                Flowable _tmp1; if ((env.lookupVariable(Symbols.IsByval).getHead() != Globals.FALSE)) { _tmp1 = Globals.FALSE; } else { _tmp1 = Globals.TRUE; };
                // UpdateArgumentsInfo gets MethodName and a value built by Segment from
                // FirstParam's elements, a new ArgMarker element and SecondParam's elements. The
                // new element holds OptionSymbol's elements, a fresh Byval() result, TypeSlot,
                // ArgName and DefaultValue's elements, placing a Byval element in front of the
                // type slot.
                return (_tmp1.getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(Symbols.UpdateArgumentsInfo, (Sexp)env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.FirstParam).crossAppend((Flowable)env.lookupVariable(Symbols.ArgMarker).apply(env.lookupVariable(Symbols.OptionSymbol).crossAppend((Flowable)env.lookupVariable(Symbols.Byval).apply(Compound.nil, null, globals).crossCons((Flowable)env.lookupVariable(Symbols.TypeSlot).crossCons((Flowable)env.lookupVariable(Symbols.ArgName).crossCons((Flowable)env.lookupVariable(Symbols.DefaultValue).crossAppend(Compound.nil))))), null, globals).crossCons((Flowable)env.lookupVariable(Symbols.SecondParam).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals));
            }
            
            // Fallback when the info is not a SegmentAtom or holds no matching ArgMarker element:
            // the info itself is bound to UnexpectedArgumentsInfo for the report.
            if ((result = this.BindResultFrame(matchresult, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(result.getHead()));
                return this.ExecuteLocalBody(env, globals);
            }
            else
            {
                // Raised with NoMatchError only if the fallback binding yields theEmptyStream.
                throw new OutOfTheLanguageException((Flowable)Constants.NoMatchError);
            }
            
        }

        /// <summary>
        /// Passes three arguments to ReportErrorToConsole: ArgumentsInfoErrorMessage joined with
        /// FullName, CompleteNameToDot applied to MethodName, and the unexpected info. The report
        /// is forced and nil is returned.
        /// </summary>
        public Flowable ExecuteLocalBody(Environment env, Globals globals)
        {
            env.lookupVariable(Symbols.ReportErrorToConsole).apply(env.lookupVariable(Symbols.StringAppend).apply(((Sexp)Constants.ArgumentsInfoErrorMessage).crossCons(env.lookupVariable(Symbols.FullName).crossCons(Compound.nil)), null, globals).crossCons((Flowable)env.lookupVariable(Symbols.CompleteNameToDot).apply(env.lookupVariable(Symbols.MethodName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.UnexpectedArgumentsInfo).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return Compound.nil;
        }

        /// <summary>
        /// Binds the unmatched info with no test, so any value is accepted.
        /// </summary>
        public Flowable BindResultFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.UnexpectedArgumentsInfo, expr));
            return cframe;
        }

        /// <summary>
        /// The argument info must be a SegmentAtom; its element list is matched as FirstParam, one
        /// ArgMarker element, then SecondParam.
        /// </summary>
        public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// FirstParam starts empty at the head of the list.
        /// </summary>
        public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches for the ArgMarker element with the shortest FirstParam first, as
        /// MatchSegmentTail does: each success is interleaved with a promise, label 5, that resumes
        /// one element further from _savedcframe. For elements x, an ArgMarker form, y, the empty
        /// prefix fails on x and FirstParam x then succeeds. The final call with exp nil fails.
        /// </summary>
        public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame _savedcframe = cframe;
            Flowable result = null;
            SegmentAtom _iseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.FirstParam, _iseg));
            while (exp != Compound.nil)
            {
                if ((result = this.MatchFirstTerm(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 5, new Object[] {exp, iseg, _savedcframe, env, globals}));
                }
                
                exp = exp.cdr;
                _iseg.setEnd(exp);
            }
            
            return this.MatchFirstTerm(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element at exp must be an ArgMarker form whose arguments match; the continuation
        /// labelled 4 then binds SecondParam to every element after it.
        /// </summary>
        public Flowable MatchFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable result = this.WrapFunctorCheck(exp.car, cframe, env, globals);
                return result.flatmap(new GenericInternalFunction(this, 4, new Object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }

        public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentHead(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// SecondParam is a SegmentAtom from exp to the end of the list, so it may be empty; this
        /// step cannot fail.
        /// </summary>
        public Flowable BindSegmentHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.SecondParam, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// wfeFunctorCheckExpression gives null unless exp is a form headed by ArgMarker; the
        /// form's arguments, its cdr, are then matched.
        /// </summary>
        public Flowable WrapFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.ArgMarker)) != null)
            {
                return this.MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The argument list is matched as OptionSymbol, an optional Byval marker, TypeSlot,
        /// ArgName and DefaultValue.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchArgumentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds OptionSymbol greedily to the leading run of arguments that are Optional forms with
        /// no arguments, with the same segment handling as MatchSegmentAtoms and label 3 for
        /// streamed results. The first other argument, or the end, goes to ResolveArgumentOutcome.
        /// For arguments (Optional) (Optional) T p, OptionSymbol holds the two Optional forms.
        /// </summary>
        public Flowable MatchArgumentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame _savedcframe = cframe;
            SegmentAtom _iseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.OptionSymbol, _iseg));
            while (exp != Compound.nil)
            {
                if ((result = this.MatchArgument(exp.car, _savedcframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if ((result.isSingletonStream()))
                    {
                        _savedcframe = (Frame)(result.getHead());
                    }
                    else
                    {
                        return result.flatmap(new GenericInternalFunction(this, 3, new Object[] {exp, iseg, env, globals}));
                    }
                    
                }
                else
                {
                    return this.ResolveArgumentOutcome(exp, cframe, env, globals);
                }
                
                _iseg.setEnd(exp);
            }
            
            return this.ResolveArgumentOutcome(exp, cframe, env, globals);
        }

        /// <summary>
        /// An argument counts toward OptionSymbol only if it is an Optional form with nothing after
        /// the head.
        /// </summary>
        public Flowable MatchArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchFunctorExpression(exp, cframe, env, globals);
        }

        public Flowable ResolveArgumentOutcome(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchArgumentOrFail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Decides IsByval. If the next argument is an empty Byval form, two alternatives are
        /// interleaved: label 2 binds IsByval TRUE and skips the form, and the other binds IsByval
        /// FALSE and keeps the form as TypeSlot candidate. Otherwise only the FALSE alternative is
        /// tried. The Compound built here puts the flag in front of the remaining arguments so
        /// BindArgumentPair binds it like any other position.
        /// </summary>
        public Flowable MatchArgumentOrFail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            if ((Compound.nil == exp))
            {
                return this.BindArgumentPair(new Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            else
            {
                result = this.MatchArgumentTerm(exp.car, cframe, env, globals);
                if ((result != KStream.theEmptyStream))
                {
                    return result.flatmap(new GenericInternalFunction(this, 2, new Object[] {exp, env, globals})).interleave(this.BindArgumentPair(new Compound(Globals.FALSE, exp), cframe, env, globals));
                }
                else
                {
                    return this.BindArgumentPair(new Compound(Globals.FALSE, exp), cframe, env, globals);
                }
                
            }
            
        }

        public Flowable MatchArgumentTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchFunctorTerm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Reads flag, type, name, rest: binds IsByval and TypeSlot, then ArgName guarded by
        /// CheckArgumentOutcome, and label 1 binds DefaultValue to what follows. Fewer than three
        /// elements fail. For (TRUE T p d) with ParamName p this binds IsByval TRUE, TypeSlot T,
        /// ArgName p and DefaultValue d; with ParamName q it fails.
        /// </summary>
        public Flowable BindArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.IsByval, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.TypeSlot, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            if ((exp != Compound.nil))
            {
                Flowable result = this.CheckArgumentOutcome(this.BindArgumentValue(exp.car, cframe, env, globals), env, globals);
                return result.flatmap(new GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }

        public Flowable MatchArgumentPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindArgumentSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// DefaultValue is a SegmentAtom over the remaining arguments to the end, possibly empty;
        /// this step cannot fail.
        /// </summary>
        public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.DefaultValue, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Guard like ResolveMatchOutcome: keeps the frame only when BuildArgumentCondition is not
        /// Globals.FALSE, using label 0 when that yields a stream.
        /// </summary>
        public Flowable CheckArgumentOutcome(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            
            Flowable result = null;
            result = this.BuildArgumentCondition(env.adjoin((Frame)matchresult), globals);
            if ((result == KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                if ((result.isSingletonStream()))
                {
                    if ((result != Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                    
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 0, new Object[] {matchresult}));
                }
                
            }
            
            return result;
        }

        /// <summary>
        /// The argument's name must equal ParamName under IsEqual; this picks out the one parameter
        /// among the method's arguments.
        /// </summary>
        public Flowable BuildArgumentCondition(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.ArgName).crossCons(env.lookupVariable(Symbols.ParamName).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds ArgName before the guard runs, so the guard can look it up.
        /// </summary>
        public Flowable BindArgumentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.ArgName, exp));
            return cframe;
        }

        /// <summary>
        /// Accepts only a Byval form with no arguments; the form itself is not bound to any name.
        /// </summary>
        public Flowable MatchFunctorTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Byval)) != null)
            {
                return this.MatchFunctorTail(((Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Accepts only an Optional form with no arguments; the form itself is not bound to any
        /// name.
        /// </summary>
        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Optional)) != null)
            {
                return this.MatchFunctorEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Selects the case in apply; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not kept; apply and call receive it on every call instead.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Resumes a deferred step: label names the matcher that continues, state is the array
        /// captured when the GenericInternalFunction or GenericPromise was built, and arg is the
        /// frame or value the previous step produced. Labels 0, 6 and 7 are guard filters returning
        /// the captured frame for non-FALSE values; labels 5 and 10 resume a segment search; the
        /// rest continue a match with arg as the new frame.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 13:
                // Label 13 stores the adjoined environment in the static
                // InternalFunction.addjoinresult before running the rule, so that field holds the
                // last environment built here.
                InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                result = this.EvaluateRule(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                case 12:
                result = this.MatchSegmentAtoms((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;
                case 11:
                result = this.MatchSegmentAtoms((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;
                case 10:
                // state[0] is the position of the last success, so its cdr resumes the search one
                // element further.
                result = this.MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
                case 9:
                result = this.MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;
                case 8:
                result = this.MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;
                case 7:
                if ((arg != Globals.FALSE))
                {
                    result = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                
                break;
                case 6:
                if ((arg != Globals.FALSE))
                {
                    result = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                
                break;
                case 5:
                result = this.MatchSegmentRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
                case 4:
                result = this.MatchSegmentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 3:
                result = this.MatchArgumentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;
                case 2:
                result = this.BindArgumentPair(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 1:
                result = this.MatchArgumentPrefix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 0:
                if ((arg != Globals.FALSE))
                {
                    result = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                
                break;
            }
            
            return result;
        }

        /// <summary>
        /// Returns a closure with the same id bound to env; null globals is harmless since the
        /// constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure2(this.closureid, env, null);
        }

        /// <summary>
        /// Runs closure closureid on args. exp selects the failure behaviour: when the pattern does
        /// not match, a SymbolAtom exp is returned as the result, Symbols.CallxOperator gives
        /// theEmptyStream, and any other exp raises OutOfTheLanguageException carrying exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable _tmp0 = null;
            switch (closureid)
            {
                // Closures 4 and 5 accept only an empty argument list and run in env adjoined with
                // an empty frame.
                case 5:
                if ((args == Compound.nil))
                {
                    _tmp0 = PairFrame.nil;
                    result = this.ApplyStoredValue(env.adjoin((Frame)(_tmp0.getHead())), globals);
                }
                else
                {
                    _tmp0 = KStream.theEmptyStream;
                }
                
                break;
                case 4:
                if ((args == Compound.nil))
                {
                    _tmp0 = PairFrame.nil;
                    result = this.EvaluateNegation(env.adjoin((Frame)(_tmp0.getHead())), globals);
                }
                else
                {
                    _tmp0 = KStream.theEmptyStream;
                }
                
                break;
                case 3:
                _tmp0 = this.MakeSingleBinding(args, env, globals);
                if ((_tmp0 != KStream.theEmptyStream))
                {
                    result = this.ProcessDefinition(env.adjoin((Frame)(_tmp0.getHead())), globals);
                }
                
                break;
                case 2:
                _tmp0 = this.MatchFirstElement(args, env, globals);
                if ((_tmp0 != KStream.theEmptyStream))
                {
                    // Outside CallxOperator only the first split of the string is evaluated; with
                    // CallxOperator every split goes through label 13 and the results are combined
                    // by flatmap.
                    if ((exp != Symbols.CallxOperator))
                    {
                        result = this.EvaluateRule(env.adjoin((Frame)(_tmp0.getHead())), globals);
                    }
                    else
                    {
                        result = _tmp0.flatmap(new GenericInternalFunction(this, 13, new Object[] {globals}));
                    }
                    
                }
                
                break;
                case 1:
                _tmp0 = this.MakeNegatedBinding(args, env, globals);
                if ((_tmp0 != KStream.theEmptyStream))
                {
                    result = this.BuildNegatedPattern(env.adjoin((Frame)(_tmp0.getHead())), globals);
                }
                
                break;
                case 0:
                _tmp0 = this.BindSingleParameter(args, env, globals);
                if ((_tmp0 != KStream.theEmptyStream))
                {
                    result = this.DefineLocalBinding(env.adjoin((Frame)(_tmp0.getHead())), globals);
                }
                
                break;
            }
            
            // _tmp0 is theEmptyStream only when the case's pattern failed; a case that matched
            // keeps its body's result.
            if ((_tmp0 == KStream.theEmptyStream))
            {
                if ((exp != Symbols.CallxOperator))
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException((Flowable)(exp));
                    }
                    
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
                
            }
            
            return result;
        }
    }

}
