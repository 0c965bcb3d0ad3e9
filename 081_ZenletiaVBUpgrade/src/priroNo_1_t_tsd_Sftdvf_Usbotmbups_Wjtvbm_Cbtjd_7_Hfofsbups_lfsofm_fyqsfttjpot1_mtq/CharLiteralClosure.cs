/*
 * Rewrites character-related literals during translation, with closureid choosing one of four
 * behaviours, and builds each result by applying marker functions looked up in the environment.
 * apply first matches the argument list into a binding frame through the Match* methods. It then
 * runs the matching Eval* method in the closure environment extended by that frame, where the
 * GenerateCSharpFlagSym binding picks between a C# form and a VB form. Matching works on streams:
 * the empty stream means no match, a frame is one match, and interleave or flatmap combine
 * alternatives. Deferred steps are GenericPromise and GenericInternalFunction objects that carry a
 * numeric label and captured values, and those labels match the cases that call resumes.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq {
    using Zenletia.Kablok.Runtime.matcher;
    /// <summary>
    /// One class serves all four closures. closureid, set at construction, picks the branch in
    /// apply, and the numeric labels passed to GenericPromise and GenericInternalFunction pick
    /// cases in call, so both numberings must stay in step with the code that builds these objects.
    /// </summary>
    [Serializable()]
    public class CharLiteralClosure : ClosureAtom {
        /// <summary>
        /// Accepts exactly one argument. An empty list, or a list with a second element, gives the
        /// empty stream, which apply treats as no match. Otherwise the frame binds ValueSym to the
        /// argument whatever its type, because the string check happens later in EvalOctalBody.
        /// </summary>
        public Flowable MatchOctalArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSym, (Flowable) exp.car));
            return cframe;
        }
        /// <summary>
        /// apply calls this with the closure environment already extended by the ValueSym frame.
        /// </summary>
        public Flowable EvalOctal(Environment env, Globals globals) {
            return EvalOctalBody(env, globals);
        }
        /// <summary>
        /// Produces OctalValueMarker applied to one argument. If the value is a string ending in
        /// the suffix character and the flag passes the guard, the argument is the string of the
        /// characters before the suffix. Otherwise it is the bound value unchanged. Example: a
        /// string of '7', '7' and then the suffix character becomes a string of the two sevens.
        /// </summary>
        public Flowable EvalOctalBody(Environment env, Globals globals) {
            // Only the head of the ValueSym binding is matched.
            Sexp vExp = env.lookupVariable(SymbolCatalog.ValueSym).getHead();
            Flowable cFramex = null;
            Frame cframe = PairFrame.nil;
            // Label 7 runs OctalGuard on each candidate frame, so a frame survives only when the
            // flag is not FALSE. If the guard drops every frame the result is the empty stream and
            // the fallback below runs instead.
            if((cFramex = MatchOctalString(vExp, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 7, env, globals))) != KStream.theEmptyStream) {
                // Only the first surviving frame is used, and its S1Sym binding is the prefix
                // segment.
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                // The S1Sym segment is appended onto nil so its characters form StringSym's
                // argument list, and the string that results is wrapped in a one-element list for
                // OctalValueMarker.
                return env.lookupVariable(SymbolCatalog.OctalValueMarker).apply(env.lookupVariable(SymbolCatalog.StringSym).apply(env.lookupVariable(SymbolCatalog.S1Sym).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
            }
            // The fallback adjoins an empty frame, so the lookups below see the same bindings as
            // on entry.
            cFramex = PairFrame.nil;
            env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
            // The original value passes through unchanged. This covers non-strings, strings
            // without the trailing suffix, empty strings and a FALSE flag.
            return env.lookupVariable(SymbolCatalog.OctalValueMarker).apply(env.lookupVariable(SymbolCatalog.ValueSym).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Reads only GenerateCSharpFlagSym and never the frame's own bindings, so with a
        /// single-valued flag it keeps every candidate frame or drops them all.
        /// </summary>
        public Flowable OctalGuard(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.GenerateCSharpFlagSym);
        }
        /// <summary>
        /// Entry of the octal string matcher chain. Each level here only forwards, and cframe is
        /// the frame that a successful match extends.
        /// </summary>
        public Flowable MatchOctalString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOctalStringAtom(exp, cframe, env, globals);
        }
        /// <summary>
        /// Non-string values fail with the empty stream. A StringAtom is turned into its list of
        /// characters for the segment scan.
        /// </summary>
        public Flowable MatchOctalStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(exp is StringAtom) {
                return MatchOctalChars(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the scan with the segment start and the scan position both at the first
        /// character.
        /// </summary>
        public Flowable MatchOctalChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchOctalSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Looks for a split where the prefix from iseg up to exp is bound to S1Sym and the rest is
        /// the lone suffix character. Example: for '1', '2' and the suffix character, the first two
        /// positions fail because more than one character is left. At the third position the
        /// segment covers '1' and '2', and the frame is returned.
        /// </summary>
        public Flowable MatchOctalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // bframe keeps the frame without S1Sym so that a resumed scan can bind a fresh
            // segment.
            Frame bframe = cframe;
            Flowable cFramex = null;
            SegmentAtom segmento = new SegmentAtom(iseg, exp);
            // S1Sym is bound once, before the loop, to a single segment object whose end is moved
            // below. The binding therefore always reflects the split being tested.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Sym, (Flowable) segmento));
            while(exp != Compound.nil) {
                if((cFramex = MatchOctalSuffix(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The current match comes first, and the label 5 promise resumes the search
                    // one character later from the unbound frame. The suffix must be the last
                    // character, so that resumed search reaches nil and adds no second match.
                    return cFramex.interleave(new GenericPromise(this, 5, exp, iseg, bframe, env, globals));
                }
                // Moving exp and the segment end together keeps the segment equal to exactly the
                // characters before exp.
                exp = exp.cdr;
                segmento.setEnd(exp);
            }
            // Reached with exp at nil, where MatchOctalSuffix fails. An empty character list or a
            // string without the trailing suffix therefore yields the empty stream.
            return MatchOctalSuffix(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when exactly one character is left and it equals the suffix character. The
        /// frame is returned unchanged as the single match.
        /// </summary>
        public Flowable MatchOctalSuffix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VisualBasicSymbols.SuffixSCharacter)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same one-argument rule as MatchOctalArgs. Any other shape becomes the empty stream and
        /// falls through to apply's fallback.
        /// </summary>
        public Flowable MatchHexArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSym, (Flowable) exp.car));
            return cframe;
        }
        /// <summary>
        /// Hex counterpart of EvalOctal.
        /// </summary>
        public Flowable EvalHex(Environment env, Globals globals) {
            return EvalHexBody(env, globals);
        }
        /// <summary>
        /// Same logic as EvalOctalBody, but with guard label 4 and HexValueMarker. The suffix is
        /// stripped only from a string ending in it when the flag passes, and otherwise the value
        /// goes through unchanged.
        /// </summary>
        public Flowable EvalHexBody(Environment env, Globals globals) {
            Sexp vExp = env.lookupVariable(SymbolCatalog.ValueSym).getHead();
            Flowable cFramex = null;
            Frame cframe = PairFrame.nil;
            // Label 4 filters the candidate frames through HexGuard.
            if((cFramex = MatchHexString(vExp, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 4, env, globals))) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                // The prefix segment is turned into a string by StringSym and passed as the single
                // argument of HexValueMarker.
                return env.lookupVariable(SymbolCatalog.HexValueMarker).apply(env.lookupVariable(SymbolCatalog.StringSym).apply(env.lookupVariable(SymbolCatalog.S1Sym).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
            }
            cFramex = PairFrame.nil;
            env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
            // Fallback: the unchanged value wrapped by HexValueMarker.
            return env.lookupVariable(SymbolCatalog.HexValueMarker).apply(env.lookupVariable(SymbolCatalog.ValueSym).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Same flag test as OctalGuard, kept as a separate method for the hex path.
        /// </summary>
        public Flowable HexGuard(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.GenerateCSharpFlagSym);
        }
        /// <summary>
        /// Hex string matcher. The steps below match the octal chain one for one, but the scan
        /// continues through label 2.
        /// </summary>
        public Flowable MatchHexString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchHexStringAtom(exp, cframe, env, globals);
        }
        public Flowable MatchHexStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(exp is StringAtom) {
                return MatchHexChars(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchHexChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchHexSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split search as MatchOctalSegment. Its promise uses label 2, which re-enters this
        /// method rather than the octal one, so the two scans stay separate.
        /// </summary>
        public Flowable MatchHexSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame bframe = cframe;
            Flowable cFramex = null;
            SegmentAtom segmento = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Sym, (Flowable) segmento));
            while(exp != Compound.nil) {
                // As in the octal scan, a match needs the suffix character to be the very last
                // element.
                if((cFramex = MatchHexSuffix(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return cFramex.interleave(new GenericPromise(this, 2, exp, iseg, bframe, env, globals));
                }
                exp = exp.cdr;
                segmento.setEnd(exp);
            }
            return MatchHexSuffix(exp, cframe, env, globals);
        }
        /// <summary>
        /// Same rule as MatchOctalSuffix: exactly one character is left and it equals the suffix
        /// character.
        /// </summary>
        public Flowable MatchHexSuffix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VisualBasicSymbols.SuffixSCharacter)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Needs exactly one argument that AMHelper.isType accepts as RIntegerSym, and only then
        /// binds it to CharCodeValueSym. Any other shape or type yields the empty stream and
        /// apply's fallback.
        /// </summary>
        public Flowable MatchCharCodeArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            if(AMHelper.isType(SymbolCatalog.RIntegerSym, exp.car, env, globals)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CharCodeValueSym, (Flowable) exp.car));
            }
            else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The flag's head is compared by reference with Globals.FALSE. FALSE selects the VB form,
        /// and any other head value selects the C# escape form.
        /// </summary>
        public Flowable EvalCharCode(Environment env, Globals globals) {
            return (env.lookupVariable(SymbolCatalog.GenerateCSharpFlagSym).getHead() == Globals.FALSE ? CharCodeToVbName(env, globals) : CharCodeToEscape(env, globals));
        }
        /// <summary>
        /// Tests the literal's integer value against seven control codes in the order null,
        /// backspace, tab, line feed, vertical tab, form feed, carriage return. The first hit
        /// returns CharConstantMarker over the matching escape symbol. Any other code becomes a
        /// cast to the char type of the ResOp result.
        /// </summary>
        public Flowable CharCodeToEscape(Environment env, Globals globals) {
            // The tests compare this computed value, while the fallback below passes the raw
            // CharCodeValueSym literal to ResOp.
            Sexp vExp = env.lookupVariable(SymbolCatalog.GetIntLiteralValueSym).apply(env.lookupVariable(SymbolCatalog.CharCodeValueSym).crossCons(Compound.nil), null, globals).getHead();
            Flowable cFramex = null;
            Frame cframe = PairFrame.nil;
            // PairFrame.nil is passed as the frame, so a hit adds no bindings and the adjoin below
            // extends env only by an empty frame.
            if((cFramex = IsNullCodeCs(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                // CompoundSlot21 caches the one-element argument list. The first call builds it
                // and later calls reuse the same object, so the callee must not change it.
                return env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(VisualBasicSymbols.CompoundSlot21 != null ? VisualBasicSymbols.CompoundSlot21 : (VisualBasicSymbols.CompoundSlot21 = new Compound(VisualBasicSymbols.NullEscape, Compound.nil)), null, globals);
            }
            if((cFramex = IsBackspaceCodeCs(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(VisualBasicSymbols.CompoundSlot20 != null ? VisualBasicSymbols.CompoundSlot20 : (VisualBasicSymbols.CompoundSlot20 = new Compound(VisualBasicSymbols.BackspaceEscape, Compound.nil)), null, globals);
            }
            if((cFramex = IsTabCodeCs(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(VisualBasicSymbols.CompoundSlot19 != null ? VisualBasicSymbols.CompoundSlot19 : (VisualBasicSymbols.CompoundSlot19 = new Compound(VisualBasicSymbols.TabEscape, Compound.nil)), null, globals);
            }
            if((cFramex = IsLineFeedCodeCs(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(VisualBasicSymbols.CompoundSlot18 != null ? VisualBasicSymbols.CompoundSlot18 : (VisualBasicSymbols.CompoundSlot18 = new Compound(VisualBasicSymbols.LineFeedEscape, Compound.nil)), null, globals);
            }
            if((cFramex = IsVerticalTabCodeCs(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(VisualBasicSymbols.CompoundSlot17 != null ? VisualBasicSymbols.CompoundSlot17 : (VisualBasicSymbols.CompoundSlot17 = new Compound(VisualBasicSymbols.VerticalTabEscape, Compound.nil)), null, globals);
            }
            if((cFramex = IsFormFeedCodeCs(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(VisualBasicSymbols.CompoundSlot16 != null ? VisualBasicSymbols.CompoundSlot16 : (VisualBasicSymbols.CompoundSlot16 = new Compound(VisualBasicSymbols.FormFeedEscape, Compound.nil)), null, globals);
            }
            if((cFramex = IsCarriageReturnCodeCs(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(VisualBasicSymbols.CompoundSlot15 != null ? VisualBasicSymbols.CompoundSlot15 : (VisualBasicSymbols.CompoundSlot15 = new Compound(VisualBasicSymbols.CarriageReturnEscape, Compound.nil)), null, globals);
            }
            // Fallback when none of the seven codes matched.
            cFramex = PairFrame.nil;
            env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
            // CastMarker receives a two-element list: the result of CharMarker applied to no
            // arguments, then ResOp applied to the original char code literal.
            return env.lookupVariable(SymbolCatalog.CastMarker).apply(env.lookupVariable(SymbolCatalog.CharMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.CharCodeValueSym).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Each Is*CodeCs test returns its frame unchanged on an equalp match and the empty stream
        /// otherwise, so the caller can test it like any other matcher.
        /// </summary>
        public Flowable IsCarriageReturnCodeCs(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.CarriageReturnCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsFormFeedCodeCs(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.FormFeedCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsVerticalTabCodeCs(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.VerticalTabCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsLineFeedCodeCs(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.LineFeedCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsTabCodeCs(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.TabCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsBackspaceCodeCs(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.BackspaceCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checked first in CharCodeToEscape, before the other six codes.
        /// </summary>
        public Flowable IsNullCodeCs(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.NullCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Runs the same seven tests in the same order as CharCodeToEscape, but a hit yields
        /// IdMarker over the VB name for that character. Any other code becomes a call, through
        /// CallMarker, of the name in ChrFunctionName with the ResOp result of the literal as its
        /// single parameter.
        /// </summary>
        public Flowable CharCodeToVbName(Environment env, Globals globals) {
            Sexp vExp = env.lookupVariable(SymbolCatalog.GetIntLiteralValueSym).apply(env.lookupVariable(SymbolCatalog.CharCodeValueSym).crossCons(Compound.nil), null, globals).getHead();
            Flowable cFramex = null;
            Frame cframe = PairFrame.nil;
            // An empty frame again, so a hit adds no bindings.
            if((cFramex = IsNullCodeVb(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                // EscapedCharToVbName fills CompoundSlot23 to CompoundSlot29 with the same name
                // for the same character, so whichever path runs first builds the shared list.
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot29 != null ? VisualBasicSymbols.CompoundSlot29 : (VisualBasicSymbols.CompoundSlot29 = new Compound(VisualBasicSymbols.VbNullCharName, Compound.nil)), null, globals);
            }
            if((cFramex = IsBackspaceCodeVb(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot28 != null ? VisualBasicSymbols.CompoundSlot28 : (VisualBasicSymbols.CompoundSlot28 = new Compound(VisualBasicSymbols.VbBackName, Compound.nil)), null, globals);
            }
            if((cFramex = IsTabCodeVb(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot27 != null ? VisualBasicSymbols.CompoundSlot27 : (VisualBasicSymbols.CompoundSlot27 = new Compound(VisualBasicSymbols.VbTabName, Compound.nil)), null, globals);
            }
            if((cFramex = IsLineFeedCodeVb(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot26 != null ? VisualBasicSymbols.CompoundSlot26 : (VisualBasicSymbols.CompoundSlot26 = new Compound(VisualBasicSymbols.VbLfName, Compound.nil)), null, globals);
            }
            if((cFramex = IsVerticalTabCodeVb(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot25 != null ? VisualBasicSymbols.CompoundSlot25 : (VisualBasicSymbols.CompoundSlot25 = new Compound(VisualBasicSymbols.VbVerticalTabName, Compound.nil)), null, globals);
            }
            if((cFramex = IsFormFeedCodeVb(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot24 != null ? VisualBasicSymbols.CompoundSlot24 : (VisualBasicSymbols.CompoundSlot24 = new Compound(VisualBasicSymbols.VbFormFeedName, Compound.nil)), null, globals);
            }
            if((cFramex = IsCarriageReturnCodeVb(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot23 != null ? VisualBasicSymbols.CompoundSlot23 : (VisualBasicSymbols.CompoundSlot23 = new Compound(VisualBasicSymbols.VbCrName, Compound.nil)), null, globals);
            }
            cFramex = PairFrame.nil;
            env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
            // CompoundSlot22 holds the function-name list. The parameter goes through ParamMarker
            // before CallMarker joins the name and the parameter list.
            return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot22 != null ? VisualBasicSymbols.CompoundSlot22 : (VisualBasicSymbols.CompoundSlot22 = new Compound(VisualBasicSymbols.ChrFunctionName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.CharCodeValueSym).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same test as IsCarriageReturnCodeCs; the VB path has its own copy of each of the seven
        /// predicates.
        /// </summary>
        public Flowable IsCarriageReturnCodeVb(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.CarriageReturnCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsFormFeedCodeVb(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.FormFeedCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsVerticalTabCodeVb(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.VerticalTabCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsLineFeedCodeVb(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.LineFeedCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsTabCodeVb(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.TabCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsBackspaceCodeVb(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.BackspaceCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsNullCodeVb(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.NullCode)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Requires exactly one argument, then tries to read it as a single character, with or
        /// without a leading backslash.
        /// </summary>
        public Flowable MatchEscapedCharArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchEscapedCharString(exp.car, cframe, env, globals);
        }
        public Flowable MatchEscapedCharString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Every frame from the atom matcher goes through label 0, which binds EscapedCharSym
            // to the whole original argument. Later steps therefore see both the full literal and
            // its parsed parts.
            return MatchEscapedCharAtom(exp, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 0, exp, env, globals));
        }
        /// <summary>
        /// Called from label 0 in call with the original argument captured when the function was
        /// built.
        /// </summary>
        public Flowable BindEscapedChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.EscapedCharSym, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Non-string arguments give the empty stream; strings are matched as character lists.
        /// </summary>
        public Flowable MatchEscapedCharAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(exp is StringAtom) {
                return MatchEscapedChars(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchEscapedChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchOptionalBackslash(exp, cframe, env, globals);
        }
        /// <summary>
        /// Builds candidate (flag . rest) pairs, and BindBackslashAndChar keeps only those where
        /// rest is exactly one character. A lone 'a' yields FALSE and 'a'. A backslash then 'x'
        /// yields TRUE and 'x'. A lone backslash fails the TRUE reading because nothing follows,
        /// but succeeds as FALSE with the backslash itself as the character. Empty strings and
        /// strings of three or more characters match nothing.
        /// </summary>
        public Flowable MatchOptionalBackslash(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty string gives a one-element pair, which BindBackslashAndChar rejects.
            if(Compound.nil == exp) {
                return BindBackslashAndChar(new Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            Flowable seAna;
            if((seAna = IsBackslash(exp.car, cframe, env, globals)) != KStream.theEmptyStream) {
                // The TRUE reading uses the frame from IsBackslash and comes first. Only one of
                // the two readings can have length 2, so at most one frame comes out.
                return BindBackslashAndChar(new Compound(Globals.TRUE, exp.cdr), (Frame) seAna, env, globals).interleave(BindBackslashAndChar(new Compound(Globals.FALSE, exp), cframe, env, globals));
            }
            return BindBackslashAndChar(new Compound(Globals.FALSE, exp), cframe, env, globals);
        }
        public Flowable IsBackslash(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(!exp.equalp(VisualBasicSymbols.BackslashCharacter)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The length-2 check is what limits a match to one character after the optional backslash.
        /// HasBackslashPredicate takes the flag and CharValueSym takes the character.
        /// </summary>
        public Flowable BindBackslashAndChar(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.HasBackslashPredicate, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CharValueSym, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// With the flag FALSE, the VB path maps known escapes to names. Otherwise
        /// CharConstantMarker receives the original literal untouched.
        /// </summary>
        public Flowable EvalEscapedChar(Environment env, Globals globals) {
            return (env.lookupVariable(SymbolCatalog.GenerateCSharpFlagSym).getHead() == Globals.FALSE ? EscapedCharToVbName(env, globals) : env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(env.lookupVariable(SymbolCatalog.EscapedCharSym).crossCons(Compound.nil), null, globals));
        }
        /// <summary>
        /// Compares the whole original literal, not the parsed character, against the seven escape
        /// symbols in the same order as the code tests, and returns IdMarker over the matching VB
        /// name. Anything else becomes CharConstantMarker over a string built from CharValueSym,
        /// which drops a leading backslash. A backslash followed by a character that matches none
        /// of the escapes therefore yields a string of that character alone.
        /// </summary>
        public Flowable EscapedCharToVbName(Environment env, Globals globals) {
            Sexp vExp = env.lookupVariable(SymbolCatalog.EscapedCharSym).getHead();
            Flowable cFramex = null;
            Frame cframe = PairFrame.nil;
            // Checks run in order and the first hit wins; each passes an empty frame, so a hit
            // adds no bindings.
            if((cFramex = IsNullEscape(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot29 != null ? VisualBasicSymbols.CompoundSlot29 : (VisualBasicSymbols.CompoundSlot29 = new Compound(VisualBasicSymbols.VbNullCharName, Compound.nil)), null, globals);
            }
            if((cFramex = IsBackspaceEscape(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot28 != null ? VisualBasicSymbols.CompoundSlot28 : (VisualBasicSymbols.CompoundSlot28 = new Compound(VisualBasicSymbols.VbBackName, Compound.nil)), null, globals);
            }
            if((cFramex = IsTabEscape(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot27 != null ? VisualBasicSymbols.CompoundSlot27 : (VisualBasicSymbols.CompoundSlot27 = new Compound(VisualBasicSymbols.VbTabName, Compound.nil)), null, globals);
            }
            if((cFramex = IsLineFeedEscape(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot26 != null ? VisualBasicSymbols.CompoundSlot26 : (VisualBasicSymbols.CompoundSlot26 = new Compound(VisualBasicSymbols.VbLfName, Compound.nil)), null, globals);
            }
            if((cFramex = IsVerticalTabEscape(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot25 != null ? VisualBasicSymbols.CompoundSlot25 : (VisualBasicSymbols.CompoundSlot25 = new Compound(VisualBasicSymbols.VbVerticalTabName, Compound.nil)), null, globals);
            }
            if((cFramex = IsFormFeedEscape(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot24 != null ? VisualBasicSymbols.CompoundSlot24 : (VisualBasicSymbols.CompoundSlot24 = new Compound(VisualBasicSymbols.VbFormFeedName, Compound.nil)), null, globals);
            }
            if((cFramex = IsCarriageReturnEscape(vExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VisualBasicSymbols.CompoundSlot23 != null ? VisualBasicSymbols.CompoundSlot23 : (VisualBasicSymbols.CompoundSlot23 = new Compound(VisualBasicSymbols.VbCrName, Compound.nil)), null, globals);
            }
            cFramex = PairFrame.nil;
            env = env.adjoin((Frame)(object) ((Flowable) cFramex).getHead());
            // The fallback reads CharValueSym, the parsed character, rather than EscapedCharSym.
            return env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(env.lookupVariable(SymbolCatalog.StringSym).apply(env.lookupVariable(SymbolCatalog.CharValueSym).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Each Is*Escape test returns its frame unchanged only when the literal is equalp to the
        /// named escape symbol, and the empty stream otherwise.
        /// </summary>
        public Flowable IsCarriageReturnEscape(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.CarriageReturnEscape)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsFormFeedEscape(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.FormFeedEscape)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsVerticalTabEscape(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.VerticalTabEscape)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsLineFeedEscape(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.LineFeedEscape)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsTabEscape(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.TabEscape)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsBackspaceEscape(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.BackspaceEscape)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable IsNullEscape(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!expr.equalp(VisualBasicSymbols.NullEscape)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Resumes the deferred steps created in this class. Each case reads state in the order of
        /// the arguments given after the label when the GenericPromise or GenericInternalFunction
        /// was built, and arg is the value flowing into that step. Cases that break return
        /// _CF_retv, and some branches return directly.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable _CF_retv = null;
            switch(label) {
                // Octal guard. A flag that is a single value filters directly, so anything but
                // FALSE keeps the frame. A flag that is a multi-value stream is filtered per
                // element through label 6, and each truthy element yields the frame held in
                // state[0].
                case 7: {
                        Flowable x;
                        // The flag is read in the captured environment extended by the candidate
                        // frame arg.
                        if((x = OctalGuard(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1])) == KStream.theEmptyStream) {
                            _CF_retv = KStream.theEmptyStream;
                        }
                        else {
                            if(!x.isSingletonStream()) {
                                _CF_retv = x.flatmap((InternalFunction) new GenericInternalFunction(this, 6, arg));
                            }
                            else {
                                if(x != Globals.FALSE) {
                                    return arg;
                                }
                                else {
                                    return KStream.theEmptyStream;
                                }
                            }
                        }
                        break;
                    }

                // Per-element filter for a multi-valued flag: a non-FALSE element yields the frame
                // captured by label 7.
                case 6: {
                        if(arg != Globals.FALSE) {
                            _CF_retv = (Flowable) state[0];
                        }
                        else {
                            return KStream.theEmptyStream;
                        }
                        break;
                    }

                // Continues the octal segment scan. state holds the position, the segment start,
                // the frame without S1Sym, the environment and globals, and the scan resumes one
                // character later.
                case 5: {
                        _CF_retv = MatchOctalSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                        break;
                    }

                // Hex guard, the same as label 7 but calling HexGuard and filtering a multi-valued
                // flag through label 3.
                case 4: {
                        Flowable x;
                        if((x = HexGuard(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1])) == KStream.theEmptyStream) {
                            _CF_retv = KStream.theEmptyStream;
                        }
                        else {
                            if(!x.isSingletonStream()) {
                                _CF_retv = x.flatmap((InternalFunction) new GenericInternalFunction(this, 3, arg));
                            }
                            else {
                                if(x != Globals.FALSE) {
                                    return arg;
                                }
                                else {
                                    return KStream.theEmptyStream;
                                }
                            }
                        }
                        break;
                    }

                // Per-element hex flag filter, the same as label 6.
                case 3: {
                        if(arg != Globals.FALSE) {
                            _CF_retv = (Flowable) state[0];
                        }
                        else {
                            return KStream.theEmptyStream;
                        }
                        break;
                    }

                // Resumes the hex segment scan one character later, like label 5.
                case 2: {
                        _CF_retv = MatchHexSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                        break;
                    }

                // Used by apply in CallXOperatorSym mode. Each matched frame is adjoined to this
                // closure's own env, and the result is held in the static
                // InternalFunction.addjoinresult before evaluation. state[0] is globals.
                case 1: {
                        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                        _CF_retv = EvalEscapedChar(InternalFunction.addjoinresult, (Globals) state[0]);
                        break;
                    }

                // Adds EscapedCharSym to each frame from MatchEscapedCharAtom; state carries the
                // original argument, the environment and globals.
                case 0: {
                        _CF_retv = BindEscapedChar((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                    }

            }
            return _CF_retv;
        }
        /// <summary>
        /// Selects what apply runs: 3 the octal pair, 2 the hex pair, 1 the char code pair, 0 the
        /// escaped character pair.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only the id and the environment handed to the base are kept.
        /// </summary>
        public CharLiteralClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Matches args for the selected closure and evaluates on the first matched frame. exp also
        /// acts as a mode. When it is CallXOperatorSym, a failed match returns the empty stream and
        /// closure 0 evaluates every matched frame. Otherwise a failed match returns exp if it is a
        /// symbol, or throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retorno = null;
            Flowable aux = null;
            switch(closureid) {
                case 3: {
                        aux = MatchOctalArgs(args, env, globals);
                        if(aux != KStream.theEmptyStream) {
                            // Only the head of the match is adjoined, and MatchOctalArgs yields at
                            // most one frame.
                            retorno = EvalOctal(env.adjoin((Frame)(object) ((Flowable) aux).getHead()), globals);
                        }
                        break;
                    }

                case 2: {
                        aux = MatchHexArgs(args, env, globals);
                        if(aux != KStream.theEmptyStream) {
                            retorno = EvalHex(env.adjoin((Frame)(object) ((Flowable) aux).getHead()), globals);
                        }
                        break;
                    }

                case 1: {
                        aux = MatchCharCodeArgs(args, env, globals);
                        if(aux != KStream.theEmptyStream) {
                            retorno = EvalCharCode(env.adjoin((Frame)(object) ((Flowable) aux).getHead()), globals);
                        }
                        break;
                    }

                case 0: {
                        aux = MatchEscapedCharArgs(args, env, globals);
                        if(aux != KStream.theEmptyStream) {
                            // This is a reference comparison, so only the CallXOperatorSym atom
                            // itself selects the all-frames path.
                            if(exp != SymbolCatalog.CallXOperatorSym) {
                                retorno = EvalEscapedChar(env.adjoin((Frame)(object) ((Flowable) aux).getHead()), globals);
                            }
                            else {
                                // Label 1 evaluates each matched frame, so the result is a stream
                                // of alternatives rather than a single value.
                                retorno = aux.flatmap((InternalFunction) new GenericInternalFunction(this, 1, globals));
                            }
                        }
                        break;
                    }

            }
            // aux is the empty stream exactly when the selected matcher rejected args. The branch
            // below chooses between failure, passing a symbol through, and an exception.
            if(aux == KStream.theEmptyStream) {
                if(exp == SymbolCatalog.CallXOperatorSym) {
                    retorno = KStream.theEmptyStream;
                }
                else {
                    if(exp is SymbolAtom) {
                        retorno = exp;
                    }
                    else {
                        // A rejected argument list, with an exp that is neither CallXOperatorSym
                        // nor a symbol, raises OutOfTheLanguageException carrying exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// The copy keeps closureid and is bound to the new environment. globals is passed as null,
        /// which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new CharLiteralClosure(closureid, env, null);
        }
    }
}
