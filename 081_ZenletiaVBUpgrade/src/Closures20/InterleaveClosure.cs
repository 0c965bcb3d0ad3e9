/*
 * Recognises a call with exactly one argument that takes one of four fixed pattern forms (char,
 * decimal, string or date) and answers with the matching conversion name from VbNameTable. Each
 * instance serves one of these four, chosen by closureid, which apply uses to pick the right
 * MatchXArgs entry point. That entry point checks the argument count and then interleaves two
 * streams: the stream from the Amp pattern, and a promised stream from the Keyword pattern. On a
 * match, each pattern yields the PairFrame.nil frame it was given; otherwise it yields the empty
 * stream. Deferred work comes back through call, whose labels unpack state arrays laid out by the
 * code that built each promise or flatmap function. When nothing matches, apply falls back to
 * handling for Callxoperator, symbols or an exception.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using System;
    using Zenletia.VBUpgrade;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    /// <summary>
    /// Label map shared by apply, the Interleave*Patterns methods and call. closureid 0, 1, 2 and 3
    /// select date, string, decimal and char. Promise labels 0, 2, 4 and 6 resume the keyword match
    /// of the same group. Flatmap labels 1, 3, 5 and 7 turn one matched frame into that group's
    /// result. Any change to one side of this pairing must be made on the other side too.
    /// </summary>
    [Serializable]
    public class InterleaveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry point for closureid 3. Only an argument list of exactly one element is accepted,
        /// and that element is matched against both char forms starting from PairFrame.nil. Any
        /// other length yields KStream.theEmptyStream, which apply reads as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting frame for both pattern alternatives; the tail matchers hand this same frame
            // back unchanged on success.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame FramareffNIL = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test reduces to exp != nil && exp.cdr == nil. For args (P) it is true
            // and P is matched; for () or (P Q) it is false. Because || short-circuits, exp.cdr is
            // never read when exp is the nil list.
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                        || ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false))
            {
                // Only the single element is passed on; the list cell itself is not examined
                // further.
                return InterleaveCharPatterns(exp.car, FramareffNIL, env, globals);
            }
            // Wrong argument count produces no frames, so apply takes its fallback path.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the result stream for one argument. The Amp form's stream comes first and is
        /// interleaved with the Keyword form's stream. The Keyword stream is not computed here; it
        /// is wrapped in a promise that call resolves through label 6. A match of either form
        /// therefore shows up in the combined stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveCharPatterns(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saved with exp, env and globals into the promise state; call case 6 reads them back
            // as state[0] to state[3] in exactly this order.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame FramareffCFRAME = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable VOID0 = null;
            // Computed right here, before the interleave, so the Amp form is tried before the
            // keyword alternative is touched.
            VOID0 = MatchAmpChar(exp, cframe, env, globals);
            // Label 6 must stay paired with the case in call that invokes ResumeKeywordChar;
            // changing the label or the array order breaks the keyword alternative.
            return VOID0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] {exp, FramareffCFRAME, env, globals}));
        }
        
        /// <summary>
        /// Target of call label 6. It gives the promised alternative a fixed method to re-enter
        /// with the saved exp, frame, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeKeywordChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchKeywordChar(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the functor check of exp against UpgradeSymbols.KeywordChar returns
        /// non-null. That returned value replaces exp and is cast to Compound so the tail matcher
        /// can check its cdr, the elements after the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordChar)) != null)
            {
                return MatchKeywordCharTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            // A failed functor check contributes nothing to the interleaved stream.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires the tail to be exactly nil, so the keyword form matches only when nothing
        /// follows the functor. On success the incoming frame itself is returned as the Flowable,
        /// adding no bindings; apply later reads it back with getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordCharTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            // Any extra element after the functor rejects the match, e.g. a form with one trailing
            // argument.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same shape as MatchKeywordChar but checked against UpgradeSymbols.AmpChar. It is the
        /// half of the interleave that InterleaveCharPatterns evaluates directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpChar)) != null)
            {
                return MatchAmpCharTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Nil tail returns the caller's frame unchanged; any trailing element returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpCharTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Ignores env and globals and returns VbNameTable.ConvertToCharName. The frame that apply
        /// or call label 7 adjoins therefore has no effect on the value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CharResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbNameTable.ConvertToCharName;
        }
        
        /// <summary>
        /// Entry point for closureid 2; it applies the same one-argument rule as MatchCharArgs
        /// before trying the decimal forms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDecimalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame FramareffNIL = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a one-element list: (P) is matched, while () and (P Q) fall through to
            // the empty stream.
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                        || ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false))
            {
                return InterleaveDecimalPatterns(exp.car, FramareffNIL, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Decimal counterpart of InterleaveCharPatterns. The Amp form is matched directly and the
        /// keyword form is deferred behind a promise with label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDecimalPatterns(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Stored as state[1]; call case 4 casts it back to Frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame FramareffCFRAME = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable VOID0 = null;
            VOID0 = MatchAmpDecimal(exp, cframe, env, globals);
            // Label 4 pairs with the case in call that runs ResumeKeywordDecimal; the array order
            // {exp, frame, env, globals} must match that case's casts.
            return VOID0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {exp, FramareffCFRAME, env, globals}));
        }
        
        /// <summary>
        /// Re-entry point for call label 4; it simply runs the decimal keyword matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeKeywordDecimal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchKeywordDecimal(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches only when the functor check against UpgradeSymbols.KeywordDecimal returns
        /// non-null; the remaining elements are then checked by the tail matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordDecimal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordDecimal)) != null)
            {
                return MatchKeywordDecimalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only an empty tail succeeds, returning the caller's frame as the result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordDecimalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Amp half of the decimal interleave, checked against UpgradeSymbols.AmpDecimal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDecimal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDecimal)) != null)
            {
                return MatchAmpDecimalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Nil tail yields the frame; anything after the functor yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDecimalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Ignores both parameters and returns VbNameTable.ConvertToDecimalName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DecimalResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbNameTable.ConvertToDecimalName;
        }
        
        /// <summary>
        /// Entry point for closureid 1; it follows the same exactly-one-argument rule before trying
        /// the string forms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame FramareffNIL = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Reduces to exp != nil && exp.cdr == nil; the short-circuit keeps exp.cdr from being
            // read on the nil list.
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                        || ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false))
            {
                return InterleaveStringPatterns(exp.car, FramareffNIL, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// String counterpart of InterleaveCharPatterns; the keyword form is deferred behind
        /// promise label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveStringPatterns(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame FramareffCFRAME = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable VOID0 = null;
            VOID0 = MatchAmpString(exp, cframe, env, globals);
            // Label 2 selects the case in call that casts state[0] to state[3] back and runs
            // ResumeKeywordString.
            return VOID0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {exp, FramareffCFRAME, env, globals}));
        }
        
        /// <summary>
        /// Re-entry point for call label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeKeywordString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchKeywordString(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches only when the functor check against UpgradeSymbols.KeywordString returns
        /// non-null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordString)) != null)
            {
                return MatchKeywordStringTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Empty tail returns the caller's frame; a longer tail fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordStringTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Amp half of the string interleave, checked against UpgradeSymbols.AmpString.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpString)) != null)
            {
                return MatchAmpStringTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same nil-tail rule as the other tail matchers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpStringTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Ignores both parameters and returns VbNameTable.ConvertToStringName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StringResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbNameTable.ConvertToStringName;
        }
        
        /// <summary>
        /// Entry point for closureid 0, the date group, with the same single-argument check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame FramareffNIL = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only a one-element args list reaches InterleaveDatePatterns.
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                        || ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false))
            {
                return InterleaveDatePatterns(exp.car, FramareffNIL, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Date counterpart of InterleaveCharPatterns; the keyword form is deferred behind promise
        /// label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDatePatterns(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame FramareffCFRAME = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable VOID0 = null;
            VOID0 = MatchAmpDate(exp, cframe, env, globals);
            // Label 0 pairs with call's case 0, which runs ResumeKeywordDate from this state
            // array.
            return VOID0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {exp, FramareffCFRAME, env, globals}));
        }
        
        /// <summary>
        /// Re-entry point for call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeKeywordDate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchKeywordDate(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches only when the functor check against UpgradeSymbols.KeywordDate returns non-null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordDate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordDate)) != null)
            {
                return MatchKeywordDateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Nil tail succeeds with the caller's frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordDateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Amp half of the date interleave, checked against UpgradeSymbols.AmpDate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDate)) != null)
            {
                return MatchAmpDateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same nil-tail rule as the other tail matchers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Ignores both parameters and returns VbNameTable.ConvertToDateTimeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbNameTable.ConvertToDateTimeName;
        }
        /// <summary>
        /// Selects the group in apply: 3 char, 2 decimal, 1 string, 0 date. getcopy carries it
        /// over, so a copy matches the same forms.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is accepted but not stored; only cid and the env handed to the base
        /// class are kept.
        /// </summary>
        public InterleaveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Resumes deferred work for this closure. Odd labels receive a matched frame as the head
        /// of arg, join it onto env and produce the group's result, using state[0] as Globals. Even
        /// labels rerun the keyword matcher from the four saved values. Any other label leaves the
        /// result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable svs2VoidName995 = null;
            switch (label)
            {
                case 7:
                    // The joined environment goes into the static InternalFunction.addjoinresult
                    // and is read back on the next statement. The field is shared by all code that
                    // uses it; nothing runs between the write and the read here.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = 
                    env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    
                    // state holds only { globals }, as built by apply for label 7.
                    svs2VoidName995 = CharResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
                    , ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                case 6:
                    // state layout {exp, frame, env, globals} comes from InterleaveCharPatterns.
                    svs2VoidName995 = ResumeKeywordChar(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0])
                    , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1])
                    , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2])
                    , ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                // Decimal result step for each frame reaching apply's flatmap with label 5.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = 
                    env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    
                    svs2VoidName995 = DecimalResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
                    , ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                case 4:
                    // Resumes the decimal keyword alternative promised by
                    // InterleaveDecimalPatterns.
                    svs2VoidName995 = ResumeKeywordDecimal(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0])
                    , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1])
                    , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2])
                    , ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                // String result step for flatmap label 3.
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = 
                    env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    
                    svs2VoidName995 = StringResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
                    , ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                case 2:
                    // Resumes the string keyword alternative promised by InterleaveStringPatterns.
                    svs2VoidName995 = ResumeKeywordString(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0])
                    , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1])
                    , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2])
                    , ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                // Date result step for flatmap label 1.
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = 
                    env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    
                    svs2VoidName995 = DateResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
                    , ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                case 0:
                    // Resumes the date keyword alternative promised by InterleaveDatePatterns.
                    svs2VoidName995 = ResumeKeywordDate(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0])
                    , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1])
                    , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2])
                    , ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                // An unknown label returns null rather than a stream.
                default:
                    break;
            }
            return svs2VoidName995;
        }

        /// <summary>
        /// Answers a call to this closure with arguments args. exp is compared by reference with
        /// UpgradeSymbols.Callxoperator. When it is that marker, every matching frame is mapped
        /// through call. Otherwise only the first match's frame is used and one result is returned
        /// directly. When no frame matches, the fallback at the end decides the outcome.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable svs2VoidName996 = null;
            // Stays null when closureid is outside 0 to 3. The fallback test below is then false
            // and apply returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred = null;
            // Each case follows the same pattern, differing only in the matcher, the result method
            // and the flatmap label.
            switch (closureid)
            {
                case 3:
                    pred = MatchCharArgs(args, env, globals);
                    // No-match is detected by identity with the shared KStream.theEmptyStream, the
                    // same object every matcher here returns on failure.
                    if ((object) pred != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Any exp other than the Callxoperator marker takes the single-result
                        // path.
                        if ((object) exp != (object) UpgradeSymbols.Callxoperator)
                        {
                            // Only the head of pred is used. For args (P) where P matches the Amp
                            // form, that head is PairFrame.nil, it is adjoined onto env, and the
                            // result is ConvertToCharName.
                            svs2VoidName996 = CharResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pred.getHead()))
                            , globals);
                        }
                        else
                        {
                            // flatmap applies call label 7 to each frame in pred, with globals
                            // saved as state[0] for CharResult.
                            svs2VoidName996 = pred.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    pred = MatchDecimalArgs(args, env, globals);
                    if ((object) pred != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if ((object) exp != (object) UpgradeSymbols.Callxoperator)
                        {
                            // Single-result decimal path built from the first matched frame.
                            svs2VoidName996 = DecimalResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pred.getHead()))
                            , globals);
                        }
                        else
                        {
                            // Label 5 routes each frame to DecimalResult through call.
                            svs2VoidName996 = pred.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    pred = MatchStringArgs(args, env, globals);
                    if ((object) pred != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if ((object) exp != (object) UpgradeSymbols.Callxoperator)
                        {
                            // Single-result string path built from the first matched frame.
                            svs2VoidName996 = StringResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pred.getHead()))
                            , globals);
                        }
                        else
                        {
                            // Label 3 routes each frame to StringResult through call.
                            svs2VoidName996 = pred.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    pred = MatchDateArgs(args, env, globals);
                    if ((object) pred != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if ((object) exp != (object) UpgradeSymbols.Callxoperator)
                        {
                            // Single-result date path built from the first matched frame.
                            svs2VoidName996 = DateResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pred.getHead()))
                            , globals);
                        }
                        else
                        {
                            // Label 1 routes each frame to DateResult through call.
                            svs2VoidName996 = pred.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Reached when the chosen matcher produced no frames, e.g. for args (P Q) or a single
            // element matching neither form.
            if (((object) pred != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)
            {
                if ((object) exp == (object) UpgradeSymbols.Callxoperator)
                {
                    // Under Callxoperator, a failed match is just an empty result stream.
                    svs2VoidName996 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Outside Callxoperator, the kind of exp decides whether to return it or
                    // throw.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        // A symbol passed as exp is returned unchanged as the answer.
                        svs2VoidName996 = exp;
                    }
                    else
                    {
                        // Any other exp, such as a compound, is reported through
                        // OutOfTheLanguageException carrying that exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Null only for a closureid outside 0 to 3.
            return svs2VoidName996;
        }

        /// <summary>
        /// Rebinds the closure to a new env while keeping closureid. The null globals has no effect
        /// because the constructor ignores that parameter.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Closures20.InterleaveClosure(closureid
            , env
            , null);
        }
    }
}
